/*
 * Handles the events of a pose editor whose 24 sliders are indexed in the same order by
 * Proof_Positions, Lockers and the offset arrays built here. Slider changes write whole-number
 * values into Adaptor_Positions and set Is_To_Write. Lock toggles record their state in Lockers
 * and switch their slider on or off. The confirm and free-mode cancel buttons send each slider's
 * offset from Proof_Positions to OnExitEvent, together with speed, time and the music fields whose
 * text the box handlers keep within range. The rotation helpers turn 3D model parts by the change
 * from the angle last stored in LastSlider, so every call depends on LastSlider matching what is
 * already drawn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
namespace WPFPriviRel
{
    /// <summary>
    /// Interaction logic for PositionEditControl.xaml
    /// </summary>
    public partial class PositionEditControl : UserControl
    {
        /// <summary>
        /// Slider 19's value is stored at Adaptor_Positions[21], two places above its own number,
        /// while Proof_Positions and Lockers use index 19 for it; the same two-place shift holds
        /// for sliders 20 to 23 below, so Adaptor_Positions needs at least 26 entries.
        /// </summary>
        private void Extra_Adaptor_Slider19_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The organ is highlighted only while Is_Initialized is set. The LED colour and the
            // stored value are updated either way.
            if (Is_Initialized)
                Select_Organ("Green");
            ChangeLEDColor();
            // The cast drops the fraction, so a value of 127.8 shows "127" and stores 127, and the
            // label and the array always hold the same whole number.
            Num_Label_Extra_Adaptor19.Text = ((int)Extra_Adaptor_Slider19.Value).ToString();
            Adaptor_Positions[21] = (byte)Extra_Adaptor_Slider19.Value;
            // Is_To_Write is set on every value change, including changes made in code such as
            // those in Default_Pos_Button_Click, and not only on drags by the user.
            Is_To_Write = true;
        }

        /// <summary>
        /// This handler matches slider 19's, but it passes the key "Blue" and stores at
        /// Adaptor_Positions[22].
        /// </summary>
        private void Extra_Adaptor_Slider20_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Initialized)
                Select_Organ("Blue");
            ChangeLEDColor();
            Num_Label_Extra_Adaptor20.Text = ((int)Extra_Adaptor_Slider20.Value).ToString();
            Adaptor_Positions[22] = (byte)Extra_Adaptor_Slider20.Value;
            Is_To_Write = true;
        }

        /// <summary>
        /// Sliders 21 to 23 call neither Select_Organ nor ChangeLEDColor. Once Is_Initialized is
        /// set, each one calls Reset_All_Textblock, colours its own label dark red and keeps that
        /// label in Last_Block.
        /// </summary>
        private void Extra_Adaptor_Slider21_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Initialized)
            {
                Reset_All_Textblock();
                Extra_Adaptor21.Foreground = Brushes.DarkRed;
                Last_Block = Extra_Adaptor21;
            }

            Num_Label_Extra_Adaptor21.Text = ((int)Extra_Adaptor_Slider21.Value).ToString();
            // Slider 21 is stored at index 23, which follows the two-place shift noted at slider
            // 19.
            Adaptor_Positions[23] = (byte)Extra_Adaptor_Slider21.Value;
            Is_To_Write = true;
        }

        /// <summary>
        /// Slider 22 follows the slider 21 pattern with its own label and stores at
        /// Adaptor_Positions[24].
        /// </summary>
        private void Extra_Adaptor_Slider22_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Initialized)
            {
                Reset_All_Textblock();
                Extra_Adaptor22.Foreground = Brushes.DarkRed;
                Last_Block = Extra_Adaptor22;
            }

            Num_Label_Extra_Adaptor22.Text = ((int)Extra_Adaptor_Slider22.Value).ToString();
            Adaptor_Positions[24] = (byte)Extra_Adaptor_Slider22.Value;
            Is_To_Write = true;
        }

        /// <summary>
        /// Slider 23 follows the same pattern and stores at Adaptor_Positions[25], the highest
        /// index written in this file.
        /// </summary>
        private void Extra_Adaptor_Slider23_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Initialized)
            {
                Reset_All_Textblock();
                Extra_Adaptor23.Foreground = Brushes.DarkRed;
                Last_Block = Extra_Adaptor23;
            }

            Num_Label_Extra_Adaptor23.Text = ((int)Extra_Adaptor_Slider23.Value).ToString();
            Adaptor_Positions[25] = (byte)Extra_Adaptor_Slider23.Value;
            Is_To_Write = true;
        }


      

        /// <summary>
        /// Each assignment raises that slider's ValueChanged handler only if the value actually
        /// changes, and a Slider clamps values to its own Minimum and Maximum. The labels,
        /// Adaptor_Positions and Is_To_Write are updated by those handlers, not by this method.
        /// </summary>
        private void Default_Pos_Button_Click(object sender, RoutedEventArgs e)
        {
            LeftThighSlider.Value = Proof_Positions[0];
            LeftLegSlider.Value = Proof_Positions[1];
            LeftAnkleSlider.Value = Proof_Positions[2];
            RightThighSlider.Value = Proof_Positions[3];
            RightLegSlider.Value = Proof_Positions[4];
            RightAnkleSlider.Value = Proof_Positions[5];
            LeftArmSlider.Value = Proof_Positions[6];
            RightArmSlider.Value = Proof_Positions[7];
            LeftBottomSlider.Value = Proof_Positions[8];
            LeftFootSlider.Value = Proof_Positions[9];
            RightBottomSlider.Value = Proof_Positions[10];
            RightFootSlider.Value = Proof_Positions[11];
            BackArmLeftSlider.Value = Proof_Positions[12];
            LeftHandSlider.Value = Proof_Positions[13];
            BackArmRightSlider.Value = Proof_Positions[14];
            RightHandSlider.Value = Proof_Positions[15];
            HeadSlider.Value = Proof_Positions[16];
            Extra_Adaptor_Slider17.Value = Proof_Positions[17];
            Extra_Adaptor_Slider18.Value = Proof_Positions[18];
            Extra_Adaptor_Slider19.Value = Proof_Positions[19];
            Extra_Adaptor_Slider20.Value = Proof_Positions[20];
            Extra_Adaptor_Slider21.Value = Proof_Positions[21];
            Extra_Adaptor_Slider22.Value = Proof_Positions[22];
            Extra_Adaptor_Slider23.Value = Proof_Positions[23];
            // Brushes are reset and the LED colour refreshed once, after all 24 sliders are set,
            // so this single reset comes after anything the individual handlers changed along the
            // way.
            Reset_All_Brushes();
            ChangeLEDColor();
        }


        //限制自定义数组的在0到255范围
        private void Custom_Text_Changed(object sender, TextChangedEventArgs e)
        {
            // The handler reads Music_Select_Text_Box_L whatever the sender is. Parsing fails on
            // empty text and on anything that is not an integer, and that text becomes "0". For
            // example, "300" becomes "255", "-7" becomes "0" and "42" stays as typed.
            int SelectMusic = 0;
            if (!int.TryParse(Music_Select_Text_Box_L.Text, out SelectMusic))
            {
                Music_Select_Text_Box_L.Text = "0";
            }
            else if (SelectMusic <= 0)
            {
                Music_Select_Text_Box_L.Text = "0";
            }
            else if (SelectMusic > 255)
            {
                Music_Select_Text_Box_L.Text = "255";
            }
        }

        //限制自定义指令的在0到250范围
        private void Instruct_Text_Changed(object sender, TextChangedEventArgs e)
        {
            // This works like Custom_Text_Changed on Music_Select_Text_Box_H, but the ceiling is
            // 250, so "251" becomes "250" and "abc" becomes "0".
            int SelectMusic = 0;
            if (!int.TryParse(Music_Select_Text_Box_H.Text, out SelectMusic))
            {
                Music_Select_Text_Box_H.Text = "0";
            }
            else if (SelectMusic <= 0)
            {
                Music_Select_Text_Box_H.Text = "0";
            }
            else if (SelectMusic > 250)
            {
                Music_Select_Text_Box_H.Text = "250";
            }
        }

        #region 选择音乐环形按钮被选中状态更改
        /// <summary>
        /// The continue and stop buttons are unchecked in code. Both music boxes are enabled, and a
        /// blank box is filled with "0" so it holds a number once it can be edited. Text left from
        /// an earlier choice is kept as it is.
        /// </summary>
        private void Music_L_Checked(object sender, RoutedEventArgs e)
        {
            Continue_RadioButton.IsChecked = false;
            Stop_RadioButton.IsChecked = false;
            Music_Select_Text_Box_L.IsEnabled = true;
            Music_Select_Text_Box_H.IsEnabled = true;
            if (Music_Select_Text_Box_H.Text == "")
                Music_Select_Text_Box_H.Text = "0";
            if (Music_Select_Text_Box_L.Text == "")
                Music_Select_Text_Box_L.Text = "0";
        }

        /// <summary>
        /// Both music boxes are disabled and emptied. Music_Stop_Checked below does exactly the
        /// same thing.
        /// </summary>
        private void Music_Continue_Checked(object sender, RoutedEventArgs e)
        {
            Music_Select_Text_Box_L.IsEnabled = false;
            Music_Select_Text_Box_H.IsEnabled = false;
            Music_Select_Text_Box_L.Text = "";
            Music_Select_Text_Box_H.Text = "";
        }

        private void Music_Stop_Checked(object sender, RoutedEventArgs e)
        {
            Music_Select_Text_Box_L.IsEnabled = false;
            Music_Select_Text_Box_H.IsEnabled = false;
            Music_Select_Text_Box_L.Text = "";
            Music_Select_Text_Box_H.Text = "";
        }
        #endregion
        /// <summary>
        /// 锁定时，对应每个“锁”的事件
        /// </summary>
        private void LockChecked(object sender, RoutedEventArgs e)
        {
            // The lock's index comes from its control name after the four-character prefix, so a
            // toggle named "Lock7" drives Lockers[7] and case 7 below. Any toggle wired
            // here must follow that "Lock<number>" naming, or int.Parse throws.
            ToggleButton toggle = sender as ToggleButton;
            int index = int.Parse(toggle.Name.Substring(4));
            bool locked = false;
            // A null IsChecked, the indeterminate state of a three-state toggle, counts as
            // unlocked and stores 0x00.
            if (toggle.IsChecked != null)
                locked = toggle.IsChecked.Value;

            // Lockers holds 0x01 for a checked lock and 0x00 otherwise. Its index matches the
            // joint order used by Proof_Positions and by the offset arrays of the free-mode
            // buttons.
            Lockers[index] = locked ? (byte)0x01 : (byte)0x00;
            // A checked lock enables its slider and an unchecked one disables it.
            switch (index)
            {
                // An index with no case here still updates Lockers but leaves every slider as it
                // is.
                case 0:
                    LeftThighSlider.IsEnabled = locked;
                    break;
                case 1:
                    LeftLegSlider.IsEnabled = locked;
                    break;
                case 2:
                    LeftAnkleSlider.IsEnabled = locked;
                    break;
                case 3:
                    RightThighSlider.IsEnabled = locked;
                    break;
                case 4:
                    RightLegSlider.IsEnabled = locked;
                    break;
                case 5:
                    RightAnkleSlider.IsEnabled = locked;
                    break;
                case 6:
                    LeftArmSlider.IsEnabled = locked;
                    break;
                case 7:
                    RightArmSlider.IsEnabled = locked;
                    break;
                case 8:
                    LeftBottomSlider.IsEnabled = locked;
                    break;
                case 9:
                    LeftFootSlider.IsEnabled = locked;
                    break;
                case 10:
                    RightBottomSlider.IsEnabled = locked;
                    break;
                case 11:
                    RightFootSlider.IsEnabled = locked;
                    break;
                case 12:
                    BackArmLeftSlider.IsEnabled = locked;
                    break;
                case 13:
                    LeftHandSlider.IsEnabled = locked;
                    break;
                case 14:
                    BackArmRightSlider.IsEnabled = locked;
                    break;
                case 15:
                    RightHandSlider.IsEnabled = locked;
                    break;
                case 16:
                    HeadSlider.IsEnabled = locked;
                    break;
                case 17:
                    Extra_Adaptor_Slider17.IsEnabled = locked;
                    break;
                case 18:
                    Extra_Adaptor_Slider18.IsEnabled = locked;
                    break;
                case 19:
                    Extra_Adaptor_Slider19.IsEnabled = locked;
                    break;
                case 20:
                    Extra_Adaptor_Slider20.IsEnabled = locked;
                    break;
                case 21:
                    Extra_Adaptor_Slider21.IsEnabled = locked;
                    break;
                case 22:
                    Extra_Adaptor_Slider22.IsEnabled = locked;
                    break;
                case 23:
                    Extra_Adaptor_Slider23.IsEnabled = locked;
                    break;
            }
        }
        /// <summary>
        /// 滑块模式（默认）下，确认按钮点击，既
        /// </summary>
        private void ConfirmBtnClicked(object sender, RoutedEventArgs e)
        {
            

            // Each entry is the slider's offset from its proof position. A slider at 120 with a
            // proof value of 90 sends 30, and one at 80 sends -10. Speed and time are cut to int,
            // so 12.9 is sent as 12.
            double[] PositionValues = new double[24];
            PositionValues[0] = LeftThighSlider.Value - Proof_Positions[0];
            PositionValues[1] = LeftLegSlider.Value - Proof_Positions[1];
            PositionValues[2] = LeftAnkleSlider.Value - Proof_Positions[2];
            PositionValues[3] = RightThighSlider.Value - Proof_Positions[3];
            PositionValues[4] = RightLegSlider.Value - Proof_Positions[4];
            PositionValues[5] = RightAnkleSlider.Value - Proof_Positions[5];
            PositionValues[6] = LeftArmSlider.Value - Proof_Positions[6];
            PositionValues[7] = RightArmSlider.Value - Proof_Positions[7];
            PositionValues[8] = LeftBottomSlider.Value - Proof_Positions[8];
            PositionValues[9] = LeftFootSlider.Value - Proof_Positions[9];
            PositionValues[10] = RightBottomSlider.Value - Proof_Positions[10];
            PositionValues[11] = RightFootSlider.Value - Proof_Positions[11];
            PositionValues[12] = BackArmLeftSlider.Value - Proof_Positions[12];
            PositionValues[13] = LeftHandSlider.Value - Proof_Positions[13];
            PositionValues[14] = BackArmRightSlider.Value - Proof_Positions[14];
            PositionValues[15] = RightHandSlider.Value - Proof_Positions[15];
            PositionValues[16] = HeadSlider.Value - Proof_Positions[16];
            PositionValues[17] = Extra_Adaptor_Slider17.Value - Proof_Positions[17];
            PositionValues[18] = Extra_Adaptor_Slider18.Value - Proof_Positions[18];
            PositionValues[19] = Extra_Adaptor_Slider19.Value - Proof_Positions[19];
            PositionValues[20] = Extra_Adaptor_Slider20.Value - Proof_Positions[20];
            PositionValues[21] = Extra_Adaptor_Slider21.Value - Proof_Positions[21];
            PositionValues[22] = Extra_Adaptor_Slider22.Value - Proof_Positions[22];
            PositionValues[23] = Extra_Adaptor_Slider23.Value - Proof_Positions[23];
            // OnExitEvent gets CMD_OK here. FreeModeCancelClicked builds the same array but sends
            // CMD_CANCEL.
            OnExitEvent(new ExitEventArgs(BUTTON_RESULT.CMD_OK, PositionValues, (int)SpeedSlider.Value, (int)TimeSlider.Value, Music_State, Music_Bit));
        }


        /// <summary>
        /// 自由模式下的取消按钮被点击时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FreeModeCancelClicked(object sender, RoutedEventArgs e)
        {
            // FreeCmd is set to 3 here and to 2 in ReadPositionBtnClicked; neither method reads
            // it.
            FreeCmd = 3;
            // All 24 sliders are set to a width of 250, whatever width they had before.
            LeftThighSlider.Width = 250;
            LeftLegSlider.Width = 250;
            LeftAnkleSlider.Width = 250;
            RightThighSlider.Width = 250;
            RightLegSlider.Width = 250;
            RightAnkleSlider.Width = 250;
            LeftArmSlider.Width = 250;
            RightArmSlider.Width = 250;
            LeftBottomSlider.Width = 250;
            LeftFootSlider.Width = 250;
            RightBottomSlider.Width = 250;
            RightFootSlider.Width = 250;
            BackArmLeftSlider.Width = 250;
            LeftHandSlider.Width = 250;
            BackArmRightSlider.Width = 250;
            RightHandSlider.Width = 250;
            HeadSlider.Width = 250;
            Extra_Adaptor_Slider17.Width = 250;
            Extra_Adaptor_Slider18.Width = 250;
            Extra_Adaptor_Slider19.Width = 250;
            Extra_Adaptor_Slider20.Width = 250;
            Extra_Adaptor_Slider21.Width = 250;
            Extra_Adaptor_Slider22.Width = 250;
            Extra_Adaptor_Slider23.Width = 250;

            // Every slider is enabled, which undoes the disabling done by ReadPositionBtnClicked.
            // The lock toggles and the confirm, cancel and read buttons that it disabled are not
            // re-enabled here.
            LeftThighSlider.IsEnabled = true;
            LeftLegSlider.IsEnabled = true;
            LeftAnkleSlider.IsEnabled = true;
            RightThighSlider.IsEnabled = true;
            RightLegSlider.IsEnabled = true;
            RightAnkleSlider.IsEnabled = true;
            LeftArmSlider.IsEnabled = true;
            RightArmSlider.IsEnabled = true;
            LeftBottomSlider.IsEnabled = true;
            LeftFootSlider.IsEnabled = true;
            RightBottomSlider.IsEnabled = true;
            RightFootSlider.IsEnabled = true;
            BackArmLeftSlider.IsEnabled = true;
            LeftHandSlider.IsEnabled = true;
            BackArmRightSlider.IsEnabled = true;
            RightHandSlider.IsEnabled = true;
            HeadSlider.IsEnabled = true;
            Extra_Adaptor_Slider17.IsEnabled = true;
            Extra_Adaptor_Slider18.IsEnabled = true;
            Extra_Adaptor_Slider19.IsEnabled = true;
            Extra_Adaptor_Slider20.IsEnabled = true;
            Extra_Adaptor_Slider21.IsEnabled = true;
            Extra_Adaptor_Slider22.IsEnabled = true;
            Extra_Adaptor_Slider23.IsEnabled = true;

            // Lock0 to Lock20 are hidden here; there are no locks for 21 to 23.
            Lock0.Visibility = Visibility.Collapsed;
            Lock1.Visibility = Visibility.Collapsed;
            Lock2.Visibility = Visibility.Collapsed;
            Lock3.Visibility = Visibility.Collapsed;
            Lock4.Visibility = Visibility.Collapsed;
            Lock5.Visibility = Visibility.Collapsed;
            Lock6.Visibility = Visibility.Collapsed;
            Lock7.Visibility = Visibility.Collapsed;
            Lock8.Visibility = Visibility.Collapsed;
            Lock9.Visibility = Visibility.Collapsed;
            Lock10.Visibility = Visibility.Collapsed;
            Lock11.Visibility = Visibility.Collapsed;
            Lock12.Visibility = Visibility.Collapsed;
            Lock13.Visibility = Visibility.Collapsed;
            Lock14.Visibility = Visibility.Collapsed;
            Lock15.Visibility = Visibility.Collapsed;
            Lock16.Visibility = Visibility.Collapsed;
            Lock17.Visibility = Visibility.Collapsed;
            Lock18.Visibility = Visibility.Collapsed;
            Lock19.Visibility = Visibility.Collapsed;
            Lock20.Visibility = Visibility.Collapsed;

            // Locks 0 to 17 end unchecked and locks 18 to 20 end checked. Changing IsChecked
            // raises the toggle's Checked or Unchecked event, so any handler on those events runs
            // here, after the sliders above were enabled.
            Lock0.IsChecked = false;
            Lock1.IsChecked = false;
            Lock2.IsChecked = false;
            Lock3.IsChecked = false;
            Lock4.IsChecked = false;
            Lock5.IsChecked = false;
            Lock6.IsChecked = false;
            Lock7.IsChecked = false;
            Lock8.IsChecked = false;
            Lock9.IsChecked = false;
            Lock10.IsChecked = false;
            Lock11.IsChecked = false;
            Lock12.IsChecked = false;
            Lock13.IsChecked = false;
            Lock14.IsChecked = false;
            Lock15.IsChecked = false;
            Lock16.IsChecked = false;
            Lock17.IsChecked = false;
            Lock18.IsChecked = true;
            Lock19.IsChecked = true;
            Lock20.IsChecked = true;

            // The free-mode buttons are hidden and the edit buttons shown, switching the visible
            // button set back.
            FreeButtonsGrid.Visibility = Visibility.Collapsed;
            EditButtonsGrid.Visibility = Visibility.Visible;

            // Width, IsEnabled and lock changes do not alter any slider's Value, so this array
            // equals what ConfirmBtnClicked would build at this moment.
            double[] PositionValues = new double[24];
            PositionValues[0] = LeftThighSlider.Value - Proof_Positions[0];
            PositionValues[1] = LeftLegSlider.Value - Proof_Positions[1];
            PositionValues[2] = LeftAnkleSlider.Value - Proof_Positions[2];
            PositionValues[3] = RightThighSlider.Value - Proof_Positions[3];
            PositionValues[4] = RightLegSlider.Value - Proof_Positions[4];
            PositionValues[5] = RightAnkleSlider.Value - Proof_Positions[5];
            PositionValues[6] = LeftArmSlider.Value - Proof_Positions[6];
            PositionValues[7] = RightArmSlider.Value - Proof_Positions[7];
            PositionValues[8] = LeftBottomSlider.Value - Proof_Positions[8];
            PositionValues[9] = LeftFootSlider.Value - Proof_Positions[9];
            PositionValues[10] = RightBottomSlider.Value - Proof_Positions[10];
            PositionValues[11] = RightFootSlider.Value - Proof_Positions[11];
            PositionValues[12] = BackArmLeftSlider.Value - Proof_Positions[12];
            PositionValues[13] = LeftHandSlider.Value - Proof_Positions[13];
            PositionValues[14] = BackArmRightSlider.Value - Proof_Positions[14];
            PositionValues[15] = RightHandSlider.Value - Proof_Positions[15];
            PositionValues[16] = HeadSlider.Value - Proof_Positions[16];
            PositionValues[17] = Extra_Adaptor_Slider17.Value - Proof_Positions[17];
            PositionValues[18] = Extra_Adaptor_Slider18.Value - Proof_Positions[18];
            PositionValues[19] = Extra_Adaptor_Slider19.Value - Proof_Positions[19];
            PositionValues[20] = Extra_Adaptor_Slider20.Value - Proof_Positions[20];
            PositionValues[21] = Extra_Adaptor_Slider21.Value - Proof_Positions[21];
            PositionValues[22] = Extra_Adaptor_Slider22.Value - Proof_Positions[22];
            PositionValues[23] = Extra_Adaptor_Slider23.Value - Proof_Positions[23];
            OnExitEvent(new ExitEventArgs(BUTTON_RESULT.CMD_CANCEL, PositionValues, (int)SpeedSlider.Value, (int)TimeSlider.Value, Music_State, Music_Bit));
        }

        /// <summary>
        /// 读取自定义动作
        /// </summary>
        private void ReadPositionBtnClicked(object sender, RoutedEventArgs e)
        {
            // FreeCmd is set to 2. Then all 24 sliders, the confirm, cancel and read buttons and
            // locks 0 to 20 are disabled. Nothing in this method turns them back on, and
            // FreeModeCancelClicked re-enables only the sliders.
            FreeCmd = 2;
            LeftThighSlider.IsEnabled = false;
            LeftLegSlider.IsEnabled = false;
            LeftAnkleSlider.IsEnabled = false;
            RightThighSlider.IsEnabled = false;
            RightLegSlider.IsEnabled = false;
            RightAnkleSlider.IsEnabled = false;
            LeftArmSlider.IsEnabled = false;
            RightArmSlider.IsEnabled = false;
            LeftBottomSlider.IsEnabled = false;
            LeftFootSlider.IsEnabled = false;
            RightBottomSlider.IsEnabled = false;
            RightFootSlider.IsEnabled = false;
            BackArmLeftSlider.IsEnabled = false;
            LeftHandSlider.IsEnabled = false;
            BackArmRightSlider.IsEnabled = false;
            RightHandSlider.IsEnabled = false;
            HeadSlider.IsEnabled = false;
            Extra_Adaptor_Slider17.IsEnabled = false;
            Extra_Adaptor_Slider18.IsEnabled = false;
            Extra_Adaptor_Slider19.IsEnabled = false;
            Extra_Adaptor_Slider20.IsEnabled = false;
            Extra_Adaptor_Slider21.IsEnabled = false;
            Extra_Adaptor_Slider22.IsEnabled = false;
            Extra_Adaptor_Slider23.IsEnabled = false;

            // ReadPositionButton is disabled along with confirm and cancel, so it cannot be
            // clicked again until other code re-enables it.
            ConfirmButton.IsEnabled = false;
            CancelButton.IsEnabled = false;
            ReadPositionButton.IsEnabled = false;

            Lock0.IsEnabled = false;
            Lock1.IsEnabled = false;
            Lock2.IsEnabled = false;
            Lock3.IsEnabled = false;
            Lock4.IsEnabled = false;
            Lock5.IsEnabled = false;
            Lock6.IsEnabled = false;
            Lock7.IsEnabled = false;
            Lock8.IsEnabled = false;
            Lock9.IsEnabled = false;
            Lock10.IsEnabled = false;
            Lock11.IsEnabled = false;
            Lock12.IsEnabled = false;
            Lock13.IsEnabled = false;
            Lock14.IsEnabled = false;
            Lock15.IsEnabled = false;
            Lock16.IsEnabled = false;
            Lock17.IsEnabled = false;
            Lock18.IsEnabled = false;
            Lock19.IsEnabled = false;
            Lock20.IsEnabled = false;
        }

        /// <summary>
        /// Each label handler passes one fixed key to Select_Organ exactly as written, including
        /// the spelling "Ankel" used for both ankles.
        /// </summary>
        private void LeftThigh_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Thigh_Left");
        }

        private void LeftLeg_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Leg_Left");
        }

        private void LeftAnkel_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Ankel_Left");
        }

        private void RightThigh_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Thigh_Right");
        }

        private void RightLeg_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Leg_Right");
        }

        private void RightAnkel_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Ankel_Right");
        }

        /// <summary>
        /// The shoulder labels pass "Shoulder_Left" and "Shoulder_Right", while the upper-arm
        /// labels further down pass "Arm_Left" and "Arm_Right".
        /// </summary>
        private void LeftShoulder_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Shoulder_Left");
        }

        private void RightShoulder_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Shoulder_Right");
        }

        private void LeftBottom_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Bottom_Left");
        }

        private void LeftFoot_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Foot_Left");
        }

        private void RightBottom_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Bottom_Right");
        }

        private void RightFoot_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Foot_Right");
        }

        private void LeftUpperArm_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Arm_Left");
        }

        private void LeftHand_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Hand_Left");
        }

        private void RightUpperArm_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Arm_Right");
        }

        private void RightHand_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Hand_Right");
        }

        private void Head_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Head");
        }

        /// <summary>
        /// Extra adaptor labels 17 to 20 pass "Head2", "Red", "Green" and "Blue". Labels 19 and 20
        /// use the same keys as the slider 19 and 20 handlers.
        /// </summary>
        private void Extra_Adaptor17_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Head2");
        }

        private void Extra_Adaptor18_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Red");
        }

        private void Extra_Adaptor19_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Green");
        }

        private void Extra_Adaptor20_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Blue");
        }

        /// <summary>
        /// The speed label passes "Speed", and the delay label passes "Time".
        /// </summary>
        private void Speed_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Speed");
        }

        private void Delay_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Select_Organ("Time");
        }

          /// <summary>
        /// 右肩关节的转动，即右肩膀带动整条右手臂
        /// </summary>
        /// <param name="p"></param>
        private void Rotated_RightUpperArm(double p)
        {
            // temp is the change from the stored angle. With LastSlider[14] at 30 and p at 45,
            // temp is -15 and the parts turn -15 degrees about Z, so the drawn angle stays at
            // minus the stored slider value.
            double temp = LastSlider[14] - p;
            // The exact comparison means an unchanged value returns at once, without touching the
            // shoulder or LastSlider.
            if (temp == 0)
            {
                return;
            }
            // The shoulder angle is saved, and Rotated_RightShoulder is called with 0 before the
            // turn and with the saved value after it. The pivot below is a fixed model point, so
            // the upper arm is turned with the shoulder set to 0.
            double RightShoulderLast = LastSlider[7];
            Rotated_RightShoulder(0);

            // The upper-arm parts and both hand parts all turn about the same pivot, so the
            // forearm follows the upper arm.
            Matrix3D matr00 = armr00_Matrix.Matrix;
            matr00.RotateAt(new Quaternion(new Vector3D(0, 0, 1), temp),
                new Point3D(-74.65, 298.693, 0));
            armr00_Matrix.Matrix = matr00;

            Matrix3D matr01 = armr01_Matrix.Matrix;
            matr01.RotateAt(new Quaternion(new Vector3D(0, 0, 1), temp),
                new Point3D(-74.65, 298.693, 0));
            armr01_Matrix.Matrix = matr01;

            Matrix3D mathdr00 = handr00_Matrix.Matrix;
            mathdr00.RotateAt(new Quaternion(new Vector3D(0, 0, 1), temp),
                new Point3D(-74.65, 298.693, 0));
            handr00_Matrix.Matrix = mathdr00;

            Matrix3D mathdr01 = handr01_Matrix.Matrix;
            mathdr01.RotateAt(new Quaternion(new Vector3D(0, 0, 1), temp),
                new Point3D(-74.65, 298.693, 0));
            handr01_Matrix.Matrix = mathdr01;

            // The saved shoulder angle is reapplied only after all four parts have turned.
            Rotated_RightShoulder(RightShoulderLast);


            // LastSlider[14] is stored last, so the next call turns only by the difference from p.
            LastSlider[14] = p;
        }
        /// <summary>
        /// 右小臂的转动，右大臂和肩膀处于静止状态
        /// </summary>
        /// <param name="p"></param>
        private void Rotated_RightHand(double p)
        {
            // The difference works as in Rotated_RightUpperArm. Moving from 0 to 20 turns the hand
            // parts -20 degrees about Y, and moving back to 0 turns them +20.
            double temp = LastSlider[15] - p;
            if (temp == 0)
            {
                return;
            }
            // Both parent angles are saved, then undone shoulder first and upper arm second.
            // Rotated_RightUpperArm(0) turns by the stored angle and sets LastSlider[14] to 0, so
            // the hand pivot is reached with both parents at zero.
            double RightShoulderLast = LastSlider[7];
            double RightUpperArmLast = LastSlider[14];
            Rotated_RightShoulder(0);
            Rotated_RightUpperArm(0);

            Matrix3D mathdr00 = handr00_Matrix.Matrix;
            // Only the two hand parts turn here; the upper arm and shoulder parts stay put.
            mathdr00.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-142.65, 0, -33.174));
            handr00_Matrix.Matrix = mathdr00;

            Matrix3D mathdr01 = handr01_Matrix.Matrix;
            mathdr01.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-142.65, 0, -33.174));
            handr01_Matrix.Matrix = mathdr01;

            // The parents are reapplied in reverse order, upper arm before shoulder, so the upper
            // arm again turns with the shoulder at 0, as its own method expects.
            Rotated_RightUpperArm(RightUpperArmLast);
            Rotated_RightShoulder(RightShoulderLast);
            LastSlider[15] = p;
        }
        /// <summary>
        /// 头部的转动
        /// </summary>
        /// <param name="p"></param>
        private void Rotated_Head(double p)
        {
            // This turns the nine head parts and tracks LastSlider[16].
            // It works on the same difference rule as the shoulder, about a Y-axis pivot.
            double temp = LastSlider[16] - p;
            if (temp == 0)
            {
                return;
            }
            
            // No parent joint is undone here, unlike in the arm methods, so all nine parts turn
            // directly about the one fixed pivot.
            Matrix3D matrhe00 = head00_Matrix.Matrix;
            matrhe00.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head00_Matrix.Matrix = matrhe00;

            Matrix3D matrhe01 = head01_Matrix.Matrix;
            matrhe01.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head01_Matrix.Matrix = matrhe01;

            Matrix3D matrhe02 = head02_Matrix.Matrix;
            matrhe02.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head02_Matrix.Matrix = matrhe02;

            Matrix3D matrhe03 = head03_Matrix.Matrix;
            matrhe03.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head03_Matrix.Matrix = matrhe03;

            Matrix3D matrhe04 = head04_Matrix.Matrix;
            matrhe04.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head04_Matrix.Matrix = matrhe04;

            Matrix3D matrhe05 = head05_Matrix.Matrix;
            matrhe05.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head05_Matrix.Matrix = matrhe05;

            Matrix3D matrhe06 = head06_Matrix.Matrix;
            matrhe06.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head06_Matrix.Matrix = matrhe06;

            Matrix3D matrhe07 = head07_Matrix.Matrix;
            matrhe07.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head07_Matrix.Matrix = matrhe07;

            Matrix3D matrhe08 = head08_Matrix.Matrix;
            matrhe08.RotateAt(new Quaternion(new Vector3D(0, 1, 0), temp),
                new Point3D(-0.003, 0, -32.671));
            head08_Matrix.Matrix = matrhe08;
            // The early return above leaves LastSlider[16] unchanged, which is correct because it
            // already equals p.
            LastSlider[16] = p;
        }
    }
}
