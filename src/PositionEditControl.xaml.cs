namespace WPFPriviRel {
	using System;
	using System.Timers;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Media3D;
	using System.Windows.Threading;
	using System.Windows.Media.TextFormatting;
	using System.Threading;
	using System.Security.Cryptography;


	using System.ComponentModel;

	// for HID
	using HidSharp;

	/// This is the PositionEditControl control 
	public partial class PositionEditControl : UserControl {
		public PositionEditControl() {
			InitializeComponent();

			TimeTextBox.PreviewKeyDown += new KeyEventHandler(TimeTextBox_PreviewKeyDown);
			MouseRightButtonUp += new MouseButtonEventHandler(MainWindow_MouseRightButtonUp);
			MouseLeftButtonUp += new MouseButtonEventHandler(MainWindow_MouseLeftButtonUp);

			Trans.ClickEvent += new TransButton.ClickEventHandler(Trans_ClickEvent);

			FreeModeWorker = new BackgroundWorker();
			FreeModeWorker.WorkerReportsProgress = true;
			FreeModeWorker.ProgressChanged += new ProgressChangedEventHandler(FreeModeWorker_ProgressChanged);
			FreeModeWorker.DoWork += new DoWorkEventHandler(FreeModeWorker_DoWork);

			Is_Connected = false;	// hid device is not connected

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
			Proof_Positions[19] = 125;
			Proof_Positions[20] = 125;

			// extra 3
			for (int i = 0; i < 3; i++) {
				Proof_Positions[21 + i] = 125;
            }

            Adaptor_Positions[0] = 253;
            Adaptor_Positions[1] = 0x08;
            // Layout is two header bytes, then the 24 joint positions in bytes 2 to 25, then byte
            // 26. For example, Proof_Positions[0] = 125 lands in byte 2. The cast to byte keeps
            // only values 0 to 255 intact; the defaults set above are all between 50 and 200.
            for (int i = 0; i < 24; i++) {
                Adaptor_Positions[i + 2] = (byte)Proof_Positions[i];
            }
            Adaptor_Positions[26] = 40;

			// Slider order follows Proof_Positions indices 0 to 23. Keep the two in step if a
			// joint is added or moved.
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

			// These text blocks take the same brush as LeftAnkel_TextBlock so that they look
			// alike.
			Head_TextBlock.Foreground = LeftAnkel_TextBlock.Foreground;
			Extra_Adaptor23.Foreground = LeftAnkel_TextBlock.Foreground;
			Speed_TextBlock.Foreground = LeftAnkel_TextBlock.Foreground;
			Delay_TextBlock.Foreground = LeftAnkel_TextBlock.Foreground;

			Last_Block = new TextBlock();

			// Saved before any later coloring, so the original brushes can be restored.
			Save_All_Brushes();	// keeps all button colors

			Is_Initialized = true;

			Continue_RadioButton.IsChecked = true;

			Rotated_RightUpperArm(-70.0);

			Rotated_LeftUpperArm(70.0);

			// hid worker
			PositionWorker = new System.ComponentModel.BackgroundWorker();
			PositionWorker.WorkerReportsProgress = true;
			this.PositionWorker.DoWork += PositionWorker_DoWork;
			this.PositionWorker.ProgressChanged += PositionWorker_ProgressChanged;
			// Started while Is_Connected is still false, so nothing is sent until a connection is
			// set up.
			PositionWorker.RunWorkerAsync();

			FreeModeWorker.RunWorkerAsync();	// Checking for movement

			MovingModel = "";
		}
		
		public delegate void ExitEventHandler(object sender, ExitEventArgs e);

		public enum BUTTON_RESULT { CMD_OK = 1, CMD_CANCEL = 2 }

		/// <summary>
		/// What the control reports when it closes: Type 1 confirm, 2 cancel, 4 device lost.
		/// Positions holds the 24 offsets from Proof_Positions.
		/// </summary>
		public class ExitEventArgs : EventArgs {
			public int Type;
			public double[] Positions;
			public int Speed;
			public int Delay;
			public int Music_State;
			public int Music_Number;

			public ExitEventArgs(int type) {
				Type = type;
				Positions = new double[24];
			}

			public ExitEventArgs(BUTTON_RESULT type, double[] positions, int speed, int delay, int music_State, int music_Number) {
				Type = (int)type;
				Positions = positions;
				Speed = speed;
				Delay = delay;
				Music_State = music_State;
				Music_Number = music_Number;
			}
		}

		public event ExitEventHandler ExitEvent;
		/// <summary>
		/// The null check lets the event be raised with no subscriber attached.
		/// </summary>
		public virtual void OnExitEvent(ExitEventArgs e) {
			if (ExitEvent != null)
				ExitEvent(this, e);
		}

		private bool Is_Need_Move_Model = false;
		private bool Is_Initialized = false;

		System.Collections.ObjectModel.Collection<System.Windows.Media.Brush> Model_Brush = new System.Collections.ObjectModel.Collection<System.Windows.Media.Brush>();

		private Point3D RightShoulder_CenterPoint = new Point3D(0, 83.956, 20.031);
		private Point3D RightShoulder_CenterPoint_Now = new Point3D(0, 83.956, 20.031);
		private Point3D RightBackArm_CenterPoint = new Point3D(-72.646, 83.956, 15.865);
		private Point3D RightBackArm_CenterPoint_Now = new Point3D(-72.646, 83.956, 15.865);

		private Point3D LeftBackArm_CenterPoint = new Point3D(71.862, 83.833, -19.997);

		private Quaternion RightBackArm_Quaternion = new Quaternion(new Vector3D(0, 0, 1), 0);
		private Quaternion RightBackArm_Quaternion_Now = new Quaternion(new Vector3D(0, 0, 1), 0);
		private Vector3D RightBackArm_Vector = new Vector3D(0, 0, 1);

		double[] LastSlider = new double[25];	// this variables checks if the value of the silder is changed or not.
		double[] Sliders = new double[17];	// to get all slider values
		double[] Proof_Positions = new double[24];	// to get all sliders value.
		byte[] Lockers = new byte[24];	// Locks the detail part of a robot
		
		Point LastCursorPosition = new Point(0.0, 0.0); // dragging model with mouse push.
		TextBlock Last_Block = new TextBlock();

		bool Is_Move_Camera = false;
		bool Is_Move_Model = false;
		bool[] LockedOnes = new bool[24];
		string MovingModel = "";

		public bool Is_Window_Canceled = false;	// To Avoid the terriable feedback from HID device.

		private static HidStream iStream;
		private static bool Is_Free_Mode = false;	// free mode is on: FreeModeWorker acts on FreeCmd
		private static int FreeCmd = -1;	// 1 enter free mode, 2 read the pose, 3 leave free mode, 4 waiting for the pose, -1 idle
		bool Is_Connected = false;
		bool Is_Conntinue = true;	// both workers run until close()
		bool Is_To_Write = false;	// a slider changed, PositionWorker sends Adaptor_Positions
		bool stopping = false;	// no more writes to the device
		byte[] Adaptor_Positions = new byte[27];	// live pose frame: 2 header bytes, 24 positions, 1 flag byte
		byte[] outputData = new byte[24];	// the pose read back in free mode
		byte[] _defauts = new byte[26];	// 2 header bytes and the 24 positions given to open
		public int SpeedLevel = 0;
		public int TimeDelayed = 0;
		public int Music_Bit = 0;
		public int Music_State = 0;
		Matrix3D Default_Camera_Matrix;

		BackgroundWorker FreeModeWorker;

		// when the hid disconnected
		private void PositionWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			// iStream is static, so clearing it here drops the stream for every instance of this
			// control.
			if(iStream != null) {
				iStream = null;
			}
			// Because of this flag, the worker loop keeps running but skips all further writes.
			stopping = true;
			
			// for showing broken HID device information
			OnExitEvent(new ExitEventArgs(4));
		}

		// HID data communicating
		BackgroundWorker PositionWorker;
		private void PositionWorker_DoWork(object sender, DoWorkEventArgs e) {
			while (Is_Conntinue) {
				// The loop polls every 500 ms, so several changes made between polls go out as one
				// write of the latest Adaptor_Positions.
				Thread.Sleep(500);
				// Writes only when a change is pending, a stream exists, the device is connected
				// and no disconnect has been reported. The pending flag is cleared before the
				// write, so a failed write is not retried until the next change sets it again.
				if (Is_To_Write && iStream != null && Is_Connected && !stopping) {
					Is_To_Write = false;

                    // for encoding. the robot would accept only the encoded data.
					byte[] USB_Data = UsbDataTransfer.DataToUSB(Adaptor_Positions);

					try {
						iStream.Write(USB_Data);	// transfer
					}
					catch (Exception) {
						// ReportProgress runs the handler on the UI thread. That handler sets
						// stopping, and from then on this loop never writes again.
						PositionWorker.ReportProgress(0);
					}

					// to avoid feedback from HID device
					if (Adaptor_Positions[26] == 50) {
						Adaptor_Positions[26] = 0;
					}
				}
			}
		}
	}
}
