/*
 * Drives part selection and start-up state for a pose editor that shows a 3D model beside a bank
 * of sliders. Select_Organ takes a part key, resets highlights through Reset_All_Brushes, tints
 * that part's model pieces light sky blue, turns its label dark red and records a key in
 * MovingModel. The three open overloads prepare the control the same way: each fills
 * Adaptor_Positions with two leading bytes, 24 channel values cast to byte and one trailing byte,
 * copies the channel values into the matching sliders, resets highlights, calls ChangeLEDColor and
 * leaves MovingModel empty. They differ in where the values come from: built-in defaults, caller
 * arrays with no device, or caller arrays plus a HidStream. close only clears Is_Conntinue, which
 * the stream overload sets to true.
 */
using HidSharp;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Threading;

namespace WPFPriviRel
{
    public partial class PositionEditControl : UserControl
    {
        /// <summary>
        /// Matching uses C# string ==, which is ordinal and case-sensitive, so "head" or
        /// "Arm_right" match no branch. A name that matches nothing runs only Reset_All_Brushes and
        /// leaves MovingModel, Is_Move_Model and Last_Block as they were. Most keys map to a
        /// MovingModel string with the underscore removed, for example "Arm_Right" becomes
        /// "ArmRight". "Head2", the three colour keys, "Speed" and "Time" keep their names
        /// unchanged.
        /// </summary>
        void Select_Organ(String Organ_Name)
        {
            // This runs before any branch so that the earlier selection is handled before the new
            // part is tinted. Moving it after the branches would make it act on the new tint as
            // well.
            Reset_All_Brushes();
            if (Organ_Name == "Shoulder_Right")
            {
                // Each model piece's Content must be a GeometryModel3D whose Material is a
                // DiffuseMaterial, or these casts throw InvalidCastException. Setting Brush
                // changes the material object itself, so the tint appears everywhere that material
                // instance is used.
                GeometryModel3D tModel = (GeometryModel3D)shoulderr.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                // Every model and colour branch sets this flag to true. Only the Speed and Time
                // branches leave it untouched.
                Is_Move_Model = true;
                MovingModel = "ShoulderRight";

                // The label turns dark red and is stored in Last_Block, so a later call can find
                // which label was highlighted last.
                RightShoulder_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = RightShoulder_TextBlock;
            }
            else
            if (Organ_Name == "Arm_Right")
            {
                // An arm is built from two pieces, armr00 and armr01, and both must be tinted, or
                // only half the limb shows as selected.
                GeometryModel3D tModel = (GeometryModel3D)armr00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)armr01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ArmRight";
                
                RightUpperArm_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = RightUpperArm_TextBlock;
            }
            else
            if (Organ_Name == "Hand_Right")
            {
                // The hand is built from two pieces in the same way as the arm, handr00 and
                // handr01.
                GeometryModel3D tModel = (GeometryModel3D)handr00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)handr01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "HandRight";
                
                RightHand_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = RightHand_TextBlock;
            }
            else
            if (Organ_Name == "Shoulder_Left")
            {
                GeometryModel3D tModel = (GeometryModel3D)shoulderl.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ShoulderLeft";

                LeftShoulder_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = LeftShoulder_TextBlock;
            }
            else
            if (Organ_Name == "Arm_Left")
            {
                GeometryModel3D tModel = (GeometryModel3D)arml00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)arml01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ArmLeft";

                LeftUpperArm_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = LeftUpperArm_TextBlock;
            }
            else
            if (Organ_Name == "Hand_Left")
            {
                GeometryModel3D tModel = (GeometryModel3D)handl00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)handl01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "HandLeft";

                LeftHand_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = LeftHand_TextBlock;
            }
            else
            if (Organ_Name == "Bottom_Right")
            {
                // Single-piece parts such as the bottom, thigh, shoulder and ankle tint one visual
                // only.
                GeometryModel3D tModel = (GeometryModel3D)bottomr.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "BottomRight";

                RightBottom_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = RightBottom_TextBlock;
            }
            else
            if (Organ_Name == "Thigh_Right")
            {
                GeometryModel3D tModel = (GeometryModel3D)thighr.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ThighRight";

                RightThigh_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = RightThigh_TextBlock;
            }
            else
            if (Organ_Name == "Leg_Right")
            {
                // The lower leg is made of two pieces, legr00 and legr01, handled like the arm.
                GeometryModel3D tModel = (GeometryModel3D)legr00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)legr01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "LegRight";
                
                RightLeg_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = RightLeg_TextBlock;
            }
            else
            if (Organ_Name == "Ankel_Right")
            {
                // The key and MovingModel value both use the spelling "Ankel", so a caller must
                // pass "Ankel_Right" for this branch to match.
                GeometryModel3D tModel = (GeometryModel3D)ankelr.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "AnkelRight";
                
                RightAnkel_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = RightAnkel_TextBlock;
            }
            else
            if (Organ_Name == "Foot_Right")
            {
                // The foot is built from three pieces, footr00 to footr02. All three are tinted so
                // the whole foot shows as one selection.
                GeometryModel3D tModel = (GeometryModel3D)footr00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)footr01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel3 = (GeometryModel3D)footr02.Content;
                DiffuseMaterial diffuseMaterial3 = (DiffuseMaterial)tModel3.Material;
                diffuseMaterial3.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "FootRight";
                
                RightFoot_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = RightFoot_TextBlock;
            }
            else
            if (Organ_Name == "Bottom_Left")
            {
                GeometryModel3D tModel = (GeometryModel3D)bottoml.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "BottomLeft";

                LeftBottom_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = LeftBottom_TextBlock;
            }
            else
            if (Organ_Name == "Thigh_Left")
            {
                GeometryModel3D tModel = (GeometryModel3D)thighl.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ThighLeft";

                LeftThigh_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = LeftThigh_TextBlock;
            }
            else
            if (Organ_Name == "Leg_Left")
            {
                GeometryModel3D tModel = (GeometryModel3D)legl00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)legl01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "LegLeft";

                LeftLeg_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = LeftLeg_TextBlock;
            }
            else
            if (Organ_Name == "Ankel_Left")
            {
                GeometryModel3D tModel = (GeometryModel3D)ankell.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "AnkelLeft";

                LeftAnkel_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = LeftAnkel_TextBlock;
            }
            else
            if (Organ_Name == "Foot_Left")
            {
                 // This is the left-hand mirror of Foot_Right, with footl00 to footl02 and the
                 // LeftFoot label.
                 GeometryModel3D tModel = (GeometryModel3D)footl00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)footl01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel3 = (GeometryModel3D)footl02.Content;
                DiffuseMaterial diffuseMaterial3 = (DiffuseMaterial)tModel3.Material;
                diffuseMaterial3.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "FootLeft";

                LeftFoot_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = LeftFoot_TextBlock;
            }
            else
            if (Organ_Name == "Head")
            {
                 // The head is built from nine pieces, head00 to head08, and each is tinted in
                 // turn.
                 GeometryModel3D tModel = (GeometryModel3D)head00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)head01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel3 = (GeometryModel3D)head02.Content;
                DiffuseMaterial diffuseMaterial3 = (DiffuseMaterial)tModel3.Material;
                diffuseMaterial3.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel4 = (GeometryModel3D)head03.Content;
                DiffuseMaterial diffuseMaterial4 = (DiffuseMaterial)tModel4.Material;
                diffuseMaterial4.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel5 = (GeometryModel3D)head04.Content;
                DiffuseMaterial diffuseMaterial5 = (DiffuseMaterial)tModel5.Material;
                diffuseMaterial5.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel6 = (GeometryModel3D)head05.Content;
                DiffuseMaterial diffuseMaterial6 = (DiffuseMaterial)tModel6.Material;
                diffuseMaterial6.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel7 = (GeometryModel3D)head06.Content;
                DiffuseMaterial diffuseMaterial7 = (DiffuseMaterial)tModel7.Material;
                diffuseMaterial7.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel8 = (GeometryModel3D)head07.Content;
                DiffuseMaterial diffuseMaterial8 = (DiffuseMaterial)tModel8.Material;
                diffuseMaterial8.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel9 = (GeometryModel3D)head08.Content;
                DiffuseMaterial diffuseMaterial9 = (DiffuseMaterial)tModel9.Material;
                diffuseMaterial9.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "Head";

                Head_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = Head_TextBlock;
            }
            else
            if (Organ_Name == "Head2")
            {
                 // This tints exactly the same nine head pieces as "Head". It differs only in the
                 // MovingModel key "Head2" and the label Extra_Adaptor17, so the 3D view alone
                 // cannot tell the two selections apart.
                 GeometryModel3D tModel = (GeometryModel3D)head00.Content;
                DiffuseMaterial diffuseMaterial = (DiffuseMaterial)tModel.Material;
                diffuseMaterial.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel2 = (GeometryModel3D)head01.Content;
                DiffuseMaterial diffuseMaterial2 = (DiffuseMaterial)tModel2.Material;
                diffuseMaterial2.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel3 = (GeometryModel3D)head02.Content;
                DiffuseMaterial diffuseMaterial3 = (DiffuseMaterial)tModel3.Material;
                diffuseMaterial3.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel4 = (GeometryModel3D)head03.Content;
                DiffuseMaterial diffuseMaterial4 = (DiffuseMaterial)tModel4.Material;
                diffuseMaterial4.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel5 = (GeometryModel3D)head04.Content;
                DiffuseMaterial diffuseMaterial5 = (DiffuseMaterial)tModel5.Material;
                diffuseMaterial5.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel6 = (GeometryModel3D)head05.Content;
                DiffuseMaterial diffuseMaterial6 = (DiffuseMaterial)tModel6.Material;
                diffuseMaterial6.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel7 = (GeometryModel3D)head06.Content;
                DiffuseMaterial diffuseMaterial7 = (DiffuseMaterial)tModel7.Material;
                diffuseMaterial7.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel8 = (GeometryModel3D)head07.Content;
                DiffuseMaterial diffuseMaterial8 = (DiffuseMaterial)tModel8.Material;
                diffuseMaterial8.Brush = Brushes.LightSkyBlue;

                GeometryModel3D tModel9 = (GeometryModel3D)head08.Content;
                DiffuseMaterial diffuseMaterial9 = (DiffuseMaterial)tModel9.Material;
                diffuseMaterial9.Brush = Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "Head2";

                Extra_Adaptor17.Foreground = Brushes.DarkRed;
                Last_Block = Extra_Adaptor17;
            }
            else
            if (Organ_Name == "Red")
            {
               
                // The colour keys tint no model piece. They only set the move flag, the key and an
                // Extra_Adaptor label, so after Reset_All_Brushes no part of the model stays
                // highlighted.
                Is_Move_Model = true;
                MovingModel = "Red";

                Extra_Adaptor18.Foreground = Brushes.DarkRed;
                Last_Block = Extra_Adaptor18;
            }
            else
            if (Organ_Name == "Green")
            {
               
                Is_Move_Model = true;
                MovingModel = "Green";

                Extra_Adaptor19.Foreground = Brushes.DarkRed;
                Last_Block = Extra_Adaptor19;
            }
            else
            if (Organ_Name == "Blue")
            {

                Is_Move_Model = true;
                MovingModel = "Blue";

                Extra_Adaptor20.Foreground = Brushes.DarkRed;
                Last_Block = Extra_Adaptor20;
            }
            else
            if (Organ_Name == "Speed")
            {

                // Is_Move_Model is not assigned here. It keeps whatever value an earlier selection
                // left, which can still be true after a body part was chosen.
                MovingModel = "Speed";

                Speed_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = Speed_TextBlock;
            }
            else
            if (Organ_Name == "Time")
            {

                // This works like Speed: it sets the key and the Delay label and leaves
                // Is_Move_Model as it was.
                MovingModel = "Time";

                Delay_TextBlock.Foreground = Brushes.DarkRed;
                Last_Block = Delay_TextBlock;
            }
        }
        /// <summary>
        /// This only clears Is_Conntinue. It leaves iStream, Is_Connected and the slider values
        /// unchanged.
        /// </summary>
        public void close()
        {
            Is_Conntinue = false;
        }
        /// <summary>
        /// Starts the editor from fixed default values with no device and no caller data. It does
        /// not assign Is_Connected, Is_To_Write or iStream, so those keep their previous values.
        /// </summary>
        public void open()
        {
            
            Is_Initialized = true;
            // These are the default values for channels 0 to 18. The index-to-slider mapping below
            // shows which slider each one drives; for example index 7, set to 50, goes to
            // RightArmSlider.
            Proof_Positions[0] = 125;
            Proof_Positions[1] = 65;
            Proof_Positions[2] = 150;
            Proof_Positions[3] = 125;
            Proof_Positions[4] = 185;
            Proof_Positions[5] = 100;
            Proof_Positions[6] = 200;
            Proof_Positions[7] = 50;
            Proof_Positions[8] = 125;
            Proof_Positions[9] = 125;
            Proof_Positions[10] = 125;
            Proof_Positions[11] = 125;
            Proof_Positions[12] = 190;
            Proof_Positions[13] = 160;
            Proof_Positions[14] = 60;
            Proof_Positions[15] = 90;
            Proof_Positions[16] = 125;
            Proof_Positions[17] = 125;
            Proof_Positions[18] = 125;
            // This fills indices 19 to 23 with 125, so the defaults cover 24 channels in total,
            // indices 0 to 23.
            for (int i = 0; i < 5; i++)
            {
                Proof_Positions[19 + i] = 125;
            }

            // Adaptor_Positions has a fixed layout: bytes 27 and 1 at indices 0 and 1, the 24
            // channels at indices 2 to 25, and a trailing byte at index 26. The array therefore
            // needs at least 27 entries.
            Adaptor_Positions[0] = 27;
            Adaptor_Positions[1] = 1;
            for (int i = 0; i < 24; i++)
            {
                // The cast to Byte drops any fraction, so 125.9 would become 125. Channel i lands
                // at index i + 2; for example channel 0 goes to index 2 and channel 23 to index
                // 25.
                Adaptor_Positions[i + 2] = (Byte)Proof_Positions[i];
            }
            // The trailing byte is 40 in this overload and 50 in both overloads that take caller
            // arrays.
            Adaptor_Positions[26] = 40;

            // The slider order is fixed by index, not grouped by side: 0 LeftThigh, 3 RightThigh,
            // 6 LeftArm, 7 RightArm, 16 Head. The other overloads use the same order, so changing
            // it here alone would make sliders show different channels depending on how the editor
            // was opened.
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
            // Speed and time go only to their sliders. Neither is written into Adaptor_Positions.
            SpeedSlider.Value = 30;
            TimeSlider.Value = 0;
            // This is a new TextBlock that belongs to no layout, so recolouring Last_Block before
            // a real selection changes nothing visible.
            Last_Block = new TextBlock();

            // Only this overload checks Continue unconditionally. The others check it only when
            // State is 3.
            Continue_RadioButton.IsChecked = true;
           
            Reset_All_Brushes();

            // stopping is true here and in the offline overload, and false in the stream overload.
            stopping = true;

            // This is called after every slider value and the radio button are in place.
            ChangeLEDColor();
            // MovingModel is cleared last, after the slider handlers above have set it, so the
            // editor opens with no part selected.
            MovingModel = "";

            
        }
        /// <summary>
        /// Opens the editor from caller data with no device: Is_Connected and Is_To_Write are
        /// cleared. Positions drives both the sliders and Adaptor_Positions and must hold at least
        /// 24 values. _proofpositions is only copied into Proof_Positions.
        /// </summary>
        public void open(Double[] Positions, Double[] _proofpositions, int Speed_Value, int Delay_Value, int State, int Number)
        {
            // CopyTo throws ArgumentException if _proofpositions is longer than Proof_Positions.
            // If it is shorter, the remaining entries of Proof_Positions keep their old values.
            _proofpositions.CopyTo(Proof_Positions, 0);
            // These flags are set before any slider is assigned. The stream overload sets
            // Is_Initialized and Is_Need_Move_Model only after its sliders.
            Is_To_Write = false;
            Is_Connected = false;
            Is_Initialized = true;
            Is_Need_Move_Model = true;
            Adaptor_Positions[0] = 27;
            Adaptor_Positions[1] = 1;
            for (int i = 0; i < 24; i++)
            {
                // The bytes come from Positions, not _proofpositions, with the same layout and
                // truncation as in the parameterless open.
                Adaptor_Positions[i + 2] = (Byte)Positions[i];
            }
            Adaptor_Positions[26] = 50;

            LeftThighSlider.Value = Positions[0];
            LeftLegSlider.Value = Positions[1];
            LeftAnkleSlider.Value = Positions[2];
            RightThighSlider.Value = Positions[3];
            RightLegSlider.Value = Positions[4];
            RightAnkleSlider.Value = Positions[5];
            LeftArmSlider.Value = Positions[6];
            RightArmSlider.Value = Positions[7];
            LeftBottomSlider.Value = Positions[8];
            LeftFootSlider.Value = Positions[9];
            RightBottomSlider.Value = Positions[10];
            RightFootSlider.Value = Positions[11];
            BackArmLeftSlider.Value = Positions[12];
            LeftHandSlider.Value = Positions[13];
            BackArmRightSlider.Value = Positions[14];
            RightHandSlider.Value = Positions[15];
            HeadSlider.Value = Positions[16];
            Extra_Adaptor_Slider17.Value = Positions[17];
            Extra_Adaptor_Slider18.Value = Positions[18];
            Extra_Adaptor_Slider19.Value = Positions[19];
            Extra_Adaptor_Slider20.Value = Positions[20];
            Extra_Adaptor_Slider21.Value = Positions[21];
            Extra_Adaptor_Slider22.Value = Positions[22];
            Extra_Adaptor_Slider23.Value = Positions[23];
            // Speed_Value and Delay_Value go only to their sliders and are not stored in
            // Adaptor_Positions.
            SpeedSlider.Value = Speed_Value;
            TimeSlider.Value = Delay_Value;
            Last_Block = new TextBlock();

            Reset_All_Brushes();

            // Both values are stored as given, even when State is outside 1 to 4. In that case the
            // switch below changes no control.
            Music_State = State;
            Music_Bit = Number;
            switch(State)
            {
                // State 1 leaves the radio buttons and the music text boxes exactly as they were.
                case 1:break;
                case 2:
                    {
                        Music_RadioButton_L.IsChecked = true;
                        Music_Select_Text_Box_L.IsEnabled = true;
                        // Number is split into a low and a high byte: 300 gives L "44" and H "1".
                        // A negative Number keeps its sign in the remainder, so -1 gives L "-1"
                        // and H "0".
                        Music_Select_Text_Box_L.Text = ((Number % 256)).ToString();
                        Music_Select_Text_Box_H.IsEnabled = true;
                        Music_Select_Text_Box_H.Text = ((Number / 256)).ToString();

                        break;
                    }
                case 3:
                    {
                        // The text boxes are emptied, but their IsEnabled state is left as it was.
                        Continue_RadioButton.IsChecked = true;
                        Music_Select_Text_Box_L.Text = "";
                        Music_Select_Text_Box_H.Text = "";
                        break;
                    }
                case 4:
                    {
                        // This mirrors case 3 but checks Stop instead of Continue.
                        Stop_RadioButton.IsChecked = true;
                        Music_Select_Text_Box_L.Text = "";
                        Music_Select_Text_Box_H.Text = "";
                        break; 
                    }
            }

            stopping = true;

            ChangeLEDColor();
            // This matches the parameterless open and leaves the editor with no selected part key.
            MovingModel = "";
        }

        /// <summary>
        /// Opens the editor against a device. It marks the control as connected and continuing,
        /// keeps CurrentStream in iStream and builds _defauts from Positions in addition to
        /// Adaptor_Positions. Positions must hold at least 24 values, and _proofpositions must fit
        /// in Proof_Positions.
        /// </summary>
        public void open(HidStream CurrentStream, Double[] Positions, Boolean Need_Change_Position, Double[] _proofpositions, int Speed_Value, int Delay_Value, int State, int Number)
        {
            // Is_Conntinue is set to true here and cleared only by close. The two other open
            // overloads leave it unchanged.
            Is_To_Write = false;
            Is_Connected = true;
            Is_Conntinue = true;
            // The proof positions are copied before any slider is set, so later steps see the
            // caller's values and not the defaults from the parameterless open.
            _proofpositions.CopyTo(Proof_Positions, 0);
            Adaptor_Positions[0] = 27;
            Adaptor_Positions[1] = 1;
            for (int i = 0; i < 24; i++)
            {
                // This uses the same byte layout and truncation as the other overloads, with
                // trailing byte 50.
                Adaptor_Positions[i + 2] = (Byte)Positions[i];
            }
            Adaptor_Positions[26] = 50;

            LeftThighSlider.Value = Positions[0];
            LeftLegSlider.Value = Positions[1];
            LeftAnkleSlider.Value = Positions[2];
            RightThighSlider.Value = Positions[3];
            RightLegSlider.Value = Positions[4];
            RightAnkleSlider.Value = Positions[5];
            LeftArmSlider.Value = Positions[6];
            RightArmSlider.Value = Positions[7];
            LeftBottomSlider.Value = Positions[8];
            LeftFootSlider.Value = Positions[9];
            RightBottomSlider.Value = Positions[10];
            RightFootSlider.Value = Positions[11];
            BackArmLeftSlider.Value = Positions[12];
            LeftHandSlider.Value = Positions[13];
            BackArmRightSlider.Value = Positions[14];
            RightHandSlider.Value = Positions[15];
            HeadSlider.Value = Positions[16];
            Extra_Adaptor_Slider17.Value = Positions[17];
            Extra_Adaptor_Slider18.Value = Positions[18];
            Extra_Adaptor_Slider19.Value = Positions[19];
            Extra_Adaptor_Slider20.Value = Positions[20];
            Extra_Adaptor_Slider21.Value = Positions[21];
            Extra_Adaptor_Slider22.Value = Positions[22];
            Extra_Adaptor_Slider23.Value = Positions[23];
            SpeedSlider.Value = Speed_Value;
            TimeSlider.Value = Delay_Value;

            // The stream is only stored here. This method does not open, read, write or dispose
            // it.
            iStream = CurrentStream;
            // _defauts starts with bytes 253 and 8, followed by the same 24 channel bytes at
            // indices 2 to 25. It therefore needs at least 26 entries, and no trailing byte is
            // written.
            _defauts[0] = 253;
            _defauts[1] = 8;
            for (int i = 0; i < 24; i++)
            {
                // Each byte is cast from Positions independently of Adaptor_Positions, so both
                // arrays hold the same 24 truncated values after this loop.
                _defauts[i + 2] = (Byte)Positions[i];
            }
            // This is a placeholder again, so the label highlighted in an earlier edit is dropped
            // before the brushes are reset.
            Last_Block = new TextBlock();

            Reset_All_Brushes();

            // Here these flags are set only after every slider has been assigned. In the offline
            // overload they are set before the sliders.
            Is_Initialized = true;
            Is_Need_Move_Model = true;

            Music_State = State;
            Music_Bit = Number;
            switch (State)
            {
                case 1: break;
                case 2:
                    {
                        Music_RadioButton_L.IsChecked = true;
                        Music_Select_Text_Box_L.IsEnabled = true;
                        // The split is the same as in the offline overload: for example 513 gives
                        // L "1" and H "2".
                        Music_Select_Text_Box_L.Text = ((Number % 256)).ToString();
                        Music_Select_Text_Box_H.IsEnabled = true;
                        Music_Select_Text_Box_H.Text = ((Number / 256)).ToString();
                        break;
                    }
                case 3:
                    {
                        Continue_RadioButton.IsChecked = true;
                        Music_Select_Text_Box_L.Text = "";
                        Music_Select_Text_Box_H.Text = "";
                        break;
                    }
                case 4:
                    {
                        Stop_RadioButton.IsChecked = true;
                        Music_Select_Text_Box_L.Text = "";
                        Music_Select_Text_Box_H.Text = "";
                        break;
                    }
            }

            // Only this overload sets stopping to false. The other two set it to true.
            stopping = false;

            ChangeLEDColor();

            // This is cleared after ChangeLEDColor, as in the other overloads, so the editor opens
            // with no part key selected.
            MovingModel = "";
        }
    }
}
