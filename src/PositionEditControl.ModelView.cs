/*
 * Drives the 3D figure on the position editing control. Each joint method turns the right leg's
 * meshes by the difference between a requested angle and the one stored in LastSlider. Before
 * turning, it unwinds the joints above and reapplies them afterwards, so each pivot sits where the
 * rest pose has it. Mouse drags orbit the camera around a fixed centre, mouse wheel steps nudge
 * whichever slider MovingModel names, and a click hit test resets colours and selects the part
 * that was struck. Save_All_Brushes must have filled Model_Brush before Reset_All_Brushes does
 * anything, because the reset restores colours by child index and then repaints the LED parts from
 * the red, green and blue sliders.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Controls.Primitives;
using HidSharp;


//This is the user control for Position editing.


namespace WPFPriviRel
{
    public partial class PositionEditControl : System.Windows.Controls.UserControl
    {
        //This defines the rotational movement applied to the thigh joint
        void Rotated_RightThigh(double p)
        {

            // temp is the turn still to apply, in degrees, since the WPF Quaternion constructor
            // takes its angle in degrees. Example: stored 120 and p 100 give temp 20, a 20 degree
            // turn about the X axis; moving back to 120 gives -20, which undoes it.
            double temp = LastSlider[3] - p;
            // A zero change returns before the hip is unwound, so a call that repeats the stored
            // angle leaves the pose and LastSlider exactly as they are.
            if (temp == 0) { return; }
            // The hip angle (slot 10) is saved so it can be undone to zero and reapplied after
            // this rotation, keeping the joints composed in a fixed order.
            double RightBottomLast = LastSlider[10];
            // Unwinding the hip first means the thigh pivot below is rotated around the
            // model's rest pose rather than around an already rotated one.
            Rotated_RightBottom(0);
            
            //ThighRight
            Matrix3D Old_Matrix_3D_77 = thighr_Matrix.Matrix;
            // Matrix3D is a struct, so RotateAt changes only this local copy; the assignment on
            // the next line is what moves the mesh. RotateAt appends the turn in world space about
            // the fixed point (0, 175.695, -33.174), which is why the hip has to be at rest first.
            Old_Matrix_3D_77.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 175.695, -33.174));
            thighr_Matrix.Matrix = Old_Matrix_3D_77;
            //Leg
            Matrix3D Old_Matrix_3D_79 = legr00_Matrix.Matrix;
            // Every part below the thigh gets the same rotation and the same pivot, so thigh, leg,
            // ankle and foot turn as one rigid chain and stay joined.
            Old_Matrix_3D_79.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 175.695, -33.174));
            legr00_Matrix.Matrix = Old_Matrix_3D_79;
            //Leg
            Matrix3D Old_Matrix_3D_81 = legr01_Matrix.Matrix;
            Old_Matrix_3D_81.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 175.695, -33.174));
            legr01_Matrix.Matrix = Old_Matrix_3D_81;
            //Ankel
            Matrix3D Old_Matrix_3D_83 = ankelr_Matrix.Matrix;
            // The ankle follows with the identical quaternion and pivot; a different pivot here
            // would open a gap at the joint.
            Old_Matrix_3D_83.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 175.695, -33.174));
            ankelr_Matrix.Matrix = Old_Matrix_3D_83;
            //Foot
            Matrix3D Old_Matrix_3D_85 = footr00_Matrix.Matrix;
            Old_Matrix_3D_85.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 175.695, -33.174));
            footr00_Matrix.Matrix = Old_Matrix_3D_85;
            //Foot
            Matrix3D Old_Matrix_3D_87 = footr01_Matrix.Matrix;
            // Both remaining foot meshes are turned too; leaving one out would let it stay behind,
            // detached from the rest of the foot.
            Old_Matrix_3D_87.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 175.695, -33.174));
            footr01_Matrix.Matrix = Old_Matrix_3D_87;
            //Foot
            Matrix3D Old_Matrix_3D_89 = footr02_Matrix.Matrix;
            Old_Matrix_3D_89.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 175.695, -33.174));
            footr02_Matrix.Matrix = Old_Matrix_3D_89;
            // Reapplying the saved hip angle restores it on top of the new thigh pose;
            // Rotated_RightBottom compares against its own LastSlider entry, so passing the old
            // value turns it back exactly.
            Rotated_RightBottom(RightBottomLast);
            // The new angle is stored only after the meshes have turned, so the next call measures
            // its delta from the pose on screen.
            LastSlider[3] = p;
            return;
        }
  

        void Rotated_RightLeg(double p)
        {
            // Same delta scheme as the thigh, kept in slot 4. Example: stored 50 and p 80 give
            // temp -30, a -30 degree turn about the X axis through the pivot at height 120.443.
            double temp = LastSlider[4] - p;
            if (temp == 0) { return; }
            // Both upper angles are read before unwinding, because Rotated_RightThigh(0) sets slot
            // 3 to zero and reading it afterwards would lose the angle to restore.
            double RightBottomLast = LastSlider[10];
            double RightThighLast = LastSlider[3];
            // Hip first, then thigh, so the pivot at height 120.443 is back where the rest pose
            // has it when the lower leg turns.
            Rotated_RightBottom(0);
            // Rotated_RightThigh(0) reads slot 10 again and calls Rotated_RightBottom with that
            // value after its own turn, so the hip ends up at whatever angle slot 10 holds once
            // Rotated_RightBottom(0) has run.
            Rotated_RightThigh(0);

            //Leg
            Matrix3D Old_Matrix_3D_79 = legr00_Matrix.Matrix;
            // The thigh mesh is left out here: only the parts from the knee down follow this turn,
            // all sharing one pivot so they stay joined.
            Old_Matrix_3D_79.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 120.443, -33.174));
            legr00_Matrix.Matrix = Old_Matrix_3D_79;
            //Leg
            Matrix3D Old_Matrix_3D_81 = legr01_Matrix.Matrix;
            Old_Matrix_3D_81.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 120.443, -33.174));
            legr01_Matrix.Matrix = Old_Matrix_3D_81;
            //Ankel
            Matrix3D Old_Matrix_3D_83 = ankelr_Matrix.Matrix;
            Old_Matrix_3D_83.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 120.443, -33.174));
            ankelr_Matrix.Matrix = Old_Matrix_3D_83;
            //Foot
            Matrix3D Old_Matrix_3D_85 = footr00_Matrix.Matrix;
            Old_Matrix_3D_85.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 120.443, -33.174));
            footr00_Matrix.Matrix = Old_Matrix_3D_85;
            //Foot
            Matrix3D Old_Matrix_3D_87 = footr01_Matrix.Matrix;
            Old_Matrix_3D_87.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 120.443, -33.174));
            footr01_Matrix.Matrix = Old_Matrix_3D_87;
            //Foot
            Matrix3D Old_Matrix_3D_89 = footr02_Matrix.Matrix;
            Old_Matrix_3D_89.RotateAt(new Quaternion(new Vector3D(1, 0, 0), temp), new Point3D(0, 120.443, -33.174));
            footr02_Matrix.Matrix = Old_Matrix_3D_89;
            // The thigh goes back on before the hip, mirroring the unwind order, so each
            // joint's pivot is applied in the same sequence as a direct slider change.
            Rotated_RightThigh(RightThighLast);
            Rotated_RightBottom(RightBottomLast);
            // Saved last for the same reason as in Rotated_RightThigh: the stored angle must match
            // what the model shows.
            LastSlider[4] = p;
            return;
        }

        void Rotated_Breast(double p)
        {
            
            // Only the stored angle in slot 18 is updated and no mesh is moved; a zero change
            // returns early, as in the joint methods.
            double temp = LastSlider[18] - p;
            if (temp == 0) { return; }
            
            LastSlider[18] = p;
            return;
        }



        void MoveCamera(Point Cursor_Pos)
        {
            //The Mouse_Rotation is governed by the delta of previous cursor position to new cursor position

            PerspectiveCamera Cameramove = ModelView.Camera as PerspectiveCamera;

            // Horizontal drag becomes a turn about the vertical Y axis through the orbit centre
            // (0, 0, -15), with the angle in degrees. Example: last X 300 and new X 290 give +10
            // degrees.
            AxisAngleRotation3D Camera_X_Rotation = new AxisAngleRotation3D(new Vector3D(0, 1, 0), LastCursorPosition.X - Cursor_Pos.X);
            RotateTransform3D Camera_X_Transform = new RotateTransform3D(Camera_X_Rotation, new Point3D(0, 0, -15));
            Matrix3D Camera_X_Matrix = Camera_X_Transform.Value;
            // The camera position is rotated around the centre instead of the camera turning in
            // place, so its distance to the centre stays the same.
            Point3D Camera_X_Position = Camera_X_Matrix.Transform(Cameramove.Position);
            Cameramove.Position = Camera_X_Position;
            // LookDirection is recomputed from the moved position, so the camera keeps pointing at
            // the centre after each step.
            Cameramove.LookDirection = (new Point3D(0, 0, -15)) - Camera_X_Position;


            // Vertical drag is handled the same way, but about the world X axis and applied to the
            // position already turned horizontally, so the two steps compose in that order.
            AxisAngleRotation3D Camera_Y_Rotation = new AxisAngleRotation3D(new Vector3D(1, 0, 0), LastCursorPosition.Y - Cursor_Pos.Y);
            RotateTransform3D Camera_Y_Transform = new RotateTransform3D(Camera_Y_Rotation, new Point3D(0, 0, -15));
            Matrix3D Camera_Y_Matrix = Camera_Y_Transform.Value;
            Point3D Camera_Y_Position = Camera_Y_Matrix.Transform(Cameramove.Position);
            Cameramove.Position = Camera_Y_Position;
            Cameramove.LookDirection = (new Point3D(0, 0, -15)) - Camera_Y_Position;
            // Storing the cursor makes the next call turn only by the new movement.
            // LastCursorPosition must already hold the press point; otherwise the first call turns
            // by the whole distance from wherever it was.
            LastCursorPosition = Cursor_Pos;
        }

        /// <summary>
        /// Callback for a 3D hit test: each result is checked against the model's parts, and the
        /// first part recognised ends the search.
        /// </summary>
        HitTestResultBehavior HitTestDown(HitTestResult result)
        {
            RayMeshGeometry3DHitTestResult RM3D = result as RayMeshGeometry3DHitTestResult;
            // The hit visual is compared by reference with the named ModelVisual3D fields, so a
            // part built from several meshes is matched through any of them.
            System.Windows.Media.Media3D.ModelVisual3D Hit_Geo = RM3D.VisualHit as ModelVisual3D;

            //When we first detect a click on the 3D model, we reset all the parts to their default color
            Reset_All_Brushes();
            //The we change the TextBlock related to the geometry and change the color of the corresponding geometry

            if (Hit_Geo == shoulderl)
            {
                // Select_Organ receives one name per body part; Stop ends the hit test, so no
                // later hit can change the selection.
                Select_Organ("Shoulder_Left");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == arml00 || Hit_Geo == arml01)
            {
                Select_Organ("Arm_Left");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == handl00 || Hit_Geo == handl01)
            {
                Select_Organ("Hand_Left");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == shoulderr)
            {
                Select_Organ("Shoulder_Right");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == armr00 || Hit_Geo == armr01)
            {
                Select_Organ("Arm_Right");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == handr00 || Hit_Geo == handr01)
            {
                Select_Organ("Hand_Right");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == bottoml)
            {
                Select_Organ("Bottom_Left");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == thighl)
            {
                Select_Organ("Thigh_Left");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == legl00 || Hit_Geo == legl01)
            {
                Select_Organ("Leg_Left");
                
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == ankell)
            {
                Select_Organ("Ankel_Left");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == footl00 || Hit_Geo == footl01 || Hit_Geo == footl02)
            {
                Select_Organ("Foot_Left");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == bottomr)
            {
                Select_Organ("Bottom_Right");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == thighr)
            {
                Select_Organ("Thigh_Right");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == legr00 || Hit_Geo == legr01)
            {
                Select_Organ("Leg_Right");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == ankelr)
            {
                Select_Organ("Ankel_Right");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == footr00 || Hit_Geo == footr01 || Hit_Geo == footr02)
            {
                Select_Organ("Foot_Right");
                return HitTestResultBehavior.Stop;
            }
            else if (Hit_Geo == head00 || Hit_Geo == head01 || Hit_Geo == head02 || Hit_Geo == head03 || Hit_Geo == head04 || Hit_Geo == head05 || Hit_Geo == head06 || Hit_Geo == head07 || Hit_Geo == head08)
            {
                Select_Organ("Head");
                return HitTestResultBehavior.Stop;
            }
            
            // Continue lets the hit test pass on to the next result. The brushes have already been
            // reset, so a click that meets no part leaves nothing highlighted.
            return HitTestResultBehavior.Continue;
        }

        //This defines the method that alters the value of the corresponding ScrollBars by the steps of the mouse wheel
        private void MoveModel(int WheelSteps)
        {
            // Each branch moves one slider by the wheel steps and clamps it to the slider's
            // range: 0 to 250 for joints and LED colours, 0 to 100 for time, 1 to 100 for speed.
            // Example: value 10 and delta 25 give 0, not -15.
            if (MovingModel == "LegRight")
            {
                // Positive wheel steps lower the slider. Example: value 245 and steps -12 give
                // 257, which is above 250, so the slider is set to 250.
                double delta = WheelSteps;
                double value = RightLegSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    RightLegSlider.Value = value - delta;
                else if (value - delta > 250)
                    RightLegSlider.Value = 250;
                else if (value - delta < 0)
                    RightLegSlider.Value = 0;
            }
            else if (MovingModel == "ThighRight")
            {
                double delta = WheelSteps;
                double value = RightThighSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    RightThighSlider.Value = value - delta;
                else if (value - delta > 250)
                    RightThighSlider.Value = 250;
                else if (value - delta < 0)
                    RightThighSlider.Value = 0;
            }
            else if (MovingModel == "FootRight")
            {
                double delta = WheelSteps;
                double value = RightFootSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    RightFootSlider.Value = value - delta;
                else if (value - delta > 250)
                    RightFootSlider.Value = 250;
                else if (value - delta < 0)
                    RightFootSlider.Value = 0;
            }
            else if (MovingModel == "HandLeft")
            {
                // This branch adds the steps instead of subtracting them, so the same wheel turn
                // moves the left hand slider the other way from every other branch.
                double delta = WheelSteps;
                double value = LeftHandSlider.Value;
                if (value + delta <= 250 && value + delta >= 0)
                    LeftHandSlider.Value = value + delta;
                else if (value + delta > 250)
                    LeftHandSlider.Value = 250;
                else if (value + delta < 0)
                    LeftHandSlider.Value = 0;
            }
            else if (MovingModel == "ThighLeft")
            {
                double delta = WheelSteps;
                double value = LeftThighSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    LeftThighSlider.Value = value - delta;
                else if (value - delta > 250)
                    LeftThighSlider.Value = 250;
                else if (value - delta < 0)
                    LeftThighSlider.Value = 0;
            }
            else if (MovingModel == "ArmLeft")
            {
                double delta = WheelSteps;
                double value = BackArmLeftSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    BackArmLeftSlider.Value = value - delta;
                else if (value - delta > 250)
                    BackArmLeftSlider.Value = 250;
                else if (value - delta < 0)
                    BackArmLeftSlider.Value = 0;
            }
            else if (MovingModel == "FootLeft")
            {
                double delta = WheelSteps;
                double value = LeftFootSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    LeftFootSlider.Value = value - delta;
                else if (value - delta > 250)
                    LeftFootSlider.Value = 250;
                else if (value - delta < 0)
                    LeftFootSlider.Value = 0;
            }
            else if (MovingModel == "ArmRight")
            {
                double delta = WheelSteps;
                double value = BackArmRightSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    BackArmRightSlider.Value = value - delta;
                else if (value - delta > 250)
                    BackArmRightSlider.Value = 250;
                else if (value - delta < 0)
                    BackArmRightSlider.Value = 0;
            }
            else if (MovingModel == "ShoulderLeft")
            {
                double delta = WheelSteps;
                double value = LeftArmSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    LeftArmSlider.Value = value - delta;
                else if (value - delta > 250)
                    LeftArmSlider.Value = 250;
                else if (value - delta < 0)
                    LeftArmSlider.Value = 0;
            }
            else if (MovingModel == "AnkelRight")
            {
                double delta = WheelSteps;
                double value = RightAnkleSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    RightAnkleSlider.Value = value - delta;
                else if (value - delta > 250)
                    RightAnkleSlider.Value = 250;
                else if (value - delta < 0)
                    RightAnkleSlider.Value = 0;
            }
            else if (MovingModel == "AnkelLeft")
            {
                double delta = WheelSteps;
                double value = LeftAnkleSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    LeftAnkleSlider.Value = value - delta;
                else if (value - delta > 250)
                    LeftAnkleSlider.Value = 250;
                else if (value - delta < 0)
                    LeftAnkleSlider.Value = 0;
            }
            else if (MovingModel == "BottomLeft")
            {
                double delta = WheelSteps;
                double value = LeftBottomSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    LeftBottomSlider.Value = value - delta;
                else if (value - delta > 250)
                    LeftBottomSlider.Value = 250;
                else if (value - delta < 0)
                    LeftBottomSlider.Value = 0;
            }
            else if (MovingModel == "ShoulderRight")
            {
                double delta = WheelSteps;
                double value = RightArmSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    RightArmSlider.Value = value - delta;
                else if (value - delta > 250)
                    RightArmSlider.Value = 250;
                else if (value - delta < 0)
                    RightArmSlider.Value = 0;
            }
            else if (MovingModel == "BottomRight")
            {
                double delta = WheelSteps;
                double value = RightBottomSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    RightBottomSlider.Value = value - delta;
                else if (value - delta > 250)
                    RightBottomSlider.Value = 250;
                else if (value - delta < 0)
                    RightBottomSlider.Value = 0;
            }
            else if (MovingModel == "LegLeft")
            {
                double delta = WheelSteps;
                double value = LeftLegSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    LeftLegSlider.Value = value - delta;
                else if (value - delta > 250)
                    LeftLegSlider.Value = 250;
                else if (value - delta < 0)
                    LeftLegSlider.Value = 0;
            }
            else if (MovingModel == "HandRight")
            {
                double delta = WheelSteps;
                double value = RightHandSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    RightHandSlider.Value = value - delta;
                else if (value - delta > 250)
                    RightHandSlider.Value = 250;
                else if (value - delta < 0)
                    RightHandSlider.Value = 0;
            }
            else if (MovingModel == "Head")
            {
                double delta = WheelSteps;
                double value = HeadSlider.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    HeadSlider.Value = value - delta;
                else if (value - delta > 250)
                    HeadSlider.Value = 250;
                else if (value - delta < 0)
                    HeadSlider.Value = 0;
            }
            else if (MovingModel == "Head2")
            {
                double delta = WheelSteps;
                // Head2 drives Extra_Adaptor_Slider17. The Red, Green and Blue branches below
                // drive sliders 18 to 20, the ones ChangeLEDColor reads.
                double value = Extra_Adaptor_Slider17.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    Extra_Adaptor_Slider17.Value = value - delta;
                else if (value - delta > 250)
                    Extra_Adaptor_Slider17.Value = 250;
                else if (value - delta < 0)
                    Extra_Adaptor_Slider17.Value = 0;
            }
            else if (MovingModel == "Red")
            {
                double delta = WheelSteps;
                double value = Extra_Adaptor_Slider18.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    Extra_Adaptor_Slider18.Value = value - delta;
                else if (value - delta > 250)
                    Extra_Adaptor_Slider18.Value = 250;
                else if (value - delta < 0)
                    Extra_Adaptor_Slider18.Value = 0;
            }
            else if (MovingModel == "Green")
            {
                double delta = WheelSteps;
                double value = Extra_Adaptor_Slider19.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    Extra_Adaptor_Slider19.Value = value - delta;
                else if (value - delta > 250)
                    Extra_Adaptor_Slider19.Value = 250;
                else if (value - delta < 0)
                    Extra_Adaptor_Slider19.Value = 0;
            }
            else if (MovingModel == "Blue")
            {
                double delta = WheelSteps;
                double value = Extra_Adaptor_Slider20.Value;
                if (value - delta <= 250 && value - delta >= 0)
                    Extra_Adaptor_Slider20.Value = value - delta;
                else if (value - delta > 250)
                    Extra_Adaptor_Slider20.Value = 250;
                else if (value - delta < 0)
                    Extra_Adaptor_Slider20.Value = 0;
            }
            else if (MovingModel == "Time")
            {
                double delta = WheelSteps;
                double value = TimeSlider.Value;
                // Time has an upper bound of 100. Example: value 95 and steps -8 give 103, clamped
                // to 100.
                if (value - delta <= 100 && value - delta >= 0)
                    TimeSlider.Value = value - delta;
                else if (value - delta > 100)
                    TimeSlider.Value = 100;
                else if (value - delta < 0)
                    TimeSlider.Value = 0;
            }
            else if (MovingModel == "Speed")
            {
                double delta = WheelSteps;
                double value = SpeedSlider.Value;
                // Speed never goes below 1. Example: value 5 and steps 10 give -5, clamped to 1.
                if (value - delta <= 100 && value - delta >= 1)
                    SpeedSlider.Value = value - delta;
                else if (value - delta > 100)
                    SpeedSlider.Value = 100;
                else if (value - delta < 1)
                    SpeedSlider.Value = 1;
            }
            // A MovingModel value that matches no branch changes nothing. Only a slider Value is
            // set here; the model itself is not touched by this method.
            return;
        }

        //This method save the default color assigned to each geometry
        void Save_All_Brushes()
        {
            // Brushes are appended in child order, so entry i of Model_Brush belongs to child i,
            // and Reset_All_Brushes relies on that pairing. Each child is expected to be a
            // ModelVisual3D holding a GeometryModel3D with a DiffuseMaterial.
            for (int i = 0; i < RootGeometryContainer.Children.Count; i = i + 1)
            {
                ModelVisual3D Visual_Item = RootGeometryContainer.Children[i] as ModelVisual3D;
                GeometryModel3D Model_Item = Visual_Item.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                // If this method runs twice the list grows, but lookups by index still read the
                // first set.
                Model_Brush.Add(Material_Item.Brush);
            }
        }


        //Dynamically changing the LED color with the values of the corresponding sliders
        void ChangeLEDColor()
        {
            // The casts truncate the slider values; the LED sliders have a maximum of 250, so
            // each channel stays inside a byte.
            byte LED00_Red = (byte)Extra_Adaptor_Slider18.Value;
            // Example: sliders at 250, 0 and 125.9 give the colour (250, 0, 125).
            byte LED00_Green = (byte)Extra_Adaptor_Slider19.Value;
            byte LED00_Blue = (byte)Extra_Adaptor_Slider20.Value;
            System.Windows.Media.Color LED00_color = System.Windows.Media.Color.FromRgb(LED00_Red, LED00_Green, LED00_Blue);
            // One brush is shared by all three LED parts, so they always show the same colour.
            Brush LED00_Brush = new SolidColorBrush(LED00_color);
            // head04, footr01 and footl01 carry the LED colour, and each is expected to have a
            // DiffuseMaterial.
            GeometryModel3D Model_Item = head04.Content as GeometryModel3D;
            DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
            // A new brush replaces the material's brush instead of editing the existing one, so
            // the brushes saved in Model_Brush keep their colours.
            Material_Item.Brush = LED00_Brush;

            GeometryModel3D Model_Item1 = footr01.Content as GeometryModel3D;
            DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
            Material_Item1.Brush =  LED00_Brush;

            GeometryModel3D Model_Item2 = footl01.Content as GeometryModel3D;
            DiffuseMaterial Material_Item2 = Model_Item2.Material as DiffuseMaterial;
            Material_Item2.Brush = LED00_Brush;

    
        }

        //This method resets the color of all ModelVisual3D to their default colors, and the LED parts to the LED sliders' colour
        void Reset_All_Brushes()
        {
            // Before Save_All_Brushes has filled the list there is nothing to restore, and the
            // text blocks and LED colour are left as they are too.
            if (Model_Brush.Count == 0)
            {
                return;
            }
            
            for (int i = 0; i < RootGeometryContainer.Children.Count; i = i + 1)
            {
                ModelVisual3D Visual_Item = RootGeometryContainer.Children[i] as ModelVisual3D;
                GeometryModel3D Model_Item = Visual_Item.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                // Restores by position, so the container's children must keep the order they had
                // when the brushes were saved, and there must be no more of them than saved
                // entries.
                Material_Item.Brush = Model_Brush[i];
            }
            // Text block colours go back to default here, so the selection that follows starts
            // from an unmarked panel.
            Reset_All_Textblock();
            // The LED parts show the current slider colour, not the one saved at load.
            ChangeLEDColor();
        }

        //This method reset all TextBlock to default value
        void Reset_All_Textblock()
        {
            // A new converter turns the #AARRGGBB string into one brush, which is then shared by
            // every text block below.
            BrushConverter Brush_Converter = new BrushConverter();
            Brush Standard_Brush = (Brush)Brush_Converter.ConvertFromString("#FFD2CFCF");
            Head_TextBlock.Foreground = Standard_Brush;
            RightShoulder_TextBlock.Foreground = Standard_Brush;
            RightUpperArm_TextBlock.Foreground = Standard_Brush;
            RightHand_TextBlock.Foreground = Standard_Brush;
            LeftShoulder_TextBlock.Foreground = Standard_Brush;
            LeftUpperArm_TextBlock.Foreground = Standard_Brush;
            LeftHand_TextBlock.Foreground = Standard_Brush;
            RightBottom_TextBlock.Foreground = Standard_Brush;
            RightThigh_TextBlock.Foreground = Standard_Brush;
            RightLeg_TextBlock.Foreground = Standard_Brush;
            RightAnkel_TextBlock.Foreground = Standard_Brush;
            RightFoot_TextBlock.Foreground = Standard_Brush;
            LeftBottom_TextBlock.Foreground = Standard_Brush;
            LeftThigh_TextBlock.Foreground = Standard_Brush;
            LeftLeg_TextBlock.Foreground = Standard_Brush;
            LeftAnkel_TextBlock.Foreground = Standard_Brush;
            LeftFoot_TextBlock.Foreground = Standard_Brush;
            // The Extra_Adaptor blocks 17 to 23 and the speed and delay labels get the same
            // default colour as the body part labels.
            Extra_Adaptor17.Foreground = Standard_Brush;
            Extra_Adaptor18.Foreground = Standard_Brush;
            Extra_Adaptor19.Foreground = Standard_Brush;
            Extra_Adaptor20.Foreground = Standard_Brush;
            Extra_Adaptor21.Foreground = Standard_Brush;
            Extra_Adaptor22.Foreground = Standard_Brush;
            Extra_Adaptor23.Foreground = Standard_Brush;
            Speed_TextBlock.Foreground = Standard_Brush;
            Delay_TextBlock.Foreground = Standard_Brush;
        }


    }
}
