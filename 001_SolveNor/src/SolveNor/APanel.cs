/*
 * Builds the PowerPoint task pane where a slide is given a response type and that type's settings
 * are edited. Load creates one settings panel per combo entry, with single and multiple choice
 * sharing one panel, and records each entry's index, type and language key in lookup tables.
 * ShowData points the shared TagSet at a slide's tags, picks the entry stored there and runs the
 * selection handler with ReadOnlyPPT set, so the pane only shows that slide's settings. A
 * selection made by the user runs with the flag clear and also rewrites the slide: title, layout,
 * option text, chart and result labels. Build flags in GlobalInfo.OEMLogo add or drop entries,
 * which shifts every later index, so indexes are read back at registration time instead of being
 * fixed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using System.Collections.Generic;
using System.Linq;
using GeneralLib;
using System.Drawing;

namespace SolveNor
{
    public partial class APanel : UserControl
    {

        /// <summary>
        /// Combo index of the last selection the change handler fully applied. A cancelled
        /// option-text dialog puts the combo back on it, and the language refresh reselects it
        /// after rebuilding the items.
        /// </summary>
        int oldTypeIndex = 0;
        /// <summary>
        /// True only while the language refresh rebuilds the items, so the selection changes it
        /// causes neither rewrite the slide nor reload the chart settings.
        /// </summary>
        bool readOnly = false;
        /// <summary>
        /// Slide last passed to ShowData, or null. The change handler reads the earlier option text
        /// from it and deletes leftover shapes on it.
        /// </summary>
        Slide SlideEdit = null;
        /// <summary>
        /// Tag accessor taken from the add-in's editor in Load and given to every panel and to
        /// ucChartPara. When ShowData points its Tags at another slide, every panel reads and
        /// writes that slide.
        /// </summary>
        TagSet TagSet = null;
        PanelSlide PanelSlide = null;
        PanelSignIn PanelSignIn = null;
        PanelGroup PanelGroup = null;
        PanelChoise PanelChoise = null;
        PanelJudge PanelJudge = null;
        PanelOrder PanelOrder = null;
        PanelNumber PanelNumber = null;
        /// <summary>
        /// Second PanelNumber, built with true, for the Text type; it is only created in the
        /// TorteNix build.
        /// </summary>
        PanelNumber PanelText = null;
        PanelVote PanelVote = null;
        PanelGrade PanelGrade = null;
        PanelScore PanelScore = null;
        PanelPoll PanelPoll = null;
        /// <summary>
        /// The three rank panels are one class built with the flag pairs (false,false),
        /// (true,false) and (true,true) for voter, group and group MVP ranking.
        /// </summary>
        PanelRankChart PanelRankChart = null;
        PanelRankChart PanelRankGroupChart = null;
        PanelSlideCompChart PanelSlideCompChart = null;
        PanelRankChart PanelRankMVP = null;
        PanelCurve PanelCurve = null;
        PanelOperator PanelOperator = null;
        /// <summary>
        /// Combo indexes of the single choice, multiple choice and order entries, read right after
        /// each is added. They are -1 until Load runs and differ between builds because optional
        /// entries come before them.
        /// </summary>
        int IndexChoiseSingle = -1;
        int IndexChoiseMulti = -1;
        int IndexOrder = -1;
        /// <summary>
        /// One-shot timer whose Tag carries the width tmrResize_Tick gives the task panes.
        /// </summary>
        Timer tmrResize = null;

        /// <summary>
        /// Panels in combo order, keyed by the index as a string. Reading it with an int gives the
        /// entry at that position, so DicPanel[i] is the panel of item i. PanelChoise is stored
        /// twice, under the single and the multiple choice index.
        /// </summary>
        System.Collections.Specialized.OrderedDictionary DicPanel = new System.Collections.Specialized.OrderedDictionary();
        /// <summary>
        /// Response type of each combo index.
        /// </summary>
        Dictionary<int, ResponseType> DicType = new Dictionary<int, ResponseType>();
        /// <summary>
        /// Enum name to the first index registered for it. The second Choice add is skipped, so
        /// Choice maps to the single choice index and ShowData moves to multiple choice by the
        /// option limit.
        /// </summary>
        Dictionary<string, int> DicTypeCombobox = new Dictionary<string, int>();
        /// <summary>
        /// Language key to title in registration order. The language refresh walks these keys to
        /// rebuild the items and needs them back in the order added, so item i still matches
        /// DicPanel[i].
        /// </summary>
        Dictionary<string, string> DicVoteTypeLanguage = new Dictionary<string, string>();

        /// <summary>
        /// Raised with 0 when an editable slide is switched to order, number, text, poll or score.
        /// </summary>
        public static event OptionModeChangeEventHander OptionModeChangeEvent;
        
        public static event ResizePanelEventHandle ResizePanelEvent;
        public APanel()
        {
            InitializeComponent();
            // Each handler is bound to this instance. The Disposed block removes them with new
            // delegates, which match the earlier ones because delegate equality compares target
            // and method.
            FrmSystemSet.LanguageSetEvent +=new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            PanelChoise.SetChartPanelEvent += new SetChartPanelEventHandle(PanelChoise_SetChartPanelEvent);
            SolveNor.PanelJudge.SetPanelChartEvent += new SetPanelChartEventHander(PanelJudge_SetPanelChartEvent);
            rbTorteNixARS.HidePanelEvent += new HidePanelEventHander(rbTorteNixARS_HidePanelEvent);
            // Static events: released when the control is destroyed.
            Disposed += delegate
            {
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
                PanelChoise.SetChartPanelEvent -= new SetChartPanelEventHandle(PanelChoise_SetChartPanelEvent);
                SolveNor.PanelJudge.SetPanelChartEvent -= new SetPanelChartEventHander(PanelJudge_SetPanelChartEvent);
                rbTorteNixARS.HidePanelEvent -= new HidePanelEventHander(rbTorteNixARS_HidePanelEvent);
            };
        }

        /// <summary>
        /// Raised by a judge panel after its content changes size: the panel is trimmed to the
        /// bottom of its keypad settings and the chart settings move right under it, with no gap,
        /// unlike the 6-pixel gap used elsewhere.
        /// </summary>
        void PanelJudge_SetPanelChartEvent(UserControl panelShow)
        {
            PanelJudge judge = (PanelJudge)panelShow;
            judge.Height = judge.ucKeypadPara.Bottom;
            ucChartPara.Top = judge.Bottom;
        }

        /// <summary>
        /// Same as the judge handler for the choice panel. Both are static events, so the panel to
        /// measure arrives as the argument.
        /// </summary>
        void PanelChoise_SetChartPanelEvent(UserControl panelShow)
        {
            PanelChoise choise = (PanelChoise)panelShow;
            choise.Height = choise.ucKeypadPara.Bottom;
            ucChartPara.Top = choise.Bottom;
        }

        /// <summary>
        /// Control.Update repaints any invalidated area at once. The change handler calls this
        /// first so the pane redraws before the slower slide work starts.
        /// </summary>
        void rbTorteNixARS_HidePanelEvent()
        {
            this.Update();
        }

        /// <summary>
        /// Lets the vote bar enable or disable the type combo; the panels themselves are left as
        /// they are.
        /// </summary>
        void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            cboVoteType.Enabled = enabled;
        }

        /// <summary>
        /// Rebuilds the combo titles in the current language without touching the slide. readOnly
        /// and ReadOnlyPPT are forced true so the reselection at the end runs the change handler in
        /// display mode, then both are restored.
        /// </summary>
        private void FrmSystemSet_LanguageSetEvent()
        {
            readOnly = true;
            bool oldRead = TagSet.ReadOnlyPPT;
            TagSet.ReadOnlyPPT = true;
            oldTypeIndex = cboVoteType.SelectedIndex;
            lblInfo.Text = GlobalInfo.SysLanguage.LPT.ReadString("APanel", "lblInfo", "未选中任何幻灯片");
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            // Every item is read from the APanel section in registration order. An entry whose key
            // is missing there gets an empty title for now; the optional and rank entries are
            // overwritten below.
            cboVoteType.Items.Clear();
            string[] keySet = DicVoteTypeLanguage.Keys.ToArray();
            for (int i = 0; i < DicVoteTypeLanguage.Count; i++)
            {
                string str = GlobalInfo.SysLanguage.LPT.ReadString("APanel", keySet[i], "");
                cboVoteType.Items.Add(str);
            }
            // Index of the first rank entry. Default build: Slide 0, Sign-In 1, Group 2, single 3,
            // multi 4, Judge 5, Order 6, Number 7, Vote 8, Grade 9, Score 10, Poll 11, so voter
            // ranking is 12. Each optional entry a build adds before it moves it up one.
            int n = 12;
            // The oemsytaNex build has no Judge or Grade entry, so its first ranking entry is two
            // lower.
            if (GlobalInfo.OEMLogo == OEMLogos.oemsytaNex) n -= 2;
            if (GlobalInfo.OEMLogo == OEMLogos.oemDradeTor)
            {
                n++;
                // The operator entry sits right after Slide, at position 1. Like the ranking
                // entries below, its text comes from the rbTorteNixARS section, which the loop
                // above does not read.
                cboVoteType.Items[1] = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOperatorSlide", "操作员幻灯片");
            }
            // In the TorteNix build Text follows Number at 7, so Text is item 8 and the rank
            // entries start at 13.
            if (GlobalInfo.OEMLogo == OEMLogos.TorteNix)
            {
                n++;
                cboVoteType.Items[8] = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnText", "文本");
            }
            // The four entries from n on are, in registration order, voter rank, group rank, group
            // MVP rank and comparison analysis.
            cboVoteType.Items[n] = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankVoter", "人员排行");
            cboVoteType.Items[n + 1] = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankGroup", "分组排行");
            cboVoteType.Items[n + 2] = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankChartGroupMVP", "团队最佳个人排行");
            cboVoteType.Items[n + 3] = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSlideCompChart", "对比分析");

            cboVoteType.SelectedIndex = oldTypeIndex;
            readOnly = false;
            TagSet.ReadOnlyPPT = oldRead;
        }

        /// <summary>
        /// Layout width, never under 380: a 300-pixel control lays out as 380 wide, a 450-pixel one
        /// as 450.
        /// </summary>
        public int EditPanelWidth
        {
            get
            {
                int panelWidth = 380;
                if (this.Width > panelWidth) panelWidth = this.Width;
                return panelWidth;
            }
        }

        /// <summary>
        /// AddPanel gives each new entry the current item count as its index, so the order of the
        /// AddPanel calls below fixes the combo order and every index kept in the lookup tables.
        /// </summary>
        private void UcEditPanel_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            TimerCount tTemp = new TimerCount();
            tTemp.StartCount();
            TagSet = Globals.TorteNixARSAddIn.PPTEdit.TagSet;
            DicPanel.Clear();
            cboVoteType.Items.Clear();

            // AutoScroll stays off while the panels are added and comes back on once all are
            // placed; the same off and on pair surrounds each layout or LoadData call in this
            // control.
            AutoScroll = false;
            PanelSlide = new PanelSlide();
            AddPanel(PanelSlide, ResponseType.Slide, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_0", "普通幻灯片 Normal Slide"), "cboVoteType_Text_0");
            if (GlobalInfo.OEMLogo == OEMLogos.oemDradeTor)
            {
                PanelOperator = new PanelOperator();
                AddPanel(PanelOperator, ResponseType.OperatorSlide, GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnOperatorSlide", "操作员幻灯片"), "cboVoteType_Text_op");
            }
            PanelSignIn = new PanelSignIn();
            AddPanel(PanelSignIn, ResponseType.SignIn, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_1", "签到 Sign-In"), "cboVoteType_Text_1");
            PanelGroup = new PanelGroup();
            AddPanel(PanelGroup, ResponseType.Group, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_2", "分组 Group"), "cboVoteType_Text_2");
            PanelChoise = new PanelChoise();
            PanelChoise.nudOptionLimit.ValueChanged += new EventHandler(nudChoiseLimit_ValueChanged);
            AddPanel(PanelChoise, ResponseType.Choice, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_3", "单选 Single Choise"), "cboVoteType_Text_3");
            // Read right after the add, so it holds the index just given to single choice whatever
            // entries came before it.
            IndexChoiseSingle = cboVoteType.Items.Count - 1;
            AddPanel(PanelChoise, ResponseType.Choice, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_4", "多选 Multi Choise"), "cboVoteType_Text_4");
            IndexChoiseMulti = cboVoteType.Items.Count - 1;
            // The oemsytaNex build has no judge or grade entry, so every later index moves up.
            if (GlobalInfo.OEMLogo != OEMLogos.oemsytaNex)
            {
                PanelJudge = new PanelJudge();
                AddPanel(PanelJudge, ResponseType.Judge, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_5", "判断 Jugde"), "cboVoteType_Text_5");
            }
            PanelOrder = new PanelOrder();
            AddPanel(PanelOrder, ResponseType.Order, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_6", "排序 Order"), "cboVoteType_Text_6");
            IndexOrder = cboVoteType.Items.Count - 1;
            PanelNumber = new PanelNumber();
            AddPanel(PanelNumber, ResponseType.Number, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_7", "数字 Number"), "cboVoteType_Text_7");
            if (GlobalInfo.OEMLogo == OEMLogos.TorteNix)
            {
                PanelText = new PanelNumber(true);
                AddPanel(PanelText, ResponseType.Text, GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnText", "文本 Text"), "cboVoteType_Text_15");
            }
            PanelVote = new PanelVote();
            AddPanel(PanelVote, ResponseType.Vote, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_8", "表决 Vote"), "cboVoteType_Text_8");
            if (GlobalInfo.OEMLogo != OEMLogos.oemsytaNex)
            {
                PanelGrade = new PanelGrade();
                AddPanel(PanelGrade, ResponseType.Grade, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_9", "评议 Grade"), "cboVoteType_Text_9");
            }
            PanelScore = new PanelScore();
            AddPanel(PanelScore, ResponseType.Score, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_10", "评分 Score"), "cboVoteType_Text_10");
            PanelPoll = new PanelPoll();
            AddPanel(PanelPoll, ResponseType.Poll, GlobalInfo.SysLanguage.LPT.ReadString("APanel", "cboVoteType_Text_11", "选举 Poll"), "cboVoteType_Text_11");
            PanelRankChart = new PanelRankChart(false, false);
            AddPanel(PanelRankChart, ResponseType.ScoreRankChart, GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankVoter", "人员排行"), "cboVoteType_Text_12");
            PanelRankGroupChart = new PanelRankChart(true, false);
            AddPanel(PanelRankGroupChart, ResponseType.ScoreRankGroupChart, GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankGroup", "分组排行"), "cboVoteType_Text_13");
            PanelRankMVP = new PanelRankChart(true, true);
            AddPanel(PanelRankMVP, ResponseType.ScoreRankGroupMVP, GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankChartGroupMVP", "团队最佳个人排行"), "cboVoteType_Text_16");
            PanelSlideCompChart = new PanelSlideCompChart();
            AddPanel(PanelSlideCompChart, ResponseType.SlideCompChart, GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSlideCompChart", "对比分析"), "cboVoteType_Text_14");

            ucChartPara.TagSet = TagSet;
            // Makes the drop-down tall enough to list every entry: the default build's 16 entries
            // with a 20-pixel combo give 320 pixels.
            if (cboVoteType.Items.Count > 0) cboVoteType.DropDownHeight = cboVoteType.Height * cboVoteType.Items.Count;
            AutoScroll = true;
        }

        private void UcEditPanel_Resize(object sender, EventArgs e)
        {
            SetPannelControlLocation();
        }

        /// <summary>
        /// Lays out the combo, all panels, lblInfo and the chart settings for the current width.
        /// The combo is EditPanelWidth minus 60 and centred, with 15 pixels less room when a
        /// vertical scroll bar shows. Example: a 300-wide control gives EditPanelWidth 380, combo
        /// 320, left (380-320-1)/2 = 29, or (380-15-320)/2 = 22 with a scroll bar.
        /// </summary>
        public void SetPannelControlLocation()
        {
            AutoScroll = false;
            TimerCount tTemp = new TimerCount();
            tTemp.StartCount();
            cboVoteType.Top = 8;
            cboVoteType.Width = this.EditPanelWidth - 60;
            if (VScroll)
            {
                cboVoteType.Left = (EditPanelWidth - 15 - cboVoteType.Width) / 2;
            }
            else
            {
                cboVoteType.Left = (EditPanelWidth - cboVoteType.Width - 1) / 2;
            }

            // Hidden panels are aligned too, so a later switch shows them already in place.
            for (int i = 0; i < DicPanel.Count; i++)
            {
                UserControl control = (UserControl)DicPanel[i];
                control.Left = cboVoteType.Left;
                control.Width = cboVoteType.Width;
            }
            // lblInfo sits one combo height below the combo.
            lblInfo.Top = cboVoteType.Bottom + cboVoteType.Height;
            lblInfo.Left = cboVoteType.Left;
            lblInfo.Width = cboVoteType.Width;

            for (int i = 0; i < Globals.TorteNixARSAddIn.CustomTaskPanes.Count; i++)
            {
                Microsoft.Office.Tools.CustomTaskPane pane = Globals.TorteNixARSAddIn.CustomTaskPanes[i];
                try
                {
                }
                catch (Exception err)
                {
                    SystemLog.WriterLog(err, false, "");
                }
            }

            // Only the shown panel is moved under the combo. The chart settings follow 6 pixels
            // below it once AutoScroll is back on.
            if (PanelShow != null)
            {
                PanelShow.Left = cboVoteType.Left;
                PanelShow.Top = cboVoteType.Bottom + 5;
                SetPosChartPara(PanelShow); 
            }
            AutoScroll = true;
            if (PanelShow != null)
            {
                ucChartPara.Location = new System.Drawing.Point(cboVoteType.Left, PanelShow.Bottom + 6);
                ucChartPara.Width = cboVoteType.Width;
            }
        }

        /// <summary>
        /// Fires once: the timer turns itself off, then gives each of the add-in's custom task
        /// panes the width in its Tag, skipping panes already that wide. The Tag must hold a boxed
        /// int, or the cast throws.
        /// </summary>
        private void tmrResize_Tick(object sender, EventArgs e)
        {
            tmrResize.Enabled = false;
            int width = (int)tmrResize.Tag;
            for (int i = 0; i < Globals.TorteNixARSAddIn.CustomTaskPanes.Count; i++)
            {
                Microsoft.Office.Tools.CustomTaskPane pane = Globals.TorteNixARSAddIn.CustomTaskPanes[i];
                if (pane.Width != width) pane.Width = width;
            }
        }
       
        private void nudChoiseLimit_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Panel chosen by the last selection change that ran to its end; null before the first.
        /// SetPannelControlLocation places it.
        /// </summary>
        public UserControl PanelShow { get; private set; }
        
        /// <summary>
        /// Runs only when a slide's type has changed. It first deletes every shape on SlideEdit
        /// named after a result-label style, then inserts the labels the new type needs into slide,
        /// and last adds the participant counts the system settings ask for.
        /// </summary>
        private void SetResponseLabel(ResponseType respType,Slide slide)
        {
            try
            {
                if (SlideEdit != null)
                {
                    // Walks the 1-based Shapes collection from the end, because deleting a shape
                    // moves every later shape down one place and a forward walk would skip the
                    // shape after each deletion.
                    for (int i = SlideEdit.Shapes.Count; i >= 1; i--)
                    {
                        Microsoft.Office.Interop.PowerPoint.Shape shape = SlideEdit.Shapes[i];
                        string name = shape.Name;
                        // A shape counts as a result label when its name equals the Style of data
                        // tab 0 to 13.
                        for (int j = 0; j <= 13; j++)
                        {
                            DataTabAttributes dta = new DataTabAttributes(j, false);
                            if (name == dta.Style)
                            {
                                shape.Delete();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, false, "");
            }

            // Type-specific labels: sign-in gets due and voted counts, or a text chart in
            // TorteNix; grade gets its mean; score its sum and average; number and text a number
            // rank table; poll a poll rank table; group MVP its table. Group, choice, judge and
            // vote get none here.
            switch (respType)
            {
                case ResponseType.SignIn:
                    // In the TorteNix build, sign-in is shown as a text chart instead of count
                    // labels.
                    if (GlobalInfo.OEMLogo == OEMLogos.TorteNix)
                    {
                        TagSet.SetValue(TagKey.ChartPara_Type, "ctText");
                    }
                    else
                    {
                        PPTOper.MenuInsertDataTab((int)DataLabelType.DUENO, slide);
                        PPTOper.MenuInsertDataTab((int)DataLabelType.VOTENO, slide);   //已表决人数
                    }
                    break;
                case ResponseType.Group:
                case ResponseType.Choice:
                case ResponseType.Judge:
                case ResponseType.Vote:
                    break;
                case ResponseType.Grade:
                    PPTOper.MenuInsertDataTab((int)DataLabelType.VOTEMEAN, slide);
                    break;
                case ResponseType.Score:
                    PPTOper.MenuInsertDataTab((int)DataLabelType.SUMSCORE, slide);   //无效评分
                    PPTOper.MenuInsertDataTab((int)DataLabelType.AVGSCORE, slide);   //有效评分
                    break;
                case ResponseType.Number:
                case ResponseType.Text:
                    PPTOper.InsertTableNumberRank(slide);
                    break;
                case ResponseType.Poll:
                    PPTOper.InsertTablePollRank(slide);
                    break;
                case ResponseType.ScoreRankGroupMVP:
                    PPTOper.ShowTableMVP(slide, true);
                    break;
            }

            // Optional counts, each behind its own system setting: participants, voted and not
            // voted. Sign-in is not listed, so it never gets a second voted-count label from here.
            switch (respType)
            {
                case ResponseType.Group:
                case ResponseType.Choice:
                case ResponseType.Judge:
                case ResponseType.Order:
                case ResponseType.Number:
                case ResponseType.Text:
                case ResponseType.Vote:
                case ResponseType.Grade:
                case ResponseType.Score:
                case ResponseType.Poll:
                    if (GlobalInfo.sysConfig.InsertVoterCount) PPTOper.MenuInsertDataTab((int)DataLabelType.PARTICIPATE, slide);   //人数
                    if (GlobalInfo.sysConfig.InsertVotedCount) PPTOper.MenuInsertDataTab((int)DataLabelType.VOTENO, slide);   //已表决人数
                    if (GlobalInfo.sysConfig.InsertNoVoteCount) PPTOper.MenuInsertDataTab((int)DataLabelType.VOTEMiss, slide);   //未表决人数
                    break;
            }
        }
        /// <summary>
        /// Keeps the user's earlier option text where there is some: each non-empty old entry
        /// replaces the template entry at the same position, extra old entries are dropped and
        /// extra template entries stay. Example: old {"Yes","","No"} and template {"A","B","C","D"}
        /// give {"Yes","B","No","D"}. newAry is changed in place and returned; a null old array
        /// returns the template untouched.
        /// </summary>
        private string[] GetNewOptionText(string[] oldAry, string[] newAry)
        {
            if (oldAry == null) return newAry;
            for (int i = 0; i < newAry.Length; i++)
            {
                if (i >= oldAry.Length) break;
                if (oldAry[i] != "") newAry[i] = oldAry[i];
            }
            return newAry;
        }

        /// <summary>
        /// The one place a type is applied. It reads the slide's old type and option text, writes
        /// the new type tag, lays out and loads the panels, and when the slide is editable also
        /// clears old shapes, sets title, layout and option text, rebuilds the chart and adds
        /// result labels. ReadOnlyPPT and readOnly decide how much of this reaches the slide.
        /// </summary>
        private void cboVoteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            rbTorteNixARS_HidePanelEvent();
            try
            {
                // An empty presentation has no slide to tag, so nothing is done.
                if (Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides.Count == 0)
                {
                    return;
                }
                UserControl panelShow = null;
                ResponseType type = ResponseType.None;
                ResponseType oldType = ResponseType.None;
                string[] oldOptionText = null;
                string panelName = "";
                if (cboVoteType.SelectedIndex >= 0)
                {
                    // oldType and oldOptionText are read before the new type tag is written, so
                    // they describe the slide as it was. oldType decides at the end whether result
                    // labels are rebuilt.
                    type = DicType[cboVoteType.SelectedIndex];
                    panelShow = (UserControl)DicPanel[cboVoteType.SelectedIndex];
                    oldType = EnumName<ResponseType>.GetEnum(TagSet.GetValue(TagKey.ResponseType).Value);
                    oldOptionText = PPTOper.GetOptionTextBySlide(SlideEdit);

                    // The panel's Tag holds the enum name set in AddPanel, so both choice entries
                    // write the same name; single versus multiple lives only in
                    // Choice_OptionLimit.
                    TagSet.SetValue(TagKey.ResponseType, panelShow.Tag.ToString());
                    panelName = panelShow.Name;
                }
                else
                {
                    // Index -1 comes from ShowData(null): with no slide the combo is locked and
                    // lblInfo is shown below.
                    cboVoteType.Enabled = false;
                }
                // Types in this list get no chart settings, except order, which shows them only
                // when Order_ScoreMode is 1.
                switch (type)
                {
                    case ResponseType.None:
                    case ResponseType.Slide:
                    case ResponseType.Order:
                    case ResponseType.Number:
                    case ResponseType.Text:
                    case ResponseType.Score:
                    case ResponseType.Poll:
                    case ResponseType.ScoreRankGroupMVP:
                    case ResponseType.OperatorSlide:
                        if (type == ResponseType.Order)
                        {
                            int scoreMode = TagSet.GetValue(TagKey.Order_ScoreMode).ToInt;
                            ucChartPara.Visible = scoreMode == 1;
                            if (ucChartPara.Visible)
                                ucChartPara.InitPanelPar(true, true, true, true, true, true);
                        }
                        else
                            ucChartPara.Visible = false;
                        break;
                    default:
                        ucChartPara.Visible = true;
                        break;
                }

                lblInfo.Visible = cboVoteType.SelectedIndex < 0;
                ResetPanelPos(panelShow);
                SetPosChartPara(panelShow);
                InitChoiceOption(panelShow);
                // A control named PanelRankChart is shown only at its own index. Every other panel
                // is shown when its Name equals the selected panel's Name, which keeps the single
                // PanelChoise instance visible for both choice entries. Only visible panels reload
                // their data.
                for (int i = 0; i < DicPanel.Count; i++)
                {
                    UserControl control = (UserControl)DicPanel[i];
                    if(control.Name == "PanelRankChart")
                        control.Visible = (i==cboVoteType.SelectedIndex);
                    else
                        control.Visible = control.Name == panelName;
                    IPanel panel = (IPanel)DicPanel[i];
                    if (control.Visible)
                    {
                        AutoScroll = false;
                        panel.LoadData();
                        AutoScroll = true;
                    }
                }

                int optionCount = 0;

                // Only an editable slide is rewritten. ShowData and the language refresh set these
                // flags, so re-showing a slide leaves its shapes alone.
                if (!TagSet.ReadOnlyPPT && !readOnly)
                {
                    Globals.TorteNixARSAddIn.PPTEdit.ChangeType = true;
                    PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);
                    // Removes option text, number template and poll rank shapes the previous type
                    // left, with chart shapes going through DeleteChartShow in between, so the new
                    // type starts from a cleared slide.
                    foreach (Shape shape in SlideEdit.Shapes)
                    {
                        if(shape.Name == "optionText")
                        shape.Delete();
                    }
                    PPTOper.DeleteChartShow(SlideEdit);
                    foreach (Shape shape in SlideEdit.Shapes)
                    {
                        if (shape.Name == "NumberTemp")
                            shape.Delete();
                    }
                    foreach (Shape shape in SlideEdit.Shapes)
                    {
                        if (shape.Name == "PollRank0")
                            shape.Delete();
                    }
                    foreach (Shape shape in SlideEdit.Shapes)
                    {
                        if (shape.Name == "PollRank1")
                            shape.Delete();
                    }
                    foreach (Shape shape in SlideEdit.Shapes)
                    {
                        if (shape.Name == "PollRank2")
                            shape.Delete();
                    }
                    foreach (Shape shape in SlideEdit.Shapes)
                    {
                        if (shape.Name == "PollRank3")
                            shape.Delete();
                    }
                    foreach (Shape shape in SlideEdit.Shapes)
                    {
                        if (shape.Name == "PollRank4")
                            shape.Delete();
                    }
                    // Option count from the new type's own tag; judge is always 2. Other types
                    // stay at 0 and get defaults further down.
                    if (type == ResponseType.Group) optionCount = TagSet.GetValue(TagKey.Group_OptionCount).ToInt;
                    if (type == ResponseType.Choice) optionCount = TagSet.GetValue(TagKey.Choice_OptionCount).ToInt;
                    if (type == ResponseType.Order) optionCount = TagSet.GetValue(TagKey.Order_OptionCount).ToInt;
                    if (type == ResponseType.Judge) optionCount = 2;
                    if (type == ResponseType.Vote) optionCount = TagSet.GetValue(TagKey.Vote_OptionCount).ToInt;
                    if (type == ResponseType.Grade) optionCount = TagSet.GetValue(TagKey.Grade_OptionCount).ToInt;

                    if (type == ResponseType.Order || type == ResponseType.Number || type == ResponseType.Text || type == ResponseType.Poll || type == ResponseType.Score)
                        if (OptionModeChangeEvent != null) OptionModeChangeEvent(0);
                }

                bool isAutoFill = false;
                FrmOptionTextSelect optionGrid = null;
                // The option-text dialog is offered for group, choice, order and grade, when
                // InsertSlideInfo.SlideMode is 1 or the slide is editable.
                switch (type)
                {
                    case ResponseType.Group:
                    case ResponseType.Choice:
                    case ResponseType.Order:
                    case ResponseType.Grade:
                        if (InsertSlideInfo.SlideMode == 1 || !TagSet.ReadOnlyPPT) isAutoFill = true;
                        break;
                    default:
                        break;
                }
                bool retainPageNo = true;
                if (isAutoFill)
                {
                    // The dialog is built hidden and shown only when its grid has rows. Yes takes
                    // the option count from the dialog and skips the template text below. Ignore
                    // also skips the template text and skips the title step. Any other result puts
                    // the combo back on oldTypeIndex, which reruns this handler for the old entry
                    // and rewrites the type tag, then stops here.
                    optionGrid = new FrmOptionTextSelect();
                    optionGrid.Hide();
                    if (optionGrid.dgvOptionText.Rows.Count > 0)
                    {
                        optionGrid.ShowDialog();
                        if (optionGrid.DialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            optionCount = optionGrid.OptionCount;
                        }
                        else if (optionGrid.DialogResult == System.Windows.Forms.DialogResult.Ignore)
                        {
                            retainPageNo = false;
                        }
                        else
                        {
                            isAutoFill = false;
                            optionGrid.Dispose();
                            if (cboVoteType.SelectedIndex != oldTypeIndex)
                            {
                                cboVoteType.SelectedIndex = oldTypeIndex;
                            }
                            return;
                        }

                    }
                    else
                    {
                        // With no rows to pick from, the template path below supplies the option
                        // text.
                        isAutoFill = false;
                        optionGrid.Close();
                    }
                    optionGrid.Dispose();
                }

                // Title step, for every type but none and plain slide, unless the dialog returned
                // Ignore.
                if (type != ResponseType.None && type != ResponseType.Slide && retainPageNo)
                {
                    string titleText = PPTOper.GetTitle(type);
                    // With SlideMode 1 on a read-only slide the title comes from InsertSlideInfo.
                    // In every other case Japanese choice slides take the combo's text and all
                    // other types their slide title.
                    if (InsertSlideInfo.SlideMode == 1 && TagSet.ReadOnlyPPT)
                    {
                        titleText = InsertSlideInfo.TitleText;
                    }
                    else if (InsertSlideInfo.SlideMode == 0 && !TagSet.ReadOnlyPPT)
                    {
                        if (GlobalInfo.SysLanguage.LanguageName == "Japanese" && type == ResponseType.Choice)
                        {
                            titleText = cboVoteType.Text;
                        }
                        else
                            titleText = PPTOper.GetTitleSlide(type);
                    }
                    else
                    {
                        if (GlobalInfo.SysLanguage.LanguageName == "Japanese" && type == ResponseType.Choice)
                        {
                            titleText = cboVoteType.Text;
                        }
                        else
                            titleText = PPTOper.GetTitleSlide(type);
                    }
                    // The title is written only when SlideMode is 1 or the slide is editable;
                    // empty text placeholders are removed after it.
                    if (InsertSlideInfo.SlideMode == 1 || !TagSet.ReadOnlyPPT)
                    {
                        PPTOper.SetSlideTitle(SlideEdit, titleText); 
                        PPTOper.DeleteSlideNullText(SlideEdit);
                        try
                        {
                            // Score, whether it is the type being set or the inserted slide's
                            // type, gets the object layout with every non-title placeholder at
                            // 80,120 and 250 by 300 points.
                            if (InsertSlideInfo.ResponseType == ResponseType.Score || type == ResponseType.Score)
                            {
                                SlideEdit.Layout = PpSlideLayout.ppLayoutObject;

                                foreach (Shape shape in SlideEdit.Shapes)
                                {
                                    if (shape.Type==Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.Id != SlideEdit.Shapes.Title.Id)
                                    {
                                        shape.Left = 80f;
                                        shape.Top = 120f;
                                        shape.Width = 250f;
                                        shape.Height = 300f;
                                    }
                                }
                            }
                            // Operator slide: the title goes to 20% of the slide height and the
                            // body placeholder becomes a centred band named OperatorName, which
                            // GetPptOperatorName reads back. Left is 20% of the master width with
                            // equal margins: a 960-wide master gives left 192 and width 576. Top
                            // is 45% of the height, 100 points high, no bullet, empty text.
                            if (InsertSlideInfo.ResponseType == ResponseType.OperatorSlide || type == ResponseType.OperatorSlide)
                            {
                                SlideEdit.Layout = PpSlideLayout.ppLayoutText;
                                if (SlideEdit.Shapes.HasTitle == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    SlideEdit.Shapes.Title.Top = SlideEdit.Master.Height * 0.2f;
                                }
                                foreach (Shape shape in SlideEdit.Shapes)
                                {
                                    if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.Id != SlideEdit.Shapes.Title.Id)
                                    {
                                        int width=(int)(SlideEdit.Master.Width * 0.2);
                                        shape.Left = width;
                                        shape.Top = SlideEdit.Master.Height * 0.45f;
                                        shape.Width = SlideEdit.Master.Width - width*2;
                                        shape.Height = 100f;
                                        shape.Name = "OperatorName";
                                        shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Type = PpBulletType.ppBulletNone;
                                        shape.TextFrame.HorizontalAnchor = Microsoft.Office.Core.MsoHorizontalAnchor.msoAnchorCenter;
                                        shape.TextFrame.VerticalAnchor = Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorMiddle;
                                        shape.ThreeD.ContourWidth = 1;
                                        shape.TextFrame.TextRange.Text = "";
                                    }
                                }
                            }

                        }
                        catch { }
                    }
                }

                string optionText = "";
                // Passed to every AddShapeOptionText call below; true when KeypadPara_OptionMode
                // is 1.
                bool optionModelDradeTor = TagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1;
                // Template option text is used only when the dialog supplied none, and only when
                // SlideMode is 1 or the slide is editable.
                if (!isAutoFill)
                {
                    string[] optionTextLines = null;
                    if (InsertSlideInfo.SlideMode == 1 || !TagSet.ReadOnlyPPT)
                    {
                        switch (type)
                        {
                            case ResponseType.Number:
                                PPTOper.AddShapeNumberTemp(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                                break;
                            // Text slides get the object layout with placeholders at 80,120, 200
                            // by 300 points, narrower than score.
                            case ResponseType.Text:
                                try
                                {
                                    SlideEdit.Layout = PpSlideLayout.ppLayoutObject;
                                    foreach (Shape shape in SlideEdit.Shapes)
                                    {
                                        if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && shape.Id != SlideEdit.Shapes.Title.Id)
                                        {
                                            shape.Left = 80f;
                                            shape.Top = 120f;
                                            shape.Width = 200f;
                                            shape.Height = 300f;
                                        }
                                    }
                                }
                                catch { }
                                break;
                            // Default 4 options. Template lines are merged with the old text; an
                            // editable slide stores the result in Slide_OptionText and has its
                            // font size set. A shape is added only when none is linked yet, so an
                            // existing one is not duplicated.
                            case ResponseType.Group:
                            case ResponseType.Choice:
                            case ResponseType.Order:
                                if (optionCount == 0)
                                {
                                    optionCount = 4;
                                }
                                optionTextLines = PPTOper.GetOptionText(type, optionCount);
                                optionTextLines = GetNewOptionText(oldOptionText, optionTextLines);
                                optionText = PPTOper.FormatShapeOptionText(optionTextLines);
                                if (!TagSet.ReadOnlyPPT)
                                {
                                    TagSet.SetValue(TagKey.Slide_OptionText, optionText);
                                    PPTOper.SetFontSize(optionCount, TagSet);
                                }
                                optionText = TagSet.LoadValue(TagKey.Slide_OptionText, optionText).Value;
                                if (PPTOper.GetOptionTextLinkShape(SlideEdit) == null) PPTOper.AddShapeOptionText(SlideEdit, optionText, optionModelDradeTor);
                                break;
                            // Default 2 options. SlideMode 1 takes InsertSlideInfo.OptionText and
                            // SlideMode 0 the template; old text is merged in either case.
                            case ResponseType.Judge:
                                if (optionCount == 0)
                                {
                                    optionCount = 2;
                                }
                                if (InsertSlideInfo.SlideMode == 1)
                                {
                                    optionTextLines = InsertSlideInfo.OptionText;
                                }
                                else if (InsertSlideInfo.SlideMode == 0)
                                {
                                    optionTextLines = PPTOper.GetOptionText(type, optionCount);
                                }
                                optionTextLines = GetNewOptionText(oldOptionText, optionTextLines);
                                optionText = PPTOper.FormatShapeOptionText(optionTextLines);
                                if (PPTOper.GetOptionTextLinkShape(SlideEdit) == null) PPTOper.AddShapeOptionText(SlideEdit, optionText, optionModelDradeTor);
                                break;
                            // Default 3 options, sourced like judge.
                            case ResponseType.Vote:
                                if (optionCount == 0)
                                {
                                    optionCount = 3;
                                }
                                if (InsertSlideInfo.SlideMode == 1)
                                {
                                    optionTextLines = InsertSlideInfo.OptionText;
                                }
                                else if (InsertSlideInfo.SlideMode == 0)
                                {
                                    optionTextLines = PPTOper.GetOptionText(type, optionCount);
                                }
                                optionTextLines = GetNewOptionText(oldOptionText, optionTextLines);
                                optionText = PPTOper.FormatShapeOptionText(optionTextLines);
                                bool addOptionShape = true;
                                switch (GlobalInfo.OEMLogo)
                                {
                                    case OEMLogos.oemsytaNex:
                                        if (type == ResponseType.Vote)
                                        {
                                            // In the oemsytaNex build, vote slides get no
                                            // option-text shape.
                                            addOptionShape = false;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                if (addOptionShape && PPTOper.GetOptionTextLinkShape(SlideEdit) == null) PPTOper.AddShapeOptionText(SlideEdit, optionText, optionModelDradeTor);
                                break;
                            // Default 4 options, sourced like judge. The font size is set for an
                            // editable slide, but unlike choice the text is not stored in the tag
                            // here.
                            case ResponseType.Grade:
                                if (optionCount == 0)
                                {
                                    optionCount = 4;
                                }
                                if (InsertSlideInfo.SlideMode == 1)
                                {
                                    optionTextLines = InsertSlideInfo.OptionText;
                                }
                                else if (InsertSlideInfo.SlideMode == 0)
                                {
                                    optionTextLines = PPTOper.GetOptionText(type, optionCount);
                                }
                                optionTextLines = GetNewOptionText(oldOptionText, optionTextLines);
                                if (!TagSet.ReadOnlyPPT)
                                {
                                    PPTOper.SetFontSize(optionCount, TagSet);
                                }
                                optionText = PPTOper.FormatShapeOptionText(optionTextLines);
                                if (PPTOper.GetOptionTextLinkShape(SlideEdit) == null) PPTOper.AddShapeOptionText(SlideEdit, optionText, optionModelDradeTor);
                                break;
                            // Sign-in gets two template lines in the tag only; no option-text
                            // shape is added.
                            case ResponseType.SignIn:
                                if (optionCount == 0)
                                {
                                    optionCount = 2;
                                }
                                optionTextLines = PPTOper.GetOptionText(type, optionCount);
                                optionText = PPTOper.FormatShapeOptionText(optionTextLines);
                                if (!TagSet.ReadOnlyPPT) TagSet.SetValue(TagKey.Slide_OptionText, optionText);
                                if (GlobalInfo.OEMLogo == OEMLogos.TorteNix) TagSet.SetValue(TagKey.ChartPara_Type, "ctText");
                                break;
                            case ResponseType.Poll:
                                break;

                        }
                    }
                }
                // The chart is rebuilt only in SlideMode 0 on an editable slide; TagSet here is
                // the same editor TagSet this control took in Load.
                if (InsertSlideInfo.SlideMode == 0 && !Globals.TorteNixARSAddIn.PPTEdit.TagSet.ReadOnlyPPT)
                {
                    Globals.TorteNixARSAddIn.PPTEdit.ChangeType = true;
                    Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
                }
                // Set only here, so a cancelled dialog, which returns earlier, leaves both at the
                // previous selection.
                PanelShow = panelShow;
                oldTypeIndex = cboVoteType.SelectedIndex;
                // The chart settings are not reloaded during the language refresh.
                if (!readOnly)
                {
                    AutoScroll = false;
                    ucChartPara.LoadData();
                    AutoScroll = true;
                }
                if (InsertSlideInfo.SlideMode == 0 && !Globals.TorteNixARSAddIn.PPTEdit.TagSet.ReadOnlyPPT)
                    Globals.TorteNixARSAddIn.PPTEdit.ChangeSlideType(type);
                // Labels are rebuilt only when the type differs from the one the tags held, so
                // re-showing a slide or moving between single and multiple choice, which are both
                // Choice, adds no labels again.
                if (cboVoteType.SelectedIndex >= 0)
                {
                    if (type != oldType)
                    {
                        SetResponseLabel(type, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                    }
                }
            }
            catch (Exception err)
            {
                SystemLog.WriterLog(err, "");
            }
        }

        /// <summary>
        /// Returns the text of the OperatorName shape on the first operator slide of the active
        /// presentation, or an empty string when there is none. An error while reading it is logged
        /// and the empty string is returned.
        /// </summary>
        public static string GetPptOperatorName()
        {
            string operatorName="";
            try
            {
                Presentation presentation = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                foreach(Slide slide in presentation.Slides)
                {
                    ResponseType type = PPTOper.GetSlideType(slide);
                    if (type == ResponseType.OperatorSlide)
                    {
                        Shape shape = slide.Shapes["OperatorName"];
                        operatorName = shape.TextFrame.TextRange.Text;
                        break;
                    }
                }
                
            }
            catch (Exception err)
            {
                SystemLog.WriterLog(err, "");
            }
            return operatorName;
        }

        //动态调整控件位置
        private void ResetPanelPos(UserControl panelShow)
        {
            // Sizes the selected panel to its content and sets which chart options ucChartPara
            // offers for its type, then places ucChartPara 6 pixels below the panel.
            try
            {
                // The oemsytaNex build shrinks the choice and order group boxes. The
                // single-choice offset is measured against the current height, so a second call
                // moves nothing.
                if (GlobalInfo.OEMLogo == OEMLogos.oemsytaNex)
                {
                    if (panelShow == null) return;
                    if (cboVoteType.SelectedIndex == IndexChoiseSingle)
                    {
                        PanelChoise panel = (PanelChoise)panelShow;
                        panel.lblChoiseLimit.Visible = false;
                        panel.nudOptionLimit.Visible = false;
                        panel.chkIisN.Visible = false;
                        panel.chkIisN.Enabled = false;
                        // The group box is cut to end 15 pixels below the option count and
                        // everything under it moves up by the same amount. Example: height 200
                        // with nudOptionCount.Bottom 120 gives offset 65, a 135 box, and controls
                        // 65 pixels higher.
                        int offset = panel.gbxChoise.Height - panel.nudOptionCount.Bottom - 15;

                        panel.gbxChoise.Height -= offset;
                        panel.gbxScoreType.Top -= offset;
                        panel.ucResponsePara.Top -= offset;
                        panel.ucKeypadPara.Top -= offset;
                        panel.Height = panel.ucKeypadPara.Bottom;
                    }
                    else if(cboVoteType.SelectedIndex == IndexChoiseMulti)
                    {
                        PanelChoise panel = (PanelChoise)panelShow;
                        panel.lblChoiseLimit.Visible = true;
                        panel.nudOptionLimit.Visible = true;
                        panel.chkIisN.Visible = false;
                        panel.chkIisN.Checked = false;
                        panel.chkIisN.Enabled = false;
                        int offset = panel.gbxChoise.Bottom - panel.nudOptionLimit.Bottom - 15;

                        panel.gbxChoise.Height -= offset;
                        panel.gbxScoreType.Top -= offset;
                        panel.ucResponsePara.Top -= offset;
                        panel.ucKeypadPara.Top -= offset;
                        panel.Height = panel.ucKeypadPara.Bottom;
                    }
                    else if (cboVoteType.SelectedIndex == IndexOrder)
                    {
                        PanelOrder panel = (PanelOrder)panelShow;
                        panel.chkIisN.Visible = false;
                        panel.chkIisN.Checked = false;
                        panel.chkIisN.Enabled = false;
                        int offset = panel.gbxChoise.Bottom - panel.nudOptionLimit.Bottom - 15;

                        panel.gbxChoise.Height -= offset;
                        panel.gbxScoreType.Top -= offset;
                        panel.ucResponsePara.Top -= offset;
                        panel.ucKeypadPara.Top -= offset;
                        panel.Height = panel.ucKeypadPara.Bottom;
                    }
                }
                // All six chart options are switched on first, then some types narrow them.
                ucChartPara.InitPanelPar(true, true, true, true, true, true);
                switch (DicType[cboVoteType.SelectedIndex])
                {
                    // Sign-in hides its keypad settings, drops the fourth and sixth chart options,
                    // and ends at its sign-in group box placed under the response settings.
                    case ResponseType.SignIn:
                        PanelSignIn panelSignIn = (PanelSignIn)panelShow;
                        panelSignIn.ucKeypadPara.Visible = false;
                        panelSignIn.ucKeypadPara.Height = 0;
                        panelSignIn.Height = 0;
                        ucChartPara.InitPanelPar(true, true, true, false, true, false);
                        panelSignIn.gbxSignIn.Top = panelSignIn.ucResponsePara.Bottom + 5;
                        panelSignIn.Height = panelSignIn.gbxSignIn.Bottom;
                        break;
                    // Single choice hides the limit controls and ends the box 15 pixels under the
                    // option count. Multiple choice shows them and ends it 10 pixels under
                    // chkIisN.
                    case ResponseType.Choice:
                        PanelChoise panelChoise = (PanelChoise)panelShow;
                        if(cboVoteType.SelectedIndex == IndexChoiseSingle)
                        {
                            panelChoise.lblChoiseLimit.Visible = false;
                            panelChoise.nudOptionLimit.Visible = false;
                            panelChoise.chkIisN.Visible = false;
                            panelChoise.gbxChoise.Height = panelChoise.nudOptionCount.Bottom + 15;
                        }
                        else
                        {
                            panelChoise.lblChoiseLimit.Visible = true;
                            panelChoise.nudOptionLimit.Visible = true;
                            panelChoise.chkIisN.Visible = true;
                            panelChoise.gbxChoise.Height = panelChoise.chkIisN.Bottom + 10;
                        }
                        // The boxes below are restacked with 5-pixel gaps, and the panel ends at
                        // its keypad settings.
                        panelChoise.gbxScoreType.Top = panelChoise.gbxChoise.Bottom + 5;
                        panelChoise.ucResponsePara.Top = panelChoise.gbxScoreType.Bottom + 5;
                        panelChoise.ucKeypadPara.Top = panelChoise.ucResponsePara.Bottom + 5;
                        panelChoise.ucKeypadPara.Visible = true;
                        panelChoise.ucKeypadPara.ReSetSize(false, true, true, true);
                        panelChoise.Height = panelChoise.ucKeypadPara.Bottom;
                        break;
                    // Panels with keypad settings show and resize them and end at their bottom.
                    // The third ReSetSize flag is false for order, number, text, score and poll.
                    case ResponseType.Group:
                        PanelGroup panelGroup = (PanelGroup)panelShow;
                        panelGroup.ucKeypadPara.Visible = true;
                        panelGroup.ucKeypadPara.ReSetSize(false, true, true, true);
                        panelGroup.Height = panelGroup.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.Judge:
                        PanelJudge panelJudge = (PanelJudge)panelShow;
                        panelJudge.ucKeypadPara.Visible = true;
                        panelJudge.ucKeypadPara.ReSetSize(false, true, true, true);
                        panelJudge.Height = panelJudge.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.Order:
                        PanelOrder panelOrder = (PanelOrder)panelShow;
                        panelOrder.ucKeypadPara.Visible = true;
                        panelOrder.ucKeypadPara.ReSetSize(false, true, false, true);
                        panelOrder.Height = panelOrder.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.Number:
                        PanelNumber panelNumber = (PanelNumber)panelShow;
                        panelNumber.ucKeypadPara.Visible = true;
                        panelNumber.ucKeypadPara.ReSetSize(false, true, false, true);
                        panelNumber.Height = panelNumber.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.Text:
                        PanelNumber panelText = (PanelNumber)panelShow;
                        panelText.ucKeypadPara.Visible = true;
                        panelText.ucKeypadPara.ReSetSize(false, true, false, true);
                        panelText.Height = panelText.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.Score:
                        PanelScore panelScore = (PanelScore)panelShow;
                        panelScore.ucKeypadPara.Visible = true;
                        panelScore.ucKeypadPara.ReSetSize(false, true, false, true);
                        panelScore.Height = panelScore.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.Poll:
                        PanelPoll panelPoll = (PanelPoll)panelShow;
                        panelPoll.ucKeypadPara.Visible = true;
                        panelPoll.ucKeypadPara.ReSetSize(false, true, false, true);
                        panelPoll.Height = panelPoll.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.Vote:
                        PanelVote panelVote = (PanelVote)panelShow;
                        panelVote.ucKeypadPara.Visible = true;
                        panelVote.ucKeypadPara.ReSetSize(false, true, true, true);
                        panelVote.Height = panelVote.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.Grade:
                        PanelGrade panelGrade = (PanelGrade)panelShow;
                        panelGrade.ucKeypadPara.Visible = true;
                        panelGrade.ucKeypadPara.ReSetSize(false, true, true, true);
                        panelGrade.Height = panelGrade.ucKeypadPara.Bottom;
                        break;
                    case ResponseType.GradeCount:
                        PanelGradeCount panelGradeCount = (PanelGradeCount)panelShow;
                        panelGradeCount.ucKeypadPara.Visible = true;
                        panelGradeCount.ucKeypadPara.ReSetSize(false, false, true, true);
                        panelGradeCount.Height = panelGradeCount.ucKeypadPara.Bottom;
                        break;
                    // Voter and group rank keep only the fifth chart option and end at their
                    // settings box.
                    case ResponseType.ScoreRankChart:
                    case ResponseType.ScoreRankGroupChart:
                        ucChartPara.InitPanelPar(false, false, false, false, true, false);
                        PanelRankChart rankPanel = (PanelRankChart)panelShow;
                        rankPanel.Height = rankPanel.gbxRankSet.Bottom; 
                        break;
                    case ResponseType.ScoreRankGroupMVP:
                        PanelRankChart rankMVPPanel = (PanelRankChart)panelShow;
                        rankMVPPanel.Height = rankMVPPanel.gbxRankSet.Bottom;
                        break;
                    // Comparison keeps the first, second and fifth chart options.
                    case ResponseType.SlideCompChart:
                        ucChartPara.InitPanelPar(true, true, false, false, true, false);
                        PanelSlideCompChart compPanel = (PanelSlideCompChart)panelShow;
                        compPanel.Height = compPanel.gbxSet.Bottom;
                        break;
                }
                if (panelShow != null)
                {
                    ucChartPara.Location = new System.Drawing.Point(cboVoteType.Left,panelShow.Bottom + 6);
                    ucChartPara.Width = cboVoteType.Width;
                }
            }
            catch (System.Exception)
            {
            }

            
        }

        private void InitChoiceOption(UserControl panelShow)
        {
            // Sets the option limit rules for the choice entry selected: single choice fixes the
            // limit at 1 and disables it, multiple choice needs at least 2 options and a limit of
            // 2 or more.
            try
            {
                if (panelShow == null) return;
                if (cboVoteType.SelectedIndex == IndexChoiseSingle)
                {
                    PanelChoise panelChoise = (PanelChoise)panelShow;
                    panelChoise.nudOptionLimit.Minimum = 1;
                    // Minimum is lowered before the value is forced down to 1.
                    if (panelChoise.nudOptionLimit.Value > 1) panelChoise.nudOptionLimit.Value = 1;
                    panelChoise.nudOptionCount.Minimum = 1;
                    panelChoise.nudOptionLimit.Enabled = false;
                    panelChoise.ResizePanel();
                }
                else if (cboVoteType.SelectedIndex == IndexChoiseMulti)
                {
                    PanelChoise panelChoise = (PanelChoise)panelShow;
                    // The limit is raised before Minimum becomes 2, because NumericUpDown lifts
                    // Value to a higher Minimum. Example: 4 options with limit 1 give limit 4; 1
                    // option with limit 1 ends with both at 2.
                    if (panelChoise.nudOptionLimit.Value == 1) panelChoise.nudOptionLimit.Value = panelChoise.nudOptionCount.Value;
                    panelChoise.nudOptionLimit.Minimum = 2;
                    panelChoise.nudOptionCount.Minimum = 2;
                    panelChoise.nudOptionLimit.Enabled = true;
                    panelChoise.ResizePanel();
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void SetPosChartPara(UserControl panelShow)
        {
        }

        private void AddPanel(UserControl Panel, ResponseType type, string TypeTitle,string languageKey)
        {
            // Registers one combo entry: the current item count becomes its index in DicPanel,
            // DicType and DicTypeCombobox, and the panel is added hidden under the combo. Every
            // panel shares this control's TagSet.
            IPanel panel = (IPanel)Panel;
            panel.TagSet = TagSet;
            string xmlValue = EnumName<ResponseType>.GetName(type);
            Panel.Tag = xmlValue;
            // Adding the same panel twice is allowed because each add uses a new index key.
            DicPanel.Add(cboVoteType.Items.Count.ToString(), Panel);
            if(!DicType.ContainsKey(cboVoteType.Items.Count))
            DicType.Add(cboVoteType.Items.Count, type);
            if(!DicTypeCombobox.ContainsKey(xmlValue))
            DicTypeCombobox.Add(xmlValue, cboVoteType.Items.Count);
            cboVoteType.Items.Add(TypeTitle);
            // Not guarded, so each languageKey must be new or Add throws.
            DicVoteTypeLanguage.Add(languageKey,TypeTitle);
            Panel.Visible = false;
            this.Controls.Add(Panel);
            cboVoteType.Top = 8;
            // Uses 30 less than EditPanelWidth; SetPannelControlLocation uses 60 when it runs.
            cboVoteType.Width = this.EditPanelWidth - 30;
            Panel.Left = cboVoteType.Left;
            Panel.Top = cboVoteType.Bottom + 5;
            Panel.Width = cboVoteType.Width;
        }

        /// <summary>
        /// Shows the settings of slide, or of nothing when it is null, without editing the slide.
        /// ReadOnlyPPT stays true while the change handler runs, so it only lays out and loads the
        /// panels.
        /// </summary>
        public void ShowData(Slide slide)
        {
            try
            {
                TagSet.ReadOnlyPPT = true;
                SlideEdit = slide;
                int index = 0;
                ResponseType type = ResponseType.None;
                if (slide != null)
                {
                    // Retargets the shared TagSet, and with it every panel, at this slide's tags.
                    TagSet.Tags = slide.Tags;
                    string restypevalue = TagSet.GetValue(TagKey.ResponseType).Value;
                    // Turning the tag value into the enum and back gives the canonical name the
                    // lookup table uses. A name not registered in this build leaves index 0, the
                    // plain slide entry.
                    type = EnumName<ResponseType>.GetEnum(restypevalue);
                    restypevalue = EnumName<ResponseType>.GetName(type);
                    if (DicTypeCombobox.ContainsKey(restypevalue))
                    {
                        index = DicTypeCombobox[restypevalue];
                        if (type == ResponseType.Choice)
                        {
                            int optionlimit = TagSet.GetValue(TagKey.Choice_OptionLimit).ToInt;
                            // A Choice slide with an option limit above 1 shows the multiple
                            // choice entry, otherwise the single one.
                            index = (optionlimit > 1) ? IndexChoiseMulti : IndexChoiseSingle;
                        }
                    }
                }
                else
                {
                    TagSet.Tags = null;
                    index = -1;
                }
                // Setting the same index raises no change event, so the handler is called directly
                // to load the new slide's settings.
                if (cboVoteType.SelectedIndex == index) cboVoteType_SelectedIndexChanged(null, null);
                else cboVoteType.SelectedIndex = index;
                TagSet.ReadOnlyPPT = false;
            }
            catch (Exception err)
            {
                SystemLog.WriterLog(err, "");
            }
        }
    }

}
