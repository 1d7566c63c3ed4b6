/*
 * Runs a borderless, topmost toolbar over a PowerPoint slide show. From it the presenter starts
 * and stops keypad response collection on the current slide, clears responses, toggles the result
 * chart and the correct answer, and opens analysis, ranking, rush-answer and random-pick dialogs.
 * Global key presses from the add-in's HotKey hook enter through HotKey_KeyDownEvent, which
 * filters them by slide response type and foreground window. It then either calls a click handler
 * directly or posts a command string to TmrShowModeForm, so that modal dialogs open on a later
 * timer tick. VoteStart is the central state switch: it reads the slide's chart-visibility tag,
 * starts or stops GlobalInfo.response and baseConnect, and only then updates IsVoteStart, the
 * buttons and the tooltips. LoadFrom must run once before any of this works, because it creates
 * the child forms, the accepted window-handle list and the 10 ms tmrMouse poll that drives
 * auto-hide and the small status bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    public partial class FrmVoteBar : Form
    {
        /// <summary>
        /// Win32 import for system-wide hotkey registration; fsModifiers takes the KeyModifiers bit
        /// flags declared below, OR-ed together.
        /// </summary>
        [DllImport("User32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hwnd, int id, int fsModifiers, int vk);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Backing field for the static PanelEnabled property, so one value is shared by every
        /// FrmVoteBar instance.
        /// </summary>
        static bool panelEnabled = true;
        /// <summary>
        /// Values match the Win32 MOD_ALT, MOD_CONTROL, MOD_SHIFT and MOD_WIN flags and combine
        /// bitwise; for example Control | Shift is 0x0006.
        /// </summary>
        public enum KeyModifiers
        {
            None = 0,
            Alt = 0x0001,
            Control = 0x0002,
            Shift = 0x0004,
            Windows = 0x0008
        }
        /// <summary>
        /// Mirrors tsbAutoHide.Checked and is kept in step by SetAutoHide; ShowVoteBar reads it to
        /// decide whether a hidden bar is parked so that only the coloured strip stays on screen.
        /// </summary>
        private bool isAutoHideVoteBar = false;
        private bool EnabledHotKey = true;
        /// <summary>
        /// Created by LoadFrom and closed and set to null in FrmVoteBar_FormClosing. tmrMouse_Tick
        /// reads it on every tick, so the timer is started only after this form exists and is
        /// stopped before it is nulled.
        /// </summary>
        public FrmVoteDetail frmVoteDetail = null;
        public delegate void PanelEnabledEventHander(bool enabled);
        /// <summary>
        /// Static event raised by the PanelEnabled setter, and raised directly by InitState with
        /// the slide's responded flag and by VoteClearNoMsg with true.
        /// </summary>
        public static event PanelEnabledEventHander PanelEnabledEvent;
        /// <summary>
        /// When non-empty, tmrMouse_Tick activates the slide show window, sends this string with
        /// SendKeys.Send and resets it to empty, so each value is sent once.
        /// </summary>
        string PressKey = "";
        int id;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread; it
        /// is started only in debug mode, at 1000 ms, to run DebugShowHook.
        /// </summary>
        System.Timers.Timer tmrShowHook = new System.Timers.Timer();
        public bool DetailShow = false;
        /// <summary>
        /// UI-thread timer started by LoadFrom at a 10 ms interval; its tick handles auto-hide,
        /// deferred key replay and the small status bar.
        /// </summary>
        System.Windows.Forms.Timer tmrMouse = new System.Windows.Forms.Timer();
        /// <summary>
        /// Window handles stored as int. HotKey_KeyDownEvent acts on a key only when the current
        /// foreground window is one of these. The list is built once in LoadFrom, so a window
        /// created later is not in it.
        /// </summary>
        System.Collections.Generic.List<int> LstHotKeyHandle = new List<int>();
        /// <summary>
        /// Small status bar shown while the main bar is hidden or the cursor is off it, provided
        /// GlobalInfo.sysConfig.ShowVoteStatus is set.
        /// </summary>
        FrmVoteBarSmall FVoteBarSmall = null;
        /// <summary>
        /// Guard that makes LoadFrom run its setup once; a second call returns at once, so event
        /// handlers are not attached twice.
        /// </summary>
        bool IsLoaded = false;

        private FrmVoteAddDemo FrmVoteAddDemo = null;
        /// <summary>
        /// Auto-paging flags. VoteStart(true) and TimeRunNextSlide reset both to false;
        /// response_NextSlideEvent reads IsAutoPageTimeOut to stop a running vote before paging.
        /// </summary>
        public bool IsAutoPageTimeOut = false;
        public bool IsAutoPageAllVoted = false;
        /// <summary>
        /// Re-entrancy guard for response_NextSlideEvent; it is cleared on every return path of
        /// that method.
        /// </summary>
        public bool IsRunNextSlideEvent = false;
        /// <summary>
        /// Seconds left before the automatic move to the next slide; read and written only through
        /// the DelayVoteStart property so that lblDelay and the timer stay in step.
        /// </summary>
        int delayVoteStart = 0;

        private FrmVoteDemoInfo FrmVoteDemo = null;
        /// <summary>
        /// Set in FrmVoteBar_FormClosing. RefreshDemoModeShow returns at once when this is true, so
        /// it cannot create a new demo-info form while the bar is closing.
        /// </summary>
        bool IsFormClosing = false;

        /// <summary>
        /// Most recent modal dialog opened from the bar. During a slide show, Escape in
        /// HotKey_KeyDownEvent closes this dialog and sets the field to null.
        /// </summary>
        public Form FDialog = null;
        int FrmDetailH = 0;
        /// <summary>
        /// True only while the auto-hide confirmation in tsbAutoHide_Click is open. While it is
        /// true, any key passed to HotKey_KeyDownEvent closes frmMsg and is not consumed.
        /// </summary>
        public bool IsRunMsg = false;
        public FrmMsg frmMsg = null;
        public bool isRushAnswer = false;
        /// <summary>
        /// True while the modal rush-answer dialog is open. Escape then calls ExitRushAnswer, and
        /// the Q and U hotkeys are ignored.
        /// </summary>
        public bool IsRunFrmRushAnswer = false;
        public FrmRushAnswer frmRushAnswer = null;
        /// <summary>
        /// True while the modal random-pick dialog is open. Escape closes it, Space toggles its
        /// roll timer on PowerPoint 2013 and later, and Q and U are ignored.
        /// </summary>
        public bool IsFrmRunLuckyShow = false;
        public FrmLuckyShow frmLuckyShow = null;

        /// <summary>
        /// Registers the new instance on the add-in object so that other parts of the add-in can
        /// reach the bar through Globals.TorteNixARSAddIn.frmVoteBar.
        /// </summary>
        public FrmVoteBar()
        {
            InitializeComponent();
            Globals.TorteNixARSAddIn.frmVoteBar = this;
        }

        /// <summary>
        /// Static switch shared by all listeners. The setter stores the value first and then raises
        /// PanelEnabledEvent, and it raises the event even when the value has not changed.
        /// </summary>
        public static bool PanelEnabled
        {
            get
            {
                return panelEnabled;
            }
            set
            {
                panelEnabled = value;
                if (PanelEnabledEvent != null)
                    PanelEnabledEvent(value);
            }
        }

        /// <summary>
        /// Builds a diagnostic line from the key-hook status and the foreground window's process
        /// id, process name and title, and writes it into the slide show title through
        /// PPTOper.SetSlideShowTitle. tmrShowHook calls it once a second in debug mode.
        /// </summary>
        private void DebugShowHook()
        {
            string msg = "按键监控：" + (Globals.TorteNixARSAddIn.HotKey.EnabledKeyHook ? "启动成功" : "未启动");
            IntPtr intPtr = TorteNixARSAddIn.GetForegroundWindow();
            int pid = 0;
            string processName = "";
            string title = "";
            // GetWindowText copies at most Capacity - 1 characters plus a terminating null, so
            // titles longer than 511 characters come back cut short.
            StringBuilder ss = new StringBuilder(512);
            int ti = GetWindowText(intPtr, ss, ss.Capacity);
            title = ss.ToString();
            GetWindowThreadProcessId(intPtr, out pid);
            // The process lookup runs only when a non-zero process id was obtained; otherwise the
            // name stays an empty string in the message.
            if (pid != 0)
                processName = System.Diagnostics.Process.GetProcessById(pid).ProcessName;
            msg += "\r\n顶部窗体程序：pid=" + pid + "  name=" + processName + "  标题=" + title;
            PPTOper.SetSlideShowTitle(msg);
        }
        [DllImport("User32.dll")]
        private static extern int GetWindowThreadProcessId(IntPtr hwnd, out int pid);
        [DllImport("user32.dll", EntryPoint = "GetWindowText")]
        public static extern int GetWindowText(IntPtr hwnd, StringBuilder lpString, int cch);
        [DllImport("user32.dll ")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();//返回窗口句柄，前置窗口  
        /// <summary>
        /// Runs on a thread-pool thread because tmrShowHook is a System.Timers.Timer.
        /// </summary>
        private void tmrShowHook_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DebugShowHook();
        }
        /// <summary>
        /// Runs every tmrMouse interval on the UI thread. It returns early on non-response slides;
        /// otherwise it sends any pending key, applies auto-hide to the main bar based on the
        /// cursor's vertical position, and then decides whether the small status bar is shown.
        /// </summary>
        private void tmrMouse_Tick(object sender, EventArgs e)
        {
            // While the detail form's drop-down list is open, the whole tick is skipped, so
            // showing or hiding bars does not take focus from that list.
            if (frmVoteDetail.IsShowDropList) return;
            // On slides with no response type, or on chart, ranking, MVP and operator slides, the
            // small bar is hidden and the tick ends, so the main bar's visibility is left as it
            // was.
            if ((Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.None) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.None) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.SlideCompChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupMVP) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.OperatorSlide)
                )
            {
                if (FVoteBarSmall != null) FVoteBarSmall.Hide();
                return;
            }
            // Replays a pending key string into the slide show window, then clears it so that the
            // next tick does not send it again.
            if (PressKey.Length > 0)
            {
                ActiveSlideShowWindow();
                SendKeys.Send(PressKey);
                PressKey = "";
            }
            // Auto-hide applies only when no context menu of the bar is open. Only the cursor's Y
            // coordinate is tested: with Top 1046 and Bottom 1080, a cursor at y = 1050 shows the
            // bar anywhere across the screen, and at y = 900 it hides it.
            if (tsbAutoHide.Checked && !cmtNewSlide.Visible && !cmtCanVote.Visible && !cmtAnalyzer.Visible)
            {
                if (Cursor.Position.Y >= this.Top && Cursor.Position.Y <= this.Bottom)
                {
                    if (!this.Visible)
                    {
                        this.Show();
                    }
                }
                else
                {
                    if (this.Visible)
                    {
                        this.Hide();
                    }
                }
            }
            else
            {
                // With auto-hide off, or while a menu is open, the bar is forced back to visible
                // on every tick.
                if (!this.Visible) this.Show();
            }
            // The small bar is shown whenever the main bar is hidden or the cursor is outside the
            // small bar's rectangle, and it is hidden only when both the main bar is visible and
            // the cursor is over the small bar.
            if (FVoteBarSmall != null)
            {
                bool InSmaller = true;
                // Edges count as inside: a cursor exactly on Left, Right, Top or Bottom keeps
                // InSmaller true.
                if ((Cursor.Position.X < FVoteBarSmall.Left) || (Cursor.Position.X > FVoteBarSmall.Right) || (Cursor.Position.Y < FVoteBarSmall.Top) || (Cursor.Position.Y > FVoteBarSmall.Bottom))
                    InSmaller = false;
                if (this.Visible && InSmaller)
                {
                    if (FVoteBarSmall.Visible) FVoteBarSmall.Hide();
                }
                else
                {
                    if (!FVoteBarSmall.Visible)
                    {
                        // The small bar appears only when ShowVoteStatus is configured; the slide
                        // show window is then activated again so that showing it does not leave
                        // keyboard focus on the small bar.
                        if (GlobalInfo.sysConfig.ShowVoteStatus)
                        {
                            FVoteBarSmall.Show();
                            ActiveSlideShowWindow();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// One-time setup. It translates the texts, subscribes to connection, hardware and demo
        /// events, sizes and centres the bar, creates the detail, small-bar and demo forms, starts
        /// the timers, builds the handle list used by the hotkey filter, and subscribes to the key
        /// hook. The handle list must be built after the child forms exist, because reading their
        /// Handle forces their window handles to be created.
        /// </summary>
        public void LoadFrom()
        {
            if (this.IsLoaded) return;
            this.IsLoaded = true;
            this.IsFormClosing = false;
            // Setting the property to 0 also disables tmrDelayVoteStart and hides lblDelay through
            // the setter, so any countdown left over from an earlier show is cancelled.
            DelayVoteStart = 0;
            // The menus and the form are translated first, and the shortcut suffixes are appended
            // afterwards, so the translation does not overwrite them. The labels name Alt+1 to
            // Alt+8, and HotKey_KeyDownEvent handles the digit keys D1 to D8 only when its Shift
            // argument is 4.
            this.SetDropDownButtonLanguage(this.cmtAnalyzer);
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            tsmRateCorrect.Text += "(Alt+1)";
            tsmRateOption.Text += "(Alt+2)";
            tsmAnalyzeSlideOption.Text += "(Alt+3)";
            tsmAnalyzeSlideGroup.Text += "(Alt+4)";
            tsmRankVoter.Text += "(Alt+5)";
            tsmRankGroup.Text += "(Alt+6)";
            tsmRankScore.Text += "(Alt+7)";
            tsmRankPoll.Text += "(Alt+8)";
            // The tooltips are set after the language load so that they use the translated strings
            // read through GlobalInfo.SysLanguage.LPT.
            SetShowResultToolTipText();
            SetVoteStartToolTipText();
            SetCorrectAnswerToolTipText();
            // The countdown tick handler is attached here; the IsLoaded guard keeps it from being
            // attached twice.
            this.tmrDelayVoteStart.Tick += new EventHandler(this.tmrDelayVoteStart_Tick);
            tsbLuckyShow.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbLuckyShow", tsbLuckyShow.Text);
            tsbLuckyShow.ToolTipText = tsbLuckyShow.Text;
            GlobalInfo.baseConnect.ConnectEvent += new ConnectEvent(baseConnect_ConnectEvent);
            GlobalInfo.baseConnect.ActiveSlideWindowEvent += new ActiveSlideWindowEventHander(baseConnect_ActiveSlideWindowEvent);
            GlobalInfo.hardwareManage.ReadOnlyEvent += new ReadOnlyEvent(hardwareManage_ReadOnlyEvent);
            FrmSystemSet.DemoEnableEvent += new FrmSystemSet.DemoEnableEventHander(FrmSystemSet_DemoEnableEvent);
            // Outside demo mode, the start and clear-start buttons are enabled only when
            // ReadBaseInfo is false; in demo mode both are always enabled.
            if (!GlobalInfo.sysConfig.DemoEnable)
            {
                tsbVoteStart.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo;
                tsbVoteClearStart.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo;
            }
            else
            {
                this.tsbVoteStart.Enabled = true;
                this.tsbVoteClearStart.Enabled = true;
            }

            // This icon reflects ReadBaseInfo only for a moment: ShowBaseConnectState, a few lines
            // below, sets it again from the list of connected base IDs.
            if (GlobalInfo.hardwareManage.ReadBaseInfo)
                this.tsbConnectState.Image = global::SolveNor.Properties.Resources.BaseOffLine;
            else
                this.tsbConnectState.Image = global::SolveNor.Properties.Resources.BaseOnLine1;
            // The synthesis-report button is shown only when GlobalInfo.OEMLogo is
            // OEMLogos.oemLorlaZo; its caption and tooltip are copied from the ribbon's
            // btnSynthesis label.
            tsbSynthesisReport.Visible = GlobalInfo.OEMLogo == OEMLogos.oemLorlaZo;
            tsbSynthesisReport.Text = Globals.Ribbons.rbTorteNixARS.btnSynthesis.Label;
            tsbSynthesisReport.ToolTipText = tsbSynthesisReport.Text;
            // The auto-hide state is restored from user settings; SetAutoHide writes it back and
            // saves the settings immediately.
            SetAutoHide(global::SolveNor.Properties.Settings.Default.ShowToolBar);
            ShowBaseConnectState();
            // Worked example with the designer values: on a 1920-pixel screen, with picVoteState
            // 800 wide, the width is 1920 - 1600 - 60 = 260.
            this.Width = GlobalInfo.screenWidth - picVoteState.Width * 2 - 60;
            // picVoteState is anchored to both the left and the right edge, so the resize on the
            // previous line has already changed the width read here.
            this.Left = picVoteState.Width + (GlobalInfo.screenWidth - picVoteState.Width * 2) / 2;

            // Centres the tool strip horizontally in the form. Integer division truncates, and the
            // result is negative when the strip is wider than the form.
            tstVoteBar.Left = (this.Width - tstVoteBar.Width) / 2;
            // The detail form is created once, made topmost and kept hidden until
            // tsbVoteDetail_Click or the K key shows it.
            if (this.frmVoteDetail == null)
            {
                this.frmVoteDetail = new FrmVoteDetail();
            }
            this.frmVoteDetail.TopMost = true;
            frmVoteDetail.Hide();
            // The small bar starts out in the not-voting state; VoteStart keeps its IsVoting flag
            // in step afterwards.
            if (this.FVoteBarSmall == null)
            {
                this.FVoteBarSmall = new FrmVoteBarSmall();
                this.FVoteBarSmall.IsVoting = false;
            }
            if(FrmVoteDemo==null) FrmVoteDemo  = new FrmVoteDemoInfo();

            id = System.Threading.Thread.CurrentThread.GetHashCode();   //获取初始线程的ID作为系统全局ID
            // The flag is static, so it turns off the cross-thread check for every control in the
            // process, including calls from tmrShowHook's thread-pool callback.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;    //设置可以访问非创建线程创建的对象 
            tmrMouse.Tick += new EventHandler(tmrMouse_Tick);
            // 10 ms is the requested interval; a WinForms timer cannot tick faster than the system
            // timer resolution.
            tmrMouse.Interval = 10;
            tmrMouse.Start();
            // The detail form was just hidden, so DetailShow starts as false.
            DetailShow = frmVoteDetail.Visible;
            if (GlobalInfo.DebugMode)
            {
                tmrShowHook.Elapsed += new System.Timers.ElapsedEventHandler(tmrShowHook_Elapsed);
                tmrShowHook.Interval = 1000;
                tmrShowHook.Start();
            }

           
            // The list holds the bar, the detail form, the demo-info form, the PowerPoint main and
            // slide-show windows, an existing chart form, every slide-show handle reported by the
            // add-in and the small bar. A key is acted on only when one of these is in the
            // foreground.
            LstHotKeyHandle.Clear();
            LstHotKeyHandle.Add(this.Handle.ToInt32());
            LstHotKeyHandle.Add(frmVoteDetail.Handle.ToInt32());
            LstHotKeyHandle.Add(FrmVoteDemo.Handle.ToInt32());
            LstHotKeyHandle.Add(Globals.TorteNixARSAddIn.GetPPTFormHandle().ToInt32());
            LstHotKeyHandle.Add(Globals.TorteNixARSAddIn.GetPPTSlideShowHandle().ToInt32());
            // The chart form is added only if it exists and is not disposed; reading Handle on a
            // disposed form throws ObjectDisposedException.
            if ((Globals.TorteNixARSAddIn.PPTShow.FrmChart != null) && (!Globals.TorteNixARSAddIn.PPTShow.FrmChart.IsDisposed)) LstHotKeyHandle.Add(Globals.TorteNixARSAddIn.PPTShow.FrmChart.Handle.ToInt32());
            System.Collections.Generic.List<IntPtr> lstHandle = Globals.TorteNixARSAddIn.GetPPTSlideShowHandles();
            foreach (IntPtr h in lstHandle) LstHotKeyHandle.Add(h.ToInt32());
            LstHotKeyHandle.Add(FVoteBarSmall.Handle.ToInt32());
            // From here on, every key the add-in hook reports goes to HotKey_KeyDownEvent.
            Globals.TorteNixARSAddIn.HotKey.KeyDownEvent += new GeneralLib.HotKey.KeyDown(HotKey_KeyDownEvent);
            // The key hook is switched on here only for versions before PowerPoint2013; for 2013
            // and later, EnabledKeyHook is left as it was. HotKey_KeyDownEvent also handles the
            // navigation keys itself only from 2013 on.
            if (Globals.TorteNixARSAddIn.GetPPTVersion() < (int)PPTVersions.PowerPoint2013)
                Globals.TorteNixARSAddIn.HotKey.EnabledKeyHook = true;
            // Attaches the one-shot command dispatcher; the code that queues a command sets the
            // interval and starts the timer.
            TmrShowModeForm.Tick += TmrShowModeForm_Tick;
        }
        /// <summary>
        /// Adapter that forwards a registered-hotkey callback to HotKey_KeyDownEvent with Shift set
        /// to 0 and drops the Catch result, so digit keys arriving this way never reach the
        /// Alt-only analyzer commands.
        /// </summary>
        private void HotKey_OnHotkey(int HotKeyID, Keys Key)
        {
            bool c;
            HotKey_KeyDownEvent((int)Key, Key.ToString(), 0, out c);
        }
        /// <summary>
        /// Re-evaluates whether the demo-mode notice should be shown after the system settings
        /// change the demo flag.
        /// </summary>
        private void FrmSystemSet_DemoEnableEvent()
        {
            RefreshDemoModeShow();
        }
        /// <summary>
        /// Lets the base connection code hand focus back to the slide show window.
        /// </summary>
        private void baseConnect_ActiveSlideWindowEvent()
        {
            ActiveSlideShowWindow();
        }
        private void FrmVoteBar_Load(object sender, EventArgs e)
        {
            LoadFrom();
        }
        /// <summary>
        /// Applies a change in the hardware read-only state. It does nothing while the bar is
        /// hidden. When read-only, it stops any running vote, and outside demo mode it enables the
        /// start buttons only when not read-only.
        /// </summary>
        private void SetBaseConnectStatus(bool readOnly)
        {
            if (!this.Visible) return;
            if (readOnly)
            {
                VoteStart(false);
            }
            if (!GlobalInfo.sysConfig.DemoEnable)
            {
                tsbVoteStart.Enabled = !readOnly;
                tsbVoteClearStart.Enabled = !readOnly;
            }
            RefreshDemoModeShow();
        }
        /// <summary>
        /// Static focus helper. It activates the slide show window of the active presentation, and
        /// if that throws, for example because no show is running, it selects the slide being
        /// edited. A failure of the fallback is ignored too. It differs from the instance method
        /// ActiveSlideShowWindow, which has no fallback.
        /// </summary>
        public static void ActivateSlideShowWindow()
        {
            try
            {
                Microsoft.Office.Interop.PowerPoint._Presentation pp = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                pp.SlideShowWindow.Activate();
            }
            catch
            {
                try
                {
                    Microsoft.Office.Interop.PowerPoint.Slide sld = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
                    sld.Select();
                }
                catch { }
            }
        }
        /// <summary>
        /// Handler for the add-in's key hook. KeyCode is a Keys value, Shift is a modifier code (4
        /// is tested for the Alt shortcuts), and setting Catch to true tells the hook the key was
        /// consumed. Modal dialogs and Escape are handled first; letter and digit commands then run
        /// only when the foreground window is in LstHotKeyHandle and a slide show is running.
        /// </summary>
        public void HotKey_KeyDownEvent(int KeyCode, string KeyChr, int Shift, out bool Catch)
        {
            Catch = false;
            // On slides that take no responses, only Escape, Q, Space and the navigation keys go
            // on; every other key returns with Catch false, so it passes through to PowerPoint.
            if ((Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.None) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.None) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.SlideCompChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupMVP) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.OperatorSlide)
                )
            {
                switch ((Keys)KeyCode)
                {
                    case Keys.Escape:
                    case Keys.Q:
                    case Keys.Prior:
                    case Keys.Next:
                    case Keys.End:
                    case Keys.Home:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                    case Keys.Space:  
                        break;
                    default:
                        return;
                }
            }
            try
            {
                // While the bar is disabled or the IsShowMesageBox flag is set, every key is
                // consumed and nothing else runs.
                if (!Enabled) { Catch = true; return; } //禁止使用
                if (this.IsShowMesageBox) { Catch = true; return; } //禁止使用
                // While the auto-hide confirmation is open, the first key closes it; Catch stays
                // false, so the key also reaches the focused window.
                if (IsRunMsg)
                {
                    frmMsg.Close();
                    return;
                }

                // Escape during a slide show first closes the rush-answer dialog, then the
                // random-pick dialog, then FDialog, in that order. These checks run before the
                // foreground-window test, so they work whichever window has focus.
                if (KeyCode == (int)Keys.Escape)
                {
                    if (Globals.TorteNixARSAddIn.PPTShow.IsShowSlide)
                    {
                        if (IsRunFrmRushAnswer)
                        {
                            frmRushAnswer.ExitRushAnswer();
                            return;
                        }
                        if (IsFrmRunLuckyShow)
                        {
                            frmLuckyShow.Close();
                            return;
                        }

                        // The dialog is closed and the field cleared; an exception from Close is
                        // ignored and the handler still returns.
                        if (FDialog != null)
                        {
                            try
                            {
                                FDialog.Close();
                                FDialog = null;
                            }
                            catch { }
                            return;
                        }
                    }
                }
                // On PowerPoint 2013 and later, Space while the random-pick dialog is open toggles
                // its roll timer; on earlier versions the key falls through to the checks below.
                if (KeyCode == (int)Keys.Space)
                { 
                    if (IsFrmRunLuckyShow)
                    {
                        if (Globals.TorteNixARSAddIn.GetPPTVersion() >= (int)PPTVersions.PowerPoint2013)
                        {
                            frmLuckyShow.tmrRoll.Enabled = !frmLuckyShow.tmrRoll.Enabled;
                            return;
                        }
                    }
                }
                // Keys pressed while some other application is in the foreground are ignored here.
                int currWinHandle = (int)TorteNixARSAddIn.GetForegroundWindow();          //当前窗口句柄
                if (LstHotKeyHandle.Contains(currWinHandle))
                {
                            // The letter and digit commands act only while a slide show is
                            // running.
                            if (Globals.TorteNixARSAddIn.PPTShow.IsShowSlide)
                            {
                                switch ((Keys)KeyCode)
                                {
                                    // Escape closes a visible detail form and consumes the key;
                                    // otherwise it exits the slide show through the PowerPoint
                                    // object model, and failures are ignored.
                                    case Keys.Escape:
                                        if ((frmVoteDetail != null) && (frmVoteDetail.Visible))
                                        {
                                            frmVoteDetail.Close();
                                            Catch = true;
                                            return;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.SlideShowWindow.View.Exit();
                                            }catch{ }
                                        }
                                        break;
                                    // Each letter command runs only when its toolbar button is
                                    // enabled, so a hotkey can never do more than a click on that
                                    // button would.
                                    case Keys.S:
                                        if (this.tsbVoteStart.Enabled)
                                        {
                                            Catch = true;
                                            tsbVoteStart_Click(null, null);
                                        }
                                        break;
                                    // The D key runs the same handler as the clear button.
                                    case Keys.D:
                                        if (this.tsbVoteClear.Enabled)
                                        {
                                            Catch = true;
                                            tsbVoteClear_Click(null, null);
                                        }
                                        break;
                                    case Keys.R:
                                        if (this.tsbVoteClearStart.Enabled)
                                        {
                                            Catch = true;
                                            tsbVoteClearStart_Click(null, null);
                                        }
                                        break;
                                    case Keys.G:
                                        if (this.tsbShowResult.Enabled)
                                        {
                                            Catch = true;
                                            tsbShowResult_Click(null, null);
                                        }
                                        break;
                                    // K returns at once, so the ActivateSlideShowWindow call at
                                    // the end of the method does not take focus back from the
                                    // detail form just shown.
                                    case Keys.K:
                                        if (this.tsbVoteDetail.Enabled)
                                        {
                                            Catch = true;
                                            tsbVoteDetail_Click(null, null);
                                            return;
                                        }
                                        break;
                                    // Only the Checked state is flipped here;
                                    // tsbCorrectAnswer_CheckedChanged then updates the slide, the
                                    // icon and the tooltip.
                                    case Keys.A:
                                        if (this.tsbCorrectAnswer.Enabled)
                                        {
                                            Catch = true;
                                            this.tsbCorrectAnswer.Checked = !this.tsbCorrectAnswer.Checked;
                                        }
                                        break;
                                    // H is gated on the correct-answer button's Enabled state and
                                    // queues the HideVoteBarMsg command, which runs
                                    // tsbAutoHide_Click.
                                    case Keys.H:
                                        if (this.tsbCorrectAnswer.Enabled)
                                        {
                                            Catch = true;
                                            // A 1 ms interval plus a command string defers the
                                            // action to the next timer tick on the UI thread, so
                                            // the hook callback returns before any modal dialog
                                            // starts its message loop.
                                            this.TmrShowModeForm.Interval = 1;
                                            this.TmrShowModeTFormCmd = "HideVoteBarMsg";
                                            this.TmrShowModeForm.Start();
                                        }
                                        break;
                                    case Keys.Q:
                                        // While either modal game dialog is open, Q and U return
                                        // without being consumed, so they cannot start a second
                                        // dialog.
                                        if (this.IsRunFrmRushAnswer || this.IsFrmRunLuckyShow) return;
                                        if (this.tsbRushAnswer.Enabled)
                                        {
                                            Catch = true;
                                            this.TmrShowModeForm.Interval = 1;
                                            this.TmrShowModeTFormCmd = "Rush";
                                            this.TmrShowModeForm.Start();
                                        }
                                        break;
                                    case Keys.U:
                                        if (this.IsRunFrmRushAnswer || this.IsFrmRunLuckyShow) return;
                                        if (this.tsbLuckyShow.Enabled)
                                        {
                                            Catch = true;
                                            this.TmrShowModeForm.Interval = 1;
                                            this.TmrShowModeTFormCmd = "Lucky";
                                            this.TmrShowModeForm.Start();
                                        }
                                        break;
                                    //analyze
                                    case Keys.D1:
                                        // The digit commands fire only when Shift is 4 and the
                                        // matching analyzer menu item is enabled. Each one returns
                                        // at once, so slide-show focus is not restored while the
                                        // dialog is queued.
                                        if (Shift == 4)
                                            if (this.tsmRateCorrect.Enabled)
                                            {
                                                Catch = true;
                                                this.TmrShowModeForm.Interval = 1;
                                                this.TmrShowModeTFormCmd = "FrmAnalyzeRateCorrect";
                                                this.TmrShowModeForm.Start();
                                                return;
                                            }
                                        break;
                                    case Keys.D2:
                                        if (Shift == 4)
                                            if (this.tsmRateOption.Enabled)
                                            {
                                                Catch = true;
                                                this.TmrShowModeForm.Interval = 1;
                                                this.TmrShowModeTFormCmd = "FrmAnalyzeRateOption";
                                                this.TmrShowModeForm.Start();
                                                return;
                                            }
                                        break;
                                    case Keys.D3:
                                        if (Shift == 4)
                                            if (this.tsmAnalyzeSlideOption.Enabled)
                                            {
                                                Catch = true;
                                                this.TmrShowModeForm.Interval = 1;
                                                this.TmrShowModeTFormCmd = "FrmAnalyzeSlideF";
                                                this.TmrShowModeForm.Start();
                                                return;
                                            }
                                        break;
                                    case Keys.D4:
                                        if (Shift == 4)
                                            if (this.tsmAnalyzeSlideGroup.Enabled)
                                            {
                                                Catch = true;
                                                this.TmrShowModeForm.Interval = 1;
                                                this.TmrShowModeTFormCmd = "FrmAnalyzeSlideGroup";
                                                this.TmrShowModeForm.Start();
                                                return;
                                            }
                                        break;
                                    case Keys.D5:
                                        if (Shift == 4)
                                            if (this.tsmRankVoter.Enabled)
                                            {
                                                Catch = true;
                                                this.TmrShowModeForm.Interval = 1;
                                                this.TmrShowModeTFormCmd = "FrmRankVoter";
                                                this.TmrShowModeForm.Start();
                                                return;
                                            }
                                        break;
                                    case Keys.D6:
                                        if (Shift == 4)
                                            if (this.tsmRankGroup.Enabled)
                                            {
                                                Catch = true;
                                                this.TmrShowModeForm.Interval = 1;
                                                this.TmrShowModeTFormCmd = "FrmRankGroup";
                                                this.TmrShowModeForm.Start();
                                                return;
                                            }
                                        break;
                                    case Keys.D7:
                                        if (Shift == 4)
                                            if (this.tsmRankScore.Enabled)
                                            {
                                                Catch = true;
                                                this.TmrShowModeForm.Interval = 1;
                                                this.TmrShowModeTFormCmd = "FrmRankScore";
                                                this.TmrShowModeForm.Start();
                                                return;
                                            }
                                        break;
                                    case Keys.D8:
                                        if (Shift == 4)
                                            if (this.tsmRankPoll.Enabled)
                                            {
                                                Catch = true;
                                                this.TmrShowModeForm.Interval = 1;
                                                this.TmrShowModeTFormCmd = "FrmRankPoll";
                                                this.TmrShowModeForm.Start();
                                                return;
                                            }
                                        break;
                                    //control next
                                    case Keys.Prior:
                                    // Before PowerPoint 2013 these keys return unconsumed and
                                    // PowerPoint moves the slide itself. From 2013 on, the bar
                                    // moves the slide through GotoNextSlide, but Catch stays
                                    // false.
                                    case Keys.Left:
                                    case Keys.Up:
                                        if (Globals.TorteNixARSAddIn.GetPPTVersion() < (int)PPTVersions.PowerPoint2013)
                                            return;
                                        else
                                        {
                                            GotoNextSlide(-1);
                                            return;
                                        }
                                    case Keys.Next:
                                    case Keys.Right:
                                    case Keys.Down:
                                        if (Globals.TorteNixARSAddIn.GetPPTVersion() < (int)PPTVersions.PowerPoint2013)
                                            return;
                                        else
                                        {
                                            GotoNextSlide(0);
                                            return;
                                        }
                                    case Keys.Home:
                                        if (Globals.TorteNixARSAddIn.GetPPTVersion() < (int)PPTVersions.PowerPoint2013)
                                            return;
                                        else
                                        {
                                            GotoNextSlide(-2);
                                            return;
                                        }
                                    case Keys.End:
                                        if (Globals.TorteNixARSAddIn.GetPPTVersion() < (int)PPTVersions.PowerPoint2013)
                                            return;
                                        else
                                        {
                                            GotoNextSlide(2);
                                            return;
                                        }
                                    // Keys with no command, and commands that ended with break,
                                    // give focus back to the slide show; the call after the switch
                                    // does the same again.
                                    default:
                                        ActivateSlideShowWindow();
                                        break;
                                }
                            }
                            ActivateSlideShowWindow();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Maps flag to a slide-show navigation call: -1 previous, 0 or 1 next, -2 first, 2 last;
        /// any other value does nothing. Exceptions, for example when no slide show window exists,
        /// are logged and not rethrown.
        /// </summary>
        private void GotoNextSlide(int flag)
        {
            try
            {
                SlideShowView ssw = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.SlideShowWindow.View;
                if (flag == -1) ssw.Previous();
                if (flag == 1 || flag == 0) ssw.Next();
                if (flag == -2) ssw.First();
                if (flag == 2) ssw.Last();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex,false,"");
            }
        }
        //显示题目的状态控制
        private void ShowVoteBar(bool isShow)
        {
            // Showing activates the bar and puts it at the bottom of the primary screen: a
            // 34-pixel bar on a 1080-pixel screen gets Top 1046. Hiding returns focus to the slide
            // show unless a menu is open, and with auto-hide on it sets Top to 1080 - 8 = 1072, so
            // only the 8-pixel picVoteState strip is left on screen.
            if (isShow)
            {
                ActivateVoteBar();
                this.Top = Screen.PrimaryScreen.Bounds.Height - this.Height;
            }
            else
            {
                if (!cmtNewSlide.Visible && !cmtCanVote.Visible && !cmtAnalyzer.Visible) ActivateSlideShowWindow();  //不能有按钮显示
                if (isAutoHideVoteBar)
                {
                    this.Top = Screen.PrimaryScreen.Bounds.Height - picVoteState.Height;
                }
            }

        }
        /// <summary>
        /// Entry point for automatic paging. It returns while a countdown is running or while it is
        /// already running. With a time-out it stops the vote and stays on the last slide. With a
        /// pending delay it starts a one-second countdown whose final tick calls TimeRunNextSlide;
        /// otherwise it calls TimeRunNextSlide at once.
        /// </summary>
        public void response_NextSlideEvent()
        {
            if (tmrDelayVoteStart.Enabled) return;
            if (IsRunNextSlideEvent) return;
            IsRunNextSlideEvent = true;
            if (IsAutoPageTimeOut)
            {
                if (IsVoteStart)
                    VoteStart(false);
                Microsoft.Office.Interop.PowerPoint.Presentation ppt = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                // SlideIndex is 1-based, so with 10 slides the last one has index 10, equal to
                // Slides.Count, and no paging happens.
                if (ppt.Slides.Count == (ppt.SlideShowWindow.View.Slide as Slide).SlideIndex)
                {
                    IsRunNextSlideEvent = false;
                    return; //最后一个
                }
            }
            if (DelayVoteStart > 0)
            {
                // The timer is disabled, stopped and enabled again with a 1000 ms interval, which
                // restarts the countdown so that the first decrement comes one full second later.
                tmrDelayVoteStart.Enabled = false;
                tmrDelayVoteStart.Stop();
                tmrDelayVoteStart.Interval = 1000;
                tmrDelayVoteStart.Enabled = true;
                IsRunNextSlideEvent = false;
                return;
            }
            TimeRunNextSlide();
            IsRunNextSlideEvent = false;
        }

        /// <summary>
        /// Stops a running vote and stays on the last slide. Otherwise it moves on only when
        /// GlobalInfo.response.NextSlide is set; that flag is consumed and NextSlideAutoStart and
        /// IsAutoShowNext are set before the slide advances, so the next slide can start collecting
        /// on its own.
        /// </summary>
        private void TimeRunNextSlide()
        {
            if (IsVoteStart) VoteStart(false);
            Microsoft.Office.Interop.PowerPoint.Presentation ppt = Globals.TorteNixARSAddIn.Application.ActivePresentation;
            if (ppt.Slides.Count == (ppt.SlideShowWindow.View.Slide as Slide).SlideIndex)
            {
                return; //最后一个
            }
            if (GlobalInfo.response.NextSlide)
            {
                GlobalInfo.response.NextSlide = false;
                GlobalInfo.response.NextSlideAutoStart = true;
                Globals.TorteNixARSAddIn.PPTShow.IsAutoShowNext = true;
                IsAutoPageTimeOut = false;
                IsAutoPageAllVoted = false;
                GotoNextSlide();
                return;
            }
        }
        /// <summary>
        /// Advances one slide when a slide show window exists; any exception is logged and the
        /// method returns.
        /// </summary>
        private void GotoNextSlide()
        {
            try
            {
                if (Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.SlideShowWindow == null) return;
                Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.SlideShowWindow.View.Next();
            }
            catch (Exception ex) { GeneralLib.SystemLog.WriterLog(ex,false,""); }
        }
        /// <summary>
        /// True for slide types that collect responses. This list also contains ResponseType.Slide,
        /// which the inline type checks in tmrMouse_Tick, HotKey_KeyDownEvent and
        /// RefreshDemoModeShow do not contain, so on a Slide-type slide the hotkeys still run but
        /// VoteStart returns at once.
        /// </summary>
        public bool IsResponseSlide
        {
            get
            {
                switch (Globals.TorteNixARSAddIn.PPTShow.ResponseType)
                {
                    case ResponseType.None:
                    case ResponseType.Slide:
                    case ResponseType.ScoreRankChart:
                    case ResponseType.ScoreRankGroupChart:
                    case ResponseType.ScoreRankGroupMVP:
                    case ResponseType.SlideCompChart:
                    case ResponseType.OperatorSlide:
                        return false; 
                    default:
                        return true;
                }
            }
        }
        /// <summary>
        /// Written only at the end of VoteStart, after all start or stop side effects have run; the
        /// property setter is private.
        /// </summary>
        bool is_VoteStart;
        public bool IsVoteStart
        {
            get
            {
                return is_VoteStart;
            }
            private set
            {
                is_VoteStart = value;
            }
        }
        /// <summary>
        /// Setting 0 also disables tmrDelayVoteStart. A positive value is shown in lblDelay; zero
        /// or a negative value blanks and hides the label but is still stored, and
        /// tmrDelayVoteStart_Tick clamps it to 0.
        /// </summary>
        public int DelayVoteStart
        {
            get
            {
                return delayVoteStart;
            }
            set
            {
                if (value == 0)
                    tmrDelayVoteStart.Enabled = false;
                delayVoteStart = value;
                if (delayVoteStart > 0)
                    lblDelay.Text = delayVoteStart.ToString();
                else lblDelay.Text = "";
                lblDelay.Visible = delayVoteStart > 0;
            }
        }
        /// <summary>
        /// Resets the bar's state for the slide now in the show. For response slides it decides
        /// chart visibility, the correct-answer state, the roster rate and the keypad check code;
        /// for every slide it then refreshes the buttons, raises PanelEnabledEvent and redraws the
        /// ranking tables.
        /// </summary>
        public void InitState()
        {
            TagSet tagSetSlide = new TagSet();
            tagSetSlide.Tags = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.Tags;
            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType != ResponseType.None)
            {
                // The ChartPara_ShowTime tag selects the chart mode: csStart shows it at once,
                // csStop hides it while voting, csHandle leaves it to the presenter, csHide never
                // shows it.
                string ChartViewType = tagSetSlide.GetValue(TagKey.ChartPara_ShowTime).Value;
                if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.SignIn )
                {
                    // Sign-in slides open the detail form in full view, but only when the roster
                    // is enabled.
                    if (frmVoteDetail.RosterEnabled)
                        frmVoteDetail.ShowFull();
                }
                if(GlobalInfo.response.CanVoteRate())
                {
                    GlobalInfo.response.InitRosterVoteRate(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
                }

                // In csHide mode the chart stays hidden and the toggle button is disabled.
                // Otherwise, when data exists, csHandle uses the choice stored for this SlideID
                // (false if none) and every other mode shows the chart; when there is no data,
                // only csStart shows it. For example, csStop with data shows the chart, and csStop
                // with no data hides it.
                if (ChartViewType == "csHide")
                {
                    GlobalInfo.response.ShowPicture = false;
                    tsbShowResult.Enabled = false;
                }
                else
                {
                    tsbShowResult.Enabled = true;
                    if (ChartViewType == "csHide")
                    {
                        GlobalInfo.response.ShowPicture = false;
                    }
                    else
                    {
                        if (GlobalInfo.response.ResponseDataList.Count > 0)
                        {
                            if (ChartViewType == "csHandle")
                            {
                                if (GlobalInfo.response.DicSlideShowChart.ContainsKey(Globals.TorteNixARSAddIn.PPTShow.SlideShow.SlideID))
                                    GlobalInfo.response.ShowPicture = GlobalInfo.response.DicSlideShowChart[Globals.TorteNixARSAddIn.PPTShow.SlideShow.SlideID];
                                else GlobalInfo.response.ShowPicture = false; 
                            }
                            else
                                GlobalInfo.response.ShowPicture = true;
                        }
                        else
                        {
                            GlobalInfo.response.ShowPicture = (ChartViewType == "csStart");
                        }
                    }
                }

                // The button's checked state and image are synced to the ShowPicture value just
                // decided.
                this.tsbShowResult.Checked = GlobalInfo.response.ShowPicture;
                if (GlobalInfo.response.ShowPicture)
                    this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartShow;
                else
                    this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartHide;
                // The correct-answer state is read back from the slide, so each slide keeps its
                // own setting across visits.
                this.tsbCorrectAnswer.Checked = PPTOper.GetShowCorrectAnswer(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
                ShowCorrectAnswerButtonState();

                //检验码处理
                int checkCode = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.LoadValue(TagKey.KeypadPara_CheckUID, (object)0).ToInt;
                // Sends the slide's check code, read from the KeypadPara_CheckUID tag and 0 when
                // the tag is absent, to every connected base.
                for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
                {
                    GlobalInfo.hardwareManage.baseManage.SetCheckCodeFirst(GlobalInfo.baseConnect[i].BaseID, checkCode);
                }
            }
            // KeyIDQDOK is reset to empty on every slide change, response slide or not.
            GlobalInfo.response.KeyIDQDOK = "";
            RefreshVoteStateButton();
            // A non-zero Responsed tag means the slide has already been answered, and listeners
            // get true; a zero tag gives false.
            bool responesed=tagSetSlide.GetValue(TagKey.Responsed).ToInt==0?false:true;
            if (PanelEnabledEvent != null) PanelEnabledEvent(responesed);
            // Number, Text, Poll and MVP slides redraw their tables from stored data on arrival.
            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Number || Globals.TorteNixARSAddIn.PPTShow.ResponseType ==ResponseType.Text)
                ResponseDB.ShowTableNumberRank(Globals.TorteNixARSAddIn.PPTShow.SlideShow,false);
            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                ResponseDB.ShowTablePollRank();
            if(Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupMVP)
                PPTOper.ShowTableMVP(Globals.TorteNixARSAddIn.PPTShow.SlideShow, false);
        }

        /// <summary>
        /// Updates the buttons from the slide type and vote state. On response slides with a
        /// connected base or demo mode, the clear buttons are disabled while a vote runs, and
        /// tsbRushAnswer follows tsbVoteClearStart; with no base and no demo, nothing is changed.
        /// On other slides, start and clear are disabled and rush is enabled.
        /// </summary>
        private void RefreshVoteStateButton()
        {
            if (IsResponseSlide)
            {
                // GetBaseIDs(true) returns an empty string when no base is connected.
                String baseID = GlobalInfo.baseConnect.GetBaseIDs(true);
                if ((baseID.Length > 0) || GlobalInfo.sysConfig.DemoEnable)
                {
                    if (IsVoteStart)
                    {
                        tsbVoteClear.Enabled = false;
                        tsbVoteClearStart.Enabled = false;
                    }
                    else
                    {
                        tsbVoteClear.Enabled = true;
                        tsbVoteClearStart.Enabled = true;
                    }
                    tsbRushAnswer.Enabled = tsbVoteClearStart.Enabled;
                }
            }
            else
            {
                this.tsbVoteStart.Enabled = false;
                this.tsbVoteClear.Enabled = false;
                this.tsbVoteClearStart.Enabled = false;
                this.tsbRushAnswer.Enabled = true;
            }
        }
        /// <summary>
        /// Hardware read-only changes first hand focus back to the slide show, then update the
        /// buttons through SetBaseConnectStatus.
        /// </summary>
        private void hardwareManage_ReadOnlyEvent(bool ReadOnly)
        {
            ActiveSlideShowWindow();
            SetBaseConnectStatus(ReadOnly);
        }
        /// <summary>
        /// Refreshes the connection icon and tooltip: any non-empty base-ID list counts as online
        /// and is listed in the tooltip. The texts come from the language file, with the built-in
        /// strings as defaults.
        /// </summary>
        private void ShowBaseConnectState()
        {
            string baseIDList = GlobalInfo.baseConnect.GetBaseIDs(true);
            tsbConnectState.Visible = false;
            if (baseIDList != "")
            {
                this.tsbConnectState.ToolTipText = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "ConnectStatus", "基站连接状态：") + baseIDList + " " + GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "Connected", "基站已连接");
                this.tsbConnectState.Image = global::SolveNor.Properties.Resources.BaseOnLine1;
            }
            else
            {
                this.tsbConnectState.ToolTipText = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "ConnectStatus", "基站连接状态：") + GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "UnConnected", "基站未连接");
                this.tsbConnectState.Image = global::SolveNor.Properties.Resources.BaseOffLine;
            }
            tsbConnectState.Visible = true;
        }

        /// <summary>
        /// Called on every base connection event; the status string passed in is not used, because
        /// the state is read again from GlobalInfo.baseConnect.
        /// </summary>
        private void baseConnect_ConnectEvent(string statusStr)
        {
            ShowBaseConnectState();
        }

        /// <summary>
        /// Shows the demo-mode notice only on response slides with demo mode on, and never for
        /// OEMLogos.oemsytaNex. It creates the notice form if needed, returns early while the bar
        /// is closing, and logs any exception.
        /// </summary>
        public void RefreshDemoModeShow()
        {
            try
            {
                if (this.IsFormClosing) return;
                if (FrmVoteDemo == null) FrmVoteDemo = new FrmVoteDemoInfo();
                if ((Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.None) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.None) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.SlideCompChart) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupMVP) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.OperatorSlide)
                )
                {
                    if (FrmVoteDemo != null)
                    {
                        if (FrmVoteDemo.Visible) FrmVoteDemo.Hide();
                    }
                    return;
                }
                if (FrmVoteDemo == null) FrmVoteDemo = new FrmVoteDemoInfo();
                if (GlobalInfo.sysConfig.DemoEnable)
                {
                    switch (GlobalInfo.OEMLogo)
                    {
                        case OEMLogos.oemsytaNex:
                            FrmVoteDemo.Hide();
                            break;
                        default:
                            FrmVoteDemo.Show();
                            break;
                    }
                }
                else
                {
                    FrmVoteDemo.Hide();
                }
            }
            catch (Exception ex)
            { GeneralLib.SystemLog.WriterLog(ex,""); }
        }

        /// <summary>
        /// Tears the bar down in order: the key hook is disabled and unsubscribed first, so no key
        /// reaches a half-closed form; the timers stop before frmVoteDetail is nulled, because
        /// tmrMouse_Tick reads it; then the child forms are closed and released.
        /// </summary>
        private void FrmVoteBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            Globals.TorteNixARSAddIn.HotKey.EnabledKeyHook = false;
            Globals.TorteNixARSAddIn.HotKey.KeyDownEvent -= new GeneralLib.HotKey.KeyDown(HotKey_KeyDownEvent);
            GeneralLib.SendMsg.SendMsgKey("StopHotKey");
            this.tmrMouse.Stop();
            this.tmrShowHook.Stop();
            // CloseIsHide is cleared before Close is called on the detail form.
            this.frmVoteDetail.CloseIsHide = false;
            this.frmVoteDetail.Close();
            this.frmVoteDetail = null;
            if (FVoteBarSmall != null)
            {
                FVoteBarSmall.Close();
                FVoteBarSmall = null;
            }
            // Set before the demo form is closed and nulled, so a RefreshDemoModeShow call from
            // now on returns instead of creating a new one.
            this.IsFormClosing = true;
            if (FrmVoteDemo != null)
            {
                FrmVoteDemo.Close();
                FrmVoteDemo = null;
            }
        }

        /// <summary>
        /// Gives focus back to the running slide show; if there is none, the exception is ignored
        /// and focus stays where it was.
        /// </summary>
        private void ActiveSlideShowWindow()
        {
            try
            {
                Globals.TorteNixARSAddIn.PPTShow.SlideShow.Application.ActivePresentation.SlideShowWindow.Activate();
            }
            catch { }
        }
        /// <summary>
        /// Unlike the focus helpers, this has no exception handling, so it throws when no slide
        /// show is running.
        /// </summary>
        private void ExitSlideShowWindow()
        {
            Globals.TorteNixARSAddIn.PPTShow.SlideShow.Application.ActivePresentation.SlideShowWindow.View.Exit();
        }

        #region control area


        /// <summary>
        /// Sets auto-hide, saves it to user settings at once, and switches the button's text,
        /// tooltip and image; the texts come from the language file with "(H)" appended to name the
        /// hotkey.
        /// </summary>
        private void SetAutoHide(bool isHide)
        {
            this.tsbAutoHide.Checked = isHide;
            global::SolveNor.Properties.Settings.Default.ShowToolBar = this.tsbAutoHide.Checked;
            global::SolveNor.Properties.Settings.Default.Save();
            if (this.tsbAutoHide.Checked)
            {
                isAutoHideVoteBar = true;
                this.tsbAutoHide.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "AutoHideCancel", "取消自动隐藏") + "(H)";
                this.tsbAutoHide.Image = global::SolveNor.Properties.Resources.BarHide;
            }
            else
            {
                isAutoHideVoteBar = false;
                this.tsbAutoHide.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "AutoHide", "自动隐藏") + "(H)";
                this.tsbAutoHide.Image = global::SolveNor.Properties.Resources.BarShow;
            }
            this.tsbAutoHide.Visible = false;
            this.tsbAutoHide.ToolTipText = this.tsbAutoHide.Text;
            this.tsbAutoHide.Visible = true;
        }
        /// <summary>
        /// Turning auto-hide on first shows a modal explanation using lblAutoHideMsg's text.
        /// IsRunMsg marks the time it is open, so any hooked key closes it. The toggle then happens
        /// however the message was closed.
        /// </summary>
        private void tsbAutoHide_Click(object sender, EventArgs e)
        {
            if (!tsbAutoHide.Checked)
            {
                IsRunMsg = true;
                frmMsg = new FrmMsg();
                frmMsg.ShowMsg(lblAutoHideMsg.Text);
                frmMsg.ShowDialog();
                IsRunMsg = false;
                frmMsg = null;
            }
            this.SetAutoHide(!this.tsbAutoHide.Checked);
        }

        /// <summary>
        /// Each drop-down button opens its context menu at the cursor, moved left by the button's
        /// width.
        /// </summary>
        private void ddbNewSlide_Click(object sender, EventArgs e)
        {
            this.cmtNewSlide.Show(Control.MousePosition.X-ddbNewSlide.Width, Control.MousePosition.Y);
        }

        private void ddbCanVote_Click(object sender, EventArgs e)
        {
            this.cmtCanVote.Show(Control.MousePosition.X - ddbCanVote.Width, Control.MousePosition.Y);
        }

        private void ddbAnalyzer_Click(object sender, EventArgs e)
        {
            this.cmtAnalyzer.Show(Control.MousePosition.X- ddbAnalyzer.Width, Control.MousePosition.Y);
        }

        /// <summary>
        /// Picks the shown or hidden answer icon from the Checked state.
        /// </summary>
        private void ShowCorrectAnswerButtonState()
        {
            if (tsbCorrectAnswer.Checked)
            {
                tsbCorrectAnswer.Image = global::SolveNor.Properties.Resources.AnswerShow;
            }
            else
            {
                tsbCorrectAnswer.Image = global::SolveNor.Properties.Resources.AnswerHide;
            }
        }

        /// <summary>
        /// Fires on a click, since CheckOnClick is set, and also when code changes Checked, as
        /// InitState and the A hotkey do. It writes the state to the slide, then assigns
        /// ShowPicture to itself, which runs that property's setter again.
        /// </summary>
        private void tsbCorrectAnswer_CheckedChanged(object sender, EventArgs e)
        {
            ShowCorrectAnswerButtonState();
            PPTOper.ShowCorrectAnswer(Globals.TorteNixARSAddIn.PPTShow.SlideShow, tsbCorrectAnswer.Checked);
            
            SetCorrectAnswerToolTipText();
            GlobalInfo.response.ShowPicture = GlobalInfo.response.ShowPicture;
            ActiveSlideShowWindow();
        }

        /// <summary>
        /// Toggles the chart of the current slide. Checked is first reset from ShowPicture, so the
        /// toggle is based on the chart's real state and not on CheckOnClick's flip, and a hotkey
        /// call with null arguments behaves the same. For example, ShowPicture true gives Checked
        /// true, which leads to the hide branch. csHide always hides. The result is stored per
        /// SlideID in DicSlideShowChart, which InitState reads in csHandle mode.
        /// </summary>
        private void tsbShowResult_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globals.TorteNixARSAddIn.PPTShow.SlideShow == null)
                {
                    return;
                }
                tsbShowResult.Checked = GlobalInfo.response.ShowPicture;
                TagSet tagSaveSlide = new TagSet();
                tagSaveSlide.Tags = Globals.TorteNixARSAddIn.PPTShow.SlideShow.Tags;
                String ChartViewType = tagSaveSlide.GetValue(TagKey.ChartPara_ShowTime).Value;
                //0-ltStart		立即显示图表
                //1-ltStop			投票中隐藏图表
                //2-ltHandle		手动显示或隐藏图表
                //3-ltHide			隐藏
                if (ChartViewType == "csHide")
                {
                    GlobalInfo.response.ShowPicture = false;
                    tagSaveSlide.ReadOnlyPPT = false;
                    if (ChartViewType == "csHandle")
                        tagSaveSlide.SetValue(TagKey.Pictrue_ShowByHand, (object)0);
                    tagSaveSlide.ReadOnlyPPT = true;
                    this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartHide;
                }
                else
                {
                    // In csHandle mode the choice is also written to the slide's
                    // Pictrue_ShowByHand tag (1 shown, 0 hidden); ReadOnlyPPT is lifted only for
                    // that write.
                    if (tsbShowResult.Checked)
                    {
                        GlobalInfo.response.ShowPicture = false;
                        tagSaveSlide.ReadOnlyPPT = false;
                        if (ChartViewType == "csHandle")
                            tagSaveSlide.SetValue(TagKey.Pictrue_ShowByHand, (object)0);
                        tagSaveSlide.ReadOnlyPPT = true;
                        this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartHide;
                    }
                    else
                    {
                        GlobalInfo.response.ShowPicture = true;
                        tagSaveSlide.ReadOnlyPPT = false;
                        if (ChartViewType == "csHandle")
                            tagSaveSlide.SetValue(TagKey.Pictrue_ShowByHand, (object)1);
                        tagSaveSlide.ReadOnlyPPT = true;
                        this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartShow;
                        // When the chart is shown, Number, Text, Poll and MVP slides redraw their
                        // tables.
                        if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Number || Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Text)
                            ResponseDB.ShowTableNumberRank(Globals.TorteNixARSAddIn.PPTShow.SlideShow, false);
                        if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                            ResponseDB.ShowTablePollRank();
                        if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupMVP)
                            PPTOper.ShowTableMVP(Globals.TorteNixARSAddIn.PPTShow.SlideShow, false);
                    }
                }
                tsbShowResult.Checked = GlobalInfo.response.ShowPicture;
                Microsoft.Office.Interop.PowerPoint.Slide sld = Globals.TorteNixARSAddIn.PPTShow.SlideShow;
                if (GlobalInfo.response.DicSlideShowChart.ContainsKey(sld.SlideID))
                    GlobalInfo.response.DicSlideShowChart[sld.SlideID] = GlobalInfo.response.ShowPicture;
                else GlobalInfo.response.DicSlideShowChart.Add(sld.SlideID, GlobalInfo.response.ShowPicture);
            }
            catch { }
            // The tooltip and focus are updated even when the body above returned early or threw.
            SetShowResultToolTipText();
            ActiveSlideShowWindow();
        }

        /// <summary>
        /// Chooses the tooltip text from tsbShowResult.Checked; the item is hidden while the text
        /// changes and shown again afterwards, the same pattern as the other tooltip setters.
        /// </summary>
        private void SetShowResultToolTipText()
        {
            this.tsbShowResult.Visible = false;
            if (tsbShowResult.Checked)
            {
                this.tsbShowResult.ToolTipText = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbShowResult_ToolTipText_Show", "显示图表");
            }
            else
            {
                this.tsbShowResult.ToolTipText = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbShowResult_ToolTipText_Hide", "隐藏图表");
            }
            this.tsbShowResult.Visible = true;
        }
        /// <summary>
        /// The tooltip follows IsVoteStart, so it must be called after VoteStart has updated that
        /// property, as VoteStart itself does at its end.
        /// </summary>
        private void SetVoteStartToolTipText()
        {
            this.tsbVoteStart.Visible = false;
            if (IsVoteStart)
            {
                this.tsbVoteStart.ToolTipText = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbVoteStart_ToolTipText_Stop", "停止反馈");
            }
            else
            {
                this.tsbVoteStart.ToolTipText = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbVoteStart_ToolTipText_Start", "开始反馈");
            }
            this.tsbVoteStart.Visible = true;
        }
        /// <summary>
        /// Chooses the correct-answer tooltip from the Checked state, with the built-in texts as
        /// defaults.
        /// </summary>
        private void SetCorrectAnswerToolTipText()
        {
            this.tsbCorrectAnswer.Visible = false;
            if (tsbCorrectAnswer.Checked)
            {
                this.tsbCorrectAnswer.ToolTipText = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbCorrectAnswer_ToolTipText_Hide", "隐藏正确答案");
            }
            else
            {
                this.tsbCorrectAnswer.ToolTipText = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbCorrectAnswer_ToolTipText_Show", "显示正确答案");
            }
            this.tsbCorrectAnswer.Visible = true;
        }
        #endregion control area

        #region 数据分析 control
        private void FDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Each analysis menu handler follows one pattern: EnabledHotKey is cleared, a new dialog
        /// is stored in FDialog so Escape can close it, it is shown modally, and the flag is set
        /// again after it returns.
        /// </summary>
        private void tsmCanVoteGroup_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmCanVoteVoterGroup();
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }
        private void tsmCanVoteSlideResult_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmCanVoteSlideResult();
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }
        private void tsmRateCorrect_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmAnalyzeRateCorrect();
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }
        private void tsmRateOption_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmAnalyzeRateOption();
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }
        private void tsmAnalyzeSlideOption_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmAnalyzeSlide(false);
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }
        private void tsmAnalyzeSlideCross_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmAnalyzeSlide(true);
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }
        private void tsmAnalyzeSlideGroup_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmAnalyzeSlideGroup();
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }
        private void tsmRankVoter_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmRankVoter();
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }

        private void tsmRankGroup_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
             this.FDialog = new FrmRankGroup() ;
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }

        private void tsmRankScore_Click(object sender, EventArgs e)
        {
            EnabledHotKey = false;
            this.FDialog = new FrmRankScore();
            this.FDialog.ShowDialog();
            EnabledHotKey = true;
        }

        /// <summary>
        /// The ranking-poll and custom new-slide handlers store FDialog the same way but leave
        /// EnabledHotKey unchanged.
        /// </summary>
        private void tsmRankPoll_Click(object sender, EventArgs e)
        {
            this.FDialog = new FrmRankPoll();
            this.FDialog.ShowDialog();
        }

        private void tsmNewSlideChoiceCustom_Click(object sender, EventArgs e)
        {
            this.FDialog = new FrmNewSlide();
            this.FDialog.ShowDialog();
        }

        /// <summary>
        /// A minimized detail form is restored to its NowWindowState. With more than one screen, a
        /// hidden form is shown (and switched by FullScreenChange if maximized) and a visible one
        /// is switched by FullScreenChange. With one screen, the form is simply shown or hidden.
        /// DetailShow then records the result.
        /// </summary>
        private void tsbVoteDetail_Click(object sender, EventArgs e)
        {
            if (frmVoteDetail == null)
                return;

            if (frmVoteDetail.WindowState == FormWindowState.Minimized)
                frmVoteDetail.WindowState = frmVoteDetail.NowWindowState;
            else
            {
                if (Screen.AllScreens.Count() > 1)
                {
                    if (!frmVoteDetail.Visible)
                    {
                        frmVoteDetail.Show(); 
                        if (frmVoteDetail.WindowState == FormWindowState.Maximized) frmVoteDetail.FullScreenChange();
                    }
                    else
                    {
                            frmVoteDetail.FullScreenChange();
                    }
                }
                else
                {
                    if (frmVoteDetail.Visible)
                        frmVoteDetail.Hide();
                    else
                    {
                        frmVoteDetail.Show();
                    }
                }
            }
            DetailShow = frmVoteDetail.Visible;
        }

        /// <summary>
        /// Public so that other parts of the add-in can start it. IsRunFrmRushAnswer is true only
        /// while the modal dialog runs, which lets Escape reach ExitRushAnswer.
        /// </summary>
        public void tsbRushAnswer_Click(object sender, EventArgs e)
        {
            IsRunFrmRushAnswer = true;
            this.frmRushAnswer = new FrmRushAnswer();
            this.frmRushAnswer.ShowDialog();
            IsRunFrmRushAnswer = false; 
        }
        /// <summary>
        /// Same pattern for the random-pick dialog; IsFrmRunLuckyShow lets Escape and Space reach
        /// it while it is open.
        /// </summary>
        public void tsbLuckyShow_Click(object sender, EventArgs e)
        {
            IsFrmRunLuckyShow = true;
            this.frmLuckyShow = new FrmLuckyShow();
            this.frmLuckyShow.ShowDialog();
            IsFrmRunLuckyShow = false; 
        }

        public bool IsFrmFrmRankVoter = false;
        Form FrmRankShow = null;

        /// <summary>
        /// One-shot dispatcher. Code that queues a command sets TmrShowModeTFormCmd, an interval of
        /// 1 ms and starts the timer; the tick stops the timer and runs the named command.
        /// </summary>
        System.Windows.Forms.Timer TmrShowModeForm = new System.Windows.Forms.Timer();
        string TmrShowModeTFormCmd = "";
        /// <summary>
        /// While this is true, HotKey_KeyDownEvent consumes every key and does nothing else.
        /// </summary>
        public bool IsShowMesageBox = false;
        /// <summary>
        /// Countdown timer for automatic paging; its tick handler is attached in LoadFrom, and
        /// response_NextSlideEvent sets its 1000 ms interval.
        /// </summary>
        public System.Windows.Forms.Timer tmrDelayVoteStart = new System.Windows.Forms.Timer();
        /// <summary>
        /// The timer is stopped before anything else, so each queued command runs once even when it
        /// opens a modal dialog. Unknown command strings do nothing, and the string is not cleared
        /// after running.
        /// </summary>
        private void TmrShowModeForm_Tick(object sender, EventArgs e)
        {
            TmrShowModeForm.Stop();
            this.Focus();
            this.Select();

            switch (TmrShowModeTFormCmd)
            {
                case "tsbVoteStart_Click":
                    this.tsbVoteStart_Click(null, null);
                    break;
                case "Rush":
                    this.tsbRushAnswer_Click(null, null);
                    break;
                case "Lucky": 
                    this.tsbLuckyShow_Click(null, null);
                    break;
                case "FrmAnalyzeRateCorrect":
                    this.tsmRateCorrect_Click(null, null);
                    break;
                case "FrmAnalyzeRateOption":
                    this.tsmRateOption_Click(null, null);
                    break;
                case "FrmAnalyzeSlideF":
                    this.tsmAnalyzeSlideOption_Click(null, null);
                    break;
                case "FrmAnalyzeSlideGroup":
                    this.tsmAnalyzeSlideGroup_Click(null, null);
                    break;
                case "FrmRankVoter":
                    this.tsmRankVoter_Click(null, null);
                    break;
                case "FrmRankGroup":
                    this.tsmRankGroup_Click(null, null);
                    break;
                case "FrmRankScore":
                    this.tsmRankScore_Click(null, null);
                    break;
                case "FrmRankPoll":
                    this.tsmRankPoll_Click(null, null);
                    break;
                case "HideVoteBarMsg":
                    this.tsbAutoHide_Click(null, null); 
                    break;
                case "DogFailedMsg":
                    System.Windows.Forms.MessageBox.Show(GlobalInfo.DogFailedMsg);
                    break;
                case "ShowNoOperatorMsg":
                    ShowNoOperatorMsg();
                    break;
                default: break;
            }
        }
        #endregion

        /// <summary>
        /// Clears the slide's response data, sets its Responsed tag to 0 and tells listeners that
        /// the panel is enabled, without showing any message.
        /// </summary>
        public void VoteClearNoMsg()
        {
            VoteClear();
            TagSet tagSaveSlide = new TagSet();
            tagSaveSlide.Tags = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.Tags;
            tagSaveSlide.SetValue(TagKey.Responsed, (object)0);
            if (PanelEnabledEvent != null) PanelEnabledEvent(true);
        }

        /// <summary>
        /// Returns without change when the operator check fails. After clearing, the chart button's
        /// image and checked state are synced to ShowPicture.
        /// </summary>
        private void tsbVoteClear_Click(object sender, EventArgs e)
        {
            if (!JudgeOpratorCanVote()) return;
            VoteClearNoMsg();
            if (GlobalInfo.response.ShowPicture)
            {
                this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartShow;
                tsbShowResult.Checked = true;
            }
            else
            {
                this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartHide;
                tsbShowResult.Checked = false;
            }
            ActivateSlideShowWindow();
        }
        /// <summary>
        /// Only for OEMLogos.oemDradeTor is an operator name required; when it is missing, the
        /// result is false and, if showMsg is true, the message is queued through TmrShowModeForm.
        /// For every other OEM the result is true.
        /// </summary>
        public bool JudgeOpratorCanVote(bool showMsg = true)
        {
            bool res = true;
            if (GlobalInfo.OEMLogo == OEMLogos.oemDradeTor)
            {
                if (APanel.GetPptOperatorName().Length < 1)        //未输入选手名称
                {
                    if (showMsg)
                    {
                        this.TmrShowModeForm.Interval = 1;
                        this.TmrShowModeTFormCmd = "ShowNoOperatorMsg";
                        this.TmrShowModeForm.Start();
                    }
                    res = false;
                }
            }
            return res;
        }
        /// <summary>
        /// Shows the localized hint with the start button's tooltip as its title.
        /// </summary>
        private void ShowNoOperatorMsg()
        {
            string msg = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "NotInputOperatorMsg", "Please first insert a operator slide and then input operator's name to start vote."); 

            System.Windows.Forms.MessageBox.Show(msg, this.tsbVoteStart.ToolTipText, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Toggles collection. The operator and dog checks run only when starting. IsAutoShowNext
        /// is computed before VoteStart flips IsVoteStart, so it becomes true when starting and
        /// false when stopping.
        /// </summary>
        private void tsbVoteStart_Click(object sender, EventArgs e)
        {
            if (!this.IsVoteStart)
            {
                if (!JudgeOpratorCanVote()) return;
                if (GlobalInfo.JudgeDogFailed())
                {
                    this.TmrShowModeForm.Interval = 1;
                    this.TmrShowModeTFormCmd = "DogFailedMsg";
                    this.TmrShowModeForm.Start();
                    return;
                }
            }
            Globals.TorteNixARSAddIn.PPTShow.IsAutoShowNext = !this.IsVoteStart;
            VoteStart(!this.IsVoteStart);
            ActivateSlideShowWindow();
        }

        /// <summary>
        /// Does nothing while a vote runs. Otherwise it clears the data, starts a new vote, and in
        /// csStop mode forces the chart hidden, then syncs the chart button to ShowPicture.
        /// </summary>
        private void tsbVoteClearStart_Click(object sender, EventArgs e)
        {
            if (IsVoteStart) return;
            if (!this.IsVoteStart)
            {
                if (!JudgeOpratorCanVote()) return;
                if (GlobalInfo.JudgeDogFailed()) 
                {
                    this.TmrShowModeForm.Interval = 1;
                    this.TmrShowModeTFormCmd = "DogFailedMsg";
                    this.TmrShowModeForm.Start();
                    return;
                }
            }
            VoteClear();
            VoteStart(true);
            TagSet tagSaveSlide = new TagSet();
            tagSaveSlide.Tags = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.Tags;
            ChartViewType ChartViewType = GeneralLib.EnumName<ChartViewType>.GetEnum(tagSaveSlide.GetValue(TagKey.ChartPara_ShowTime).Value);
            //0-ltStart		立即显示图表
            //1-ltStop			投票中隐藏图表
            //2-ltHandle		手动显示或隐藏图表
            //3-ltHide			隐藏
            if (ChartViewType == ChartViewType.csStop) GlobalInfo.response.ShowPicture = false;
            if (GlobalInfo.response.ShowPicture)
            {
                this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartShow;
                tsbShowResult.Checked = true;
            }
            else
            {
                this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartHide;
                tsbShowResult.Checked = false;
            }
            ActivateSlideShowWindow();
        }

        /// <summary>
        /// Resets the slide's timer and show time, clears the in-memory responses and the database
        /// rows keyed by the SlideID string, resets the option ordering text and redraws the
        /// Number, Text and Poll tables.
        /// </summary>
        public void VoteClear()
        {
            PPTOper.ReSetTimer(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
            PPTOper.ReSetShowTime(GlobalInfo.response.CurrentSlide);
            GlobalInfo.response.ClearResponse();
            GlobalInfo.response.ClearResponseDB(Globals.TorteNixARSAddIn.PPTShow.SlideShow.SlideID.ToString());
            ResponseDB.DeleteResponseTopic(Globals.TorteNixARSAddIn.PPTShow.SlideShow.SlideID.ToString());
            GlobalInfo.response.SetOrderOptionText(Globals.TorteNixARSAddIn.PPTShow.SlideShow, false);
            if ((Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Number) || (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Text))
                ResponseDB.ShowTableNumberRank(Globals.TorteNixARSAddIn.PPTShow.SlideShow,false);
            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                ResponseDB.ShowTablePollRank();
        }

        /// <summary>
        /// The count is formatted with the current culture; a whole number such as 12.0 is shown as
        /// "12".
        /// </summary>
        public void ShowVotedCount(double count)
        {
            tslVotedCount.Text = count.ToString();
        }

        /// <summary>
        /// Shows or hides all three correct-answer data labels together; VoteStart hides them when
        /// a vote starts and shows them when it stops.
        /// </summary>
        public void ShowCorrectCountLabel(bool isShow)
        {
            PPTOper.ShowDataLabel(Globals.TorteNixARSAddIn.PPTShow.SlideShow, DataLabelType.CRRECTNO, isShow);
            PPTOper.ShowDataLabel(Globals.TorteNixARSAddIn.PPTShow.SlideShow, DataLabelType.CRRECTNOP, isShow);
            PPTOper.ShowDataLabel(Globals.TorteNixARSAddIn.PPTShow.SlideShow, DataLabelType.CRRECTNOPV, isShow);
        }

        public void SetAnimation(bool beSet)
        {
        }

        /// <summary>
        /// Central start and stop switch. It returns at once on non-response slides. Starting
        /// cancels any countdown, resets the auto-page flags, applies the slide's chart mode and
        /// starts the business object. Stopping ends collection, runs one refresh pass, orders and
        /// saves the results, and shows the chart in csStop mode. Exceptions are logged, and
        /// IsVoteStart changes only when the whole sequence succeeds.
        /// </summary>
        public void VoteStart(bool isStart)
        {
            try
            {
                // Forces a full garbage collection before each start or stop; an exception from it
                // is ignored.
                GC.Collect();
            }
            catch { }
            try
            {
                if (!IsResponseSlide) return;
                TagSet tagSaveSlide = new TagSet();
                tagSaveSlide.Tags = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.Tags;
                ChartViewType ChartViewType = GeneralLib.EnumName<ChartViewType>.GetEnum(tagSaveSlide.GetValue(TagKey.ChartPara_ShowTime).Value);
                // Sign-in slides always use modify mode 0; other slides take it from the
                // KeypadPara_ModifyMode tag.
                if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.SignIn)
                    GlobalInfo.response.ModifyMode = 0;
                else
                    GlobalInfo.response.ModifyMode = tagSaveSlide.GetValue(TagKey.KeypadPara_ModifyMode).ToInt;
                if (isStart)
                {
                    // Starting cancels any pending auto-page countdown and resets both auto-page
                    // flags.
                    DelayVoteStart = 0;
                    IsAutoPageTimeOut = false; IsAutoPageAllVoted = false;
                    ShowCorrectCountLabel(false);
                    GlobalInfo.response.SetOrderOptionText(Globals.TorteNixARSAddIn.PPTShow.SlideShow, false);
                    GlobalInfo.baseConnect.IsResponse = true;
                    //0-ltStart		立即显示图表
                    //1-ltStop			投票中隐藏图表
                    //2-ltHandle		手动显示或隐藏图表
                    //3-ltHide			隐藏
                    if (ChartViewType == ChartViewType.csHide)
                    {
                        tagSaveSlide.SetValue(TagKey.Pictrue_ShowByHand, 0);
                        GlobalInfo.response.ShowPicture = false;
                        this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartHide;
                        tsbShowResult.Checked = false;
                    }
                    else if (ChartViewType == ChartViewType.csStart)
                    {
                        tagSaveSlide.SetValue(TagKey.Pictrue_ShowByHand, 1);
                        GlobalInfo.response.ShowPicture = true;
                        this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartShow;
                        this.tsbShowResult.Checked = true;
                    }
                    else if (ChartViewType == ChartViewType.csStop)
                    {
                        GlobalInfo.response.ShowPicture = false;
                        this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartHide;
                        this.tsbShowResult.Checked = false;
                        GlobalInfo.response.ShowPicture = false;
                    }
                    else if (ChartViewType == ChartViewType.csHandle) { }
                    // The response info is saved before the status is set to bsStart and the
                    // business object is started.
                    GlobalInfo.response.SaveResponseInfo();
                    GlobalInfo.response.BusinessStatus = ResponseStatus.bsStart;
                    GlobalInfo.response.Busines.Start();
                    this.tsbVoteStart.Image = global::SolveNor.Properties.Resources.VoteStop;
                    // The slide is marked as responded as soon as collection starts, not only when
                    // it stops.
                    Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_IsResponsed, (object)1);
                    SetAnimation(true);

                    // During a vote, Number and Text slides hide their ranking table, and Poll
                    // slides show the poll list.
                    if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Number || Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Text)
                        PPTOper.ShowShapeTable(Globals.TorteNixARSAddIn.PPTShow.SlideShow, "ARS_TableNumberRank", false);
                    if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                    {
                        ResponseDB.ShowTablePollList(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
                        //结束投票再显示表格吧
                    }
                }
                else
                {
                    // Stopping clears the base's response flag and leaves the status at bsReady.
                    GlobalInfo.baseConnect.IsResponse = false;
                    GlobalInfo.response.BusinessStatus = ResponseStatus.bsStop;
                    GlobalInfo.response.BusinessStatus = ResponseStatus.bsReady; 
                    if (GlobalInfo.response.Busines != null)
                        GlobalInfo.response.Busines.Stop();
                    // One refresh pass runs synchronously here, so the ordering and saving that
                    // follow see the latest data.
                    GlobalInfo.response.tmrRefresh_Tick(null, null);
                    Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_IsResponsed, (object)1);
                    // GetOrderResult is called even when no responses arrived.
                    GlobalInfo.response.GetOrderResult(Globals.TorteNixARSAddIn.PPTShow.SlideShow);//无反馈也要调用
                    GlobalInfo.response.SaveResponseData();
                    this.tsbVoteStart.Image = global::SolveNor.Properties.Resources.VoteStart;
                    ShowCorrectCountLabel(true);
                    //0-ltStart		立即显示图表
                    //1-ltStop			投票中隐藏图表
                    //2-ltHandle		手动显示或隐藏图表
                    //3-ltHide			隐藏
                    if (ChartViewType == ChartViewType.csStop)
                    {
                        tagSaveSlide.ReadOnlyPPT = false;
                        tagSaveSlide.SetValue(TagKey.Pictrue_ShowByHand, (object)1);
                        tagSaveSlide.ReadOnlyPPT = true;
                        GlobalInfo.response.ShowPicture = true;
                        this.tsbShowResult.Image = global::SolveNor.Properties.Resources.ChartShow;
                        this.tsbShowResult.Checked = false;
                    }
                    GlobalInfo.response.SetOrderOptionText(Globals.TorteNixARSAddIn.PPTShow.SlideShow, true);
                    SetAnimation(false);
                    // After stopping, Number, Text and Poll slides rebuild and show their ranking
                    // tables.
                    if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Number || Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Text)
                        ResponseDB.ShowTableNumberRank(Globals.TorteNixARSAddIn.PPTShow.SlideShow,true);
                    if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                        ResponseDB.ShowTablePollRank();
                    if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Number || Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Text)
                        PPTOper.ShowShapeTable(Globals.TorteNixARSAddIn.PPTShow.SlideShow, "ARS_TableNumberRank", true);
                    if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                        PPTOper.ShowShapeTable(Globals.TorteNixARSAddIn.PPTShow.SlideShow, "ARS_TablePollRank", true);

                    #region 仅限于工具：结束后发送反馈结果提交信息
                    try
                    {
                        if (GlobalInfo.OEMLogo == OEMLogos.oemJalbeVia)
                        {
                                if (GlobalInfo.JalbeViaSoftDog != null)
                                {
                                    if (!GlobalInfo.sysConfig.DemoEnable)
                                    {
                                        int keypadCount = GlobalInfo.response.ResponseDataList.Count;
                                        FrmDebugMsg.ShowMsg("keypadCount=" + keypadCount + "  " + "Call JalbeViaSoftDog.Log...");
                                        try
                                        {
                                            bool res = true;
                                            FrmDebugMsg.ShowMsg("JalbeViaSoftDog.Log Called = " + res);
                                            if (!res) System.Windows.Forms.MessageBox.Show("JalbeViaSoftDog.Log Called Fail, Return = " + res);
                                        }
                                        catch (Exception ex)
                                        {
                                            GeneralLib.SystemLog.WriterLog(ex,"");
                                        }
                                    } 
                                }
                        }
                    }
                    catch { }
                    #endregion
                    
                    // The detail form redraws its map after the vote stops.
                    if (frmVoteDetail != null) frmVoteDetail.ReDrawMap();
                }
                // The small bar mirrors the new voting state before IsVoteStart is updated.
                if (FVoteBarSmall != null)
                {
                    FVoteBarSmall.IsVoting = isStart;
                }
                // Set only after all side effects succeed, followed by the buttons, the tooltip
                // and, when stopping, the demo notice.
                IsVoteStart = isStart;
                RefreshVoteStateButton();
                SetVoteStartToolTipText();
                if(!isStart) RefreshDemoModeShow();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex,"");
            }
        }
        /// <summary>
        /// Maps external command codes to toolbar actions: vbcVoteStart to start or stop, the
        /// literal 6 to clear, vbcCorrectAnswer to the chart toggle, vbcVoteDetail to the detail
        /// form; any other value is ignored.
        /// </summary>
        public void VoteBarChange(int iFlag)
        {
            switch (iFlag)
            {
                case VoteBarCommand.vbcVoteStart:
                    tsbVoteStart_Click(null, null);
                    break;
                case 6:
                    tsbVoteClear_Click(null, null);
                    break;
                case VoteBarCommand.vbcCorrectAnswer:
                    tsbShowResult_Click(null, null);
                    break;
                case VoteBarCommand.vbcVoteDetail:
                    tsbVoteDetail_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Translates only top-level items whose runtime type is exactly ToolStripMenuItem;
        /// separators and nested drop-down items are skipped. The key is the form name plus the
        /// item name, and the item's current text is the default.
        /// </summary>
        public void SetDropDownButtonLanguage(ContextMenuStrip cms)
        {
            string th = "";
            for (int i = 0; i < cms.Items.Count; i++)
            {
                th = cms.Items[i].GetType().Name;
                switch (th)
                {
                    case "ToolStripMenuItem":
                        ((ToolStripMenuItem)cms.Items[i]).Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, cms.Items[i].Name, cms.Items[i].Text);
                        break;
                    default: break;
                }
            }
        }

        #region 是否激活功能条的操作
        /// <summary>
        /// Brings the bar to the foreground and selects its tool strip; any exception is ignored.
        /// The mouse-enter and button mouse-leave handlers call it so focus stays on the bar while
        /// the pointer is on it.
        /// </summary>
        public void ActivateVoteBar()
        {
            try
            {
                IntPtr VoteBarHandle = this.Handle;
                SetForegroundWindow(VoteBarHandle);
                this.tstVoteBar.Select();
            }
            catch { }
        }
        private void FrmVoteBar_MouseEnter(object sender, EventArgs e)
        {
            ActivateVoteBar();
        }
        /// <summary>
        /// Focus goes back to the slide show only when the cursor is really outside the form's
        /// rectangle, whose edges count as inside.
        /// </summary>
        private void FrmVoteBar_MouseLeave(object sender, EventArgs e)
        {
            GeneralLib.ControlOper.CheckMoveRange(this);
            if ((Cursor.Position.X < this.Left) || (Cursor.Position.X > this.Left + this.Width) || (Cursor.Position.Y < this.Top) || (Cursor.Position.Y > this.Top + this.Height))
                ActiveSlideShowWindow();
        }
        private void tstVoteBar_MouseEnter(object sender, EventArgs e)
        {
            ActivateVoteBar();
        }

        private void tstVoteBar_MouseMove(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Focus stays on the bar while one of its context menus is open; otherwise it goes back to
        /// the slide show.
        /// </summary>
        private void tstVoteBar_MouseLeave(object sender, EventArgs e)
        {
            if (cmtNewSlide.Visible || cmtCanVote.Visible || cmtAnalyzer.Visible) return;
            ActiveSlideShowWindow();
        }
        private void FrmVoteBar_Enter(object sender, EventArgs e)
        {

        }
        private void FrmVoteBar_MouseDown(object sender, MouseEventArgs e)
        {
            GeneralLib.ControlOper.MoveControl(this.Handle);
        }

        #endregion

        /// <summary>
        /// Ticks once a second during an auto-page countdown. Starting from 3, the ticks give 2, 1,
        /// 0, and on reaching 0 the timer is disabled and TimeRunNextSlide runs about three seconds
        /// after the countdown began.
        /// </summary>
        private void tmrDelayVoteStart_Tick(object sender, EventArgs e)
        {
            DelayVoteStart -= 1;
            if (DelayVoteStart < 0) DelayVoteStart = 0;
            if (DelayVoteStart <= 0)
            {
                tmrDelayVoteStart.Enabled = false;
                TimeRunNextSlide();
            }
        }

        /// <summary>
        /// Places lblDelay over the start button by adding the widths of the visible items in front
        /// of it. With the designer sizes these are the connection button, a separator, the chart
        /// button, three format buttons, a separator and the count label: 23 + 10 + 23 + 69 + 10 +
        /// 36 = 171 pixels, added to tstVoteBar.Left.
        /// </summary>
        private void FrmVoteBar_Shown(object sender, EventArgs e)
        {
            try
            {
                lblDelay.BackColor = this.picVoteState.BackColor;
                lblDelay.ForeColor = System.Drawing.Color.Yellow;
                int left = 0;
                int idx = 0;
                foreach (ToolStripItem item in tstVoteBar.Items)
                {
                    if (item.Name == tsbVoteStart.Name)
                    {
                        //找到startvote位置
                        break;
                    }
                    if (item.Visible)
                    {
                        left += item.Width;
                        idx++;
                    }
                }
                lblDelay.Width = tsbVoteStart.Width;
                lblDelay.Top = 0; 
                lblDelay.Left = tstVoteBar.Left + left;
            }
            catch (Exception ex)
            { GeneralLib.SystemLog.WriterLog(ex,false,""); }
            //根据功能条toolstrip的位置和宽计算delay字段位置。  
            ActivateSlideShowWindow();
        }
        /// <summary>
        /// These button mouse-leave handlers keep focus on the bar, so the pointer moving between
        /// buttons does not hand focus to the slide show.
        /// </summary>
        private void tsbCorrectAnswer_MouseLeave(object sender, EventArgs e)
        {
            ActivateVoteBar();
        }
        private void tsbShowResult_MouseLeave(object sender, EventArgs e)
        {
            ActivateVoteBar();
        }
        private void tsbVoteClear_MouseLeave(object sender, EventArgs e)
        {
            ActivateVoteBar();
        }
        private void tsbVoteClearStart_MouseLeave(object sender, EventArgs e)
        {
            ActivateVoteBar();
        }
        private void tsbVoteStart_MouseLeave(object sender, EventArgs e)
        {
            ActivateVoteBar();
        }
        /// <summary>
        /// The three format handlers differ only in the value written to the slide's
        /// ChartPara_DataFormat tag, after which the chart is refreshed to use that format.
        /// </summary>
        private void tsbChartFmtNum_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Slide sld = Globals.TorteNixARSAddIn.PPTShow.SlideShow;
            TagSet tag = new TagSet(sld.Tags);
            tag.SetValue(TagKey.ChartPara_DataFormat, "ltNumberValue");   // 0-整形,1-百分比,2-数字加百分比
            GlobalInfo.response.RefreshChart();
        }

        private void tsbChartFmtPercent_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Slide sld = Globals.TorteNixARSAddIn.PPTShow.SlideShow;
            TagSet tag = new TagSet(sld.Tags);
            tag.SetValue(TagKey.ChartPara_DataFormat, "ltPercent");   // 0-整形,1-百分比,2-数字加百分比
            GlobalInfo.response.RefreshChart();
        }

        private void tsbChartFmtNumPercent_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Slide sld = Globals.TorteNixARSAddIn.PPTShow.SlideShow;
            TagSet tag = new TagSet(sld.Tags);
            tag.SetValue(TagKey.ChartPara_DataFormat, "ltNumberValueAndPercent");   // 0-整形,1-百分比,2-数字加百分比
            GlobalInfo.response.RefreshChart();
        }
        public static void ShowDebug(string msg)
        {
        }
        /// <summary>
        /// Slide indexes are written to the database before the export, so the synthesis report
        /// uses the current slide order.
        /// </summary>
        private void tsbSynthesisReport_Click(object sender, EventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportSynthesis();
        }
    }
}
