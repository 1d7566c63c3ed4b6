/*
 * Edits the scoring settings held in a TagSet for the slide being edited: score range and
 * decimals, how many high and low scores to drop, result decimals, judge weight and judge group
 * roster columns, and display toggles. LoadData copies stored values into the controls. The change
 * handlers write each edit back into the TagSet and, depending on the setting, recalculate scores
 * through GlobalInfo.response.CaculateScore or show and hide named labels on the slide through
 * PPTOper.SetLableVisible. TagSet must be assigned before LoadData or any handler runs, because
 * the handlers dereference it. Picking a judge group runs SetGroupEnable, which makes grouping
 * exclusive of the weight column and the drop counts, and refills two slide tables named
 * AVGScoreTableGroup and AVGScoreTableGroupDetail from roster data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GeneralLib;
using System.Linq;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

namespace SolveNor
{
    public partial class PanelScore : UserControl,IPanel
    {
        public PanelScore()
        {
            InitializeComponent();

            // ShowJudgeGroup starts as false from its field initializer, so with that value every
            // group-related control listed here starts hidden.
            lblJudgeGroup.Visible = cboJudgeGroup.Visible = btnJudgeGroupRate.Visible = chkShowAvgGroup.Visible = chkRunTimeShowScore.Visible = lblShowScoreGroup.Visible = cboShowScoreGroup.Visible = ShowJudgeGroup;
            // Builds the layout in code: each control is placed 6 pixels below the previous one.
            // With groups hidden, chkShowAvg moves up into the slot cboJudgeGroup would have used.
            if (ShowJudgeGroup)
                chkShowAvg.Top = btnJudgeGroupRate.Bottom + 6;
            else
                chkShowAvg.Top = cboJudgeGroup.Top;
            chkShowTotal.Top = chkShowAvg.Bottom + 6;
            // The combined assignment above hides this checkbox when ShowJudgeGroup is false, so
            // it is made visible again here.
            chkRunTimeShowScore.Visible = true;
            chkRunTimeShowScore.Top = chkShowTotal.Bottom + 6;
            chkShowAvgGroup.Top = chkRunTimeShowScore.Bottom + 6;
            chkShowAvgTableGroup.Top = chkShowAvgGroup.Bottom + 6;
            cboShowScoreGroup.Top = chkShowAvgTableGroup.Bottom + 6;
            lblShowScoreGroup.Top = cboShowScoreGroup.Top + 3;
            // The group box ends 6 pixels below its last visible control, and which control that
            // is depends on ShowJudgeGroup.
            if(ShowJudgeGroup)
                gbxScoreCount.Height = cboShowScoreGroup.Bottom + 6;
            else
                gbxScoreCount.Height = chkRunTimeShowScore.Bottom + 6;

            // The two child parameter panels are stacked below the score-count box, and the
            // control's height is sized to hold them.
            ucResponsePara.Top = gbxScoreCount.Bottom + 6;
            ucKeypadPara.Top = ucResponsePara.Bottom + 6;
            Height = ucKeypadPara.Bottom + 6;
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            // Static events: released when the control is destroyed.
            Disposed += delegate
            {
                // Removing a newly built delegate works because delegate equality compares the
                // target instance and the method, so this instance's own handler is the one that
                // gets detached.
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            };
            gbxScore.Resize += new EventHandler(gbxScore_Resize);
            gbxScoreCount.Resize += new EventHandler(gbxScoreCount_Resize);
            // ShowSet can change the response panel's height, so the keypad panel is repositioned
            // afterwards. This final Height replaces the one set earlier and drops the bottom
            // 6-pixel margin.
            ucResponsePara.ShowSet(true,false);
            ucKeypadPara.Top = ucResponsePara.Bottom + 6;
            Height = ucKeypadPara.Bottom;
            GlobalInfo.SysLanguage.SetLanguage(Name,this);
            switch (GlobalInfo.OEMLogo)
            { 
                case OEMLogos.ZX:
                    break;
                case OEMLogos.TorteNix:
                    break;
                case OEMLogos.oem3eAnalyzer:
                    {
                        break;
                    }
            }
            // Clears the keypad option mode and locks it for this panel.
            ucKeypadPara.cboOptionMode.SelectedIndex = -1;
            ucKeypadPara.cboOptionMode.Enabled = false;
        }

        /// <summary>
        /// Puts the three combos in the right half of the group box. For example, a client width of
        /// 210 gives Left = 105 and Width = 102.
        /// </summary>
        void gbxScore_Resize(object sender, EventArgs e)
        {
            int wTag = gbxScore.ClientSize.Width / 2;
            int wTag2 = wTag - 3;
            cboMax.Left = wTag;
            cboMax.Width = wTag2;
            cboMin.Left = wTag;
            cboMin.Width = wTag2;
            cboDec.Left = wTag;
            cboDec.Width = wTag2;
        }

        /// <summary>
        /// Combos take the right half as in gbxScore_Resize, and the numeric boxes are
        /// right-aligned 3 pixels from the edge. For example, a client width of 204 gives left2 =
        /// 201, so a 47-pixel box starts at 154.
        /// </summary>
        private void gbxScoreCount_Resize(object sender, EventArgs e)
        {
            int wTag = gbxScoreCount.ClientSize.Width / 2;
            int wTag2 = wTag - 3;
            cboJudgeRate.Left = wTag;
            cboJudgeRate.Width = wTag2;
            cboJudgeGroup.Left = wTag;
            cboJudgeGroup.Width = wTag2;
            cboShowScoreGroup.Left = wTag;
            cboShowScoreGroup.Width = wTag2;
            int left2 = gbxScoreCount.ClientSize.Width - 3;
            nudScoreRemoveMax.Left = left2 - nudScoreRemoveMax.Width;
            nudScoreRemoveMin.Left = left2 - nudScoreRemoveMin.Width;
            nudScoreCountDec.Left = left2 - nudScoreCountDec.Width;
        }

        /// <summary>
        /// Setting the panel's Enabled does not restore its children's own Enabled flags.
        /// Re-running SetGroupEnable brings the mutually exclusive controls back in line with the
        /// current group choice.
        /// </summary>
        void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            Enabled = enabled;
            if (Enabled)
                SetGroupEnable();
        }

        /// <summary>
        /// Re-applies the language strings. An empty stored range or decimal value is shown as the
        /// localized "Unrestricted" word, read with "不限" as its default. The roster column lists
        /// are rebuilt last.
        /// </summary>
        void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            string tagUnrestricted = GlobalInfo.SysLanguage.LPT.ReadString(Name, "Unrestricted", "不限");
            cboDec.Text = TagSet.GetValue(TagKey.Score_DecimalFormat).Value.ToString() == "" ? tagUnrestricted : TagSet.GetValue(TagKey.Score_DecimalFormat).Value.ToString();
            cboMin.Text = TagSet.GetValue(TagKey.Score_LowRange).Value.ToString() == "" ? tagUnrestricted : TagSet.GetValue(TagKey.Score_LowRange).Value.ToString();
            cboMax.Text = TagSet.GetValue(TagKey.Score_HighRange).Value.ToString() == "" ? tagUnrestricted : TagSet.GetValue(TagKey.Score_HighRange).Value.ToString();
            LoadRosterCols();
        }

        /// <summary>
        /// The setter hands the same TagSet to both child panels, so all three edit one settings
        /// set.
        /// </summary>
        public TagSet TagSet
        {
            get { return mTagSet; }
            set
            {
                mTagSet = value;
                ucResponsePara.TagSet = value;
                ucKeypadPara.TagSet = value;
            }
        }
        private TagSet mTagSet = null;
        /// <summary>
        /// Controls both the layout built in the constructor and whether LoadData clears a stored
        /// judge group.
        /// </summary>
        private bool ShowJudgeGroup = false;

        #region IPanel 成员

        /// <summary>
        /// Children load first. Assigning values to the controls can fire their change handlers,
        /// which write the same values back to the TagSet and, for the numeric boxes, may trigger a
        /// score recalculation.
        /// </summary>
        public void LoadData()
        {
            ucResponsePara.LoadData();
            ucKeypadPara.LoadData();

            ControlOper.TrySetNumericUpDownValue(nudScoreRemoveMax, TagSet.LoadValue(TagKey.Score_RemoveHighCount, 0).ToInt);
            ControlOper.TrySetNumericUpDownValue(nudScoreRemoveMin, TagSet.LoadValue(TagKey.Score_RemoveLowCount, 0).ToInt);
            ControlOper.TrySetNumericUpDownValue(nudScoreCountDec, TagSet.LoadValue(TagKey.Score_ResultFormat, 0).ToInt);
            // An empty stored range or decimal value means unrestricted and is shown as the
            // localized word. The TextChanged handlers turn that word back into "" when storing.
            string tagUnrestricted = GlobalInfo.SysLanguage.LPT.ReadString(Name, "Unrestricted", "不限");
            string tagHightRange = TagSet.LoadValue(TagKey.Score_HighRange, "").Value;
            string tagLowRange = TagSet.LoadValue(TagKey.Score_LowRange, "").Value;
            string tagDec = TagSet.LoadValue(TagKey.Score_DecimalFormat, "").Value;
            cboMax.Text = (tagHightRange == "" ? tagUnrestricted : tagHightRange);
            cboMin.Text = (tagLowRange == "" ? tagUnrestricted : tagLowRange);
            cboDec.Text = (tagDec == "" ? tagUnrestricted : tagDec);

            // Each checkbox's current state is the default when no value is stored. Stored 1 means
            // checked, and any other value means unchecked.
            chkShowAvg.Checked = TagSet.LoadValue(TagKey.Score_ShowAvg, chkShowAvg.Checked ? 1 : 0).ToInt == 1;
            chkShowTotal.Checked = TagSet.LoadValue(TagKey.Score_ShowTotal, chkShowTotal.Checked ? 1 : 0).ToInt == 1;
            chkRunTimeShowScore.Checked = TagSet.LoadValue(TagKey.Score_RunTimeShowScore, chkRunTimeShowScore.Checked ? 1 : 0).ToInt == 1;
            chkShowAvgGroup.Checked = TagSet.LoadValue(TagKey.Score_ShowAvgGroup, chkShowAvgGroup.Checked ? 1 : 0).ToInt == 1;
            chkShowAvgTableGroup.Checked = TagSet.LoadValue(TagKey.Score_ShowAvgTableGroup, chkShowAvgTableGroup.Checked ? 1 : 0).ToInt == 1;
            LoadRosterCols();

            // When grouping is hidden, a judge group saved earlier is cleared from the TagSet and
            // the combo is reset to its empty first item.
            if (!ShowJudgeGroup)
            {
                if (cboJudgeGroup.SelectedIndex > 0)
                {
                    TagSet.SetValue(TagKey.Score_JudgeGroup, "");
                    cboJudgeGroup.SelectedIndex = 0;
                }
            }

            SetGroupEnable();

        }
        /// <summary>
        /// Both judge combos are disabled while their items are rebuilt, so their
        /// SelectedIndexChanged handlers skip the TagSet write. The empty first item means "no
        /// column". The column loop starts at 1, so the first roster column is never offered.
        /// </summary>
        private void LoadRosterCols()
        {
            cboJudgeRate.Enabled = false;
            cboJudgeGroup.Enabled = false;
            cboJudgeRate.Items.Clear();
            cboJudgeRate.Items.Add("");

            cboJudgeGroup.Items.Clear();
            cboJudgeGroup.Items.Add("");

            cboShowScoreGroup.Items.Clear();
    
            RosterList rl = RosterList.RosterLoad;
            for (int i = 1; i < rl.Columns.Count; i++)
            {
                cboJudgeRate.Items.Add(rl.Columns[i].ColumnName);
                cboJudgeGroup.Items.Add(rl.Columns[i].ColumnName);
            }
            string tagJudgeRage = TagSet.LoadValue(TagKey.Score_JudgeRage, "").Value;
            string tagJudgeGroup = TagSet.LoadValue(TagKey.Score_JudgeGroup, "").Value;
            // If restoring a stored column name throws, the combos fall back to empty text. The
            // finally block re-enables all three combos either way.
            try
            {
                cboJudgeRate.Enabled = false;
                cboJudgeRate.Text = tagJudgeRage;
                cboJudgeGroup.Enabled = false;
                cboJudgeGroup.Text = tagJudgeGroup;
                cboShowScoreGroup.Enabled = false;
            }
            catch
            {
                cboJudgeRate.Text = "";
                cboJudgeGroup.Text = "";
                cboShowScoreGroup.Text = "";
            }
            finally
            {
                cboJudgeRate.Enabled = true;
                cboJudgeGroup.Enabled = true;
                cboShowScoreGroup.Enabled = true;
            }
            // Builds the detail-group list from the group-rate dictionary of the slide being
            // edited.
            PowerPoint.Slide slide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
            string groupName = "";
            Dictionary<string, double> dicScoreGroupRate = FrmScoreGroupRate.GetDicScoreGroupRate(slide,out groupName);
            SetCboShowScoreGroup(dicScoreGroupRate);
        }
        /// <summary>
        /// Only for the eSignHand SDK type: a value above 255 is clamped to "255" and the list
        /// selection is cleared, so the typed text stands on its own.
        /// </summary>
        private void cboMax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                if (ConvertOper.Convert(cboMax.Text).ToInt > 255)
                {
                    cboMax.Text = "255";
                    cboMax.SelectedIndex = -1;
                }
            }
        }

        private void cboMin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                if (ConvertOper.Convert(cboMin.Text).ToInt > 255)
                {
                    cboMin.Text = "255";
                    cboMin.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// The localized "Unrestricted" entry is stored as "". When the stored value is empty, the
        /// combo shows the localized word again.
        /// </summary>
        private void cboDec_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tagUnrestricted = GlobalInfo.SysLanguage.LPT.ReadString(Name, "Unrestricted", "不限");
            TagSet.SetValue(TagKey.Score_DecimalFormat, cboDec.Text == tagUnrestricted ? "" : cboDec.Text);
            if (TagSet.GetValue(TagKey.Score_DecimalFormat).Value.ToString() == "")
                cboDec.Text = tagUnrestricted;
        }

        /// <summary>
        /// Stores the count of highest scores to drop. Scores are recalculated at once unless the
        /// presentation is read-only.
        /// </summary>
        private void nudScoreRemoveMax_ValueChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Score_RemoveHighCount, nudScoreRemoveMax.Value);
            if (!TagSet.ReadOnlyPPT)
                GlobalInfo.response.CaculateScore(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        /// <summary>
        /// Same as the high-count handler, but for the lowest scores.
        /// </summary>
        private void nudScoreRemoveMin_ValueChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Score_RemoveLowCount, nudScoreRemoveMin.Value);
            if (!TagSet.ReadOnlyPPT)
                GlobalInfo.response.CaculateScore(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        /// <summary>
        /// Stores the result's decimal places and recalculates in the same way.
        /// </summary>
        private void nudScoreCountDec_ValueChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Score_ResultFormat, nudScoreCountDec.Value);
            if (!TagSet.ReadOnlyPPT)
                GlobalInfo.response.CaculateScore(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        /// <summary>
        /// Stores 1 or 0 and shows or hides the slide label named AVGSCORE to match.
        /// </summary>
        private void chkShowAvg_CheckedChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Score_ShowAvg, chkShowAvg.Checked ? 1 : 0);
            MsoTriState isShow = chkShowAvg.Checked ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            PPTOper.SetLableVisible("AVGSCORE", isShow);
        }

        /// <summary>
        /// Stores 1 or 0 and toggles the SUMSCORE label.
        /// </summary>
        private void chkShowTotal_CheckedChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Score_ShowTotal, chkShowTotal.Checked ? 1 : 0);
            MsoTriState isShow = chkShowTotal.Checked ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            PPTOper.SetLableVisible("SUMSCORE", isShow);
        }

        /// <summary>
        /// Only stores the flag and changes nothing on the slide.
        /// </summary>
        private void chkRunTimeShowScore_CheckedChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Score_RunTimeShowScore, chkRunTimeShowScore.Checked ? 1 : 0);
        }

        /// <summary>
        /// Shared by cboMin and cboMax. It accepts digits, Enter, Backspace (8) and a single '.'.
        /// With text "3.5", a second '.' is rejected. '-' and letters are always rejected.
        /// </summary>
        private void cboMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cbo = sender as ComboBox ?? cboMax;
            e.Handled = true;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\r' || e.KeyChar == 8)
            {
                e.Handled = false;
            }

            if (e.KeyChar == '.')
            {
                e.Handled = false;
                for (int i = 0; i < cbo.Text.Length; i++)
                {
                    if (cbo.Text.Substring(i, 1) == ".")
                    {
                        e.Handled = true;
                        break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Setting Text to "255" raises TextChanged again, and that nested call stores the clamped
        /// value. The return stops this outer call from storing a second time.
        /// </summary>
        private void cboMax_TextChanged(object sender, EventArgs e)
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                if (ConvertOper.Convert(cboMax.Text).ToInt > 255)
                {
                    cboMax.Text = "255";
                    return;
                }
            }
            // The localized word is stored as "". If the stored value ends up empty, for example
            // because the user cleared the text, the word is put back. That raises the handler
            // once more, and it stores "" again.
            string tagUnrestricted = GlobalInfo.SysLanguage.LPT.ReadString(Name, "Unrestricted", "不限");
            TagSet.SetValue(TagKey.Score_HighRange, cboMax.Text == tagUnrestricted ? "" : cboMax.Text);
            if (TagSet.GetValue(TagKey.Score_HighRange).Value.ToString() == "")
                cboMax.Text = GlobalInfo.SysLanguage.LPT.ReadString(Name, "Unrestricted", "不限");
        }

        /// <summary>
        /// Same flow as cboMax_TextChanged, writing Score_LowRange.
        /// </summary>
        private void cboMin_TextChanged(object sender, EventArgs e)
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                if (ConvertOper.Convert(cboMin.Text).ToInt > 255)
                {
                    cboMin.Text = "255";
                    return;
                }
            }
            string tagUnrestricted = GlobalInfo.SysLanguage.LPT.ReadString(Name, "Unrestricted", "不限");
            TagSet.SetValue(TagKey.Score_LowRange, cboMin.Text == tagUnrestricted ? "" : cboMin.Text);
            if (TagSet.GetValue(TagKey.Score_LowRange).Value.ToString() == "")
                cboMin.Text = GlobalInfo.SysLanguage.LPT.ReadString(Name, "Unrestricted", "不限");
        }

        private void PanelScore_Load(object sender, EventArgs e)
        {

            // Applies the localized texts again once the control has loaded.
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
        }

        /// <summary>
        /// Choosing a weight column (index 1 or higher) disables the drop-high and drop-low counts.
        /// The TagSet write is skipped while the combo is disabled, that is, during a rebuild or
        /// when a group is chosen.
        /// </summary>
        private void cboJudgeRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isClear = cboJudgeRate.SelectedIndex < 1;
            nudScoreRemoveMax.Enabled = nudScoreRemoveMin.Enabled = isClear;
            if (!cboJudgeRate.Enabled)
                return;
            TagSet.SetValue(TagKey.Score_JudgeRage, cboJudgeRate.Text);
        }

        /// <summary>
        /// Opens the group weight dialog modally.
        /// </summary>
        private void btnJudgeGroupRate_Click(object sender, EventArgs e)
        {
            FrmScoreGroupRate frm = new FrmScoreGroupRate();
            frm.ShowDialog();
        }
        /// <summary>
        /// isClear is true when no group is chosen (index 0 or -1). Choosing a group disables the
        /// drop counts and the weight combo, resets the weight combo to its empty item and enables
        /// the group options. Clearing the group unchecks the group checkboxes, which fires their
        /// handlers where wired. Because cboJudgeRate is disabled before its index is reset, its
        /// handler does not write to the TagSet.
        /// </summary>
        public void SetGroupEnable()
        {
            bool isClear = cboJudgeGroup.SelectedIndex < 1;
            nudScoreRemoveMax.Enabled = nudScoreRemoveMin.Enabled = isClear;
            btnJudgeGroupRate.Enabled = !isClear;
            chkShowAvgGroup.Enabled = chkShowAvgTableGroup.Enabled = btnJudgeGroupRate.Enabled;
            if (isClear)
            {
                chkShowAvgTableGroup.Checked = chkShowAvgGroup.Checked = false;
            }
            cboJudgeRate.Enabled = isClear;
            if (!isClear)
            {
                cboJudgeRate.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// SetGroupEnable runs before the Enabled check, so the enable rules apply even during a
        /// rebuild. The previous group name is read before it is overwritten. When the name
        /// changes, the detail choice is reset to the empty item, and that handler stores it and
        /// hides the detail label.
        /// </summary>
        private void cboJudgeGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetGroupEnable();
            if (!cboJudgeGroup.Enabled)
                return;
            string tagGroupName = TagSet.GetValue(TagKey.Score_JudgeGroup).Value;
            TagSet.SetValue(TagKey.Score_JudgeGroup, cboJudgeGroup.Text);
            UpdateAvgScoreTableGroup();
            if (tagGroupName != cboJudgeGroup.Text)
            {
                if (cboShowScoreGroup.Items.Count > 0)
                    cboShowScoreGroup.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Stores 1 or 0 and toggles the AVGScoreGroup label.
        /// </summary>
        private void chkShowAvgGroup_CheckedChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Score_ShowAvgGroup, chkShowAvgGroup.Checked ? 1 : 0);
            MsoTriState isShow = chkShowAvgGroup.Checked ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            PPTOper.SetLableVisible("AVGScoreGroup", isShow);
        }

        /// <summary>
        /// Besides storing the flag and toggling the label, it refreshes the group table contents.
        /// </summary>
        private void chkShowAvgTableGroup_CheckedChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Score_ShowAvgTableGroup, chkShowAvgTableGroup.Checked ? 1 : 0);
            MsoTriState isShow = chkShowAvgTableGroup.Checked ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            PPTOper.SetLableVisible("AVGScoreTableGroup", isShow);
            UpdateAvgScoreTableGroup();
        }
        /// <summary>
        /// While true, cboShowScoreGroup_SelectedIndexChanged returns at once, so filling the list
        /// from code does not write back to the TagSet or redraw the detail table.
        /// </summary>
        bool IsLoadcboShowScoreGroup = false;
        /// <summary>
        /// Puts the empty item first, then the dictionary keys in enumeration order, then restores
        /// the stored detail value. The finally block always resets the load flag, even if reading
        /// the tag throws.
        /// </summary>
        private void SetCboShowScoreGroup(Dictionary<string, double> dic)
        {
            cboShowScoreGroup.Items.Clear();
            cboShowScoreGroup.Items.Add("");
            foreach (var item in dic)
            {
                cboShowScoreGroup.Items.Add(item.Key);
            }
            string tag;
            try
            {
                tag = TagSet.GetValue(TagKey.Score_JudgeGroupDetail_GroupValue).Value;
                IsLoadcboShowScoreGroup = true;
                cboShowScoreGroup.Text = tag;
            }
            catch
            { 
            }
            finally
            {
                IsLoadcboShowScoreGroup = false;
            }
        }
        /// <summary>
        /// Refills the AVGScoreTableGroup table on the edited slide. It uses the first shape with
        /// that name, needs it to hold a table, and needs at least one group. Rows equal the group
        /// count plus a header, up to 100. For example, 3 groups in a 6-row table deletes rows 6
        /// and 5 to leave 4. Any exception is swallowed.
        /// </summary>
        private void UpdateAvgScoreTableGroup()
        {
            try
            {
                if (!cboJudgeGroup.Enabled)
                    return;
                PowerPoint.Slide slide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
                string groupName = "";
                Dictionary<string, double> dic = FrmScoreGroupRate.GetDicScoreGroupRate(slide, out groupName);
                SetCboShowScoreGroup(dic);

                PowerPoint.Shape shapeTable = null;
                foreach (PowerPoint.Shape shape in slide.Shapes)
                {
                    if (shape.Name == "AVGScoreTableGroup")
                    {
                        shapeTable = shape;
                        break;
                    }
                }
                if (shapeTable == null)
                    return;
                if (shapeTable.HasTable != MsoTriState.msoTrue)
                    return;
                if (dic.Count < 1)
                    return;

                int intRows = dic.Count + 1;
                if (intRows > 100)
                    intRows = 100;
                if (shapeTable.Table.Rows.Count != intRows)
                {
                    for (int i = shapeTable.Table.Rows.Count + 1; i <= intRows; i++)
                    {
                        // PowerPoint's Rows.Add(-1) appends at the end. The delete loop reads
                        // Rows.Count after any additions and removes rows from the bottom.
                        shapeTable.Table.Rows.Add(-1);
                    }
                    for (int i = shapeTable.Table.Rows.Count; i > intRows; i--)
                    {
                        shapeTable.Table.Rows[i].Delete();
                    }
                }
                // Column 1 gets the group key from the weight dictionary, column 2 gets the number
                // of roster rows with that value, and column 3 is reset to "0". A key missing from
                // the roster counts keeps the cell's previous text. With more than 99 groups, only
                // the first 99 are written.
                Dictionary<string, int> dicCount = GetScoreGroupValueCount(cboJudgeGroup.Text);
                List<string> keys = dic.Keys.ToList();
                for (int i = 2; i <= shapeTable.Table.Rows.Count; i++)
                {
                    string key = keys[i - 2];
                    shapeTable.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = key;
                    if(dicCount.ContainsKey(key))
                        shapeTable.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = dicCount[key].ToString();
                    shapeTable.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = "0";
                }
            }
            catch 
            { 
            }
        }
        /// <summary>
        /// Stores the group column and the chosen value. The detail label is shown only for a real
        /// value (index above 0), and the detail table is refilled either way.
        /// </summary>
        private void cboShowScoreGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoadcboShowScoreGroup)
                return;
            TagSet.SetValue(TagKey.Score_JudgeGroupDetail_GroupName, cboJudgeGroup.Text);
            TagSet.SetValue(TagKey.Score_JudgeGroupDetail_GroupValue, cboShowScoreGroup.Text);
            MsoTriState isShow =  cboShowScoreGroup.SelectedIndex > 0? MsoTriState.msoTrue : MsoTriState.msoFalse;
            PPTOper.SetLableVisible("AVGScoreTableGroupDetail", isShow);
            UpdateAvgScoreTableGroupDetail(cboJudgeGroup.Text, cboShowScoreGroup.Text);
        }
        /// <summary>
        /// Counts roster rows for each value of the named column. For example, values A, B, A give
        /// {A:2, B:1}. An unknown column (index -1) yields an empty dictionary.
        /// </summary>
        public static Dictionary<string, int> GetScoreGroupValueCount(string groupName)
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
           
            RosterList rlist = RosterList.RosterLoad;
            int groupIndex = RosterList.GetRosterColumIndex(groupName);
            if (groupIndex != -1)
            {
                for (int rowIndex = 0; rowIndex < rlist.Rows.Count; rowIndex++)
                {
                    string groupValue = rlist.Rows[rowIndex].Cells[groupIndex];
                    if (dic.ContainsKey(groupValue))
                        dic[groupValue]++;
                    else
                        dic.Add(groupValue, 1);
                }

            }
            return dic;
        }
        /// <summary>
        /// Counts responses with a non-empty KeyValue by their voter's group value. A KeyID with no
        /// roster row is skipped, and each response entry adds one, so repeated entries for one
        /// KeyID are each counted.
        /// </summary>
        public static Dictionary<string, int> GetScoreGroupVotedCount(string groupName)
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            RosterList rlist = RosterList.RosterLoad;
            int groupIndex = RosterList.GetRosterColumIndex(groupName);
            if (groupIndex != -1)
            {
                for (int i = 0; i < GlobalInfo.response.ResponseDataList.Count; i++)
                {
                    if (GlobalInfo.response.ResponseDataList[i].KeyValue.Length > 0)
                    {
                        string rosterId = GlobalInfo.response.ResponseDataList[i].KeyID;
                        RosterRow rr = rlist.GetRowByKeyId(rosterId);
                        if (rr != null)
                        {
                            string groupValue = rr.Cells[groupIndex];
                            if (dic.ContainsKey(groupValue))
                                dic[groupValue]++;
                            else
                                dic.Add(groupValue, 1);
                        }
                    }
                }
            }
            return dic;
        }
        /// <summary>
        /// Returns roster rows, in roster order, whose cell in the named column equals groupValue
        /// as an exact string. An unknown column gives an empty list.
        /// </summary>
        public static List<RosterRow> GetListScoreRoster(string groupName, string groupValue)
        {
            List<RosterRow> list = new List<RosterRow>();
            RosterList rlist = RosterList.RosterLoad;
            int groupIndex = RosterList.GetRosterColumIndex(groupName);
            if (groupIndex != -1)
            {
                for (int rowIndex = 0; rowIndex < rlist.Rows.Count; rowIndex++)
                {
                    if (rlist.Rows[rowIndex].Cells[groupIndex] == groupValue)
                    {
                        list.Add(rlist.Rows[rowIndex]);
                    }
                }

            }
            return list;
        }
        /// <summary>
        /// Refills the AVGScoreTableGroupDetail table with the members of one group value. An empty
        /// member list shrinks the table to just its header row. Any exception is swallowed.
        /// </summary>
        private void UpdateAvgScoreTableGroupDetail(string groupName,string groupValue)
        {
            try
            {
                PowerPoint.Slide slide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
                PowerPoint.Shape shapeTable = null;
                foreach (PowerPoint.Shape shape in slide.Shapes)
                {
                    if (shape.Name == "AVGScoreTableGroupDetail")
                    {
                        shapeTable = shape;
                        break;
                    }
                }
                if (shapeTable == null)
                    return;
                if (shapeTable.HasTable != MsoTriState.msoTrue)
                    return;

                List<RosterRow> list = GetListScoreRoster(groupName, groupValue);

                int intRows = list.Count + 1;
                if (intRows > 100)
                    intRows = 100;

                if (shapeTable.Table.Rows.Count != intRows)
                {
                    for (int i = shapeTable.Table.Rows.Count + 1; i <= intRows; i++)
                    {
                        shapeTable.Table.Rows.Add(-1);
                    }
                    for (int i = shapeTable.Table.Rows.Count; i > intRows; i--)
                    {
                        shapeTable.Table.Rows[i].Delete();
                    }
                }

                // Each data row gets the member's first two roster cells and "0" in column 3. Rows
                // without a member are blanked. Cell fills in every data row are hidden.
                for (int i = 2; i <= shapeTable.Table.Rows.Count; i++)
                {
                    if (list.Count >= i - 1)
                    {
                        RosterRow rr = list[i - 2];
                        string s1 = rr.Cells[0];
                        string s2 = rr.Cells[1];
                        shapeTable.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = s1;
                        shapeTable.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = s2;
                        shapeTable.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = "0";
                    }
                    else
                    {
                        shapeTable.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = "";
                        shapeTable.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = "";
                        shapeTable.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = "";
                    }
                    shapeTable.Table.Cell(i,1).Shape.Fill.Visible = MsoTriState.msoFalse;
                    shapeTable.Table.Cell(i,2).Shape.Fill.Visible = MsoTriState.msoFalse;
                    shapeTable.Table.Cell(i,3).Shape.Fill.Visible = MsoTriState.msoFalse;
                }
            }
            catch
            {
            }
        }
        

    }
}
