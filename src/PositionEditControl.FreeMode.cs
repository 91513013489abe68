/*
 * Switches the position editor into free mode. It stores the incoming HID stream and proof
 * positions, loads 24 joint positions into the sliders, and resets the lock check boxes. It leaves
 * only three sliders enabled, swaps the edit buttons for the free-mode buttons and clears the
 * playback inputs. The stream, the free-mode flag and the command value are static, so they are
 * shared by every PositionEditControl instance rather than kept per control.
 */
using HidSharp;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace WPFPriviRel
{
    public partial class PositionEditControl : UserControl
    {
        /// <summary>
        /// Positions must hold at least 24 entries, read by index 0 to 23, or an
        /// IndexOutOfRangeException is thrown partway through. In that case the control is left
        /// with some sliders updated and the rest of the setup not done.
        /// </summary>
        public void openFreeMode(HidStream CurrentStream, double[] Positions, double[] _proofpositions)
        {
            // These flags are set before any slider Value is assigned, so any ValueChanged handler
            // fired by those assignments already sees the control as initialized and needing a
            // model move.
            this.Is_Initialized = true;
            // CopyTo writes from index 0 of Proof_Positions and throws ArgumentException if that
            // array is shorter than _proofpositions. A longer target keeps its trailing values.
            _proofpositions.CopyTo(this.Proof_Positions, 0);
            // Stored in a static field, so opening free mode on one instance replaces the stream
            // seen by all instances.
            PositionEditControl.iStream = CurrentStream;
            this.Is_Need_Move_Model = true;
            // Slider values are assigned in a fixed order from the array, for example Positions[0]
            // to the left thigh and Positions[16] to the head. Indices 17 to 23 feed the extra
            // adaptor sliders. A Slider coerces each value into its Minimum–Maximum range, so
            // out-of-range entries are clamped, not rejected.
            this.LeftThighSlider.Value = Positions[0];
            this.LeftLegSlider.Value = Positions[1];
            this.LeftAnkleSlider.Value = Positions[2];
            this.RightThighSlider.Value = Positions[3];
            this.RightLegSlider.Value = Positions[4];
            this.RightAnkleSlider.Value = Positions[5];
            this.LeftArmSlider.Value = Positions[6];
            this.RightArmSlider.Value = Positions[7];
            this.LeftBottomSlider.Value = Positions[8];
            this.LeftFootSlider.Value = Positions[9];
            this.RightBottomSlider.Value = Positions[10];
            this.RightFootSlider.Value = Positions[11];
            this.BackArmLeftSlider.Value = Positions[12];
            this.LeftHandSlider.Value = Positions[13];
            this.BackArmRightSlider.Value = Positions[14];
            this.RightHandSlider.Value = Positions[15];
            this.HeadSlider.Value = Positions[16];
            this.Extra_Adaptor_Slider17.Value = Positions[17];
            this.Extra_Adaptor_Slider18.Value = Positions[18];
            this.Extra_Adaptor_Slider19.Value = Positions[19];
            this.Extra_Adaptor_Slider20.Value = Positions[20];
            this.Extra_Adaptor_Slider21.Value = Positions[21];
            this.Extra_Adaptor_Slider22.Value = Positions[22];
            this.Extra_Adaptor_Slider23.Value = Positions[23];
            // All 24 sliders get the same fixed width of 200.
            this.LeftThighSlider.Width = 200.0;
            this.LeftLegSlider.Width = 200.0;
            this.LeftAnkleSlider.Width = 200.0;
            this.RightThighSlider.Width = 200.0;
            this.RightLegSlider.Width = 200.0;
            this.RightAnkleSlider.Width = 200.0;
            this.LeftArmSlider.Width = 200.0;
            this.RightArmSlider.Width = 200.0;
            this.LeftBottomSlider.Width = 200.0;
            this.LeftFootSlider.Width = 200.0;
            this.RightBottomSlider.Width = 200.0;
            this.RightFootSlider.Width = 200.0;
            this.BackArmLeftSlider.Width = 200.0;
            this.LeftHandSlider.Width = 200.0;
            this.BackArmRightSlider.Width = 200.0;
            this.RightHandSlider.Width = 200.0;
            this.HeadSlider.Width = 200.0;
            this.Extra_Adaptor_Slider17.Width = 200.0;
            this.Extra_Adaptor_Slider18.Width = 200.0;
            this.Extra_Adaptor_Slider19.Width = 200.0;
            this.Extra_Adaptor_Slider20.Width = 200.0;
            this.Extra_Adaptor_Slider21.Width = 200.0;
            this.Extra_Adaptor_Slider22.Width = 200.0;
            this.Extra_Adaptor_Slider23.Width = 200.0;
            // Only Lock0 to Lock17 are made visible here. The visibility of Lock18 to Lock20 is
            // not changed by this method.
            this.Lock0.Visibility = Visibility.Visible;
            this.Lock1.Visibility = Visibility.Visible;
            this.Lock2.Visibility = Visibility.Visible;
            this.Lock3.Visibility = Visibility.Visible;
            this.Lock4.Visibility = Visibility.Visible;
            this.Lock5.Visibility = Visibility.Visible;
            this.Lock6.Visibility = Visibility.Visible;
            this.Lock7.Visibility = Visibility.Visible;
            this.Lock8.Visibility = Visibility.Visible;
            this.Lock9.Visibility = Visibility.Visible;
            this.Lock10.Visibility = Visibility.Visible;
            this.Lock11.Visibility = Visibility.Visible;
            this.Lock12.Visibility = Visibility.Visible;
            this.Lock13.Visibility = Visibility.Visible;
            this.Lock14.Visibility = Visibility.Visible;
            this.Lock15.Visibility = Visibility.Visible;
            this.Lock16.Visibility = Visibility.Visible;
            this.Lock17.Visibility = Visibility.Visible;
            // Every visible lock starts unchecked.
            this.Lock0.IsChecked = false;
            this.Lock1.IsChecked = false;
            this.Lock2.IsChecked = false;
            this.Lock3.IsChecked = false;
            this.Lock4.IsChecked = false;
            this.Lock5.IsChecked = false;
            this.Lock6.IsChecked = false;
            this.Lock7.IsChecked = false;
            this.Lock8.IsChecked = false;
            this.Lock9.IsChecked = false;
            this.Lock10.IsChecked = false;
            this.Lock11.IsChecked = false;
            this.Lock12.IsChecked = false;
            this.Lock13.IsChecked = false;
            this.Lock14.IsChecked = false;
            this.Lock15.IsChecked = false;
            this.Lock16.IsChecked = false;
            this.Lock17.IsChecked = false;
            // Lock18, Lock19 and Lock20 are the only locks set to checked.
            this.Lock18.IsChecked = true;
            this.Lock19.IsChecked = true;
            this.Lock20.IsChecked = true;
            // The values were loaded above while the sliders still had their earlier enabled
            // state. From here on, the user cannot drag these sliders.
            this.LeftThighSlider.IsEnabled = false;
            this.LeftLegSlider.IsEnabled = false;
            this.LeftAnkleSlider.IsEnabled = false;
            this.RightThighSlider.IsEnabled = false;
            this.RightLegSlider.IsEnabled = false;
            this.RightAnkleSlider.IsEnabled = false;
            this.LeftArmSlider.IsEnabled = false;
            this.RightArmSlider.IsEnabled = false;
            this.LeftBottomSlider.IsEnabled = false;
            this.LeftFootSlider.IsEnabled = false;
            this.RightBottomSlider.IsEnabled = false;
            this.RightFootSlider.IsEnabled = false;
            this.BackArmLeftSlider.IsEnabled = false;
            this.LeftHandSlider.IsEnabled = false;
            this.BackArmRightSlider.IsEnabled = false;
            this.RightHandSlider.IsEnabled = false;
            this.HeadSlider.IsEnabled = false;
            this.Extra_Adaptor_Slider17.IsEnabled = false;
            // Extra_Adaptor_Slider18, 19 and 20 are the only sliders left enabled. Every other one
            // of the 24 is disabled.
            this.Extra_Adaptor_Slider18.IsEnabled = true;
            this.Extra_Adaptor_Slider19.IsEnabled = true;
            this.Extra_Adaptor_Slider20.IsEnabled = true;
            this.Extra_Adaptor_Slider21.IsEnabled = false;
            this.Extra_Adaptor_Slider22.IsEnabled = false;
            this.Extra_Adaptor_Slider23.IsEnabled = false;
            // Hidden rather than Collapsed, so the edit button grid still takes its layout space
            // while the free-mode grid is shown.
            this.EditButtonsGrid.Visibility = Visibility.Hidden;
            this.FreeButtonsGrid.Visibility = Visibility.Visible;
            this.Music_Select_Text_Box_L.Text = "";
            this.Music_Select_Text_Box_H.Text = "";
            // Playback controls are reset: speed goes to 30 and time goes to 0.
            this.SpeedSlider.Value = 30.0;
            this.TimeSlider.Value = 0.0;
            // A fresh TextBlock that belongs to no visual tree replaces whatever block was held
            // before.
            this.Last_Block = new TextBlock();
            this.Continue_RadioButton.IsChecked = true;
            this.Reset_All_Brushes();
            // Static flag and command value, shared by all instances. They are set just before
            // ChangeLEDColor runs, so that call sees free mode already active.
            PositionEditControl.Is_Free_Mode = true;
            PositionEditControl.FreeCmd = 1;
            this.ChangeLEDColor();
            // An empty string clears the current moving-model name as the final setup step.
            this.MovingModel = "";
        }
    }
}
