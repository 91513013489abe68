using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace WPFPriviRel
{
    /// <summary>
    /// FlowChartContent.xaml 的交互逻辑
    /// </summary>
    public partial class FlowChartContent : Window
    {
        /// <summary>
        /// 下载时执行
        /// </summary>
        private void DownloadImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //保存当前流程图编辑器的内容到Works类数组中
            if (WorkSpace.Children.Count != 0 && Start_AR.Keys.Contains(Last_Button_Num))
            {
                if (!Works.ContainsKey(Last_Button_Num))
                {
                    Works.Add(Last_Button_Num, new UIElement[100]);
                }
                // The array is resized to exactly the current child count, so the 100-slot array
                // created just above is always replaced.
                Works[Last_Button_Num] = new UIElement[WorkSpace.Children.Count];
                WorkSpace.Children.CopyTo(Works[Last_Button_Num], 0);
                //保存笔划元素
                if (!Works_Strokes.ContainsKey(Last_Button_Num))
                {
                    Works_Strokes.Add(Last_Button_Num, new System.Windows.Ink.Stroke[100]);
                }
                Works_Strokes[Last_Button_Num] = new System.Windows.Ink.Stroke[WorkSpace.Strokes.Count];
                WorkSpace.Strokes.CopyTo(Works_Strokes[Last_Button_Num], 0);
                // The name is stored only the first time this slot is saved. Later changes to
                // NumberNow are not written back here.
                if (!NameDict.ContainsKey(Last_Button_Num))
                {
                    NameDict.Add(Last_Button_Num, NumberNow.Text);
                }
            }
            else
            {
                // With an empty workspace or no start block for this slot, the saved chart, its
                // strokes and its start entry are dropped. This happens only if a chart was saved
                // before.
                if (Works.ContainsKey(Last_Button_Num))
                {
                    Works.Remove(Last_Button_Num);
                    Start_AR.Remove(Last_Button_Num);
                    Works_Strokes.Remove(Last_Button_Num);
                }
            }

            // Every record is tagged with the start block's Item_Belonged, so the device can tell
            // which task each pose belongs to.
            int Head_Num = -1;

            //下载数据传输
            PosData[] Data_Array = new PosData[0];
            Collection<PosData> Data_Array_Collection = new Collection<PosData>();
            int m = 0;
            foreach (int k in Works.Keys)
            {
                if (m < k)
                    m = k;
            }
            // m is one past the highest saved key, but at least 25. Keys {3, 40} give m = 41, and
            // keys {2} give m = 25. Start blocks with keys at or above m are not visited.
            m++;
            if (m < 25)
                m = 25;//在下载的时候把任务基本数补足到25个，这样可以防止下载的比较杂乱
            for (int i = 0; i < m; i++)
            {
                if (!Start_AR.ContainsKey(i))
                    continue;
                if (Start_AR[i].Item_Connected == true)
                {
                    if (Start_AR[i].Item_Connected == true)
                    {
                        Head_Num = Start_AR[i].Item_Belonged;
                        ActionRectangle ARNow = Start_AR[i];
                        PosData Head = new PosData();
                        Head.number = Head_Num;
                        Head.Speed = Start_AR[i].Item_Speed;
                        Head.Delay = Start_AR[i].Item_Delay;
                        Head.Music_State = Start_AR[i].Item_Music_State;
                        Head.Music_Number = Start_AR[i].Item_Music_Number;
                        Head.Pos = new int[24];
                        for (int j = 0; j < 24; j++)
                        {
                            // Positions are cast to int, so any fractional part is truncated.
                            Head.Pos[j] = (int)Start_AR[i].Position[j];
                        }
                        Data_Array_Collection.Add(Head);
                        Connector Ct = ARNow._connect_to;
                        bool con = true;
                        while (con)
                        {
                            // Connection types 1 and 4 lead to a single pose, and types 2 and 3
                            // lead to a loop block. The walk stops once the current block has no
                            // child connected after it.
                            if (Ct.ConnectionType == 1 || Ct.ConnectionType == 4)
                            {
                                ActionRectangle Items = Ct.Child as ActionRectangle;
                                PosData Pos_Data = new PosData();
                                Pos_Data.number = Head_Num;
                                Pos_Data.Speed = Items.Item_Speed;
                                Pos_Data.Delay = Items.Item_Delay;
                                Pos_Data.Music_State = Items.Item_Music_State;
                                Pos_Data.Music_Number = Items.Item_Music_Number;
                                Pos_Data.Pos = new int[24];
                                for (int j = 0; j < 24; j++)
                                {
                                    Pos_Data.Pos[j] = (int)Items.Position[j];
                                }
                                // A pose that is not set is left out of the download. Its outgoing
                                // connector is still followed, so later poses in the chain are
                                // reached.
                                if (Items._Is_Seted == true)
                                {
                                    Data_Array_Collection.Add(Pos_Data);
                                }
                                if (Items._connect_to.Child == null)
                                    con = false;
                                else
                                {
                                    Ct = Items._connect_to;
                                }

                            }
                            else if (Ct.ConnectionType == 2 || Ct.ConnectionType == 3)
                            {
                                LoopItemVerLabView Lives = Ct.Child as LoopItemVerLabView;
                                if (Lives.Loop_Seted == true)
                                {
                                    //进入循环体模式
                                    int t = 0;
                                    foreach (ActionRectangle tt in Lives.PosesinLoop)
                                    {
                                        if (tt != null)
                                        {
                                            if (tt._Is_Seted == true)
                                                t++;
                                        }
                                    }
                                    // A loop with fewer than two set poses is skipped whole, and
                                    // the walk moves on to whatever follows it. A start and an end
                                    // marker need at least two records.
                                    if (t < 2)
                                    {
                                        if (Lives._connect_to.Child == null)
                                            con = false;
                                        else
                                        {
                                            Ct = Lives._connect_to;
                                        }
                                        continue;
                                    }
                                    int loop_time = Lives.Loop_Number;
                                    // A loop is emitted by slot position: slot 0 is flagged as
                                    // loop start, slots 1 to t-2 are middle poses, and slot t-1 is
                                    // flagged as loop end, where t counts set poses, not slots.
                                    // For t = 4 this gives start at 0, middle at 1 and 2, and end
                                    // at 3. Every record carries Loop_Time.
                                    if (Lives.PosesinLoop.Length > 1)
                                    {
                                        ActionRectangle Items = Lives.PosesinLoop[0];
                                        PosData Pos_Data = new PosData();
                                        Pos_Data.number = Head_Num;
                                        Pos_Data.Speed = Items.Item_Speed;
                                        Pos_Data.Delay = Items.Item_Delay;
                                        Pos_Data.Music_State = Items.Item_Music_State;
                                        Pos_Data.Music_Number = Items.Item_Music_Number;
                                        Pos_Data.Pos = new int[24];

                                        Pos_Data.Loop_Time = loop_time;
                                        Pos_Data.Is_Loop_Start = true;
                                        for (int j = 0; j < 24; j++)
                                        {
                                            Pos_Data.Pos[j] = (int)Items.Position[j];
                                        }
                                        if (Items._Is_Seted == true)
                                        {
                                            Data_Array_Collection.Add(Pos_Data);
                                        }
                                    }

                                    for (int h = 1; h < t - 1; h++)
                                    {
                                        ActionRectangle Items = Lives.PosesinLoop[h];
                                        PosData Pos_Data = new PosData();
                                        Pos_Data.number = Head_Num;
                                        Pos_Data.Speed = Items.Item_Speed;
                                        Pos_Data.Delay = Items.Item_Delay;
                                        Pos_Data.Music_State = Items.Item_Music_State;
                                        Pos_Data.Music_Number = Items.Item_Music_Number;
                                        Pos_Data.Pos = new int[24];

                                        Pos_Data.Loop_Time = loop_time;

                                        for (int j = 0; j < 24; j++)
                                        {
                                            Pos_Data.Pos[j] = (int)Items.Position[j];
                                        }
                                        if (Items._Is_Seted == true)
                                        {
                                            Data_Array_Collection.Add(Pos_Data);
                                        }
                                    }

                                    ActionRectangle Items1 = Lives.PosesinLoop[t - 1];
                                    PosData Pos_Data1 = new PosData();
                                    Pos_Data1.Is_Loop_End = true;
                                    Pos_Data1.number = Head_Num;
                                    Pos_Data1.Speed = Items1.Item_Speed;
                                    Pos_Data1.Delay = Items1.Item_Delay;
                                    Pos_Data1.Music_State = Items1.Item_Music_State;
                                    Pos_Data1.Music_Number = Items1.Item_Music_Number;
                                    Pos_Data1.Pos = new int[24];
                                    Pos_Data1.Loop_Time = loop_time;
                                    for (int j = 0; j < 24; j++)
                                    {
                                        Pos_Data1.Pos[j] = (int)Items1.Position[j];
                                    }
                                    if (Items1._Is_Seted == true)
                                    {
                                        Data_Array_Collection.Add(Pos_Data1);
                                    }

                                    if (Lives._connect_to.Child == null)
                                        con = false;
                                    else
                                    {
                                        Ct = Lives._connect_to;
                                    }
                                }
                            }
                        }
                    }
                    //把所有的数据拷贝到Data_Array中
                    Data_Array = new PosData[Data_Array_Collection.Count];
                    // The collection grows across all start blocks and the array is rebuilt from
                    // it after each one. So the final array holds every connected flow, in
                    // ascending start-key order.
                    for (int q = 0; q < Data_Array_Collection.Count; q++)
                    {
                        Data_Array[q] = Data_Array_Collection[q];
                    }
                }
            }

            // The dialog is modal. If no start block is connected, it receives an empty array.
            DownloadWindow Down_Data1 = new DownloadWindow(iStream, Proof_Positions, Data_Array, NameDict);
            Down_Data1.ShowDialog();
        }
    }
}
