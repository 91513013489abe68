using System.Windows.Controls;
using System.Windows.Media;

namespace WPFPriviRel
{
    /// <summary>
    /// A pose block of the chart: one pose of the robot with its speed, delay and music.
    /// </summary>
    public partial class ActionRectangle : UserControl
    {
        public bool Item_Connected = false;
        public int Item_Belonged;
        public int Item_Speed = 30;
        public int Item_Delay = 0;
        public int Item_Music_State = 3;
        public int Item_Music_Number = 64764;
        public double[] Position = new double[24];
        public FlowChartContent.Connector _connect_to;
        public bool _Is_Seted = false;

        public ActionRectangle()
        {
            InitializeComponent();
            ShowState(false);
        }

        /// <summary>
        /// Shows whether this is the start block of its task, and whether its pose is set.
        /// </summary>
        public void ShowState(bool Is_Start)
        {
            TitleText.Text = Is_Start ? "开始" : "姿态";
            Frame.BorderBrush = new SolidColorBrush(Is_Start ? Color.FromRgb(0x2E, 0x8B, 0x3A) : Color.FromRgb(0x3A, 0x6E, 0xA5));
            StateText.Text = _Is_Seted ? "已设置" : "未设置";
            Frame.Background = new SolidColorBrush(_Is_Seted ? Color.FromRgb(0xDC, 0xF2, 0xDC) : Color.FromRgb(0xFF, 0xF3, 0xD6));
        }
    }
}
