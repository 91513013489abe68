/*
 * Poses a jointed 3D figure by turning groups of model parts, each through its own
 * MatrixTransform3D, about one axis and one fixed pivot point whenever a joint's slider value
 * changes. The shared LastSlider array holds the value last applied for each slot. Every method
 * turns its parts by the old value minus the new one, and returns at once when the two are equal,
 * so calling a joint with the value it already holds does nothing. Methods for inner joints first
 * call the outer joints of the same chain with 0, make their own turn, then restore those joints
 * innermost first from values saved beforehand, and write their own slot last. The chains run
 * through slots 8, 0, 1, 2, 9 for the left leg, 10, 3, 4, 5, 11 for the right leg, 6, 12, 13 for
 * the left arm, and 16, 17 for the head.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;


namespace WPFPriviRel {
    /// <summary>
    /// PositionEditControl.xaml 的交互逻辑
   /// </summary>
    public partial class PositionEditControl : UserControl
    {

      /// <summary>
      /// Turns the seven head parts about X through (0, 365.093, -32.683) by the change in slot 17.
      /// The turn is bracketed by Rotated_Head(0) and Rotated_Head with the saved slot 16 value,
      /// the same reset, turn and restore pattern the limb joints use for their outer joints.
      /// </summary>
      private void Rotated_HeadPitch(double p)
         {
            // The step is the old value minus the new one, so the rendered turn has the opposite
            // sign to the slider change. Going from 0 to 30 gives step -30, a turn of -30 degrees,
            // and going back from 30 to 0 gives +30, which undoes it exactly.
            double step = LastSlider[17] - p;
            // An unchanged value returns before anything is touched, including slot 16. The reset
            // and restore calls between joints rely on this, and the exact comparison holds for
            // them because each restore passes back the very double it saved.
            if (step == 0) return;
            // Read before the reset so the restore below can pass back the value slot 16 held on
            // entry.
            double HeadLast = LastSlider[16];
            Rotated_Head(0);
         MatrixTransform3D matrix0 = this.head00_Matrix;
         // Matrix3D is a struct, so RotateAt changes only this local copy. Assigning it back to
         // the transform's Matrix property is what makes the turn visible.
         Matrix3D matrix1 = matrix0.Matrix;
         // The Quaternion constructor takes an axis and an angle in degrees. For a turn about X
         // only the Y and Z of the pivot matter, so its X of 0 fixes nothing. Using one pivot and
         // axis for all seven parts keeps their positions relative to one another.
         matrix1.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,365.093,-32.683));
         matrix0.Matrix= matrix1;

         MatrixTransform3D matrix00 = this.head01_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,365.093,-32.683));
         matrix00.Matrix= matrix2;

         MatrixTransform3D matrix000 = this.head02_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,365.093,-32.683));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.head03_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,365.093,-32.683));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.head04_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,365.093,-32.683));
         matrix00000.Matrix= matrix5;

         MatrixTransform3D matrix000000 = this.head05_Matrix;
         Matrix3D matrix6 = matrix000000.Matrix;
         matrix6.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,365.093,-32.683));
         matrix000000.Matrix= matrix6;

         MatrixTransform3D matrix0000000 = this.head06_Matrix;
         Matrix3D matrix7 = matrix0000000.Matrix;
         matrix7.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,365.093,-32.683));
         matrix0000000.Matrix= matrix7;

         // Passes back the slot 16 value saved above, closing the bracket opened by
         // Rotated_Head(0).
         Rotated_Head(HeadLast);
         // Recorded only after the nested calls, so the next call measures its step from the pose
         // now shown.
         LastSlider[17] = p;
         }
      /// <summary>
      /// Turns the lower-body parts listed below about the Z axis through (-34, 218.193, 0). It is
      /// the outermost joint of the right leg, so no other joint moves its pivot and nothing is
      /// reset first. The inner joints (slots 3, 4, 5 and 11) reset it to 0 around their turns.
      /// </summary>
      private void Rotated_RightBottom(double p)
         {
            // Same step rule as the other joints: with slot 10 at 5 and p at 0 the step is 5,
            // which undoes an earlier turn of -5 degrees.
            double step = LastSlider[10] - p;
            if (step == 0) return;

         MatrixTransform3D matrix0 = this.bottomr_Matrix;
         Matrix3D matrix1 = matrix0.Matrix;
         // Only X and Y of the pivot matter for a Z turn. The eight parts in this method run from
         // bottomr down to the footr parts, so the whole right leg moves as one piece.
         matrix1.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-34,218.193,0));
         matrix0.Matrix= matrix1;

         MatrixTransform3D matrix00 = this.thighr_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-34,218.193,0));
         matrix00.Matrix= matrix2;

         MatrixTransform3D matrix000 = this.legr00_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-34,218.193,0));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.legr01_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-34,218.193,0));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.ankelr_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-34,218.193,0));
         matrix00000.Matrix= matrix5;

         MatrixTransform3D matrix000000 = this.footr00_Matrix;
         Matrix3D matrix6 = matrix000000.Matrix;
         matrix6.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-34,218.193,0));
         matrix000000.Matrix= matrix6;

         MatrixTransform3D matrix0000000 = this.footr01_Matrix;
         Matrix3D matrix7 = matrix0000000.Matrix;
         matrix7.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-34,218.193,0));
         matrix0000000.Matrix= matrix7;

         MatrixTransform3D matrix00000000 = this.footr02_Matrix;
         Matrix3D matrix8 = matrix00000000.Matrix;
         matrix8.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-34,218.193,0));
         matrix00000000.Matrix= matrix8;



         // Writing the new value is what lets the inner joints' reset calls repeat cheaply. Once
         // Rotated_RightBottom(0) has run, slot 10 holds 0, so a second call with 0 returns at
         // once.
         LastSlider[10] = p;
         }
      /// <summary>
      /// Turns only the three footr parts about Z through (-22.008, 25.114, 0) by the change in
      /// slot 11. Slots 10, 3, 4 and 5 are taken to 0 first and restored innermost first
      /// afterwards. Each restore therefore runs while the joints outside it are still at 0, so its
      /// fixed pivot matches the part it turns.
      /// </summary>
      private void Rotated_RightFoot(double p)
         {
            double step = LastSlider[11] - p;
            if (step == 0) return;
            // All four values are read before any reset, since each reset is passed 0 for its slot
            // and would overwrite them.
            double RightBottomLast = LastSlider[10];
            double RightThighLast = LastSlider[3];
            double RightLegLast = LastSlider[4];
            double RightAnkleLast = LastSlider[5];
            // Keep these resets in this order. Each one may itself reset and restore further
            // joints, so changing the order changes which pivots are still valid when each
            // rotation runs.
            Rotated_RightBottom(0);
            Rotated_RightThigh(0);
            Rotated_RightLeg(0);
            Rotated_RightAnkle(0);
         MatrixTransform3D matrix000 = this.footr00_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         // ankelr is not in this list, so the feet turn while the ankle stays where it is.
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-22.008,25.114,0));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.footr01_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-22.008,25.114,0));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.footr02_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(-22.008,25.114,0));
         matrix00000.Matrix= matrix5;

         // Worked case: with slot 10 at 10 and slot 5 at 20, this restore finds slot 10 at 0, so
         // its Rotated_RightBottom calls return at once, and turns the ankle chain by -20. Only
         // afterwards does Rotated_RightBottom turn the whole leg, feet included, by -10.
         Rotated_RightAnkle(RightAnkleLast);
         Rotated_RightLeg(RightLegLast);
         Rotated_RightThigh(RightThighLast);
         Rotated_RightBottom(RightBottomLast);
         // Slot 11 is written last, after every restore has run.
         LastSlider[11] = p;
         }
      /// <summary>
      /// Turns the arml and handl parts about Z through (74.65, 298.693, 0) by the change in slot
      /// 12, leaving shoulderl alone. Example: with slot 6 at 20, slot 12 at 0 and p = 15, the
      /// shoulder chain first turns +20 back to rest, the arm and hand then turn -15, the shoulder
      /// chain turns -20 again, and slot 12 becomes 15.
      /// </summary>
      private void Rotated_LeftUpperArm(double p)
         {
            double step = LastSlider[12] - p;
            if (step == 0) return;
            // Saved before Rotated_LeftShoulder(0) writes 0 into slot 6.
            double LeftShoulderLast = LastSlider[6];
            Rotated_LeftShoulder(0);
         MatrixTransform3D matrix0 = this.arml00_Matrix;
         Matrix3D matrix1 = matrix0.Matrix;
         // Only X and Y of the pivot matter for this Z turn. The pivot lies at the same height,
         // 298.693, as the shoulder pivot.
         matrix1.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(74.65,298.693,0));
         matrix0.Matrix= matrix1;

         MatrixTransform3D matrix00 = this.arml01_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(74.65,298.693,0));
         matrix00.Matrix= matrix2;

         MatrixTransform3D matrix000 = this.handl00_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(74.65,298.693,0));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.handl01_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(74.65,298.693,0));
         matrix0000.Matrix= matrix4;

         // Rotated_LeftShoulder also turns the arm and hand parts, so this restore carries the new
         // arm turn along with the shoulder.
         Rotated_LeftShoulder(LeftShoulderLast);
         LastSlider[12] = p;
         }
      /// <summary>
      /// Turns the two handl parts about Y through (142.65, 0, -33.174) by the change in slot 13.
      /// For a Y turn only X and Z of the pivot matter, so its Y of 0 has no effect. Slots 6 and 12
      /// go to 0 around the turn, shoulder first, and are restored in the reverse order.
      /// </summary>
      private void Rotated_LeftHand(double p)
         {
            double step = LastSlider[13] - p;
            if (step == 0) return;
            double LeftUpperArmLast = LastSlider[12];
            double LeftShoulderLast = LastSlider[6];
            // With the shoulder reset first, Rotated_LeftUpperArm(0) finds slot 6 at 0, so its own
            // shoulder reset and restore return at once and it makes only its own turn.
            Rotated_LeftShoulder(0);
            Rotated_LeftUpperArm(0);
         MatrixTransform3D matrix0 = this.handl00_Matrix;
         Matrix3D matrix1 = matrix0.Matrix;
         matrix1.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,1,0),step), new Point3D(142.65,0,-33.174));
         matrix0.Matrix= matrix1;

         MatrixTransform3D matrix00 = this.handl01_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,1,0),step), new Point3D(142.65,0,-33.174));
         matrix00.Matrix= matrix2;

         // The upper arm is restored before the shoulder. Its nested shoulder calls see slot 6 as
         // 0, so the shoulder turn is applied once, by the next line.
         Rotated_LeftUpperArm(LeftUpperArmLast);
         Rotated_LeftShoulder(LeftShoulderLast);
         LastSlider[13] = p;
         }
      /// <summary>
      /// Turns ankelr and the three footr parts about X through (0, 56.096, -30.587) by the change
      /// in slot 5, with slots 10, 3 and 4 taken to 0 first and restored innermost first.
      /// Rotated_RightFoot also calls it, with 0 and then with its saved slot 5 value.
      /// </summary>
      private void Rotated_RightAnkle(double p)
         {
            double step = LastSlider[5] - p;
            if (step == 0) return;
            // All three values are read before the resets below write 0 into their slots.
            double RightBottomLast = LastSlider[10];
            double RightThighLast = LastSlider[3];
            double RightLegLast = LastSlider[4];
            // The outermost joint comes first, the same order Rotated_RightFoot uses for its
            // resets.
            Rotated_RightBottom(0);
            Rotated_RightThigh(0);
            Rotated_RightLeg(0);
         MatrixTransform3D matrix000 = this.ankelr_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         // An X turn, so the pivot's X of 0 is irrelevant and the same pivot serves the left
         // ankle. The foot parts are included so that the foot follows the ankle.
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,56.096,-30.587));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.footr00_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,56.096,-30.587));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.footr01_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,56.096,-30.587));
         matrix00000.Matrix= matrix5;

         MatrixTransform3D matrix000000 = this.footr02_Matrix;
         Matrix3D matrix6 = matrix000000.Matrix;
         matrix6.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,56.096,-30.587));
         matrix000000.Matrix= matrix6;

         // Innermost first: leg, then thigh, then bottom. Each of these runs while the joints
         // outside it are still at 0.
         Rotated_RightLeg(RightLegLast);
         Rotated_RightThigh(RightThighLast);
         Rotated_RightBottom(RightBottomLast);
         // Slot 5 is recorded after the outer joints are back in place.
         LastSlider[5] = p;
         }
      /// <summary>
      /// Turns the shoulderl, arml and handl parts about X through (0, 298.693, -33.174). It is
      /// the outermost joint of the left arm, so nothing is reset first. Slots 12 and 13 reset
      /// it to 0 around their turns.
      /// </summary>
      private void Rotated_LeftShoulder(double p)
         {
            // Moving slot 6 from 0 to 45 gives step -45, so the five left arm parts turn -45
            // degrees about X.
            double step = LastSlider[6] - p;
            if (step == 0) return;
         MatrixTransform3D matrix0 = this.shoulderl_Matrix;
         Matrix3D matrix1 = matrix0.Matrix;
         // All five parts get the same rigid turn, so they keep their relative positions while the
         // shoulder turns.
         matrix1.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix0.Matrix= matrix1;

         MatrixTransform3D matrix00 = this.arml00_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix00.Matrix= matrix2;

         MatrixTransform3D matrix000 = this.arml01_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.handl00_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.handl01_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix00000.Matrix= matrix5;

         // Written last, so the zero-step check in the next call compares against this value.
         LastSlider[6] = p;
         }
      /// <summary>
      /// The same pivot and axis as Rotated_LeftShoulder, applied to the shoulderr, armr and handr
      /// parts for slot 7.
      /// </summary>
      private void Rotated_RightShoulder(double p)
         {
            // Moving slot 7 from 10 to -5 gives step 15, a turn of +15 degrees of the five right
            // arm parts.
            double step = LastSlider[7] - p;
            if (step == 0) return;
         MatrixTransform3D matrix0 = this.shoulderr_Matrix;
         Matrix3D matrix1 = matrix0.Matrix;
         // As on the left side, the whole right arm chain from shoulderr to the handr parts shares
         // this one turn.
         matrix1.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix0.Matrix= matrix1;

         MatrixTransform3D matrix00 = this.armr00_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix00.Matrix= matrix2;

         MatrixTransform3D matrix000 = this.armr01_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.handr00_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.handr01_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,298.693,-33.174));
         matrix00000.Matrix= matrix5;

         // Written last, like the other joints.
         LastSlider[7] = p;
         }
      /// <summary>
      /// Turns the left lower-body parts about Z through (34, 218.193, 0). This mirrors the X sign
      /// of the pivot used by Rotated_RightBottom for slot 10.
      /// </summary>
      private void Rotated_LeftBottom(double p)
         {
            // Slot 8 is the outermost left leg slot. Rotated_LeftThigh, Rotated_LeftLeg,
            // Rotated_LeftAnkle and Rotated_LeftFoot all take it to 0 and back, and since this
            // method calls nothing else, each of those brackets costs one turn each way.
            double step = LastSlider[8] - p;
            if (step == 0) return;
         MatrixTransform3D matrix0 = this.bottoml_Matrix;
         Matrix3D matrix1 = matrix0.Matrix;
         // The eight parts here run from bottoml down to the feet, so this turn carries the whole
         // left leg. Only X and Y of the pivot matter for a Z turn.
         matrix1.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(34,218.193,0));
         matrix0.Matrix= matrix1;

         MatrixTransform3D matrix00 = this.thighl_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(34,218.193,0));
         matrix00.Matrix= matrix2;

         MatrixTransform3D matrix000 = this.legl00_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(34,218.193,0));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.legl01_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(34,218.193,0));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.ankell_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(34,218.193,0));
         matrix00000.Matrix= matrix5;

         MatrixTransform3D matrix000000 = this.footl00_Matrix;
         Matrix3D matrix6 = matrix000000.Matrix;
         matrix6.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(34,218.193,0));
         matrix000000.Matrix= matrix6;

         MatrixTransform3D matrix0000000 = this.footl01_Matrix;
         Matrix3D matrix7 = matrix0000000.Matrix;
         matrix7.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(34,218.193,0));
         matrix0000000.Matrix= matrix7;

         MatrixTransform3D matrix00000000 = this.footl02_Matrix;
         Matrix3D matrix8 = matrix00000000.Matrix;
         matrix8.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(34,218.193,0));
         matrix00000000.Matrix= matrix8;


         // After a reset call this holds 0, which is what the nested brackets in the inner joints
         // test against.
         LastSlider[8] = p;
         }
      /// <summary>
      /// Turns only the footl parts about Z through (22, 25.032, 0). Slots 2, 8, 0 and 1 are all
      /// set to 0 first, so that no other leg rotation is baked into the feet while they turn.
      /// </summary>
      private void Rotated_LeftFoot(double p)
         {
            // With slot 8 at 10, slot 9 at 0 and p = 5, the step is -5. The leg is taken to rest,
            // the three foot parts turn -5 about Z, and the restores put the leg back.
            // Rotated_LeftBottom's -10 turn then carries the feet with it.
            double step = LastSlider[9] - p;
            if (step == 0) return;
            // Each value is passed back below to the method that owns that slot, which is what
            // keeps the restore correct.
            double LeftThighLast = LastSlider[0];
            double LeftLegLast = LastSlider[1];
            double LeftAnkleLast = LastSlider[2];
            double LeftBottomLast = LastSlider[8];
            // Rotated_LeftAnkle runs first. Its own nested resets take slots 8, 0 and 1 to 0 and
            // then back again, so the later explicit resets of those slots do the final zeroing.
            Rotated_LeftAnkle(0);
            Rotated_LeftBottom(0);
            Rotated_LeftThigh(0);
            Rotated_LeftLeg(0);
         // Only X and Y of the pivot matter for this Z turn. ankell is not in the list, so the
         // feet turn while the ankle stays still.
         MatrixTransform3D matrix000 = this.footl00_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(22,25.032,0));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.footl01_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(22,25.032,0));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.footl02_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(0,0,1),step), new Point3D(22,25.032,0));
         matrix00000.Matrix= matrix5;

         // The ankle restore runs first. Slots 8, 0 and 1 are still 0 here, so its own nested
         // resets and restores return at once and it makes only its own turn.
         Rotated_LeftAnkle(LeftAnkleLast);
         Rotated_LeftLeg(LeftLegLast);
         Rotated_LeftThigh(LeftThighLast);
         Rotated_LeftBottom(LeftBottomLast);
         // Slot 9 is written after all four restores.
         LastSlider[9] = p;
         }
      /// <summary>
      /// Turns thighl, the legl parts, ankell and the footl parts about X through (0, 175.695,
      /// -33.174) by the change in slot 0. Only slot 8 lies outside it. Example: with slot 8 at 15
      /// and slot 0 moving from 0 to 20, the leg turns +15 about Z to rest, the thigh chain turns
      /// -20 about X, then the whole leg turns -15 about Z again.
      /// </summary>
      private void Rotated_LeftThigh(double p)
         {
            double step = LastSlider[0] - p;
            if (step == 0) return;
            // Saved before Rotated_LeftBottom(0) writes 0 into slot 8.
            double LeftBottomLast = LastSlider[8];
            Rotated_LeftBottom(0);
         MatrixTransform3D matrix0 = this.thighl_Matrix;
         Matrix3D matrix1 = matrix0.Matrix;
         // The pivot height 175.695 sits above the Rotated_LeftLeg pivot at 120.443 and the
         // Rotated_LeftAnkle pivot at 56.096, in the same order these joints nest.
         matrix1.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,175.695,-33.174));
         matrix0.Matrix= matrix1;

         MatrixTransform3D matrix00 = this.legl00_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,175.695,-33.174));
         matrix00.Matrix= matrix2;

         MatrixTransform3D matrix000 = this.legl01_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,175.695,-33.174));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.ankell_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,175.695,-33.174));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.footl00_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,175.695,-33.174));
         matrix00000.Matrix= matrix5;

         MatrixTransform3D matrix000000 = this.footl01_Matrix;
         Matrix3D matrix6 = matrix000000.Matrix;
         matrix6.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,175.695,-33.174));
         matrix000000.Matrix= matrix6;

         MatrixTransform3D matrix0000000 = this.footl02_Matrix;
         Matrix3D matrix7 = matrix0000000.Matrix;
         matrix7.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,175.695,-33.174));
         matrix0000000.Matrix= matrix7;

         // bottoml itself is not turned by this method; only this restore moves it back.
         Rotated_LeftBottom(LeftBottomLast);
         LastSlider[0] = p;
         }
      /// <summary>
      /// Turns the legl parts, ankell and the footl parts about X through (0, 120.443, -33.174) by
      /// the change in slot 1, leaving thighl alone. Slots 8 and 0 go to 0 outermost first and come
      /// back thigh first.
      /// </summary>
      private void Rotated_LeftLeg(double p)
         {
            double step = LastSlider[1] - p;
            if (step == 0) return;
            double LeftThighLast = LastSlider[0];
            double LeftBottomLast = LastSlider[8];
            // Because slot 8 is cleared first, Rotated_LeftThigh(0) finds nothing outside it to
            // undo and makes only its own reverse turn.
            Rotated_LeftBottom(0);
            Rotated_LeftThigh(0);
         MatrixTransform3D matrix00 = this.legl00_Matrix;
         Matrix3D matrix2 = matrix00.Matrix;
         matrix2.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,120.443,-33.174));
         matrix00.Matrix= matrix2;

         MatrixTransform3D matrix000 = this.legl01_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,120.443,-33.174));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.ankell_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,120.443,-33.174));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.footl00_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,120.443,-33.174));
         matrix00000.Matrix= matrix5;

         MatrixTransform3D matrix000000 = this.footl01_Matrix;
         Matrix3D matrix6 = matrix000000.Matrix;
         matrix6.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,120.443,-33.174));
         matrix000000.Matrix= matrix6;

         MatrixTransform3D matrix0000000 = this.footl02_Matrix;
         Matrix3D matrix7 = matrix0000000.Matrix;
         matrix7.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,120.443,-33.174));
         matrix0000000.Matrix= matrix7;

         // The thigh is restored before the bottom. Rotated_LeftThigh reads slot 8 as 0 at this
         // point and turns only its own parts, then the bottom restore moves everything once.
         Rotated_LeftThigh(LeftThighLast);
         Rotated_LeftBottom(LeftBottomLast);
         LastSlider[1] = p;
         }
      /// <summary>
      /// Turns the ankell and footl parts about X through (0, 56.096, -30.587). This is the same
      /// pivot as Rotated_RightAnkle uses for the right side. Slots 8, 0 and 1 are set to 0 around
      /// this turn.
      /// </summary>
      private void Rotated_LeftAnkle(double p)
         {
            // Called directly, and also by Rotated_LeftFoot, first with 0 and then with its saved
            // slot 2 value.
            double step = LastSlider[2] - p;
            if (step == 0) return;
            double LeftThighLast = LastSlider[0];
            double LeftLegLast = LastSlider[1];
            double LeftBottomLast = LastSlider[8];
            // Outermost first, so each later reset finds the joints outside it already at 0 and
            // its own nested calls return at once.
            Rotated_LeftBottom(0);
            Rotated_LeftThigh(0);
            Rotated_LeftLeg(0);
         MatrixTransform3D matrix000 = this.ankell_Matrix;
         Matrix3D matrix3 = matrix000.Matrix;
         // For this X turn the pivot's X of 0 is irrelevant, which is why Rotated_RightAnkle can
         // share the same pivot.
         matrix3.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,56.096,-30.587));
         matrix000.Matrix= matrix3;

         MatrixTransform3D matrix0000 = this.footl00_Matrix;
         Matrix3D matrix4 = matrix0000.Matrix;
         matrix4.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,56.096,-30.587));
         matrix0000.Matrix= matrix4;

         MatrixTransform3D matrix00000 = this.footl01_Matrix;
         Matrix3D matrix5 = matrix00000.Matrix;
         matrix5.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,56.096,-30.587));
         matrix00000.Matrix= matrix5;

         MatrixTransform3D matrix000000 = this.footl02_Matrix;
         Matrix3D matrix6 = matrix000000.Matrix;
         matrix6.RotateAt(new System.Windows.Media.Media3D.Quaternion(new Vector3D(1,0,0),step), new Point3D(0,56.096,-30.587));
         matrix000000.Matrix= matrix6;

         // Innermost first, leg, then thigh, then bottom, each finding the joints outside it still
         // at 0.
         Rotated_LeftLeg(LeftLegLast);
         Rotated_LeftThigh(LeftThighLast);
         Rotated_LeftBottom(LeftBottomLast);
         // Slot 2 is recorded after all outer joints are restored.
         LastSlider[2] = p;
         }

  }
}
