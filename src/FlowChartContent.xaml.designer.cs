namespace WPFPriviRel {
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    
    
    /// <summary>
    /// FlowChartContent
    /// </summary>
    public partial class FlowChartContent : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        private static bool Is_USB_Live_Mode = true;
        private static bool Is_Connected = false;
        private static double[] Data = new double[100];
        private static double[] Default_Positions = new double[24];
        private static double[] Default_JeepPositions = new double[24];
        public struct Connector
        {
            public object Parent;
            public object Child;
            public Stroke ConnectorStroke;
            public int ConnectionType;
            public int ConnectionNumber;
        };
        public struct PosData
        {
            public int number;
            public string Name;
            public int[] Pos;
            public int Speed;
            public int Delay;
            public int Loop_Time;
            public bool Is_Loop_Start;
            public bool Is_Loop_End;
            public int Music_State;
            public int Music_Number;
        };
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal WPFPriviRel.FlowChartContent Window;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard AddPosMouseOn_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard AddPosOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard OnMouseLeftButtonDown1_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard AddLoopOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard AddLoopOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard AddLoopOnMouseLeftButtonUp_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard AddConnectorOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard AddConnectorOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard AddConnectorOnMouseLeftButtonUp_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard NewFileOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard NewFileOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard NewFileImgOnMouseLeftButtonUp_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard OpenFileImgOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard OpenFileImgOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard SaveFileOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard SaveFileOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard ConnectImgOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard ConnectImgOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard DisconnectImgOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard DisconnectImgOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard DisconnectImgOnMouseLeftButtonUp_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard DownLoadImgOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard DownloadImgOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard UpLoadImgOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard UpLoadImgOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard SetDefaultPosImgOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard SetDefaultPosImgOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard ClearPosImgOnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard ClearPosImgOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard NumberSet_OnMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard NumberSetOnMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard NumberSet_OnMouseLeftButtonUp_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard SetDefaultJeepPosImgMouseEnter_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard SetDefaultJeepPosImgMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard SetDefaultJeepPosImgMouseLeftButtonUp_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard matrixMouseButtonOn_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard matrixMouseLeave_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard matrixMouseButtonDown_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard usbMouseIn_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard usbMouseOut_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Media.Animation.BeginStoryboard usbMouseButtonDown_BeginStoryboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid LayoutRoot;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.MenuItem Menu_Connect;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.MenuItem Menu_Disconnect;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.MenuItem ProofMenuItem;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.MenuItem Menu_Download;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.MenuItem Menu_Clear_Pos;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.MenuItem Menu_PrimalPositionDownload;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.MenuItem Menu_UploadPostions;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button1;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button2;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button3;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button4;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button5;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button6;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button7;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button8;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button9;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button0;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button11;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button12;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_UP;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_DOWN;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_LEFT;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_RIGHT;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_MENU;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_OuterPort1;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_OuterPort2;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_OuterPort3;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_OuterPort4;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_OuterPort5;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_OuterPort6;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_OuterPort7;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.RadioButton Menu_Button_OuterPort8;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button ToolBarButton_Download;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button ToolBarButton_PrimePositionSet;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button SlimButton;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image SlimButton_Image;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.ScrollViewer WorkspaceViewer;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Canvas Upward_Workspace_Gird;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.InkCanvas WorkSpace;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Border MapTool;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Canvas MiniMap;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Shapes.Rectangle Dragger;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid Side_Menu;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid grid1;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_1;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_2;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_3;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_4;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_5;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_6;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_7;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_8;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_9;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_0;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_10;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_11;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_Left;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_Right;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_Up;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_Down;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_Menu;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_OuterPort_1;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_OuterPort_2;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_OuterPort_3;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_OuterPort_4;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_OuterPort_5;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_OuterPort_6;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_OuterPort_7;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button Button_OuterPort_8;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image AddPosImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image AddLoopImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image AddConnectorImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBlock NumberNow;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBox JumpToNumber;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBlock NumberContent;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.StackPanel NumberContainer;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid Top_Menu;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid grid;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image NewFileImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image OpenFileImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image SaveFileImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image ConnectImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image DisconnectImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image DownloadImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image UpLoadImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image SetDefaultPosImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image SetDefaultJeepPosImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image ClearPosImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image NumberSetImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image FreeModeBtn;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image USBModeImg;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid Coverboard;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid CoverContent;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid WarningGrid;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBlock MessageTitle;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBlock MessageContent;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button MessageConfirmButton;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/WPFPriviRel;component/flowchartcontent.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Window = ((WPFPriviRel.FlowChartContent)(target));
            return;
            case 2:
            this.AddPosMouseOn_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 3:
            this.AddPosOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 4:
            this.OnMouseLeftButtonDown1_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 5:
            this.AddLoopOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 6:
            this.AddLoopOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 7:
            this.AddLoopOnMouseLeftButtonUp_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 8:
            this.AddConnectorOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 9:
            this.AddConnectorOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 10:
            this.AddConnectorOnMouseLeftButtonUp_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 11:
            this.NewFileOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 12:
            this.NewFileOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 13:
            this.NewFileImgOnMouseLeftButtonUp_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 14:
            this.OpenFileImgOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 15:
            this.OpenFileImgOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 16:
            this.SaveFileOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 17:
            this.SaveFileOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 18:
            this.ConnectImgOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 19:
            this.ConnectImgOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 20:
            this.DisconnectImgOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 21:
            this.DisconnectImgOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 22:
            this.DisconnectImgOnMouseLeftButtonUp_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 23:
            this.DownLoadImgOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 24:
            this.DownloadImgOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 25:
            this.UpLoadImgOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 26:
            this.UpLoadImgOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 27:
            this.SetDefaultPosImgOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 28:
            this.SetDefaultPosImgOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 29:
            this.ClearPosImgOnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 30:
            this.ClearPosImgOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 31:
            this.NumberSet_OnMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 32:
            this.NumberSetOnMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 33:
            this.NumberSet_OnMouseLeftButtonUp_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 34:
            this.SetDefaultJeepPosImgMouseEnter_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 35:
            this.SetDefaultJeepPosImgMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 36:
            this.SetDefaultJeepPosImgMouseLeftButtonUp_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 37:
            this.matrixMouseButtonOn_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 38:
            this.matrixMouseLeave_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 39:
            this.matrixMouseButtonDown_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 40:
            this.usbMouseIn_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 41:
            this.usbMouseOut_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 42:
            this.usbMouseButtonDown_BeginStoryboard = ((System.Windows.Media.Animation.BeginStoryboard)(target));
            return;
            case 43:
            this.LayoutRoot = ((System.Windows.Controls.Grid)(target));
            return;
            case 44:
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.MenuItem_Click);
            return;
            case 45:
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.Menu_Open_File_Clicked);
            return;
            case 46:
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.Menu_Save_Clicked);
            return;
            case 47:
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.Menu_Quit_Clicked);
            return;
            case 48:
            this.Menu_Connect = ((System.Windows.Controls.MenuItem)(target));
            this.Menu_Connect.Click += new System.Windows.RoutedEventHandler(this.Connect_Clicked);
            return;
            case 49:
            this.Menu_Disconnect = ((System.Windows.Controls.MenuItem)(target));
            this.Menu_Disconnect.Click += new System.Windows.RoutedEventHandler(this.Close_Connect_Clicked);
            return;
            case 50:
            this.ProofMenuItem = ((System.Windows.Controls.MenuItem)(target));
            this.ProofMenuItem.Click += new System.Windows.RoutedEventHandler(this.ProofMenuItem_Click);
            return;
            case 51:
            this.Menu_Download = ((System.Windows.Controls.MenuItem)(target));
            this.Menu_Download.Click += new System.Windows.RoutedEventHandler(this.PositionDownLoad_Clicked);
            return;
            case 52:
            this.Menu_Clear_Pos = ((System.Windows.Controls.MenuItem)(target));
            this.Menu_Clear_Pos.Click += new System.Windows.RoutedEventHandler(this.Menu_Clear_Pos_Click);
            return;
            case 53:
            this.Menu_PrimalPositionDownload = ((System.Windows.Controls.MenuItem)(target));
            this.Menu_PrimalPositionDownload.Click += new System.Windows.RoutedEventHandler(this.Menu_DownLoadPrimalPosition_Click);
            return;
            case 54:
            this.Menu_UploadPostions = ((System.Windows.Controls.MenuItem)(target));
            this.Menu_UploadPostions.Click += new System.Windows.RoutedEventHandler(this.Menu_UploadPostions_Click);
            return;
            case 55:
            this.Menu_Button1 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button1.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button1_Checked);
            return;
            case 56:
            this.Menu_Button2 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button2.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button2_Checked);
            return;
            case 57:
            this.Menu_Button3 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button3.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button3_Checked);
            return;
            case 58:
            this.Menu_Button4 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button4.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button4_Checked);
            return;
            case 59:
            this.Menu_Button5 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button5.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button5_Checked);
            return;
            case 60:
            this.Menu_Button6 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button6.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button6_Checked);
            return;
            case 61:
            this.Menu_Button7 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button7.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button7_Checked);
            return;
            case 62:
            this.Menu_Button8 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button8.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button8_Checked);
            return;
            case 63:
            this.Menu_Button9 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button9.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button9_Checked);
            return;
            case 64:
            this.Menu_Button0 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button0.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button0_Checked);
            return;
            case 65:
            this.Menu_Button11 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button11.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button11_Checked);
            return;
            case 66:
            this.Menu_Button12 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button12.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button12_Checked);
            return;
            case 67:
            this.Menu_Button_UP = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_UP.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_UP_Checked);
            return;
            case 68:
            this.Menu_Button_DOWN = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_DOWN.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_DOWN_Checked);
            return;
            case 69:
            this.Menu_Button_LEFT = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_LEFT.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_LEFT_Checked);
            return;
            case 70:
            this.Menu_Button_RIGHT = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_RIGHT.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_RIGHT_Checked);
            return;
            case 71:
            this.Menu_Button_MENU = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_MENU.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_MENU_Checked);
            return;
            case 72:
            this.Menu_Button_OuterPort1 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_OuterPort1.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_OuterPort1_Checked);
            return;
            case 73:
            this.Menu_Button_OuterPort2 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_OuterPort2.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_OuterPort2_Checked);
            return;
            case 74:
            this.Menu_Button_OuterPort3 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_OuterPort3.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_OuterPort3_Checked);
            return;
            case 75:
            this.Menu_Button_OuterPort4 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_OuterPort4.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_OuterPort4_Checked);
            return;
            case 76:
            this.Menu_Button_OuterPort5 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_OuterPort5.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_OuterPort5_Checked);
            return;
            case 77:
            this.Menu_Button_OuterPort6 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_OuterPort6.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_OuterPort6_Checked);
            return;
            case 78:
            this.Menu_Button_OuterPort7 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_OuterPort7.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_OuterPort7_Checked);
            return;
            case 79:
            this.Menu_Button_OuterPort8 = ((System.Windows.Controls.RadioButton)(target));
            this.Menu_Button_OuterPort8.Checked += new System.Windows.RoutedEventHandler(this.Menu_Button_OuterPort8_Checked);
            return;
            case 80:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.MenuItem_Click);
            return;
            case 81:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Menu_Open_File_Clicked);
            return;
            case 82:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Menu_Save_Clicked);
            return;
            case 83:
            this.ToolBarButton_Download = ((System.Windows.Controls.Button)(target));
            this.ToolBarButton_Download.Click += new System.Windows.RoutedEventHandler(this.PositionDownLoad_Clicked);
            return;
            case 84:
            this.ToolBarButton_PrimePositionSet = ((System.Windows.Controls.Button)(target));
            this.ToolBarButton_PrimePositionSet.Click += new System.Windows.RoutedEventHandler(this.Menu_DownLoadPrimalPosition_Click);
            return;
            case 85:
            this.SlimButton = ((System.Windows.Controls.Button)(target));
            this.SlimButton.Click += new System.Windows.RoutedEventHandler(this.SlimButton_Click);
            return;
            case 86:
            this.SlimButton_Image = ((System.Windows.Controls.Image)(target));
            return;
            case 87:
            this.WorkspaceViewer = ((System.Windows.Controls.ScrollViewer)(target));
            this.WorkspaceViewer.SizeChanged += new System.Windows.SizeChangedEventHandler(this.WorkspaceViewer_SizeChanged);
            return;
            case 88:
            this.Upward_Workspace_Gird = ((System.Windows.Controls.Canvas)(target));
            this.Upward_Workspace_Gird.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.Upward_Workspace_Gird_MouseLeftButtonUp);
            this.Upward_Workspace_Gird.MouseLeave += new System.Windows.Input.MouseEventHandler(this.Upward_Workspace_Gird_MouseLeave);
            return;
            case 89:
            this.WorkSpace = ((System.Windows.Controls.InkCanvas)(target));
            
            #line 289 "..\..\FlowChartContent.xaml"
            this.WorkSpace.PreviewMouseMove += new System.Windows.Input.MouseEventHandler(this.WorkSpace_PreviewMouseMove_Handler);
            
            #line default
            #line hidden
            
            #line 290 "..\..\FlowChartContent.xaml"
            this.WorkSpace.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.WorkSpace_PreviewMouseLeftButtonUp_Handler);
            
            #line default
            #line hidden
            
            #line 297 "..\..\FlowChartContent.xaml"
            this.WorkSpace.MouseMove += new System.Windows.Input.MouseEventHandler(this.WorkSpace_MouseMove_Handler);
            
            #line default
            #line hidden
            
            #line 298 "..\..\FlowChartContent.xaml"
            this.WorkSpace.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.WorkSpace_MouseLeftButtonUp_Handler);
            
            #line default
            #line hidden
            
            #line 299 "..\..\FlowChartContent.xaml"
            this.WorkSpace.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.WorkSpace_MouseLeftButtonDown);
            
            #line default
            #line hidden
            
            #line 300 "..\..\FlowChartContent.xaml"
            this.WorkSpace.MouseLeave += new System.Windows.Input.MouseEventHandler(this.WorkSpace_MouseLeave);
            
            #line default
            #line hidden
            
            #line 301 "..\..\FlowChartContent.xaml"
            this.WorkSpace.MouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.WorkSpace_MouseWheel);
            
            #line default
            #line hidden
            return;
            case 90:
            this.MapTool = ((System.Windows.Controls.Border)(target));
            return;
            case 91:
            this.MiniMap = ((System.Windows.Controls.Canvas)(target));
            this.MiniMap.MouseMove += new System.Windows.Input.MouseEventHandler(this.MiniMap_MouseMove);
            this.MiniMap.MouseLeave += new System.Windows.Input.MouseEventHandler(this.MiniMap_MouseLeave);
            this.MiniMap.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.MiniMap_MouseLeftButtonUp);
            this.MiniMap.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.MiniMap_MouseLeftButtonDown);
            return;
            case 92:
            this.Dragger = ((System.Windows.Shapes.Rectangle)(target));
            this.Dragger.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Dragger_MouseLeftButtonDown);
            this.Dragger.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.Dragger_MouseLeftButtonUp);
            return;
            case 93:
            this.Side_Menu = ((System.Windows.Controls.Grid)(target));
            return;
            case 94:
            this.grid1 = ((System.Windows.Controls.Grid)(target));
            this.grid1.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.LeftMenu_MouseLeftButtonDown);
            return;
            case 95:
            this.Button_1 = ((System.Windows.Controls.Button)(target));
            this.Button_1.Click += new System.Windows.RoutedEventHandler(this.Button_1_Clicked);
            return;
            case 96:
            this.Button_2 = ((System.Windows.Controls.Button)(target));
            this.Button_2.Click += new System.Windows.RoutedEventHandler(this.Button_2_Clicked);
            return;
            case 97:
            this.Button_3 = ((System.Windows.Controls.Button)(target));
            this.Button_3.Click += new System.Windows.RoutedEventHandler(this.Button_3_Clicked);
            return;
            case 98:
            this.Button_4 = ((System.Windows.Controls.Button)(target));
            this.Button_4.Click += new System.Windows.RoutedEventHandler(this.Button_4_Clicked);
            return;
            case 99:
            this.Button_5 = ((System.Windows.Controls.Button)(target));
            this.Button_5.Click += new System.Windows.RoutedEventHandler(this.Button_5_Clicked);
            return;
            case 100:
            this.Button_6 = ((System.Windows.Controls.Button)(target));
            this.Button_6.Click += new System.Windows.RoutedEventHandler(this.Button_6_Clicked);
            return;
            case 101:
            this.Button_7 = ((System.Windows.Controls.Button)(target));
            this.Button_7.Click += new System.Windows.RoutedEventHandler(this.Button_7_Clicked);
            return;
            case 102:
            this.Button_8 = ((System.Windows.Controls.Button)(target));
            this.Button_8.Click += new System.Windows.RoutedEventHandler(this.Button_8_Clicked);
            return;
            case 103:
            this.Button_9 = ((System.Windows.Controls.Button)(target));
            this.Button_9.Click += new System.Windows.RoutedEventHandler(this.Button_9_Clicked);
            return;
            case 104:
            this.Button_0 = ((System.Windows.Controls.Button)(target));
            this.Button_0.Click += new System.Windows.RoutedEventHandler(this.Button_0_Clicked);
            return;
            case 105:
            this.Button_10 = ((System.Windows.Controls.Button)(target));
            this.Button_10.Click += new System.Windows.RoutedEventHandler(this.Button_10_Click);
            return;
            case 106:
            this.Button_11 = ((System.Windows.Controls.Button)(target));
            this.Button_11.Click += new System.Windows.RoutedEventHandler(this.Button_11_Click);
            return;
            case 107:
            this.Button_Left = ((System.Windows.Controls.Button)(target));
            this.Button_Left.Click += new System.Windows.RoutedEventHandler(this.Button_Left_Click);
            return;
            case 108:
            this.Button_Right = ((System.Windows.Controls.Button)(target));
            this.Button_Right.Click += new System.Windows.RoutedEventHandler(this.Button_Right_Click);
            return;
            case 109:
            this.Button_Up = ((System.Windows.Controls.Button)(target));
            this.Button_Up.Click += new System.Windows.RoutedEventHandler(this.Button_Up_Click);
            return;
            case 110:
            this.Button_Down = ((System.Windows.Controls.Button)(target));
            this.Button_Down.Click += new System.Windows.RoutedEventHandler(this.Button_Down_Click);
            return;
            case 111:
            this.Button_Menu = ((System.Windows.Controls.Button)(target));
            this.Button_Menu.Click += new System.Windows.RoutedEventHandler(this.Button_Menu_Click);
            return;
            case 112:
            this.Button_OuterPort_1 = ((System.Windows.Controls.Button)(target));
            this.Button_OuterPort_1.Click += new System.Windows.RoutedEventHandler(this.Button_OuterPort_1_Click);
            return;
            case 113:
            this.Button_OuterPort_2 = ((System.Windows.Controls.Button)(target));
            this.Button_OuterPort_2.Click += new System.Windows.RoutedEventHandler(this.Button_OuterPort_2_Click);
            return;
            case 114:
            this.Button_OuterPort_3 = ((System.Windows.Controls.Button)(target));
            this.Button_OuterPort_3.Click += new System.Windows.RoutedEventHandler(this.Button_OuterPort_3_Click);
            return;
            case 115:
            this.Button_OuterPort_4 = ((System.Windows.Controls.Button)(target));
            this.Button_OuterPort_4.Click += new System.Windows.RoutedEventHandler(this.Button_OuterPort_4_Click);
            return;
            case 116:
            this.Button_OuterPort_5 = ((System.Windows.Controls.Button)(target));
            this.Button_OuterPort_5.Click += new System.Windows.RoutedEventHandler(this.Button_OuterPort_5_Click);
            return;
            case 117:
            this.Button_OuterPort_6 = ((System.Windows.Controls.Button)(target));
            this.Button_OuterPort_6.Click += new System.Windows.RoutedEventHandler(this.Button_OuterPort_6_Click);
            return;
            case 118:
            this.Button_OuterPort_7 = ((System.Windows.Controls.Button)(target));
            this.Button_OuterPort_7.Click += new System.Windows.RoutedEventHandler(this.Button_OuterPort_7_Click);
            return;
            case 119:
            this.Button_OuterPort_8 = ((System.Windows.Controls.Button)(target));
            this.Button_OuterPort_8.Click += new System.Windows.RoutedEventHandler(this.Button_OuterPort_8_Click);
            return;
            case 120:
            this.AddPosImg = ((System.Windows.Controls.Image)(target));
            this.AddPosImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.AddPosImg_MouseLeftButtonUp);
            return;
            case 121:
            this.AddLoopImg = ((System.Windows.Controls.Image)(target));
            this.AddLoopImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.AddLoopImg_MouseLeftButtonUp);
            return;
            case 122:
            this.AddConnectorImg = ((System.Windows.Controls.Image)(target));
            this.AddConnectorImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.AddConnectorImg_MouseLeftButtonUp);
            return;
            case 123:
            this.NumberNow = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 124:
            this.JumpToNumber = ((System.Windows.Controls.TextBox)(target));
            this.JumpToNumber.LostFocus += new System.Windows.RoutedEventHandler(this.JumpToNumber_LostFocus);
            this.JumpToNumber.KeyDown += new System.Windows.Input.KeyEventHandler(this.JumpToNumber_KeyDown);
            this.JumpToNumber.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.JumpToNumber_TextChanged);
            return;
            case 125:
            this.NumberContent = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 126:
            this.NumberContainer = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 127:
            this.Top_Menu = ((System.Windows.Controls.Grid)(target));
            return;
            case 128:
            this.grid = ((System.Windows.Controls.Grid)(target));
            this.grid.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.TopMenu_MouseLeftButtonDown);
            return;
            case 129:
            this.NewFileImg = ((System.Windows.Controls.Image)(target));
            this.NewFileImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.NewFileImg_MouseLeftButtonUp);
            return;
            case 130:
            this.OpenFileImg = ((System.Windows.Controls.Image)(target));
            this.OpenFileImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.OpenFileImg_MouseLeftButtonUp);
            return;
            case 131:
            this.SaveFileImg = ((System.Windows.Controls.Image)(target));
            this.SaveFileImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.SaveFileImg_MouseLeftButtonUp);
            return;
            case 132:
            this.ConnectImg = ((System.Windows.Controls.Image)(target));
            this.ConnectImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ConnectImg_MouseLeftButtonUp);
            return;
            case 133:
            this.DisconnectImg = ((System.Windows.Controls.Image)(target));
            this.DisconnectImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.DisconnectImg_MouseLeftButtonUp);
            return;
            case 134:
            this.DownloadImg = ((System.Windows.Controls.Image)(target));
            this.DownloadImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.DownloadImg_MouseLeftButtonUp);
            return;
            case 135:
            this.UpLoadImg = ((System.Windows.Controls.Image)(target));
            this.UpLoadImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.UpLoadImg_MouseLeftButtonUp);
            return;
            case 136:
            this.SetDefaultPosImg = ((System.Windows.Controls.Image)(target));
            this.SetDefaultPosImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.SetDefaultPosImg_MouseLeftButtonUp);
            return;
            case 137:
            this.SetDefaultJeepPosImg = ((System.Windows.Controls.Image)(target));
            this.SetDefaultJeepPosImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.SetDefaultJJeepPosImg_MouseLeftButtonUp);
            return;
            case 138:
            this.ClearPosImg = ((System.Windows.Controls.Image)(target));
            this.ClearPosImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ClearPosImg_MouseLeftButtonUp);
            return;
            case 139:
            this.NumberSetImg = ((System.Windows.Controls.Image)(target));
            this.NumberSetImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.NumberSet_MouseLeftButtonUp);
            return;
            case 140:
            this.FreeModeBtn = ((System.Windows.Controls.Image)(target));
            this.FreeModeBtn.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.FreeModeBtn_MouseLeftButtonDown);
            return;
            case 141:
            this.USBModeImg = ((System.Windows.Controls.Image)(target));
            this.USBModeImg.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.USBModeImg_MouseLeftButtonUp);
            return;
            case 142:
            this.Coverboard = ((System.Windows.Controls.Grid)(target));
            return;
            case 143:
            this.CoverContent = ((System.Windows.Controls.Grid)(target));
            return;
            case 144:
            this.WarningGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 145:
            this.MessageTitle = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 146:
            this.MessageContent = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 147:
            this.MessageConfirmButton = ((System.Windows.Controls.Button)(target));
            this.MessageConfirmButton.Click += new System.Windows.RoutedEventHandler(this.MessageConfirmButton_Click);
            return;
            }
            this._contentLoaded = true;
        }
    }
}
