using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WPFPriviRel
{
    /// <summary>
    /// A loop block of the chart: up to ten poses run Loop_Number times.
    /// </summary>
    public partial class LoopItemVerLabView : UserControl
    {
        public ActionRectangle[] PosesinLoop = new ActionRectangle[10];
        public int Loop_Number = 0;
        public bool Loop_Seted = false;
        public FlowChartContent.Connector _connect_to;

        private readonly Brush normalBorder;
        private readonly Brush normalBackground;

        public LoopItemVerLabView()
        {
            InitializeComponent();
            normalBorder = LoopNumberBox.BorderBrush;
            normalBackground = LoopNumberBox.Background;
        }

        /// <summary>
        /// Puts a new pose block in the first free place of the loop and returns it, or
        /// returns null when the loop is full.
        /// </summary>
        public ActionRectangle AddPose()
        {
            for (int i = 0; i < PosesinLoop.Length; i++)
            {
                if (PosesinLoop[i] == null)
                {
                    ActionRectangle pose = new ActionRectangle();
                    pose.Margin = new Thickness(0, 2, 0, 2);
                    PosesinLoop[i] = pose;
                    PosesPanel.Children.Add(pose);
                    return pose;
                }
            }
            return null;
        }

        private void AddPoseButton_Click(object sender, RoutedEventArgs e)
        {
            AddPose();
        }

        // The count is set only by a whole number 1-255; other text shows the box as wrong.
        private void LoopNumberBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            int n;
            if (int.TryParse(LoopNumberBox.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out n)
                && n >= 1 && n <= 255)
            {
                Loop_Number = n;
                Loop_Seted = true;
                LoopNumberBox.BorderBrush = normalBorder;
                LoopNumberBox.Background = normalBackground;
            }
            else
            {
                Loop_Seted = false;
                LoopNumberBox.BorderBrush = Brushes.Red;
                LoopNumberBox.Background = new SolidColorBrush(Color.FromRgb(0xFF, 0xE0, 0xE0));
            }
        }
    }
}
