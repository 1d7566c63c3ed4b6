/*
 * Edits the add-in's settings in a modal tabbed dialog. Load fills the controls from
 * GlobalInfo.sysConfig, the language list file and the installed fonts, then shows, hides or moves
 * groups according to GlobalInfo.OEMLogo. OK copies every value into the in-memory sysConfig and
 * into the config store, reloads the shared sounds, rewrites the add-in load registry values and
 * raises the static events. The handlers on the "Set All" tab and the grpSet combos work
 * differently: they push chart and keypad settings into the tags of every slide in the active
 * presentation at once, with UcChartPara.IsGlobalSet set to true for the whole loop. Sound
 * previews use a player owned by this dialog, separate from GlobalInfo.DXSoundPlay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing;

namespace SolveNor
{
    public partial class FrmSystemSet : Form
    {
        /// <summary>
        /// Preview player for the sound tab. It is created in FrmSystemSet_Load and used by the
        /// browse, play and stop handlers. The shared GlobalInfo.DXSoundPlay is reloaded only by
        /// btnOK_Click, so previewing a sound never changes what the running add-in plays.
        /// </summary>
        GeneralLib.PLSound DXSound;

        /// <summary>
        /// Static so that other classes can read it while controls are rebuilt. It is true only
        /// between the two Application.DoEvents calls in btnOK_Click and false at every other time.
        /// </summary>
        public static bool IsChangingLanguage = false;

        /// <summary>
        /// Raised by btnOK_Click only when the language or font differs from the snapshot taken at
        /// Load. It is called without the null test used for the other two events, so a handler is
        /// expected to be attached before the dialog is confirmed with a changed language.
        /// </summary>
        public static event LanguageSetEventHander LanguageSetEvent;
        public delegate void LanguageSetEventHander();
        /// <summary>
        /// Raised once at the end of every OK click, after all settings are stored, whether or not
        /// the demo option changed.
        /// </summary>
        public static event DemoEnableEventHander DemoEnableEvent;
        public delegate void DemoEnableEventHander();
        /// <summary>
        /// Raised after each slide-wide apply, by btnSetAll and by the combo handlers that write
        /// slide tags directly. It fires while UcChartPara.IsGlobalSet is still true.
        /// </summary>
        public static event GlobalSetChangeEventHander GlobalSetChangeEvent;
        public delegate void GlobalSetChangeEventHander();

        public FrmSystemSet()
        {
            InitializeComponent();

            // InitCombox runs after InitializeComponent so that it can replace the designer's
            // plain string items in cboChartShow with ComboItem objects. GlobalParamentSet casts
            // the selected item to ComboItem.
            InitCombox();
        }

        /// <summary>
        /// 语言设置和界面字体设置是否有改变过，
        /// 有changed改变的话，就全部重新加载
        /// </summary>
        int chkNum = 0;
        /// <summary>
        /// Language and font values captured in FrmSystemSet_Load. btnOK_Click compares the new
        /// values against these to decide whether the UI needs a language reload.
        /// </summary>
        string oldLanguage = "";
        string oldFontName = "";

        /// <summary>
        /// Reads every tab and stores each value twice, once to the config store (WriteSysConfig or
        /// INIControl) and once to the matching in-memory sysConfig member. It runs in this order:
        /// language and font, which may rebuild the UI; the operation options; the add-in registry
        /// values; sounds; chart colours and flags; e-mail. Last it raises DemoEnableEvent and
        /// closes the form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 语言设置
            if (cboLanguage.SelectedIndex >= 0)
                GlobalInfo.SysLanguage.LanguageName = ((GeneralLib.ComboItem)cboLanguage.Items[cboLanguage.SelectedIndex]).EnumValue;
            // The language is written even when nothing is selected. In that case the unchanged
            // current LanguageName is written back.
            GlobalInfo.sysConfig.WriteSysConfig("System", "Language", GlobalInfo.SysLanguage.LanguageName);

            // Index 0 is the empty entry that Load inserts for the system default font, so both
            // index 0 and -1 store "". For example, picking the installed family at index 1 stores
            // that family's name.
            if (cboFont.SelectedIndex > 0)
                GlobalInfo.SysFontName = cboFont.Text;
            else
                GlobalInfo.SysFontName = "";
            GlobalInfo.sysConfig.WriteSysConfig("System", "FontName", GlobalInfo.SysFontName);

            // Either change alone is enough. Changing only the font from "" to a family name still
            // triggers the full language reload below.
            if (oldLanguage != GlobalInfo.SysLanguage.LanguageName
                || oldFontName != GlobalInfo.SysFontName)
            {
                // 改变语言、字体时，修改静态变量FrmSystemSet.IsChangingLanguage，
                // 避免ControlAdded事件导致窗体保存整个事件，耗时特别久

                IsChangingLanguage = true;

                // 处理操作系统其他事件，避免该窗口中的设置按钮实效
                Application.DoEvents();

                // 语言包优化，记录当前语言文件，避免后面重复加载该文件
                ReportEx.LanguageText = new LanguageTextClass();

                // Subscribers rebuild their text while IsChangingLanguage is true. A new
                // LanguageTextClass is assigned first, so the reload reads the newly chosen
                // language.
                LanguageSetEvent();

                // 处理操作系统其他事件，避免该窗口中的设置按钮实效
                Application.DoEvents();

                // Cleared right after the reload so that later control additions are handled
                // normally again.
                IsChangingLanguage = false;
            }

            // 操作选项

            GlobalInfo.sysConfig.WriteSysConfig("System", "IsAutoPageAllVoted", chkAllVoted.Checked);
            // The remaining operation flags are persisted here; the block below copies the same
            // values into memory.
            GlobalInfo.sysConfig.WriteSysConfig("System", "IsAutoPageTimeOut", chkTimeOut.Checked);
            // Persisted as the NumericUpDown decimal. The in-memory copy below is converted to
            // int.
            GlobalInfo.sysConfig.WriteSysConfig("System", "AutoPageWaitTime", numDelayTime.Value);
            GlobalInfo.sysConfig.WriteSysConfig("System", "RemontControl", chkRemoteControlEnabled.Checked);
            GlobalInfo.sysConfig.WriteSysConfig("System", "DemoEnable", chkDemo.Checked);
            GlobalInfo.sysConfig.WriteSysConfig("System", "ShowToolBar", chkToolBar.Checked);
            GlobalInfo.sysConfig.WriteSysConfig("System", "ShowVoteStatus", chkShowVoteStatus.Checked);

            // The auto-vote choice is only assigned in memory in this block; no WriteSysConfig
            // call for it appears here.
            GlobalInfo.sysConfig.AutoVoteOnShowSlide = chkAutoVote.Checked;
            GlobalInfo.sysConfig.IsAutoPageAllVoted = chkAllVoted.Checked;
            GlobalInfo.sysConfig.IsAutoPageTimeOut = chkTimeOut.Checked;
            // The decimal is turned to text and then to int. The designer limits the control to
            // 0..600, so the result falls in that range; a value of 30 gives "30" and then 30.
            GlobalInfo.sysConfig.AutoPageWaitTime = GeneralLib.ConvertOper.Convert(numDelayTime.Value.ToString()).ToInt;
            GlobalInfo.sysConfig.RemontControl = chkRemoteControlEnabled.Checked;
            GlobalInfo.sysConfig.DemoEnable = chkDemo.Checked;
            GlobalInfo.sysConfig.ShowToolBar = chkToolBar.Checked;
            GlobalInfo.sysConfig.ShowVoteStatus = chkShowVoteStatus.Checked;

            // Applies the remote-control choice to the live request object at once, without
            // waiting for a restart.
            GlobalInfo.response.ARSRequest.Enabled = chkRemoteControlEnabled.Checked;

            // rbAuto maps to 0 and any other state to 1. UpdateLoadType translates this into the
            // registry LoadBehavior value.
            GlobalInfo.sysConfig.AddType = rbAuto.Checked ? 0 : 1;
            // UpdateLoadType does nothing for non-administrators. For them the new AddType exists
            // only in memory and is never persisted, because its WriteSysConfig call sits inside
            // the administrator branch.
            UpdateLoadType(GlobalInfo.sysConfig.AddType);

            //声音文件
            GlobalInfo.sysConfig.WriteSysConfig("Sound", "BackgSoundPath", lvwSound.Items[0].SubItems[1].Text);
            GlobalInfo.sysConfig.WriteSysConfig("Sound", "BackgSoundEnabled", lvwSound.Items[0].Checked);
            GlobalInfo.sysConfig.WriteSysConfig("Sound", "PressSoundPath", lvwSound.Items[1].SubItems[1].Text);
            GlobalInfo.sysConfig.WriteSysConfig("Sound", "PressSoundEnabled", lvwSound.Items[1].Checked);

            // Only the file name is kept in memory. The full path is rebuilt with SOUND_DIR when
            // the sound is loaded.
            GlobalInfo.sysConfig.BackgSoundEnabled = lvwSound.Items[0].Checked;
            GlobalInfo.sysConfig.BackgSoundPath = lvwSound.Items[0].SubItems[1].Text;
            GlobalInfo.sysConfig.PressSoundEnabled = lvwSound.Items[1].Checked;
            GlobalInfo.sysConfig.PressSoundPath = lvwSound.Items[1].SubItems[1].Text;

            //播放新设置的声音
            GlobalInfo.DXSoundPlay.RemoveSound("Back");
            GlobalInfo.DXSoundPlay.RemoveSound("Vote");
            GlobalInfo.DXSoundPlay.LoadSound("Back", GlobalInfo.SOUND_DIR + GlobalInfo.sysConfig.BackgSoundPath);
            GlobalInfo.DXSoundPlay.LoadSound("Vote", GlobalInfo.SOUND_DIR + GlobalInfo.sysConfig.PressSoundPath, 10);

            // 图表选项颜色设置
            GlobalInfo.sysConfig.UseItemColorCW = chkColorCW.Checked;
            GlobalInfo.sysConfig.ItemColorCW[0] = picColorCorrect.BackColor;
            GlobalInfo.sysConfig.ItemColorCW[1] = picColorWrong.BackColor;

            // These keys are written through INIControl on the system config path instead of
            // WriteSysConfig. A colour is stored as "R,G,B" text without alpha, so the default
            // Lime preview is written as "0,255,0" and Red as "255,0,0".
            GeneralLib.INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("System", "UseItemColorCorrectWrong", GlobalInfo.sysConfig.UseItemColorCW);
            GeneralLib.INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("System", "ItemColorCorrect", GlobalInfo.sysConfig.ItemColorCW[0].R + "," + GlobalInfo.sysConfig.ItemColorCW[0].G + "," + GlobalInfo.sysConfig.ItemColorCW[0].B);
            GeneralLib.INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("System", "ItemColorWrong", GlobalInfo.sysConfig.ItemColorCW[1].R + "," + GlobalInfo.sysConfig.ItemColorCW[1].G + "," + GlobalInfo.sysConfig.ItemColorCW[1].B);

            // 图表未答题的人是否作为答错处理
            GlobalInfo.sysConfig.NotVotedScore = chkNotVotedScore.Checked;
            // Stored only as a flag. The checkbox is shown only for oemEasyTest, but the value is
            // saved for every OEM.
            GeneralLib.INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("System", "NotVotedScore", GlobalInfo.sysConfig.NotVotedScore);

            // 图表总是弹窗显示
            GlobalInfo.sysConfig.ChartAlwaysShowWindow = chkChartShowWindow.Checked;
            GeneralLib.INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("System", "ChartAlwaysShowWindow", GlobalInfo.sysConfig.ChartAlwaysShowWindow);

            // 幻灯片增加对象选项
            GlobalInfo.sysConfig.InsertVoterCount = chkInsertVoterCount.Checked;
            // Each insert option is assigned in memory first and then persisted from that
            // in-memory value.
            GlobalInfo.sysConfig.WriteSysConfig("System", "InsertVoterCount", GlobalInfo.sysConfig.InsertVoterCount);

            GlobalInfo.sysConfig.InsertVotedCount = chkInsertVotedCount.Checked;
            GlobalInfo.sysConfig.WriteSysConfig("System", "InsertVotedCount", GlobalInfo.sysConfig.InsertVotedCount);

            GlobalInfo.sysConfig.InsertNoVoteCount = chkInsertNoVoteCount.Checked;
            GlobalInfo.sysConfig.WriteSysConfig("System", "InsertNoVoteCount", GlobalInfo.sysConfig.InsertNoVoteCount);

            // The sender address and password are written exactly as typed. The password and
            // server boxes are hidden in the designer but are still read and saved.
            GlobalInfo.sysConfig.WriteSysConfig("ReportEmail", "MailFromAddress", this.txtEmailOut.Text);
            GlobalInfo.sysConfig.WriteSysConfig("ReportEmail", "MailFromPWD", this.txtPWD.Text);
            GlobalInfo.sysConfig.WriteSysConfig("ReportEmail", "MailServer", this.txtServer.Text);
            // The port text is converted to int. When the result is 0, for example from an empty
            // box, the file gets 25, while EmailSet.MailPort below keeps 0; Load then shows 0 as
            // an empty box.
            int port = GeneralLib.ConvertOper.Convert(this.txtPort.Text).ToInt;
            GlobalInfo.sysConfig.WriteSysConfig("ReportEmail", "MailPort", (port == 0 ? 25 : port));

            // The file keeps the raw text with its ";" separators. The in-memory list below is
            // split from that same text.
            GlobalInfo.sysConfig.WriteSysConfig("ReportEmail", "MailToAddressList", this.txtEmailInAdds.Text);

            // Maps the three fixed rows of chkEmailReport to report keys. This relies on Load
            // having added exactly three rows in this order. With rows 0 and 2 checked, the result
            // is "ReportByQuestion;ReportByScore"; with none checked it is "".
            string strReportEmailList = "";
            List<string> reportList = new List<string>();
            if (this.chkEmailReport.GetItemChecked(0))
                reportList.Add("ReportByQuestion");
            if (this.chkEmailReport.GetItemChecked(1))
                reportList.Add("ReportByVoter");
            if (this.chkEmailReport.GetItemChecked(2))
                reportList.Add("ReportByScore");
            strReportEmailList = String.Join(";", reportList.ToArray());
            GlobalInfo.sysConfig.WriteSysConfig("ReportEmail", "ReportEmailList", strReportEmailList);

            GlobalInfo.sysConfig.EmailSet.MailFromAddress = this.txtEmailOut.Text;
            GlobalInfo.sysConfig.EmailSet.MailFromPWD = this.txtPWD.Text;
            GlobalInfo.sysConfig.EmailSet.MailServer = this.txtServer.Text;
            GlobalInfo.sysConfig.EmailSet.MailPort = port;
            // GetListStr splits the address text on ";" to build the recipient list used in
            // memory.
            GlobalInfo.sysConfig.EmailSet.MailToAddressList = GeneralLib.MyEmail.GetListStr(this.txtEmailInAdds.Text, ";");

            // The same List object that was joined above is kept, so the file and memory hold the
            // same selection.
            GlobalInfo.sysConfig.ReportEmailList = reportList;

            // Fired after every setting above has been stored, so handlers see the final values.
            if (DemoEnableEvent != null)
                DemoEnableEvent();

            // Closing raises FrmSystemSet_FormClosed, which stops any preview sound.
            this.Close();
        }

        /// <summary>
        /// Replaces the designer's three strings with ComboItem(index, text, EnumValue) objects.
        /// DisplayMember shows the text, and handlers read EnumValue when storing the choice. The
        /// hide option is added only for oemOptionMaker, so that OEM gets four entries and all
        /// others get three.
        /// </summary>
        private void InitCombox()
        {
            this.cboChartShow.Items.Clear();
            this.cboChartShow.Items.Add(new GeneralLib.ComboItem(0, "停止时显示", "csStop"));
            this.cboChartShow.Items.Add(new GeneralLib.ComboItem(1, "开始时显示", "csStart"));
            this.cboChartShow.Items.Add(new GeneralLib.ComboItem(2, "手动显示", "csHandle"));
            if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker)
                this.cboChartShow.Items.Add(new GeneralLib.ComboItem(3, "隐藏图表", "csHide"));
            this.cboChartShow.DisplayMember = "Name";
            this.cboChartShow.ValueMember = "EnumValue";
        }

        /// <summary>
        /// 设置orc/ppt用加载方式
        /// </summary>
        private void UpdateLoadType(int loadType)
        {
            // Writes the add-in load mode to the registry. loadType 1 gives LoadBehavior 2, and
            // any other value, including 0 from rbAuto, gives 3. Each key is opened, written and
            // closed in its own try block, so a missing or locked key skips only that one write.
            RegistryKey key6 = null;
            int loadBehavior = 3;
            if (loadType == 1)
                loadBehavior = 2;

            // All registry writes and the AddType persist happen only for administrators. Load
            // disables gbAddinType for other users, so they normally cannot change the choice.
            if (PublicFunction.IsAdministrator())
            {
                // This is the only place AddType is written to the config store.
                GlobalInfo.sysConfig.WriteSysConfig("System", "AddType", loadType);

                //全部权限
                try
                {
                    // OpenSubKey returns null for a missing key, so the next call throws
                    // NullReferenceException. The empty catch then skips this key on
                    // machines where it is absent.
                    key6 = OpenKeyPath(Registry.LocalMachine, @"SOFTWARE", @"TorteNix ARS", GlobalInfo.GetAppName());
                    key6.SetValue("LoadType", loadType);
                }
                catch { }
                finally
                {
                    // Closing and then nulling key6 lets the next block reuse the variable. It
                    // also makes sure that a key left from a failed block is not closed twice.
                    if (key6 != null)
                        key6.Close();
                    key6 = null;
                }

                try
                {
                    // The same add-in path is written under two Office version subtrees of
                    // HKLM\SOFTWARE\Microsoft\Office. Each gets its own try, so the absence of one
                    // subtree does not block the other.
                    key6 = OpenKeyPath(Registry.LocalMachine, @"SOFTWARE", @"Microsoft", @"Office", @"12.0", @"User Settings",
                        GlobalInfo.GetAppName(), @"Create", @"Software", @"Microsoft", @"Office", @"PowerPoint",
                        @"Addins", GlobalInfo.GetAppName());
                    key6.SetValue("LoadBehavior", loadBehavior);
                }
                catch { }
                finally
                {
                    if (key6 != null)
                        key6.Close();
                    key6 = null;
                }

                try
                {
                    key6 = OpenKeyPath(Registry.LocalMachine, @"SOFTWARE", @"Microsoft", @"Office", @"14.0", @"User Settings",
                        GlobalInfo.GetAppName(), @"Create", @"Software", @"Microsoft", @"Office", @"PowerPoint",
                        @"Addins", GlobalInfo.GetAppName());
                    key6.SetValue("LoadBehavior", loadBehavior);
                }
                catch { }
                finally
                {
                    if (key6 != null)
                        key6.Close();
                    key6 = null;
                }

                //其他用户
                RegistryKey rkUser = Registry.Users;
                List<RegistryKey> keyList = new List<RegistryKey>();
                RegistryKey key = null;

                foreach (string name in rkUser.GetSubKeyNames())
                {
                    try
                    {
                        key = OpenKeyPath(rkUser, name, @"Software", @"Microsoft", @"Office", @"PowerPoint",
                            @"Addins", GlobalInfo.GetAppName());
                    }
                    catch
                    {
                        key = null;
                    }

                    if (key != null)
                        keyList.Add(key);
                }

                try
                {
                    // The keys are collected first and written afterwards, so the finally block
                    // can close every opened key even if one SetValue throws.
                    for (int i = 0; i < keyList.Count; i++)
                    {
                        // Unlike the reads above, this write has no catch. An exception here leaves
                        // btnOK_Click before the sound, colour, chart and e-mail settings below are
                        // saved.
                        keyList[i].SetValue("LoadBehavior", loadBehavior);
                    }
                }
                finally
                {
                    foreach (RegistryKey k in keyList)
                        k.Close();
                }
            }
        }

        /// <summary>
        /// Walks the path one name at a time. Only the last name is opened writable (the i ==
        /// names.Length - 1 test), and each intermediate key is closed as soon as its child is
        /// opened. For names {"SOFTWARE","A","B"} it opens SOFTWARE read-only, then A while closing
        /// SOFTWARE, then B writable while closing A, and returns B, which the caller must close.
        /// It returns null as soon as any name is missing, and returns root itself for an empty
        /// list.
        /// </summary>
        private static RegistryKey OpenKeyPath(RegistryKey root, params string[] names)
        {
            RegistryKey key = root;
            for (int i = 0; i < names.Length && key != null; i++)
            {
                RegistryKey next;
                try
                {
                    next = key.OpenSubKey(names[i], i == names.Length - 1);
                }
                finally
                {
                    // The finally closes the parent even when OpenSubKey throws, so a failed step
                    // leaks no handle. root is skipped because the caller owns it; for example
                    // Registry.LocalMachine must stay open.
                    if (key != root)
                        key.Close();
                }
                key = next;
            }
            return key;
        }

        /// <summary>
        /// Nothing is written here. Settings already stored by the grpSet combos, the decimal
        /// combos and the status-bar picture buttons are kept.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the language list from Config.xml in the language folder. Entries are numbered
        /// from 1 up to Language_Count, which defaults to 1. Each becomes ComboItem(i - 1, text,
        /// file), so a count of 3 fills indices 0..2 from keys _1.._3. LanguageName therefore holds
        /// the file value of the chosen entry.
        /// </summary>
        private void LoadLanguage()
        {
            //先清空列表。
            cboLanguage.Items.Clear();
            TorteNixLPT LPT = new TorteNixLPT();
            LPT.LoadLanguage(GlobalInfo.SysLanguage.LANGUAGE_PATH + "Config.xml");

            string convert = LPT.ReadString("List", "Language_Count", "1");
            int languageCount = GeneralLib.ConvertOper.Convert(convert).ToInt;
            for (int i = 1; i <= languageCount; i++)
            {
                string text = LPT.ReadString("List", "Language_Text_" + i, "");
                string file = LPT.ReadString("List", "Language_File_" + i, "");
                cboLanguage.Items.Add(new GeneralLib.ComboItem(i - 1, text, file));
            }
        }

        /// <summary>
        /// The order matters. The fonts and the OEM layout come first, then the language snapshot,
        /// then SetLanguage translates the control texts. Only after that are some texts overridden
        /// and the control values filled; LoadGlobalDefaul runs last.
        /// </summary>
        private void FrmSystemSet_Load(object sender, EventArgs e)
        {
            #region 加载字体

            try
            {
                // The empty first entry stands for the system default font. btnOK_Click relies on
                // it being at index 0.
                this.cboFont.Items.Clear();
                System.Drawing.Text.InstalledFontCollection col = new System.Drawing.Text.InstalledFontCollection();

                // 系统默认字体

                this.cboFont.Items.Add("");

                foreach (System.Drawing.FontFamily fo in col.Families)
                {
                    this.cboFont.Items.Add(fo.Name);
                }

                // Preselects the saved font, or the default font of the current language when none
                // is saved. The inner try keeps a failed selection from skipping the rest of the
                // font loading.
                string fontName = "";
                if (GlobalInfo.SysFontName.Length > 0)
                    fontName = GlobalInfo.SysFontName;
                else
                    fontName = GlobalInfo.SysLanguage.GetSysFontName();

                try
                {
                    this.cboFont.Text = fontName;
                }
                catch { }
            }
            catch (Exception ex)
            {
                // A failure while listing fonts is only logged, and the rest of Load continues
                // with whatever entries were added.
                GeneralLib.SystemLog.WriterLog(ex, "");
            }

            #endregion

            #region oemLogos
            // For oem3eAnalyzer the "Set All" tab is removed, and the toolbar group takes the
            // remote-control group's place while that group and the vote-status group are hidden.
            if (GlobalInfo.OEMLogo == OEMLogos.oem3eAnalyzer)
            {
                this.tctlSystemSet.TabPages.Remove(tpgSetAll);

                gpToolBar.Visible = true;
                gpToolBar.Parent = tpgOprate;
                gpToolBar.Top = gbxRemoteControl.Top;
                gpToolBar.Left = gbxRemoteControl.Left;

                gbxRemoteControl.Visible = false;
                gbxVoteStatus.Visible = false;
            }
            else
            {
                gpToolBar.Visible = false;
                gbxRemoteControl.Visible = true;

                // For every other OEM, grpSet is hidden a few lines below, so the auto-vote group
                // moves into its slot with gbDemo's width. The vote-status group is then placed 6
                // pixels below it.
                this.gbxAutoVote.Top = grpSet.Top;
                this.gbxAutoVote.Left = this.gbDemo.Left;
                this.gbxAutoVote.Width = this.gbDemo.Width;

                this.gbxVoteStatus.Visible = true;
                this.gbxVoteStatus.Top = this.gbxAutoVote.Bottom + 6;
                this.gbxVoteStatus.Left = this.gbxAutoVote.Left;
                this.gbxVoteStatus.Width = this.gbxAutoVote.Width;
            }

            // grpSet and its btnChartColorOpt are visible only for oem3eAnalyzer. The
            // unanswered-score option is shown only for oemEasyTest, and the e-mail tab is kept
            // only for oemOptionMaker.
            grpSet.Visible = (GlobalInfo.OEMLogo == OEMLogos.oem3eAnalyzer);
            chkNotVotedScore.Visible = (GlobalInfo.OEMLogo == OEMLogos.oemEasyTest);
            if (GlobalInfo.OEMLogo != OEMLogos.oemOptionMaker)
                this.tctlSystemSet.TabPages.Remove(this.tabEmailSet);

            this.btnChartColorOpt.Visible = (GlobalInfo.OEMLogo == OEMLogos.oem3eAnalyzer);
            #endregion                                      

            // Taken before any control could change the language, so btnOK_Click has a true
            // baseline to compare against.
            oldLanguage = GlobalInfo.SysLanguage.LanguageName;
            oldFontName = GlobalInfo.SysFontName;

            // SetLanguage rewrites control texts by form name. The label and title changes below
            // must stay after this call or they would be overwritten.
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            // The insert options reuse the ribbon's labels so both places show the same wording in
            // every language.
            this.chkInsertVoterCount.Text = Globals.Ribbons.rbTorteNixARS.btnVoterCount.Label;
            this.chkInsertVotedCount.Text = Globals.Ribbons.rbTorteNixARS.menuVotedCount.Label;
            this.chkInsertNoVoteCount.Text = Globals.Ribbons.rbTorteNixARS.menuNoVoteCount.Label;

            // 加载版本信息
            string ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            if (GlobalInfo.OEMLogo == OEMLogos.oemPowerVote) ver = FrmAboutPowerVote.GetAppTitleName();
            if (GlobalInfo.OEMLogo == OEMLogos.oemCustomVote) ver = "Custom Vote";
            this.Text = this.Text + "  " + ver + "  " + FrmAboutPowerVote.GetVersionInfo() + GlobalInfo.VerInfo;

            lblColorCorrect.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmAnalyzeRateCorrect", "lblLegentCorrect", "答对");
            lblColorWrong.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmAnalyzeRateCorrect", "lblLegentWrong", "答错");
            // Built from the two labels above. With none of these keys in the language file it
            // reads "图表选项颜色-答对/答错".
            chkColorCW.Text = GlobalInfo.SysLanguage.LPT.ReadString("ucChartPara", "btnChartSetColor", "图表选项颜色") + "-" + lblColorCorrect.Text + "/" + lblColorWrong.Text;

            // The list must be filled before the lookup. GetIndexByValue matches LanguageName
            // against each item's value, which is the language file name.
            LoadLanguage();
            int selIndex = GeneralLib.ComboBoxOper.GetIndexByValue(cboLanguage, GlobalInfo.SysLanguage.LanguageName);
            cboLanguage.SelectedIndex = selIndex;

            this.chkTimeOut.Checked = GlobalInfo.sysConfig.IsAutoPageTimeOut;
            this.chkAllVoted.Checked = GlobalInfo.sysConfig.IsAutoPageAllVoted;
            // NumericUpDown rejects values outside 0..600, so a stored wait time outside that
            // range makes this assignment throw.
            this.numDelayTime.Value = GlobalInfo.sysConfig.AutoPageWaitTime;
            this.chkRemoteControlEnabled.Checked = GlobalInfo.sysConfig.RemontControl;
            this.chkDemo.Checked = GlobalInfo.sysConfig.DemoEnable;
            this.chkAutoVote.Checked = GlobalInfo.sysConfig.AutoVoteOnShowSlide;

            // Setting this to true raises chkColorCW_CheckedChanged, which enables the colour
            // group that the designer leaves disabled.
            this.chkColorCW.Checked = GlobalInfo.sysConfig.UseItemColorCW;
            this.picColorCorrect.BackColor = GlobalInfo.sysConfig.ItemColorCW[0];
            this.picColorWrong.BackColor = GlobalInfo.sysConfig.ItemColorCW[1];

            this.chkNotVotedScore.Checked = GlobalInfo.sysConfig.NotVotedScore;

            this.chkChartShowWindow.Checked = GlobalInfo.sysConfig.ChartAlwaysShowWindow;

            this.chkInsertVoterCount.Checked = GlobalInfo.sysConfig.InsertVoterCount;
            this.chkInsertVotedCount.Checked = GlobalInfo.sysConfig.InsertVotedCount;
            this.chkInsertNoVoteCount.Checked = GlobalInfo.sysConfig.InsertNoVoteCount;

            ShowPicSBar(picSBarVoting, true);
            ShowPicSBar(picSBarStop, false);
            // "(S)" is removed from the vote-bar button captions so the labels show only the word.
            lblSBarVoting.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbVoteStart_Text_Start", "Start").Replace("(S)", "");
            lblSBarStop.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteBar", "tsbVoteStart_Text_Stop", "Stop").Replace("(S)", "");

            #region 加载发邮件设置参数

            // Exactly three rows are added, in the order btnOK_Click maps to ReportByQuestion,
            // ReportByVoter and ReportByScore.
            chkEmailReport.Items.Clear();
            chkEmailReport.Items.Add(Globals.Ribbons.rbTorteNixARS.btnReportQuestion.Label);
            chkEmailReport.Items.Add(Globals.Ribbons.rbTorteNixARS.btnReportVoter.Label);
            chkEmailReport.Items.Add(Globals.Ribbons.rbTorteNixARS.btnReportScore.Label);

            this.txtEmailOut.Text = GlobalInfo.sysConfig.EmailSet.MailFromAddress;
            this.txtPWD.Text = GlobalInfo.sysConfig.EmailSet.MailFromPWD;
            this.txtServer.Text = GlobalInfo.sysConfig.EmailSet.MailServer;
            // A port of 0 is shown as an empty box. btnOK_Click later writes 25 to the file for
            // that case.
            if (GlobalInfo.sysConfig.EmailSet.MailPort == 0)
                this.txtPort.Text = "";
            else
                this.txtPort.Text = GlobalInfo.sysConfig.EmailSet.MailPort.ToString();

            this.txtEmailInAdds.Text = string.Join(";", GlobalInfo.sysConfig.EmailSet.MailToAddressList.ToArray());

            chkEmailReport.SetItemChecked(0, GlobalInfo.sysConfig.ReportEmailList.Contains("ReportByQuestion"));
            chkEmailReport.SetItemChecked(1, GlobalInfo.sysConfig.ReportEmailList.Contains("ReportByVoter"));
            chkEmailReport.SetItemChecked(2, GlobalInfo.sysConfig.ReportEmailList.Contains("ReportByScore"));

            #endregion

            this.chkToolBar.Checked = GlobalInfo.sysConfig.ShowToolBar;

            this.chkShowVoteStatus.Checked = GlobalInfo.sysConfig.ShowVoteStatus;

            //声音文件
            this.lvwSound.Items[0].SubItems.Add(GlobalInfo.sysConfig.BackgSoundPath);
            this.lvwSound.Items[1].SubItems.Add(GlobalInfo.sysConfig.PressSoundPath);

            this.lvwSound.Items[0].Checked = GlobalInfo.sysConfig.BackgSoundEnabled;
            this.lvwSound.Items[1].Checked = GlobalInfo.sysConfig.PressSoundEnabled;

            // InitSound is given this form. The two preview sounds are loaded only when it reports
            // success, and the "Vote" preview gets the extra argument 20.
            DXSound = new GeneralLib.PLSound();

            // This matches the administrator check in UpdateLoadType.
            this.gbAddinType.Enabled = PublicFunction.IsAdministrator();

            rbAuto.Checked = GlobalInfo.sysConfig.AddType == 0 ? true : false;
            rbShotcut.Checked = GlobalInfo.sysConfig.AddType != 0 ? true : false;

            if (DXSound != null)
            {
                if (DXSound.InitSound(this))
                {
                    //加载声音
                    string filePath = GlobalInfo.SOUND_DIR + GlobalInfo.sysConfig.BackgSoundPath;
                    DXSound.LoadSound("Back", filePath);

                    filePath = GlobalInfo.SOUND_DIR + GlobalInfo.sysConfig.PressSoundPath;
                    DXSound.LoadSound("Vote", filePath, 20);
                }
            }

            // Runs last, so the Set All combos show their first entry and the grpSet combos start
            // with no selection. Their slide-wide handlers therefore act only after the user picks
            // an item.
            LoadGlobalDefaul();

            // For oem3eAnalyzer the load-mode group and its note are hidden even for
            // administrators.
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oem3eAnalyzer:
                    this.gbAddinType.Visible = false;
                    this.lblInfo.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 打开声音文件
        /// </summary>
        /// <returns></returns>
        public static string OpenSoundFile()
        {
            // Returns the full chosen path, or "" when the dialog is cancelled. Callers test for
            // the empty result.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "(*.wav;*.mp3;*.wma)|*.wav;*.mp3;*.wma";
            openFileDialog1.InitialDirectory = GlobalInfo.SOUND_DIR;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return openFileDialog1.FileName;
            }
            return "";
        }

        /// <summary>
        /// 打开声音文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSoundBrowse_Click(object sender, EventArgs e)
        {
            // Copies the chosen file into SOUND_DIR unless a file with that name is already there,
            // in which case the existing file is kept. The row then shows only the name, and the
            // preview under "Back" or "Vote" is reloaded from SOUND_DIR. Picking C:\x\ding.wav,
            // for example, gives SOUND_DIR + "ding.wav" and the row text "ding.wav". With no row
            // selected, SelectedItems[0] throws after the copy and the empty catch leaves the list
            // unchanged.
            try
            {
                string filePath = OpenSoundFile();
                if (filePath.Length < 1)
                    return;
                FileInfo fi = new FileInfo(filePath);
                if (!fi.Exists)
                    return;

                //复制的新的文件夹目录下。
                string fileName = fi.Name;
                string tarFileName = GlobalInfo.SOUND_DIR + fileName;
                FileInfo tarfi = new FileInfo(tarFileName);
                if (!tarfi.Exists)
                    fi.CopyTo(tarFileName);

                if (DXSound == null) return;

                filePath = GlobalInfo.SOUND_DIR + fileName;
                string flag = "";
                this.lvwSound.SelectedItems[0].SubItems[1].Text = fileName;
                if (this.lvwSound.SelectedItems[0].Index == 0) flag = "Back";
                if (this.lvwSound.SelectedItems[0].Index == 1) flag = "Vote";
                DXSound.RemoveSound(flag);
                DXSound.LoadSound(flag, filePath);
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Row 0, the background sound, loops; row 1, the key-press sound, plays once. With no row
        /// selected the exception from SelectedItems[0] is swallowed.
        /// </summary>
        private void btnSoundPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (DXSound == null)
                    return;
                string flag = "";
                bool isLoop = false;
                if (this.lvwSound.SelectedItems[0].Index == 0)
                {
                    flag = "Back";
                    isLoop = true;
                }

                if (this.lvwSound.SelectedItems[0].Index == 1)
                    flag = "Vote";

                if (isLoop)
                    DXSound.PlayLoop(flag);
                else
                    DXSound.Play(flag);
            }
            catch { }
        }

        /// <summary>
        /// Stops only the sound for the selected row.
        /// </summary>
        private void btnSoundStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (DXSound == null)
                    return;
                string flag = "";
                if (this.lvwSound.SelectedItems[0].Index == 0)
                    flag = "Back";
                if (this.lvwSound.SelectedItems[0].Index == 1)
                    flag = "Vote";

                DXSound.Stop(flag);
            }
            catch
            {
            }
        }

        /// <summary>
        /// OK and Cancel both end in Close, so any preview still playing is stopped either way.
        /// This relies on Load having created DXSound.
        /// </summary>
        private void FrmSystemSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            DXSound.Stop("Back");
            DXSound.Stop("Vote");
        }

        private void btnChartSet_Click(object sender, EventArgs e)
        {
        }

        private void tpgSetAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by btnChartColor and btnChartColorOpt. It opens FrmAllChartSet modally, and no
        /// result is read back here.
        /// </summary>
        private void btnChartColor_Click(object sender, EventArgs e)
        {
            FrmAllChartSet frm = new FrmAllChartSet();
            frm.ShowDialog();
        }

        /// <summary>
        /// Puts the first entry into every Set All combo. The grpSet combos are left without a
        /// selection so that no slide-wide handler runs during Load.
        /// </summary>
        private void LoadGlobalDefaul()
        {
            this.cboNameMode.SelectedIndex = 0;

            this.cboModifyMode.SelectedIndex = 0;
            this.cboOptionMode.SelectedIndex = 0;

            this.cboChartLabel.SelectedIndex = 0;
            this.cboChartType.SelectedIndex = 0;
            this.cboChartShow.SelectedIndex = 0;
            this.cboChartRate.SelectedIndex = 0;
            this.cboShowType.SelectedIndex = 0;

            this.cboModifyModeOpt.SelectedIndex = -1;
            this.cboOptionModeOpt.SelectedIndex = -1;

            this.cboChartRateOpt.SelectedIndex = -1;
            this.cboChartShowOpt.SelectedIndex = -1;
        }

        /// <summary>
        /// Each of the nine Set All checkboxes follows this pattern. It enables its combo(s) and
        /// adds 1 to chkNum when checked or subtracts 1 when cleared, and btnSetAll stays enabled
        /// while chkNum &gt; 0. All start unchecked, so chkNum equals the number checked: check two
        /// and clear one, and it is 1 with the button enabled.
        /// </summary>
        private void chkNameMode_CheckedChanged(object sender, System.EventArgs e)
        {
            cboNameMode.Enabled = chkNameMode.Checked;

            this.chkNum += (chkNameMode.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        private void chkModifyMode_CheckedChanged(object sender, System.EventArgs e)
        {
            cboModifyMode.Enabled = chkModifyMode.Checked;

            this.chkNum += (chkModifyMode.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        private void chkOptionMode_CheckedChanged(object sender, System.EventArgs e)
        {
            cboOptionMode.Enabled = chkOptionMode.Checked;

            this.chkNum += (chkOptionMode.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        private void chkChartType_CheckedChanged(object sender, System.EventArgs e)
        {
            cboChartType.Enabled = chkChartType.Checked;

            this.chkNum += (chkChartType.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        private void chkLableType_CheckedChanged(object sender, System.EventArgs e)
        {
            cboChartLabel.Enabled = chkLableType.Checked;

            this.chkNum += (chkLableType.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        private void chkChartShow_CheckedChanged(object sender, System.EventArgs e)
        {
            cboChartShow.Enabled = chkChartShow.Checked;

            this.chkNum += (chkChartShow.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        private void chkCharRate_CheckedChanged(object sender, System.EventArgs e)
        {
            cboChartRate.Enabled = chkCharRate.Checked;

            this.chkNum += (chkCharRate.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        private void chk3DShow_CheckedChanged(object sender, System.EventArgs e)
        {
            cboShowType.Enabled = chk3DShow.Checked;

            this.chkNum += (chk3DShow.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        /// <summary>
        /// Applies every checked Set All option to each slide of the active presentation. One
        /// TagSet is rebound to each slide's tags, and the config store is written with the same
        /// value once per slide. Chart options apply to every slide. Modify mode, option format and
        /// naming apply only to slides not yet answered. A slide is redrawn only when an option set
        /// initChart.
        /// </summary>
        private void GlobalParamentSet()
        {
            UcChartPara.IsGlobalSet = true;
            TagSet tagSet = new TagSet();
            foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = slide.Tags;
                // The response type decides only whether the option format applies to this slide.
                ResponseType type = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                bool isResponsed = tagSet.GetValue(TagKey.Slide_IsResponsed).ToBoolean;

                // Display timing, modify mode and naming change only tags. They never set this
                // flag, so they do not redraw the slide.
                bool initChart = false;

                #region Chart

                // 显示时机
                if (chkChartShow.Checked)
                {
                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartShow", ((GeneralLib.ComboItem)(cboChartShow.Items[cboChartShow.SelectedIndex])).EnumValue);
                    tagSet.SetValue(TagKey.ChartPara_ShowTime, ((GeneralLib.ComboItem)(cboChartShow.Items[cboChartShow.SelectedIndex])).EnumValue);
                }

                // 标签样式
                if (chkLableType.Checked)
                {
                    // The chart position is saved into the tags before each chart change so that
                    // the redraw keeps the chart where it was.
                    PPTOper.SaveChartPosition(slide, tagSet);
                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartDataFormat", ((GeneralLib.ComboItem)(cboChartLabel.Items[cboChartLabel.SelectedIndex])).EnumValue);
                    tagSet.SetValue(TagKey.ChartPara_DataFormat, ((GeneralLib.ComboItem)(cboChartLabel.Items[cboChartLabel.SelectedIndex])).EnumValue);
                    initChart = true;
                }

                // 图表样式
                if (chkChartType.Checked)
                {
                    PPTOper.SaveChartPosition(slide, tagSet);
                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartType", ((GeneralLib.ComboItem)(cboChartType.Items[cboChartType.SelectedIndex])).EnumValue);
                    tagSet.SetValue(TagKey.ChartPara_Type, ((GeneralLib.ComboItem)(cboChartType.Items[cboChartType.SelectedIndex])).EnumValue);
                    initChart = true;
                }

                // 比率统计图
                if (chkCharRate.Checked)
                {
                    PPTOper.SaveChartPosition(slide, tagSet);

                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartRate", ((GeneralLib.ComboItem)(cboChartRate.Items[cboChartRate.SelectedIndex])).EnumValue);
                    tagSet.SetValue(TagKey.ChartPara_DataPercentBase, ((GeneralLib.ComboItem)(cboChartRate.Items[cboChartRate.SelectedIndex])).EnumValue);
                    initChart = true;
                }

                // 小数位数
                if (chkDec.Checked)
                {
                    PPTOper.SaveChartPosition(slide, tagSet);

                    // Each decimal combo is applied only when it has a selection. Its index equals
                    // the number of decimal places, because the items are "0" through "4".
                    if (cobNumberDec.SelectedIndex != -1)
                    {
                        GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartNumberDec", cobNumberDec.SelectedIndex);
                        tagSet.SetValue(TagKey.ChartPara_NumberDec, cobNumberDec.SelectedIndex);
                    }
                    if (cobPercentDec.SelectedIndex != -1)
                    {
                        GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartPersentDec", cobPercentDec.SelectedIndex);
                        tagSet.SetValue(TagKey.ChartPara_PercentDec, cobPercentDec.SelectedIndex);
                    }
                    initChart = true;
                }

                if (chk3DShow.Checked)
                {
                    // 转换2D、3D图形时，设置ARSPPT.CountChange = false;
                    // 避免 ApplicationClass_WindowSelectionChange 方法继续修改tagSet值，导致条形图整体移动
                    Globals.TorteNixARSAddIn.PPTEdit.CountChange = false;

                    // Index 1 is the "3D显示" entry.
                    bool show3D = (cboShowType.SelectedIndex == 1);
                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartIs3D", show3D);

                    // The stored tag uses 1 for 3D. When the slide already has the requested mode,
                    // nothing changes and no redraw is triggered.
                    bool oldShow3D = (Convert.ToInt32(tagSet.GetValue(TagKey.ChartPara_Show3D).Value) == 1);
                    if (oldShow3D != show3D)
                    {
                        tagSet.SetValue(TagKey.ChartPara_Show3D, (show3D ? 1 : 0));

                        // 保存图表位置信息，不然3D模式左移了15，而保存起来还是这个2D模式左移后的位置
                        PPTOper.SaveChartPosition(slide, tagSet);

                        float left = tagSet.GetValue(TagKey.Picture_Left_Bar).ToFloat;
                        float top = tagSet.GetValue(TagKey.Picture_Top_Bar).ToFloat;

                        // Switching to 3D moves the bar picture 15 left and 10 up, and switching
                        // back to 2D moves it by the same amounts the other way. A bar at left 100
                        // and top 50 becomes 85 and 40 in 3D, and returns to 100 and 50 in 2D.
                        if (show3D)
                        {
                            if (left >= 15)
                                tagSet.SetValue(TagKey.Picture_Left_Bar, (left >= 15 ? (left - 15) : 0));
                            if (top >= 10)
                                tagSet.SetValue(TagKey.Picture_Top_Bar, (top >= 10 ? (top - 10) : 0));
                        }
                        else
                        {
                            if (left > 0)
                                tagSet.SetValue(TagKey.Picture_Left_Bar, (left + 15));
                            if (top > 0)
                                tagSet.SetValue(TagKey.Picture_Top_Bar, (top + 10));
                        }

                        initChart = true;
                    }
                }
                #endregion

                // 已反馈过的幻灯片不允许修改
                if (!isResponsed)
                {
                    // 修改模式
                    if (chkModifyMode.Checked)
                    {
                        // The stored value is the combo index: 0 for "允许修改" and 1 for "不允许修改".
                        GlobalInfo.sysConfig.WriteSysConfig("KeypadSet", "ModifyMode", cboModifyMode.SelectedIndex);
                        tagSet.SetValue(TagKey.KeypadPara_ModifyMode, cboModifyMode.SelectedIndex);
                    }

                    if (chkOptionMode.Checked)
                    {
                        // Only these five response types take an option format. On other slides
                        // both the tag and the config write are skipped.
                        switch (type)
                        {
                            case ResponseType.Group:
                            case ResponseType.Choice:
                            case ResponseType.Judge:
                            case ResponseType.Vote:
                            case ResponseType.Grade:
                                GlobalInfo.sysConfig.WriteSysConfig("KeypadSet", "OptionMode", cboOptionMode.SelectedIndex);
                                tagSet.SetValue(TagKey.KeypadPara_OptionMode, cboOptionMode.SelectedIndex);

                                // 同页面选项的格式
                                Microsoft.Office.Interop.PowerPoint.Shape txtOption = PPTOper.GetOptionTextLinkShape(slide);
                                // Index 1 is "ABCD", and the linked option text shape on the slide
                                // is reformatted to match.
                                bool isABCD = (cboOptionMode.SelectedIndex == 1);
                                PPTOper.SetShapeOptionFormat(txtOption, isABCD);
                                initChart = true;
                                break;
                        }
                    }

                    // 不占名方式
                    if (chkNameMode.Checked)
                    {
                        // The index is inverted before storing: index 0 ("记名") writes 1 and index
                        // 1 writes 0, in both the config and the slide tag.
                        GlobalInfo.sysConfig.WriteSysConfig("VoteSet", "NameMode", cboNameMode.SelectedIndex == 0 ? 1 : 0);
                        tagSet.SetValue(TagKey.KeypadPara_AnoymousMode, (cboNameMode.SelectedIndex == 0 ? 1 : 0));
                    }
                }

                // InitChart redraws the chart from the tags just changed for this slide.
                if (initChart)
                    Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, slide, false);
            }

            // Listeners are notified before IsGlobalSet is cleared and before the confirmation box
            // appears.
            if (GlobalSetChangeEvent != null)
                GlobalSetChangeEvent();

            UcChartPara.IsGlobalSet = false;

            // The message and caption come from the language file, with Chinese defaults.
            MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "GlobalSetSucceed", "设置成功"), GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Prompt", "提示"));
        }

        private void btnSetAll_Click(object sender, EventArgs e)
        {
            //开始设置
            GlobalParamentSet();
        }

        /// <summary>
        /// Applies as soon as the selection changes, with no OK needed. It writes the selected
        /// ComboItem's EnumValue to the config and to every slide, answered or not, and redraws
        /// every slide's chart.
        /// </summary>
        private void cboCharRateOpt_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcChartPara.IsGlobalSet = true;
            TagSet tagSet = new TagSet();
            foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = slide.Tags;
                ResponseType type = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                bool isResponsed = tagSet.GetValue(TagKey.Slide_IsResponsed).ToBoolean;

                #region Chart

                // 比率统计图
                {
                    PPTOper.SaveChartPosition(slide, tagSet);

                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartRate", ((GeneralLib.ComboItem)(cboChartRateOpt.Items[cboChartRateOpt.SelectedIndex])).EnumValue);
                    tagSet.SetValue(TagKey.ChartPara_DataPercentBase, ((GeneralLib.ComboItem)(cboChartRateOpt.Items[cboChartRateOpt.SelectedIndex])).EnumValue);
                    Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, slide, false);
                }
                #endregion

            }
            if (GlobalSetChangeEvent != null)
                GlobalSetChangeEvent();
            UcChartPara.IsGlobalSet = false;
        }

        /// <summary>
        /// Writes the modify mode right away, to unanswered slides only. Only tags change, so no
        /// chart is redrawn.
        /// </summary>
        private void cboModifyModeOpt_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcChartPara.IsGlobalSet = true;
            TagSet tagSet = new TagSet();
            foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = slide.Tags;
                ResponseType type = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                bool isResponsed = tagSet.GetValue(TagKey.Slide_IsResponsed).ToBoolean;

                // 已反馈过的幻灯片不允许修改

                // 修改模式
                if (!isResponsed)
                {
                    GlobalInfo.sysConfig.WriteSysConfig("KeypadSet", "ModifyMode", cboModifyModeOpt.SelectedIndex);
                    tagSet.SetValue(TagKey.KeypadPara_ModifyMode, cboModifyModeOpt.SelectedIndex);
                }
            }
            if (GlobalSetChangeEvent != null)
                GlobalSetChangeEvent();
            UcChartPara.IsGlobalSet = false;
        }

        /// <summary>
        /// Uses the same five-type filter as GlobalParamentSet and reformats each matching slide's
        /// option text. Answered slides are left as they are and no chart is redrawn.
        /// </summary>
        private void cboOptionModeOpt_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcChartPara.IsGlobalSet = true;
            TagSet tagSet = new TagSet();
            foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = slide.Tags;
                ResponseType type = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                bool isResponsed = tagSet.GetValue(TagKey.Slide_IsResponsed).ToBoolean;

                // 已反馈过的幻灯片不允许修改
                if (!isResponsed)
                {
                    switch (type)
                    {
                        case ResponseType.Group:
                        case ResponseType.Choice:
                        case ResponseType.Judge:
                        case ResponseType.Vote:
                        case ResponseType.Grade:
                            GlobalInfo.sysConfig.WriteSysConfig("KeypadSet", "OptionMode", cboOptionModeOpt.SelectedIndex);
                            tagSet.SetValue(TagKey.KeypadPara_OptionMode, cboOptionModeOpt.SelectedIndex);

                            // 同页面选项的格式
                            Microsoft.Office.Interop.PowerPoint.Shape txtOption = PPTOper.GetOptionTextLinkShape(slide);
                            bool isABCD = (cboOptionModeOpt.SelectedIndex == 1);
                            PPTOper.SetShapeOptionFormat(txtOption, isABCD);
                            break;
                    }
                }
            }
            if (GlobalSetChangeEvent != null)
                GlobalSetChangeEvent();
            UcChartPara.IsGlobalSet = false;
        }

        /// <summary>
        /// Writes the selected display timing to the config and to every unanswered slide. Only
        /// tags change.
        /// </summary>
        private void cboChartShowOpt_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcChartPara.IsGlobalSet = true;
            TagSet tagSet = new TagSet();
            foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = slide.Tags;
                ResponseType type = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                bool isResponsed = tagSet.GetValue(TagKey.Slide_IsResponsed).ToBoolean;

                // 已反馈过的幻灯片不允许修改
                if (!isResponsed)
                {
                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartShow", ((GeneralLib.ComboItem)(cboChartShowOpt.Items[cboChartShowOpt.SelectedIndex])).EnumValue);
                    tagSet.SetValue(TagKey.ChartPara_ShowTime, ((GeneralLib.ComboItem)(cboChartShowOpt.Items[cboChartShowOpt.SelectedIndex])).EnumValue);
                }
            }
            if (GlobalSetChangeEvent != null)
                GlobalSetChangeEvent();
            UcChartPara.IsGlobalSet = false;
        }

        /// <summary>
        /// Enables both decimal combos together and updates chkNum the same way as the other Set
        /// All checkboxes.
        /// </summary>
        private void chkDec_CheckedChanged(object sender, EventArgs e)
        {
            cboModifyMode.Enabled = chkModifyMode.Checked;

            this.cobNumberDec.Enabled = chkDec.Checked;
            this.cobPercentDec.Enabled = chkDec.Checked;

            this.chkNum += (chkDec.Checked) ? 1 : -1;
            this.btnSetAll.Enabled = this.chkNum > 0;
        }

        /// <summary>
        /// Runs on every change of this combo, including picks made on the Set All tab. It writes
        /// the index as the number of decimal places straight to every unanswered slide, without
        /// waiting for btnSetAll; picking "2" stores 2.
        /// </summary>
        private void cobNumberDec_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcChartPara.IsGlobalSet = true;
            TagSet tagSet = new TagSet();
            foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = slide.Tags;
                ResponseType type = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                bool isResponsed = tagSet.GetValue(TagKey.Slide_IsResponsed).ToBoolean;

                #region Chart

                // 已反馈过的幻灯片不允许修改
                if (!isResponsed)
                {
                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartNumberDec", cobNumberDec.SelectedIndex);
                    tagSet.SetValue(TagKey.ChartPara_NumberDec, cobNumberDec.SelectedIndex);
                }
                #endregion
            }
            if (GlobalSetChangeEvent != null)
                GlobalSetChangeEvent();
            UcChartPara.IsGlobalSet = false;
        }

        /// <summary>
        /// Same as the number-decimal handler, but for the percentage decimal tag and the
        /// "ChartPersentDec" key.
        /// </summary>
        private void cobPercentDec_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcChartPara.IsGlobalSet = true;
            TagSet tagSet = new TagSet();
            foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = slide.Tags;
                ResponseType type = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                bool isResponsed = tagSet.GetValue(TagKey.Slide_IsResponsed).ToBoolean;

                #region Chart

                // 已反馈过的幻灯片不允许修改
                if (!isResponsed)
                {

                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartPersentDec", cobPercentDec.SelectedIndex);
                    tagSet.SetValue(TagKey.ChartPara_PercentDec, cobPercentDec.SelectedIndex);
                }
                #endregion
            }
            if (GlobalSetChangeEvent != null)
                GlobalSetChangeEvent();
            UcChartPara.IsGlobalSet = false;
        }

        /// <summary>
        /// Shared by the correct and wrong preview boxes through sender. The dialog starts at the
        /// box's colour, so cancelling assigns the same colour back. The choice is stored only when
        /// OK is clicked.
        /// </summary>
        private void picColorSet_Click(object sender, EventArgs e)
        {
            try
            {
                PictureBox pic = sender as PictureBox;

                ColorDialog clRsult = new ColorDialog();
                clRsult.Color = pic.BackColor;

                clRsult.ShowDialog();
                pic.BackColor = clRsult.Color;
            }
            catch { }
        }

        /// <summary>
        /// The colour boxes can be edited only while the option is checked.
        /// </summary>
        private void chkColorCW_CheckedChanged(object sender, EventArgs e)
        {
            this.grbColorCW.Enabled = chkColorCW.Checked;
        }

        /// <summary>
        /// Unlike the other options, the chosen path is stored at once, so Cancel does not undo it.
        /// The full path of the picked file is kept; the file is not copied.
        /// </summary>
        private void btnSetPicSBarVoting_Click(object sender, EventArgs e)
        {
            string filePath = OpenPngFile();
            if (filePath.Length < 1)
                return;

            GlobalInfo.sysConfig.FrmVoteBarSmall_PngVoting = filePath;
            GlobalInfo.sysConfig.WriteSysConfig("System", "FrmVoteBarSmall_PngVoting", GlobalInfo.sysConfig.FrmVoteBarSmall_PngVoting);

            ShowPicSBar(picSBarVoting, true);
        }

        /// <summary>
        /// Same as the voting picture, for the stopped-state image.
        /// </summary>
        private void btnSetPicSBarStop_Click(object sender, EventArgs e)
        {
            string filePath = OpenPngFile();
            if (filePath.Length < 1)
                return;

            GlobalInfo.sysConfig.FrmVoteBarSmall_PngStop = filePath;
            GlobalInfo.sysConfig.WriteSysConfig("System", "FrmVoteBarSmall_PngStop", GlobalInfo.sysConfig.FrmVoteBarSmall_PngStop);

            ShowPicSBar(picSBarStop, false);
        }

        public static string OpenPngFile()
        {
            // Returns the full chosen PNG path, or "" on cancel. The dialog starts in the bundled
            // vote-bar image folder.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "(*.png)|*.png";
            openFileDialog1.InitialDirectory = GlobalInfo.APP_DIR + "\\Resources\\Image\\VoteBar\\";

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return openFileDialog1.FileName;
            }
            return "";
        }

        /// <summary>
        /// Falls back to the bundled Voting.png or Stop.png when the configured path does not
        /// exist, including when it is empty. The old image is disposed only after the new one is
        /// assigned, so the box never shows a disposed image. If loading throws, the old image
        /// stays and the error is swallowed.
        /// </summary>
        private void ShowPicSBar(PictureBox pic, bool isVoting)
        {
            string filePath = "";
            if (isVoting)
            {
                filePath = GlobalInfo.sysConfig.FrmVoteBarSmall_PngVoting;
                if (!System.IO.File.Exists(filePath))
                    filePath = GlobalInfo.APP_DIR + "\\Resources\\Image\\VoteBar\\Voting.png";
            }
            else
            {
                filePath = GlobalInfo.sysConfig.FrmVoteBarSmall_PngStop;
                if (!System.IO.File.Exists(filePath))
                    filePath = GlobalInfo.APP_DIR + "\\Resources\\Image\\VoteBar\\Stop.png";
            }
            try
            {
                System.Drawing.Image oldImage = pic.Image;
                pic.Image = System.Drawing.Image.FromFile(filePath);
                if (oldImage != null)
                    oldImage.Dispose();
            }
            catch { }
        }
    }
}
