/*
 * Shows a grid map of keypads during a hardware test and colours each cell by the status reported
 * through hardware events. The constructor subscribes to four global events, loads the roster and
 * builds the map; FormClosed removes the same subscriptions. btnKeypadTest.Tag holds the run state
 * (0 idle, 1 running), and the click handler toggles it and sets the hardware test mode and enable
 * flag. Key events pass through ChangeMap, which filters them, records the latest data in
 * KeyTestList, updates or claims a map unit and arms tmrMap. The timer redraws and rearms while
 * the test is enabled, and each redraw recounts the labels by comparing each unit's Brush with
 * BrushOnline and BrushELV.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using GeneralLib;
namespace SolveNor
{
    public partial class FrmKeypadTest : System.Windows.Forms.Form
    {
        public delegate void ShowSelfEvent();

        /// <summary>
        /// The custom accessors keep handlers in bs, so pnlStatuTag_Click can check for subscribers
        /// before invoking.
        /// </summary>
        public event ShowSelfEvent ShowSelfEventHander
        {
            add { bs += value; }
            remove { bs -= value; }
        }
        private ShowSelfEvent bs;
        /// <summary>
        /// Holds the latest data string for each key ID seen in the current run. It is cleared on
        /// every start and stop, and without a roster list its count caps how many distinct keys
        /// ChangeMap accepts.
        /// </summary>
        private SortedList<string, string> KeyTestList = null;
        private StringCollection KeyOnline = new StringCollection();//存储在线键盘ID
        private string[] PersonList = null;//存储表决人员列表
        private Units Map;
        private bool IsStart = false;
        private StringCollection KeyELV = new StringCollection();//存储电压不足
        public bool ShowSingle = false;
        private int KeyNum = 0;
        public int BaseID = 1;
        public RosterList Roster = new RosterList();
        /// <summary>
        /// Works as a one-shot redraw timer: ChangeMap arms it and tmrMap_Tick disarms it before
        /// drawing.
        /// </summary>
        System.Windows.Forms.Timer tmrMap = new Timer();
        /// <summary>
        /// Both flags are read once, when the form is constructed. Together they pick one of three
        /// map modes: roster IDs, fixed key IDs, or blank units that take an ID on first contact.
        /// </summary>
        private bool EnableList = GlobalInfo.response.EnableList;
        private bool PersonNumEqualKeyNum = GlobalInfo.hardwareManage.PersonNumEqualKeyNum();

        public FrmKeypadTest()
        {
            InitializeComponent();
            // Replaces the designer's string "0" with an int; Convert.ToInt32 reads either form
            // the same way.
            btnKeypadTest.Tag = 0;
            cobTestType.SelectedIndex = 0; 
            KeyTestList = new SortedList<string, string>();
            // These are long-lived global publishers that hold references to this form's handlers,
            // so FrmKeypadTest_FormClosed must remove every one of them.
            GlobalInfo.hardwareManage.KeyTestStatusEvent += new KeyTestStatusEvent(hardwareManage_KeyTestStatusEvent);
            GlobalInfo.hardwareManage.KeyMonitorStatusEvent += new KeyMonitorStatusEvent(hardwareManage_KeyMonitorStatusEvent);
            GlobalInfo.hardwareManage.ReadOnlyEvent += new ReadOnlyEvent(hardwareManage_ReadOnlyEvent);
            GlobalInfo.baseConnect.ResponseStateEvent += new ResponseStateEventHander(baseConnect_ResponseStateEvent);
            Roster.LoadRoster();
            InitMap();
     }

        private void baseConnect_ResponseStateEvent(bool isResponse)
        {
            // The same enabling rule is applied in Load and in hardwareManage_ReadOnlyEvent: the
            // button works only when base info is not being read and no response is pending.
            btnKeypadTest.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !isResponse;
        }

        private void hardwareManage_ReadOnlyEvent(bool ReadOnly)
        {
            // A running test is stopped through the normal stop path before the button state
            // changes, so read-only mode does not leave the hardware test enabled.
            if (Convert.ToInt32(btnKeypadTest.Tag) == 1)
                btnKeypadTest_Click(null, null);
            btnKeypadTest.Enabled = !ReadOnly && !GlobalInfo.baseConnect.IsResponse;
            if (ReadOnly) ClearMap();
        }
        private void btnKeypadTest_Click(object sender, EventArgs e)
        {
            KeyTestList.Clear();
            // Tag 0 means idle, so this branch starts a test; the else branch stops it.
            if (Convert.ToInt32(btnKeypadTest.Tag) == 0)
            {
                ClearMap();
                btnKeypadTest.Tag = 1;
                GlobalInfo.hardwareManage.KeyNum = 0;
                // Index 0 is the "all bases" entry added in Load and is sent as "0"; any other
                // selection sends the base ID text.
                GlobalInfo.hardwareManage.CheckBase = cobBaseList.SelectedIndex == 0 ? "0" : cobBaseList.Text;
                // Combo index 0 maps to HardwareTestMode 0 and index 1 to mode 1; both branches
                // turn data display on.
                if (cobTestType.SelectedIndex == 0)
                {
                    GlobalInfo.hardwareManage.HardwareTestMode = 0;
                    Map.IsShowData = true;
                }
                else
                {
                    GlobalInfo.hardwareManage.HardwareTestMode = 1;
                    Map.IsShowData = true;
                }
                GlobalInfo.hardwareManage.HardwareTestEnable = true;
                // Blocks the UI thread for 100 ms after enabling the test and before the key
                // statuses are reset.
                System.Threading.Thread.Sleep(100);
                // Sets InputStatus to -1 for each index up to KeyStatus.Count, using the
                // hardwareManage indexer.
                for (int i = 0; i < GlobalInfo.hardwareManage.KeyStatus.Count; i++)
                {
                    GlobalInfo.hardwareManage[i].InputStatus = -1;
                }
                // Base and test type are locked while a run is active so the filter and mode
                // cannot change mid-test.
                cobBaseList.Enabled = false;
                cobTestType.Enabled = false;
                btnKeypadTest.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "btnKeypadTest_Stop", "停止测试");
            }
            else
            {
                btnKeypadTest.Tag = 0;
                GlobalInfo.hardwareManage.HardwareTestEnable = false;
                System.Threading.Thread.Sleep(100);
                cobTestType.Enabled = true;
                cobBaseList.Enabled = true;
                btnKeypadTest.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "btnKeypadTest_Start", "开始测试");
                // Draws the final state once, then stops the timer; the next tick would stop
                // anyway, because HardwareTestEnable is now false.
                DrawMap();
                tmrMap.Enabled = false;
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 键盘状态地图
        /// <summary>
        /// 初始化地图
        /// </summary>
        private void InitMap()
        {
            // The brushes take the legend panels' colours so the map matches the legend. Counting
            // is by reference, so units must be given these exact instances.
            BrushOnline = new SolidBrush(pnlOnline.BackColor);
            BrushOffline = new SolidBrush(pnlOffline.BackColor);
            BrushELV = new SolidBrush(pnlELV.BackColor);
            Map = new Units(picMap.ClientSize.Width, picMap.ClientSize.Height);
            // KCnt is PersonNum unless a roster list is used, in which case it is the number of
            // roster IDs. A failed query yields zero IDs and an empty map.
            int KCnt = GlobalInfo.hardwareManage.PersonNum;
            if (EnableList)
            {
                PersonList = LoadPersonList();
                Array.Sort(PersonList);
                KCnt = PersonList.Length;
            }
            // Only the fixed-ID branch reads KeyID, indexing up to KCnt, so the array must hold at
            // least PersonNum entries.
            string[] KeyID = PublicFunction.KeyIDSort();
            Unit Temp;
            if (EnableList)
            {
                for (int i = 0; i < KCnt; i++)
                {
                    Temp = new Unit();
                    Temp.ID = PersonList[i].ToString();
                    Temp.Data = "";
                    Temp.Name = "";
                    if (Temp.ID.Length > 0)
                    {
                        // Linear search: the first row whose Cells[0] equals the ID supplies the
                        // name from Cells[1]; with no match Name stays "". For example, 30 IDs
                        // against 100 rows can take 3000 comparisons.
                        for (int j = 0; j < Roster.Rows.Count; j++)
                        {
                            if (Roster.Rows[j].Cells[0] == Temp.ID)
                            {
                                Temp.Name = Roster.Rows[j].Cells[1];
                                break;
                            }
                        }
                    }
                    Temp.Brush = BrushOffline;
                    Map.Add(Temp);
                }
            }
            else
            {
                if (PersonNumEqualKeyNum)
                {
                for (int i = 0; i < KCnt; i++)
                {
                    Temp = new Unit();
                    Temp.ID = KeyID[i];
                    Temp.Data = "";
                    Temp.Brush = BrushOffline;
                    Map.Add(Temp);
                }
            }
                else
                {
                    // Blank units: ChangeMap gives one of these its ID when a new key first
                    // reports.
                    for (int i = 0; i < KCnt; i++)
                    {
                        Temp = new Unit();
                        Temp.ID = "";
                        Temp.Data = "";
                        Temp.Brush = BrushOffline;
                        Map.Add(Temp);
                    }
                }    

            }
            Map.Sort();
            labCount.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "labCount", "键盘总数：") +  Map.Count;
        }

        /// <summary>
        /// 加载表决人员列表
        /// </summary>
        /// <returns></returns>
        public string[] LoadPersonList()
        {
            // Returns a zero-length array when there are no rows. If the query throws, the result
            // is also a zero-length array.
            string[] list = null;
            try
            {
                // Each matching row's RV_Text is taken as one person ID. The SQL sets no order, so
                // InitMap sorts the array afterwards.
                string sqlStr = "select a.* from ST_RosterValue a,ST_RosterColumn b where a.RC_ID=b.RC_ID and b.RC_Index=1";
                DataSet ds = null;
                ds = GlobalInfo.DBOperation.OpenDataSet(sqlStr);
                list = new string[ds.Tables[0].Rows.Count];
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return list;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string ID = ds.Tables[0].Rows[i]["RV_Text"].ToString();
                    list[i] = ID;
                }
                return list;
            }
            catch (Exception)
            {
                return new string[0];
            }
        }
        /// <summary>
        /// 显示各种状态按键统计
        /// </summary>
        private void ShowKeyState()
        {
            // This variant counts from KeyOnline and KeyELV and includes weak keys in the online
            // figure. RefreshLable does not: with 30 units, 10 online and 2 weak, this shows
            // online 12 and offline 18, while RefreshLable shows online 10, offline 18 and weak 2.
            lblOnline.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblOnline", "在线：") + (KeyOnline.Count + KeyELV.Count).ToString();
            lblOffline.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblOffline", "不在线：") + (Map.Count - KeyOnline.Count - KeyELV.Count).ToString();
            lblELV.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblELV", "弱电：") + KeyELV.Count.ToString();
        }

        /// <summary>
        /// 窗口启动处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmKeypadTest_Load(object sender, EventArgs e)
        {
            // Language texts are applied first, so the ReadString texts set later take precedence.
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            cobTestType.SelectedIndex = 0;
            if (cobBaseList.Items.Count > 0)
                cobBaseList.SelectedIndex = 0;
            btnKeypadTest.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !GlobalInfo.baseConnect.IsResponse;
            GlobalInfo.hardwareManage.HardwareTestStarMode = 1;

            // Single-base setup hides the selector and leaves no selection.
            if (SystemConfig.MultiBase == 0)
            {
                lblBaseList.Visible = false;
                cobBaseList.SelectedIndex = -1;
                cobBaseList.Visible = false;
                pnlCtrl.Visible = true;
            }
            else
            {
                lblBaseList.Visible = true;
                cobBaseList.Visible = true;
                cobBaseList.Items.Clear();
                cobBaseList.Items.Add( GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "cobBaseList", "所有基站") );
                // Only bases with csSuccess status are listed, so item positions do not line up
                // with baseConnect indexes; ChangeMap compares the item text instead.
                for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
                {
                    if (GlobalInfo.baseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                    {
                        cobBaseList.Items.Add(GlobalInfo.baseConnect[i].BaseID.ToString());
                    }
                }
                cobBaseList.SelectedIndex = 0;
            }
            // Lays out and draws once, after control visibility is final.
            FrmKeypadTest_Resize(null, null);
            ShowKeyState();
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)//如果是国外比赛软件 不显示此类型选择
            {
                lblTestType.Visible = cobTestType.Visible = false;
            }
            tmrMap.Tick += new System.EventHandler(tmrMap_Tick);
            // The test starts automatically on opening unless base info is being read. This call
            // goes to the handler directly, so it runs even while the button is disabled.
            if(!GlobalInfo.hardwareManage.ReadBaseInfo) btnKeypadTest_Click(null, null);

            // For this OEM the type selector is hidden, and the selection stays at index 0 as set
            // above.
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oem3eAnalyzer:
                    lblTestType.Visible = false;
                    cobTestType.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// 实时更改地图键盘信息
        /// </summary>
        /// <param name="KeyID"></param>
        private void ChangeMap(string BaseID, string KeyID, string sData, Brush BrushVal,bool ShowData)
        {
            // The base filter applies only with MultiBase 1 and a specific base selected,
            // comparing the combo text with the event's base string.
            if (GlobalInfo.baseConnect.MultiBase == 1 && cobBaseList.SelectedIndex > 0 && cobBaseList.Text != BaseID.ToString())
            {
                return;
            }
            // With a roster list, keys not on the map are dropped before they are recorded.
            if (EnableList)
            {
                if (!Map.Contains(KeyID)) return;//如果不在名单列表里
            }
            else
            {
                // Checked before the key is recorded, so at most PersonNum distinct keys get in.
                // Once the list is full, only new keys are dropped; keys already shown still update.
                if (KeyTestList.Count >= GlobalInfo.hardwareManage.PersonNum && !KeyTestList.ContainsKey(KeyID)) return;
                // JudgeKeyStatus can reject a key after the cap check, before it is recorded.
                if (!GlobalInfo.hardwareManage.JudgeKeyStatus(KeyID)) return;
            }

            if (KeyTestList.ContainsKey(KeyID))
                KeyTestList[KeyID] = sData;
            else
                KeyTestList.Add(KeyID, sData);


            string ID = KeyID;
            Unit u = null;
            // A key not yet on the map takes over a unit only while CountNoID is above zero: the
            // unit fetched by empty ID is removed at CountHaveID and re-added with the new ID.
            // With none left, u stays null and only KeyTestList records the key.
            if (!Map.Contains(ID))
            {
                if (Map.CountNoID > 0)
                {
                    u = Map[""];
                    Map.RemoveAt(Map.CountHaveID);
                    u.ID = ID;
                    Map.Add(u);
                }
            }
            else
            {
                u = Map[ID];
            }
            if (u != null)
            {
                u.Brush = BrushVal;
                u.Data = sData;
            }
            // The redraw is left to the timer rather than done per event, so a burst of events is
            // drawn on timer ticks.
            tmrMap.Interval = 200;
            tmrMap.Enabled = true;
        }

        private void tmrMap_Tick(object sender, EventArgs e)
        {
            // Disarming first prevents a second tick from starting during DrawMap; the timer is
            // rearmed only while the hardware test stays enabled.
            tmrMap.Enabled = false;
            DrawMap();
            if (!GlobalInfo.hardwareManage.HardwareTestEnable) return;
            tmrMap.Enabled = true;
        }
        /// <summary>
        /// 绘制地图
        /// </summary>
        private void DrawMap()
        {
            // The elapsed time of each draw, in milliseconds, is written to the hidden button1's
            // text.
            TimerCount tc = new TimerCount();
            tc.StartCount();
            if (picMap.IsDisposed) return;
            // In blank-unit mode, IDs are assigned as keys arrive, so the map is re-sorted and
            // laid out again on every draw.
            if (!PersonNumEqualKeyNum && !EnableList)
            {
                Map.Sort();
                InitMapLayoutAtuo();
            }
            Map.DrawVisibleUnits(this.picMap , this.pnlMapBack);
            SetBitmap();
            // On-line and weak counts are recomputed from the unit brushes on every draw.
            int onLineNum = GetOnLineNum();
            RefreshLable(onLineNum);
            button1.Text = tc.GetCountMS().ToString();
        }

        private void RefreshLable(int onLineKeyNum)
        {
            lblOnline.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblOnline", "在线：") + onLineKeyNum.ToString();
            // Offline is Map.Count minus online minus weak. GetELVNum runs twice here, and each
            // call is a full pass over the map.
            lblOffline.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblOffline", "不在线：") + (Map.Count - onLineKeyNum - GetELVNum()).ToString();
            lblELV.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblELV", "弱电：") + GetELVNum().ToString();
        }

        Brush BrushOnline;
        Brush BrushOffline;
        Brush BrushELV = null;


        private void hardwareManage_KeyMonitorStatusEvent(int BaseID, string KeyID, double BatteryVoltage)
        {
            Brush brush = null;
            // A reading below the hardwareManage.Voltage threshold paints the unit weak, otherwise
            // online; for example, 2.3 against a threshold of 2.5 gives BrushELV. The voltage text
            // becomes the unit's data.
            if(BatteryVoltage < GlobalInfo.hardwareManage.Voltage)
                brush = BrushELV;
            else
                brush = BrushOnline;

            ChangeMap(BaseID.ToString(), KeyID, BatteryVoltage.ToString(), brush,false);
        }
        private void hardwareManage_KeyTestStatusEvent(string BaseTag, string KeyID, string KeyValue)
        {

            // Test events always paint the unit online, and the key value becomes the unit's data.
            ChangeMap(BaseTag, KeyID, KeyValue, BrushOnline,true);
        }

        private void InitMapLayoutAtuo_old()
        {
            Map.IsShowData = true;
            // uw is the picMap width times the pnlMapBack height, divided by 1500 or 2000, with a
            // floor of 5.
            int uw = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 2000;
            if (cobTestType.SelectedIndex == 1)
                uw = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 2000;
            else
            {
                if (Map.Count > 500)
                    uw = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 1500;
                else
                    uw = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 2000;
            }

            if (uw < 5) uw = 5;
            Map.InitUnitsLayoutAtuo(uw, picMap.ClientSize.Width, pnlMapBack.ClientSize.Height,  picMap , 0);
        }


        private void InitMapLayoutAtuo()
        {
            Map.IsShowData = true;
            // uw is the picMap width times the pnlMapBack height divided by 4500 or 5000. 4500
            // applies only for type 0 with more than 500 units, and the floor is 5. For example,
            // 1191 × 732 / 5000 = 174 with integer division.
            int uw = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 4500;
            if (cobTestType.SelectedIndex == 1)
                uw = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 5000;
            else
            {
                if (Map.Count > 500)
                    uw = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 4500;
                else
                    uw = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 5000;
            }
            if (uw < 5) uw = 5;
            Map.InitUnitsLayoutAtuo(uw, picMap.ClientSize.Width, pnlMapBack.ClientSize.Height, picMap, 1);
        }
        /// <summary>
        /// 调整地图显示大小
        /// </summary>
        private void FrmKeypadTest_Resize(object sender, EventArgs e)
        {
            // If Resize fires while Map is still null, the map is built first. Layout errors are
            // logged rather than thrown, so resizing carries on.
            if (Map == null)
            {
                InitMap();
            }
            try
            {
                InitMapLayoutAtuo();
                DrawMap();
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        private void SetBitmap()
        {
            try
            {
                if (picMap.IsDisposed) return;
                picMap.BackgroundImage = Map.Bitmap;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
        }
        #endregion
        private void pnlStatuTag_Click(object sender, EventArgs e)
        {
            if (this.Parent != null && bs != null)
            {
                bs.Invoke();
            }
        }

        private void FrmKeypadTest_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The hardware test and the timer are stopped before the handlers are unhooked. Fresh
            // delegate instances still unsubscribe, because delegate equality compares the target
            // and the method.
            GlobalInfo.hardwareManage.HardwareTestEnable = false;
            tmrMap.Enabled = false;
            GlobalInfo.hardwareManage.KeyTestStatusEvent -= new KeyTestStatusEvent(hardwareManage_KeyTestStatusEvent);
            GlobalInfo.hardwareManage.KeyMonitorStatusEvent -= new KeyMonitorStatusEvent(hardwareManage_KeyMonitorStatusEvent);
            GlobalInfo.hardwareManage.ReadOnlyEvent -= new ReadOnlyEvent(hardwareManage_ReadOnlyEvent);
            GlobalInfo.baseConnect.ResponseStateEvent -= new ResponseStateEventHander(baseConnect_ResponseStateEvent);
        }

        /// <summary>
        /// 清除地图
        /// </summary>
        private void ClearMap()
        {
            Graphics Gra = picMap.CreateGraphics();
            // In blank-unit mode, IDs are wiped so every unit is free again, and the same unit
            // objects are cleared out and re-added. The other modes keep IDs and reset only data,
            // brush and outline.
            if (!PersonNumEqualKeyNum && !EnableList)
            {
                List<Unit> temp = new List<Unit>();
                for (int i = 0; i < Map.Count; i++)
                {
                    Map[i].ID = "";
                    Map[i].Data = "";
                    Map[i].Brush = BrushOffline;
                    Map[i].LineColor = Color.Red;
                    Map[i].LineBroad = 1;
                    temp.Add(Map[i]);
                }
                Map.Clear();
                for (int i = 0; i < temp.Count; i++)
                {
                    Map.Add( temp[i]);
                }

            }
            else
            {
                for (int i = 0; i < Map.Count; i++)
                {
                    Map[i].Data = "";
                    Map[i].Brush = BrushOffline;
                    Map[i].LineColor = Color.Red;
                    Map[i].LineBroad = 1;

                }
            }
            DrawMap();
            Gra.Dispose();
            // The labels are set directly, with zero online and zero weak, and every unit counted
            // as offline.
            lblOnline.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblOnline", "在线：") + "0" ;
            lblOffline.Text =GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblOffline", "不在线：") + Map.Count.ToString();
            lblELV.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "lblELV", "弱电：") + "0";
            labCount.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "labCount", "键盘总数：") + Map.Count;
        }
        /// <summary>
        /// 获取在线键盘数量
        /// </summary>
        /// <returns></returns>
        private int GetOnLineNum()
        {
            int num = 0;
            for (int i = 0; i < Map.Count; i++)
            {
                // Counting is by reference equality, so a unit painted with another Brush of the
                // same colour is not counted.
                if (Map[i].Brush == BrushOnline)
                    num++;
            }
            return num;
        }

        private int GetELVNum()
        {
            int num = 0;
            for (int i = 0; i < Map.Count; i++)
            {
                if (Map[i].Brush == BrushELV)
                    num++;
            }
            return num;
        }
        private void picMap_DoubleClick(object sender, EventArgs e)
        {
            // The handler is wired to the map, its panels and the form; the window change triggers
            // Resize, which lays the map out again.
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else
                this.WindowState = FormWindowState.Maximized;
        }

        private void pnlMapBack_Scroll(object sender, ScrollEventArgs e)
        {
            DrawMap();
        }

        private void cobTestType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The layout divisor depends on the test type, so a type change re-runs layout and
            // drawing.
            FrmKeypadTest_Resize(null, null);
        }

        /// <summary>
        /// testCnt alternates between 2000 and 1 with each click of button1.
        /// </summary>
        int testCnt = 2000;
        private void button1_Click(object sender, EventArgs e)
        {
            // Sends synthetic events through the real handlers, using keys "1" to testCnt and base
            // 1. Type 0 sends voltages from 2 up to but not including 3; type 1 sends values 1 to
            // 3, for example 0.5 × 3 + 1 = 2.5, truncated to 2.
            Map.IsShowData = (cobTestType.SelectedIndex == 1);
            KeyTestList.Clear();
            ClearMap();
            Random r = new Random();
            for (int i = 1; i <= testCnt; i++)
            {
                if( cobTestType.SelectedIndex == 0)
                    hardwareManage_KeyMonitorStatusEvent(1, i.ToString(), 2 + r.NextDouble());
                else
                    hardwareManage_KeyTestStatusEvent("1", i.ToString() , ((int)(r.NextDouble()*3 + 1)).ToString() );
            }
            if (testCnt == 2000) testCnt = 1;
            else testCnt = 2000;
        }

    }
}
