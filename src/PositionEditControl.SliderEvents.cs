/*
 * Edits 24 numbered position channels, most of them shown as joint sliders on a 3D model. While
 * free mode is on, a background worker polls a HID stream. The UI thread requests a command
 * through FreeCmd and the worker writes it; for command 2 the worker reads one packet whose 24
 * bytes go to outputData and reach the sliders through ProgressChanged. Each joint slider handler
 * turns its model part, stores the byte in Adaptor_Positions at channel plus two, and sets
 * Is_To_Write. Confirm and cancel clear iStream and raise the exit event with each channel's
 * offset from Proof_Positions.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using HidSharp;

namespace WPFPriviRel
{
    public partial class PositionEditControl : UserControl
    {
        /// <summary>
        /// Runs on the UI thread for each ReportProgress call from FreeModeWorker_DoWork. A Lockers
        /// value of 1 keeps a slider enabled for the user and shields it from device data. Any
        /// other value disables the slider, and a value of 0 also lets the packet overwrite it. For
        /// example, with Lockers[3] == 0 and outputData[3] == 120, RightThighSlider is disabled and
        /// moves to 120; with Lockers[3] == 1 it stays enabled and keeps its value.
        /// </summary>
        private void FreeModeWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.ConfirmButton.IsEnabled = true;
            this.CancelButton.IsEnabled = true;
            this.ReadPositionButton.IsEnabled = true;
            this.LeftThighSlider.IsEnabled = this.Lockers[0] == 1;
            this.LeftLegSlider.IsEnabled = this.Lockers[1] == 1;
            this.LeftAnkleSlider.IsEnabled = this.Lockers[2] == 1;
            this.RightThighSlider.IsEnabled = this.Lockers[3] == 1;
            this.RightLegSlider.IsEnabled = this.Lockers[4] == 1;
            this.RightAnkleSlider.IsEnabled = this.Lockers[5] == 1;
            this.LeftArmSlider.IsEnabled = this.Lockers[6] == 1;
            this.RightArmSlider.IsEnabled = this.Lockers[7] == 1;
            this.LeftBottomSlider.IsEnabled = this.Lockers[8] == 1;
            this.LeftFootSlider.IsEnabled = this.Lockers[9] == 1;
            this.RightBottomSlider.IsEnabled = this.Lockers[10] == 1;
            this.RightFootSlider.IsEnabled = this.Lockers[11] == 1;
            this.BackArmLeftSlider.IsEnabled = this.Lockers[12] == 1;
            this.LeftHandSlider.IsEnabled = this.Lockers[13] == 1;
            this.BackArmRightSlider.IsEnabled = this.Lockers[14] == 1;
            this.RightHandSlider.IsEnabled = this.Lockers[15] == 1;
            this.HeadSlider.IsEnabled = this.Lockers[16] == 1;
            this.Extra_Adaptor_Slider17.IsEnabled = this.Lockers[17] == 1;
            // Sliders 18..20 ignore Lockers and are always editable. Their locks (Lock18..Lock20)
            // are kept disabled.
            this.Extra_Adaptor_Slider18.IsEnabled = true;
            this.Extra_Adaptor_Slider19.IsEnabled = true;
            this.Extra_Adaptor_Slider20.IsEnabled = true;
            // Locks 0..17 are enabled on every progress report whatever Lockers holds; only the
            // sliders' enabled state depends on it.
            this.Lock0.IsEnabled = true;
            this.Lock1.IsEnabled = true;
            this.Lock2.IsEnabled = true;
            this.Lock3.IsEnabled = true;
            this.Lock4.IsEnabled = true;
            this.Lock5.IsEnabled = true;
            this.Lock6.IsEnabled = true;
            this.Lock7.IsEnabled = true;
            this.Lock8.IsEnabled = true;
            this.Lock9.IsEnabled = true;
            this.Lock10.IsEnabled = true;
            this.Lock11.IsEnabled = true;
            this.Lock12.IsEnabled = true;
            this.Lock13.IsEnabled = true;
            this.Lock14.IsEnabled = true;
            this.Lock15.IsEnabled = true;
            this.Lock16.IsEnabled = true;
            this.Lock17.IsEnabled = true;
            this.Lock18.IsEnabled = false;
            this.Lock19.IsEnabled = false;
            this.Lock20.IsEnabled = false;
            // Only percentage 1 carries packet data. outputData holds 24 bytes, but just indexes
            // 0..17 are applied here, so channels 18..23 never take device values. A slider whose
            // Lockers entry is not 0 is assigned its own Value, which leaves it unchanged.
            if (e.ProgressPercentage == 1)
            {
                this.LeftThighSlider.Value = (this.Lockers[0] == 0) ? this.outputData[0] : this.LeftThighSlider.Value;
                this.LeftLegSlider.Value = (this.Lockers[1] == 0) ? this.outputData[1] : this.LeftLegSlider.Value;
                this.LeftAnkleSlider.Value = (this.Lockers[2] == 0) ? this.outputData[2] : this.LeftAnkleSlider.Value;
                this.RightThighSlider.Value = (this.Lockers[3] == 0) ? this.outputData[3] : this.RightThighSlider.Value;
                this.RightLegSlider.Value = (this.Lockers[4] == 0) ? this.outputData[4] : this.RightLegSlider.Value;
                this.RightAnkleSlider.Value = (this.Lockers[5] == 0) ? this.outputData[5] : this.RightAnkleSlider.Value;
                this.LeftArmSlider.Value = (this.Lockers[6] == 0) ? this.outputData[6] : this.LeftArmSlider.Value;
                this.RightArmSlider.Value = (this.Lockers[7] == 0) ? this.outputData[7] : this.RightArmSlider.Value;
                this.LeftBottomSlider.Value = (this.Lockers[8] == 0) ? this.outputData[8] : this.LeftBottomSlider.Value;
                this.LeftFootSlider.Value = (this.Lockers[9] == 0) ? this.outputData[9] : this.LeftFootSlider.Value;
                this.RightBottomSlider.Value = (this.Lockers[10] == 0) ? this.outputData[10] : this.RightBottomSlider.Value;
                this.RightFootSlider.Value = (this.Lockers[11] == 0) ? this.outputData[11] : this.RightFootSlider.Value;
                this.BackArmLeftSlider.Value = (this.Lockers[12] == 0) ? this.outputData[12] : this.BackArmLeftSlider.Value;
                this.LeftHandSlider.Value = (this.Lockers[13] == 0) ? this.outputData[13] : this.LeftHandSlider.Value;
                this.BackArmRightSlider.Value = (this.Lockers[14] == 0) ? this.outputData[14] : this.BackArmRightSlider.Value;
                this.RightHandSlider.Value = (this.Lockers[15] == 0) ? this.outputData[15] : this.RightHandSlider.Value;
                this.HeadSlider.Value = (this.Lockers[16] == 0) ? this.outputData[16] : this.HeadSlider.Value;
                this.Extra_Adaptor_Slider17.Value = (this.Lockers[17] == 0) ? this.outputData[17] : this.Extra_Adaptor_Slider17.Value;
            }
            // Both run after the slider values are applied, on every report, whether or not it
            // carried data.
            this.Reset_All_Brushes();
            this.ChangeLEDColor();
        }

        /// <summary>
        /// Runs on the worker thread until Is_Conntinue turns false, sleeping 100 ms at the start
        /// of every pass. It never touches controls, so packet bytes reach the UI only through
        /// outputData and ReportProgress. iStream, Is_Free_Mode and FreeCmd are also written by the
        /// UI thread, so a command set there is picked up on a later pass.
        /// </summary>
        private void FreeModeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            byte[] cmd = new byte[2];
            byte[] usbCmd;
            Collection<byte> packetList = new Collection<byte>();
            int index = 0;
            int timeoutCount = -1;
            int lastIndex = 0;
            bool newData = false;
            bool getPak0 = false;
            while (this.Is_Conntinue)
            {
                Thread.Sleep(100);
                // The pass works on its own copy of the stream, because confirm and cancel clear
                // iStream on the UI thread at any time.
                HidStream stream = iStream;
                if (stream != null && Is_Free_Mode)
                {
                    // The UI thread sets FreeCmd to 1 to 3, and this loop sets it to 4 or -1. Any
                    // other value only idles.
                    switch (FreeCmd)
                    {
                        // Command 1 writes the two-byte frame {2, 8} once, then returns FreeCmd to
                        // -1 so the following passes idle.
                        case 1:
                            cmd[0] = 2;
                            cmd[1] = 8;
                            usbCmd = UsbDataTransfer.DataToUSB(cmd);
                            stream.Write(usbCmd);
                            FreeCmd = -1;
                            continue;
                        // Command 2 writes {2, 10} and moves to state 4. From the next pass on,
                        // the loop waits for a reply packet instead of sending again.
                        case 2:
                            cmd[0] = 2;
                            cmd[1] = 10;
                            usbCmd = UsbDataTransfer.DataToUSB(cmd);
                            stream.Write(usbCmd);
                            FreeCmd = 4;
                            continue;
                        // Command 3 writes {2, 9}, then leaves free mode and drops the shared
                        // stream. Later passes skip the whole body until Is_Free_Mode and iStream
                        // are both set again.
                        case 3:
                            cmd[0] = 2;
                            cmd[1] = 9;
                            usbCmd = UsbDataTransfer.DataToUSB(cmd);
                            stream.Write(usbCmd);
                            FreeCmd = -1;
                            Is_Free_Mode = false;
                            iStream = null;
                            continue;
                        case 4:
                            break;
                        default:
                            continue;
                    }
                    // From here on FreeCmd is 4. The extra 50 ms wait comes before each read
                    // attempt, so one attempt costs about 150 ms of sleep in total.
                    timeoutCount = 0;
                    lastIndex = 0;
                    Thread.Sleep(50);
                    // The buffer length matches the 64 bytes requested; USBToData then yields the
                    // payload whose length is checked below.
                    byte[] inData = new byte[64];
                    // A failed read skips to the next pass with FreeCmd still 4. Reading is
                    // retried until a valid packet arrives or the UI changes FreeCmd.
                    try
                    {
                        stream.Read(inData, 0, 64);
                    }
                    catch (Exception)
                    {
                        newData = false;
                        continue;
                    }
                    byte[] data = UsbDataTransfer.USBToData(inData);
                    // Only a decoded payload of exactly 26 bytes counts as a position packet. Its
                    // first two bytes are skipped and bytes 2..25 become channels 0..23, so
                    // data[5] lands in outputData[3], the right thigh. Any other length leaves
                    // FreeCmd at 4, and the next pass reads again.
                    if (data.Length == 26)
                    {
                        newData = true;
                        getPak0 = true;
                        this.outputData = new byte[24];
                        Array.Copy(data, 2, this.outputData, 0, 24);
                        // newData was set true just above, so this reports 1. Resetting FreeCmd to
                        // -1 afterwards means each command 2 yields at most one accepted packet.
                        this.FreeModeWorker.ReportProgress(newData ? 1 : 2);
                        packetList.Clear();
                        getPak0 = false;
                        FreeCmd = -1;
                        timeoutCount = -1;
                        newData = false;
                    }
                    continue;
                }
            }
        }

        private void Trans_ClickEvent(object sender, TransButton.ClickEventArgs e)
        {
            if (e.Type == 1)
            {
                return;
            }
        }

        /// <summary>
        /// Each joint handler below follows the same pattern. It rotates the 3D part when the model
        /// is live. Once the control is initialized, it selects the organ. It stores the slider
        /// value as a byte in Adaptor_Positions, sets Is_To_Write, and updates the number label.
        /// The model method, the Adaptor_Positions slot and the sign of the offset differ from
        /// joint to joint.
        /// </summary>
        private void RightArmRotated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The right shoulder turns by slider minus Proof_Positions[7]. Slider 100 with proof
            // 90 gives +10, and a slider sitting at its proof value gives 0.
            if (this.Is_Need_Move_Model)
            {
                this.Rotated_RightShoulder(this.RightArmSlider.Value - this.Proof_Positions[7]);
            }
            if (this.Is_Initialized)
            {
                this.Select_Organ("Shoulder_Right");
            }
            int rightShoulder = (int)this.RightArmSlider.Value;
            // Adaptor_Positions is indexed by channel + 2, so channel 7 goes to index 9. The
            // incoming packet uses the same shift, with channel k at data[k + 2]. The cast drops
            // the fraction, so 127.6 stores 127, matching the label's int.
            this.Adaptor_Positions[9] = (byte)this.RightArmSlider.Value;
            this.Is_To_Write = true;
            // The label can be null if the value changes while the XAML is still building the
            // control. The byte and the flags are updated in that case too.
            if (this.Num_Label_RightShoulder != null)
            {
                this.Num_Label_RightShoulder.Text = rightShoulder.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "ShoulderRight";
        }

        private void RightBackArmRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // The upper arm offset also subtracts 70, so the model part is at zero when the
                // slider is 70 above its proof value: slider 150 with proof 80 gives 150 - 80 - 70
                // = 0.
                this.Rotated_RightUpperArm(this.BackArmRightSlider.Value - this.Proof_Positions[14] - 70.0);
            }
            int rightArm = (int)this.BackArmRightSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Arm_Right");
            }
            this.Adaptor_Positions[16] = (byte)this.BackArmRightSlider.Value;
            this.Is_To_Write = true;
            if (this.Num_Label_RightUpperArm != null)
            {
                this.Num_Label_RightUpperArm.Text = rightArm.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "ArmRight";
        }

        private void RightHandRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // The sign is reversed here: proof minus slider. Slider 110 with proof 100 gives
                // -10, where the right shoulder's formula would give +10.
                this.Rotated_RightHand(this.Proof_Positions[15] - this.RightHandSlider.Value);
            }
            int rightHand = (int)this.RightHandSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Hand_Right");
            }
            this.Adaptor_Positions[17] = (byte)this.RightHandSlider.Value;
            this.Is_To_Write = true;
            if (this.Num_Label_RightHand != null)
            {
                this.Num_Label_RightHand.Text = rightHand.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "HandRight";
        }

        private void LeftArmRotated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // The left shoulder uses proof minus slider, the opposite sign to the right
                // shoulder's slider minus proof. Channel 6 is stored at index 8.
                this.Rotated_LeftShoulder(this.Proof_Positions[6] - this.LeftArmSlider.Value);
            }
            int leftShoulder = (int)this.LeftArmSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Shoulder_Left");
            }
            this.Adaptor_Positions[8] = (byte)leftShoulder;
            this.Is_To_Write = true;
            if (this.Num_Label_LeftShoulder != null)
            {
                this.Num_Label_LeftShoulder.Text = leftShoulder.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "ShoulderLeft";
        }

        private void LeftBackArmRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // Mirror of the right upper arm: +70 instead of -70, so zero rotation is at 70
                // below the proof value. Slider 10 with proof 80 gives 10 - 80 + 70 = 0.
                this.Rotated_LeftUpperArm(this.BackArmLeftSlider.Value - this.Proof_Positions[12] + 70.0);
            }
            int leftArm = (int)this.BackArmLeftSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Arm_Left");
            }
            this.Adaptor_Positions[14] = (byte)leftArm;
            this.Is_To_Write = true;
            if (this.Num_Label_LeftUpperArm != null)
            {
                this.Num_Label_LeftUpperArm.Text = leftArm.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "ArmLeft";
        }

        private void LeftHandRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                this.Rotated_LeftHand(this.Proof_Positions[13] - this.LeftHandSlider.Value);
            }
            int leftHand = (int)this.LeftHandSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Hand_Left");
            }
            this.Adaptor_Positions[15] = (byte)leftHand;
            this.Is_To_Write = true;
            if (this.Num_Label_LeftHand != null)
            {
                this.Num_Label_LeftHand.Text = leftHand.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "HandLeft";
        }

        private void RightBottomRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // Channel 10 uses proof minus slider and is stored at Adaptor_Positions[12].
                this.Rotated_RightBottom(this.Proof_Positions[10] - this.RightBottomSlider.Value);
            }
            int rightBottom = (int)this.RightBottomSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Bottom_Right");
            }
            this.Adaptor_Positions[12] = (byte)rightBottom;
            this.Is_To_Write = true;
            if (this.Num_Label_RightButtom != null)
            {
                this.Num_Label_RightButtom.Text = rightBottom.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "BottomRight";
        }

        private void RightThighRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // The right thigh uses slider minus proof, while the left thigh uses proof minus
                // slider. Channel 3 is stored at index 5.
                this.Rotated_RightThigh(this.RightThighSlider.Value - this.Proof_Positions[3]);
            }
            int rightTigh = (int)this.RightThighSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Thigh_Right");
            }
            this.Adaptor_Positions[5] = (byte)rightTigh;
            this.Is_To_Write = true;
            if (this.Num_Label_RightThigh != null)
            {
                this.Num_Label_RightThigh.Text = rightTigh.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "ThighRight";
        }

        private void RightLegRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                this.Rotated_RightLeg(this.RightLegSlider.Value - this.Proof_Positions[4]);
            }
            int rightLeg = (int)this.RightLegSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Leg_Right");
            }
            this.Adaptor_Positions[6] = (byte)rightLeg;
            this.Is_To_Write = true;
            if (this.Num_Label_RightLeg != null)
            {
                this.Num_Label_RightLeg.Text = rightLeg.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "LegRight";
        }

        private void RightAnkleRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // The right ankle uses proof minus slider, the opposite sign to the left ankle.
                // Channel 5 is stored at index 7.
                this.Rotated_RightAnkle(this.Proof_Positions[5] - this.RightAnkleSlider.Value);
            }
            int rightAnkle = (int)this.RightAnkleSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Ankel_Right");
            }
            this.Adaptor_Positions[7] = (byte)rightAnkle;
            this.Is_To_Write = true;
            if (this.Num_Label_RightAnkel != null)
            {
                this.Num_Label_RightAnkel.Text = rightAnkle.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "AnkelRight";
        }

        private void RightFootRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                this.Rotated_RightFoot(this.Proof_Positions[11] - this.RightFootSlider.Value);
            }
            int rightFoot = (int)this.RightFootSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Foot_Right");
            }
            this.Adaptor_Positions[13] = (byte)rightFoot;
            this.Is_To_Write = true;
            if (this.Num_Label_RightFoot != null)
            {
                this.Num_Label_RightFoot.Text = rightFoot.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "FootRight";
        }

        private void LeftBottomRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                this.Rotated_LeftBottom(this.Proof_Positions[8] - this.LeftBottomSlider.Value);
            }
            int leftBottom = (int)this.LeftBottomSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Bottom_Left");
            }
            this.Adaptor_Positions[10] = (byte)leftBottom;
            this.Is_To_Write = true;
            if (this.Num_Label_LeftButtom != null)
            {
                this.Num_Label_LeftButtom.Text = leftBottom.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "BottomLeft";
        }

        private void LeftThighRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // Channel 0 takes proof minus slider and is stored at index 2, the lowest slot any
                // joint writes.
                this.Rotated_LeftThigh(this.Proof_Positions[0] - this.LeftThighSlider.Value);
            }
            int leftTigh = (int)this.LeftThighSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Thigh_Left");
            }
            this.Adaptor_Positions[2] = (byte)leftTigh;
            this.Is_To_Write = true;
            if (this.Num_Label_LeftThigh != null)
            {
                this.Num_Label_LeftThigh.Text = leftTigh.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "ThighLeft";
        }

        private void LeftLegRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                this.Rotated_LeftLeg(this.Proof_Positions[1] - this.LeftLegSlider.Value);
            }
            int leftLeg = (int)this.LeftLegSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Leg_Left");
            }
            this.Adaptor_Positions[3] = (byte)leftLeg;
            this.Is_To_Write = true;
            if (this.Num_Label_LeftLeg != null)
            {
                this.Num_Label_LeftLeg.Text = leftLeg.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "LegLeft";
        }

        private void LeftAnkleRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // The left ankle is the one left-side joint here that uses slider minus proof.
                // Channel 2 is stored at index 4.
                this.Rotated_LeftAnkle(this.LeftAnkleSlider.Value - this.Proof_Positions[2]);
            }
            int leftAnkle = (int)this.LeftAnkleSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Ankel_Left");
            }
            this.Adaptor_Positions[4] = (byte)leftAnkle;
            this.Is_To_Write = true;
            if (this.Num_Label_LeftAnkel != null)
            {
                this.Num_Label_LeftAnkel.Text = leftAnkle.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "AnkelLeft";
        }

        private void LeftFootRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                this.Rotated_LeftFoot(this.Proof_Positions[9] - this.LeftFootSlider.Value);
            }
            int leftFoot = (int)this.LeftFootSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Foot_Left");
            }
            this.Adaptor_Positions[11] = (byte)leftFoot;
            this.Is_To_Write = true;
            if (this.Num_Label_LeftFoot != null)
            {
                this.Num_Label_LeftFoot.Text = leftFoot.ToString();
            }
            this.Is_Move_Model = true;
            this.MovingModel = "FootLeft";
        }

        private void HeadRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                // The head, channel 16, uses proof minus slider and is stored at index 18.
                this.Rotated_Head(this.Proof_Positions[16] - this.HeadSlider.Value);
            }
            int Head = (int)this.HeadSlider.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Head");
            }
            this.Adaptor_Positions[18] = (byte)Head;
            if (this.Num_Label_Head != null)
            {
                this.Num_Label_Head.Text = Head.ToString();
            }
            this.Is_To_Write = true;
            this.Is_Move_Model = true;
            this.MovingModel = "Head";
        }

        /// <summary>
        /// Camera dragging starts only when the model is live. The start point is taken relative to
        /// this control, the same frame Gird_MouseMoveEventHandler uses, so both points passed on
        /// share one coordinate space.
        /// </summary>
        private void Viewport_MouseRightButtonDown_handler(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            if (this.Is_Need_Move_Model)
            {
                this.Is_Move_Camera = true;
                base.Cursor = Cursors.SizeAll;
                this.LastCursorPosition = Mouse.GetPosition(this);
            }
        }

        private void Viewport_MouseLeftButtonDown_handler(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Point p = Mouse.GetPosition(this.ModelView);
            // The click point is taken relative to ModelView because the hit test runs in that
            // element's space. No filter callback is given, so each visual under the point is
            // offered to HitTestDown until it stops the test.
            VisualTreeHelper.HitTest(this.ModelView, null, new HitTestResultCallback(this.HitTestDown), new PointHitTestParameters(p));
        }

        private void Viewport_MouseLeftButtonUp_handler(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// A right-button release ends a drag here, on the grid and on the window alike. Whichever
        /// handler runs first clears Is_Move_Camera; the others then find it false and leave the
        /// event alone.
        /// </summary>
        private void Viewport_MouseRightButtonUp_handler(object sender, MouseButtonEventArgs e)
        {
            if (this.Is_Move_Camera)
            {
                e.Handled = true;
                this.Is_Move_Camera = false;
                base.Cursor = Cursors.Arrow;
            }
        }

        private void Gird_MouseMoveEventHandler(object sender, MouseEventArgs e)
        {
            // The move is always marked handled, but the camera moves only during a right-button
            // drag.
            e.Handled = true;
            Point nowPosition = Mouse.GetPosition(this);
            if (this.Is_Move_Camera)
            {
                this.MoveCamera(nowPosition);
            }
        }

        private void Grid_MouseRightButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            if (this.Is_Move_Camera)
            {
                this.Is_Move_Camera = false;
                base.Cursor = Cursors.Arrow;
                e.Handled = true;
            }
        }

        private void MainWindow_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.Is_Move_Camera)
            {
                e.Handled = true;
                this.Is_Move_Camera = false;
                base.Cursor = Cursors.Arrow;
            }
        }

        private void MainWindow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            // Releasing the left button anywhere in the window sets Is_Move_Model, which
            // ModelView_MouseWheel needs before it will move the model.
            this.Is_Move_Model = true;
        }

        /// <summary>
        /// The null check covers ValueChanged firing while the XAML is still loading, before
        /// SpeedTextBox exists. The value is truncated, so a slider at 42.7 writes "42", and
        /// SpeedTextChanged then moves the slider to 42.
        /// </summary>
        private void SpeedLevelChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.SpeedTextBox != null)
            {
                this.Select_Organ("Speed");
                this.SpeedLevel = (int)this.SpeedSlider.Value;
                this.SpeedTextBox.Text = this.SpeedLevel.ToString();
            }
        }

        private void TimeChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.TimeSlider != null)
            {
                this.Select_Organ("Time");
                this.TimeDelayed = (int)this.TimeSlider.Value;
                this.TimeTextBox.Text = this.TimeDelayed.ToString();
            }
        }

        /// <summary>
        /// Picks the music settings from the radio buttons before leaving. With the first button
        /// checked, the two boxes form a code as low + high * 256, so low 16 and high 3 give 784.
        /// An empty low box falls back to state 3 with code 0 and shows a message. If no radio
        /// button is checked, Music_State and Music_Bit keep their earlier values.
        /// </summary>
        private void Agreed_Clicked(object sender, RoutedEventArgs e)
        {
            if (this.Music_RadioButton_L.IsChecked == true)
            {
                this.Music_State = 2;
                if (!string.IsNullOrEmpty(this.Music_Select_Text_Box_L.Text))
                {
                    this.Music_Bit = int.Parse(this.Music_Select_Text_Box_L.Text) 
                        + int.Parse(this.Music_Select_Text_Box_H.Text) * 256;
                }
                else
                {
                    this.Music_State = 3;
                    this.Music_Bit = 0;
                    MessageBox.Show("Wrong Music Code!");
                }
            }
            else if (this.Continue_RadioButton.IsChecked == true)
            {
                this.Music_State = 3;
                this.Music_Bit = 64764;
            }
            else if (this.Stop_RadioButton.IsChecked == true)
            {
                this.Music_State = 4;
                this.Music_Bit = 64507;
            }
            // Clearing iStream makes FreeModeWorker_DoWork idle from its next pass. A pass already
            // running keeps its own copy of the stream until it finishes.
            if (iStream != null)
            {
                iStream = null;
            }
            this.stopping = true;
            // Offsets are slider value minus proof position for all 24 channels. That includes
            // channels 18..23, which do not move the 3D model.
            double[] PositionValues = new double[24];
            PositionValues[0] = this.LeftThighSlider.Value - this.Proof_Positions[0];
            PositionValues[1] = this.LeftLegSlider.Value - this.Proof_Positions[1];
            PositionValues[2] = this.LeftAnkleSlider.Value - this.Proof_Positions[2];
            PositionValues[3] = this.RightThighSlider.Value - this.Proof_Positions[3];
            PositionValues[4] = this.RightLegSlider.Value - this.Proof_Positions[4];
            PositionValues[5] = this.RightAnkleSlider.Value - this.Proof_Positions[5];
            PositionValues[6] = this.LeftArmSlider.Value - this.Proof_Positions[6];
            PositionValues[7] = this.RightArmSlider.Value - this.Proof_Positions[7];
            PositionValues[8] = this.LeftBottomSlider.Value - this.Proof_Positions[8];
            PositionValues[9] = this.LeftFootSlider.Value - this.Proof_Positions[9];
            PositionValues[10] = this.RightBottomSlider.Value - this.Proof_Positions[10];
            PositionValues[11] = this.RightFootSlider.Value - this.Proof_Positions[11];
            PositionValues[12] = this.BackArmLeftSlider.Value - this.Proof_Positions[12];
            PositionValues[13] = this.LeftHandSlider.Value - this.Proof_Positions[13];
            PositionValues[14] = this.BackArmRightSlider.Value - this.Proof_Positions[14];
            PositionValues[15] = this.RightHandSlider.Value - this.Proof_Positions[15];
            PositionValues[16] = this.HeadSlider.Value - this.Proof_Positions[16];
            PositionValues[17] = this.Extra_Adaptor_Slider17.Value - this.Proof_Positions[17];
            PositionValues[18] = this.Extra_Adaptor_Slider18.Value - this.Proof_Positions[18];
            PositionValues[19] = this.Extra_Adaptor_Slider19.Value - this.Proof_Positions[19];
            PositionValues[20] = this.Extra_Adaptor_Slider20.Value - this.Proof_Positions[20];
            PositionValues[21] = this.Extra_Adaptor_Slider21.Value - this.Proof_Positions[21];
            PositionValues[22] = this.Extra_Adaptor_Slider22.Value - this.Proof_Positions[22];
            PositionValues[23] = this.Extra_Adaptor_Slider23.Value - this.Proof_Positions[23];
            // Speed and time go out as whole numbers, truncated from the slider values.
            this.OnExitEvent(new ExitEventArgs(BUTTON_RESULT.CMD_OK, PositionValues, (int)this.SpeedSlider.Value, (int)this.TimeSlider.Value, this.Music_State, this.Music_Bit));
        }

        /// <summary>
        /// Builds the same offsets as Agreed_Clicked, so the caller gets the edited positions even
        /// on cancel, tagged CMD_CANCEL. For example, slider 120 with proof 100 gives 20.
        /// Music_State and Music_Bit are passed as they stand, without reading the radio buttons.
        /// </summary>
        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            if (iStream != null)
            {
                iStream = null;
            }
            this.stopping = true;
            double[] PositionValues = new double[24];
            PositionValues[0] = this.LeftThighSlider.Value - this.Proof_Positions[0];
            PositionValues[1] = this.LeftLegSlider.Value - this.Proof_Positions[1];
            PositionValues[2] = this.LeftAnkleSlider.Value - this.Proof_Positions[2];
            PositionValues[3] = this.RightThighSlider.Value - this.Proof_Positions[3];
            PositionValues[4] = this.RightLegSlider.Value - this.Proof_Positions[4];
            PositionValues[5] = this.RightAnkleSlider.Value - this.Proof_Positions[5];
            PositionValues[6] = this.LeftArmSlider.Value - this.Proof_Positions[6];
            PositionValues[7] = this.RightArmSlider.Value - this.Proof_Positions[7];
            PositionValues[8] = this.LeftBottomSlider.Value - this.Proof_Positions[8];
            PositionValues[9] = this.LeftFootSlider.Value - this.Proof_Positions[9];
            PositionValues[10] = this.RightBottomSlider.Value - this.Proof_Positions[10];
            PositionValues[11] = this.RightFootSlider.Value - this.Proof_Positions[11];
            PositionValues[12] = this.BackArmLeftSlider.Value - this.Proof_Positions[12];
            PositionValues[13] = this.LeftHandSlider.Value - this.Proof_Positions[13];
            PositionValues[14] = this.BackArmRightSlider.Value - this.Proof_Positions[14];
            PositionValues[15] = this.RightHandSlider.Value - this.Proof_Positions[15];
            PositionValues[16] = this.HeadSlider.Value - this.Proof_Positions[16];
            PositionValues[17] = this.Extra_Adaptor_Slider17.Value - this.Proof_Positions[17];
            PositionValues[18] = this.Extra_Adaptor_Slider18.Value - this.Proof_Positions[18];
            PositionValues[19] = this.Extra_Adaptor_Slider19.Value - this.Proof_Positions[19];
            PositionValues[20] = this.Extra_Adaptor_Slider20.Value - this.Proof_Positions[20];
            PositionValues[21] = this.Extra_Adaptor_Slider21.Value - this.Proof_Positions[21];
            PositionValues[22] = this.Extra_Adaptor_Slider22.Value - this.Proof_Positions[22];
            PositionValues[23] = this.Extra_Adaptor_Slider23.Value - this.Proof_Positions[23];
            this.OnExitEvent(new ExitEventArgs(BUTTON_RESULT.CMD_CANCEL, PositionValues, (int)this.SpeedSlider.Value, (int)this.TimeSlider.Value, this.Music_State, this.Music_Bit));
        }

        /// <summary>
        /// Only the top-row digit keys and Backspace get through. Paste is not filtered, so
        /// SpeedTextChanged still checks the text.
        /// </summary>
        private void SpeedLevelChanged(object sender, KeyEventArgs e)
        {
            // Numeric-keypad digits, Delete, arrow keys and every other key reach the default
            // branch and are marked handled.
            switch (e.Key)
            {
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.Back:
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        private void SpeedTextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.SpeedTextBox.Text != string.Empty)
            {
                // Pasted text is not filtered by the key handler. Non-digits, or a number too
                // large for int, are capped to 100 like any value over it.
                int value;
                if (!int.TryParse(this.SpeedTextBox.Text, out value) || value > 100)
                {
                    value = 100;
                    // Writing "100" re-enters this handler, which parses 100 and sets the slider.
                    // The outer call then sets it to 100 again. A typed "250" ends as 100 in both
                    // box and slider.
                    this.SpeedTextBox.Text = "100";
                }
                // A pasted negative such as -5 passes the check and goes to the slider, which
                // coerces it to its Minimum while the box still shows -5.
                this.SpeedSlider.Value = value;
            }
            else
            {
                // Empty text becomes "0". Writing it re-enters this handler once with non-empty
                // text, which sets the slider to 0 as well.
                this.SpeedTextBox.Text = "0";
                this.SpeedSlider.Value = 0.0;
            }
            if (this.SpeedSlider != null)
            {
                this.Select_Organ("Speed");
            }
        }

        private void TimeTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.Back:
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same rules as SpeedTextChanged: capped at 100, empty becomes 0, and non-numeric text
        /// is capped to 100.
        /// </summary>
        private void TimeTextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.TimeTextBox.Text != string.Empty)
            {
                int value;
                if (!int.TryParse(this.TimeTextBox.Text, out value) || value > 100)
                {
                    value = 100;
                    this.TimeTextBox.Text = "100";
                }
                this.TimeSlider.Value = value;
            }
            else
            {
                // As with speed, an emptied box is rewritten to "0", re-entering this handler
                // once.
                this.TimeTextBox.Text = "0";
                this.TimeSlider.Value = 0.0;
            }
            if (this.TimeSlider != null)
            {
                this.Select_Organ("Time");
            }
        }

        private void ModelView_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Moves the model only outside free mode and after Is_Move_Model is set. Delta / 60 is
            // integer division: one standard notch of 120 gives 2, -120 gives -2, and any delta
            // smaller than 60 in size gives 0.
            if (this.Is_Move_Model && !Is_Free_Mode)
            {
                this.MoveModel(e.Delta / 60);
            }
        }

        /// <summary>
        /// Puts the camera back on the Z axis 680 units out, looking toward the origin along -Z.
        /// Other camera properties, such as UpDirection and field of view, are left as they are.
        /// </summary>
        private void ResetCamera_Click(object sender, MouseButtonEventArgs e)
        {
            PerspectiveCamera perspectiveCamera = this.ModelView.Camera as PerspectiveCamera;
            perspectiveCamera.Position = new Point3D(0, 0, 680.0);
            perspectiveCamera.LookDirection = new Vector3D(0.0, 0.0, -1.0);
        }

        /// <summary>
        /// Same view as ResetCamera_Click but at 535, closer to the origin.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            PerspectiveCamera perspectiveCamera = this.ModelView.Camera as PerspectiveCamera;
            perspectiveCamera.Position = new Point3D(0, 0, 535.0);
            perspectiveCamera.LookDirection = new Vector3D(0.0, 0.0, -1.0);
        }

        /// <summary>
        /// Channel 17 turns the head pitch by slider minus proof and is stored at
        /// Adaptor_Positions[19]. ProgressChanged honours its lock, as it does for channels 0..16.
        /// </summary>
        private void Extra_Adaptor_Slider17_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Is_Need_Move_Model)
            {
                this.Rotated_HeadPitch(this.Extra_Adaptor_Slider17.Value - this.Proof_Positions[17]);
            }
            int HeadLowerValue = (int)this.Extra_Adaptor_Slider17.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Head2");
            }
            this.Adaptor_Positions[19] = (byte)HeadLowerValue;
            if (this.Num_Label_Extra_Adaptor17 != null)
            {
                this.Num_Label_Extra_Adaptor17.Text = HeadLowerValue.ToString();
            }
            this.Is_To_Write = true;
            this.Is_Move_Model = true;
            this.MovingModel = "Head2";
        }

        /// <summary>
        /// Channel 18 has no model part to turn. It stores its byte at Adaptor_Positions[20] and
        /// calls ChangeLEDColor only after that store. MovingModel is left at whichever joint was
        /// moved last.
        /// </summary>
        private void Extra_Adaptor_Slider18_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            int red = (int)this.Extra_Adaptor_Slider18.Value;
            if (this.Is_Initialized)
            {
                this.Select_Organ("Red");
            }
            this.Adaptor_Positions[20] = (byte)red;
            if (this.Num_Label_Extra_Adaptor18 != null)
            {
                this.Num_Label_Extra_Adaptor18.Text = red.ToString();
            }
            this.ChangeLEDColor();
            this.Is_To_Write = true;
            this.Is_Move_Model = true;
        }
    }
}
