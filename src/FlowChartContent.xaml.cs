/*
 * Window code-behind for a flowchart editor that builds motion tasks for a USB HID robot, one
 * chart per task slot from 0 to 24. Only the selected task lives in the WorkSpace ink canvas.
 * Switching tasks copies its children and strokes into dictionaries keyed by task number and then
 * loads the next task, and saving, opening, uploading and downloading all go through that
 * Save_Work and Show_Work pair. Blocks are poses and loops joined by connectors, and each block
 * points to at most one child. The HID stream opened by Connect_Clicked is shared by sending, live
 * editing, uploading and downloading, and a failed read or write closes it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;
using HidSharp;

namespace WPFPriviRel
{
    /// <summary>
    /// FlowChartContent.xaml 的交互逻辑
    /// </summary>
    public partial class FlowChartContent : Window
    {
        #region 全局变量
        //机器人的USB识别号
        public const int VendorID = 0x0483;
        /// <summary>
        /// Together with VendorID this pair selects the device in Connect_Clicked, which opens only
        /// the first match it finds.
        /// </summary>
        public const int ProductID = 0x5750;
        //各任务的流程图元素、连线笔划、开始姿态和名称，以任务号为键
        Dictionary<int, UIElement[]> Works = new Dictionary<int, UIElement[]>();
        /// <summary>
        /// Entries here are added and removed together with Works, so Show_Work can index this
        /// dictionary whenever Works has the task.
        /// </summary>
        Dictionary<int, System.Windows.Ink.Stroke[]> Works_Strokes = new Dictionary<int, System.Windows.Ink.Stroke[]>();
        /// <summary>
        /// A task is stored in Works only while it has an entry here, so Menu_Save_Clicked can
        /// index this dictionary by every saved task number.
        /// </summary>
        Dictionary<int, ActionRectangle> Start_AR = new Dictionary<int, ActionRectangle>();
        /// <summary>
        /// Shown in NumberNow when a task is displayed; a task with no entry shows the caption of
        /// its task button instead.
        /// </summary>
        Dictionary<int, string> NameDict = new Dictionary<int, string>();
        //当前编辑的任务号
        int Last_Button_Num = 0;
        //与机器人的连接
        HidStream iStream;
        //初始姿态，与PositionEditControl构造函数中的默认值相同
        double[] Proof_Positions = new double[24] { 125, 65, 150, 125, 185, 100, 200, 50, 125, 125, 125, 125, 190, 160, 60, 90, 125, 125, 125, 125, 125, 125, 125, 125 };
        //各任务号对应的按键和菜单项
        Button[] Task_Buttons;
        /// <summary>
        /// Both arrays hold 25 controls in the same order, so an index into either one is the task
        /// number and also names the matching control in the other array.
        /// </summary>
        RadioButton[] Task_Menus;
        //当前工具：0无，1添加姿态，2添加循环，3添加连线
        int Tool_Mode = 0;
        /// <summary>
        /// First block clicked while the link tool is active; it stays null until then and is reset
        /// whenever the tool changes.
        /// </summary>
        UIElement Link_Parent;
        //连线的流水号
        int Connection_Count = 0;
        //拖动中的元素和鼠标在元素上的位置
        UIElement Drag_Element;
        /// <summary>
        /// Press point inside the dragged block. Moves subtract it, so the block keeps its grab
        /// point instead of jumping its corner to the pointer.
        /// </summary>
        Point Drag_Offset;
        //小地图上拖动Dragger
        bool Is_Map_Dragging = false;
        /// <summary>
        /// Grab point inside the minimap dragger, used the same way Drag_Offset is used for blocks.
        /// </summary>
        Point Map_Offset;
        /// <summary>
        /// The WorkSpace layout transform, read once in the constructor; zooming always changes its
        /// X and Y scale together.
        /// </summary>
        ScaleTransform Work_Scale;
        //正在编辑的姿态，自由模式时为空
        ActionRectangle Editing_AR;
        #endregion

        #region 构造函数
        public FlowChartContent()
        {
            InitializeComponent();
            // The cast assumes the XAML gives WorkSpace a ScaleTransform as its LayoutTransform;
            // any other transform type throws here.
            Work_Scale = (ScaleTransform)WorkSpace.LayoutTransform;
            // Order matters: position k in this array and in Task_Menus both stand for task k, and
            // Jump_To_Number accepts exactly their index range 0 to 24.
            Task_Buttons = new Button[] { Button_0, Button_1, Button_2, Button_3, Button_4, Button_5, Button_6, Button_7, Button_8, Button_9,
                Button_10, Button_11, Button_Up, Button_Down, Button_Left, Button_Right, Button_Menu,
                Button_OuterPort_1, Button_OuterPort_2, Button_OuterPort_3, Button_OuterPort_4, Button_OuterPort_5, Button_OuterPort_6, Button_OuterPort_7, Button_OuterPort_8 };
            Task_Menus = new RadioButton[] { Menu_Button0, Menu_Button1, Menu_Button2, Menu_Button3, Menu_Button4, Menu_Button5, Menu_Button6, Menu_Button7, Menu_Button8, Menu_Button9,
                Menu_Button11, Menu_Button12, Menu_Button_UP, Menu_Button_DOWN, Menu_Button_LEFT, Menu_Button_RIGHT, Menu_Button_MENU,
                Menu_Button_OuterPort1, Menu_Button_OuterPort2, Menu_Button_OuterPort3, Menu_Button_OuterPort4, Menu_Button_OuterPort5, Menu_Button_OuterPort6, Menu_Button_OuterPort7, Menu_Button_OuterPort8 };
            // Device items start disabled because no stream is open yet.
            Set_Device_Items(false);
            // Checking the first menu item selects task 0 as the current task.
            Task_Menus[0].IsChecked = true;
        }
        #endregion

        #region 任务切换
        /// <summary>
        /// 保存当前流程图编辑器的内容到Works类数组中
        /// </summary>
        private void Save_Work()
        {
            // A task is kept only when the canvas holds something and the task has a start pose. A
            // chart made only of loops fails the second test and goes to the else branch.
            if (WorkSpace.Children.Count != 0 && Start_AR.Keys.Contains(Last_Button_Num))
            {
                if (!Works.ContainsKey(Last_Button_Num))
                {
                    Works.Add(Last_Button_Num, new UIElement[100]);
                }
                // The array is sized to the current child count and filled by CopyTo, so its order
                // is canvas order, which Menu_Save_Clicked uses for its Start and Child indexes.
                Works[Last_Button_Num] = new UIElement[WorkSpace.Children.Count];
                WorkSpace.Children.CopyTo(Works[Last_Button_Num], 0);
                //保存笔划元素
                if (!Works_Strokes.ContainsKey(Last_Button_Num))
                {
                    Works_Strokes.Add(Last_Button_Num, new System.Windows.Ink.Stroke[100]);
                }
                Works_Strokes[Last_Button_Num] = new System.Windows.Ink.Stroke[WorkSpace.Strokes.Count];
                // CopyTo copies references, so the stored strokes are the same objects the
                // connectors hold, and Show_Work later puts back the very strokes that
                // Update_Strokes edits.
                WorkSpace.Strokes.CopyTo(Works_Strokes[Last_Button_Num], 0);
                // The name is stored only when the task has none yet; an existing entry is left as
                // it is.
                if (!NameDict.ContainsKey(Last_Button_Num))
                {
                    NameDict.Add(Last_Button_Num, NumberNow.Text);
                }
            }
            else
            {
                // Nothing worth keeping on the canvas: dropping all three entries keeps Works,
                // Start_AR and Works_Strokes in step. NameDict is not touched here.
                if (Works.ContainsKey(Last_Button_Num))
                {
                    Works.Remove(Last_Button_Num);
                    Start_AR.Remove(Last_Button_Num);
                    Works_Strokes.Remove(Last_Button_Num);
                }
            }
        }

        /// <summary>
        /// 在编辑器中显示任务Num的流程图
        /// </summary>
        private void Show_Work(int Num)
        {
            // Both collections are cleared first because the same element instances are re-added
            // from the stored arrays, and a UIElement can sit in only one panel at a time.
            WorkSpace.Children.Clear();
            WorkSpace.Strokes.Clear();
            if (Works.ContainsKey(Num))
            {
                // Works_Strokes is indexed without a check because the shown code always adds or
                // removes it together with Works.
                foreach (UIElement Element in Works[Num])
                    WorkSpace.Children.Add(Element);
                foreach (System.Windows.Ink.Stroke Line in Works_Strokes[Num])
                    WorkSpace.Strokes.Add(Line);
            }
            // Last_Button_Num changes here, so every later Add_Pose, Link_Blocks and Save_Work
            // applies to task Num.
            Last_Button_Num = Num;
            // Task_Buttons[Num] throws for a number outside 0 to 24 that has no stored name;
            // during Menu_Open_File_Clicked that exception lands in its catch, which restores the
            // earlier tasks.
            NumberNow.Text = NameDict.ContainsKey(Num) ? NameDict[Num] : Task_Buttons[Num].Content.ToString();
        }

        /// <summary>
        /// 菜单项选中时切换任务
        /// </summary>
        private void Change_Task(int Num)
        {
            // Ending the tool first drops a half-chosen link parent, so it can't be joined to a
            // block of another task.
            End_Tool();
            // Saving must come before showing: Show_Work clears the canvas and moves
            // Last_Button_Num, so the other order would lose the edits or store them under the new
            // number.
            Save_Work();
            Show_Work(Num);
        }

        /// <summary>
        /// 按键选中对应的菜单项，由菜单项切换任务
        /// </summary>
        private void Task_Button_Click(object sender, RoutedEventArgs e)
        {
            // Only the menu item is checked here and its Checked handler does the switch. Checking
            // an item that is already checked raises no Checked event, so pressing the current
            // task's button changes nothing.
            Task_Menus[Array.IndexOf(Task_Buttons, sender)].IsChecked = true;
        }

        private void Task_Menu_Checked(object sender, RoutedEventArgs e)
        {
            // The sender's index in Task_Menus is the task number.
            Change_Task(Array.IndexOf(Task_Menus, sender));
        }

        /// <summary>
        /// Each button handler below only forwards to Task_Button_Click, which finds the task from
        /// the sender's place in Task_Buttons.
        /// </summary>
        private void Button_0_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_1_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_2_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_3_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_4_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_5_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_6_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_7_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_8_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_9_Clicked(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_10_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_11_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_Up_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_Down_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_Left_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_Right_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_Menu_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_OuterPort_1_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_OuterPort_2_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_OuterPort_3_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_OuterPort_4_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_OuterPort_5_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_OuterPort_6_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_OuterPort_7_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }
        private void Button_OuterPort_8_Click(object sender, RoutedEventArgs e) { Task_Button_Click(sender, e); }

        /// <summary>
        /// Each menu handler below only forwards to Task_Menu_Checked, which finds the task from
        /// the sender's place in Task_Menus.
        /// </summary>
        private void Menu_Button0_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button1_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button2_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button3_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button4_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button5_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button6_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button7_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button8_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button9_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button11_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button12_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_UP_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_DOWN_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_LEFT_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_RIGHT_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_MENU_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_OuterPort1_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_OuterPort2_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_OuterPort3_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_OuterPort4_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_OuterPort5_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_OuterPort6_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_OuterPort7_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }
        private void Menu_Button_OuterPort8_Checked(object sender, RoutedEventArgs e) { Task_Menu_Checked(sender, e); }

        /// <summary>
        /// 打开跳转输入框
        /// </summary>
        private void NumberSet_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The box is cleared before it is shown, so a number left from an earlier jump is not
            // reused.
            JumpToNumber.Text = "";
            JumpToNumber.Visibility = Visibility.Visible;
            JumpToNumber.Focus();
        }

        //只保留数字
        private void JumpToNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps only digit characters; for example "1a2" becomes "12".
            string Digits = new string(JumpToNumber.Text.Where(char.IsDigit).ToArray());
            // Setting Text raises this handler again, but by then the text equals Digits, so it
            // stops after one round. The caret is moved to the end because replacing Text moves
            // it.
            if (Digits != JumpToNumber.Text)
            {
                JumpToNumber.Text = Digits;
                JumpToNumber.CaretIndex = Digits.Length;
            }
        }

        /// <summary>
        /// Enter and loss of focus both end the input through Jump_To_Number.
        /// </summary>
        private void JumpToNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                Jump_To_Number();
        }

        private void JumpToNumber_LostFocus(object sender, RoutedEventArgs e)
        {
            Jump_To_Number();
        }

        /// <summary>
        /// 跳转到输入的任务号，0到24以外的号码给出警告
        /// </summary>
        private void Jump_To_Number()
        {
            // The box is emptied and hidden before parsing, so a second call, such as a focus loss
            // that follows Enter, sees empty text and returns at once.
            string Text = JumpToNumber.Text;
            JumpToNumber.Text = "";
            JumpToNumber.Visibility = Visibility.Collapsed;
            if (Text.Length == 0)
                return;
            int Num;
            // TryParse also fails on digit strings too long for int, so input like 99999999999
            // gets the same warning as 25.
            if (int.TryParse(Text, out Num) && Num >= 0 && Num <= 24)
                Task_Menus[Num].IsChecked = true;
            else
                Show_Message("警告", "任务号只能是0到24");
        }
        #endregion

        #region 流程图编辑
        /// <summary>
        /// Marking the release handled stops it from bubbling on to ancestor handlers for the same
        /// event.
        /// </summary>
        private void AddPosImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Set_Tool(1);
            e.Handled = true;
        }

        private void AddLoopImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Set_Tool(2);
            e.Handled = true;
        }

        private void AddConnectorImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Set_Tool(3);
            e.Handled = true;
        }

        /// <summary>
        /// Changing the tool always drops any link parent chosen with the previous tool.
        /// </summary>
        private void Set_Tool(int Mode)
        {
            Tool_Mode = Mode;
            Link_Parent = null;
        }

        /// <summary>
        /// 结束当前工具
        /// </summary>
        private void End_Tool()
        {
            // The cursor goes back to the default; WorkSpace_MouseMove_Handler sets the cross
            // again only while a tool is active.
            Set_Tool(0);
            WorkSpace.Cursor = null;
        }

        /// <summary>
        /// A press on the top or left menu cancels the current tool.
        /// </summary>
        private void TopMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            End_Tool();
        }

        private void LeftMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            End_Tool();
        }

        /// <summary>
        /// 在当前任务中添加姿态，空任务的第一个姿态为开始姿态
        /// </summary>
        private ActionRectangle Add_Pose(Point Place)
        {
            ActionRectangle AR = new ActionRectangle();
            // The pose records its task number; the download uses the start pose's value as the
            // task number of every record it sends.
            AR.Item_Belonged = Last_Button_Num;
            Place_Block(AR, Place);
            // Only the first pose added to a task that has no start becomes its start; later poses
            // leave it in place.
            if (!Start_AR.ContainsKey(Last_Button_Num))
                Start_AR.Add(Last_Button_Num, AR);
            // ShowState is told whether this pose is the task's start.
            AR.ShowState(Start_AR[Last_Button_Num] == AR);
            return AR;
        }

        private LoopItemVerLabView Add_Loop(Point Place)
        {
            LoopItemVerLabView Loop = new LoopItemVerLabView();
            Place_Block(Loop, Place);
            //循环体增加姿态后连线跟着移动
            Loop.SizeChanged += (s, e) => Update_Strokes(Loop);
            return Loop;
        }

        private void Place_Block(UIElement Block, Point Place)
        {
            // Blocks are positioned with the InkCanvas attached Left and Top, which Stroke_Points,
            // the drag code and the save code read back.
            InkCanvas.SetLeft(Block, Place.X);
            InkCanvas.SetTop(Block, Place.Y);
            WorkSpace.Children.Add(Block);
        }

        private Connector Get_Connector(UIElement Block)
        {
            // Every canvas child is taken as either a pose or a loop; any other type fails the
            // second cast with InvalidCastException, and Link_Blocks and Update_Strokes visit all
            // children through this method.
            return Block is ActionRectangle ? ((ActionRectangle)Block)._connect_to : ((LoopItemVerLabView)Block)._connect_to;
        }

        private void Set_Connector(UIElement Block, Connector Ct)
        {
            if (Block is ActionRectangle)
                ((ActionRectangle)Block)._connect_to = Ct;
            else
                ((LoopItemVerLabView)Block)._connect_to = Ct;
        }

        /// <summary>
        /// 连线：父元素连到子元素。每个元素只能有一个父元素，开始姿态没有父元素；新的连线代替父元素原来的连线
        /// </summary>
        private bool Link_Blocks(UIElement Parent, UIElement Child, int Number)
        {
            ActionRectangle Start;
            // Start stays null when the task has no start pose yet, and then the start tests below
            // never match.
            Start_AR.TryGetValue(Last_Button_Num, out Start);
            // A link into the start pose is refused; together with the one-parent rule this keeps
            // the chain from the start free of cycles.
            if (Parent == Child || Child == Start)
            {
                Show_Message("警告", "开始姿态不能被连接，也不能连接自己");
                return false;
            }
            // One-parent rule: a block other than Parent that already points at Child blocks the
            // link. Parent itself may already point at Child, so relinking the same pair just
            // redraws it.
            foreach (UIElement Block in WorkSpace.Children)
            {
                if (Block != Parent && Get_Connector(Block).Child == Child)
                {
                    Show_Message("警告", "每个动作只能有一个上一步");
                    return false;
                }
            }
            // A block has only one outgoing connector, so its old line is taken off the canvas
            // before the new link replaces it.
            Connector Ct = Get_Connector(Parent);
            if (Ct.ConnectorStroke != null)
                WorkSpace.Strokes.Remove(Ct.ConnectorStroke);
            Ct.Parent = Parent;
            Ct.Child = Child;
            Ct.ConnectorStroke = new System.Windows.Ink.Stroke(Stroke_Points(Parent, Child));
            Ct.ConnectorStroke.DrawingAttributes.Color = Colors.SteelBlue;
            Ct.ConnectorStroke.DrawingAttributes.Width = 3;
            Ct.ConnectorStroke.DrawingAttributes.Height = 3;
            // Connection type by block kinds: pose to pose is 1, pose to loop 2, loop to loop 3,
            // loop to pose 4. The download walk branches on these values.
            if (Parent is ActionRectangle)
                Ct.ConnectionType = Child is ActionRectangle ? 1 : 2;
            else
                Ct.ConnectionType = Child is ActionRectangle ? 4 : 3;
            Ct.ConnectionNumber = Number;
            // Keeping the counter at the highest number seen makes later links continue above it;
            // after loading links numbered 3 and 7, the next new link gets 8.
            Connection_Count = Math.Max(Connection_Count, Number);
            Set_Connector(Parent, Ct);
            WorkSpace.Strokes.Add(Ct.ConnectorStroke);
            // Only a link out of the start marks the task connected, and the download walks a task
            // only when that flag is set.
            if (Parent == Start)
            {
                Start.Item_Connected = true;
                Start.ShowState(true);
            }
            return true;
        }

        /// <summary>
        /// 从父元素底边中点到子元素顶边中点
        /// </summary>
        private StylusPointCollection Stroke_Points(UIElement Parent, UIElement Child)
        {
            // Measuring with unbounded size fills DesiredSize even for a block added in the same
            // call, before any layout pass. Example: a parent at (100, 40) sized 120 by 60 and a
            // child at (100, 160) give a line from (160, 100) to (160, 160).
            Parent.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            Child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return new StylusPointCollection(new Point[] {
                new Point(InkCanvas.GetLeft(Parent) + Parent.DesiredSize.Width / 2, InkCanvas.GetTop(Parent) + Parent.DesiredSize.Height),
                new Point(InkCanvas.GetLeft(Child) + Child.DesiredSize.Width / 2, InkCanvas.GetTop(Child)) });
        }

        /// <summary>
        /// 重画与元素相连的连线
        /// </summary>
        private void Update_Strokes(UIElement Moved)
        {
            // A block's line is redrawn when the block is the moved one, which moves its outgoing
            // line, or when its child is the moved one, which moves the line coming in.
            foreach (UIElement Block in WorkSpace.Children)
            {
                Connector Ct = Get_Connector(Block);
                if (Ct.ConnectorStroke != null && (Block == Moved || Ct.Child == Moved))
                    Ct.ConnectorStroke.StylusPoints = Stroke_Points(Block, (UIElement)Ct.Child);
            }
        }

        /// <summary>
        /// 从Source沿可视树（不是Visual时沿逻辑树）向上，找到第一个满足Match的元素
        /// </summary>
        private DependencyObject Find_Up(object Source, Func<DependencyObject, bool> Match)
        {
            // A source that is not a DependencyObject gives null at once.
            DependencyObject Item = Source as DependencyObject;
            while (Item != null && !Match(Item))
                Item = Item is Visual ? VisualTreeHelper.GetParent(Item) : LogicalTreeHelper.GetParent(Item);
            return Item;
        }

        private UIElement Find_Block(object Source)
        {
            // Climbs to the ancestor that is a direct child of the canvas, so a click on a pose
            // inside a loop resolves to the whole loop.
            return Find_Up(Source, Item => Item is UIElement && WorkSpace.Children.Contains((UIElement)Item)) as UIElement;
        }

        private void WorkSpace_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //双击姿态打开姿态编辑
            ActionRectangle AR = Find_Up(e.OriginalSource, Item => Item is ActionRectangle) as ActionRectangle;
            if (e.ClickCount == 2 && AR != null)
            {
                // Clearing the drag target keeps the double-click from moving the block while the
                // editor opens.
                Drag_Element = null;
                Edit_Pose(AR);
                return;
            }
            UIElement Block = Find_Block(e.OriginalSource);
            if (Block == null)
                return;
            // Link tool: the first click stores the parent, and the second makes the link and ends
            // the tool whether or not the link was accepted.
            if (Tool_Mode == 3)
            {
                //先点父元素，再点子元素
                if (Link_Parent == null)
                    Link_Parent = Block;
                else
                {
                    // The counter is advanced before the call, so it moves on even when
                    // Link_Blocks refuses the link, and numbers can skip.
                    Link_Blocks(Link_Parent, Block, ++Connection_Count);
                    End_Tool();
                }
            }
            else if (Tool_Mode == 0)
            {
                // Only with no tool does a press start a drag; in modes 1 and 2 the block is
                // placed on release instead.
                Drag_Element = Block;
                Drag_Offset = e.GetPosition(Block);
            }
        }

        private void WorkSpace_PreviewMouseMove_Handler(object sender, MouseEventArgs e)
        {
            if (Drag_Element == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            // Positions are clamped at 0, so a block can't be dragged past the top or left edge of
            // the canvas.
            Point Place = e.GetPosition(WorkSpace);
            InkCanvas.SetLeft(Drag_Element, Math.Max(0, Place.X - Drag_Offset.X));
            InkCanvas.SetTop(Drag_Element, Math.Max(0, Place.Y - Drag_Offset.Y));
            Update_Strokes(Drag_Element);
        }

        private void WorkSpace_MouseMove_Handler(object sender, MouseEventArgs e)
        {
            // The cross cursor shows that a tool is active.
            WorkSpace.Cursor = Tool_Mode == 0 ? null : Cursors.Cross;
        }

        private void WorkSpace_PreviewMouseLeftButtonUp_Handler(object sender, MouseButtonEventArgs e)
        {
            // The drag ends on release, on leaving the canvas, and on release or leave over the
            // surrounding grid, so no later move can carry a block after the button is let go
            // elsewhere.
            Drag_Element = null;
        }

        /// <summary>
        /// 放下添加姿态或循环工具选中的元素
        /// </summary>
        private void WorkSpace_MouseLeftButtonUp_Handler(object sender, MouseButtonEventArgs e)
        {
            // The new block goes at the release point, in canvas coordinates.
            if (Tool_Mode == 1)
                Add_Pose(e.GetPosition(WorkSpace));
            else if (Tool_Mode == 2)
                Add_Loop(e.GetPosition(WorkSpace));
            else
                return;
            // The tool ends after one block; the link tool and no tool return above without ending
            // anything.
            End_Tool();
        }

        private void WorkSpace_MouseLeave(object sender, MouseEventArgs e)
        {
            Drag_Element = null;
        }

        private void Upward_Workspace_Gird_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Drag_Element = null;
        }

        private void Upward_Workspace_Gird_MouseLeave(object sender, MouseEventArgs e)
        {
            Drag_Element = null;
        }

        //滚轮缩放编辑器
        private void WorkSpace_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Each notch scales by 1.1 or by 1/1.1, clamped to 0.3 to 3; from 2.9 one step up
            // gives 3.19, which is clamped to 3.
            double Scale = Work_Scale.ScaleX * (e.Delta > 0 ? 1.1 : 1 / 1.1);
            Scale = Math.Max(0.3, Math.Min(3, Scale));
            Work_Scale.ScaleX = Scale;
            Work_Scale.ScaleY = Scale;
            //滚动范围跟着缩放
            Upward_Workspace_Gird.Width = WorkSpace.Width * Scale;
            Upward_Workspace_Gird.Height = WorkSpace.Height * Scale;
            // Null event args are passed because that handler reads only control sizes.
            WorkspaceViewer_SizeChanged(sender, null);
            // Handled keeps the wheel from also scrolling the viewer.
            e.Handled = true;
        }
        #endregion

        #region 小地图
        //视口大小变化时Dragger跟着变化
        private void WorkspaceViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The dragger shows the visible fraction of the scroll extent mapped onto the minimap,
            // at most the whole minimap. Example: minimap 200 wide, viewport 500, grid 2000 gives
            // 200 times 0.25, so 50.
            Dragger.Width = MiniMap.ActualWidth * Math.Min(1, WorkspaceViewer.ViewportWidth / Upward_Workspace_Gird.Width);
            Dragger.Height = MiniMap.ActualHeight * Math.Min(1, WorkspaceViewer.ViewportHeight / Upward_Workspace_Gird.Height);
        }

        private void Dragger_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Is_Map_Dragging = true;
            // Handled keeps this press from reaching the minimap's handler, which would recentre
            // the dragger under the pointer.
            Map_Offset = e.GetPosition(Dragger);
            e.Handled = true;
        }

        private void Dragger_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Is_Map_Dragging = false;
        }

        //点击小地图，Dragger的中心移到点击处
        private void MiniMap_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Is_Map_Dragging = true;
            // Grabbing at the dragger's centre makes the clicked point its new centre.
            Map_Offset = new Point(Dragger.Width / 2, Dragger.Height / 2);
            Move_Dragger(e.GetPosition(MiniMap));
        }

        private void MiniMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (Is_Map_Dragging && e.LeftButton == MouseButtonState.Pressed)
                Move_Dragger(e.GetPosition(MiniMap));
        }

        private void MiniMap_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Is_Map_Dragging = false;
        }

        private void MiniMap_MouseLeave(object sender, MouseEventArgs e)
        {
            Is_Map_Dragging = false;
        }

        /// <summary>
        /// 移动Dragger并滚动编辑器到对应位置
        /// </summary>
        private void Move_Dragger(Point Place)
        {
            // Clamped so the dragger stays inside the minimap. Example: minimap 200 wide, dragger
            // 50, pointer at x 120 with offset 25 gives left 95; pointer at x 10 would give -15,
            // clamped to 0.
            double Left = Math.Max(0, Math.Min(MiniMap.ActualWidth - Dragger.Width, Place.X - Map_Offset.X));
            double Top = Math.Max(0, Math.Min(MiniMap.ActualHeight - Dragger.Height, Place.Y - Map_Offset.Y));
            Canvas.SetLeft(Dragger, Left);
            Canvas.SetTop(Dragger, Top);
            // The same fraction of the grid size becomes the scroll offset: 95 of 200 across a
            // grid 2000 wide scrolls to 950.
            WorkspaceViewer.ScrollToHorizontalOffset(Left / MiniMap.ActualWidth * Upward_Workspace_Gird.Width);
            WorkspaceViewer.ScrollToVerticalOffset(Top / MiniMap.ActualHeight * Upward_Workspace_Gird.Height);
        }

        //收起或展开侧边菜单
        private void SlimButton_Click(object sender, RoutedEventArgs e)
        {
            Side_Menu.Visibility = Side_Menu.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }
        #endregion

        #region 提示信息
        private void Show_Message(string Title, string Content)
        {
            MessageTitle.Text = Title;
            MessageContent.Text = Content;
            // Messages appear in an overlay inside the window, not a modal dialog, so the calling
            // code goes on running after this returns.
            WarningGrid.Visibility = Visibility.Visible;
        }

        private void MessageConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            WarningGrid.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region 姿态编辑
        /// <summary>
        /// 在遮罩层中打开姿态编辑，连接机器人且USB模式打开时实时发送
        /// </summary>
        private void Edit_Pose(ActionRectangle AR)
        {
            Editing_AR = AR;
            // Stored pose values are offsets from Proof_Positions, and the editor gets absolute
            // values; an offset of 5 on an initial 125 opens as 130.
            double[] Positions = new double[24];
            for (int j = 0; j < 24; j++)
                Positions[j] = Proof_Positions[j] + AR.Position[j];
            PositionEditControl Editor = Show_Editor();
            // Live mode passes the open stream to the editor; otherwise the editor is opened
            // without one.
            if (iStream != null && Is_USB_Live_Mode)
                Editor.open(iStream, Positions, true, Proof_Positions, AR.Item_Speed, AR.Item_Delay, AR.Item_Music_State, AR.Item_Music_Number);
            else
                Editor.open(Positions, Proof_Positions, AR.Item_Speed, AR.Item_Delay, AR.Item_Music_State, AR.Item_Music_Number);
        }

        private PositionEditControl Show_Editor()
        {
            // A fresh editor is made for every open and subscribed to its exit event; the cover
            // layer is shown over the chart while it is open.
            PositionEditControl Editor = new PositionEditControl();
            Editor.ExitEvent += Editor_ExitEvent;
            CoverContent.Children.Clear();
            CoverContent.Children.Add(Editor);
            Coverboard.Visibility = Visibility.Visible;
            return Editor;
        }

        /// <summary>
        /// 1确认，2取消，4设备断开
        /// </summary>
        private void Editor_ExitEvent(object sender, PositionEditControl.ExitEventArgs e)
        {
            ((PositionEditControl)sender).close();
            // The overlay is removed for every exit type before the type is handled.
            CoverContent.Children.Clear();
            Coverboard.Visibility = Visibility.Collapsed;
            if (e.Type == 1)
            {
                //自由模式读到的姿态加为新的姿态
                ActionRectangle AR = Editing_AR ?? Add_Pose(new Point(WorkspaceViewer.HorizontalOffset / Work_Scale.ScaleX + 40, WorkspaceViewer.VerticalOffset / Work_Scale.ScaleY + 40));
                e.Positions.CopyTo(AR.Position, 0);
                AR.Item_Speed = e.Speed;
                AR.Item_Delay = e.Delay;
                AR.Item_Music_State = e.Music_State;
                AR.Item_Music_Number = e.Music_Number;
                // Marks the pose as set; the download leaves out poses that are not set, apart
                // from the start pose.
                AR._Is_Seted = true;
                // ContainsValue is true when the pose is the start of any task, which for a pose
                // on the canvas means the current one.
                AR.ShowState(Start_AR.ContainsValue(AR));
            }
            else if (e.Type == 4)
            {
                // Type 2 needs nothing more, since the overlay is already closed.
                Lost_Device();
            }
        }
        #endregion

        #region 文件
        //新建：清空所有任务
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            End_Tool();
            // Every task is dropped, not only the current one; redisplaying the current number
            // shows an empty canvas named by its button caption.
            Works.Clear();
            Works_Strokes.Clear();
            Start_AR.Clear();
            NameDict.Clear();
            Connection_Count = 0;
            Show_Work(Last_Button_Num);
        }

        private void NewFileImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MenuItem_Click(sender, e);
        }

        /// <summary>
        /// 保存所有任务的流程图：元素的种类、位置和数值，循环的次数和姿态，连线，开始姿态，名称
        /// </summary>
        private void Menu_Save_Clicked(object sender, RoutedEventArgs e)
        {
            End_Tool();
            // Saving first puts the chart on screen into Works, so it is written like every other
            // task.
            Save_Work();
            SaveFileDialog Dialog = new SaveFileDialog();
            Dialog.Filter = "动作文件|*.xml";
            // ShowDialog returns null or false when cancelled, and only true goes on.
            if (Dialog.ShowDialog(this) != true)
                return;
            XElement Root = new XElement("Works");
            foreach (int Num in Works.Keys)
            {
                // Blocks are named by their index in this list, which is the canvas order stored
                // by Save_Work; the Start and Child attributes hold such indexes.
                List<UIElement> Blocks = Works[Num].ToList();
                // Start_AR[Num] exists for every task in Works, because Save_Work stores only
                // tasks that have a start pose.
                XElement Task = new XElement("Task", new XAttribute("Number", Num), new XAttribute("Name", NameDict.ContainsKey(Num) ? NameDict[Num] : ""),
                    new XAttribute("Start", Blocks.IndexOf(Start_AR[Num])));
                foreach (UIElement Block in Blocks)
                {
                    XElement Item;
                    if (Block is ActionRectangle)
                        Item = Pose_Element((ActionRectangle)Block);
                    else
                    {
                        LoopItemVerLabView Loop = (LoopItemVerLabView)Block;
                        // The loop count is written as the raw text of its box and is read back
                        // into the box the same way.
                        Item = new XElement("Loop", new XAttribute("Count", Loop.LoopNumberBox.Text));
                        // Poses inside a loop are nested in its element and have no index, since
                        // only canvas children can be linked.
                        foreach (ActionRectangle AR in Loop.PosesinLoop.Where(AR => AR != null))
                            Item.Add(Pose_Element(AR));
                    }
                    Item.Add(new XAttribute("X", InkCanvas.GetLeft(Block)), new XAttribute("Y", InkCanvas.GetTop(Block)));
                    Connector Ct = Get_Connector(Block);
                    // Child and Link attributes are written only for blocks that have a child;
                    // Link keeps the connection number.
                    if (Ct.Child != null)
                        Item.Add(new XAttribute("Child", Blocks.IndexOf((UIElement)Ct.Child)), new XAttribute("Link", Ct.ConnectionNumber));
                    Task.Add(Item);
                }
                Root.Add(Task);
            }
            Root.Save(Dialog.FileName);
        }

        private XElement Pose_Element(ActionRectangle AR)
        {
            return new XElement("Pose", new XAttribute("Speed", AR.Item_Speed), new XAttribute("Delay", AR.Item_Delay),
                new XAttribute("Music_State", AR.Item_Music_State), new XAttribute("Music_Number", AR.Item_Music_Number),
                new XAttribute("Seted", AR._Is_Seted), new XAttribute("Connected", AR.Item_Connected), new XAttribute("Position", string.Join(",", AR.Position.Select(P => XmlConvert.ToString(P)))));
        }

        private void SaveFileImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Menu_Save_Clicked(sender, e);
        }

        /// <summary>
        /// 打开文件，所有任务换成文件中的流程图；不是动作文件时给出警告，什么都不改
        /// </summary>
        private void Menu_Open_File_Clicked(object sender, RoutedEventArgs e)
        {
            End_Tool();
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Filter = "动作文件|*.xml";
            if (Dialog.ShowDialog(this) != true)
                return;
            // Saving before the backup puts the current canvas into the dictionaries being copied.
            Save_Work();
            // The copies are shallow and hold the same arrays and elements; loading builds only
            // new blocks, so swapping the four dictionaries back restores the old state.
            Dictionary<int, UIElement[]> Old_Works = new Dictionary<int, UIElement[]>(Works);
            Dictionary<int, System.Windows.Ink.Stroke[]> Old_Strokes = new Dictionary<int, System.Windows.Ink.Stroke[]>(Works_Strokes);
            Dictionary<int, ActionRectangle> Old_Start = new Dictionary<int, ActionRectangle>(Start_AR);
            Dictionary<int, string> Old_Names = new Dictionary<int, string>(NameDict);
            int Current = Last_Button_Num;
            try
            {
                XElement Root = XElement.Load(Dialog.FileName);
                // This throw, a missing attribute in a cast, a bad number or a bad index all end
                // in the catch below.
                if (Root.Name != "Works")
                    throw new FormatException();
                Works.Clear();
                Works_Strokes.Clear();
                Start_AR.Clear();
                NameDict.Clear();
                Connection_Count = 0;
                foreach (XElement Task in Root.Elements("Task"))
                {
                    // Show_Work makes the file's task current, so Add_Pose tags blocks and picks a
                    // start for it; a number with no button and no name throws there and rejects
                    // the file.
                    int Num = (int)Task.Attribute("Number");
                    Show_Work(Num);
                    List<XElement> Items = Task.Elements().ToList();
                    List<UIElement> Blocks = new List<UIElement>();
                    foreach (XElement Item in Items)
                    {
                        // Any element not named Pose is read as a loop.
                        Point Place = new Point((double)Item.Attribute("X"), (double)Item.Attribute("Y"));
                        if (Item.Name == "Pose")
                            Blocks.Add(Read_Pose(Item, Add_Pose(Place)));
                        else
                        {
                            LoopItemVerLabView Loop = Add_Loop(Place);
                            Loop.LoopNumberBox.Text = (string)Item.Attribute("Count");
                            foreach (XElement Pose in Item.Elements("Pose"))
                                Read_Pose(Pose, Loop.AddPose()).Item_Belonged = Num;
                            Blocks.Add(Loop);
                        }
                    }
                    // The start from the file replaces the first pose Add_Pose chose; the cast
                    // throws if the index names a loop.
                    Start_AR[Num] = (ActionRectangle)Blocks[(int)Task.Attribute("Start")];
                    // Links are made only once all blocks exist, because a child may come later in
                    // the file than its parent. A refused link shows a message and returns false
                    // instead of throwing, so loading goes on.
                    for (int i = 0; i < Items.Count; i++)
                    {
                        if (Items[i].Attribute("Child") != null)
                            Link_Blocks(Blocks[i], Blocks[(int)Items[i].Attribute("Child")], (int)Items[i].Attribute("Link"));
                    }
                    // Connected is read after linking because a link from the start sets it, and
                    // the file's value wins. Items and Blocks share order, so the pose's index
                    // finds its element.
                    foreach (ActionRectangle AR in Blocks.OfType<ActionRectangle>())
                    {
                        AR.Item_Connected = (bool)Items[Blocks.IndexOf(AR)].Attribute("Connected");
                        AR.ShowState(AR == Start_AR[Num]);
                    }
                    // The name is set before Save_Work, so that call's add-only-once check leaves
                    // it as read from the file.
                    NameDict[Num] = (string)Task.Attribute("Name");
                    Save_Work();
                }
                // Loading ends back on the task that was shown before opening.
                Show_Work(Current);
            }
            catch (Exception)
            {
                // Restoring the dictionaries and redisplaying the earlier task drops everything
                // the partial load built.
                Works = Old_Works;
                Works_Strokes = Old_Strokes;
                Start_AR = Old_Start;
                NameDict = Old_Names;
                Show_Work(Current);
                Show_Message("打开文件", "这不是动作文件");
            }
        }

        private ActionRectangle Read_Pose(XElement Item, ActionRectangle AR)
        {
            AR.Item_Speed = (int)Item.Attribute("Speed");
            AR.Item_Delay = (int)Item.Attribute("Delay");
            AR.Item_Music_State = (int)Item.Attribute("Music_State");
            AR.Item_Music_Number = (int)Item.Attribute("Music_Number");
            AR._Is_Seted = (bool)Item.Attribute("Seted");
            // Values are split on commas and parsed with XmlConvert; any count other than 24
            // rejects the file.
            AR.Position = ((string)Item.Attribute("Position")).Split(',').Select(XmlConvert.ToDouble).ToArray();
            if (AR.Position.Length != 24)
                throw new FormatException();
            // Shown as not the start for now; the caller updates it once the task's start is
            // known.
            AR.ShowState(false);
            return AR;
        }

        private void OpenFileImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Menu_Open_File_Clicked(sender, e);
        }

        private void Menu_Quit_Clicked(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        #region 设备
        private void Connect_Clicked(object sender, RoutedEventArgs e)
        {
            // A failed open leaves iStream null, and the device items stay disabled.
            HidDevice Device = DeviceList.Local.GetHidDevices(VendorID, ProductID).FirstOrDefault();
            if (Device == null || !Device.TryOpen(out iStream))
            {
                iStream = null;
                Show_Message("连接", "没有找到机器人");
                return;
            }
            // Reads give up after 1000 ms; the upload loop uses that timeout to tell that the
            // robot has sent all its records.
            iStream.ReadTimeout = 1000;
            Set_Device_Items(true);
        }

        private void ConnectImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Connect_Clicked(sender, e);
        }

        private void Close_Connect_Clicked(object sender, RoutedEventArgs e)
        {
            // Called with null arguments from Lost_Device, which is fine because neither is read.
            if (iStream != null)
                iStream.Close();
            iStream = null;
            Set_Device_Items(false);
        }

        private void DisconnectImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Close_Connect_Clicked(sender, e);
        }

        /// <summary>
        /// 设备菜单和工具栏按钮只在连接时可用
        /// </summary>
        private void Set_Device_Items(bool Connected)
        {
            // Connect is enabled only while disconnected, and the other device entries only while
            // connected.
            Is_Connected = Connected;
            Menu_Connect.IsEnabled = !Connected;
            Menu_Disconnect.IsEnabled = Connected;
            ProofMenuItem.IsEnabled = Connected;
            Menu_Download.IsEnabled = Connected;
            Menu_Clear_Pos.IsEnabled = Connected;
            Menu_PrimalPositionDownload.IsEnabled = Connected;
            Menu_UploadPostions.IsEnabled = Connected;
            ToolBarButton_Download.IsEnabled = Connected;
            ToolBarButton_PrimePositionSet.IsEnabled = Connected;
        }

        /// <summary>
        /// 写入失败或编辑器报告设备断开时，断开连接并提示
        /// </summary>
        private void Lost_Device()
        {
            // Closing clears iStream, so later sends report no connection instead of writing
            // again.
            Close_Connect_Clicked(null, null);
            Show_Message("连接", "与机器人的连接已断开");
        }

        /// <summary>
        /// 发送一帧数据，没有连接时提示
        /// </summary>
        private bool Send_Data(byte[] Data)
        {
            if (iStream == null)
            {
                Show_Message("连接", "没有连接机器人");
                return false;
            }
            try
            {
                // The frame is wrapped by UsbDataTransfer.DataToUSB before writing; any write
                // exception is treated as a lost device.
                iStream.Write(UsbDataTransfer.DataToUSB(Data));
                return true;
            }
            catch (Exception)
            {
                Lost_Device();
                return false;
            }
        }

        private void PositionDownLoad_Clicked(object sender, RoutedEventArgs e)
        {
            // The menu entry runs the same download code as the toolbar image, with null mouse
            // args.
            DownloadImg_MouseLeftButtonUp(sender, null);
        }

        /// <summary>
        /// 上传：请求机器人发回动作记录，直到读超时，再把记录变回各任务的流程图
        /// </summary>
        private void Menu_UploadPostions_Click(object sender, RoutedEventArgs e)
        {
            End_Tool();
            // Sends the request frame; if it fails the user has already been told and nothing
            // changes.
            if (!Send_Data(new byte[] { 0x02, 0x0C }))
                return;
            List<byte[]> Records = new List<byte[]>();
            try
            {
                // Reads 64-byte reports until a read times out. Only 34-byte payloads starting
                // with the two bytes checked below are kept as records; other reports are ignored.
                while (true)
                {
                    byte[] Report = new byte[64];
                    iStream.Read(Report, 0, 64);
                    byte[] Data = UsbDataTransfer.USBToData(Report);
                    if (Data.Length == 34 && Data[0] == 0x1C && Data[1] == 0x02)
                        Records.Add(Data);
                }
            }
            catch (TimeoutException)
            {
            }
            catch (Exception)
            {
                // Any other read error means the device is gone, and no task is changed.
                Lost_Device();
                return;
            }
            int Current = Last_Button_Num;
            // The current chart is saved so that tasks not in the upload keep their edits.
            Save_Work();
            // Records are grouped by the task number in byte 2, and GroupBy keeps arrival order
            // inside each group. Numbers above 24 have no task slot and are dropped.
            foreach (IGrouping<byte, byte[]> Task in Records.GroupBy(Data => Data[2]).Where(Task => Task.Key <= 24))
            {
                // An uploaded task replaces whatever chart that number held.
                Works.Remove(Task.Key);
                Works_Strokes.Remove(Task.Key);
                Start_AR.Remove(Task.Key);
                Show_Work(Task.Key);
                //第一条是开始姿态，循环标志组成循环体，从上到下依次连接
                UIElement Last = null;
                LoopItemVerLabView Loop = null;
                // Blocks are stacked at x 100, starting 40 down, each placed 40 below the one
                // above.
                double Top = 40;
                foreach (byte[] Data in Task)
                {
                    ActionRectangle AR;
                    // While a loop is open, every record becomes a pose of that loop.
                    if (Loop != null)
                        AR = Loop.AddPose();
                    else if ((Data[6] & 1) != 0 && Last != null)
                    {
                        // Bit 0 of byte 6 opens a loop, but never for a task's first record, which
                        // always becomes the start pose.
                        Loop = Add_Loop(new Point(100, Top));
                        Loop.LoopNumberBox.Text = Data[5].ToString();
                        AR = Loop.AddPose();
                    }
                    else
                        AR = Add_Pose(new Point(100, Top));
                    //循环体已满时多出的记录放不下
                    if (AR == null)
                        continue;
                    // Fields come straight from the record: speed byte 3, delay byte 4, music
                    // state byte 7, music number bytes 8 and 9 with the low byte first, so 0x10
                    // and 0x01 give 16 + 256 = 272.
                    AR.Item_Belonged = Task.Key;
                    AR.Item_Speed = Data[3];
                    AR.Item_Delay = Data[4];
                    AR.Item_Music_State = Data[7];
                    AR.Item_Music_Number = Data[8] + Data[9] * 256;
                    for (int j = 0; j < 24; j++)
                        AR.Position[j] = Data[10 + j] - Proof_Positions[j];
                    AR._Is_Seted = true;
                    AR.ShowState(Start_AR[Task.Key] == AR);
                    // The block to link is the loop while one is open, otherwise the pose itself.
                    // A record dropped above also skips the close test at the end of this body.
                    UIElement Block = Loop ?? (UIElement)AR;
                    // Consecutive poses in one loop share a block, so only the first of them links
                    // from the previous block.
                    if (Block != Last)
                    {
                        if (Last != null)
                            Link_Blocks(Last, Block, ++Connection_Count);
                        Last = Block;
                    }
                    // The row moves down after a plain pose, or when a record with bit 1 of byte 6
                    // closes the loop. Example flags 0, 1, 0, 2, 0 give pose A as start, a loop of
                    // three poses, then pose B, linked A to loop to B.
                    if (Loop == null || (Data[6] & 2) != 0)
                    {
                        Block.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                        Top += Block.DesiredSize.Height + 40;
                        Loop = null;
                    }
                }
                // Each rebuilt task is stored before the next one is drawn on the canvas.
                Save_Work();
            }
            // Returns to the task shown before the upload, which now shows uploaded content if its
            // number was included.
            Show_Work(Current);
        }

        private void UpLoadImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Menu_UploadPostions_Click(sender, e);
        }

        /// <summary>
        /// 初始姿态：连接状态下打开初始姿态编辑，确认后写回Proof_Positions
        /// </summary>
        private void Menu_DownLoadPrimalPosition_Click(object sender, RoutedEventArgs e)
        {
            if (iStream == null)
            {
                Show_Message("连接", "没有连接机器人");
                return;
            }
            // The window gets the stream and the Proof_Positions array; IsError afterwards reports
            // a device failure.
            PrimalPositionEditWindow Primal = new PrimalPositionEditWindow(iStream, Proof_Positions, true, Proof_Positions, 30, 0);
            Primal.Owner = this;
            Primal.ShowDialog();
            if (Primal.IsError)
                Lost_Device();
        }

        private void ProofMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Menu_DownLoadPrimalPosition_Click(sender, e);
        }

        /// <summary>
        /// 发送实时姿态帧：初始姿态加上偏移，限制在0~250
        /// </summary>
        private void Send_Pose(double[] Offsets)
        {
            // 27 bytes: two header bytes, 24 positions, and a last byte that stays zero.
            byte[] Data = new byte[27];
            Data[0] = 0x1B;
            Data[1] = 0x01;
            for (int j = 0; j < 24; j++)
                Data[j + 2] = (byte)Math.Max(0, Math.Min(250, Proof_Positions[j] + Offsets[j]));
            Send_Data(Data);
        }

        private void SetDefaultPosImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_Pose(Default_Positions);
        }

        private void SetDefaultJJeepPosImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_Pose(Default_JeepPositions);
        }

        //清除机器人中保存的动作
        private void Menu_Clear_Pos_Click(object sender, RoutedEventArgs e)
        {
            // The command expects no reply; Send_Data reports a missing or failed connection.
            Send_Data(new byte[] { 0x02, 0x0B });
        }

        private void ClearPosImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Menu_Clear_Pos_Click(sender, e);
        }

        /// <summary>
        /// 自由模式：读到的姿态确认后加为已设置的姿态
        /// </summary>
        private void FreeModeBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (iStream == null)
            {
                Show_Message("连接", "没有连接机器人");
                return;
            }
            // A null edited pose tells Editor_ExitEvent to add a new pose on confirm.
            Editing_AR = null;
            Show_Editor().openFreeMode(iStream, Proof_Positions, Proof_Positions);
        }

        //USB实时模式开关
        private void USBModeImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Edit_Pose reads this flag when it opens an editor; a dimmed image means off.
            Is_USB_Live_Mode = !Is_USB_Live_Mode;
            USBModeImg.Opacity = Is_USB_Live_Mode ? 1 : 0.4;
        }
        #endregion

        /// <summary>
        /// 下载时执行
        /// </summary>
        private void DownloadImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //保存当前流程图编辑器的内容到Works类数组中
            Save_Work();

            // Task number of the start pose being walked; every record of that task carries it.
            int Head_Num = -1;

            //下载数据传输
            PosData[] Data_Array = new PosData[0];
            // Records of all tasks accumulate in this one collection, in task order.
            Collection<PosData> Data_Array_Collection = new Collection<PosData>();
            int Task_Limit = 0;
            // Keys {3, 30} give a limit of 31; keys {3} give 4, which is raised to 25.
            foreach (int k in Works.Keys)
            {
                if (Task_Limit < k)
                    Task_Limit = k;
            }
            // Task_Limit is one past the highest saved task number, and at least 25.
            Task_Limit++;
            if (Task_Limit < 25)
                Task_Limit = 25;//在下载的时候把任务基本数补足到25个，这样可以防止下载的比较杂乱
            for (int i = 0; i < Task_Limit; i++)
            {
                // Tasks without a start pose are skipped, and so are tasks whose start has never
                // been linked onward.
                if (!Start_AR.ContainsKey(i))
                    continue;
                if (Start_AR[i].Item_Connected == true)
                {
                    if (Start_AR[i].Item_Connected == true)
                    {
                        Head_Num = Start_AR[i].Item_Belonged;
                        // The start pose always becomes its task's first record, whether or not it
                        // is set.
                        PosData Head = new PosData();
                        Head.number = Head_Num;
                        Head.Speed = Start_AR[i].Item_Speed;
                        Head.Delay = Start_AR[i].Item_Delay;
                        Head.Music_State = Start_AR[i].Item_Music_State;
                        Head.Music_Number = Start_AR[i].Item_Music_Number;
                        Head.Pos = new int[24];
                        for (int j = 0; j < 24; j++)
                        {
                            Head.Pos[j] = (int)Start_AR[i].Position[j];
                        }
                        Data_Array_Collection.Add(Head);
                        // Walks the chain from the start. Link_Blocks refuses links into the start
                        // and gives each block one parent, so the walk can't return to a block,
                        // and it stops when a block has no child.
                        Connector Ct = Start_AR[i]._connect_to;
                        bool Has_Next = true;
                        while (Has_Next)
                        {
                            // Types 1 and 4 lead to a pose, 2 and 3 to a loop, as Link_Blocks
                            // assigns them.
                            if (Ct.ConnectionType == 1 || Ct.ConnectionType == 4)
                            {
                                ActionRectangle Pose = Ct.Child as ActionRectangle;
                                PosData Pos_Data = new PosData();
                                Pos_Data.number = Head_Num;
                                Pos_Data.Speed = Pose.Item_Speed;
                                Pos_Data.Delay = Pose.Item_Delay;
                                Pos_Data.Music_State = Pose.Item_Music_State;
                                Pos_Data.Music_Number = Pose.Item_Music_Number;
                                Pos_Data.Pos = new int[24];
                                for (int j = 0; j < 24; j++)
                                {
                                    // Offsets are truncated toward zero by the int cast: 5.9 gives
                                    // 5 and -5.9 gives -5.
                                    Pos_Data.Pos[j] = (int)Pose.Position[j];
                                }
                                // A pose that is not set is left out, but the walk still goes on
                                // through its connector.
                                if (Pose._Is_Seted == true)
                                {
                                    Data_Array_Collection.Add(Pos_Data);
                                }
                                if (Pose._connect_to.Child == null)
                                    Has_Next = false;
                                else
                                {
                                    Ct = Pose._connect_to;
                                }

                            }
                            else if (Ct.ConnectionType == 2 || Ct.ConnectionType == 3)
                            {
                                LoopItemVerLabView Loop = Ct.Child as LoopItemVerLabView;
                                {
                                    //进入循环体模式
                                    int Set_Count = 0;
                                    // Counts set poses among the loop's slots, passing over empty
                                    // slots.
                                    foreach (ActionRectangle Loop_Pose in Loop.PosesinLoop)
                                    {
                                        if (Loop_Pose != null)
                                        {
                                            if (Loop_Pose._Is_Seted == true)
                                                Set_Count++;
                                        }
                                    }
                                    // A loop with fewer than two set poses, or whose count is not
                                    // set, is skipped whole, and the walk moves on to whatever
                                    // follows it. A start and an end marker need at least two
                                    // records.
                                    if (Set_Count < 2 || Loop.Loop_Seted != true)
                                    {
                                        if (Loop._connect_to.Child == null)
                                            Has_Next = false;
                                        else
                                        {
                                            Ct = Loop._connect_to;
                                        }
                                        continue;
                                    }
                                    // Loop_Number is the repeat count copied into every record of
                                    // the loop.
                                    int loop_time = Loop.Loop_Number;
                                    // A loop is emitted from its Set_Count set poses in slot
                                    // order: the first is flagged as loop start, the next
                                    // Set_Count-2 are middle poses, and the last is flagged as
                                    // loop end. Poses that are not set are left out. Every
                                    // record carries Loop_Time.
                                    ActionRectangle[] Set_Poses = Loop.PosesinLoop.Where(AR => AR != null && AR._Is_Seted == true).ToArray();
                                    if (Loop.PosesinLoop.Length > 1)
                                    {
                                        ActionRectangle Pose = Set_Poses[0];
                                        PosData Pos_Data = new PosData();
                                        Pos_Data.number = Head_Num;
                                        Pos_Data.Speed = Pose.Item_Speed;
                                        Pos_Data.Delay = Pose.Item_Delay;
                                        Pos_Data.Music_State = Pose.Item_Music_State;
                                        Pos_Data.Music_Number = Pose.Item_Music_Number;
                                        Pos_Data.Pos = new int[24];

                                        Pos_Data.Loop_Time = loop_time;
                                        Pos_Data.Is_Loop_Start = true;
                                        for (int j = 0; j < 24; j++)
                                        {
                                            Pos_Data.Pos[j] = (int)Pose.Position[j];
                                        }
                                        if (Pose._Is_Seted == true)
                                        {
                                            Data_Array_Collection.Add(Pos_Data);
                                        }
                                    }

                                    // For four set poses, slot 0 is the start, slots 1 and 2 the
                                    // middle and slot 3 the end; for two set poses the loop is
                                    // just a start record and an end record.
                                    for (int h = 1; h < Set_Count - 1; h++)
                                    {
                                        ActionRectangle Pose = Set_Poses[h];
                                        PosData Pos_Data = new PosData();
                                        Pos_Data.number = Head_Num;
                                        Pos_Data.Speed = Pose.Item_Speed;
                                        Pos_Data.Delay = Pose.Item_Delay;
                                        Pos_Data.Music_State = Pose.Item_Music_State;
                                        Pos_Data.Music_Number = Pose.Item_Music_Number;
                                        Pos_Data.Pos = new int[24];

                                        Pos_Data.Loop_Time = loop_time;

                                        for (int j = 0; j < 24; j++)
                                        {
                                            Pos_Data.Pos[j] = (int)Pose.Position[j];
                                        }
                                        if (Pose._Is_Seted == true)
                                        {
                                            Data_Array_Collection.Add(Pos_Data);
                                        }
                                    }

                                    ActionRectangle End_Pose = Set_Poses[Set_Count - 1];
                                    PosData End_Data = new PosData();
                                    End_Data.Is_Loop_End = true;
                                    End_Data.number = Head_Num;
                                    End_Data.Speed = End_Pose.Item_Speed;
                                    End_Data.Delay = End_Pose.Item_Delay;
                                    End_Data.Music_State = End_Pose.Item_Music_State;
                                    End_Data.Music_Number = End_Pose.Item_Music_Number;
                                    End_Data.Pos = new int[24];
                                    End_Data.Loop_Time = loop_time;
                                    for (int j = 0; j < 24; j++)
                                    {
                                        End_Data.Pos[j] = (int)End_Pose.Position[j];
                                    }
                                    if (End_Pose._Is_Seted == true)
                                    {
                                        Data_Array_Collection.Add(End_Data);
                                    }

                                    // After the loop, the walk follows the loop's own connector.
                                    if (Loop._connect_to.Child == null)
                                        Has_Next = false;
                                    else
                                    {
                                        Ct = Loop._connect_to;
                                    }
                                }
                            }
                        }
                    }
                    //把所有的数据拷贝到Data_Array中
                    Data_Array = new PosData[Data_Array_Collection.Count];
                    // The array is rebuilt from the whole collection after each connected task, so
                    // after the last one it holds the records of all tasks; with no connected task
                    // it stays empty.
                    for (int q = 0; q < Data_Array_Collection.Count; q++)
                    {
                        Data_Array[q] = Data_Array_Collection[q];
                    }
                }
            }

            // The download window gets the stream, the initial pose, the records and the names;
            // IsError afterwards means the device failed.
            DownloadWindow Download = new DownloadWindow(iStream, Proof_Positions, Data_Array, NameDict);
            Download.ShowDialog();
            if (Download.IsError)
                Lost_Device();
        }
    }
}
