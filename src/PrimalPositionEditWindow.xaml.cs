/*
 * Lets the user edit a 24-value start pose with one slider per value, shows it on a 3D figure, and
 * in online mode streams changes to a HID device. Each slider handler writes its byte into the
 * static Adaptor_Positions frame at slot + 2 and raises Is_To_Write; PositionWorker checks that
 * flag every 500 ms and sends the frame. The Rotated_ methods turn the figure's meshes by adding
 * rotations about fixed pivots. FreeModeWorker, driven by FreeCmd, switches the device into manual
 * mode and reads its pose back into the sliders. Confirm clears the shared Is_Conntinue, sends a
 * 0x1A 0x03 frame, and closes through DownloadWorker then CloseWorker.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

using System.Windows.Input;

using HidSharp;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace WPFPriviRel
{
    public partial class PrimalPositionEditWindow : System.Windows.Window
    {
        #region 全局变量
        Matrix3D Default_Camera_Matrix;

        //用于内部判断
        bool Is_Initialized = false;
        /// <summary>
        /// Static, so every instance of this window shares it. The online constructor sets it true
        /// and the offline one sets it false. PositionWorker writes only while it is true, so
        /// opening an offline window also stops the live writes of any online window that is still
        /// open.
        /// </summary>
        static bool Is_Connected = false;
        /// <summary>
        /// Loop flag for both background workers. Confirm, cancel and closing set it to false,
        /// which ends the USB write loop and the free-mode loop on their next pass.
        /// </summary>
        static bool Is_Conntinue = true;
        /// <summary>
        /// Static and written from two threads. FreeButton_Click sets it on the UI thread.
        /// FreeModeWorker clears it after sending the exit command, and so does the progress-4
        /// handler. FreeModeWorker acts on FreeCmd only while this is true, so FreeCmd values set
        /// while it is false have no effect.
        /// </summary>
        static bool Is_Free_Mode = false;
        //用以判断对象通讯
        public static bool Is_To_Write = false;

        /// <summary>
        /// Holds the original brush of each child of RootGeometryContainer, in child order.
        /// Reset_All_Brushes restores the brushes by index, so child i must still be the part whose
        /// brush was saved at index i. Adding, removing or reordering children after
        /// Save_All_Brushes would paint parts with the wrong colours.
        /// </summary>
        Collection<Brush> Model_Brush = new Collection<Brush>();

        /// <summary>
        /// Runs the final download of the chosen start pose. Its completion starts
        /// CloseWorker, which closes the window.
        /// </summary>
        BackgroundWorker DownloadWorker = new BackgroundWorker();
        /// <summary>
        /// Its only work is a 50 ms sleep. It is started from DownloadWorker's completion handler,
        /// which runs on the UI thread, so its own completion handler also runs there and can call
        /// Close directly.
        /// </summary>
        BackgroundWorker CloseWorker = new BackgroundWorker();
        /// <summary>
        /// Created and started only by the online constructor, so it stays null in offline mode.
        /// Its ProgressChanged event carries a failed write from the worker thread to the UI
        /// thread, where the window is closed as an error.
        /// </summary>
        BackgroundWorker PositionWorker;
        /// <summary>
        /// Online only, like PositionWorker. It reports progress 1 when a pose has been read back
        /// into outputData and progress 4 after the exit command has been sent. An exception from
        /// one of its writes ends it and reaches FreeModeWorker_RunWorkerCompleted.
        /// </summary>
        BackgroundWorker FreeModeWorker;

        //输出数据
        static byte[] outputData = new byte[24];
        /// <summary>
        /// Confirm frame. Byte 0 holds 0x1A, byte 1 holds 0x03, and bytes 2 to 25 hold the 24
        /// slider values in slot order. DownloadWorker takes only the first 26 bytes, so bytes 26
        /// to 31 are never sent. The field is static, so all windows share the same buffer.
        /// </summary>
        static byte[] OutputData = new byte[32];

        //设置数据
        public static byte[] Adaptor_Positions = new byte[27];
        /// <summary>
        /// The online constructor fills all 26 bytes: 0xFD and 0x08 as header, then the 24 incoming
        /// pose values cast to bytes at index slot + 2. The cast drops the fraction, so 100.7 is
        /// stored as 100.
        /// </summary>
        public static byte[] _defauts = new byte[26];

        //已知图形中心
        Point3D RightShoulder_CenterPoint = new Point3D(0.000, 83.956, 20.031);
        /// <summary>
        /// The fields from RightShoulder_CenterPoint to RightBackArm_Vector are not read. The joint
        /// pivots used for rotation are written inline in each Rotated_ method.
        /// </summary>
        Point3D RightShoulder_CenterPoint_Now = new Point3D(0.000, 83.956, 20.031);

        Point3D RightBackArm_CenterPoint = new Point3D(-72.646, 83.956, 15.865);
        Point3D RightBackArm_CenterPoint_Now = new Point3D(-72.646, 83.956, 15.865);

        Point3D LeftBackArm_CenterPoint = new Point3D(71.862, 83.833, -19.997);

        Quaternion RightBackArm_Quaternion = new Quaternion(new Vector3D(0, 0, 1), 0);
        Quaternion RightBackArm_Quaternion_Now = new Quaternion(new Vector3D(0, 0, 1), 0);

        Vector3D RightBackArm_Vector = new Vector3D(0, 0, 1);

        //保存历史数据用于移动部件
        private double[] LastSlider = new double[24];

        //要写入的数据
        double[] Sliders = new double[17];

        //校准数据
        double[] Proof_Positions = new double[24];

        //用以移动
        Point LastCursorPosition = new Point(0, 0);
        /// <summary>
        /// Points at the label that is currently highlighted. The handlers for
        /// Extra_Adaptor_Slider21 to 23 use it to give the previous label a normal brush before
        /// they highlight their own. Select_Organ resets every label first and then stores the
        /// newly highlighted one here.
        /// </summary>
        TextBlock Last_Block = new TextBlock();
        /// <summary>
        /// Static, so a stream set by one online window stays visible to any later window of this
        /// type until something assigns null. PositionWorker_ProgressChanged assigns null after a
        /// failed write. Both loops check for null on every pass, so from then on they stop
        /// writing.
        /// </summary>
        static HidStream iStream;
        /// <summary>
        /// True only from a right-button press in the viewport until the next right-button release
        /// seen by the viewport, the grid or the window. While it is true, every mouse move over
        /// the grid orbits the camera.
        /// </summary>
        private bool Is_Move_Camera = false;
        /// <summary>
        /// Once set, the mouse wheel steps the slider named by MovingModel. Selections and slider
        /// changes set it, and nothing clears it.
        /// </summary>
        private bool Is_Move_Model = false;
        /// <summary>
        /// The caller reads this after the window has closed. A failed live write, a failed
        /// manual-mode write and a failed confirm download each set it. A confirm that succeeds
        /// leaves it false.
        /// </summary>
        public bool IsError=false;
        //移动指针
        private string MovingModel = "";
        private System.Windows.Media.Media3D.DiffuseMaterial LastMat = new System.Windows.Media.Media3D.DiffuseMaterial();
        private System.Windows.Media.Brush LastBrush = System.Windows.Media.Brushes.White;

        /// <summary>
        /// Every slider handler checks this before it turns a part of the model. The online
        /// constructor holds it true only while it loads the calibration values, then sets it
        /// false, and nothing in this file sets it true again. After loading, slider moves change
        /// the frame bytes and labels but leave the 3D figure as it is. In offline mode it is never
        /// set.
        /// </summary>
        bool Is_Need_Change_Model = false;
        /// <summary>
        /// Manual-mode state for FreeModeWorker. 1 sends enter, 2 asks for the pose and moves to 4,
        /// 4 waits for the read-back, 3 sends exit, and -1 means idle.
        /// </summary>
        int FreeCmd = -1;
        #endregion

        #region 属性
        /// <summary>
        /// Only the Cancel button sets it. Closing through the title bar, through an error or
        /// through confirm leaves it false, so the caller needs IsError to tell the error case
        /// apart.
        /// </summary>
        public bool Is_Window_Canceled = false;
        //速度
        public int SpeedLevel = 0;
        //延迟
        public int TimeDelayed = 0;
        //下载返回的值
        public double[] Downloaded_Primal_Positions = new double[24];
        #endregion
        #region 构造函数
        /// <summary>
        /// Port is the open HID stream. Positions is the pose shown for editing. _proofpositions is
        /// the calibration pose: every model angle is measured from its values, and the confirmed
        /// pose is written back into it. Both arrays must have at least 24 elements, and
        /// _proofpositions must have exactly 24, because CopyTo fails on a longer source.
        /// </summary>
        public PrimalPositionEditWindow(HidStream Port, double[] Positions, bool Need_Change_Position, double[] _proofpositions, int Speed_Value, int Delay_Value)
        {
            InitializeComponent();
            // This stores a reference to the caller's array, not a copy. When Agreed_Clicked later
            // fills Downloaded_Primal_Positions, the confirmed pose is written straight into the
            // caller's _proofpositions.
            Downloaded_Primal_Positions = _proofpositions;
            //初始化为写入模式
            Is_Need_Change_Model = true;

            // Progress reporting must be on because both the read-back pose (progress 1) and the
            // exit notice (progress 4) reach the UI thread through FreeModeWorker_ProgressChanged,
            // where the sliders and buttons can safely be changed.
            FreeModeWorker = new BackgroundWorker();
            FreeModeWorker.WorkerReportsProgress = true;
            FreeModeWorker.ProgressChanged += FreeModeWorker_ProgressChanged;
            FreeModeWorker.DoWork += FreeModeWorker_DoWork;
            FreeModeWorker.RunWorkerCompleted += FreeModeWorker_RunWorkerCompleted;

            // DownloadWorker and CloseWorker are created together with the window. Only their
            // handlers are attached here, which forms the chain that Agreed_Clicked starts: the
            // download completes, CloseWorker waits, and then the window closes.
            DownloadWorker.DoWork += DownloadWorker_DoWork;
            DownloadWorker.RunWorkerCompleted += DownloadWorker_RunWorkerCompleted;
            CloseWorker.DoWork += CloseWorker_DoWork;
            CloseWorker.RunWorkerCompleted += CloseWorker_RunWorkerCompleted;

            // Releasing a mouse button anywhere in the window ends a camera drag (right button) or
            // turns wheel control back on (left button). This also covers a release that happens
            // outside the viewport and the grid.
            this.MouseRightButtonUp += MainWindow_MouseRightButtonUp;
            this.MouseLeftButtonUp += MainWindow_MouseLeftButtonUp;

            this.Closing += PositionEditWindow_Closing;
            //主动读写模式
            Is_To_Write = false;
            // Both flags are static. A window that closed earlier leaves Is_Conntinue false, so it
            // is set true here again. Without that, the two new loops would end on their very
            // first pass.
            Is_Connected = true;
            Is_Conntinue = true;

            // Proof_Positions becomes a separate copy of the calibration pose. The slider handlers
            // subtract it when they compute model angles, so a slider placed at its calibration
            // value gives an angle of 0.
            _proofpositions.CopyTo(Proof_Positions, 0);
            //初始化数据
            Adaptor_Positions[0] = 0x1b;
            Adaptor_Positions[1] = 0x01;
            // Fills bytes 2 to 25 with the calibration pose, one byte per slot, with slot n going
            // to byte n + 2. The cast drops the fraction, so 120.9 is sent as 120. These bytes
            // stay in place until a slider handler overwrites its own byte.
            for (int i = 0; i < 24; i++)
            {
                Adaptor_Positions[i + 2] = (byte)Proof_Positions[i];
            }
            // Byte 26 starts at 0x00. When it holds 0x32, PositionWorker sends that value in one
            // frame only and then sets it back to 0x00.
            Adaptor_Positions[26] = 0x00;

            Adaptor_Positions[0] = 0x1b;
            Adaptor_Positions[1] = 0x01;

            //绑定数据
            LeftThighSlider.Value = Proof_Positions[0];
            // Each assignment that changes a slider runs its handler while Is_Need_Change_Model is
            // true. The handler computes its angle as slider minus calibration, which is 0 when
            // the slider takes the value as given, so most joints stay at rest. The two upper-arm
            // handlers add their 70-degree offset and do turn the arms. A slider whose value does
            // not change fires no event and keeps the byte written above.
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
            // Slots 17 to 23 follow the 17 body joints. Slot 17 tilts the head, slots 18 to 20 are
            // the red, green and blue that ChangeLEDColor paints, and slots 21 to 23 only go into
            // the frame.
            Extra_Adaptor_Slider17.Value = Proof_Positions[17];//17
            Extra_Adaptor_Slider18.Value = Proof_Positions[18];//18
            Extra_Adaptor_Slider19.Value = Proof_Positions[19];//19
            Extra_Adaptor_Slider20.Value = Proof_Positions[20];//20
            Extra_Adaptor_Slider21.Value = Proof_Positions[21];//21
            Extra_Adaptor_Slider22.Value = Proof_Positions[22];//22
            Extra_Adaptor_Slider23.Value = Proof_Positions[23];//23

            _proofpositions.CopyTo(Proof_Positions, 0);
            // The stream is stored only after the calibration pass. PositionWorker has not been
            // started yet, so nothing is sent while the sliders load either way.
            iStream = Port;
            //初始化数据
            _defauts[0] = 0xFD;
            _defauts[1] = 0x08;
            // Slot n of the incoming pose goes to byte n + 2 of _defauts, after the 0xFD 0x08
            // header, which fills all 26 bytes.
            for (int i = 0; i < 24; i++)
            {
                _defauts[i + 2] = (byte)Positions[i];
            }

            Last_Block = new TextBlock();
            // From here on the handlers skip model rotation. The pose loaded below changes only
            // bytes, labels and Is_To_Write, so the figure stays in the calibration pose plus the
            // arm offsets.
            Is_Need_Change_Model = false;
            // Loading the pose to edit overwrites the calibration byte in Adaptor_Positions for
            // each slider whose value changes, so every byte ends up matching its slider. If any
            // handler ran during loading, Is_To_Write is still true afterwards, and PositionWorker
            // sends this pose on its first pass.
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
            // Brushes are captured after the LED sliders have run ChangeLEDColor. The head and
            // foot LED parts are therefore recorded with the loaded colour, and deselection
            // repaints them from the current LED sliders.
            Save_All_Brushes();

            // Set only after loading, so the handlers above did not call Select_Organ and no
            // highlight colour was saved as an original brush. From now on every slider change
            // also selects its part.
            Is_Initialized = true;
            //初始化调姿态
            Rotated_RightUpperArm(-70);
            // Mirror of the call above. LastSlider[12] ends at 70, and the arm turns by -70
            // degrees only if the calibration pass did not already apply that offset.
            Rotated_LeftUpperArm(70);

            // The loops start only after the frame, the flags and the stream are all set, so their
            // first pass works with the pose that was just loaded.
            FreeModeWorker.RunWorkerAsync();

            // Progress reporting is the only way a failed write in this worker reaches
            // PositionWorker_ProgressChanged, which then closes the window on the UI thread.
            PositionWorker = new BackgroundWorker();
            PositionWorker.WorkerReportsProgress = true;
            PositionWorker.DoWork += new DoWorkEventHandler(PositionWorker_DoWork);
            PositionWorker.ProgressChanged += PositionWorker_ProgressChanged;
            PositionWorker.RunWorkerAsync();

            // Paints the colour from the LED sliders once more after the brushes are saved. This
            // matters when those sliders kept their values during loading, because their handlers
            // then never ran ChangeLEDColor.
            ChangeLEDColor();
            // Clears the wheel target that the slider loads above left. The wheel stays idle until
            // the user picks a part.
            MovingModel = "";
        }

        //离线模式
        public PrimalPositionEditWindow(double[] Positions, double[] _proofpositions, int Speed_Value, int Delay_Value)
        {
            // In offline mode there is no stream and neither polling loop is created. Slider
            // changes still update Adaptor_Positions and Is_To_Write, but nothing reads them to
            // send.
            InitializeComponent();
            this.MouseRightButtonUp += MainWindow_MouseRightButtonUp;
            this.MouseLeftButtonUp += MainWindow_MouseLeftButtonUp;

            this.Closing += PositionEditWindow_Closing;
            // Offline there is no device, so Confirm's download step has no work. Only the
            // completion chain that closes the window is wired.
            DownloadWorker.RunWorkerCompleted += DownloadWorker_RunWorkerCompleted;
            CloseWorker.DoWork += CloseWorker_DoWork;
            CloseWorker.RunWorkerCompleted += CloseWorker_RunWorkerCompleted;

            // The calibration pose is copied only to build the frame. Is_Need_Change_Model is
            // never set here, so no slider turns the figure and the 70-degree arm offsets are not
            // applied.
            _proofpositions.CopyTo(Proof_Positions, 0);
            Is_To_Write = false;
            Is_Connected = false;
            //初始化数据
            Adaptor_Positions[0] = 0x1b;
            Adaptor_Positions[1] = 0x01;
            // Same layout as in online mode: header 0x1B 0x01, slot n at byte n + 2, and 0x00 in
            // byte 26.
            for (int i = 0; i < 24; i++)
            {
                Adaptor_Positions[i + 2] = (byte)Proof_Positions[i];
            }
            Adaptor_Positions[26] = 0x00;

            // Only the 17 joint sliders are loaded here. Sliders 17 to 23 keep the values set by
            // the layout, and Agreed_Clicked still reads all 24 sliders, so slots 17 to 23 of the
            // result come from those values.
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

            Head_TextBlock.Foreground = LeftAnkel_TextBlock.Foreground;
            Last_Block = new TextBlock();
            // Brushes are saved before Is_Initialized is set, so no highlight colour from
            // Select_Organ is stored as an original brush.
            Save_All_Brushes();

            Is_Initialized = true;
        }

        /// <summary>
        /// Raised when a USB write fails, and called when FreeModeWorker ends with an error. It
        /// drops the stream so no further writes are tried, marks the window as failed through
        /// IsError, and closes it.
        /// </summary>
        void PositionWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Both loops check iStream for null on every pass, so once this static field is null
            // neither loop writes again.
            if (iStream!=null)
            {
                iStream = null;
            }
            IsError = true;
            // Close raises Closing, which clears Is_Conntinue and ends both loops. e is never read
            // here, which is why FreeModeWorker_RunWorkerCompleted can pass null for it.
            Close();
        }

        /// <summary>
        /// Checks for work every 500 ms, so several slider changes in a row are merged into a
        /// single frame. For example, five wheel notches within one sleep produce one write that
        /// carries only the final value.
        /// </summary>
        void PositionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (Is_Conntinue)
            {
                System.Threading.Thread.Sleep(500);
                // Is_To_Write is cleared before the write, not after. A slider change made during
                // the write sets it again and is sent on the next pass. Is_Conntinue is read again
                // after the sleep, so no live frame follows a confirm made during it.
                if (Is_Conntinue && Is_To_Write == true && iStream != null && Is_Connected == true)
                {
                    Is_To_Write = false;
                    // UsbDataTransfer.DataToUSB converts the whole 27-byte frame at this point, so
                    // the frame holds the bytes as they are now. A byte changed after this waits
                    // for the next pass.
                    byte[] USB_Data = UsbDataTransfer.DataToUSB(Adaptor_Positions);
                    try
                    {
                        iStream.Write(USB_Data);

                    }
                    catch (Exception)
                    {
                        // ReportProgress moves the failure to the UI thread. The loop itself keeps
                        // running until Closing clears Is_Conntinue. In the meantime iStream is
                        // null, so the write branch is skipped.
                        PositionWorker.ReportProgress(0);
                    }
                    // Byte 26 is a one-shot value. When it holds 0x32, that value goes out in this
                    // frame only and is cleared afterwards. The clearing happens even if the write
                    // failed.
                    if (Adaptor_Positions[26] == 0x32)
                    {
                        Adaptor_Positions[26] = 0x00;
                    }
                }
            }
        }
        /// <summary>
        /// 自由模式
        /// </summary>
        private void FreeButton_Click(object sender, RoutedEventArgs e)
        {
            // The first click enters manual mode: Confirm and Cancel are disabled, and FreeCmd 1
            // tells the worker to send the enter command. The second click asks for the device's
            // pose and disables this button until the worker reports progress 4.
            if (Is_Free_Mode == false)
            {
                Is_Free_Mode = true;
                AgreeButton.IsEnabled = false;
                CancelButton.IsEnabled = false;
                FreeCmd = 1;
                // The button shows its exit label for as long as manual mode is active.
                FreeButton.Content = "退出模式";
            }
            else
            {
                // FreeCmd 2 starts the worker sequence 2, then 4, then 3: request the pose, wait
                // for the read-back, then send the exit command.
                FreeCmd = 2;
                FreeButton.IsEnabled = false;
                FreeButton.Content = "手动模式";
            }            
        }
        /// <summary>
        /// 自由模式
        /// </summary>
        private void FreeModeWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {           
            // Progress 1 means outputData holds a new 24-byte pose read back from the device.
            // Setting the sliders runs their handlers, so the pose goes into Adaptor_Positions and
            // Is_To_Write, and PositionWorker also sends it as a live frame.
            if (e.ProgressPercentage == 1)
            {
                // outputData is read here on the UI thread. The worker stores a new array in it
                // before it reports, and FreeCmd is then idle, so these values are the ones just
                // read.
                LeftThighSlider.Value = outputData[0];
                LeftLegSlider.Value = outputData[1];
                LeftAnkleSlider.Value = outputData[2];
                RightThighSlider.Value = outputData[3];
                RightLegSlider.Value = outputData[4];
                RightAnkleSlider.Value = outputData[5];
                LeftArmSlider.Value = outputData[6];
                RightArmSlider.Value = outputData[7];
                LeftBottomSlider.Value = outputData[8];
                LeftFootSlider.Value = outputData[9];
                RightBottomSlider.Value = outputData[10];
                RightFootSlider.Value = outputData[11];
                BackArmLeftSlider.Value = outputData[12];
                LeftHandSlider.Value = outputData[13];
                BackArmRightSlider.Value = outputData[14];
                RightHandSlider.Value = outputData[15];
                HeadSlider.Value = outputData[16];
                Extra_Adaptor_Slider17.Value = outputData[17];
                Extra_Adaptor_Slider18.Value = outputData[18];
                Extra_Adaptor_Slider19.Value = outputData[19];
                Extra_Adaptor_Slider20.Value = outputData[20];
                Extra_Adaptor_Slider21.Value = outputData[21];
                Extra_Adaptor_Slider22.Value = outputData[22];
                Extra_Adaptor_Slider23.Value = outputData[23];

                // The exit command is queued only after the sliders hold the read-back pose. The
                // worker sends it on one of its next 100 ms passes.
                FreeCmd = 3;
            }
            else if (e.ProgressPercentage == 4)
            {
                // Progress 4 arrives after the exit command has been sent. The buttons come back
                // and FreeCmd goes idle. Is_Free_Mode is cleared here as well as in the worker.
                AgreeButton.IsEnabled = true;
                CancelButton.IsEnabled = true;
                FreeCmd = -1;
                Is_Free_Mode = false;
                FreeButton.IsEnabled = true;
            }
        }
        /// <summary>
        /// A failed write ends FreeModeWorker. It is handled like a failed live write: the
        /// stream is dropped, IsError is set and the window closes.
        /// </summary>
        private void FreeModeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only an exception ends the worker with an error. A normal end after Is_Conntinue
            // turns false leaves e.Error null, and nothing happens.
            if (e.Error != null)
                PositionWorker_ProgressChanged(sender, null);
        }
        /// <summary>
        /// 自由模式
        /// </summary>
        private void FreeModeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The same two-byte command buffer is used for every command. Each case fills both
            // bytes before converting it with DataToUSB.
            byte[] sendData = new byte[2];//要发送的数据
            byte[] USB_Data;
            Collection<byte> checkdata = new Collection<byte>(); //回读数据存储
            int count = 0;
            int timeout = -1; //等待时长
            int timenumber = 0;
            bool Is_Read = false;
            bool Error = false;
            // Runs every 100 ms for as long as the window is open. Nothing happens unless a stream
            // exists and Is_Free_Mode is set, and only FreeCmd values 1 to 4 lead to any device
            // traffic.
            while (Is_Conntinue)
            {
                System.Threading.Thread.Sleep(100);
                if (iStream != null)
                {
                    if (Is_Free_Mode)
                    {
                        switch (FreeCmd)
                        {
                            // Enter manual mode: sends 0x02 0x08 once, then waits idle until the
                            // user clicks again.
                            case 1:
                                sendData[0] = 0x02;
                                sendData[1] = 0x08;
                                USB_Data = UsbDataTransfer.DataToUSB(sendData);
                                // This write, like those in cases 2 and 3, has no try block. A
                                // failure ends the worker, and the window then closes as an error.
                                iStream.Write(USB_Data);
                                FreeCmd = -1;
                                break;
                            // Request the pose: sends 0x02 0x0A and switches straight to state 4,
                            // so reading starts on the next pass.
                            case 2:
                                sendData[0] = 0x02;
                                sendData[1] = 0x0A;
                                USB_Data = UsbDataTransfer.DataToUSB(sendData);
                                iStream.Write(USB_Data);
                                FreeCmd = 4;
                                break;
                            // Leave manual mode: sends 0x02 0x09, clears Is_Free_Mode so that
                            // later passes stay idle, and reports 4 so the UI gives the buttons
                            // back.
                            case 3:
                                sendData[0] = 0x02;
                                sendData[1] = 0x09;
                                USB_Data = UsbDataTransfer.DataToUSB(sendData);
                                iStream.Write(USB_Data);
                                FreeCmd = -1;
                                Is_Free_Mode = false;
                                FreeModeWorker.ReportProgress(4);
                                break;
                            case 4:
                                //如果收到关闭自由模式命令
                                timeout = 0;
                                timenumber = 0;
                                // Waits another 50 ms before each read attempt, so each try in
                                // this state takes at least 150 ms including the 100 ms loop
                                // sleep.
                                System.Threading.Thread.Sleep(50);
                                // A fresh 64-byte buffer is allocated for every read attempt.
                                byte[] Report = new byte[64];
                                try
                                {
                                    iStream.Read(Report, 0, 64);
                                }
                                catch (Exception)
                                {
                                    // A failed read leaves FreeCmd at 4, so the next pass tries
                                    // again. Unlike a failed write, it does not end the worker.
                                    Is_Read = false;
                                    break;
                                }

                                // UsbDataTransfer.USBToData turns the report into payload bytes.
                                // Only a 26-byte result counts as the pose reply; any other length
                                // keeps FreeCmd at 4, and the read is tried again.
                                byte[] Read_Data = UsbDataTransfer.USBToData(Report);

                                if (Read_Data.Length == 26)
                                {
                                    Is_Read = true;
                                    Error = true;
                                    //转数据
                                    outputData = new byte[24];
                                    Read_Data.Skip(2).ToArray().CopyTo(outputData, 0);
                                    // Is_Read was set to true just above, so this reports 1. The
                                    // UI handler then sets the sliders and queues the exit
                                    // command.
                                    FreeModeWorker.ReportProgress(Is_Read ? 1 : 2);
                                    checkdata.Clear();
                                    Error = false;
                                    // FreeCmd goes idle here. The progress-1 handler sets it to 3
                                    // when it runs on the UI thread.
                                    FreeCmd = -1;
                                    timeout = -1;
                                    Is_Read = false;
                                }
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region 事件
        //右臂调整
        private void RightArmRotated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Right shoulder: the model angle is the slider value minus the calibration value.
            // Example: calibration 90 and slider 100 give Degree 10; with LastSlider[7] at 0,
            // Rotated_RightShoulder turns the arm by 0 - 10 = -10 degrees about X.
            if (Is_Need_Change_Model == true)
            {
                Rotated_RightShoulder(RightArmSlider.Value - Proof_Positions[7]);
            }
            // Skipped during loading, so the brushes saved at the end of the constructor are the
            // real colours. After loading, every change selects this part again, which highlights
            // it and makes it the wheel target.
            if (Is_Initialized == true)
            {
                Select_Organ("Shoulder_Right");
            }
            int p = (int)RightArmSlider.Value;
            // Slot 7 goes to byte 9 of the live frame, always at slot + 2. The cast drops the
            // fraction, so 100.6 is sent as 100.
            Adaptor_Positions[9] = (byte)RightArmSlider.Value;
            // PositionWorker sends the whole frame on its next 500 ms pass and then clears this
            // flag.
            Is_To_Write = true;
            // The label can be null if the event fires before the label has been created, so it is
            // only updated when present.
            if (Num_Label_RightShoulder != null)
            { Num_Label_RightShoulder.Text = p.ToString(); }


            Is_Move_Model = true;
            // The wheel now steps this slider. The name must match a branch in MoveModel, which
            // uses names without the underscore used by Select_Organ.
            MovingModel = "ShoulderRight";
        }

        //右臂大臂调整
        private void RightBackArmRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Right upper arm: Degree is slider minus calibration minus 70, so at the
                // calibration value it is -70, the offset the constructor applies. Example:
                // calibration 120 and slider 130 give Degree -60; starting from LastSlider[14] =
                // -70, the increment is -70 - (-60) = -10 degrees about Z.
                Rotated_RightUpperArm(BackArmRightSlider.Value - Proof_Positions[14] - 70);
            }
            int p = (int)BackArmRightSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Arm_Right");
            }
            // Slot 14 goes to byte 16.
            Adaptor_Positions[16] = (byte)BackArmRightSlider.Value;
            Is_To_Write = true;
            if (Num_Label_RightUpperArm != null)
            {
                Num_Label_RightUpperArm.Text = p.ToString();
            }
            Is_Move_Model = true;
            MovingModel = "ArmRight";
        }

        //右手调整
        private void RightHandRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Right hand: the sign is reversed, and Degree is calibration minus slider.
                // Example: calibration 100 and slider 110 give -10; starting from 0, the hand
                // turns by 0 - (-10) = +10 degrees about Y.
                Rotated_RightHand(Proof_Positions[15] - RightHandSlider.Value);
            }
            int p = (int)RightHandSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Hand_Right");
            }
            // Slot 15 goes to byte 17.
            Adaptor_Positions[17] = (byte)RightHandSlider.Value;
            Is_To_Write = true;
            if (Num_Label_RightHand != null)
            {
                Num_Label_RightHand.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "HandRight";
        }

        //左臂调整
        private void LeftArmRotated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Left shoulder uses the same sign as the right one, slider minus calibration.
                // Both turn about the same X-axis line through y 298.693 and z -33.174.
                Rotated_LeftShoulder(LeftArmSlider.Value - Proof_Positions[6]);
            }
            int p = (int)LeftArmSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Shoulder_Left");
            }
            // Slot 6 goes to byte 8. The truncated integer p is stored, which gives the same byte
            // as casting the slider value.
            Adaptor_Positions[8] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_LeftShoulder != null)
            { Num_Label_LeftShoulder.Text = p.ToString(); }

            Is_Move_Model = true;
            MovingModel = "ShoulderLeft";
        }
        //左臂大臂调整
        private void LeftBackArmRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Left upper arm adds 70 where the right one subtracts it, so at the calibration
                // value it sits at +70. This matches the constructor's Rotated_LeftUpperArm(70).
                Rotated_LeftUpperArm(BackArmLeftSlider.Value - Proof_Positions[12] + 70);
            }
            int p = (int)BackArmLeftSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Arm_Left");
            }
            // Slot 12 goes to byte 14.
            Adaptor_Positions[14] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_LeftUpperArm != null)
            {
                Num_Label_LeftUpperArm.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "ArmLeft";
        }

        //左手调整
        private void LeftHandRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Left hand uses calibration minus slider, the same sign as the right hand.
                Rotated_LeftHand(Proof_Positions[13] - LeftHandSlider.Value);
            }
            int p = (int)LeftHandSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Hand_Left");
            }
            // Slot 13 goes to byte 15.
            Adaptor_Positions[15] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_LeftHand != null)
            {
                Num_Label_LeftHand.Text = p.ToString();
            }
            Is_Move_Model = true;
            MovingModel = "HandLeft";
        }

        //右胯调整
        private void RightBottomRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Right hip uses calibration minus slider. Rotated_RightBottom turns all eight
                // right-leg meshes about Z, because the hip is the root of that chain.
                Rotated_RightBottom(Proof_Positions[10] - RightBottomSlider.Value);
            }
            int p = (int)RightBottomSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Bottom_Right");
            }
            // Slot 10 goes to byte 12.
            Adaptor_Positions[12] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_RightButtom != null)
            {
                Num_Label_RightButtom.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "BottomRight";
        }

        //右大腿调整
        private void RightThighRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // The right thigh is the only leg joint that uses slider minus calibration. Every
                // other leg joint, including the left thigh, uses calibration minus slider.
                Rotated_RightThigh(RightThighSlider.Value - Proof_Positions[3]);
            }
            int p = (int)RightThighSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Thigh_Right");
            }
            // Slot 3 goes to byte 5.
            Adaptor_Positions[5] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_RightThigh != null)
            {
                Num_Label_RightThigh.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "ThighRight";
        }
        //右小腿调整
        private void RightLegRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Right lower leg: calibration minus slider. The lower leg, ankle and foot meshes
                // turn about X at height 120.443.
                Rotated_RightLeg(Proof_Positions[4] - RightLegSlider.Value);
            }
            int p = (int)RightLegSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Leg_Right");
            }
            // Slot 4 goes to byte 6.
            Adaptor_Positions[6] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_RightLeg != null)
            {
                Num_Label_RightLeg.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "LegRight";
        }

        //右脚踝调整
        private void RightAnkleRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Right ankle: calibration minus slider. Rotated_RightAnkle puts the hip, thigh
                // and lower leg back to 0 before it turns the ankle and foot.
                Rotated_RightAnkle(Proof_Positions[5] - RightAnkleSlider.Value);
            }
            int p = (int)RightAnkleSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Ankel_Right");
            }
            // Slot 5 goes to byte 7.
            Adaptor_Positions[7] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_RightAnkel != null)
            {
                Num_Label_RightAnkel.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "AnkelRight";
        }
        //右脚掌调整
        private void RightFootRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Right foot: calibration minus slider. Apart from the hip, the foot is the only
                // leg joint that turns about Z.
                Rotated_RightFoot(Proof_Positions[11] - RightFootSlider.Value);
            }
            int p = (int)RightFootSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Foot_Right");
            }
            // Slot 11 goes to byte 13.
            Adaptor_Positions[13] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_RightFoot != null)
            {
                Num_Label_RightFoot.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "FootRight";
        }

        //左胯调整
        private void LeftBottomRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Left hip: calibration minus slider, the same sign as the right hip. The pivot is
                // at x +34 instead of -34, and both turn about Z.
                Rotated_LeftBottom(Proof_Positions[8] - LeftBottomSlider.Value);
            }
            int p = (int)LeftBottomSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Bottom_Left");
            }
            // Slot 8 goes to byte 10.
            Adaptor_Positions[10] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_LeftButtom != null)
            {
                Num_Label_LeftButtom.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "BottomLeft";
        }

        //左大腿调整
        private void LeftThighRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Left thigh: calibration minus slider, the opposite sign to the right thigh.
                // Example: with both sliders 10 above calibration, the left thigh gets Degree -10
                // and the right thigh gets +10.
                Rotated_LeftThigh(Proof_Positions[0] - LeftThighSlider.Value);
            }
            int p = (int)LeftThighSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Thigh_Left");
            }
            // Slot 0 goes to byte 2, the first pose byte after the header.
            Adaptor_Positions[2] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_LeftThigh != null)
            {
                Num_Label_LeftThigh.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "ThighLeft";
        }
        //左小腿调整
        private void LeftLegRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Left lower leg: calibration minus slider.
                Rotated_LeftLeg(Proof_Positions[1] - LeftLegSlider.Value);
            }
            int p = (int)LeftLegSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Leg_Left");
            }
            // Slot 1 goes to byte 3.
            Adaptor_Positions[3] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_LeftLeg != null)
            {
                Num_Label_LeftLeg.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "LegLeft";
        }
        //左脚踝调整
        private void LeftAnkleRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Left ankle: calibration minus slider.
                Rotated_LeftAnkle(Proof_Positions[2] - LeftAnkleSlider.Value);
            }
            int p = (int)LeftAnkleSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Ankel_Left");
            }
            // Slot 2 goes to byte 4.
            Adaptor_Positions[4] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_LeftAnkel != null)
            {
                Num_Label_LeftAnkel.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "AnkelLeft";
        }

        //左脚掌调整
        private void LeftFootRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Left foot: calibration minus slider.
                Rotated_LeftFoot(Proof_Positions[9] - LeftFootSlider.Value);
            }
            int p = (int)LeftFootSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Foot_Left");
            }
            // Slot 9 goes to byte 11.
            Adaptor_Positions[11] = (byte)p;
            Is_To_Write = true;
            if (Num_Label_LeftFoot != null)
            {
                Num_Label_LeftFoot.Text = p.ToString();
            }

            Is_Move_Model = true;
            MovingModel = "FootLeft";
        }
        //脑袋调整
        private void HeadRoatated(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                // Head turn: slider minus calibration, about the vertical Y axis.
                Rotated_Head(HeadSlider.Value - Proof_Positions[16]);
            }
            int p = (int)HeadSlider.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Head");
            }
            // Slot 16 goes to byte 18.
            Adaptor_Positions[18] = (byte)p;
            if (Num_Label_Head != null)
            {
                Num_Label_Head.Text = p.ToString();
            }
            Is_To_Write = true;
            Is_Move_Model = true;
            MovingModel = "Head";
        }

        //监听相机移动事件
        private void Viewport_MouseRightButtonDown_handler(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops it from routing further. The start point is taken
            // relative to the window, which is the same reference Gird_MouseMoveEventHandler later
            // passes to MoveCamera.
            e.Handled = true;
            Is_Move_Camera = true;
            this.Cursor = Cursors.SizeAll;
            LastCursorPosition = Mouse.GetPosition(this);
        }
        //监听点击器官事件
        private void Viewport_MouseLeftButtonDown_handler(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            // Hit testing uses coordinates relative to ModelView. HitTestDown is called for each
            // result and stops at the first one that is a known part.
            Point p = Mouse.GetPosition(ModelView);
            LastMat.Brush = LastBrush;
            VisualTreeHelper.HitTest(ModelView, null, new HitTestResultCallback(HitTestDown), new PointHitTestParameters(p));
        }

        private void Viewport_MouseLeftButtonUp_handler(object sender, MouseButtonEventArgs e)
        {

        }
        //监听鼠标弹出事件
        private void Viewport_MouseRightButtonUp_handler(object sender, MouseButtonEventArgs e)
        {
            // Only a drag that is in progress is ended here, and only then is the event marked
            // handled. Other right-button releases keep routing.
            if (Is_Move_Camera)
            {
                e.Handled = true;
                Is_Move_Camera = false;
                this.Cursor = Cursors.Arrow;

            }
        }
        //监听鼠标移动
        private void Gird_MouseMoveEventHandler(object sender, MouseEventArgs e)
        {
            // Every mouse move over the grid is marked handled, but the camera moves only during a
            // right-button drag.
            e.Handled = true;
            Point p = Mouse.GetPosition(this);
            if (Is_Move_Camera == true)
            {
                MoveCamera(p);
            }
        }
        //监听鼠标弹出
        private void Grid_MouseRightButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            // Same release logic as the viewport handler, for a release over the grid outside the
            // viewport.
            if (Is_Move_Camera == true)
            {
                Is_Move_Camera = false;
                this.Cursor = Cursors.Arrow;
                e.Handled = true;
            }
        }
        //监听鼠标弹出主窗体
        private void MainWindow_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The window-level release ends a drag that finishes outside the grid. It is attached
            // in both constructors.
            if (Is_Move_Camera)
            {
                e.Handled = true;
                Is_Move_Camera = false;
                this.Cursor = Cursors.Arrow;
            }
        }
        private void MainWindow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Any left-button release in the window turns wheel control on, even before a part has
            // been chosen. With MovingModel still empty, MoveModel then returns without changing
            // anything.
            e.Handled = true;
            Is_Move_Model = true;
        }
        //点击确定按钮
        private void Agreed_Clicked(object sender, RoutedEventArgs e)
        {
            // Clearing the shared flag first makes both polling loops end on their next pass. The
            // flag is static, so any other open window's loops stop too. In offline mode there are
            // no loops.
            Is_Conntinue = false;

            // The confirm frame starts with the header 0x1A 0x03, followed by the 24 slider values
            // in slot order. It is read from the sliders, not from Adaptor_Positions, so every
            // value is included even if its handler never ran.
            OutputData[0] = 0x1A;
            OutputData[1] = 0x03;
            OutputData[2] = (byte)this.LeftThighSlider.Value;
            OutputData[3] = (byte)this.LeftLegSlider.Value;
            OutputData[4] = (byte)this.LeftAnkleSlider.Value;
            OutputData[5] = (byte)this.RightThighSlider.Value;
            OutputData[6] = (byte)this.RightLegSlider.Value;
            OutputData[7] = (byte)this.RightAnkleSlider.Value;
            OutputData[8] = (byte)this.LeftArmSlider.Value;
            OutputData[9] = (byte)this.RightArmSlider.Value;
            OutputData[10] = (byte)this.LeftBottomSlider.Value;
            OutputData[11] = (byte)this.LeftFootSlider.Value;
            OutputData[12] = (byte)this.RightBottomSlider.Value;
            OutputData[13] = (byte)this.RightFootSlider.Value;
            OutputData[14] = (byte)this.BackArmLeftSlider.Value;
            OutputData[15] = (byte)this.LeftHandSlider.Value;
            OutputData[16] = (byte)this.BackArmRightSlider.Value;
            OutputData[17] = (byte)this.RightHandSlider.Value;
            OutputData[18] = (byte)this.HeadSlider.Value;
            OutputData[19] = (byte)this.Extra_Adaptor_Slider17.Value;
            OutputData[20] = (byte)this.Extra_Adaptor_Slider18.Value;
            OutputData[21] = (byte)this.Extra_Adaptor_Slider19.Value;
            OutputData[22] = (byte)this.Extra_Adaptor_Slider20.Value;
            OutputData[23] = (byte)this.Extra_Adaptor_Slider21.Value;
            OutputData[24] = (byte)this.Extra_Adaptor_Slider22.Value;
            OutputData[25] = (byte)this.Extra_Adaptor_Slider23.Value;

            // Slot i of the result is byte i + 2, read back after the cast, so the caller gets
            // whole numbers from 0 to 255. In online mode this writes into the caller's
            // _proofpositions array.
            for (int i=0;i<24 ;i++ )
            {
                this.Downloaded_Primal_Positions[i] = OutputData[i + 2];
            }

            // Starts the chain in which the download completes, CloseWorker waits and the window
            // closes. In online mode the frame is written first.
            DownloadWorker.RunWorkerAsync();

            this.TitleText.Text = "下载中，请稍候";
            // Disabling the whole window blocks all input, including a second confirm click that
            // would restart a busy worker, until the window closes.
            this.IsEnabled = false;
        }

        /// <summary>
        /// 线程1,用于主动下载动作姿态
        /// </summary>
        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and reads only OutputData, which was filled before the
            // worker started. A write error ends the worker and reaches its completion handler.
            byte[] sendData = UsbDataTransfer.DataToUSB(OutputData.Take(26).ToArray());
            iStream.Write(sendData);
            // Holds the worker for 50 ms after the write returns, which delays the close by that
            // amount.
            System.Threading.Thread.Sleep(50);
        }
        /// <summary>
        /// 线程2执行完成退出窗体
        /// </summary>
        private void CloseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread because CloseWorker was started from a handler on that thread.
            this.Close();
        }
        /// <summary>
        /// 线程2，等待后关闭窗体
        /// </summary>
        private void CloseWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Another 50 ms, so in online mode a confirm takes at least 100 ms from click to
            // close.
            System.Threading.Thread.Sleep(50);
        }

        //取消
        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            // Cancel leaves Adaptor_Positions and Downloaded_Primal_Positions as they are. Live
            // frames already sent to the device are not undone. The caller tells cancel apart from
            // confirm by Is_Window_Canceled.
            Is_Conntinue = false;
            Is_Window_Canceled = true;
            this.Close();
        }

        private void PositionEditWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // However the window closes, both workers stop on their next pass.
            Is_Conntinue = false;

        }

        //监听主体移动
        private void ModelView_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The integer division means one standard 120-unit wheel notch is one slider step, and
            // any delta smaller than 120 gives 0. Example: a delta of -240 gives -2 steps.
            if (Is_Move_Model)
            {
                MoveModel(e.Delta / 120);
            }
        }


        //重置相机
        private void ResetCamera_Click(object sender, RoutedEventArgs e)
        {
            // Puts the camera at (0, 0, 680) looking along -Z. The orbit centre (0, 0, -15) used
            // by MoveCamera is then straight ahead.
            PerspectiveCamera myCam
                = ModelView.Camera as PerspectiveCamera;
            myCam.Position = new Point3D(0, 0, 680);
            myCam.LookDirection = new Vector3D(0, 0, -1);

        }

        //重置相机调整
        private void Reset_Clicked(object sender, MouseButtonEventArgs e)
        {
            // Same reset as ResetCamera_Click, but bound to a mouse-button event instead of a
            // button click.
            PerspectiveCamera myCam
                = ModelView.Camera as PerspectiveCamera;
            myCam.Position = new Point3D(0, 0, 680);
            myCam.LookDirection = new Vector3D(0, 0, -1);
        }
        private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)

        {
            // A failed confirm write closes the window as failed, not as a finished download.
            IsError = e.Error != null;

            // The window closes through CloseWorker, so it shuts after an extra 50 ms and on the
            // UI thread.
            this.CloseWorker.RunWorkerAsync();

        }
        /// <summary>
        /// Head tilt (slot 17): Degree is slider minus calibration. Rotated_HeadPitch turns the
        /// upper head meshes about X.
        /// </summary>
        private void Extra_Adaptor_Slider17_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Need_Change_Model == true)
            {
                Rotated_HeadPitch(Extra_Adaptor_Slider17.Value - Proof_Positions[17]);
            }
            int p = (int)Extra_Adaptor_Slider17.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Head2");
            }
            // Slot 17 goes to byte 19.
            Adaptor_Positions[19] = (byte)p;
            if (Num_Label_Extra_Adaptor17 != null)
            {
                Num_Label_Extra_Adaptor17.Text = p.ToString();
            }
            Is_To_Write = true;
            Is_Move_Model = true;
            // MovingModel must be "Head2" for the wheel to step this slider. Select_Organ sets the
            // same name for the Extra_Adaptor17 label.
            MovingModel = "Head2";
        }

        /// <summary>
        /// Red (slot 18): no model part turns. Instead ChangeLEDColor repaints the coloured meshes
        /// from all three colour sliders.
        /// </summary>
        private void Extra_Adaptor_Slider18_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            int p = (int)Extra_Adaptor_Slider18.Value;
            if (Is_Initialized == true)
            {
                Select_Organ("Red");
            }
            // Slot 18 goes to byte 20.
            Adaptor_Positions[20] = (byte)p;
            if (Num_Label_Extra_Adaptor18 != null)
            {
                Num_Label_Extra_Adaptor18.Text = p.ToString();
            }

            // Once Is_Initialized is true, Select_Organ above has already repainted through
            // Reset_All_Brushes. This call also covers the loading phase, when Select_Organ is
            // skipped.
            ChangeLEDColor();
            Is_To_Write = true;
            // MovingModel is not set here. It becomes "Red" only when Select_Organ ran above, so
            // during loading the wheel target stays as it was.
            Is_Move_Model = true;
        }

        /// <summary>
        /// Green (slot 19) goes to byte 21 and repaints like red. Unlike the red handler, it leaves
        /// Is_Move_Model and MovingModel to Select_Organ.
        /// </summary>
        private void Extra_Adaptor_Slider19_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Initialized == true)
            {
                Select_Organ("Green");
            }
            Num_Label_Extra_Adaptor19.Text = ((int)Extra_Adaptor_Slider19.Value).ToString();
            Adaptor_Positions[21] = (byte)Extra_Adaptor_Slider19.Value;
            ChangeLEDColor();
            Is_To_Write = true;
        }

        /// <summary>
        /// Blue (slot 20) goes to byte 22 and follows the same pattern as green.
        /// </summary>
        private void Extra_Adaptor_Slider20_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Is_Initialized == true)
            {
                Select_Organ("Blue");
            }
            Num_Label_Extra_Adaptor20.Text = ((int)Extra_Adaptor_Slider20.Value).ToString();
            Adaptor_Positions[22] = (byte)Extra_Adaptor_Slider20.Value;
            ChangeLEDColor();
            Is_To_Write = true;
        }

        /// <summary>
        /// Slots 21 to 23 have no model part and no wheel target. This handler only moves the label
        /// highlight and writes the byte. Example: with Head_TextBlock in DarkRed and this label in
        /// its normal brush, the head label takes that normal brush and this label turns DarkRed.
        /// </summary>
        private void Extra_Adaptor_Slider21_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Last_Block != null && Last_Block != Extra_Adaptor21)
            {
                Last_Block.Foreground = Extra_Adaptor21.Foreground;
            }
            Extra_Adaptor21.Foreground = System.Windows.Media.Brushes.DarkRed;
            Last_Block = Extra_Adaptor21;
            Num_Label_Extra_Adaptor21.Text = ((int)Extra_Adaptor_Slider21.Value).ToString();
            // Slot 21 goes to byte 23.
            Adaptor_Positions[23] = (byte)Extra_Adaptor_Slider21.Value;
            Is_To_Write = true;
        }

        /// <summary>
        /// Same highlight handover as slider 21. Select_Organ is not called, so the 3D highlight
        /// and MovingModel stay from the last selection.
        /// </summary>
        private void Extra_Adaptor_Slider22_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Last_Block != null && Last_Block != Extra_Adaptor22)
            {
                Last_Block.Foreground = Extra_Adaptor22.Foreground;
            }
            Extra_Adaptor22.Foreground = System.Windows.Media.Brushes.DarkRed;
            Last_Block = Extra_Adaptor22;
            Num_Label_Extra_Adaptor22.Text = ((int)Extra_Adaptor_Slider22.Value).ToString();
            // Slot 22 goes to byte 24.
            Adaptor_Positions[24] = (byte)Extra_Adaptor_Slider22.Value;
            Is_To_Write = true;
        }

        /// <summary>
        /// Same highlight handover as sliders 21 and 22, for slot 23.
        /// </summary>
        private void Extra_Adaptor_Slider23_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Last_Block != null && Last_Block != Extra_Adaptor23)
            {
                Last_Block.Foreground = Extra_Adaptor23.Foreground;
            }
            Extra_Adaptor23.Foreground = System.Windows.Media.Brushes.DarkRed;
            Last_Block = Extra_Adaptor23;
            Num_Label_Extra_Adaptor23.Text = ((int)Extra_Adaptor_Slider23.Value).ToString();
            // Slot 23 goes to byte 25, the last pose byte. Byte 26 after it is the one-shot byte
            // that PositionWorker clears.
            Adaptor_Positions[25] = (byte)Extra_Adaptor_Slider23.Value;
            Is_To_Write = true;
        }

        #endregion

        #region 鼠标与舵机正相关
        private void LeftThigh_TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking a label selects the same part as clicking its mesh. No slider changes, so
            // no new frame is queued.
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

        private void Extra_Adaptor17_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Extra_Adaptor17 selects "Head2", which highlights the same nine head meshes as
            // "Head" but points the wheel at the head-tilt slider.
            Select_Organ("Head2");
        }

        private void Extra_Adaptor18_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The three colour labels only choose a wheel target and a label highlight.
            // Select_Organ highlights no mesh for them.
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

        #endregion
        #region 模型旋转函数
        //右大臂
        private void Rotated_RightUpperArm(double Degree)
        {
            // Each Rotated_ method keeps the last applied angle of its joint in LastSlider and
            // turns by old minus new. Example: going from 0 to -70 turns by +70. A joint is moved
            // only by these differences, so LastSlider must always match what the meshes show.
            double Increment_Degree = LastSlider[14] - Degree;
            // An equal angle means nothing to do, so resetting a joint already at 0 is a no-op.
            if (Increment_Degree == 0)
            {

            }
            else
            {
                // Matrix3D.RotateAt adds the new rotation after the existing transform, in world
                // space, and this joint's pivot is given for the mesh's rest pose. So the shoulder
                // (slot 7) goes back to 0 first, then the upper arm turns about its rest pivot,
                // then the shoulder is turned back to its saved angle.
                double Old_7 = LastSlider[7];

                Rotated_RightShoulder(0);


                // The upper arm turns about the Z axis through (-74.650, 298.693). The pivot's z
                // is 0 because z plays no part in a turn about Z. The two hand meshes turn with
                // the arm.
                Matrix3D mm1 = armr00_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-74.650, 298.693, 0.000)
                    // The point of rotation.
                    );

                // Matrix3D is a struct, so mm1 is a copy. The rotated copy must be assigned back,
                // or the mesh does not move.
                armr00_Matrix.Matrix = mm1;
                Matrix3D mm2 = armr01_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-74.650, 298.693, 0.000)
                    // The point of rotation.
                    );

                armr01_Matrix.Matrix = mm2;
                Matrix3D mm3 = handr00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-74.650, 298.693, 0.000)
                    // The point of rotation.
                    );
                handr00_Matrix.Matrix = mm3;
                Matrix3D mm4 = handr01_Matrix.Matrix;
                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-74.650, 298.693, 0.000)
                    // The point of rotation.
                    );

                handr01_Matrix.Matrix = mm4;
                // Restoring the shoulder to its saved angle turns the shoulder and the whole arm,
                // including the meshes just rotated, back into place.
                Rotated_RightShoulder(Old_7);

                // The new angle is recorded last, so LastSlider[14] matches what the meshes now
                // show.
                LastSlider[14] = Degree;
            }

        }


        //右肘部
        private void Rotated_RightHand(double Degree)
        {

            // The hand's ancestors are the shoulder (slot 7) and the upper arm (slot 14). Only the
            // two hand meshes turn, about the Y axis through x -142.650, z -33.174; y is 0 because
            // it plays no part in a turn about Y.
            double Increment_Degree = LastSlider[15] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                // Both ancestors go back to 0, the farther one (slot 7) before the nearer one
                // (slot 14). They are restored in the opposite order, so each parent pivot is
                // evaluated in its own rest frame.
                double Old_7 = LastSlider[7];
                double Old_14 = LastSlider[14];
                Rotated_RightShoulder(0);
                Rotated_RightUpperArm(0);

                Matrix3D mm3 = handr00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-142.650, 0, -33.174)
                    // The point of rotation.
                    );
                handr00_Matrix.Matrix = mm3;
                Matrix3D mm4 = handr01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-142.650, 0, -33.174)
                    // The point of rotation.
                    );
                handr01_Matrix.Matrix = mm4;

                Rotated_RightUpperArm(Old_14);
                Rotated_RightShoulder(Old_7);

                LastSlider[15] = Degree;
            }

        }


        //头部左右
        private void Rotated_Head(double Degree)
        {
            // The head turn has no ancestor joint, so it rotates the nine head meshes directly
            // about the Y axis through x -0.003, z -32.671. Example: Degree 15 with LastSlider[16]
            // at 0 turns them by -15 degrees.
            double Increment_Degree = LastSlider[16] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {

                Matrix3D mm1 = head00_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head00_Matrix.Matrix = mm1;
                Matrix3D mm2 = head01_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head01_Matrix.Matrix = mm2;
                Matrix3D mm3 = head02_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head02_Matrix.Matrix = mm3;
                Matrix3D mm4 = head03_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head03_Matrix.Matrix = mm4;
                Matrix3D mm5 = head04_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head04_Matrix.Matrix = mm5;

                Matrix3D mm6 = head05_Matrix.Matrix;

                mm6.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head05_Matrix.Matrix = mm6;
                Matrix3D mm7 = head06_Matrix.Matrix;

                mm7.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head06_Matrix.Matrix = mm7;
                Matrix3D mm8 = head07_Matrix.Matrix;

                mm8.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head07_Matrix.Matrix = mm8;
                Matrix3D mm9 = head08_Matrix.Matrix;

                mm9.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(-0.003, 0, -32.671)
                    // The point of rotation.
                    );
                head08_Matrix.Matrix = mm9;
                LastSlider[16] = Degree;
            }

        }


        //头部俯仰
        private void Rotated_HeadPitch(double Degree)
        {

            // The tilt is applied beneath the turn. First the turn (slot 16) goes back to 0, then
            // head00 to head06 tilt about X through y 365.093, z -32.683, and then the turn is
            // applied again. head07 and head08 do not tilt, so they follow the turn only.
            double Increment_Degree = LastSlider[17] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_16 = LastSlider[16];
                Rotated_Head(0);


                Matrix3D mm3 = head00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0.000, 365.093, -32.683)
                    // The point of rotation.
                    );
                head00_Matrix.Matrix = mm3;
                Matrix3D mm4 = head01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0.000, 365.093, -32.683)
                    // The point of rotation.
                    );
                head01_Matrix.Matrix = mm4;

                Matrix3D mm5 = head02_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0.000, 365.093, -32.683)
                    // The point of rotation.
                    );
                head02_Matrix.Matrix = mm5;
                Matrix3D mm6 = head03_Matrix.Matrix;

                mm6.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0.000, 365.093, -32.683)
                    // The point of rotation.
                    );
                head03_Matrix.Matrix = mm6;
                Matrix3D mm7 = head04_Matrix.Matrix;

                mm7.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0.000, 365.093, -32.683)
                    // The point of rotation.
                    );
                head04_Matrix.Matrix = mm7;
                Matrix3D mm8 = head05_Matrix.Matrix;

                mm8.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0.000, 365.093, -32.683)
                    // The point of rotation.
                    );
                head05_Matrix.Matrix = mm8;
                Matrix3D mm9 = head06_Matrix.Matrix;

                mm9.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0.000, 365.093, -32.683)
                    // The point of rotation.
                    );
                head06_Matrix.Matrix = mm9;


                // Applying the turn again rotates all nine head meshes and carries the tilted ones
                // along.
                Rotated_Head(Old_16);

                LastSlider[17] = Degree;
            }

        }
        //右胯
        private void Rotated_RightBottom(double Degree)
        {
            // The right hip is the root of the right-leg chain (hip 10, thigh 3, lower leg 4,
            // ankle 5, foot 11), so it resets nothing. All eight right-leg meshes turn about Z
            // through (-34, 218.193).
            double Increment_Degree = LastSlider[10] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {


                Matrix3D mm1 = bottomr_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                bottomr_Matrix.Matrix = mm1;
                Matrix3D mm2 = thighr_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                thighr_Matrix.Matrix = mm2;
                Matrix3D mm3 = legr00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                legr00_Matrix.Matrix = mm3;
                Matrix3D mm4 = legr01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                legr01_Matrix.Matrix = mm4;
                Matrix3D mm5 = ankelr_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                ankelr_Matrix.Matrix = mm5;

                Matrix3D mm6 = footr00_Matrix.Matrix;

                mm6.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                footr00_Matrix.Matrix = mm6;
                Matrix3D mm7 = footr01_Matrix.Matrix;

                mm7.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                footr01_Matrix.Matrix = mm7;

                Matrix3D mm8 = footr02_Matrix.Matrix;

                mm8.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                footr02_Matrix.Matrix = mm8;

                LastSlider[10] = Degree;
            }

        }


        //右足掌
        private void Rotated_RightFoot(double Degree)
        {

            // The foot is the tip of the right-leg chain. All four ancestors go to 0 before the
            // three foot meshes turn about Z through (-22.008, 25.114), and they are restored from
            // the ankle back to the hip afterwards.
            double Increment_Degree = LastSlider[11] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_10 = LastSlider[10];
                double Old_3 = LastSlider[3];
                double Old_4 = LastSlider[4];
                double Old_5 = LastSlider[5];
                // Each Rotated_ call resets its own ancestors internally. Once the hip is at 0,
                // the resets inside the thigh, lower-leg and ankle calls find an increment of 0
                // and do no extra work.
                Rotated_RightBottom(0);
                Rotated_RightThigh(0);
                Rotated_RightLeg(0);
                Rotated_RightAnkle(0);

                Matrix3D mm1 = footr00_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-22.008, 25.114, 0.000)
                    // The point of rotation.
                    );
                footr00_Matrix.Matrix = mm1;
                Matrix3D mm2 = footr01_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-22.008, 25.114, 0.000)
                    // The point of rotation.
                    );
                footr01_Matrix.Matrix = mm2;
                Matrix3D mm3 = footr02_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(-22.008, 25.114, 0.000)
                    // The point of rotation.
                    );
                footr02_Matrix.Matrix = mm3;
                Rotated_RightAnkle(Old_5);
                Rotated_RightLeg(Old_4);
                Rotated_RightThigh(Old_3);
                Rotated_RightBottom(Old_10);
                LastSlider[11] = Degree;
            }

        }


        //左大臂
        private void Rotated_LeftUpperArm(double Degree)
        {

            // Mirror of Rotated_RightUpperArm: the ancestor is shoulder slot 6, the pivot is at x
            // +74.650 instead of -74.650, and the axis is the same Z axis. Example: the
            // constructor's call with 70 from LastSlider[12] = 0 turns the left arm by -70
            // degrees.
            double Increment_Degree = LastSlider[12] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_6 = LastSlider[6];

                Rotated_LeftShoulder(0);


                Matrix3D mm1 = arml00_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(74.650, 298.693, 0.000)
                    // The point of rotation.
                    );

                arml00_Matrix.Matrix = mm1;
                Matrix3D mm2 = arml01_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(74.650, 298.693, 0.000)
                    // The point of rotation.
                    );

                arml01_Matrix.Matrix = mm2;
                Matrix3D mm3 = handl00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(74.650, 298.693, 0.000)
                    // The point of rotation.
                    );
                handl00_Matrix.Matrix = mm3;
                Matrix3D mm4 = handl01_Matrix.Matrix;
                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(74.650, 298.693, 0.000)
                    // The point of rotation.
                    );

                handl01_Matrix.Matrix = mm4;
                Rotated_LeftShoulder(Old_6);

                LastSlider[12] = Degree;
            }

        }


        //左手
        private void Rotated_LeftHand(double Degree)
        {

            // Mirror of Rotated_RightHand, with ancestor slots 6 and 12 and the pivot at x
            // +142.650. Both saved angles are read before any reset, because each reset writes 0
            // into LastSlider.
            double Increment_Degree = LastSlider[13] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_12 = LastSlider[12];
                double Old_6 = LastSlider[6];
                Rotated_LeftShoulder(0);
                Rotated_LeftUpperArm(0);

                Matrix3D mm3 = handl00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(142.650, 0, -33.174)
                    // The point of rotation.
                    );
                handl00_Matrix.Matrix = mm3;

                Matrix3D mm4 = handl01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 1, 0), Increment_Degree
                    ), new Point3D(142.650, 0, -33.174)
                    // The point of rotation.
                    );
                handl01_Matrix.Matrix = mm4;
                Rotated_LeftUpperArm(Old_12);
                Rotated_LeftShoulder(Old_6);
                LastSlider[13] = Degree;
            }

        }

        //右脚踝
        private void Rotated_RightAnkle(double Degree)
        {
            // The ankle's ancestors are the hip, thigh and lower leg. The ankle and the three foot
            // meshes tilt about X through y 56.096, z -30.587, the same pivot line as the left
            // ankle, because x plays no part in a turn about X.
            double Increment_Degree = LastSlider[5] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_10 = LastSlider[10];
                double Old_3 = LastSlider[3];
                double Old_4 = LastSlider[4];
                Rotated_RightBottom(0);
                Rotated_RightThigh(0);
                Rotated_RightLeg(0);

                Matrix3D mm1 = ankelr_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 56.096, -30.587)
                    // The point of rotation.
                    );
                ankelr_Matrix.Matrix = mm1;
                Matrix3D mm2 = footr00_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 56.096, -30.587)
                    // The point of rotation.
                    );
                footr00_Matrix.Matrix = mm2;
                Matrix3D mm3 = footr01_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 56.096, -30.587)
                    // The point of rotation.
                    );
                footr01_Matrix.Matrix = mm3;
                Matrix3D mm4 = footr02_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 56.096, -30.587)
                    // The point of rotation.
                    );
                footr02_Matrix.Matrix = mm4;
                Rotated_RightLeg(Old_4);
                Rotated_RightThigh(Old_3);
                Rotated_RightBottom(Old_10);

                LastSlider[5] = Degree;
            }

        }
        //左肩
        private void Rotated_LeftShoulder(double Degree)
        {

            // The shoulder is the root of the left-arm chain (shoulder 6, upper arm 12, hand 13),
            // so it resets nothing. The shoulder, both upper-arm meshes and both hand meshes tilt
            // about X through y 298.693, z -33.174, the same line the right shoulder uses.
            double Increment_Degree = LastSlider[6] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {

                Matrix3D mm1 = shoulderl_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );
                shoulderl_Matrix.Matrix = mm1;
                Matrix3D mm2 = arml00_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );
                arml00_Matrix.Matrix = mm2;
                Matrix3D mm3 = arml01_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );
                arml01_Matrix.Matrix = mm3;
                Matrix3D mm4 = handl00_Matrix.Matrix;
                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );

                handl00_Matrix.Matrix = mm4;
                Matrix3D mm5 = handl01_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );

                handl01_Matrix.Matrix = mm5;

                LastSlider[6] = Degree;
            }

        }




        //右肩
        private void Rotated_RightShoulder(double Degree)
        {

            // Root of the right-arm chain (slots 7, 14 and 15). The five right-arm meshes tilt
            // about the shared shoulder axis. Example: Degree 10 from 0 turns them by -10 degrees.
            double Increment_Degree = LastSlider[7] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {


                // RotateAt adds this rotation after each mesh's stored transform, so it applies on
                // top of any upper-arm or hand turn already in the matrix. That is why those
                // methods put this joint back to 0 before adding their own turn.
                Matrix3D mm1 = shoulderr_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );
                shoulderr_Matrix.Matrix = mm1;
                Matrix3D mm2 = armr00_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );
                armr00_Matrix.Matrix = mm2;
                Matrix3D mm3 = armr01_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );
                armr01_Matrix.Matrix = mm3;
                Matrix3D mm4 = handr00_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );

                handr00_Matrix.Matrix = mm4;
                Matrix3D mm5 = handr01_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 298.693, -33.174)
                    // The point of rotation.
                    );

                handr01_Matrix.Matrix = mm5;

                LastSlider[7] = Degree;
            }

        }



        //左胯
        private void Rotated_LeftBottom(double Degree)
        {

            // Root of the left-leg chain (hip 8, thigh 0, lower leg 1, ankle 2, foot 9). All eight
            // left-leg meshes turn about Z through (34, 218.193).
            double Increment_Degree = LastSlider[8] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {


                Matrix3D mm1 = bottoml_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                bottoml_Matrix.Matrix = mm1;
                Matrix3D mm2 = thighl_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                thighl_Matrix.Matrix = mm2;
                Matrix3D mm3 = legl00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                legl00_Matrix.Matrix = mm3;
                Matrix3D mm4 = legl01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                legl01_Matrix.Matrix = mm4;
                Matrix3D mm5 = ankell_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                ankell_Matrix.Matrix = mm5;

                Matrix3D mm6 = footl00_Matrix.Matrix;

                mm6.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                footl00_Matrix.Matrix = mm6;
                Matrix3D mm7 = footl01_Matrix.Matrix;

                mm7.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                footl01_Matrix.Matrix = mm7;

                Matrix3D mm8 = footl02_Matrix.Matrix;

                mm8.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(34.000, 218.193, 0.000)
                    // The point of rotation.
                    );
                footl02_Matrix.Matrix = mm8;

                LastSlider[8] = Degree;
            }

        }


        //左足掌
        private void Rotated_LeftFoot(double Degree)
        {

            // Left foot: the three foot meshes turn about Z through (22.000, 25.032). This is
            // close to the right foot's pivot (-22.008, 25.114) mirrored, but not an exact mirror.
            double Increment_Degree = LastSlider[9] - Degree;
            if (Increment_Degree == 0)
            {
                return;
            }
            else
            {
                // All four ancestor angles are read before the first reset, because each reset
                // writes 0 into LastSlider.
                double Old_0 = LastSlider[0];
                double Old_1 = LastSlider[1];
                double Old_2 = LastSlider[2];
                double Old_8 = LastSlider[8];
                // The resets run 2, 8, 0, 1, and the restores run tip to root (2, 1, 0, 8). Any
                // change here must keep each restore in the parent frame it expects.
                Rotated_LeftAnkle(0);
                Rotated_LeftBottom(0);
                Rotated_LeftThigh(0);
                Rotated_LeftLeg(0);


                Matrix3D mm1 = footl00_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(22.000, 25.032, 0.000)
                    // The point of rotation.
                    );
                footl00_Matrix.Matrix = mm1;
                Matrix3D mm2 = footl01_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(22.000, 25.032, 0.000)
                    // The point of rotation.
                    );
                footl01_Matrix.Matrix = mm2;
                Matrix3D mm3 = footl02_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(0, 0, 1), Increment_Degree
                    ), new Point3D(22.000, 25.032, 0.000)
                    // The point of rotation.
                    );
                footl02_Matrix.Matrix = mm3;

                Rotated_LeftAnkle(Old_2);
                Rotated_LeftLeg(Old_1);
                Rotated_LeftThigh(Old_0);
                Rotated_LeftBottom(Old_8);
                LastSlider[9] = Degree;
            }

        }
        //左大腿
        private void Rotated_LeftThigh(double Degree)
        {
            // The thigh's ancestor is the hip (slot 8). The thigh, lower leg, ankle and foot
            // meshes tilt about X through y 175.695, z -33.174, the same pivot line as the right
            // thigh.
            double Increment_Degree = LastSlider[0] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_8 = LastSlider[8];
                Rotated_LeftBottom(0);

                Matrix3D mm2 = thighl_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                thighl_Matrix.Matrix = mm2;
                Matrix3D mm3 = legl00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                legl00_Matrix.Matrix = mm3;
                Matrix3D mm4 = legl01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                legl01_Matrix.Matrix = mm4;
                Matrix3D mm5 = ankell_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                ankell_Matrix.Matrix = mm5;

                Matrix3D mm6 = footl00_Matrix.Matrix;

                mm6.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                footl00_Matrix.Matrix = mm6;
                Matrix3D mm7 = footl01_Matrix.Matrix;

                mm7.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                footl01_Matrix.Matrix = mm7;

                Matrix3D mm8 = footl02_Matrix.Matrix;

                mm8.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                footl02_Matrix.Matrix = mm8;
                Rotated_LeftBottom(Old_8);

                LastSlider[0] = Degree;
            }

        }


        //左小腿
        private void Rotated_LeftLeg(double Degree)
        {

            // Lower leg: the hip and thigh go to 0, then the two lower-leg meshes, the ankle and
            // the three foot meshes tilt about X at y 120.443, and the thigh and hip are restored.
            double Increment_Degree = LastSlider[1] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_0 = LastSlider[0];
                double Old_8 = LastSlider[8];
                Rotated_LeftBottom(0);
                Rotated_LeftThigh(0);

                Matrix3D mm3 = legl00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                legl00_Matrix.Matrix = mm3;
                Matrix3D mm4 = legl01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                legl01_Matrix.Matrix = mm4;
                Matrix3D mm5 = ankell_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                ankell_Matrix.Matrix = mm5;

                Matrix3D mm6 = footl00_Matrix.Matrix;

                mm6.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                footl00_Matrix.Matrix = mm6;
                Matrix3D mm7 = footl01_Matrix.Matrix;

                mm7.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                footl01_Matrix.Matrix = mm7;

                Matrix3D mm8 = footl02_Matrix.Matrix;

                mm8.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                footl02_Matrix.Matrix = mm8;
                Rotated_LeftThigh(Old_0);
                Rotated_LeftBottom(Old_8);

                LastSlider[1] = Degree;
            }

        }





        //左脚踝
        private void Rotated_LeftAnkle(double Degree)
        {

            // Mirror of Rotated_RightAnkle with the same pivot. Rotated_LeftFoot also calls it
            // with 0 and then restores it first among the ancestors.
            double Increment_Degree = LastSlider[2] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_0 = LastSlider[0];
                double Old_1 = LastSlider[1];
                double Old_8 = LastSlider[8];
                Rotated_LeftBottom(0);
                Rotated_LeftThigh(0);
                Rotated_LeftLeg(0);


                Matrix3D mm1 = ankell_Matrix.Matrix;

                mm1.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 56.096, -30.587)
                    // The point of rotation.
                    );
                ankell_Matrix.Matrix = mm1;
                Matrix3D mm2 = footl00_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 56.096, -30.587)
                    // The point of rotation.
                    );
                footl00_Matrix.Matrix = mm2;
                Matrix3D mm3 = footl01_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 56.096, -30.587)
                    // The point of rotation.
                    );
                footl01_Matrix.Matrix = mm3;
                Matrix3D mm4 = footl02_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 56.096, -30.587)
                    // The point of rotation.
                    );
                footl02_Matrix.Matrix = mm4;
                Rotated_LeftLeg(Old_1);
                Rotated_LeftThigh(Old_0);
                Rotated_LeftBottom(Old_8);

                LastSlider[2] = Degree;
            }

        }


        //右大腿
        private void Rotated_RightThigh(double Degree)
        {

            // The right thigh's ancestor is the right hip (slot 10). It uses the same pivot as the
            // left thigh.
            double Increment_Degree = LastSlider[3] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                double Old_10 = LastSlider[10];
                Rotated_RightBottom(0);


                Matrix3D mm2 = thighr_Matrix.Matrix;

                mm2.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                thighr_Matrix.Matrix = mm2;
                Matrix3D mm3 = legr00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                legr00_Matrix.Matrix = mm3;
                Matrix3D mm4 = legr01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                legr01_Matrix.Matrix = mm4;
                Matrix3D mm5 = ankelr_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                ankelr_Matrix.Matrix = mm5;

                Matrix3D mm6 = footr00_Matrix.Matrix;

                mm6.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                footr00_Matrix.Matrix = mm6;
                Matrix3D mm7 = footr01_Matrix.Matrix;

                mm7.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                footr01_Matrix.Matrix = mm7;

                Matrix3D mm8 = footr02_Matrix.Matrix;

                mm8.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 175.695, -33.174)
                    // The point of rotation.
                    );
                footr02_Matrix.Matrix = mm8;
                Rotated_RightBottom(Old_10);

                LastSlider[3] = Degree;
            }

        }


        //右小腿
        private void Rotated_RightLeg(double Degree)
        {

            // Right lower leg: the saved hip and thigh angles are read before the resets and
            // restored thigh first, then hip.
            double Increment_Degree = LastSlider[4] - Degree;
            if (Increment_Degree == 0)
            {
                return;
            }
            else
            {
                double Old_10 = LastSlider[10];
                double Old_3 = LastSlider[3];

                Rotated_RightBottom(0);
                Rotated_RightThigh(0);

                Matrix3D mm3 = legr00_Matrix.Matrix;

                mm3.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                legr00_Matrix.Matrix = mm3;
                Matrix3D mm4 = legr01_Matrix.Matrix;

                mm4.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                legr01_Matrix.Matrix = mm4;
                Matrix3D mm5 = ankelr_Matrix.Matrix;

                mm5.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                ankelr_Matrix.Matrix = mm5;

                Matrix3D mm6 = footr00_Matrix.Matrix;

                mm6.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                footr00_Matrix.Matrix = mm6;
                Matrix3D mm7 = footr01_Matrix.Matrix;

                mm7.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                footr01_Matrix.Matrix = mm7;

                Matrix3D mm8 = footr02_Matrix.Matrix;

                mm8.RotateAt(
                    new Quaternion(
                        new Vector3D(1, 0, 0), Increment_Degree
                    ), new Point3D(0, 120.443, -33.174)
                    // The point of rotation.
                    );
                footr02_Matrix.Matrix = mm8;
                Rotated_RightThigh(Old_3);
                Rotated_RightBottom(Old_10);

                LastSlider[4] = Degree;
            }

        }

        private void Rotated_Breast(double Degree)
        {
            // Records slot 18 in LastSlider without moving any mesh.
            double Increment_Degree = LastSlider[18] - Degree;
            if (Increment_Degree == 0)
            {

            }
            else
            {
                LastSlider[18] = Degree;
            }
        }
        #endregion

        #region 讲物料挪动
        //鼠标移动视角
        private void MoveCamera(Point Cursor_Pos)
        {
            // Orbits the camera around (0, 0, -15). Horizontal cursor movement turns it about Y
            // and vertical movement about X, one degree per pixel. Example: moving 10 pixels right
            // gives LastCursorPosition.X - X = -10 degrees about Y.
            PerspectiveCamera myCam
                = ModelView.Camera as PerspectiveCamera;

            AxisAngleRotation3D RotationY
                = new AxisAngleRotation3D(new Vector3D(0, 1, 0), LastCursorPosition.X - Cursor_Pos.X);
            // Apply the transformation to the cameras
            // position and look direction.
            Point3D NewPosition =
                new RotateTransform3D(RotationY,
                new Point3D(0, 0, -15)).Value.Transform(myCam.Position);
            // After each step the camera is aimed at the orbit centre again, so it keeps facing
            // the figure wherever it moves.
            myCam.Position = NewPosition;
            myCam.LookDirection =
                new Point3D(0, 0, -15) - NewPosition;

            // This turn uses the world X axis, not the camera's own side axis, and is applied to
            // the position that was already turned about Y.
            AxisAngleRotation3D RotationX
                = new AxisAngleRotation3D(new Vector3D(1, 0, 0), LastCursorPosition.Y - Cursor_Pos.Y);
            // Apply the transformation to the cameras
            // position and look direction.
            NewPosition =
                new RotateTransform3D(RotationX,
                new Point3D(0, 0, -15)).Value.Transform(myCam.Position);
            myCam.Position = NewPosition;
            myCam.LookDirection =
                new Point3D(0, 0, -15) - NewPosition;
            // Storing the cursor position means the next move applies only the new difference.
            LastCursorPosition = Cursor_Pos;
        }
        #endregion

        #region 获取模型
        //鼠标点击模型选择器官
        private HitTestResultBehavior HitTestDown(HitTestResult result)
        {
            // Only mesh hits carry a visual that can be compared. Any other kind of result falls
            // through to Continue.
            RayMeshGeometry3DHitTestResult rayResult =
            result as RayMeshGeometry3DHitTestResult;
            if (rayResult != null)
            {
                // The visual is compared by reference with the named parts. A hit on a visual that
                // is none of them returns Continue, so the next result is tried.
                ModelVisual3D Visual_Item = rayResult.VisualHit as ModelVisual3D;

                // Original brushes are restored for every mesh hit, even one that matches no part.
                // In that case the mesh highlight disappears, but the label highlight and wheel
                // target stay.
                Reset_All_Brushes();
                // Each match selects its part and returns Stop, so a single click selects at most
                // one part.
                if (Visual_Item == shoulderl)
                {
                    Select_Organ("Shoulder_Left");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == arml00 || Visual_Item == arml01)
                {
                    Select_Organ("Arm_Left");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == handl00 || Visual_Item == handl01)
                {
                    Select_Organ("Hand_Left");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == shoulderr)
                {
                    Select_Organ("Shoulder_Right");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == armr00 || Visual_Item == armr01)
                {
                    Select_Organ("Arm_Right");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == handr00 || Visual_Item == handr01)
                {
                    Select_Organ("Hand_Right");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == bottoml)
                {
                    Select_Organ("Bottom_Left");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == thighl)
                {
                    Select_Organ("Thigh_Left");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == legl00 || Visual_Item == legl01)
                {
                    Select_Organ("Leg_Left");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == ankell)
                {
                    Select_Organ("Ankel_Left");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == footl00 || Visual_Item == footl01 || Visual_Item == footl02)
                {
                    Select_Organ("Foot_Left");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == bottomr)
                {
                    Select_Organ("Bottom_Right");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == thighr)
                {
                    Select_Organ("Thigh_Right");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == legr00 || Visual_Item == legr01)
                {
                    Select_Organ("Leg_Right");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == ankelr)
                {
                    Select_Organ("Ankel_Right");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == footr00 || Visual_Item == footr01 || Visual_Item == footr02)
                {
                    Select_Organ("Foot_Right");
                    return HitTestResultBehavior.Stop;
                }
                else if (Visual_Item == head00 || Visual_Item == head01 || Visual_Item == head02 || Visual_Item == head03 || Visual_Item == head04 || Visual_Item == head05 || Visual_Item == head06 || Visual_Item == head07 || Visual_Item == head08)
                {
                    Select_Organ("Head");
                    return HitTestResultBehavior.Stop;
                }
            }
            // Continue lets hit testing go on to the next result. If nothing matches, no part is
            // selected.
            return HitTestResultBehavior.Continue;

        }

        #endregion

        #region 滚轮控制
        /// <summary>
        /// Steps the slider named by MovingModel and clamps the result to 0 to 250. Setting the
        /// slider runs its handler, which writes the byte, raises Is_To_Write and selects the part
        /// again. An empty or unknown name, such as the one the constructor leaves, changes
        /// nothing.
        /// </summary>
        private void MoveModel(int WheelSteps)
        {


            double Value;
            double Old_Value;
            if (MovingModel == "LegRight")
            {
                Value = WheelSteps;
                Old_Value = RightLegSlider.Value;
                // Most targets subtract the steps, so a positive delta lowers the value. Example:
                // value 2 with two steps up gives 0, which is in range; value 1 with three steps
                // gives -2, so the slider is set to 0. The limit is fixed at 250 whatever the
                // slider's own maximum is.
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    RightLegSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    RightLegSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    RightLegSlider.Value = 0;
            }

            else if (MovingModel == "ThighRight")
            {
                Value = WheelSteps;
                Old_Value = RightThighSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    RightThighSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    RightThighSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    RightThighSlider.Value = 0;
            }

            else if (MovingModel == "FootRight")
            {
                Value = WheelSteps;
                Old_Value = RightFootSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    RightFootSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    RightFootSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    RightFootSlider.Value = 0;
            }

            else if (MovingModel == "HandLeft")
            {
                Value = WheelSteps;
                Old_Value = LeftHandSlider.Value;
                // The left hand is the only target that adds the steps, so the same wheel movement
                // moves it the opposite way from the right hand.
                if (Old_Value + Value <= 250 && Old_Value + Value >= 0)
                    LeftHandSlider.Value = Old_Value + Value;
                else if (Old_Value + Value > 250)
                    LeftHandSlider.Value = 250;
                else if (Old_Value + Value < 0)
                    LeftHandSlider.Value = 0;
            }



            else if (MovingModel == "ThighLeft")
            {
                Value = WheelSteps;
                Old_Value = LeftThighSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    LeftThighSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    LeftThighSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    LeftThighSlider.Value = 0;
            }

            else if (MovingModel == "ArmLeft")
            {
                Value = WheelSteps;
                Old_Value = BackArmLeftSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    BackArmLeftSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    BackArmLeftSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    BackArmLeftSlider.Value = 0;
            }

            else if (MovingModel == "FootLeft")
            {
                Value = WheelSteps;
                Old_Value = LeftFootSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    LeftFootSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    LeftFootSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    LeftFootSlider.Value = 0;
            }

            else if (MovingModel == "ArmRight")
            {
                Value = WheelSteps;
                Old_Value = BackArmRightSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    BackArmRightSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    BackArmRightSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    BackArmRightSlider.Value = 0;
            }

            else if (MovingModel == "ShoulderLeft")
            {
                Value = WheelSteps;
                Old_Value = LeftArmSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    LeftArmSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    LeftArmSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    LeftArmSlider.Value = 0;
            }

            else if (MovingModel == "AnkelRight")
            {
                Value = WheelSteps;
                Old_Value = RightAnkleSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    RightAnkleSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    RightAnkleSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    RightAnkleSlider.Value = 0;
            }

            else if (MovingModel == "AnkelLeft")
            {
                Value = WheelSteps;
                Old_Value = LeftAnkleSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    LeftAnkleSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    LeftAnkleSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    LeftAnkleSlider.Value = 0;
            }

            else if (MovingModel == "BottomLeft")
            {
                Value = WheelSteps;
                Old_Value = LeftBottomSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    LeftBottomSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    LeftBottomSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    LeftBottomSlider.Value = 0;
            }



            else if (MovingModel == "ShoulderRight")
            {
                Value = WheelSteps;
                Old_Value = RightArmSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    RightArmSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    RightArmSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    RightArmSlider.Value = 0;
            }




            else if (MovingModel == "BottomRight")
            {
                Value = WheelSteps;
                Old_Value = RightBottomSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    RightBottomSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    RightBottomSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    RightBottomSlider.Value = 0;
            }

            else if (MovingModel == "LegLeft")
            {
                Value = WheelSteps;
                Old_Value = LeftLegSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    LeftLegSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    LeftLegSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    LeftLegSlider.Value = 0;
            }


            else if (MovingModel == "HandRight")
            {
                Value = WheelSteps;
                Old_Value = RightHandSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    RightHandSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    RightHandSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    RightHandSlider.Value = 0;
            }

            else if (MovingModel == "Head")
            {
                Value = WheelSteps;
                Old_Value = HeadSlider.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    HeadSlider.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    HeadSlider.Value = 250;
                else if (Old_Value - Value < 0)
                    HeadSlider.Value = 0;
            }

            else if (MovingModel == "Head2")
            {
                Value = WheelSteps;
                Old_Value = Extra_Adaptor_Slider17.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    Extra_Adaptor_Slider17.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    Extra_Adaptor_Slider17.Value = 250;
                else if (Old_Value - Value < 0)
                    Extra_Adaptor_Slider17.Value = 0;
            }

            else if (MovingModel == "Red")
            {
                // The colour targets step the same way as the joints. Each step changes that
                // colour channel by one, and the handler repaints through ChangeLEDColor.
                Value = WheelSteps;
                Old_Value = Extra_Adaptor_Slider18.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    Extra_Adaptor_Slider18.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    Extra_Adaptor_Slider18.Value = 250;
                else if (Old_Value - Value < 0)
                    Extra_Adaptor_Slider18.Value = 0;
            }

            else if (MovingModel == "Green")
            {
                Value = WheelSteps;
                Old_Value = Extra_Adaptor_Slider19.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    Extra_Adaptor_Slider19.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    Extra_Adaptor_Slider19.Value = 250;
                else if (Old_Value - Value < 0)
                    Extra_Adaptor_Slider19.Value = 0;
            }



            else if (MovingModel == "Blue")
            {
                Value = WheelSteps;
                Old_Value = Extra_Adaptor_Slider20.Value;
                if (Old_Value - Value <= 250 && Old_Value - Value >= 0)
                    Extra_Adaptor_Slider20.Value = Old_Value - Value;
                else if (Old_Value - Value > 250)
                    Extra_Adaptor_Slider20.Value = 250;
                else if (Old_Value - Value < 0)
                    Extra_Adaptor_Slider20.Value = 0;
            }
            else return;
        }
        #endregion

        #region 变色
        //服复位
        private void Reset_All_Textblock()
        {
            // Parses the same fixed grey, #FFD2CFCF, on every call and gives it to all 24 labels,
            // so afterwards no label is highlighted.
            BrushConverter converter = new BrushConverter();
            Brush brush = (Brush)converter.ConvertFromString("#FFD2CFCF");

            Head_TextBlock.Foreground = brush;
            RightShoulder_TextBlock.Foreground = brush;
            RightUpperArm_TextBlock.Foreground = brush;
            RightHand_TextBlock.Foreground = brush;
            LeftShoulder_TextBlock.Foreground = brush;
            LeftUpperArm_TextBlock.Foreground = brush;
            LeftHand_TextBlock.Foreground = brush;
            RightBottom_TextBlock.Foreground = brush;
            RightThigh_TextBlock.Foreground = brush;
            RightLeg_TextBlock.Foreground = brush;
            RightAnkel_TextBlock.Foreground = brush;
            RightFoot_TextBlock.Foreground = brush;
            LeftBottom_TextBlock.Foreground = brush;
            LeftThigh_TextBlock.Foreground = brush;
            LeftLeg_TextBlock.Foreground = brush;
            LeftAnkel_TextBlock.Foreground = brush;
            LeftFoot_TextBlock.Foreground = brush;
            Extra_Adaptor17.Foreground = brush;
            Extra_Adaptor18.Foreground = brush;
            Extra_Adaptor19.Foreground = brush;
            Extra_Adaptor20.Foreground = brush;
            Extra_Adaptor21.Foreground = brush;
            Extra_Adaptor22.Foreground = brush;
            Extra_Adaptor23.Foreground = brush;
        }

        //存储原匹配
        private void Save_All_Brushes()
        {
            // Walks RootGeometryContainer's children in order. Each child must be a ModelVisual3D
            // holding a GeometryModel3D with a DiffuseMaterial; otherwise a cast gives null and
            // the next member access throws.
            for (int i = 0; i < RootGeometryContainer.Children.Count; i++)
            {
                ModelVisual3D Visual_Item = RootGeometryContainer.Children[i] as ModelVisual3D;
                GeometryModel3D Model_Item = Visual_Item.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Model_Brush.Add(Material_Item.Brush);
            }
        }

        //修改LED
        private void ChangeLEDColor()
        {
            // The three colour sliders are cast to bytes, so 127.9 becomes 127. The resulting
            // solid colour is painted on head04, footr01 and footl01 and replaces whatever brush
            // they had, including a selection highlight.
            byte LED_Red = (byte)Extra_Adaptor_Slider18.Value;
            byte LED_Green = (byte)Extra_Adaptor_Slider19.Value;
            byte LED_Blue = (byte)Extra_Adaptor_Slider20.Value;
            System.Windows.Media.Color c = System.Windows.Media.Color.FromRgb(LED_Red, LED_Green, LED_Blue);
            Brush b = new SolidColorBrush(c);
            GeometryModel3D Model_Item = head04.Content as GeometryModel3D;
            System.Windows.Media.Media3D.DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
            Material_Item.Brush = b;

            GeometryModel3D Model_Item1 = footr01.Content as GeometryModel3D;
            System.Windows.Media.Media3D.DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
            Material_Item1.Brush = b;

            GeometryModel3D Model_Item2 = footl01.Content as GeometryModel3D;
            System.Windows.Media.Media3D.DiffuseMaterial Material_Item2 = Model_Item2.Material as DiffuseMaterial;
            Material_Item2.Brush = b;
        }

        //重重设所有颜色
        private void Reset_All_Brushes()
        {
            // Restores by index, so Model_Brush[i] must belong to child i. If fewer brushes were
            // saved than there are children, the index goes out of range.
            for (int i = 0; i < RootGeometryContainer.Children.Count; i++)
            {
                ModelVisual3D Visual_Item = RootGeometryContainer.Children[i] as ModelVisual3D;
                GeometryModel3D Model_Item = Visual_Item.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = Model_Brush[i];
            }
            // The LED parts show the current slider colour, not the one saved at load.
            ChangeLEDColor();
        }

        //选择部位
        private void Select_Organ(string Organ_Name)
        {
            // Starts from a clean state: every mesh gets its saved brush, the coloured meshes get
            // the current slider colour, and every label gets the neutral grey. Only after that is
            // the chosen part highlighted.
            Reset_All_Brushes();
            Reset_All_Textblock();
            // Each branch paints the part's meshes LightSkyBlue, points the wheel at the part,
            // turns its label DarkRed and stores that label in Last_Block. An unknown name leaves
            // everything reset with no highlight.
            if (Organ_Name == "Shoulder_Right")
            {
                GeometryModel3D Model_Item = shoulderr.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ShoulderRight";
                RightShoulder_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = RightShoulder_TextBlock;

            }
            else if (Organ_Name == "Arm_Right")
            {
                GeometryModel3D Model_Item = armr00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = armr01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "ArmRight";
                RightUpperArm_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = RightUpperArm_TextBlock;

            }
            else if (Organ_Name == "Hand_Right")
            {
                GeometryModel3D Model_Item = handr00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = handr01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "HandRight";
                RightHand_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = RightHand_TextBlock;
            }
            else if (Organ_Name == "Shoulder_Left")
            {
                GeometryModel3D Model_Item = shoulderl.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ShoulderLeft";
                LeftShoulder_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = LeftShoulder_TextBlock;
            }
            else if (Organ_Name == "Arm_Left")
            {
                GeometryModel3D Model_Item = arml00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = arml01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "ArmLeft";
                LeftUpperArm_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = LeftUpperArm_TextBlock;
            }
            else if (Organ_Name == "Hand_Left")
            {
                GeometryModel3D Model_Item = handl00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = handl01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "HandLeft";
                LeftHand_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = LeftHand_TextBlock;
            }
            else if (Organ_Name == "Bottom_Right")
            {
                GeometryModel3D Model_Item = bottomr.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "BottomRight";
                RightBottom_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = RightBottom_TextBlock;
            }
            else if (Organ_Name == "Thigh_Right")
            {
                GeometryModel3D Model_Item = thighr.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ThighRight";
                RightThigh_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = RightThigh_TextBlock;
            }
            else if (Organ_Name == "Leg_Right")
            {
                GeometryModel3D Model_Item = legr00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = legr01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "LegRight";
                RightLeg_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = RightLeg_TextBlock;
            }
            else if (Organ_Name == "Ankel_Right")
            {
                GeometryModel3D Model_Item = ankelr.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "AnkelRight";
                RightAnkel_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = RightAnkel_TextBlock;
            }
            else if (Organ_Name == "Foot_Right")
            {
                GeometryModel3D Model_Item = footr00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = footr01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                GeometryModel3D Model_Item2 = footr02.Content as GeometryModel3D;
                DiffuseMaterial Material_Item2 = Model_Item2.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item2.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "FootRight";
                RightFoot_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = RightFoot_TextBlock;
            }
            else if (Organ_Name == "Bottom_Left")
            {
                GeometryModel3D Model_Item = bottoml.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "BottomLeft";
                LeftBottom_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = LeftBottom_TextBlock;
            }
            else if (Organ_Name == "Thigh_Left")
            {
                GeometryModel3D Model_Item = thighl.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "ThighLeft";
                LeftThigh_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = LeftThigh_TextBlock;
            }
            else if (Organ_Name == "Leg_Left")
            {
                GeometryModel3D Model_Item = legl00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = legl01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "LegLeft";
                LeftLeg_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = LeftLeg_TextBlock;
            }
            else if (Organ_Name == "Ankel_Left")
            {
                GeometryModel3D Model_Item = ankell.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "AnkelLeft";
                LeftAnkel_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = LeftAnkel_TextBlock;
            }
            else if (Organ_Name == "Foot_Left")
            {
                GeometryModel3D Model_Item = footl00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = footl01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                GeometryModel3D Model_Item2 = footl02.Content as GeometryModel3D;
                DiffuseMaterial Material_Item2 = Model_Item2.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item2.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "FootLeft";
                LeftFoot_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = LeftFoot_TextBlock;
            }
            else if (Organ_Name == "Head")
            {
                // "Head" and "Head2" highlight the same nine meshes, including the coloured
                // head04. They differ only in the label and the wheel target.
                GeometryModel3D Model_Item = head00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = head01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                GeometryModel3D Model_Item2 = head02.Content as GeometryModel3D;
                DiffuseMaterial Material_Item2 = Model_Item2.Material as DiffuseMaterial;
                GeometryModel3D Model_Item3 = head03.Content as GeometryModel3D;
                DiffuseMaterial Material_Item3 = Model_Item3.Material as DiffuseMaterial;
                GeometryModel3D Model_Item4 = head04.Content as GeometryModel3D;
                DiffuseMaterial Material_Item4 = Model_Item4.Material as DiffuseMaterial;
                GeometryModel3D Model_Item5 = head05.Content as GeometryModel3D;
                DiffuseMaterial Material_Item5 = Model_Item5.Material as DiffuseMaterial;
                GeometryModel3D Model_Item6 = head06.Content as GeometryModel3D;
                DiffuseMaterial Material_Item6 = Model_Item6.Material as DiffuseMaterial;
                GeometryModel3D Model_Item7 = head07.Content as GeometryModel3D;
                DiffuseMaterial Material_Item7 = Model_Item7.Material as DiffuseMaterial;
                GeometryModel3D Model_Item8 = head08.Content as GeometryModel3D;
                DiffuseMaterial Material_Item8 = Model_Item8.Material as DiffuseMaterial;


                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item2.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item3.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item4.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item5.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item6.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item7.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item8.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Is_Move_Model = true;
                MovingModel = "Head";
                Head_TextBlock.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = Head_TextBlock;
            }
            else if (Organ_Name == "Head2")
            {
                GeometryModel3D Model_Item = head00.Content as GeometryModel3D;
                DiffuseMaterial Material_Item = Model_Item.Material as DiffuseMaterial;
                GeometryModel3D Model_Item1 = head01.Content as GeometryModel3D;
                DiffuseMaterial Material_Item1 = Model_Item1.Material as DiffuseMaterial;
                GeometryModel3D Model_Item2 = head02.Content as GeometryModel3D;
                DiffuseMaterial Material_Item2 = Model_Item2.Material as DiffuseMaterial;
                GeometryModel3D Model_Item3 = head03.Content as GeometryModel3D;
                DiffuseMaterial Material_Item3 = Model_Item3.Material as DiffuseMaterial;
                GeometryModel3D Model_Item4 = head04.Content as GeometryModel3D;
                DiffuseMaterial Material_Item4 = Model_Item4.Material as DiffuseMaterial;
                GeometryModel3D Model_Item5 = head05.Content as GeometryModel3D;
                DiffuseMaterial Material_Item5 = Model_Item5.Material as DiffuseMaterial;
                GeometryModel3D Model_Item6 = head06.Content as GeometryModel3D;
                DiffuseMaterial Material_Item6 = Model_Item6.Material as DiffuseMaterial;
                GeometryModel3D Model_Item7 = head07.Content as GeometryModel3D;
                DiffuseMaterial Material_Item7 = Model_Item7.Material as DiffuseMaterial;
                GeometryModel3D Model_Item8 = head08.Content as GeometryModel3D;
                DiffuseMaterial Material_Item8 = Model_Item8.Material as DiffuseMaterial;
                Material_Item.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item1.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item2.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item3.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item4.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item5.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item6.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item7.Brush = System.Windows.Media.Brushes.LightSkyBlue;
                Material_Item8.Brush = System.Windows.Media.Brushes.LightSkyBlue;

                Is_Move_Model = true;
                MovingModel = "Head2";
                Extra_Adaptor17.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = Extra_Adaptor17;
            }
            else if (Organ_Name == "Red")
            {
                // A colour selection changes no mesh. Only the wheel target and the label change.
                Is_Move_Model = true;
                MovingModel = "Red";
                Extra_Adaptor18.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = Extra_Adaptor18;
            }
            else if (Organ_Name == "Green")
            {
                Is_Move_Model = true;
                MovingModel = "Green";
                Extra_Adaptor19.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = Extra_Adaptor19;
            }
            else if (Organ_Name == "Blue")
            {
                Is_Move_Model = true;
                MovingModel = "Blue";
                Extra_Adaptor20.Foreground = System.Windows.Media.Brushes.DarkRed;
                Last_Block = Extra_Adaptor20;
            }
            else return;
        }
        #endregion

    }
}
