// Temporary: empty handlers so that the view builds before the window's logic is in.
// This file is replaced by the window's logic (FlowChartContent.xaml.cs) and deleted then.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFPriviRel
{
    public partial class FlowChartContent
    {
        public FlowChartContent()
        {
            InitializeComponent();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e) { }
        private void Menu_Open_File_Clicked(object sender, RoutedEventArgs e) { }
        private void Menu_Save_Clicked(object sender, RoutedEventArgs e) { }
        private void Menu_Quit_Clicked(object sender, RoutedEventArgs e) { }
        private void Connect_Clicked(object sender, RoutedEventArgs e) { }
        private void Close_Connect_Clicked(object sender, RoutedEventArgs e) { }
        private void ProofMenuItem_Click(object sender, RoutedEventArgs e) { }
        private void PositionDownLoad_Clicked(object sender, RoutedEventArgs e) { }
        private void Menu_Clear_Pos_Click(object sender, RoutedEventArgs e) { }
        private void Menu_DownLoadPrimalPosition_Click(object sender, RoutedEventArgs e) { }
        private void Menu_UploadPostions_Click(object sender, RoutedEventArgs e) { }
        private void Menu_Button1_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button2_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button3_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button4_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button5_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button6_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button7_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button8_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button9_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button0_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button11_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button12_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_UP_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_DOWN_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_LEFT_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_RIGHT_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_MENU_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_OuterPort1_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_OuterPort2_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_OuterPort3_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_OuterPort4_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_OuterPort5_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_OuterPort6_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_OuterPort7_Checked(object sender, RoutedEventArgs e) { }
        private void Menu_Button_OuterPort8_Checked(object sender, RoutedEventArgs e) { }
        private void SlimButton_Click(object sender, RoutedEventArgs e) { }
        private void WorkspaceViewer_SizeChanged(object sender, SizeChangedEventArgs e) { }
        private void Upward_Workspace_Gird_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void Upward_Workspace_Gird_MouseLeave(object sender, MouseEventArgs e) { }
        private void WorkSpace_PreviewMouseMove_Handler(object sender, MouseEventArgs e) { }
        private void WorkSpace_PreviewMouseLeftButtonUp_Handler(object sender, MouseButtonEventArgs e) { }
        private void WorkSpace_MouseMove_Handler(object sender, MouseEventArgs e) { }
        private void WorkSpace_MouseLeftButtonUp_Handler(object sender, MouseButtonEventArgs e) { }
        private void WorkSpace_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { }
        private void WorkSpace_MouseLeave(object sender, MouseEventArgs e) { }
        private void WorkSpace_MouseWheel(object sender, MouseWheelEventArgs e) { }
        private void MiniMap_MouseMove(object sender, MouseEventArgs e) { }
        private void MiniMap_MouseLeave(object sender, MouseEventArgs e) { }
        private void MiniMap_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void MiniMap_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { }
        private void Dragger_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { }
        private void Dragger_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void LeftMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { }
        private void Button_1_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_2_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_3_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_4_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_5_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_6_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_7_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_8_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_9_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_0_Clicked(object sender, RoutedEventArgs e) { }
        private void Button_10_Click(object sender, RoutedEventArgs e) { }
        private void Button_11_Click(object sender, RoutedEventArgs e) { }
        private void Button_Left_Click(object sender, RoutedEventArgs e) { }
        private void Button_Right_Click(object sender, RoutedEventArgs e) { }
        private void Button_Up_Click(object sender, RoutedEventArgs e) { }
        private void Button_Down_Click(object sender, RoutedEventArgs e) { }
        private void Button_Menu_Click(object sender, RoutedEventArgs e) { }
        private void Button_OuterPort_1_Click(object sender, RoutedEventArgs e) { }
        private void Button_OuterPort_2_Click(object sender, RoutedEventArgs e) { }
        private void Button_OuterPort_3_Click(object sender, RoutedEventArgs e) { }
        private void Button_OuterPort_4_Click(object sender, RoutedEventArgs e) { }
        private void Button_OuterPort_5_Click(object sender, RoutedEventArgs e) { }
        private void Button_OuterPort_6_Click(object sender, RoutedEventArgs e) { }
        private void Button_OuterPort_7_Click(object sender, RoutedEventArgs e) { }
        private void Button_OuterPort_8_Click(object sender, RoutedEventArgs e) { }
        private void AddPosImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void AddLoopImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void AddConnectorImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void JumpToNumber_LostFocus(object sender, RoutedEventArgs e) { }
        private void JumpToNumber_KeyDown(object sender, KeyEventArgs e) { }
        private void JumpToNumber_TextChanged(object sender, TextChangedEventArgs e) { }
        private void TopMenu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { }
        private void NewFileImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void OpenFileImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void SaveFileImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void ConnectImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void DisconnectImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void DownloadImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void UpLoadImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void SetDefaultPosImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void SetDefaultJJeepPosImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void ClearPosImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void NumberSet_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void FreeModeBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { }
        private void USBModeImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void MessageConfirmButton_Click(object sender, RoutedEventArgs e) { }
    }
}
