using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Runtime.InteropServices;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.Management;
using System.Linq;
using Microsoft.Win32;
using Microsoft.Office.Interop.PowerPoint;
using GeneralLib;

namespace SolveNor
{
    //Add Office 主程序
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class TorteNixARSAddIn : Microsoft.Office.Tools.AddInBase
    {

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false; //include System.Windows.Forms;
            // Under Mono a dropped form's finalizer lays it out again with fonts already freed, which ends the process.
            System.Windows.Forms.Application.Idle += delegate { foreach (Form f in System.Windows.Forms.Application.OpenForms) GC.SuppressFinalize(f); };
            SystemLog.WriteDebug("ThisAddIn_Startup");

            try
            {
                int PPTVersion = Globals.TorteNixARSAddIn.GetPPTVersion();
                if (PPTVersion >= (int)PPTVersions.PowerPoint2013)
                {
                    SystemLog.WriteDebug("Run HotKeyServer");
                    FrmGetMsg.Show();
                    Process.Start(GlobalInfo.GetAppWorkDir() + "HotKeyServer.exe");
                    SystemLog.WriteDebug("Run HotKeyServer End");
                }
            }
            catch
            { }

            SystemLog.WriteDebug("ThisAddIn_Startup End");
        }



       
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            IsExitApp = true;
            try
            {
                GlobalInfo.baseConnect.DisConnect();
            }
            catch
            { }
            SystemLog.WriteDebug("------------------");
            SystemLog.WriteDebug("ThisAddIn_Shutdown");
            try
            {
                SystemLog.WriteDebug("DeletTempDB");
                GlobalInfo.DBOperation.CloseConn();
                List<Presentation> lpres = new List<Presentation>();
                foreach (Presentation pres in Globals.TorteNixARSAddIn.Application.Presentations)
                {
                    lpres.Add(pres);
                }
                foreach (KeyValuePair<Presentation, string> kpres in Globals.TorteNixARSAddIn.PPTEdit.DicNPres)
                {
                    if (!lpres.Contains(kpres.Key))
                    {
                        string fn = GlobalInfo.DB_PATH + kpres.Value;
                        if (File.Exists(fn)) File.Delete(fn);
                    }
                }
                SystemLog.WriteDebug("DeletTempDB End");
            }
            catch 
            {
            }
            
            try
            {
                int PPTVersion = Globals.TorteNixARSAddIn.GetPPTVersion();
                if (PPTVersion >= (int)PPTVersions.PowerPoint2013)
                {
                    SystemLog.WriteDebug("ExitHotKey");
                    SendMsg.SendMsgKey("ExitHotKey");
                    if ((FrmGetMsg != null) && !FrmGetMsg.IsDisposed)
                        FrmGetMsg.Close();
                    SystemLog.WriteDebug("ExitHotKey End");
                }
            }
            catch 
            {
            }
            try
            {
   
                Process[] mp = System.Diagnostics.Process.GetProcessesByName("HotKeyServer");//获取指定的进程名
                foreach (Process mypro in mp)//遍历有关进程
                {
                    mypro.Kill();
                }
            }
            catch { }
            try
            {
                SystemLog.WriteDebug("AddinDisable");
                RegistryKey KeyHLM = null;
                try
                {
                    KeyHLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("TorteNix ARS").OpenSubKey(GlobalInfo.GetAppName());
                }
                catch 
                { 
                }
                String strLoadType = "0";
                if (KeyHLM != null)
                {
                    strLoadType = KeyHLM.GetValue("LoadType").ToString();
                }
                strLoadType = GlobalInfo.sysConfig.AddType.ToString();
                if (strLoadType == "1")
                {
                    RegistryKey KeyCU = Microsoft.Win32.Registry.CurrentUser
                    .OpenSubKey("Software", true)
                    .OpenSubKey("Microsoft", true)
                    .OpenSubKey("Office", true)
                    .OpenSubKey("PowerPoint", true)
                    .OpenSubKey("Addins", true)
                    .OpenSubKey(GlobalInfo.GetAppName(), true);
                    KeyCU.SetValue("LoadBehavior", 2);
                }
                SystemLog.WriteDebug("AddinDisable End");
            }
            catch 
            {
            }
            try
            {
               
                FrmPvsServer.FreeMyPvs();
                
            }
            catch{ }
            try
            {
                if (GlobalInfo.OEMLogo == OEMLogos.oemJalbeVia)
                {
                    SystemLog.WriteDebug("JalbeViaSoftDog LogOff");
                    try
                    {
                        if (GlobalInfo.JalbeViaSoftDog != null)
                        {
                            if (GlobalInfo.ShowDebug)
                                MessageBox.Show("JalbeViaSoftDog.LogOff Called");
                        }
                    }
                    catch(Exception ex)
                    {
                        SystemLog.WriterLog(ex);
                    }
                    SystemLog.WriteDebug("JalbeViaSoftDog LogOff End");
                }
            }
            catch
            {
            }
            SystemLog.WriteDebug("ThisAddIn_Shutdown End");
            SystemLog.WriteDebug("------------------");
            SystemLog.WriteDebug("------------------");
            System.GC.Collect();
            try
            {
                if ((Application.Presentations.Count < 1) && (Application.Visible == Microsoft.Office.Core.MsoTriState.msoFalse))
                {
                    Application.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Application);

                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    Stopwatch stopwatch = Stopwatch.StartNew();
                    while (Process.GetProcessesByName("POWERPNT").Length > 0)
                    {

                        try
                        {
                            Process.GetCurrentProcess().Kill();
                        }
                        catch { }
                        System.Windows.Forms.Application.DoEvents();
                        if (stopwatch.ElapsedMilliseconds > 1000)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            { }
        }

        public Boolean IsFocusPowerPoint()
        {
            return (GetForegroundWindow() == GetPPTFormHandle());
        }

        #region Window相关操作

        public IntPtr GetPPTFormHandle()
        {
            string ClassString = "";
            String ClassVersion = GeneralLib.ConvertOper.DoNumberString(Application.Version);
            int pv = (int)(Convert.ToDouble(ClassVersion));
            switch (pv)
            {
                case 14:
                    ClassString = "PPTFrameClass"; break;
                case 15:
                case 16:
                    ClassString = "PPTFrameClass"; break;
                 default:
                    ClassString = "PP" + pv.ToString() + "FrameClass"; break;
            }
            return FindWindow(ClassString, null);
        }

        public IntPtr GetPPTSlideShowHandle()
        {
            String ClassVersion = GeneralLib.ConvertOper.DoNumberString(Application.Version);
            int pv = (int)(Convert.ToDouble(ClassVersion));

            return FindWindow("screenClass", null);
        }

        public static Boolean SetPPTSlideShowParent(System.Windows.Forms.Form frm)
        {
            Boolean RetBool = false;
            try
            {
                IntPtr hWnds = Globals.TorteNixARSAddIn.GetPPTSlideShowHandle();
                if (hWnds == IntPtr.Zero)
                    return RetBool;
                SetParent(frm.Handle, hWnds);
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                RetBool = true;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false);
            }
            return RetBool;
        }

        public static ArrayList GetWindows()
        {
            ArrayList windowHandles = new ArrayList();

            // 自定义 EnumedWindow 委托实例
            EnumedWindow callBackPtr = new EnumedWindow(GetWindowHandle);

            // 遍历所有顶层窗体，抓取句柄至 ArrayList
            EnumWindows(callBackPtr, windowHandles);

            return windowHandles;
        }

        private static bool GetWindowHandle(IntPtr windowHandle, ArrayList windowHandles)
        {
            windowHandles.Add(windowHandle);
            return true;
        }


        public List<IntPtr> GetPPTSlideShowHandles()
        {
            List<IntPtr> lipptshow = new List<IntPtr>();
            ArrayList winHandles = GetWindows();
            foreach (object win in winHandles)
            {
                IntPtr winHandle = (IntPtr)win;
                //缩小化时屏蔽
                if (IsWindowVisible(winHandle))
                {
                    // 纪录类名
                    StringBuilder ClassName = new StringBuilder(256);
                    int nRet = GetClassName(winHandle, ClassName, ClassName.Capacity);
                    if (ClassName.ToString() == "screenClass")
                        lipptshow.Add(winHandle);
                }
            }
            return lipptshow;
        }





        #endregion
        public int GetPPTVersion()
        {
            int pv= 0;
            try { 
                String ClassVersion = GeneralLib.ConvertOper.DoNumberString(Application.Version);
                pv = (int)(Convert.ToDouble(ClassVersion));
            }
            catch
            { 
            }
            return pv;
        }

        //激活PPT编辑窗口,RushAnswer全屏前必须
        public void ActivePres()
        {
            try
            {
                Globals.TorteNixARSAddIn.Application.Activate();
            }
            catch
            { }
        }

        private void ARSRequest_ChairControlSN(String BaseTag, String KeySN, int ReqType, String ReqInfo)
        {
            Microsoft.Office.Interop.PowerPoint.SlideShowWindow ssw = null;
            try
            {
                ssw = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.SlideShowWindow;
            }
            catch { }
            bool IsShow = (ssw != null);
            bool IsNoRunningFullScreen = false;//无在结果界面的情况下答题或成绩界面
            if (IsShow)
            {
                if ((Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.None) ||//非常规响应幻灯片
                    (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.None) ||
                    Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankChart ||
                    Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.ScoreRankGroupChart ||
                    Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.OperatorSlide) 
                    IsNoRunningFullScreen = true;
            }
            switch (ReqInfo)
            {
                case "11":
                    {
                        if (IsShow)//全屏
                        {
                            if (frmVoteBar.IsRunFrmRushAnswer)
                            {
                                frmVoteBar.frmRushAnswer.Close();
                                return;
                            }
                            if (frmVoteBar.IsFrmRunLuckyShow)
                            {
                                frmVoteBar.frmLuckyShow.Close();
                                return;
                            }
                            if (frmVoteBar.DetailShow)
                                frmVoteBar.VoteBarChange(VoteBarCommand.vbcVoteDetail);
                            else
                                ssw.View.Exit();
                        }
                        break;
                    }
                case "10":
                    {
                        if (IsShow)//全屏
                        {
                            if (frmVoteBar.IsRunFrmRushAnswer)//抢答
                                return;
                            if (frmVoteBar.IsFrmRunLuckyShow)
                            {
                                frmVoteBar.frmLuckyShow.PressSpace();
                                return;
                            }
                            InitTmrRunRemote();
                            tmrRunRemote.Tag = ReqInfo;
                            tmrRunRemote.Start();
                        }
                        break;
                    }
                case "12":
                    {
                        if (IsShow)//全屏
                        {
                            if (frmVoteBar.IsRunFrmRushAnswer)//抢答
                                return;
                            if (frmVoteBar.IsFrmRunLuckyShow)//抽奖
                                return;
                            InitTmrRunRemote();
                            tmrRunRemote.Tag = ReqInfo;
                            tmrRunRemote.Start();
                        }
                        break;
                    }
                default:
                    {
                        if (IsShow)//全屏
                        {
                            if (frmVoteBar.IsRunFrmRushAnswer)//抢答
                                return;
                            if (frmVoteBar.IsFrmRunLuckyShow)
                                return;
                        }
                       break;
                    }
            }
            switch (ReqInfo)
            {
                case "1":
                    {
                        if (!IsShow)
                        {
                            if (!IsFocusPowerPoint())
                                ActivePres();
                            System.Windows.Forms.SendKeys.Send("+{F5}");
                        }
                        break;
                    }
                case "2"://前一页
                    {
                        if (IsShow)
                        {
                            ssw.View.Previous();
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.Send("{UP}");
                        }
                        break;
                    }
                case "3":
                    {
                        if (!IsShow)
                        {
                            if (!IsFocusPowerPoint())
                                ActivePres();
                            System.Windows.Forms.SendKeys.Send("{F5}");
                        }
                        break;
                    }
                case "4":
                    {
                        if (IsShow)
                        {
                            if (IsNoRunningFullScreen)
                                break;
                            if (frmVoteBar.tsbVoteStart.Enabled)
                                frmVoteBar.VoteBarChange(VoteBarCommand.vbcVoteStart);
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.Send("{LEFT}");
                        }
                        break;
                    }
                case "5":
                    {
                        if (IsShow)
                        {
                            if (frmVoteBar.tsbCorrectAnswer.Enabled)
                                frmVoteBar.tsbCorrectAnswer.Checked = !frmVoteBar.tsbCorrectAnswer.Checked;
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.Send("{DOWN}");
                        }
                        break;
                    }
                case "6"://清除开始
                    {
                        if (IsShow)
                        {
                            if (IsNoRunningFullScreen)
                                break;
                            if (frmVoteBar.tsbVoteClear.Enabled)
                                frmVoteBar.VoteClearNoMsg();
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.Send("{RIGHT}");
                        }
                        break;
                    }
                case "7":
                    {
                        if (IsShow)
                        {
                            if (IsNoRunningFullScreen)
                                break;
                            frmVoteBar.VoteBarChange(VoteBarCommand.vbcCorrectAnswer);
                        }
                        break;
                    }
                case "8"://后一页
                    {
                        if (IsShow)
                        {

                            if (frmVoteBar.IsVoteStart)
                                frmVoteBar.VoteStart(false);
                            else
                                 ssw.View.Next();

                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.Send("{DOWN}");
                        }
                        break;
                    }
                case "9":
                    {
                        if (IsShow)
                        {
                            if (IsNoRunningFullScreen)
                                break;
                            if (frmVoteBar.tsbVoteDetail.Enabled)
                                frmVoteBar.VoteBarChange(VoteBarCommand.vbcVoteDetail);
                        }
                        break;
                    }
            }
        }



        private void ARSRequest_ChairControl(String BaseTag, int KeyID, int ReqType, String ReqInfo)
        {
            ARSRequest_ChairControlSN(BaseTag, KeyID.ToString(), ReqType, ReqInfo);
        }

        
        private void InitTmrRunRemote()
        {
            if (tmrRunRemote == null)
            {
                tmrRunRemote = new System.Windows.Forms.Timer();
                tmrRunRemote.Interval = 1;
                tmrRunRemote.Tick += new EventHandler(tmrRunRemote_Tick);
            }
        }

        void tmrRunRemote_Tick(object sender, EventArgs e)
        {
            tmrRunRemote.Stop();
            if (IsExitApp)
                return;
            switch (tmrRunRemote.Tag.ToString())
            {

                case "10":
                    {
                        if (frmVoteBar.tsbLuckyShow.Enabled)
                            frmVoteBar.tsbLuckyShow_Click(frmVoteBar.tsbLuckyShow, null);
                        break;
                    }
                case "12":
                    {
                        if (frmVoteBar.tsbRushAnswer.Enabled)
                            frmVoteBar.tsbRushAnswer_Click(frmVoteBar.tsbRushAnswer, null);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

        }



        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.

        /// </summary>
        private void InternalStartup()
        {

            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion



        public void ShowCanVoteSet(String cboValue)
        {

            TagSet ts = new TagSet();

            ts.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;
            switch (cboValue)
            {
                case "cvAll":
                    ts.SetValue(TagKey.ResponsePara_CanVote, cboValue);
                    break;
                case "cvPerson":
                    FrmCanVoteVoterGroup frmCanVoteVoter = new FrmCanVoteVoterGroup();
                    frmCanVoteVoter.ShowDialog();
                    if (frmCanVoteVoter.DialogResult == DialogResult.OK)
                    {
                        ts.SetValue(TagKey.ResponsePara_CanVote, cboValue);
                    }
                    break;
                case "cvTopic":
                    FrmCanVoteSlideResult frmCanVoteSlideResult = new FrmCanVoteSlideResult();
                    frmCanVoteSlideResult.ShowDialog();
                    if (frmCanVoteSlideResult.DialogResult == DialogResult.OK)
                    {
                        ts.SetValue(TagKey.ResponsePara_CanVote, cboValue);
                    }
                    break;
                default:
                    break;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            this.Application = this.GetHostItem<Microsoft.Office.Interop.PowerPoint.Application>(typeof(Microsoft.Office.Interop.PowerPoint.Application), "Application");
            Globals.TorteNixARSAddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings()
        {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeCachedData()
        {
            if (this.DataHost == null)
            {
                return;
            }
            if (this.DataHost.IsCacheInitialized)
            {
                this.DataHost.FillCachedData(this);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeData()
        {
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void BindToData()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void StartCaching(string MemberName)
        {
            this.DataHost.StartCaching(this, MemberName);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void StopCaching(string MemberName)
        {
            this.DataHost.StopCaching(this, MemberName);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string MemberName)
        {
            return this.DataHost.IsCached(this, MemberName);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void BeginInitialization()
        {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void EndInitialization()
        {
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeControls()
        {
            this.CustomTaskPanes = Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }

        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponents()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string MemberName)
        {
            return this.DataHost.NeedsFill(this, MemberName);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void OnShutdown()
        {
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }
    }
        
}
