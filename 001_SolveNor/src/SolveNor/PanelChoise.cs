/*
 * Edits the settings of a choice question held in a TagSet: option count, selection limit, correct
 * answers, and either answer-based or per-option scoring. Each control's change handler writes its
 * value straight into the TagSet, and LoadData reads the stored values back into the controls.
 * Changing the option count rebuilds the answer list and score grid, then reloads and re-saves
 * answers and scores so that entries beyond the new count drop out, and finally updates the slide
 * through the add-in's edit object. Nearly every handler writes to TagSet, so it must be assigned
 * before the user edits anything. Layout is set in code: the groups stack vertically and the panel
 * height follows the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;

namespace SolveNor
{
    public partial class PanelChoise : UserControl, IPanel, IPanelChange
    {
        #region GlobalVariableDefine
        /// <summary>
        /// Raised from ShowScorePanel with this panel as the argument, after the panel's height has
        /// changed. Being static, every handler receives notices from all instances.
        /// </summary>
        public static event SetChartPanelEventHandle SetChartPanelEvent;

        /// <summary>
        /// Setting this also hands the same TagSet to both child parameter controls, so all three
        /// read and write one shared store.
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
        /// <summary>
        /// Starts null; btnOptionText_Click checks it, but the other handlers do not.
        /// </summary>
        private TagSet mTagSet = null;

        #endregion //GlobalVariableDefine

        #region FormOperation
        public PanelChoise()
        {
            InitializeComponent();

            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            // Static events: released when the control is destroyed.
            Disposed += delegate
            {
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            };
            gbxChoise.Resize += new EventHandler(gbxChoise_Resize);
            pnlScoreAnswer.Resize += new EventHandler(pnlScoreAnswer_Resize);

            // Sets the initial vertical stacking; ShowScorePanel recomputes the same chain once
            // the score mode is known.
            ucResponsePara.ShowSet(true, true);
            ucKeypadPara.Top = ucResponsePara.Bottom + 6;
            this.Height = ucKeypadPara.Bottom;
        }

        private void pnlScoreAnswer_Resize(object sender, EventArgs e)
        {
            // Splits the panel into two halves, with the "wrong" score placed in the right half.
            // For example, a client width of 203 gives a gap of 101 and a label width of 98, which
            // matches the designer's left of 101.
            int gap = this.pnlScoreAnswer.ClientSize.Width / 2;
            int widthCtrl = gap - 3;
            this.lblScoreWrong.Left = gap;
            this.lblScoreWrong.Width = widthCtrl;
            this.nudScoreWrong.Left = gap;
        }

        private void gbxChoise_Resize(object sender, EventArgs e)
        {
            int leftFirstCol = 3;
            // Labels and the check box stay at 3 pixels, while the two up-down boxes start at half
            // the group box's client width.
            int leftSecondCol = this.gbxChoise.ClientSize.Width / 2;
            int widthCtrl = leftSecondCol - 3;

            this.lblChoiseOption.Left = leftFirstCol;
            this.lblChoiseLimit.Left = leftFirstCol;
            this.chkIisN.Left = leftFirstCol;

            this.nudOptionCount.Left = leftSecondCol;
            this.nudOptionLimit.Left = leftSecondCol;
        }

        void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }

        void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        /// <summary>
        /// InitItemScore runs before the language pass, and it reads the grid header texts from the
        /// language table itself.
        /// </summary>
        private void PanelChoise_Load(object sender, EventArgs e)
        {
            InitItemScore();
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            // Keeps the selection limit from exceeding the option count from the start;
            // nudOptionCount_ValueChanged repeats this on every change.
            nudOptionLimit.Maximum = nudOptionCount.Value;
        }

        private void nudOptionCount_ValueChanged(object sender, EventArgs e)
        {
            // Lowering Maximum below the limit's current Value also lowers that Value, which runs
            // nudChoiseLimit_ValueChanged before the rest of this method.
            nudOptionLimit.Maximum = nudOptionCount.Value;

            Globals.TorteNixARSAddIn.PPTEdit.CountChange = true;
            TagSet.SetValue(TagKey.Choice_OptionCount, nudOptionCount.Value);

            // The order matters. InitItemScore clears all checks and resets scores to 0, the two
            // loads restore stored values only for options within the new count, and the two saves
            // write back the trimmed data. For example, going from 6 options to 4 with a stored
            // answer "2,5" leaves "2".
            InitItemScore();
            LoadCorrectAnswer();
            LoadOptionScore();
            SaveCorrectAnswer();
            SaveOptionScore();

            // After the tag data is saved, the slide is updated: chart position, option text (only
            // when unlocked and a linked shape exists), font size, and finally a chart rebuild.
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);
            if (!Globals.TorteNixARSAddIn.PPTEdit.LockOptionTextChange)
            {
                Shape s = PPTOper.GetOptionTextLinkShape(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                if (s != null) Globals.TorteNixARSAddIn.PPTEdit.ModifyOptionText(Convert.ToInt32(nudOptionCount.Value));
            }
            PPTOper.SetFontSize(Convert.ToInt32(nudOptionCount.Value), TagSet);

            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        private void nudChoiseLimit_ValueChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Choice_OptionLimit, nudOptionLimit.Value);

            // Both branches disable and clear chkCDBA. Because Enabled is set false before
            // Checked, the check-box handlers return early, so the cleared state is not written to
            // the TagSet. chkIisN is usable only when more than one option may be selected.
            if (nudOptionLimit.Value > 1)
            {
                chkCDBA.Enabled = false;
                chkCDBA.Checked = false;
                chkIisN.Enabled = true;
            }
            else
            {
                chkCDBA.Enabled = false;
                chkCDBA.Checked = false;
                chkIisN.Enabled = false;
                chkIisN.Checked = false;
            }

            // Unchecks items from the last one backward until the checked count fits the new
            // limit. For example, with items 1, 3 and 4 checked and the limit dropped to 2, only
            // item 4 is unchecked. Each uncheck raises clstAnswer_ItemCheck.
            if (clstAnswer.CheckedItems.Count > nudOptionLimit.Value)
            {
                for (int i = clstAnswer.Items.Count - 1; i >= 0; i--)
                {
                    if (clstAnswer.GetItemCheckState(i) != CheckState.Unchecked) clstAnswer.SetItemCheckState(i, CheckState.Unchecked);
                    if (clstAnswer.CheckedItems.Count <= nudOptionLimit.Value)
                    {
                        break;
                    }
                }
            }
            SaveCorrectAnswer();

            // Substring throws when the text is shorter than the limit; the empty catch then
            // leaves the text unchanged. Longer text is cut to the limit, for example "ABCD" with
            // a limit of 2 becomes "AB".
            txtCorrectAnwser.MaxLength = Convert.ToInt32(nudOptionLimit.Value);
            try { txtCorrectAnwser.Text = txtCorrectAnwser.Text.Substring(0, Convert.ToInt32(nudOptionLimit.Value)); }
            catch { }
        }

        /// <summary>
        /// Stores the checked items as 1-based numbers separated by commas. For example, checked
        /// indexes 0 and 2 give "1,3", and nothing checked gives an empty string. Any exception,
        /// such as one from a null TagSet, is shown in a message box rather than rethrown.
        /// </summary>
        private void SaveCorrectAnswer()
        {
            try
            {
                string s = "";
                for (int i = 0; i < clstAnswer.Items.Count; i++)
                {
                    if (CheckState.Checked == clstAnswer.GetItemCheckState(i))
                    {
                        if (s.Length > 0) s += ",";
                        s += (i + 1).ToString();
                    }
                }
                TagSet.SetValue(TagKey.Choice_CorrectAnswer, s);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private void ScoreMode_CheckedChanged(object sender, EventArgs e)
        {
            // Mode 1 means per-option scoring and 0 means answer-based scoring. Both radio buttons
            // share this handler, so one switch runs it twice.
            TagSet.SetValue(TagKey.Choice_ScoreMode, (rbtScoreItem.Checked ? 1 : 0));

            ShowScorePanel();
        }

        private void ShowScorePanel()
        {
            // Only one score panel is shown. The group box shrinks to 5 pixels below it, and the
            // two child controls plus this panel's height are restacked to match.
            pnlScoreAnswer.Visible = rbtScoreAnswer.Checked;
            pnlScoreItem.Visible = rbtScoreItem.Checked;
            if (rbtScoreAnswer.Checked)
            {
                gbxScoreType.Height = pnlScoreAnswer.Bottom + 5;
            }
            if (rbtScoreItem.Checked)
            {
                gbxScoreType.Height = pnlScoreItem.Bottom + 5;
            }
            ucResponsePara.Top = gbxScoreType.Bottom + 5;
            ucKeypadPara.Top = ucResponsePara.Bottom + 5;

            this.Height = ucKeypadPara.Bottom;

            if (SetChartPanelEvent != null) SetChartPanelEvent(this);
        }

        /// <summary>
        /// Rebuilds the answer list and score grid for the current option count, discarding any
        /// checks and scores already there. Up to 5 options use one column pair with one row per
        /// option. More options use two pairs of 5 rows, filled down the first pair and then down
        /// the second.
        /// </summary>
        private void InitItemScore()
        {
            int count = Convert.ToInt32(nudOptionCount.Value);
            clstAnswer.Items.Clear();
            if (count <= 5)
            {
                clstAnswer.MultiColumn = false;
                clstAnswer.ColumnWidth = clstAnswer.Width - 2;
            }
            else
            {
                clstAnswer.MultiColumn = true;
                clstAnswer.ColumnWidth = (clstAnswer.Width - 4) / 2;
            }
            
            for (int i = 1; i <= count; i++)
            {
                clstAnswer.Items.Add(PPTOper.FormatNumABC(i, true));
            }
            dgvScore.Columns[0].HeaderText = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvScore_0", "序号");
            dgvScore.Columns[1].HeaderText = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvScore_1", "分数");

            if (count <= 5)
            {
                dgvScore.ColumnCount = 2;
                dgvScore.RowCount = count;
            }
            else
            {
                dgvScore.ColumnCount = 4;
                dgvScore.RowCount = 5;
                dgvScore.Columns[2].HeaderText = dgvScore.Columns[0].HeaderText;
                dgvScore.Columns[3].HeaderText = dgvScore.Columns[1].HeaderText;
            }
            for (int i = 0; i < dgvScore.Columns.Count; i++) dgvScore.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // serial counts options down each label/score column pair in turn. With 7 options,
            // pair 0 holds options 1–5, pair 1 rows 0–1 hold 6–7, and pair 1 rows 2–4 are left
            // blank.
            int serial = 0;
            for (int i = 0; i < dgvScore.Columns.Count; i += 2)
            {
                for (int j = 0; j < dgvScore.Rows.Count; j++)
                {
                    serial++;
                    if (serial <= count)
                    {
                        dgvScore.Rows[j].Cells[i].Value = PPTOper.FormatNumABC(serial, true);
                        dgvScore.Rows[j].Cells[i + 1].Value = "0";
                    }
                    else
                    {
                        dgvScore.Rows[j].Cells[i].Value = "";
                        dgvScore.Rows[j].Cells[i + 1].Value = "";
                    }
                }
            }
            GeneralLib.ControlOper.SetGridRowH(dgvScore, true);
        }

        /// <summary>
        /// Fills only the score cells of existing options from the stored map. Options absent from
        /// the map show "0", matching SaveOptionScore, which omits zero scores.
        /// </summary>
        private void LoadOptionScore()
        {
            string value = TagSet.LoadValue(TagKey.Choice_ScoreOption, "").Value;
            int optionCount = Convert.ToInt32(nudOptionCount.Value);

            Dictionary<int, double> item = PublicFunction.GetItemScore(value);
            int serial = 0;
            for (int i = 0; i < dgvScore.Columns.Count; i += 2)
            {
                for (int j = 0; j < dgvScore.Rows.Count; j++)
                {
                    serial++;
                    if (serial <= optionCount)
                    {
                        if (item.ContainsKey(serial)) dgvScore.Rows[j].Cells[i + 1].Value = item[serial].ToString();
                        else dgvScore.Rows[j].Cells[i + 1].Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Reads every option's score cell in the same serial order as InitItemScore. A cell that
        /// fails to convert counts as 0.
        /// </summary>
        private void SaveOptionScore()
        {
            int optionCount = Convert.ToInt32(nudOptionCount.Value);

            string value = "";
            Dictionary<int, double> item = new Dictionary<int, double>();
            int serial = 0;
            for (int i = 0; i < dgvScore.Columns.Count; i += 2)
            {
                for (int j = 0; j < dgvScore.Rows.Count; j++)
                {
                    serial++;
                    if (serial <= optionCount)
                    {
                        double score = 0;
                        try
                        {
                            score = new GeneralLib.ConvertOper(dgvScore.Rows[j].Cells[i + 1].Value.ToString()).ToDouble;

                            double min = -100;
                            double max = 100;
                            // Scores are clamped to -100..100 only for the oemsytaNex logo. The
                            // clamped value is also written back into the cell.
                            switch (GlobalInfo.OEMLogo)
                            {
                                case OEMLogos.oemsytaNex:
                                    if (score < min)
                                    {
                                        score = min;
                                        dgvScore.Rows[j].Cells[i + 1].Value = score.ToString();
                                    }
                                    if (score > max)
                                    {
                                        score = max;
                                        dgvScore.Rows[j].Cells[i + 1].Value = score.ToString();
                                    }
                                    break;
                            }
                        }
                        catch
                        {
                            score = 0;
                        }
                        // serial is unique per option, so Add never meets a duplicate key here.
                        item.Add(serial, score);
                    }
                }
            }

            // Keys and Values of one Dictionary enumerate in matching order, so key[i] pairs with
            // val[i].
            int[] key = new int[item.Count];
            double[] val = new double[item.Count];
            item.Keys.CopyTo(key, 0);
            item.Values.CopyTo(val, 0);
            for (int i = 0; i < item.Count; i++)
            {
                // Zero scores are left out. For example, scores 5, 0 and -2 for options 1–3 are
                // stored as "1=5,3=-2".
                if (val[i] != 0)
                {
                    if (value.Length > 0) value += ",";
                    value += key[i].ToString() + "=" + val[i].ToString();
                }
            }
            TagSet.SetValue(TagKey.Choice_ScoreOption, value);
        }
        #endregion //FormOperation

        #region PulicInterface
        public Color PanelColor
        {
            set
            {
                this.BackColor = value;
                gbxChoise.BackColor = value;
                gbxScoreType.BackColor = value;
                pnlScoreAnswer.BackColor = value;
                pnlScoreItem.BackColor = value;
                dgvScore.BackgroundColor = value;
                ucResponsePara.BackColor = value;
            }
            get { return this.BackColor; }
        }

        /// <summary>
        /// nudOptionCount is loaded first because a change there runs the rebuild, which the later
        /// answer and score loads depend on. The limit is loaded next, so the list and text box are
        /// checked against the new range. All failures are shown in a message box.
        /// </summary>
        public void LoadData()
        {
            try
            {
                ucResponsePara.LoadData();
                ucKeypadPara.LoadData();

                GeneralLib.ControlOper.TrySetNumericUpDownValue(this.nudOptionCount, TagSet.LoadValue(TagKey.Choice_OptionCount, nudOptionCount.Value).ToInt);
                GeneralLib.ControlOper.TrySetNumericUpDownValue(this.nudOptionLimit, TagSet.LoadValue(TagKey.Choice_OptionLimit, nudOptionLimit.Value).ToInt);
                // Stored check-box values are applied only while a box is enabled; CDBA and AABB
                // are then disabled again regardless.
                if (chkCDBA.Enabled) chkCDBA.Checked = TagSet.LoadValue(TagKey.Choice_CDBA, chkCDBA.Checked ? 1 : 0).ToBoolean;
                if (chkAABB.Enabled) chkAABB.Checked = TagSet.LoadValue(TagKey.Choice_AABB, chkAABB.Checked ? 1 : 0).ToBoolean;
                if (chkIisN.Enabled) chkIisN.Checked = TagSet.LoadValue(TagKey.Choice_IisN, chkIisN.Checked ? 1 : 0).ToBoolean;
                chkCDBA.Enabled = false;
                chkAABB.Enabled = false;

                // Checking a radio button runs ScoreMode_CheckedChanged, which writes the mode
                // back. ShowScorePanel is called again at the end so layout is correct even when
                // the mode did not change.
                if (TagSet.LoadValue(TagKey.Choice_ScoreMode, rbtScoreItem.Checked ? 1 : 0).ToInt == 1) rbtScoreItem.Checked = true;
                else rbtScoreAnswer.Checked = true;

                GeneralLib.ControlOper.TrySetNumericUpDownValue(this.nudScoreRight, TagSet.LoadValue(TagKey.Choice_ScoreRight, nudScoreRight.Value).ToInt);
                GeneralLib.ControlOper.TrySetNumericUpDownValue(this.nudScoreWrong, TagSet.LoadValue(TagKey.Choice_ScoreWrong, nudScoreWrong.Value).ToInt);
                chkZeroScore.Checked = TagSet.LoadValue(TagKey.Choice_ScoreOptionZero, chkZeroScore.Checked ? 1 : 0).ToBoolean;
                txtCorrectAnwser.Text = TagSet.LoadValue(TagKey.Choice_CorrectAnswer2, "").Value;
                LoadCorrectAnswer();
                LoadOptionScore();
                ShowScorePanel();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// An item is checked when its 1-based number is in the stored list, it lies within the
        /// option count, and fewer than limit items have been checked so far. For example, "1,2,3"
        /// with a limit of 2 checks items 1 and 2 only.
        /// </summary>
        private void LoadCorrectAnswer()
        {
            try
            {
                string s = TagSet.LoadValue(TagKey.Choice_CorrectAnswer, "").Value;
                string[] ss = { "," };
                string[] answer = s.Split(ss, StringSplitOptions.None);
                int count = 0;
                for (int i = 0; i < clstAnswer.Items.Count; i++)
                {
                    bool check = answer.Contains((i + 1).ToString());
                    check = check && (i < nudOptionCount.Value);
                    check = check && (count < nudOptionLimit.Value);

                    clstAnswer.SetItemChecked(i, check);
                    if (check) count++;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        #endregion //PulicInterface

        #region FormEvent
        private void btnOptionText_Click(object sender, EventArgs e)
        {
            if (mTagSet == null) return;
            using (FrmOptionTextSelect f = new FrmOptionTextSelect()) { f.ShowDialog(); }
        }
        /// <summary>
        /// ItemCheck fires before the state changes, which is why the answer string below uses
        /// e.NewValue for the item being changed. A disabled list marks a change made from inside
        /// this handler, which is skipped.
        /// </summary>
        private void clstAnswer_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!clstAnswer.Enabled) return;
            #region CheckConstraint
            if (e.NewValue == CheckState.Checked)
            {
                if (nudOptionLimit.Value > 1)                                                      //如果是多量选题，检查是否达到限量，达到则不能再选
                {
                    // In multiple-selection mode, a new check is refused once the limit is reached
                    // by turning it back into Unchecked.
                    if (clstAnswer.CheckedItems.Count >= nudOptionLimit.Value) e.NewValue = CheckState.Unchecked;
                }
                else
                {                                                                                  //如果是单项选择题，将先前选中的项目设置为不选中
                    // The indices are copied to a list because unchecking items changes
                    // CheckedIndices during the loop. Disabling the list around each uncheck keeps
                    // the nested ItemCheck from doing anything. For example, with a limit of 1 and
                    // item 2 checked, checking item 4 leaves just "4".
                    foreach (object o in clstAnswer.CheckedIndices.Cast<int>().ToList())
                    {
                        int i = (int)o;
                        if (i != e.Index)
                        {
                            if (clstAnswer.GetItemCheckState(i) != CheckState.Unchecked)
                            {
                                clstAnswer.Enabled = false;
                                clstAnswer.SetItemCheckState(i, CheckState.Unchecked);
                                clstAnswer.Enabled = true;
                            }
                        }
                    }
                }
            }
            #endregion //CheckConstraint

            string s = "";
            for (int i = 0; i < clstAnswer.Items.Count; i++)
            {
                bool check = false;
                if (i == e.Index) check = CheckState.Checked == e.NewValue;
                else check = CheckState.Checked == clstAnswer.GetItemCheckState(i);

                if (check)
                {
                    if (s.Length > 0) s += ",";
                    s += (i + 1).ToString();
                }
            }
            TagSet.SetValue(TagKey.Choice_CorrectAnswer, s);
            // The slide's answer label is refreshed only when the TagSet is not marked read-only.
            if (!TagSet.ReadOnlyPPT)
            {
                Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.ANSWER);
            }
        }

        private void chkCDBA_CheckedChanged(object sender, EventArgs e)
        {
            // These check-box handlers ignore changes made while the box is disabled, so code that
            // clears a disabled box leaves the stored value as it was.
            if (!chkCDBA.Enabled) return;
            TagSet.SetValue(TagKey.Choice_CDBA, chkCDBA.Checked ? 1 : 0);
        }

        private void chkAABB_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkAABB.Enabled) return;
            TagSet.SetValue(TagKey.Choice_AABB, chkAABB.Checked ? 1 : 0);
        }

        private void chkIisN_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkIisN.Enabled) return;
            TagSet.SetValue(TagKey.Choice_IisN, chkIisN.Checked ? 1 : 0);
        }

        private void nudScoreRight_ValueChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Choice_ScoreRight, nudScoreRight.Value);
        }

        private void nudScoreWrong_ValueChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Choice_ScoreWrong, nudScoreWrong.Value);
        }

        private void chkZeroScore_CheckedChanged(object sender, EventArgs e)
        {
            TagSet.SetValue(TagKey.Choice_ScoreOptionZero, chkZeroScore.Checked ? 1 : 0);
        }

        private void dgvScore_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Even columns hold option labels, so only odd score columns can be edited. With
            // EditMode set to EditProgrammatically, this BeginEdit call is the only way into
            // editing.
            if (e.ColumnIndex % 2 == 0) return;
            // Maps the cell to its option number as row + 1 + pair × row count. For example,
            // column 3, row 1 with 5 rows gives 7, which is refused when there are only 6 options.
            if (e.RowIndex + 1 + (e.ColumnIndex - 1) / 2 * dgvScore.Rows.Count > nudOptionCount.Value) return;
            dgvScore.BeginEdit(true);
        }

        private void dgvScore_MouseLeave(object sender, EventArgs e)
        {
            // Commits any edit in progress when the pointer leaves the grid; that raises
            // CellEndEdit, which saves the scores.
            dgvScore.EndEdit();
        }

        private void dgvScore_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SaveOptionScore();
        }
        #endregion //FormEvent

        #region PublicInterface
        /// <summary>
        /// Only an option-count change is applied. When it changes the value,
        /// nudOptionCount_ValueChanged runs the full rebuild.
        /// </summary>
        public void ChangeData(TagKey tagKey, object value)
        {
            if (tagKey == TagKey.Choice_OptionCount) GeneralLib.ControlOper.TrySetNumericUpDownValue(nudOptionCount, TagSet.LoadValue(tagKey, nudOptionCount.Value).ToInt);
        }

        #endregion //PublicInterface

        #region IPanel 成员
        public void ResizePanel()
        {
        }
        #endregion

        private void ucResponsePara_Load(object sender, EventArgs e) { }

        private void txtCorrectAnwser_TextChanged(object sender, EventArgs e)
        {
            // This free-text answer is stored under its own key, apart from the checklist answer
            // kept in Choice_CorrectAnswer.
            TagSet.SetValue(TagKey.Choice_CorrectAnswer2, txtCorrectAnwser.Text.Trim());
        }

        private void txtCorrectAnwser_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits, upper-case A–J, Enter and Backspace. Every other key, including
            // lower-case letters, is discarded.
            e.Handled = true;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'J') || e.KeyChar == '\r' || e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
        }
    }
}
