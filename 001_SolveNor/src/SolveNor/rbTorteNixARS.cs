/*
 * Builds the add-in's custom PowerPoint ribbon tab for keypad response sessions. It inserts
 * response slides and live data labels, turns question sheets from Excel into new slides, and
 * opens the hardware, roster, analysis, report, backup and settings dialogs. Slide insertion
 * always fills the static InsertSlideInfo first and then calls PPTEdit.AddSlide. A 100 ms timer
 * enables or disables most commands as an open presentation appears or goes away, while events
 * from GlobalInfo's connection, hardware and response objects re-enable the keypad controls.
 * SetRibbonLanguage localizes every label and then lets InitLogo show or hide buttons for each OEM
 * logo value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using Microsoft.Office.Tools.Ribbon;

using Excel = Microsoft.Office.Interop.Excel;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    /// <summary>
    /// Signature of HidePanelEvent. Handlers get no arguments; they learn only that the
    /// settings-panel toggle has just ended up unchecked.
    /// </summary>
    public delegate void HidePanelEventHander();

    public partial class rbTorteNixARS : RibbonBase
    {
        /// <summary>
        /// Polls PowerPoint for an open presentation. rbTorteNixARS_Load sets its 100 ms interval,
        /// enables it and attaches tmrCheckActivePres_Tick, and that tick decides whether most
        /// ribbon commands are usable.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckActivePres;
        /// <summary>
        /// Last enablement state that tmrCheckActivePres_Tick applied. It starts false, so the
        /// first tick that finds a usable presentation counts as a change and switches the commands
        /// on. Later ticks that compute the same value leave every control untouched.
        /// </summary>
        private bool thisEnabled;
        /// <summary>
        /// Localized grpHardware label, captured at the end of SetRibbonLanguage. RefreshRibbon
        /// writes it back after a throwaway label, and it re-reads grpHardware.Label whenever this
        /// value is null or empty.
        /// </summary>
        private string OldStr;
        /// <summary>
        /// Gates btnHelp. InitLogo copies it into btnHelp.Enabled, and the timer tick ANDs it with
        /// the presentation state, so help stays disabled while this is false even with a
        /// presentation open.
        /// </summary>
        private bool EnabledHelp;
        /// <summary>
        /// Static event raised by tgbShowPanel_Click only when the toggle is unchecked, and before
        /// ShowPanelClick runs, so subscribers can react before PPTEdit.ShowEditPanel is called.
        /// </summary>
        public static event HidePanelEventHander HidePanelEvent;
        /// <summary>
        /// Write-only property that keeps chkVoterEnabled and the menuVoter icon in step: true
        /// shows the enabled-member image, false shows the plain roster image.
        /// chkVoterEnabled_Click goes through it, and response_VoteListEnabledEvent applies the
        /// same two changes directly.
        /// </summary>
        public bool VoteListEnabled
        {
            set{
                chkVoterEnabled.Checked = value;
                if (value)
                    this.menuVoter.Image = global::SolveNor.Properties.Resources.MemberEnabled;
                else
                    this.menuVoter.Image = global::SolveNor.Properties.Resources.VoterList;
                    	
            }
        }
        /// <summary>
        /// Shows chkKeypadOffNever for the ClassIC SDK type and hides it for SignHand. Any other
        /// value from GetSdkType leaves the current visibility as it is. Both rbTorteNixARS_Load
        /// and each connect-status event call it, so the box follows the SDK type reported at that
        /// moment.
        /// </summary>
        private void InitSdkType()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                this.chkKeypadOffNever.Visible = true;
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                this.chkKeypadOffNever.Visible = false;
            }
        }
        /// <summary>
        /// Handles a base-station connect-status change. It first re-applies the SDK-dependent
        /// visibility, then asks baseConnect for the overall connection status instead of using the
        /// BaseID argument, and hands that to SetBaseConnectStatus to swap the hardware icon.
        /// </summary>
        void baseConnect_ConnectStatusEvent(int BaseID)
        {
            InitSdkType();
            bool bR = GlobalInfo.baseConnect.CheckConnectStatus();
            SetBaseConnectStatus(bR);
        }
        /// <summary>
        /// 加载边
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbTorteNixARS_Load(object sender, RibbonUIEventArgs e)
        {
            // Runs when the ribbon loads, and the order of steps matters. InitMain is called
            // before any GlobalInfo member below is touched, and AddinStartupInit runs before the
            // labels are localized. Any exception is logged and every later step is skipped, so
            // subscriptions, the timer or the saved mark image may then be left unset.
            GeneralLib.SystemLog.WriteDebug("rbTorteNixARS_Load");


            try
            {
                GlobalInfo.InitMain();


                Globals.TorteNixARSAddIn.AddinStartupInit();
                //设置语言
                SetRibbonLanguage();


                // Wires the ribbon to connection, hardware, response-session and language events
                // from shared objects. Each handler below only changes ribbon controls, except the
                // retry handler, which passes the request straight back to
                // baseConnect.ConnectReTry.
                GlobalInfo.baseConnect.ConnectStatusEvent += new ConnectStatusEvent(baseConnect_ConnectStatusEvent);
                GlobalInfo.baseConnect.OnReTryConnectEvt += new ReTryConnectEvt(baseConnect_OnReTryConnectEvt);

                GlobalInfo.hardwareManage.ReadOnlyEvent += new ReadOnlyEvent(hardwareManage_ReadOnlyEvent);
                GlobalInfo.baseConnect.ResponseStateEvent += new ResponseStateEventHander(baseConnect_ResponseStateEvent);


                GlobalInfo.response.VoteListEnabledEvent += new VoteListEnabledEventHander(response_VoteListEnabledEvent);


                // ReadBaseInfo is set true before the keypad controls are computed a few lines
                // further on. As a result chkKeypadBeep, chkKeypadOffNever and btnKeypadShutdown
                // start disabled, and only a later ReadOnlyEvent or ResponseStateEvent recomputes
                // them.
                GlobalInfo.hardwareManage.ReadBaseInfo = true;


                FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                GlobalInfo.response.IsResponsedEvent += new IsResponsedEventHander(response_IsResponsedEvent);

                // The interval and enable flag are set before Tick is attached. A WinForms timer
                // raises Tick on the UI thread through the message loop, so no tick can fire while
                // this method is still running and none is lost.
                tmrCheckActivePres.Interval = 100;
                tmrCheckActivePres.Enabled = true;
                tmrCheckActivePres.Tick += new EventHandler(tmrCheckActivePres_Tick);

                //同步机器状态
                chkKeypadBeep.Checked = (GlobalInfo.baseConnect.BuzzerMode == 0 ? false : true);
                // Mirrors the stored device state: a KeyOffTime of 255 checks the never-power-off
                // box and any other value clears it. The beep box on the line above is cleared
                // only when BuzzerMode is 0, the value chkKeypadBeep_Click writes for an unchecked
                // box.
                chkKeypadOffNever.Checked = (GlobalInfo.baseConnect.KeyOffTime == 255 ? true : false);
                // The three keypad controls are enabled only when base information is not being
                // read and no response session is running. baseConnect_ResponseStateEvent and
                // hardwareManage_ReadOnlyEvent later recompute the same condition from their own
                // event data.
                chkKeypadBeep.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !GlobalInfo.baseConnect.IsResponse;
                chkKeypadOffNever.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !GlobalInfo.baseConnect.IsResponse;
                btnKeypadShutdown.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !GlobalInfo.baseConnect.IsResponse;
                btnSlideResult.Visible = false;
                btnVoterDetail.Visible = false;


                // Restores the saved correct-answer mark onto btnCorrectShape. LoadCorrectShape
                // swallows its own errors, so a missing or unreadable image cannot stop
                // InitSdkType and the rest of the load.
                LoadCorrectShape();

               InitSdkType();

                GeneralLib.SystemLog.WriteDebug("rbTorteNixARS_Load End");
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }


        /// <summary>
        /// Forwards a retry request from baseConnect straight back to it. The ribbon adds no delay,
        /// counter or state of its own.
        /// </summary>
        void baseConnect_OnReTryConnectEvt()
        {
            GlobalInfo.baseConnect.ConnectReTry();
        }
        /// <summary>
        /// 已经点名
        /// </summary>
        void response_IsResponsedEvent()
        {
            //禁用投票者名单
            chkVoterEnabled.Enabled = false;
        }
        /// <summary>
        /// 活动文档状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrCheckActivePres_Tick(object sender, EventArgs e)
        {
            // Skips polling while the add-in is exiting, so the tick does not touch PowerPoint
            // objects during shutdown.
            if (Globals.TorteNixARSAddIn.IsExitApp) return;

            bool enabled = true;
            try
            {
                // In PowerPoint, reading ActivePresentation raises a COM exception when no
                // presentation is open, so the catch below treats any failure as no presentation.
                // When a presentation is open, the application directory must also pass
                // PublicFunction.CheckPath before commands are enabled.
                enabled = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation != null;
                if (enabled) enabled = PublicFunction.CheckPath(GlobalInfo.APP_DIR);
            }
            catch
            {
                enabled = false;
            }

            // Controls are rewritten only when the computed state differs from thisEnabled.
            // Example: a presentation opens, enabled is true and thisEnabled is false, so every
            // listed command is enabled and the panel toggle checked. The next ticks compute true
            // again and change nothing.
            if (thisEnabled != enabled)
            {
                //同步关闭文档操作
                
                    thisEnabled = enabled;
                    menuNewPPT.Enabled = enabled;
                    // The insert-object menu is not given the flag as it is: EnabledInsertObject
                    // still turns it off when no slide is being edited or the slide carries no
                    // response type.
                    EnabledInsertObject(enabled);
                    spbtnClearData.Enabled = enabled;
                    tgbShowPanel.Enabled = enabled;
                    btnDataExport.Enabled = enabled;
                    btnDataImport.Enabled = enabled;
                    menuAnalyze.Enabled = enabled;
                    menuReport.Enabled = enabled;
                    menuVoter.Enabled = enabled;
                    spbHardwareSet.Enabled = enabled;
                    btnAbout.Enabled = enabled;
                    btnSystemSet.Enabled = enabled;
                    btnHelp.Enabled = enabled && EnabledHelp;
                    // Forces the toggle to match the new state and invokes its click handler
                    // directly with null arguments. On a switch to false the handler raises
                    // HidePanelEvent. In both directions it calls ShowPanelClick, which shows the
                    // edit panel and relabels the toggle.
                    tgbShowPanel.Checked = enabled;
                    
                        tgbShowPanel_Click(null, null);
               
            }
        }
        /// <summary>
        /// 插入反馈对象的权限控制
        /// </summary>
        /// <param name="enabled"></param>
        public void EnabledInsertObject(bool enabled)
        {

            // A true request survives only when PPTEdit and its SlideEdit both exist and the
            // edited slide's response type is neither None nor Slide. A false request disables the
            // menu without any checks. If reading PPTEdit throws, the exception is logged and
            // menuInsertObject keeps its previous state.
            try
            {
                if (enabled)
                {
                    if (Globals.TorteNixARSAddIn.PPTEdit != null)
                    {
                        if (Globals.TorteNixARSAddIn.PPTEdit.SlideEdit != null)
                        {
                            // Example: a plain slide (ResponseType.Slide) turns a true request
                            // into false, while a Choice slide falls to the default branch and
                            // leaves it true.
                            switch (Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit)
                            {
                                case ResponseType.None:
                                case ResponseType.Slide:
                                    enabled = false;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            enabled = false;
                        }
                    }
                    else
                    {
                        enabled = false;
                    }
                }

                menuInsertObject.Enabled = enabled;

            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, false, "");
            }
            
        }
        /// <summary>
        /// 班级名单是否可用
        /// </summary>
        /// <param name="enabled"></param>
        private void response_VoteListEnabledEvent(bool enabled)
        {
            // Applies the same two changes as the VoteListEnabled setter when the response object
            // reports a roster change. Unlike chkVoterEnabled_Click, it writes nothing back to
            // GlobalInfo.response and does not reload the panel.
            chkVoterEnabled.Checked = enabled;
            if (enabled)
                this.menuVoter.Image = global::SolveNor.Properties.Resources.MemberEnabled;
            else
                this.menuVoter.Image = global::SolveNor.Properties.Resources.VoterList;
        }

        /// <summary>
        /// Runs when a response session starts or stops. isResponse true disables the three keypad
        /// hardware controls. They come back only when the session ends and base information is no
        /// longer being read.
        /// </summary>
        private void baseConnect_ResponseStateEvent(bool isResponse)
        {
            // Same rule as in rbTorteNixARS_Load, applied with the session state from the event.
            chkKeypadBeep.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !isResponse;
            chkKeypadOffNever.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !isResponse;
            btnKeypadShutdown.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !isResponse;
        }

        /// <summary>
        /// When FrmSystemSet reports a language change, every label is read again and InitLogo
        /// re-applies the logo-specific visibility. OldStr is re-captured as well.
        /// </summary>
        private void FrmSystemSet_LanguageSetEvent()
        {
            SetRibbonLanguage();
        }

        /// <summary>
        /// Recomputes the three keypad controls from the event's read-only flag and the current
        /// IsResponse. Both must be false for the controls to be enabled.
        /// </summary>
        private void hardwareManage_ReadOnlyEvent(bool ReadOnly)
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                bool isconnect = GlobalInfo.baseConnect.CheckConnectStatus();
                ReadOnly = !isconnect;
                ReadOnly = false;
            }

            chkKeypadBeep.Enabled = !ReadOnly && !GlobalInfo.baseConnect.IsResponse;
            chkKeypadOffNever.Enabled = !ReadOnly && !GlobalInfo.baseConnect.IsResponse;
            btnKeypadShutdown.Enabled = !ReadOnly && !GlobalInfo.baseConnect.IsResponse;
        }

        #region InsertPPTSlide
        /// <summary>
        /// Sign-in slide. The title comes from PPTOper.GetTitleSlide, then InitInsertSlideInfo
        /// receives the type with 2 and 1 as its counts before AddSlide builds the slide from that
        /// static state.
        /// </summary>
        private void btnSignIn_Click(object sender, RibbonControlEventArgs e)
        {
            //重载插入界面的参数
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.SignIn);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.SignIn, 2, 1);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Shared by btnGroup1 to btnGroup10. The group count is the part of the button name after
        /// "btnGroup". Example: btnGroup7 gives "7", so 7 groups with a third argument of 1. A
        /// suffix that converts to less than 1 returns before InsertSlideInfo is touched.
        /// </summary>
        private void btnGroup_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;
            int count = new GeneralLib.ConvertOper(btn.Name.Substring("btnGroup".Length)).ToInt;
            if (count < 1) return;

            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Group);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Group, count, 1);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Shared by btnChoiceS1 to btnChoiceS10. The option count is taken from the name suffix:
        /// btnChoiceS4 gives 4 options. The third argument is 1, and GetChoiseTitle gets 0 where
        /// the multiple-choice handler passes 1.
        /// </summary>
        private void btnChoiceS_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;
            int count = new GeneralLib.ConvertOper(btn.Name.Substring("btnChoiceS".Length)).ToInt;

            InsertSlideInfo.TitleText = PPTOper.GetChoiseTitle(ResponseType.Choice, 0);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Choice, count, 1);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Multiple choice parses the suffix after "btnChoiceM" and passes the count as both
        /// arguments. Example: btnChoiceM5 calls InitInsertSlideInfo(Choice, 5, 5).
        /// </summary>
        private void btnChoiceM_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;
            int count = new GeneralLib.ConvertOper(btn.Name.Substring("btnChoiceM".Length)).ToInt;

            InsertSlideInfo.TitleText = PPTOper.GetChoiseTitle(ResponseType.Choice, 1);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Choice, count, count);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Score and poll slides take no option count, so both numeric arguments are 0.
        /// </summary>
        private void btnScore_Click(object sender, RibbonControlEventArgs e)
        {
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Score);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Score, 0, 0);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        private void btnPoll_Click(object sender, RibbonControlEventArgs e)
        {
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Poll);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Poll, 0, 0);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Order slides pass the count twice, like multiple choice. Example: btnOrder3 gives
        /// (Order, 3, 3). The Excel import likewise sets OptionLimit equal to OptionCount for order
        /// rows.
        /// </summary>
        private void btnOrder_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;
            int count = new GeneralLib.ConvertOper(btn.Name.Substring("btnOrder".Length)).ToInt;

            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Order);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Order, count, count);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }


        /// <summary>
        /// Judge slides skip InitInsertSlideInfo and fill InsertSlideInfo directly: the type, two
        /// options defaulting to "Yes" and "No", and then the halves of the button label. Example:
        /// the label "真/假" gives options "真" and "假". A label without a slash replaces only the
        /// first option and keeps "No".
        /// </summary>
        private void btnJudge_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;

            //重载插入界面的参数
            InsertSlideInfo.ResponseType = ResponseType.Judge;
            InsertSlideInfo.OptionCount = 2;
            InsertSlideInfo.OptionText = new string[InsertSlideInfo.OptionCount];
            InsertSlideInfo.OptionText[0] = "Yes";
            InsertSlideInfo.OptionText[1] = "No";

            string strTitle = btn.Label;
            string strScore = btn.Name.Replace("btnJudge", "");


            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Judge, 0);
            // Split always returns at least one element, so the first check always passes. An
            // empty label sets option 0 to an empty string.
            string[] strArr = strTitle.Split('/');
            if(strArr.Length>0)
                InsertSlideInfo.OptionText[0] = strArr[0];
            if (strArr.Length > 1)
                InsertSlideInfo.OptionText[1] = strArr[1];
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Vote slides fix the option count at 3 in InsertSlideInfo and pass it to
        /// InitInsertSlideInfo with 1 as the third argument.
        /// </summary>
        private void btnVote_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;

            InsertSlideInfo.ResponseType = ResponseType.Vote;
            InsertSlideInfo.OptionCount = 3;
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Vote);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Vote, InsertSlideInfo.OptionCount, 1);

            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Grade options are the slash-separated parts of the clicked button's label. Example:
        /// "高/中/低" gives 3 options and "++/+/0/-/--" gives 5. No InitInsertSlideInfo call is made
        /// before AddSlide.
        /// </summary>
        private void btnGrade_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;

            //重载插入界面的参数
            InsertSlideInfo.ResponseType = ResponseType.Grade;
            string strOption = btn.Label;
            string[] strArr = strOption.Split('/');
            InsertSlideInfo.OptionCount = strArr.Length;
            InsertSlideInfo.OptionText = strArr;
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Grade);

            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Number and text slides take no option counts, so both arguments are 0.
        /// </summary>
        private void btnNumber_Click(object sender, RibbonControlEventArgs e)
        {
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Number);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Number, 0, 0);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }
        private void btnText_Click(object sender, RibbonControlEventArgs e)
        {
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.Text);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Text, 0, 0);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }
        #endregion

        #region 
        /// <summary>
        /// Opens the roster modally. As after most dialogs in this class,
        /// FrmVoteBar.ActivateSlideShowWindow is called once the dialog closes.
        /// </summary>
        private void btnVoterView_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmVoterList().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }

        /// <summary>
        /// 导入名单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVoterImport_Click(object sender, RibbonControlEventArgs e)
        {
            // The dialog accepts .xls and .xlsx files and opens in Resources\RosterList under the
            // parent of the work directory. Path.GetDirectoryName on a path ending in a backslash
            // returns the folder itself. Example: a work directory C:\App\Work gives
            // C:\App\Resources\RosterList.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";

            string fileName = SolveNor.Properties.Settings.Default.VoterListPath;
            fileName = new DirectoryInfo(GlobalInfo.GetAppWorkDir()).Parent.FullName;
            fileName += "\\Resources\\RosterList\\";
            if (!string.IsNullOrEmpty(fileName))
            {
                ofd.InitialDirectory = Path.GetDirectoryName(fileName);
            }


            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (ofd.FileName != "" || ofd.FileName != string.Empty)
                {

                    // Warns that the current roster will be cleared. Answering No returns at once:
                    // the path is not saved, nothing is imported and ActivateSlideShowWindow is
                    // skipped.
                    if (System.Windows.Forms.MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "WarningInfo1", "此操作将清空现有名单！是否继续？"), GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Warning", "警告"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) == System.Windows.Forms.DialogResult.No) return;


                    // The chosen path is saved to user settings before the import runs, so it
                    // stays saved even if ShowImportList then fails.
                    SolveNor.Properties.Settings.Default.VoterListPath = ofd.FileName;
                    SolveNor.Properties.Settings.Default.Save();


                    new FrmVoterList().ShowImportList(ofd.FileName);
                }
            }
            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 导出名单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVoterExport_Click(object sender, RibbonControlEventArgs e)
        {
            // Hands the export to FrmVoterList.ExportListNoVisible. No dialog is opened here and
            // the slide-show window is not re-activated.
            FrmVoterList.ExportListNoVisible();
        }
        #endregion


        #region 设置硬件
        private void btnSetVoterCount_Click(object sender, RibbonControlEventArgs e)
        {
            // Opens the same FrmKeypadCountSet dialog as btnKeypadCountSet_Click.
            new FrmKeypadCountSet().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 键盘类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeypadType_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmKeypadType().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 键盘测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeypadTest_Click(object sender, RibbonControlEventArgs e)
        {
            // The test form is set to single mode and bound to the BaseID of the base at index 0
            // of baseConnect before it is shown.
            FrmKeypadTest frm = new FrmKeypadTest();
            frm.ShowSingle = true;
            frm.BaseID = GlobalInfo.baseConnect[0].BaseID;
            frm.ShowDialog();

            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 遥控器替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeypadReplace_Click(object sender, RibbonControlEventArgs e)
        {
            FrmKeypadReplace frm = new FrmKeypadReplace();
            frm.ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 遥控器关机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeypadShutdown_Click(object sender, RibbonControlEventArgs e)
        {
            // When keypad power-off is forbidden, the user must confirm a forced shutdown. Yes
            // switches the mode to allow and unchecks chkKeypadOffNever so the box matches. No
            // returns before any dialog is shown or RemoteOff is called.
            if(GlobalInfo.hardwareManage.KeyPowerOffModel == HardwareManageARS.EKeyPowerOffModel.kmForbid)
            {
                if(MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "ShutWarning", "系统处于禁止键盘关机状态，是否强制关机？"), GlobalInfo.GetAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    GlobalInfo.hardwareManage.KeyPowerOffModel = HardwareManageARS.EKeyPowerOffModel.kmAllow;
                    chkKeypadOffNever.Checked = false;
                }
                else
                {
                    return;
                }
            }
            
            // RemoteOff is called once FrmKeypadShutdown has closed, and the slide-show window is
            // re-activated after it.
            new FrmKeypadShutdown().ShowDialog();

            GlobalInfo.hardwareManage.RemoteOff();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 设备设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeviceSet_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmDeviceSet().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 设备替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChannelSet_Click(object sender, RibbonControlEventArgs e)
        {
            // For ClassIC, a MultiBase value of 0 opens the channel-replace dialog and any other
            // value opens the device-settings dialog. SignHand always gets channel replace. Any
            // other SDK type opens nothing but still re-activates the slide-show window.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                if (GlobalInfo.baseConnect.MultiBase == 0)
                {
                    new FrmChannelReplace().ShowDialog();
                }
                else
                {
                    new FrmDeviceSet().ShowDialog();
                }
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                new FrmChannelReplace().ShowDialog();
            }
            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 键盘个数设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeypadCountSet_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmKeypadCountSet().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        #endregion

        #region 数据分析 / 数据分析
        /// <summary>
        /// Each analysis handler opens its form modally and then re-activates the slide-show
        /// window. FrmAnalyzeSlide gets false from the option-comparison button and true from the
        /// cross-comparison button.
        /// </summary>
        private void btnRateCorrect_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmAnalyzeRateCorrect().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnRateOption_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmAnalyzeRateOption().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnAnalyzeSlideOption_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmAnalyzeSlide(false).ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnAnalyzeSlideCross_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmAnalyzeSlide(true).ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnAnalyzeSlideGroup_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmAnalyzeSlideGroup().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnRankVoter_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmRankVoter().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnRankGroup_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmRankGroup().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnRankScore_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmRankScore().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnRankPoll_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmRankPoll().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        #endregion

        #region 反馈数据 / 报表
        /// <summary>
        /// Backs up response data to a .arsz file. The chosen name passes through
        /// PublicFunction.ToDBC before PPTOper.Exportmdb writes the active presentation's data. A
        /// failure shows the exception message with the application name as caption, and no success
        /// message.
        /// </summary>
        private void btnDataExport_Click(object sender, RibbonControlEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "BackupFile (*.arsz)|*.arsz";
            sfd.AddExtension = true;
            sfd.OverwritePrompt = true;
            sfd.ValidateNames = true;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sfd.FileName = PublicFunction.ToDBC(sfd.FileName);
                try
                {
                    PPTOper.Exportmdb(sfd.FileName, Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation);
                    System.Windows.Forms.MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "successisderiveds", "成功备份反馈数据！"));
                }
                catch (Exception err)
                {
                    System.Windows.Forms.MessageBox.Show(err.Message, GlobalInfo.GetAppName());
                }
            }
            FrmVoteBar.ActivateSlideShowWindow();
        }

        /// <summary>
        /// Restore asks for confirmation before the file dialog opens. Importmdb returning false
        /// and any exception, including one from a missing active presentation, both show the same
        /// RestoreError message. The slide-show window is re-activated in every case except the
        /// early No.
        /// </summary>
        private void btnDataImport_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (System.Windows.Forms.MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "btnImportResponseMessage", "此操作将覆盖现有数据,是否继续?"), GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "prompt", "提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.Filter = "BackupFile (*.arsz)|*.arsz";
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.InitialDirectory = System.Environment.CurrentDirectory;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    if (PPTOper.Importmdb(ofd.FileName, Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation))
                        MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Documents", "文件还原成功！"));
                    else
                        MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "RestoreError", "文件丢失，无法还原"), GlobalInfo.GetAppName());
                }
            }
            catch 
            {
                MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "RestoreError", "文件丢失，无法还原"), GlobalInfo.GetAppName());
            }
            FrmVoteBar.ActivateSlideShowWindow();
        }

        private void btnSystemSet_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmSystemSet().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        #endregion

        /// <summary>
        /// Both report buttons open FrmReport: 0 for voter detail and 1 for slide results.
        /// </summary>
        private void btnVoterDetail_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmReport(0).ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }
        private void btnSlideResult_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmReport(1).ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }

        /// <summary>
        /// Refreshes the chart flag of the edited slide, clears its data and re-enables the vote
        /// bar panel, in that order. The presentation is then saved only when its Path is not
        /// empty; a presentation that has never been saved has an empty Path, so Save is skipped
        /// for it.
        /// </summary>
        private void btnClearCurrent_Click(object sender, RibbonControlEventArgs e)
        {//将清空当前幻灯片的反馈数据，并保存当前幻灯片的内容，是否继续？
            if (System.Windows.Forms.MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "ClearCurrWarning", "将清空当前幻灯片的反馈数据，并保存当前幻灯片的内容，是否继续？"), GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Warning", "警告"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                PPTOper.RefreshOneIsExistChart(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                PPTOper.ClearCurrentSlide();
                FrmVoteBar.PanelEnabled = true;
                if (Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Path != "")
                    Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Save();
            }
        }

        /// <summary>
        /// Clears every slide in the same order as btnClearCurrent_Click. It also re-enables
        /// chkVoterEnabled, which response_IsResponsedEvent disables once a roll call has happened.
        /// </summary>
        private void btnClearAll_Click(object sender, RibbonControlEventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "ClearAllWarning", "将清空所有幻灯片的反馈数据，并保存所有幻灯片的内容，是否继续？"), GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Warning", "警告"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                PPTOper.RefreshAllIsExistChart();
                PPTOper.ClearAllSlide();
                FrmVoteBar.PanelEnabled = true;
                chkVoterEnabled.Enabled = true;
                if (Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Path != "")
                    Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Save();
            }
        }

        /// <summary>
        /// The main part of the split button clears the current slide, but only while
        /// btnClearCurrent is enabled; EnabledEditTools decides that from the edited slide's
        /// response type.
        /// </summary>
        private void spbtnClearData_Click(object sender, RibbonControlEventArgs e)
        {
            if (btnClearCurrent.Enabled)
                btnClearCurrent_Click(null, null);
        }


        /// <summary>
        /// While base information is being read, the split button opens device settings; otherwise
        /// it opens the keypad test.
        /// </summary>
        private void spbHardwareSet_Click(object sender, RibbonControlEventArgs e)
        {
            if (GlobalInfo.hardwareManage.ReadBaseInfo)
                new FrmDeviceSet().ShowDialog();
            else
                new FrmKeypadTest().ShowDialog();
        }

        /// <summary>
        /// Applies the new box state to hardwareManage first (checked forbids keypad power-off),
        /// then stores it under Device/PowerOffMode.
        /// </summary>
        private void chkKeypadOffNever_Click(object sender, RibbonControlEventArgs e)
        {
            if (chkKeypadOffNever.Checked)
            {
                GlobalInfo.hardwareManage.KeyPowerOffModel = HardwareManageARS.EKeyPowerOffModel.kmForbid;
            }
            else
            {
                GlobalInfo.hardwareManage.KeyPowerOffModel = HardwareManageARS.EKeyPowerOffModel.kmAllow;
            }
            // 255 means keypad power-off is forbidden and 0 means allowed. rbTorteNixARS_Load
            // reads the same encoding back from KeyOffTime.
            int value = (chkKeypadOffNever.Checked ? 255 : 0);
            GlobalInfo.sysConfig.WriteSysConfig("Device", "PowerOffMode", value);
        }

        /// <summary>
        /// Checked allows the keypad buzzer and unchecked forbids it. The state is stored as 1 or 0
        /// under Device/BuzzerMode, the value rbTorteNixARS_Load reads back, where 0 means
        /// unchecked.
        /// </summary>
        private void chkKeypadBeep_Click(object sender, RibbonControlEventArgs e)
        {
            if (chkKeypadBeep.Checked)
            {
                GlobalInfo.hardwareManage.BuzzerModel = HardwareManageARS.EBuzzerModel.bmAllow;
            }
            else
            {
                GlobalInfo.hardwareManage.BuzzerModel = HardwareManageARS.EBuzzerModel.bmForbid;
            }
            int value = (chkKeypadBeep.Checked ? 1 : 0);
            GlobalInfo.sysConfig.WriteSysConfig("Device", "BuzzerMode", value);
        }


        //是否有唯一的基站
        public bool SingleBase()
        {
            // Counts the bases whose EnableStatus is true and returns true only for exactly one.
            // Example: three bases with one enabled give true; none enabled or two enabled give
            // false.
            int nbase = 0;
            for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
            {
                if (GlobalInfo.baseConnect[i].EnableStatus)
                {
                    nbase++;
                }
            }
            if (nbase == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #region  数据切换刷新界面
        /// <summary>
        /// 切换幻灯片后刷新功能区基本信息
        /// </summary>
        public void EnabledEditTools(bool enabled)
        {
            // menuInsertObject takes the flag as it is here, without the slide-type check that
            // EnabledInsertObject adds.
            menuInsertObject.Enabled = enabled;

            bool enabled2 = false;

            switch (Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit)
            {
                case ResponseType.None:
                case ResponseType.Slide:
                    enabled2 = false;
                    break;
                default:
                    enabled2 = true;
                    break;
            }
            // Clearing the current slide needs both the flag and a response slide. Example:
            // enabled true on a Choice slide enables it; the same flag on a plain Slide disables
            // it.
            btnClearCurrent.Enabled = (enabled ? enabled2 : false);

            // Clear-all depends only on the slide count, not on the flag, and the split button
            // copies it. An empty presentation disables both.
            btnClearAll.Enabled = (Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides.Count > 0);

            spbtnClearData.Enabled = btnClearAll.Enabled;
        }

        /// <summary>
        /// Direct access to the toggle's checked state. The setter only changes Checked; the label
        /// and the panel are updated by ShowPanelClick.
        /// </summary>
        public bool ShowPanelChecked
        {
            get { return tgbShowPanel.Checked ; }
            set { tgbShowPanel.Checked  = value; }
        }

        /// <summary>
        /// Raises HidePanelEvent only when the toggle ends up unchecked, before ShowEditPanel runs.
        /// The timer tick also calls this handler with null arguments. Any exception is logged and
        /// swallowed.
        /// </summary>
        private void tgbShowPanel_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (!tgbShowPanel.Checked)
                {
                    if (HidePanelEvent != null) HidePanelEvent();
                }
                ShowPanelClick();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Calls PPTEdit.ShowEditPanel in both states, then builds a two-line label. Checked gives
        /// the "Hide" text, a line break and the "Panel" text; unchecked puts "Show" in place of
        /// "Hide".
        /// </summary>
        public void ShowPanelClick()
        {
            Globals.TorteNixARSAddIn.PPTEdit.ShowEditPanel();
            tgbShowPanel.Label = (tgbShowPanel.Checked ? GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Hide", " 隐藏") + "\r\n" + GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Panel", "设置面板") : GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Show", " 显示") + "\r\n" + GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Panel", "设置面板"));
        }
        /// <summary>
        /// spbHardwareSet.Tag records whether the online icon is showing: null means it is not, 1
        /// means it is. The online image is set only on the first true status. A false status
        /// reverts the image only when Tag is 1, and returns early when Tag is still null.
        /// </summary>
        private void SetBaseConnectStatus(bool status)
        {
            if (status)
            {
                if (spbHardwareSet.Tag == null)
                {
                    spbHardwareSet.Image = global::SolveNor.Properties.Resources.BaseOnLine;
                    spbHardwareSet.Tag = 1;
                }
            }
            else
            {
                if (spbHardwareSet.Tag == null)
                    return;
                else
                {
                    if (GeneralLib.ConvertOper.Convert(spbHardwareSet.Tag.ToString()).ToInt == 1)
                    {
                        spbHardwareSet.Image = global::SolveNor.Properties.Resources.BaseOffLine;
                        spbHardwareSet.Tag = null;
                    }
                }
                // Once a base has gone offline after being shown online, ReadBaseInfo is set true
                // again, which the spbHardwareSet split button and the keypad-control rules read.
                GlobalInfo.hardwareManage.ReadBaseInfo = true;
            }
        }
        #endregion


        /// <summary>
        /// 班级名单控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkVoterEnabled_Click(object sender, RibbonControlEventArgs e)
        {
            // The VoteListEnabled setter writes Checked back with the same value and swaps the
            // icon. The flag then goes to GlobalInfo.response.EnableList, and only after that is
            // the panel reloaded.
            VoteListEnabled = chkVoterEnabled.Checked;
            GlobalInfo.response.EnableList = chkVoterEnabled.Checked;
            (Globals.TorteNixARSAddIn.PPTEdit.Panel.PanelShow as IPanel).LoadData();//如果不刷新面板，在删除投票者后设置班级名单，参与者数a0
        }

        /// <summary>
        /// Reads every label from LPT by section and key, mostly under "rbTorteNixARS" and a few
        /// under "ucChartPara" or "PPTOper". It then runs InitLogo, captures OldStr and makes sure
        /// tmrRefreshRibbon is running. An exception is logged and skips every later label,
        /// InitLogo and the timer start.
        /// </summary>
        private void SetRibbonLanguage()
        {
            try
            {
                GeneralLib.SystemLog.WriteDebug("SetRibbonLanguage");
                #region Ribbon
                tabTorteNixARS.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "tabTorteNixARS", GlobalInfo.GetAppName());
                grpHardware.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "grpHardware", "硬件管理");
                grpPPTEdit.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "grpPPTEdit", "幻灯片编辑");
                grpVoter.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "grpVoter", "参与者管理");
                grpReport.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "grpReport", "数据分析和报表");
                grpData.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "grpData", "反馈数据");
                grpSystem.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "grpSystem", "系统设置与帮助");

                #region 硬件管理
                // Replace(",", " ") turns any comma in the fetched text into a space. The large
                // split buttons and menus below all apply it.
                spbHardwareSet.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "spbHardwareSet", "硬件设置         ").Replace(",", " ");
                spbHardwareSet.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "spbHardwareSet_Tip", "硬件设置");

                btnKeypadType.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnKeypadType", "键盘型号");
                btnKeypadCountSet.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnKeypadCountSet", "键盘个数设置");
                btnKeypadTest.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnKeypadTest", "键盘测试");
                btnKeypadReplace.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnKeypadReplace", "键盘替换");
                btnChannelSet.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChannelSet", "基站频点更换");
                btnDeviceSet.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnDeviceSet", "硬件设置");
                chkKeypadOffNever.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "chkKeypadOffNever", "禁止键盘关机");
                chkKeypadBeep.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "chkKeypadBeep", "键盘蜂鸣");
                btnKeypadShutdown.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnKeypadShutdown", "遥控关机");

               
                #endregion
                #region 新建
                menuNewPPT.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "new", " 新建") + "\r\n" + GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "PPTSlide", "幻灯片");
                menuNewPPT.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuNewPPT_Tip", "插入各种反馈类型的幻灯片模板");
                //新建-签到
                btnSignIn.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSignIn", "签到");
                //新建-分组
                menuGroup.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuGroup", "分组");
                btnGroupSex.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroupSex", "性别");
                btnGroupCustom.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "bt.nGroupCustom", "自定义...");
                btnGroup1.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup1", "1个组");
                btnGroup2.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup2", "2个组");
                btnGroup3.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup3", "3个组");
                btnGroup4.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup4", "4个组");
                btnGroup5.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup5", "5个组");
                btnGroup6.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup6", "6个组");
                btnGroup7.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup7", "7个组");
                btnGroup8.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup8", "8个组");
                btnGroup9.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup9", "9个组");
                btnGroup10.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGroup10", "10个组");
                //新建-单选
                menuChoiseSingle.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuChoiseSingle", "单选");
                btnChoiceS1.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS1", "1个选项");
                btnChoiceS2.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS2", "2个选项");
                btnChoiceS3.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS3", "3个选项");
                btnChoiceS4.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS4", "4个选项");
                btnChoiceS5.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS5", "5个选项");
                btnChoiceS6.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS6", "6个选项");
                btnChoiceS7.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS7", "7个选项");
                btnChoiceS8.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS8", "8个选项");
                btnChoiceS9.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS9", "9个选项");
                btnChoiceS10.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceS10", "10个选项");
                //新建-多选
                menuChoiseMulti.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuChoiseMulti", "多选");
                btnChoiceM2.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM2", "2个选项");
                btnChoiceM3.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM3", "3个选项");
                btnChoiceM4.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM4", "4个选项");
                btnChoiceM5.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM5", "5个选项");
                btnChoiceM6.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM6", "6个选项");
                btnChoiceM7.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM7", "7个选项");
                btnChoiceM8.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM8", "8个选项");
                btnChoiceM9.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM9", "9个选项");
                btnChoiceM10.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChoiceM10", "10个选项");
                //新建-判断
                menuJudge.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuJudge", "判断");
                btnJudgeYesNo.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnJudgeYesNo", "是/否");
                btnJudgeTrueFalse.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnJudgeTrueFalse", "真/假");
                btnJudgeRightWrong.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnJudgeRightWrong", "对/错");
                //新建-排序
                menuOrder.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuOrder", "排序");
                btnOrder2.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder2", "2个选项");
                btnOrder3.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder3", "3个选项");
                btnOrder4.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder4", "4个选项");
                btnOrder5.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder5", "5个选项");
                btnOrder6.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder6", "6个选项");
                btnOrder7.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder7", "7个选项");
                btnOrder8.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder8", "8个选项");
                btnOrder9.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder9", "9个选项");
                btnOrder10.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOrder10", "10个选项");
                // menuNumber and btnNumber read the same key, so both show the same text.
                menuNumber.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnNumber", "数字");
                //新建-数字
                btnNumber.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnNumber", "数字");
                //新建-文本
                btnText.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnText", "文本");
                //新建-表决
                btnVote.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVote", "表决");
                //新建-评议
                menuGrade.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuGrade", "评议");
                btnGradeAgree2.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeAgree2", "同意/不同意");
                btnGradeAgree31.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeAgree31", "同意/中立/不同意");
                btnGradeAgree32.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeAgree32", "同意/基本同意/不同意");
                btnGradeLevel3.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeLevel3", "高/中/低");
                btnGradeNo3.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeNo3", "+/0/-");
                btnGradeNo5.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeN5", "++/+/0/-/--");
                btnGradeGood4.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeGood4", "优/良/中/差");
                btnGradeSatisfy4.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeSatisfy4", "满意/基本满意/不满意/弃权");
                btnGradeCustom.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnGradeCustom", "自定义...");
                //新建-评分
                btnScore.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnScore", "评分");
                //新建-选举
                btnPoll.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnPoll", "选举");
                btnRankChartGroupMVP.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankChartGroupMVP", "团队最佳个人排行");
                btnAutoTest.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnAutoTest", "自动测试");
                btnInport.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnInport", "导入题库..");
                btnInport2.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnInport2", "导入题库(EasyTest)..");




                #endregion
                #region 插入对象
                menuInsertObject.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuInsertObject", "插入对象         ").Replace(",", " ");
                menuInsertObject.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuInsertObject_Tip", "插入反馈对象");
                //新建-图表
                menuChart.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuChart", "图表");
                btnChartColumn.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartColumn", "垂直柱状图");
                btnChartBar.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartBar", "水平柱状图");
                btnChartPie.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartPie", "饼图");
                btnChartColumn3D.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartColumn3D", "3D垂直柱状图");
                btnChartBar3D.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartBar3D", "3D水平柱状图");
                btnChartPie3D.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartPie3D", "3D饼图");
                // The box-chart labels come from the "ucChartPara" section, so they share their
                // text with the chart-type entries of the chart parameter control.
                btnChartColumnBox.Label = GlobalInfo.SysLanguage.LPT.ReadString("ucChartPara", "cboChartType_Text_2", "垂直方块图");
                btnChartBarBox.Label = GlobalInfo.SysLanguage.LPT.ReadString("ucChartPara", "cboChartType_Text_3", "水平方块图");
                btnChartColumnBox3D.Label = "3D " + GlobalInfo.SysLanguage.LPT.ReadString("ucChartPara", "cboChartType_Text_2", "垂直方块图");
                btnChartBarBox3D.Label = "3D " + GlobalInfo.SysLanguage.LPT.ReadString("ucChartPara", "cboChartType_Text_3", "水平方块图");
                // These assignments replace the 3D labels read a few lines above, so the 3D chart
                // buttons end up as "3D " followed by the 2D text.
                btnChartColumn3D.Label = "3D " + GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartColumn", "垂直柱状图");
                btnChartBar3D.Label = "3D " + GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartBar", "水平柱状图");
                btnChartPie3D.Label = "3D " + GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnChartPie", "饼图");


                
                //插入-计时器
                btnTime.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnTime", "计时器");
                //插入-应到人数 
                btnDueCount.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnDueCount", "应到人数");
                //插入-已答人数
                menuVotedCount.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuVoteCount", "反馈人数");
                btnVoterCount.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoterCount", "参与人数");
                btnVotedCountNum.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoteCountNum", "数字");
                btnVotedCountRate.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoteCountRate", "百分比");
                btnVotedCountNumRate.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoteCountNumRate", "数字+百分比");
                btnMean.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnMean", "平均值");
                btnMedian.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnMedian", "中间值");
                btnRange.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRange", "选择范围");
                btnVoterDetailPV.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoterDetailPV", "个人反馈明细");


                //插入-未按人数
                menuNoVoteCount.Label = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VotingMiss", "未按人数");
                // The missing-count buttons reuse the voted-count keys, so both menus show the
                // same number, percentage and combined captions.
                btnNoVoteCountNum.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoteCountNum", "数字");
                btnNoVoteCountRate.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoteCountRate", "百分比");
                btnNoVoteCountNumRate.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoteCountNumRate", "数字+百分比");
                //插入-正确答案
                menuCorrectAnswer.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuCorrectAnswer", "正确答案");
                btnCorrectAnswer.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnCorrectAnswer", "正确答案");
                btnCorrectShape.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnCorrectShape", "正确标记");
                btnCorrectShapeFile.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnCorrectShapeFile", "正确标记图片...");
                //插入-答对人数
                menuRigntCount.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuRigntCount", "答对人数");
                btnRightCountNum.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRightCountNum", "数字");
                btnRightCountRate.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRightCountRate", "百分比");
                btnRightCountNumRate.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRightCountNumRate", "数字+百分比");
                //插入-评委分
                btnScoreJudge.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnScoreJudge", "评委分");
                //插入-评分平均分
                btnScoreAvg.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnScoreAvg", "评分平均分");
                //插入-评分总分
                btnScoreSum.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnScoreSum", "评分总分");
                #endregion

                #region 反馈数据
                spbtnClearData.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "spbtnClearData", "清除数据         ").Replace(",", " ");
                spbtnClearData.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "spbtnClearData_Tip", "清除反馈数据，单击清除当前幻灯片数据");
                //清除数据-当前数据
                btnClearCurrent.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnClearCurrent", "当前幻灯片");
                //清除数据-所有数据
                btnClearAll.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnClearAll", "所有幻灯片");
                #endregion
                #region 参与者管理
                // The initial label assumes a checked toggle and uses the "Hide" text.
                // ShowPanelClick switches it to "Show" when the toggle is unchecked.
                tgbShowPanel.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Hide", " 隐藏") + "\r\n" + GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "Panel", "设置面板");
                tgbShowPanel.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "tgbShowPanel_Tip", "隐藏参数面板");

                btnSetVoterCount.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSetVoterCount", "键盘个数-硬件");

                menuVoter.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuVoter", "人员名单       ").Replace(",", " ");
                menuVoter.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuVoter_Tip", "参与者相关设置");

                btnVoterImport.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoterImport", "导入名单");
                btnVoterExport.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoterExport", "导出名单");
                btnVoterView.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoterView", "查看名单");
                chkVoterEnabled.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "chkVoterEnabled", "启用名单");
                #endregion

                #region 数据分析
                menuAnalyze.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuAnalyze", "数据分析       ").Replace(",", " ");
                menuAnalyze.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuAnalyze_Tip", "导出Excel报表");
                btnRateCorrect.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRateCorrect", "答题正确率");
                btnRateOption.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRateOption", "选项选择率");
                btnAnalyzeSlideOption.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnAnalyzeSlideOption", "多题分项对比");
                btnAnalyzeSlideCross.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnAnalyzeSlideCross", "二题交叉对比");
                btnAnalyzeSlideGroup.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnAnalyzeSlideGroup", "答题分组对比");
                btnRankVoter.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankVoter", "人员排行");
                btnRankGroup.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankGroup", "分组排行");
                btnRankScore.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankScore", "评分排行");
                btnRankPoll.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankPoll", "选举排行");
                btnRankChartVoter.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankVoter", "人员排行");
                btnRankChartGroup.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankGroup", "分组排行");
                btnSlideCompChart.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSlideCompChart", "对比分析");
                #endregion

                #region 报表
                menuReport.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuReport", "报表      ").Replace(",", " ");
                menuReport.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "menuReport_Tip", "导出Excel报表");
                btnVoterDetail.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnVoterDetail", "人员按键明细");
                btnSlideResult.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSlideResult", "反馈题目结果");
                btnReportCorrectRate.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnReportCorrectRate", "答题正确率");
                btnReportQuestion.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnReportQuestion", "按题目分析");
                btnReportVoter.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnReportVoter", "按人员分析");
                btnReportVoterDetail.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnReportVoterDetail", "按人员详细分析");
                btnReportScore.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnReportScore", "个人成绩与答题明细");
                // The fallback for the second score report is built from btnReportScore's label,
                // which is set on the line above, so these two lines must keep their order.
                btnReportScore2.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnReportScore2", btnReportScore.Label + "2");
                // The PDF labels are the already-localized labels plus "(PDF)", so they must
                // follow the lines that set those labels.
                btnReportQuestionPDF.Label = btnReportQuestion.Label + "(PDF)";
                btnReportVoterPDF.Label = btnReportVoter.Label + "(PDF)";
                btnReportScorePDF.Label = btnReportScore.Label + "(PDF)";
                btnSelectCountDetail.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSelectCountDetail", "总得分（按选项次数）");
                btnSelectCountVoter.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSelectCountVoter", "个人成绩（按选项次数）");

                // The current label serves as the fallback, so a missing key leaves btnSynthesis
                // with the text it already has.
                btnSynthesis.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSynthesis", btnSynthesis.Label);
                btnDataExport.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnDataExport", "备 份      ").Replace(",", " ");
                btnDataImport.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnDataImport", "还 原      ").Replace(",", " ");
                btnUpload.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnUpload", "数据上传         ").Replace(",", " ");

                #endregion
                #region 系统设置与帮助
                btnSystemSet.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSystemSet", "系统设置         ").Replace(",", " ");
                btnSystemSet.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSystemSet_Tip", "系统设置");

                btnHelp.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnHelp", "帮助      ").Replace(",", " ");
                btnHelp.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnHelp_Tip", "打开帮助文档");

                btnAbout.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnAbout", "关于    ").Replace(",", " ");
                btnAbout.ScreenTip = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnAbout_Tip", "关于");
                #endregion

                btnOperatorSlide.Label = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOperatorSlide", "操作员幻灯片");
                // The database-settings label is fixed text, not localized. Environment.NewLine
                // adds an empty second line.
                btnDBSet.Label = "设置数据库"+Environment.NewLine;

                #endregion


                GeneralLib.SystemLog.WriteDebug("InitLogo");
                // InitLogo runs after the labels because it overwrites the tab label and, for one
                // logo, clears every group label.
                InitLogo();
                GeneralLib.SystemLog.WriteDebug("InitLogo End");
                // OldStr is captured after InitLogo. When a logo has cleared the group labels it
                // is empty, and RefreshRibbon then re-reads grpHardware.Label on every tick.
                OldStr = grpHardware.Label;
                // The refresh timer is started only when it is not already running, so repeated
                // language changes keep the one running timer.
                if (!tmrRefreshRibbon.Enabled) tmrRefreshRibbon.Start();

                GeneralLib.SystemLog.WriteDebug("SetRibbonLanguage End");
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }

        }
        /// <summary>
        /// 根据OEM信息读取需要的Logo
        /// </summary>
        /// <returns></returns>
        private void InitLogo()
        {
            // Replaces the tab label read in SetRibbonLanguage with the application title.
            tabTorteNixARS.Label = GlobalInfo.GetAppTitle();

            btnHelp.Enabled = EnabledHelp;

            // The text question type is offered only under the TorteNix logo.
            if (GlobalInfo.OEMLogo != OEMLogos.TorteNix) btnText.Visible = false;
            // These items start hidden on every call, and the logo cases below show them again
            // where needed. Because SetRibbonLanguage reruns this method, a language change resets
            // them the same way.
            btnUpload.Visible = false;
            btnInport2.Visible = false;
            btnVoterDetailPV.Visible = false;
            btnMedian.Visible = false;
            btnRange.Visible = false;
            btnReportScore2.Visible = false;
            btnSynthesis.Visible = false;
            // Per-logo visibility. Each case only hides or shows items; none changes handlers or
            // labels except the case that empties the group labels.
            switch (GlobalInfo.OEMLogo)
            {
                #region OEM厂商定义
                case OEMLogos.oemsytaNex:
                    btnAbout.Visible = false;
                    btnHelp.Visible = false;
                    btnKeypadType.Visible = false;
                    btnKeypadReplace.Visible = false;
                    btnChannelSet.Visible = false;
                    chkKeypadOffNever.Visible = false;
                    chkKeypadOffNever.Checked = false;
                    menuJudge.Visible = false;
                    menuGrade.Visible = false;
                    // Every group label on the tab is set to an empty string, so OldStr captured
                    // afterwards is empty too.
                    foreach (RibbonGroup groupCurr in tabTorteNixARS.Groups)
                    {
                        groupCurr.Label = "";
                    }
                    break;
                case OEMLogos.ZX:
                    btnHelp.Visible = false;
                    btnAbout.Visible = false;
                    break;
                case OEMLogos.oemIxronex:
                    btnHelp.Visible = false;
                    break;

                case OEMLogos.oemDrabeLor:
                    //隐藏帮助文件
                    btnHelp.Visible = false;
                    break;
                case OEMLogos.oemEasyTest:
                    //隐藏帮助文件
                    btnHelp.Visible = false;
                    btnInport2.Visible = false;
                    // The two select-count report buttons are shown only here.
                    btnSelectCountDetail.Visible = true;
                    btnSelectCountVoter.Visible = true;
                    break;
                case OEMLogos.oemXDServer:
                    btnUpload.Visible = true;
                    break;
                case OEMLogos.oemBelriNex:
                    //隐藏帮助文件
                    btnHelp.Visible = false;
                    break;
                case OEMLogos.oemDradeTor:
                    btnOperatorSlide.Visible = true;
                    break;
                case OEMLogos.oemLorlaZo:
                    btnHelp.Visible = false;
                    try
                    {
                        // Loads an alternate About image from the application directory. Any
                        // failure is ignored and the button keeps its existing image.
                        btnAbout.Image = Image.FromFile(GlobalInfo.APP_DIR + "\\Resources\\Image\\Ribbon\\About2.png");
                    }
                    catch 
                    { 
                    
                    }
                    btnSynthesis.Visible = true;
                    // A secondary logo value under this case also shows the personal detail
                    // report, median and range buttons.
                    if (GlobalInfo.OEMLogo2 == OEMLogos2.oemLorlaZoMRCQuiz)
                    {
                        btnVoterDetailPV.Visible = true;
                        btnMedian.Visible = true;
                        btnRange.Visible = true;
                    }
                    break;
                case OEMLogos.oembrariZa:
                    btnHelp.Visible = false;
                    btnAbout.Visible = true;
                    break;
                case OEMLogos.oemMelveria:
                    btnHelp.Visible = false;
                    break;
                default:
                    // When the executing assembly's version string equals one exact value, three
                    // report items are hidden. A specific secondary logo value shows the second
                    // score report, and help is hidden for every logo that reaches this default
                    // case.
                    if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() == "1.2.8.9")
                    {
                        separatorReport.Visible = false;
                        btnReportCorrectRate.Visible = false;
                        btnReportScore.Visible = false;
                    }
                    if (GlobalInfo.OEMLogo2 == OEMLogos2.oemTorteNixOEMReportAddComment)
                    {
                        btnReportScore2.Visible = true;
                    }
                    btnHelp.Visible = false;
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Sets the hardware group's label to a throwaway value and then back to OldStr, so the
        /// control receives two changes and ends with its text unchanged. This happens only when
        /// the host version converts through DoNumberString and ToInt to 14.
        /// </summary>
        private void RefreshRibbon()
        {
            if (OldStr == null || OldStr.Length < 1)
                OldStr = grpHardware.Label;
            string version2007 = GeneralLib.ConvertOper.DoNumberString(Globals.TorteNixARSAddIn.Application.Version);
            if (GeneralLib.ConvertOper.Convert(version2007).ToInt == 14)
            {
                grpHardware.Label = "AAA";
                grpHardware.Label = OldStr;
            }
        }
        /// <summary>
        /// Ticks of tmrRefreshRibbon, which SetRibbonLanguage starts. They are skipped while the
        /// add-in exits, so no ribbon control is touched during shutdown.
        /// </summary>
        private void tmrRefreshRibbon_Tick(object sender, EventArgs e)
        {
            if (Globals.TorteNixARSAddIn.IsExitApp) return;

            RefreshRibbon();
        }

        #region 系统设置与帮助




        /// <summary>
        /// Picks the About form by OEM logo; any logo without its own case gets FrmAboutUs. The
        /// slide-show window is re-activated afterwards.
        /// </summary>
        private void btnAbout_Click(object sender, RibbonControlEventArgs e)
        {
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oemIxronex:
                    new FrmAboutUsIxroNex().ShowDialog();
                    break;
                case OEMLogos.oemDrabeLor:
                    new FrmAboutUsDrabeLor().ShowDialog();
                    break;
                case OEMLogos.oemEasyTest:
                    new FrmAboutEasyTest().ShowDialog();
                    break;
                case OEMLogos.oemJalbeVia:
                    new FrmAboutUsJalbeVia().ShowDialog();
                    break;
                case OEMLogos.oemFenvaRen:
                    new FrmAboutFenvaRen().ShowDialog();
                    break;
                case OEMLogos.oemLorlaZo:
                    new FrmAboutLorlaZo().ShowDialog();
                    break;
                case OEMLogos.oemBelriNex:
                    new FrmAboutBelriNex().ShowDialog();
                    break;
                case OEMLogos.oembrariZa:
                    new FrmAboutBrariZa().ShowDialog();
                    break;
                case OEMLogos.oemMelveria:
                    new FrmAboutMelveria().ShowDialog();
                    break;
                default:
                    new FrmAboutUs().ShowDialog();
                    break;
            }
            FrmVoteBar.ActivateSlideShowWindow();
        }

        /// <summary>
        /// Win32 ShellExecute from shell32.dll, declared with an int window handle; 0 is passed, so
        /// no parent window is given.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern int ShellExecute(int hwnd, string lpszOp, string lpszFile,
           string lpszParams, string lpszDir, int FsShowCmd);
        private void btnHelp_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // 1 is the Win32 SW_SHOWNORMAL value. The empty verb runs the default action for
                // help.chm in the application directory.
                const int SW_SHOWNORMAL = 1;
                ShellExecute(0, "", GlobalInfo.APP_DIR + "\\help.chm", "", "", SW_SHOWNORMAL);
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }


        #endregion





        #region 插入
        //图表按键小心激活界面设置赋值错误
        private void btnChart_Click(object sender, RibbonControlEventArgs e)
        {
            //选择新建图表类型
            TagSet ts = new TagSet(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags);
            // Marks the edited slide as having a chart before its type is chosen. The button's Tag
            // selects the type: values above 4 mean 3D and map back by subtracting 5. Example: Tag
            // 7 gives 3D with index 2; Tag 1 gives 2D with index 1.
            ts.SetValue( TagKey.IsExistChart, true);

            RibbonButton btn = (RibbonButton)sender;
            int tag = GeneralLib.ConvertOper.Convert(btn.Tag.ToString()).ToInt;

            bool isChart3D = (tag > 4);
            if (tag > 4)
                tag -= 5;
            // Setting a ComboBox SelectedIndex to the value it already has raises no
            // SelectedIndexChanged, so in that case the handler is called directly and the chart
            // is applied either way.
            if (Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.cboChartType.SelectedIndex == tag)
               Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.cboChartType_SelectedIndexChanged(null, null);
            else
                Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.cboChartType.SelectedIndex = tag;


            // The 3D setting is touched only when it differs from the requested one. The handler
            // is called first, then Checked is set to the requested value.
            if (Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.chk3D.Checked != isChart3D)
            {
                Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.chk3D_CheckedChanged(null,null);
                Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.chk3D.Checked = isChart3D;
            }
        }

        /// <summary>
        /// Inserts a timer label on the edited slide and selects it when insertion returned a
        /// shape. Unlike the count labels, no RefreshLabelEdit call follows.
        /// </summary>
        private void btnTime_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }
        /// <summary>
        /// Each data-label handler follows the same order: insert the label through
        /// MenuInsertDataTab, refresh the label editor for that type, then select the new shape
        /// when one was returned.
        /// </summary>
        private void btnDueCount_Click(object sender, RibbonControlEventArgs e)
        {//应到人数
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.DUENO, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);

            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.DUENO);
            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }

        private void btnVoterCount_Click(object sender, RibbonControlEventArgs e)
        {//参与人数
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.PARTICIPATE, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);

            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.PARTICIPATE);
            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }

        /// <summary>
        /// The data label is chosen by the clicked button's name: number, percentage, or both. An
        /// unlisted name leaves shape null, so nothing is inserted or selected.
        /// </summary>
        private void btnVotedCount_Click(object sender, RibbonControlEventArgs e)
        {//反馈人数

            RibbonButton btn = (RibbonButton)sender;
            Microsoft.Office.Interop.PowerPoint.Shape shape = null;


            switch (btn.Name)
            {
                case "btnVotedCountNum":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VOTENO, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTENO);
                    break;
                case "btnVotedCountRate":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VOTENOP, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTENOP);
                    break;
                case "btnVotedCountNumRate":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VOTENOPV, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTENOPV);
                    break;
            }

            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }

        /// <summary>
        /// The mean label is inserted and the editor refreshed, but the new shape is not selected.
        /// </summary>
        private void btnMean_Click(object sender, RibbonControlEventArgs e)
        {//平均值
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VOTEMEAN, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTEMEAN);
        }

        private void btnCorrectAnswer_Click(object sender, RibbonControlEventArgs e)
        {//正确答案
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.ANSWER, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.ANSWER);
            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }

        /// <summary>
        /// Places the correct-answer mark on the edited slide using the image that btnCorrectShape
        /// currently shows.
        /// </summary>
        private void btnCorrectShape_Click(object sender, RibbonControlEventArgs e)
        {
            PowerPoint.Slide slide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
            PPTOper.SetCorrectShape(slide, true, btnCorrectShape.Image);
        }

        /// <summary>
        /// Lets the user pick a PNG, starting in the bundled Shaps folder. A saved choice is
        /// applied to the edited slide at once through btnCorrectShape_Click.
        /// </summary>
        private void btnCorrectShapeFile_Click(object sender, RibbonControlEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = GlobalInfo.APP_DIR + "\\Resources\\Image\\Shaps";
            ofd.Filter = "Png(*.png)|*.png";

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = ofd.FileName;
                if (SetCorrectShape(path))
                    btnCorrectShape_Click(null, null);
            }
        }
        /// <summary>
        /// Returns false and changes nothing when the file does not exist. Otherwise it shows the
        /// image on the button and stores only the file name when the file sits directly in the
        /// Shaps folder, comparing case-insensitively; any other location is stored as a full path
        /// under System/CorrectShape.
        /// </summary>
        private bool SetCorrectShape(string path)
        {
            bool ret = false;
            if (File.Exists(path))
            {
                btnCorrectShape.Image = Image.FromFile(path);
                string spath = path;
                if (Path.GetDirectoryName(path).ToLower() == (GlobalInfo.APP_DIR + "\\Resources\\Image\\Shaps").ToLower())
                    spath = Path.GetFileName(path);
                GlobalInfo.sysConfig.CorrectShape = spath;
                GlobalInfo.sysConfig.WriteSysConfig("System", "CorrectShape", GlobalInfo.sysConfig.CorrectShape);
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Reads back what SetCorrectShape stored and puts that image on btnCorrectShape. A missing
        /// file leaves the button as it is.
        /// </summary>
        private void LoadCorrectShape()
        {
            // Failures while loading the mark are swallowed. The button then keeps its designer
            // image, and rbTorteNixARS_Load carries on.
            try
            {
                GeneralLib.SystemLog.WriteDebug("LoadCorrectShape");

                string path = "";
                // A colon after the first character marks a full path. Example:
                // "C:\Marks\tick.png" is used as it is, while "tick.png" resolves to
                // APP_DIR\Resources\Image\Shaps\tick.png.
                if (GlobalInfo.sysConfig.CorrectShape.IndexOf(':') > 0)
                    path = GlobalInfo.sysConfig.CorrectShape;
                else
                    path = GlobalInfo.APP_DIR + "\\Resources\\Image\\Shaps\\" + GlobalInfo.sysConfig.CorrectShape;
                if (File.Exists(path))
                {
                    FileStream fileStream = null;
                    // GDI+ needs the source stream to stay open for the lifetime of an image made
                    // by Image.FromStream. Copying it into a new Bitmap lets the stream close in
                    // the finally block while the button keeps a usable image.
                    fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                    try
                    {
                        using (Image img = Image.FromStream(fileStream))
                            btnCorrectShape.Image = new Bitmap(img);
                    }
                    finally
                    {
                        fileStream.Close();
                    }
                }

                GeneralLib.SystemLog.WriteDebug("LoadCorrectShape End");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same name-based dispatch as the voted-count handler, for correct-answer counts: number,
        /// percentage, or both.
        /// </summary>
        private void btnRightCount_Click(object sender, RibbonControlEventArgs e)
        {//答对人数
            RibbonButton btn = (RibbonButton)sender;
            Microsoft.Office.Interop.PowerPoint.Shape shape = null;


            switch (btn.Name)
            {
                case "btnRightCountNum":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.CRRECTNO, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.CRRECTNO);
                    break;
                case "btnRightCountRate":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.CRRECTNOP, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.CRRECTNOP);
                    break;
                case "btnRightCountNumRate":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.CRRECTNOPV, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.CRRECTNOPV);
                    break;
            }
            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }

        private void btnScoreJudge_Click(object sender, RibbonControlEventArgs e)
        {

        }

        /// <summary>
        /// The total and average score labels follow the shared order: insert, refresh the editor,
        /// then select the shape when one was returned.
        /// </summary>
        private void btnScoreSum_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.SUMSCORE, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.SUMSCORE);
            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }

        private void btnScoreAvg_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.AVGSCORE, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.AVGSCORE);
            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }


        /// <summary>
        /// Looks for an existing shape named "ARS_TablePollRank" and keeps the last match. A new
        /// ranking table is inserted only when none exists, so repeated clicks select the table
        /// instead of adding another.
        /// </summary>
        private void btnPollRank_Click(object sender, RibbonControlEventArgs e)
        {
            PowerPoint.Slide slide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
            Microsoft.Office.Interop.PowerPoint.Shape shape = null;
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in slide.Shapes)
                if (shp.Name == "ARS_TablePollRank") shape = shp;
            if (shape == null)
                shape = PPTOper.InsertTablePollRank(slide);
            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }
        #endregion



        #region excel
        /// <summary>
        /// Turns rows of the first sheet of an Excel file into slides appended to the active
        /// presentation. Columns per row: 0 title, 1 options separated by line breaks, 2 type (1
        /// choice, 2 judge, 3 order, 4 number), 3 option limit, 4 correct answer, 5 score. Any
        /// exception closes the progress form and is logged.
        /// </summary>
        private void btnInport_Click(object sender, RibbonControlEventArgs e)
        {
            FrmProgress frmProg = null;
            try
            {
                Microsoft.Office.Interop.PowerPoint.Presentation pptPre = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                if (pptPre == null) return;

                OpenFileDialog oID = new OpenFileDialog();
                oID.InitialDirectory = new DirectoryInfo(GlobalInfo.GetAppWorkDir()).Parent.FullName;
                oID.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
                if (oID.ShowDialog() == DialogResult.OK)
                {
                    string excelFile = oID.FileName;
                    if (File.Exists(excelFile))
                    {
                        frmProg = new FrmProgress();
                        frmProg.Show();
                        GeneralLib.ExcelOper excel = new GeneralLib.ExcelOper();
                        excel.OpenExcel(excelFile);
                        string[,] strData = excel.ImportToSheetBySheetNum(1);
                        excel.CloseExcel();

                        // GetUpperBound gives the last row index, and the loop reads indexes 1 to
                        // rows, so index 0 of the first dimension is never read and at least one
                        // further row is needed.
                        int rows = strData.GetUpperBound(0);
                        if (rows > 0)
                        {
                            Microsoft.Office.Interop.PowerPoint.Slide pptSlide = null;
                            TagSet ts = null;
                            frmProg.proBar.Maximum = rows;
                            frmProg.proBar.Value = 0;
                            for (int i = 1; i <= rows; i++)
                            {
                                Globals.TorteNixARSAddIn.PPTEdit.EditSelOK = false;
                                string strTitle = strData[i, 0];
                                int slidetype = GeneralLib.ConvertOper.Convert(strData[i, 2]).ToInt;
                                string strOption = strData[i, 1];

                                // Options are split on line breaks with empty entries removed.
                                // Example: "A.Red\nB.Blue\n" gives two options.
                                string[] optionArr = strOption.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                                string tagCorrect = string.Empty;
                                int sm = 0;
                                string tagScoreList = strData[i, 5];
                                int sr = 0;
                                string[] comArr = null;
                                bool optABCMode = false;
                                // The first character of the first option chooses the numbering
                                // style. "A" or "a" selects letter mode and "1" numeric mode; both
                                // strip the first two characters from every option, so "A.Red"
                                // becomes "Red". Every option then needs at least two characters,
                                // since a shorter one throws and the outer catch ends the import.
                                if (strOption.Length > 0 && optionArr[0].Length > 0)
                                {
                                    string c = optionArr[0][0].ToString();
                                    switch (c)
                                    {
                                        case "A":
                                        case "a":
                                            optABCMode = true;
                                            for (int m = 0; m < optionArr.Length; m++)
                                                optionArr[m] = optionArr[m].Substring(2);
                                            break;
                                        case "1":
                                            optABCMode = false;
                                            for (int m = 0; m < optionArr.Length; m++)
                                                optionArr[m] = optionArr[m].Substring(2);
                                            break;
                                        default:
                                            optABCMode = false;
                                            break;
                                    }
                                }

                                InsertSlideInfo.TitleText = strTitle;
                                // A type other than 1 to 4 adds no slide; only the progress bar
                                // advances for that row.
                                switch (slidetype)
                                {
                                    case 1:
                                        InsertSlideInfo.ResponseType = ResponseType.Choice;
                                        InsertSlideInfo.OptionCount = optionArr.Length;
                                        InsertSlideInfo.OptionText = optionArr;
                                        // The option limit comes from column 3 for choice rows;
                                        // judge rows use 1 and order rows use the option count.
                                        InsertSlideInfo.OptionLimit = GeneralLib.ConvertOper.Convert(strData[i, 3]).ToInt;//页面选项个数
                                        pptSlide = pptPre.Slides.Add(pptPre.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                                        PPTOper.SetSlideTitle(pptSlide, strTitle);
                                        pptSlide.Select();
                                        ts = new TagSet(pptSlide.Tags);
                                        ts.SetValue(TagKey.KeypadPara_OptionMode, (optABCMode ? 1 : 0));
                                        string shapeStr = PPTOper.FormatShapeOptionText(optionArr);
                                        PPTOper.AddShapeOptionText(pptSlide, shapeStr, optABCMode);

                                        Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(pptSlide);
                                        Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, pptSlide, false);

                                        //设置分值
                                        tagScoreList = strData[i, 5];
                                        // A slash in the score cell selects per-option scoring.
                                        // Example: "5/3/0" gives mode 1 and "1=5,2=3,3=0". A
                                        // single value such as "5" gives mode 0 with 5 as the
                                        // right-answer score.
                                        comArr = tagScoreList.Split('/');
                                        if (comArr.Length > 1)
                                        {
                                            sm = 1;
                                            ts.SetValue(TagKey.Choice_ScoreMode, sm);
                                            List<string> pairlst = new List<string>();
                                            for (int j = 0; j < comArr.Length; j++)
                                            {
                                                pairlst.Add((j + 1).ToString() + "=" + comArr[j]);
                                            }
                                            ts.SetValue(TagKey.Choice_ScoreOption, string.Join(",", pairlst.ToArray()));
                                        }
                                        else
                                        {
                                            sm = 0;//单值
                                            ts.SetValue(TagKey.Choice_ScoreMode, sm);
                                            sr = GeneralLib.ConvertOper.Convert(tagScoreList).ToInt;
                                            ts.SetValue(TagKey.Choice_ScoreRight, sr);
                                        }
                                        // The correct answer is stored only in single-value mode
                                        // 0; in per-option mode it is computed but not written.
                                        tagCorrect = PanelOrder.GetOrderCorrectAnswer(strData[i, 4]);
                                        tagCorrect = PPTOper.FormartABCNum(tagCorrect);
                                        if (sm == 0)
                                            ts.SetValue(TagKey.Choice_CorrectAnswer, tagCorrect);
                                        break;
                                    case 2:
                                        InsertSlideInfo.ResponseType = ResponseType.Judge;
                                        //设置选项
                                        InsertSlideInfo.OptionCount = 2;
                                        // Judge slides always have two options. Extra options from
                                        // the sheet are dropped, and missing ones stay empty
                                        // strings.
                                        InsertSlideInfo.OptionText = new string[] { "", "" };
                                        for (int j = 0; j < optionArr.Length; j++)
                                        {
                                            if (j >= 2)
                                                break;
                                            InsertSlideInfo.OptionText[j] = optionArr[j];
                                        }
                                        InsertSlideInfo.OptionLimit = 1;//页面选项个数

                                        pptSlide = pptPre.Slides.Add(pptPre.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                                        PPTOper.SetSlideTitle(pptSlide, strTitle);
                                        pptSlide.Select();
                                        ts = new TagSet(pptSlide.Tags);
                                        ts.SetValue(TagKey.KeypadPara_OptionMode, (optABCMode ? 1 : 0));
                                        shapeStr = PPTOper.FormatShapeOptionText(optionArr);
                                        PPTOper.AddShapeOptionText(pptSlide, shapeStr, optABCMode);

                                        Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(pptSlide);
                                        Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, pptSlide, false);
                                        //设置是否答对的分值  评判题(判断、表决、评分评议)
                                        tagScoreList = strData[i, 5];
                                        comArr = tagScoreList.Split('/');
                                        if (comArr.Length > 1)
                                        {
                                            sm = 1;
                                            ts.SetValue(TagKey.Judge_ScoreMode, sm);
                                            List<string> pairlst = new List<string>();
                                            for (int j = 0; j < comArr.Length; j++)
                                            {
                                                pairlst.Add((j + 1).ToString() + "=" + comArr[j]);
                                            }
                                            ts.SetValue( TagKey.Judge_ScoreOption, string.Join(",", pairlst.ToArray()));
                                        }
                                        else
                                        {
                                            sm = 0;//单值
                                            ts.SetValue( TagKey.Judge_ScoreMode, sm);
                                            sr = GeneralLib.ConvertOper.Convert(tagScoreList).ToInt;
                                            ts.SetValue(TagKey.Judge_ScoreRight, sr);
                                        }
                                        //设置答案
                                        tagCorrect = PanelOrder.GetOrderCorrectAnswer(strData[i, 4]);
                                        tagCorrect = PPTOper.FormartABCNum(tagCorrect);
                                        if (sm == 0)
                                            ts.SetValue(TagKey.Judge_CorrectAnswer, tagCorrect);
                                        break;
                                    case 3:
                                        InsertSlideInfo.ResponseType = ResponseType.Order;
                                        InsertSlideInfo.OptionCount = optionArr.Length;
                                        InsertSlideInfo.OptionText = optionArr;
                                        // Order rows force numeric mode whatever the first option
                                        // looked like, and store the correct sequence and score
                                        // without a chart.
                                        InsertSlideInfo.OptionLimit = InsertSlideInfo.OptionCount;//页面选项个数
                                        pptSlide = pptPre.Slides.Add(pptPre.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                                        PPTOper.SetSlideTitle(pptSlide, strTitle);
                                        pptSlide.Select();
                                        ts = new TagSet(pptSlide.Tags);
                                        optABCMode = false;
                                        ts.SetValue( TagKey.KeypadPara_OptionMode, (optABCMode ? 1 : 0));
                                        shapeStr = PPTOper.FormatShapeOptionText(optionArr);
                                        PPTOper.AddShapeOptionText(pptSlide, shapeStr, optABCMode);

                                        Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(pptSlide);
                                        //设置答案
                                        tagCorrect = PanelOrder.GetOrderCorrectAnswer(strData[i, 4]);
                                        ts.SetValue( TagKey.Order_CorrectAnswer, tagCorrect);
                                        //设置分值
                                        sr = GeneralLib.ConvertOper.Convert(strData[i, 5]).ToInt;
                                        ts.SetValue(TagKey.Order_ScoreRight, sr);
                                        break;
                                    case 4:
                                        InsertSlideInfo.ResponseType = ResponseType.Number;
                                        pptSlide = pptPre.Slides.Add(pptPre.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                                        PPTOper.SetSlideTitle(pptSlide, strTitle);
                                        pptSlide.Select();
                                        ts = new TagSet(pptSlide.Tags);
                                        Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(pptSlide);
                                        //设置答案
                                        ts.SetValue( TagKey.Number_CorrectAnswer, strData[i, 4]);
                                        //设置分值
                                        sr = GeneralLib.ConvertOper.Convert(strData[i, 5]).ToInt;
                                        ts.SetValue( TagKey.Number_ScoreRight, sr);
                                        break;
                                }
                                frmProg.proBar.Value = i;
                                frmProg.proBar.Refresh();
                                frmProg.Refresh();
                                Application.DoEvents();
                            }
                        }
                        // Closes the progress form and resets InsertSlideInfo.SlideMode to 0. This
                        // happens only on the normal path; the catch block closes the form but
                        // leaves SlideMode as it was.
                        frmProg.Close();
                        InsertSlideInfo.SlideMode = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                if (frmProg != null)
                    if (!frmProg.IsDisposed)
                        frmProg.Close();
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }
        #endregion



        /// <summary>
        /// Opens the data-upload dialog. The button is hidden by InitLogo unless one logo shows it.
        /// </summary>
        private void btnUpload_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmUploadServerXD().ShowDialog();
        }

        /// <summary>
        /// Each report export first calls ResponseDB.UpdateSlideIndexToDB and then the matching
        /// ReportEx method.
        /// </summary>
        private void btnReportCorrectRate_Click(object sender, RibbonControlEventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportReportCorrectRate();
        }

        private void btnReportQuestion_Click(object sender, RibbonControlEventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportReportQuestion();
        }

        private void btnReportVoter_Click(object sender, RibbonControlEventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportReportVoter();
        }

        private void btnReportScore_Click(object sender, RibbonControlEventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportReportScore(GlobalInfo.response.ShowNameCol);
        }

        private void btnReportScore2_Click(object sender, RibbonControlEventArgs e)
        {
            // The second score report passes an empty string as its second argument and makes no
            // UpdateSlideIndexToDB call beforehand.
            ReportEx.ExportReportScore2(GlobalInfo.response.ShowNameCol, "");
        }

        /// <summary>
        /// Ranking and comparison chart slides share one pattern: type, a fixed count of 3, the
        /// title, then InitInsertSlideInfo with 1 as the third argument before AddSlide.
        /// </summary>
        private void btnRankChartVoter_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;

            //重载插入界面的参数
            InsertSlideInfo.ResponseType = ResponseType.ScoreRankChart;
            InsertSlideInfo.OptionCount = 3;
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.ScoreRankChart);

            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.ScoreRankChart, InsertSlideInfo.OptionCount, 1);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        private void btnRankChartGroup_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;

            //重载插入界面的参数
            InsertSlideInfo.ResponseType = ResponseType.ScoreRankGroupChart;
            InsertSlideInfo.OptionCount = 3;
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.ScoreRankGroupChart);

            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.ScoreRankGroupChart, InsertSlideInfo.OptionCount, 1);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        private void btnSlideCompChart_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;

            //重载插入界面的参数
            InsertSlideInfo.ResponseType = ResponseType.SlideCompChart;
            InsertSlideInfo.OptionCount = 3;
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.SlideCompChart);

            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.SlideCompChart, InsertSlideInfo.OptionCount, 1);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        /// <summary>
        /// Same name-based dispatch for the missing-vote counts: number, percentage, or both.
        /// </summary>
        private void btnNoVoteCount_Click(object sender, RibbonControlEventArgs e)
        {//未按人数

            RibbonButton btn = (RibbonButton)sender;
            Microsoft.Office.Interop.PowerPoint.Shape shape = null;


            switch (btn.Name)
            {
                case "btnNoVoteCountNum":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VOTEMiss, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTEMiss);
                    break;
                case "btnNoVoteCountRate":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VOTEMissP, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTEMissP);
                    break;
                case "btnNoVoteCountNumRate":
                    shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VOTEMissPV, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTEMissPV);
                    break;
            }


            if (shape != null)
                shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }

        private void btnRankChartGroupMVP_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonButton btn = (RibbonButton)sender;

            //重载插入界面的参数
            InsertSlideInfo.ResponseType = ResponseType.ScoreRankGroupMVP;
            InsertSlideInfo.OptionCount = 3;
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.ScoreRankGroupMVP);

            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.ScoreRankGroupMVP, InsertSlideInfo.OptionCount, 1);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        private void btnAnalyzeDynamicCurve_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmAnalyzeDynamicCurve().ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();
        }

        /// <summary>
        /// Operator slides take no option counts. The button is shown only for one OEM logo.
        /// </summary>
        private void btnOperatorSlide_Click(object sender, RibbonControlEventArgs e)
        {
            InsertSlideInfo.TitleText = PPTOper.GetTitleSlide(ResponseType.OperatorSlide);
            Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.OperatorSlide, 0, 0);
            Globals.TorteNixARSAddIn.PPTEdit.AddSlide();
        }

        #region PDF
        /// <summary>
        /// Offers a PDF file name on the desktop, seeded with the given label plus ".pdf". Cancel
        /// returns an empty string, which the PDF handlers treat as a signal to stop before
        /// touching the database.
        /// </summary>
        private string ShowSavePDF(string defFileName)
        {
            string ret = "";
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            sfd.Filter = "(*.pdf)|*.pdf";
            sfd.FileName = defFileName + ".pdf";
            sfd.AddExtension = true;
            sfd.OverwritePrompt = true;
            sfd.ValidateNames = true;
            System.Windows.Forms.DialogResult dr=sfd.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
                ret = sfd.FileName;
            return ret;
        }
        /// <summary>
        /// The PDF exports reuse the ribbon labels as default file names and pass the chosen path
        /// to the same ReportEx methods that the spreadsheet exports call.
        /// </summary>
        private void btnReportQuestionPDF_Click(object sender, RibbonControlEventArgs e)
        {
            string fileName = ShowSavePDF(btnReportQuestion.Label);
            if (fileName.Length<1) return;

            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportReportQuestion(fileName);
        }

        private void btnReportVoterPDF_Click(object sender, RibbonControlEventArgs e)
        {
            string fileName = ShowSavePDF(btnReportVoter.Label);
            if (fileName.Length < 1) return;

            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportReportVoter(fileName);
        }

        private void btnReportScorePDF_Click(object sender, RibbonControlEventArgs e)
        {
            string fileName = ShowSavePDF(btnReportScore.Label);
            if (fileName.Length < 1) return;

            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportReportScore(GlobalInfo.response.ShowNameCol, fileName);
        }
        #endregion
        #region excel && easy_test
        /// <summary>
        /// Variant of the Excel import for a fixed column layout: 0 question number, 1 title, 2 to
        /// 5 options, 6 correct answer, 7 score. It also asks for a set of question numbers before
        /// reading the file.
        /// </summary>
        private void btnInport2_Click(object sender, RibbonControlEventArgs e)
        {
            FrmProgress frmProg = null;
            try
            {
                PowerPoint.Presentation pptPre = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                if (pptPre == null) return;

                OpenFileDialog oID = new OpenFileDialog();
                oID.InitialDirectory = new DirectoryInfo(GlobalInfo.GetAppWorkDir()).Parent.FullName;
                oID.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
                if (oID.ShowDialog() == DialogResult.OK)
                {
                    string excelFile = oID.FileName;

                    // A null list cancels the import. An empty list imports every row; otherwise
                    // only rows whose number parses and is in the list are imported. Example: with
                    // {2, 5}, row "5" is imported while rows "3" and "abc" are skipped.
                    List<int> selArr = FrmImportSlideSelect.GetNumRange();

                    if (File.Exists(excelFile) && selArr != null)
                    {
                        frmProg = new FrmProgress();
                        frmProg.Show();
                        GeneralLib.ExcelOper excel = new GeneralLib.ExcelOper();
                        excel.OpenExcel(excelFile);
                        string[,] strData = excel.ImportToSheetBySheetNum(1);
                        excel.CloseExcel();

                        int rows = strData.GetUpperBound(0);
                        int cols = strData.GetUpperBound(1);
                        // At least one data row and a last column index of 7 or more are required,
                        // matching the eight columns read below.
                        if (rows > 0 && cols >= 7)
                        {
                            Microsoft.Office.Interop.PowerPoint.Slide pptSlide = null;
                            TagSet ts = null;
                            frmProg.proBar.Maximum = rows;
                            frmProg.proBar.Value = 0;
                            for (int i = 1; i <= rows; i++)
                            {
                                Globals.TorteNixARSAddIn.PPTEdit.EditSelOK = false;
                                string strNum = strData[i, 0];
                                if (selArr.Count > 0)
                                {
                                    int iNum = 0;
                                    if (int.TryParse(strNum, out iNum))
                                    {
                                        if (!selArr.Contains(iNum)) continue;
                                    }
                                    else 
                                        continue;
                                }

                                string strTitle = strData[i, 1];
                                int slidetype = 1;
                                List<string> optionS = new List<string>();
                                // Empty option cells are skipped. Example: "A.x", "B.y", empty,
                                // empty gives two options.
                                for (int j = 2; j <= 5; j++)
                                {
                                    string strvalue = strData[i, j];
                                    if (!string.IsNullOrEmpty(strvalue))
                                    {
                                        optionS.Add(strvalue);
                                    }
                                }
                                string[] optionArr = null;
                                if (optionS.Count > 0)
                                    optionArr = optionS.ToArray();
                                else
                                    optionArr = new string[0];
                                string shapeStr = "";
                                int sm = 0;
                                string tagScoreList = strData[i, 5];
                                int sr = 0;
                                string[] comArr = null;

                                bool optABCMode = false;
                                // Empty cells were filtered out above, so the first option has at
                                // least one character and indexing it cannot fail.
                                if (optionArr.Length > 0)
                                {
                                    string c = optionArr[0][0].ToString();
                                    switch (c)
                                    {
                                        case "A":
                                        case "a":
                                            optABCMode = true;
                                            for (int m = 0; m < optionArr.Length; m++)
                                                optionArr[m] = optionArr[m].Substring(2);
                                            break;
                                        case "1":
                                            optABCMode = false;
                                            for (int m = 0; m < optionArr.Length; m++)
                                                optionArr[m] = optionArr[m].Substring(2);
                                            break;
                                        default:
                                            optABCMode = false;
                                            break;
                                    }
                                }

                                InsertSlideInfo.TitleText = strTitle;
                                switch (slidetype)
                                {
                                    // slidetype is set to 1 for every row, so each imported row
                                    // goes through this choice branch with an option limit of 1.
                                    case 1:
                                        InsertSlideInfo.ResponseType = ResponseType.Choice;
                                        InsertSlideInfo.OptionCount = optionArr.Length;
                                        InsertSlideInfo.OptionText = optionArr;
                                        InsertSlideInfo.OptionLimit = 1;//页面选项个数
                                        pptSlide = pptPre.Slides.Add(pptPre.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                                        PPTOper.SetSlideTitle(pptSlide, strTitle);
                                        pptSlide.Select();
                                        ts = new TagSet(pptSlide.Tags);
                                        ts.SetValue( TagKey.KeypadPara_OptionMode, (optABCMode ? 1 : 0));
                                        shapeStr = PPTOper.FormatShapeOptionText(optionArr);
                                        PPTOper.AddShapeOptionText(pptSlide, shapeStr, optABCMode);

                                        Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(pptSlide);
                                        Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, pptSlide, false);

                                        //设置分值
                                        tagScoreList = strData[i, 7];
                                        // The score cell here is column 7, replacing the column 5
                                        // value read at the start of the row. Example: "2/1" gives
                                        // per-option scores "1=2,2=1".
                                        comArr = tagScoreList.Split('/');
                                        if (comArr.Length > 1)
                                        {
                                            sm = 1;
                                            ts.SetValue( TagKey.Choice_ScoreMode, sm);
                                            List<string> pairlst = new List<string>();
                                            for (int j = 0; j < comArr.Length; j++)
                                            {
                                                pairlst.Add((j + 1).ToString() + "=" + comArr[j]);
                                            }
                                            ts.SetValue(TagKey.Choice_ScoreOption, string.Join(",", pairlst.ToArray()));
                                        }
                                        else
                                        {
                                            sm = 0;//单值
                                            ts.SetValue(TagKey.Choice_ScoreMode, sm);
                                            sr = GeneralLib.ConvertOper.Convert(tagScoreList).ToInt;
                                            ts.SetValue(TagKey.Choice_ScoreRight, sr);
                                        }
                                        // The correct answer comes from column 6 and is stored
                                        // only when a single score value was given.
                                        string tagCorrect = PanelOrder.GetOrderCorrectAnswer(strData[i, 6]);
                                        tagCorrect = PPTOper.FormartABCNum(tagCorrect);
                                        if (sm == 0)
                                            ts.SetValue( TagKey.Choice_CorrectAnswer, tagCorrect);

                                        break;
                                    case 2:
                                        InsertSlideInfo.ResponseType = ResponseType.Judge;

                                        //设置选项
                                        InsertSlideInfo.OptionCount = 2;
                                        InsertSlideInfo.OptionText = new string[] { "", "" };
                                        for (int j = 0; j < optionArr.Length; j++)
                                        {
                                            if (j >= 2)
                                                break;
                                            InsertSlideInfo.OptionText[j] = optionArr[j];
                                        }

                                        InsertSlideInfo.OptionLimit = 1;//页面选项个数

                                        pptSlide = pptPre.Slides.Add(pptPre.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                                        PPTOper.SetSlideTitle(pptSlide, strTitle);
                                        pptSlide.Select();
                                        ts = new TagSet(pptSlide.Tags);
                                        ts.SetValue(TagKey.KeypadPara_OptionMode, (optABCMode ? 1 : 0));
                                        shapeStr = PPTOper.FormatShapeOptionText(optionArr);
                                        PPTOper.AddShapeOptionText(pptSlide, shapeStr, optABCMode);

                                        Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(pptSlide);
                                        Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, pptSlide, false);
                                        //设置是否答对的分值  评判题(判断、表决、评分评议)
                                        tagScoreList = strData[i, 5];
                                        comArr = tagScoreList.Split('/');
                                        if (comArr.Length > 1)
                                        {
                                            sm = 1;
                                            ts.SetValue(TagKey.Judge_ScoreMode, sm);
                                            List<string> pairlst = new List<string>();
                                            for (int j = 0; j < comArr.Length; j++)
                                            {
                                                pairlst.Add((j + 1).ToString() + "=" + comArr[j]);
                                            }
                                            ts.SetValue(TagKey.Judge_ScoreOption, string.Join(",", pairlst.ToArray()));
                                        }
                                        else
                                        {
                                            sm = 0;//单值
                                            ts.SetValue(TagKey.Judge_ScoreMode, sm);
                                            sr = GeneralLib.ConvertOper.Convert(tagScoreList).ToInt;
                                            ts.SetValue(TagKey.Judge_ScoreRight, sr);
                                        }
                                        //设置答案
                                        tagCorrect = PanelOrder.GetOrderCorrectAnswer(strData[i, 4]);
                                        tagCorrect = PPTOper.FormartABCNum(tagCorrect);
                                        if (sm == 0)
                                            ts.SetValue(TagKey.Judge_CorrectAnswer, tagCorrect);
                                        break;
                                    case 3:
                                        InsertSlideInfo.ResponseType = ResponseType.Order;
                                        InsertSlideInfo.OptionCount = optionArr.Length;
                                        InsertSlideInfo.OptionText = optionArr;
                                        InsertSlideInfo.OptionLimit = InsertSlideInfo.OptionCount;//页面选项个数
                                        pptSlide = pptPre.Slides.Add(pptPre.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                                        PPTOper.SetSlideTitle(pptSlide, strTitle);
                                        pptSlide.Select();
                                        ts = new TagSet(pptSlide.Tags);
                                        optABCMode = false;
                                        ts.SetValue( TagKey.KeypadPara_OptionMode, (optABCMode ? 1 : 0));
                                        shapeStr = PPTOper.FormatShapeOptionText(optionArr);
                                        PPTOper.AddShapeOptionText(pptSlide, shapeStr, optABCMode);

                                        Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(pptSlide);
                                        //设置答案
                                        tagCorrect = PanelOrder.GetOrderCorrectAnswer(strData[i, 4]);
                                        ts.SetValue( TagKey.Order_CorrectAnswer, tagCorrect);
                                        //设置分值
                                        sr = GeneralLib.ConvertOper.Convert(strData[i, 5]).ToInt;
                                        ts.SetValue(TagKey.Order_ScoreRight, sr); 
                                        break;
                                    case 4:
                                        InsertSlideInfo.ResponseType = ResponseType.Number;
                                        pptSlide = pptPre.Slides.Add(pptPre.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                                        PPTOper.SetSlideTitle(pptSlide, strTitle);
                                        pptSlide.Select();
                                        ts = new TagSet(pptSlide.Tags);
                                        Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(pptSlide);
                                        //设置答案
                                        ts.SetValue( TagKey.Number_CorrectAnswer, strData[i, 4]);
                                        //设置分值
                                        sr = GeneralLib.ConvertOper.Convert(strData[i, 5]).ToInt;
                                        ts.SetValue(TagKey.Number_ScoreRight, sr); 
                                        break;
                                }
                                frmProg.proBar.Value = i;
                                frmProg.proBar.Refresh();
                                frmProg.Refresh();
                                Application.DoEvents();
                            }
                        }
                        frmProg.Close();
                        // Same reset as in btnInport_Click, again only when no exception occurred.
                        InsertSlideInfo.SlideMode = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                if (frmProg != null)
                    if (!frmProg.IsDisposed)
                        frmProg.Close();
                GeneralLib.SystemLog.WriterLog(ex, "");
            }

        }

        private void btnReportVoterDetail_Click(object sender, RibbonControlEventArgs e)
        {
        }

        /// <summary>
        /// The select-count exports follow the same pattern as the other reports: update the slide
        /// index, then export.
        /// </summary>
        private void btnSelectCountDetail_Click(object sender, RibbonControlEventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportSelectCountDetail();
        }

        private void btnSelectCountVoter_Click(object sender, RibbonControlEventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportSelectCountVoter();
        }
        #endregion

        /// <summary>
        /// The median and range labels are inserted and the editor refreshed, but the new shape is
        /// not selected. Both buttons are shown for only one secondary logo value.
        /// </summary>
        private void btnMedian_Click(object sender, RibbonControlEventArgs e)
        {//中间值
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VoteMedian, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VoteMedian);
        }

        private void btnRange_Click(object sender, RibbonControlEventArgs e)
        {//选择范围
            Microsoft.Office.Interop.PowerPoint.Shape shape = PPTOper.MenuInsertDataTab((int)DataLabelType.VoteRange, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VoteRange);
        }

        /// <summary>
        /// The personal detail and synthesis exports update the slide index first, like the other
        /// reports.
        /// </summary>
        private void btnVoterDetailPV_Click(object sender, RibbonControlEventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportVoterDetailScore();
        }

        private void btnSynthesis_Click(object sender, RibbonControlEventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            ReportEx.ExportSynthesis();
        }

        /// <summary>
        /// Opens the database-settings dialog. Unlike most dialogs here, it does not re-activate
        /// the slide-show window afterwards.
        /// </summary>
        private void btnDBSet_Click(object sender, RibbonControlEventArgs e)
        {
            new FrmSetDB().ShowDialog();
        }

        /// <summary>
        /// Creates the ribbon through the add-in's ribbon factory and builds the designer controls;
        /// event wiring and localization wait for rbTorteNixARS_Load.
        /// </summary>
        public rbTorteNixARS()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then defers to RibbonBase.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container whose components Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal RibbonGroup grpHardware;
        internal RibbonGroup grpPPTEdit;
        internal RibbonMenu menuChart;
        internal RibbonButton btnChartColumn;
        internal RibbonButton btnChartBar;
        internal RibbonButton btnChartPie;
        internal RibbonButton btnChartColumn3D;
        internal RibbonButton btnChartBar3D;
        internal RibbonButton btnChartPie3D;
        internal RibbonButton btnTime;
        internal RibbonSeparator separatorInsertObject1;
        internal RibbonButton btnDueCount;
        internal RibbonMenu menuVotedCount;
        internal RibbonButton btnVotedCountNum;
        internal RibbonButton btnVotedCountRate;
        internal RibbonButton btnVotedCountNumRate;
        internal RibbonSeparator separatorInsertObject2;
        internal RibbonMenu menuRigntCount;
        internal RibbonButton btnRightCountNum;
        internal RibbonButton btnRightCountRate;
        internal RibbonButton btnRightCountNumRate;
        internal RibbonSeparator separatorInsertObject3;
        internal RibbonButton btnScoreAvg;
        internal RibbonButton btnScoreSum;
        internal RibbonButton btnClearCurrent;
        internal RibbonButton btnClearAll;
        internal RibbonGroup grpVoter;
        internal RibbonButton btnVoterImport;
        internal RibbonButton btnVoterExport;
        internal RibbonButton btnVoterView;
        internal RibbonSeparator separatorVoter1;
        internal RibbonCheckBox chkVoterEnabled;
        internal RibbonGroup grpReport;
        internal RibbonButton btnRateCorrect;
        internal RibbonButton btnRateOption;
        internal RibbonSeparator separatorAnalyze1;
        internal RibbonButton btnAnalyzeSlideOption;
        internal RibbonButton btnAnalyzeSlideCross;
        internal RibbonSeparator separatorAnalyze2;
        internal RibbonButton btnRankVoter;
        internal RibbonButton btnRankGroup;
        internal RibbonButton btnRankScore;
        internal RibbonButton btnVoterDetail;
        internal RibbonButton btnSlideResult;
        internal RibbonGroup grpData;
        internal RibbonGroup grpSystem;
        private RibbonSplitButton spbHardwareSet;
        private RibbonButton btnKeypadType;
        private RibbonButton btnChannelSet;
        private RibbonSeparator separatorHardwareSet1;
        private RibbonButton btnKeypadTest;
        private RibbonSeparator separatorHardwareSet3;
        private RibbonButton btnKeypadShutdown;
        private RibbonSplitButton spbtnClearData;
        private RibbonToggleButton tgbShowPanel;
        private RibbonButton btnSetVoterCount;
        private RibbonMenu menuVoter;
        private RibbonMenu menuAnalyze;
        private RibbonMenu menuReport;
        private RibbonButton btnDataExport;
        private RibbonButton btnDataImport;
        private RibbonButton btnSystemSet;
        private RibbonButton btnHelp;
        private RibbonButton btnAbout;
        private RibbonButton btnKeypadReplace;
        private RibbonSeparator separatorHardwareSet2;
        private RibbonButton btnDeviceSet;
        private RibbonCheckBox chkKeypadBeep;
        internal RibbonButton btnScoreJudge;
        private RibbonButton btnSignIn;
        private RibbonMenu menuGroup;
        private RibbonButton btnGroupSex;
        private RibbonButton btnGroupCustom;
        private RibbonSeparator separatorNewPPT1;
        private RibbonMenu menuChoiseMulti;
        private RibbonButton btnChoiceM2;
        private RibbonButton btnChoiceM3;
        private RibbonButton btnChoiceM4;
        private RibbonButton btnChoiceM5;
        private RibbonButton btnChoiceM6;
        private RibbonButton btnChoiceM7;
        private RibbonButton btnChoiceM8;
        private RibbonButton btnChoiceM9;
        private RibbonButton btnChoiceM10;
        private RibbonMenu menuJudge;
        private RibbonButton btnJudgeYesNo;
        private RibbonButton btnJudgeTrueFalse;
        private RibbonButton btnJudgeRightWrong;
        private RibbonMenu menuGrade;
        private RibbonButton btnGradeAgree2;
        private RibbonButton btnGradeAgree31;
        private RibbonButton btnGradeAgree32;
        private RibbonButton btnGradeLevel3;
        private RibbonButton btnGradeNo3;
        private RibbonButton btnGradeNo5;
        private RibbonButton btnGradeGood4;
        private RibbonButton btnGradeSatisfy4;
        private RibbonButton btnGradeCustom;
        private RibbonMenu menuOrder;
        private RibbonButton btnOrder2;
        private RibbonButton btnOrder3;
        private RibbonButton btnOrder4;
        private RibbonButton btnOrder5;
        private RibbonButton btnOrder6;
        private RibbonButton btnOrder7;
        private RibbonButton btnOrder8;
        private RibbonButton btnOrder9;
        private RibbonButton btnOrder10;
        private RibbonButton btnNumber;
        private RibbonButton btnScore;
        private RibbonButton btnAutoTest;
        private RibbonMenu menuChoiseSingle;
        private RibbonButton btnChoiceS2;
        private RibbonButton btnChoiceS3;
        private RibbonButton btnChoiceS4;
        private RibbonButton btnChoiceS5;
        private RibbonButton btnChoiceS6;
        private RibbonButton btnChoiceS7;
        private RibbonButton btnChoiceS8;
        private RibbonButton btnChoiceS9;
        private RibbonButton btnChoiceS10;
        private RibbonButton btnPoll;
        private RibbonButton btnChoiceS1;
        private RibbonSeparator separatorNewPPT2;
        private RibbonButton btnVote;
        private RibbonButton btnKeypadCountSet;
        internal RibbonButton btnAnalyzeSlideGroup;
        public RibbonMenu menuNewPPT;
        internal RibbonButton btnRankPoll;
        private RibbonCheckBox chkKeypadOffNever;
        internal RibbonSeparator separatorAnalyze3;
        /// <summary>
        /// Timer that SetRibbonLanguage starts and whose ticks call RefreshRibbon.
        /// </summary>
        private System.Windows.Forms.Timer tmrRefreshRibbon;
        internal RibbonButton btnVoterCount;
        internal RibbonMenu menuInsertObject;
        private RibbonButton btnGroup1;
        private RibbonButton btnGroup2;
        private RibbonButton btnGroup3;
        private RibbonButton btnGroup4;
        private RibbonButton btnGroup5;
        private RibbonButton btnGroup6;
        private RibbonButton btnGroup7;
        private RibbonButton btnGroup8;
        private RibbonButton btnGroup9;
        private RibbonButton btnGroup10;
        internal RibbonButton btnPollRank;
        internal RibbonButton btnAnalyzeSlide;
        internal RibbonSeparator separatorAnalyzeSlide;
        private RibbonSeparator separatorNewPPT3;
        private RibbonButton btnInport;
        internal RibbonButton btnMean;
        private RibbonButton btnUpload;
        internal RibbonSeparator separatorReport;
        internal RibbonButton btnReportScore;
        internal RibbonButton btnReportCorrectRate;
        internal RibbonButton btnChartColumnBox;
        internal RibbonButton btnChartBarBox;
        internal RibbonButton btnChartColumnBox3D;
        internal RibbonButton btnChartBarBox3D;
        private RibbonSeparator separatorInport;
        private RibbonButton btnRankChartVoter;
        private RibbonButton btnRankChartGroup;
        private RibbonMenu menuNumber;
        internal RibbonButton btnReportQuestion;
        internal RibbonButton btnReportVoter;
        internal RibbonButton btnReportVoterDetail;
        internal RibbonButton btnSlideCompChart;
        private RibbonButton btnText;
        internal RibbonMenu menuCorrectAnswer;
        internal RibbonButton btnCorrectAnswer;
        internal RibbonButton btnCorrectShape;
        internal RibbonButton btnCorrectShapeFile;
        internal RibbonMenu menuNoVoteCount;
        internal RibbonButton btnNoVoteCountNum;
        internal RibbonButton btnNoVoteCountRate;
        internal RibbonButton btnNoVoteCountNumRate;
        private RibbonButton btnRankChartGroupMVP;
        internal RibbonButton btnAnalyzeDynamicCurve;
        private RibbonButton btnOperatorSlide;
        private RibbonSeparator separatorOperatorSlide;
        internal RibbonButton btnReportQuestionPDF;
        internal RibbonButton btnReportVoterPDF;
        internal RibbonButton btnReportScorePDF;
        internal RibbonSeparator separator1;
        private RibbonButton btnInport2;
        internal RibbonSeparator separatorSelectCount;
        internal RibbonButton btnSelectCountDetail;
        internal RibbonButton btnSelectCountVoter;
        internal RibbonSeparator separatorPV;
        internal RibbonButton btnMedian;
        internal RibbonButton btnRange;
        internal RibbonButton btnVoterDetailPV;
        internal RibbonButton btnReportScore2;
        internal RibbonSeparator separator2;
        internal RibbonButton btnSynthesis;
        private RibbonButton btnDBSet;
    }
}
