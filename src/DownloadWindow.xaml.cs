/*
 * Sends the chart's pose records to the robot over an HID stream. The constructor lists the tasks
 * that have records and hooks up a background worker. The download button turns every record into
 * a 34-byte frame on the UI thread and hands the frames, with the stream, to the worker. The
 * worker wraps each frame in a USB report, writes it and reports how many have been sent. On
 * completion a failed write drops the stream and sets IsError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

using HidSharp;

namespace WPFPriviRel
{
    /// <summary>
    /// 下载动作窗口：把流程图整理出的动作记录逐条发送给机器人
    /// </summary>
    public partial class DownloadWindow : Window
    {
        #region 全局变量
        HidStream iStream;
        double[] Proof_Positions;
        FlowChartContent.PosData[] Data_Array;
        //下载线程
        BackgroundWorker DownloadWorker = new BackgroundWorker();
        //写入失败时置真，主窗口据此断开连接
        public bool IsError = false;
        #endregion

        public DownloadWindow(HidStream iStream, double[] Proof_Positions, FlowChartContent.PosData[] Data_Array, Dictionary<int, string> NameDict)
        {
            InitializeComponent();
            this.iStream = iStream;
            this.Proof_Positions = Proof_Positions;
            this.Data_Array = Data_Array;

            //列出有动作记录的任务，按记录的先后顺序，每个任务一行
            List<int> Numbers = new List<int>();
            // Contains keeps each task number once, in the order of its first record, so a task
            // whose records are split still gets one line.
            foreach (FlowChartContent.PosData Data in this.Data_Array)
            {
                if (!Numbers.Contains(Data.number))
                    Numbers.Add(Data.number);
            }
            foreach (int Number in Numbers)
            {
                string Name;
                // A missing or empty name falls back to the bare number.
                if (NameDict.TryGetValue(Number, out Name) && !string.IsNullOrEmpty(Name))
                    TaskList.Items.Add("任务 " + Number + "：" + Name);
                else
                    TaskList.Items.Add("任务 " + Number);
            }

            // Kept at least 1 even when there are no records.
            DownloadProgress.Maximum = Math.Max(1, this.Data_Array.Length);
            StatusText.Text = this.Data_Array.Length == 0 ? "没有可下载的动作" : "共 " + this.Data_Array.Length + " 条动作记录";

            DownloadWorker.WorkerReportsProgress = true;
            DownloadWorker.DoWork += DownloadWorker_DoWork;
            DownloadWorker.ProgressChanged += DownloadWorker_ProgressChanged;
            DownloadWorker.RunWorkerCompleted += DownloadWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// 组成一条动作记录帧（34字节）：1C 02，任务号，速度，延时，循环次数，
        /// 循环标志（1循环开始，2循环结束），音乐状态，音乐号低字节，高字节，24个舵机的绝对位置
        /// </summary>
        public static byte[] RecordFrame(FlowChartContent.PosData Data, double[] Proof_Positions)
        {
            byte[] frame = new byte[34];
            frame[0] = 0x1C;
            frame[1] = 0x02;
            // Each cast keeps only the low 8 bits, so a task number of 256 would be sent as 0.
            frame[2] = (byte)Data.number;
            frame[3] = (byte)Data.Speed;
            frame[4] = (byte)Data.Delay;
            frame[5] = (byte)Data.Loop_Time;
            int flags = 0;
            // A record that both starts and ends a loop gets flags 3.
            if (Data.Is_Loop_Start)
                flags |= 1;
            if (Data.Is_Loop_End)
                flags |= 2;
            frame[6] = (byte)flags;
            frame[7] = (byte)Data.Music_State;
            // Low byte first: music number 300 (0x012C) is sent as 0x2C, then 0x01.
            frame[8] = (byte)(Data.Music_Number & 0xFF);
            frame[9] = (byte)((Data.Music_Number >> 8) & 0xFF);
            //记录中保存的是相对初始姿态的偏移，发送时换成绝对位置，限制在0~250
            for (int j = 0; j < 24; j++)
            {
                // Math.Round rounds halves to even, so 2.5 gives 2. For example, an initial
                // position of 120 with an offset of -130.4 gives -10, which is then clamped to 0.
                int value = (int)Math.Round(Proof_Positions[j] + Data.Pos[j]);
                if (value < 0)
                    value = 0;
                if (value > 250)
                    value = 250;
                frame[10 + j] = (byte)value;
            }
            return frame;
        }

        //下载
        private void DownloadButton_Click(object sender, RoutedEventArgs e)
        {
            if (DownloadWorker.IsBusy)
                return;
            if (iStream == null)
            {
                StatusText.Text = "没有找到机器人";
                return;
            }
            if (Data_Array.Length == 0)
            {
                StatusText.Text = "没有可下载的动作";
                return;
            }

            //在界面线程里先组好所有帧，线程里只管发送
            List<byte[]> Frames = new List<byte[]>();
            foreach (FlowChartContent.PosData Data in Data_Array)
            {
                Frames.Add(RecordFrame(Data, Proof_Positions));
            }

            // Value is reset because an earlier run may have left the bar at its end.
            DownloadProgress.Maximum = Frames.Count;
            DownloadProgress.Value = 0;
            // Only a successful completion turns the button back on, so after a failure it stays
            // off.
            DownloadButton.IsEnabled = false;
            StatusText.Text = "下载中，请稍候";
            // The stream and the frames go in as the worker argument, and DoWork unpacks them in
            // this order.
            DownloadWorker.RunWorkerAsync(new object[] { iStream, Frames });
        }

        /// <summary>
        /// 下载线程，逐条发送动作记录；写入失败时停止并返回false
        /// </summary>
        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            HidStream Stream = (HidStream)args[0];
            List<byte[]> Frames = (List<byte[]>)args[1];
            for (int i = 0; i < Frames.Count; i++)
            {
                try
                {
                    // A 34-byte frame becomes a 65-byte report with its checksum at index 36.
                    Stream.Write(UsbDataTransfer.DataToUSB(Frames[i]));
                }
                catch (Exception)
                {
                    // Stops at the first failed write, so later frames are not sent.
                    e.Result = false;
                    return;
                }
                DownloadWorker.ReportProgress(i + 1);
                // Waits 50 ms after each frame, so 20 records take at least one second.
                System.Threading.Thread.Sleep(50);
            }
            e.Result = true;
        }

        private void DownloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //ProgressPercentage这里是已发送的条数
            DownloadProgress.Value = e.ProgressPercentage;
        }

        private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown outside the per-write catch arrives as Error and is treated as a
            // failure too.
            if (e.Error == null && e.Result is bool && (bool)e.Result)
            {
                StatusText.Text = "下载完成";
                DownloadButton.IsEnabled = true;
            }
            else
            {
                //写入失败，不再使用这个连接
                iStream = null;
                IsError = true;
                StatusText.Text = "下载失败，机器人连接已断开";
            }
        }

        //关闭
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void DownloadWindow_Closing(object sender, CancelEventArgs e)
        {
            //发送途中不关闭窗口
            if (DownloadWorker.IsBusy)
                e.Cancel = true;
        }
    }
}
