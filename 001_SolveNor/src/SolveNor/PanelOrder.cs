/*
 * Edits the settings of an ordering question on the current slide: the option count and selectable
 * limit, the repeat and must-fill flags, the scoring mode with its correct answer or per-option
 * scores, and the nested response and keypad panels. Control changes are written straight to the
 * shared TagSet, and LoadData pulls stored values back into the controls, so TagSet must be
 * assigned before LoadData or any handler runs. Order_ScoreMode holds three modes: 0 scores a
 * correct answer with right and wrong points, 1 uses a per-option score grid, and 2 uses the grid
 * plus a correct answer with the limit pinned to the option count. Correct answers are typed as
 * digits with 0 meaning option 10 and are stored comma separated, while option scores are stored
 * as number=score pairs. Changing the option count rebuilds the grid, syncs the slide's option
 * texts and redraws the chart through the add-in's editor.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeneralLib;

#endregion

namespace SolveNor
{
    public class PanelOrder : UserControl, IPanel, IPanelChange
    {
        public GroupBox gbxChoise;
        /// <summary>
        /// When checked, this forces chkIisN off and disables it; its handler ignores changes made
        /// while the box itself is disabled.
        /// </summary>
        private CheckBox chkAABB;
        /// <summary>
        /// Hidden and disabled by the designer, and LoadData always sets it checked.
        /// </summary>
        private CheckBox chkCDBA;
        public NumericUpDown nudOptionLimit;
        public NumericUpDown nudOptionCount;
        public Label lblChoiseOption;
        public Label lblChoiseLimit;
        public RadioButton rbtScoreAnswer;
        public RadioButton rbtScoreItem;
        private Panel pnlScoreAnswer;
        public TextBox txtCorrectAnswer;
        public Label lblCorrectAnswer;
        public NumericUpDown nudScoreWrong;
        public NumericUpDown nudScoreRight;
        public Label lblScoreWrong;
        public Label lblScoreRight;
        private Button btnOptionText;
        public GroupBox gbxScoreType;
        public UcResponsePara ucResponsePara;
        public UcKeypadPara ucKeypadPara;
        public CheckBox chkIisN;
        /// <summary>
        /// Score grid built from pairs of number and score columns; numbers run down one pair
        /// before moving to the next, so with 5 rows the right pair holds options 6 to 10.
        /// </summary>
        public DataGridView dgvScore;
        private DataGridViewTextBoxColumn colOddNo;
        private DataGridViewTextBoxColumn colOddScore;
        private DataGridViewTextBoxColumn colEvenNo;
        private DataGridViewTextBoxColumn colEvenScore;
        public RadioButton rbtScoreMatch;
        /// <summary>
        /// Correct-answer box shown only in match mode; its text is kept equal to txtCorrectAnswer
        /// and saved to the same tag.
        /// </summary>
        public TextBox txtCorrectAnswerMatch;
        public Label lblCorrectAnswerMatch;

        /// <summary>
        /// 获取或设置配置文件访问类
        /// </summary>
        /// <remarks>用于快速访问当前幻灯片相关参数
        /// 配置文件访问类可采用截获方式获取，进入不同的幻灯片，截获变化的实体类
        /// </remarks>
        public TagSet TagSet
        {
            get { return mTagSet; }
            // The same TagSet is handed to both child panels so their settings land in the same
            // slide store as this panel's.
            set
            {
                mTagSet = value;

                ucResponsePara.TagSet = value;
                ucKeypadPara.TagSet = value;
            }
        }
        private TagSet mTagSet = null;

        private System.ComponentModel.IContainer components = null;

        public PanelOrder()
        {
            InitializeComponent();

            // Both events are static, so each instance subscribes here and unsubscribes on
            // Disposed below.
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            // Static events: released when the control is destroyed.
            Disposed += delegate
            {
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            };

            this.gbxChoise.Resize += new System.EventHandler(this.gbxChoise_Resize);
            this.pnlScoreAnswer.Resize += new System.EventHandler(this.pnlScoreAnswer_Resize);

            this.ucResponsePara.ShowSet(true, false);
            // The keypad panel is stacked 6 pixels under the response panel, and the control's
            // height ends at the keypad's bottom edge.
            this.ucKeypadPara.Top = this.ucResponsePara.Bottom + 6;
            this.Height = this.ucKeypadPara.Bottom;

            UpdateLan();

            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oem3eAnalyzer:
                    break;
                case OEMLogos.TorteNix:
                    break;
                case OEMLogos.ZX:
                    break;
            }

            // The option mode is fixed to its first entry and locked for this question type.
            this.ucKeypadPara.cboOptionMode.SelectedIndex = 0;
            this.ucKeypadPara.cboOptionMode.Enabled = false;
        }

        private void gbxChoise_Resize(object sender, EventArgs e)
        {
            // Right-hand controls start at half the group's client width; for example, a width of
            // 204 puts them at left 102.
            int w = this.gbxChoise.ClientSize.Width / 2;
            this.nudOptionCount.Left = w;

            this.nudOptionLimit.Left = w;
        }

        private void pnlScoreAnswer_Resize(object sender, EventArgs e)
        {
            int w = this.pnlScoreAnswer.ClientSize.Width / 2;

            this.lblScoreWrong.Left = w;
            this.nudScoreWrong.Left = w;
        }

        private void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }

        private void UpdateLan()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // Copies the translated label so the match-mode label reads the same as the
            // answer-mode one after every language change.
            this.lblCorrectAnswerMatch.Text = lblCorrectAnswer.Text;
        }

        private void FrmSystemSet_LanguageSetEvent()
        {
            UpdateLan();
        }

        private void PanelOrder_Load(object sender, EventArgs e)
        {
            InitItemScore();

            UpdateLan();

            // Caps the limit at the option count; with a count of 4 the limit can go no higher
            // than 4.
            decimal newLimit = this.nudOptionCount.Value;
            this.nudOptionLimit.Maximum = newLimit;
        }

        private void btnChartSet_Click(object sender, EventArgs e)
        {
            FrmChartSet frm = new FrmChartSet();
            frm.ShowDialog();
        }

        /// <summary>
        /// CheckedChanged fires both when this button is checked and when it is unchecked, so the
        /// mode is derived from rbtScoreItem rather than from this button.
        /// </summary>
        private void rbtScoreAnswer_CheckedChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Order_ScoreMode,
                this.rbtScoreItem.Checked ? 1 : 0);

            ShowScorePanel();

            LoadCorrectAnwser();

            // Chart parameters are shown only in per-option mode, and InitChart then redraws the
            // slide chart for the new mode.
            Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.Visible = this.rbtScoreItem.Checked;
            if (this.rbtScoreItem.Checked) Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.InitPanelPar(true, true, true, true, true, true);
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        private void rbtScoreItem_CheckedChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Order_ScoreMode,
                this.rbtScoreItem.Checked ? 1 : 0);

            ShowScorePanel();

            Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.Visible = this.rbtScoreItem.Checked;
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        private void rbtScoreMatch_CheckedChanged(object sender, EventArgs e)
        {
            // Match mode reloads the stored answer into both text boxes before ShowScorePanel
            // locks the choice settings.
            this.TagSet.SetValue(TagKey.Order_ScoreMode, 2);
            LoadCorrectAnwser();
            ShowScorePanel();
        }

        private void ShowScorePanel()
        {
            // The answer panel belongs to mode 0; the grid serves both mode 1 and mode 2.
            this.pnlScoreAnswer.Visible = this.rbtScoreAnswer.Checked;
            this.dgvScore.Visible = this.rbtScoreItem.Checked || this.rbtScoreMatch.Checked;

            this.lblCorrectAnswerMatch.Visible =
            this.txtCorrectAnswerMatch.Visible = this.rbtScoreMatch.Checked;

            if (this.rbtScoreMatch.Checked)
            {
                // Both boxes are disabled before their Checked values change, so their handlers
                // return early; that is why the two tags are written explicitly below.
                this.nudOptionLimit.Enabled =
                this.chkAABB.Enabled = false;
                this.chkIisN.Enabled = false;

                // Match mode needs every option chosen. If this changes the limit, the limit's
                // handler rewrites the answer to its default sequence.
                this.nudOptionLimit.Value = this.nudOptionCount.Value;
                this.chkIisN.Checked = true;
                this.chkAABB.Checked = false;

                this.TagSet.SetValue(TagKey.Order_IisN, this.chkIisN.Checked ? 1 : 0);
                this.TagSet.SetValue(TagKey.Order_AABB, this.chkAABB.Checked ? 1 : 0);
            }
            else
            {
                this.nudOptionLimit.Enabled =
                this.chkAABB.Enabled = true;
                // Outside match mode, must-fill is offered only while repeats are not allowed.
                this.chkIisN.Enabled = !this.chkAABB.Checked;
            }
        }

        /// <summary>
        /// Builds the grid layout and numbering for the current option count and resets every score
        /// cell to "0". LoadOptionScore is called afterward to refill the cells from stored values.
        /// </summary>
        private void InitItemScore()
        {
            int iCount = (int)this.nudOptionCount.Value;
            bool IsABC = true;
            int i, j;
            int iTmp;
            dgvScore.Columns[0].HeaderText = GlobalInfo.SysLanguage.LPT.ReadString(
                this.Name, "dgvScore_0", "序号");
            dgvScore.Columns[1].HeaderText = GlobalInfo.SysLanguage.LPT.ReadString(
                this.Name, "dgvScore_1", "分数");

            if (IsABC)
            {
                // Up to 5 options fit in one pair, with one row per option; for example, 3 options
                // give 2 columns and 3 rows. More options use two pairs of 5 rows each.
                if (iCount <= 5)
                {
                    dgvScore.ColumnCount = 2;
                    dgvScore.RowCount = iCount;
                }
                else
                {
                    dgvScore.ColumnCount = 4;
                    dgvScore.RowCount = 5;
                    dgvScore.Columns[2].HeaderText = dgvScore.Columns[0].HeaderText;
                    dgvScore.Columns[3].HeaderText = dgvScore.Columns[1].HeaderText;
                }
                // 设置行高
                ControlOper.SetGridRowH(this.dgvScore, false);

                for (i = 0; i < dgvScore.Columns.Count; i++)
                    dgvScore.Columns[i].AutoSizeMode
                        = DataGridViewAutoSizeColumnMode.Fill;

                // Fills column pairs top to bottom; with 7 options the left pair holds 1 to 5, the
                // right pair holds 6 and 7, and its last two rows are blanked.
                iTmp = 0;
                for (i = 0; i < dgvScore.Columns.Count; i += 2)
                {
                    for (j = 0; j < dgvScore.Rows.Count; j++)
                    {
                        iTmp++;
                        if (iTmp <= iCount)
                        {
                            dgvScore.Rows[j].Cells[i].Value = iTmp;
                            dgvScore.Rows[j].Cells[i + 1].Value = "0";
                        }
                        else
                        {
                            dgvScore.Rows[j].Cells[i].Value = "";
                            dgvScore.Rows[j].Cells[i + 1].Value = "";
                        }
                    }
                }
            }
            else
            {
                if (iCount <= 1)
                {
                    dgvScore.ColumnCount = 2;
                    dgvScore.RowCount = 1;
                }
                else
                {
                    dgvScore.ColumnCount = 4;
                    dgvScore.RowCount = iCount / 2 + (iCount % 2 > 0 ? 1 : 0);
                    dgvScore.Columns[2].HeaderText = dgvScore.Columns[0].HeaderText;
                    dgvScore.Columns[3].HeaderText = dgvScore.Columns[1].HeaderText;
                }
                // 设置行高
                ControlOper.SetGridRowH(this.dgvScore, false);

                iTmp = 0;
                for (j = 0; j < dgvScore.Rows.Count; j++)
                {
                    for (i = 0; i < dgvScore.Columns.Count; i++)
                    {
                        iTmp++;
                        int iCol = i * 2;
                        if (iTmp <= iCount)
                        {
                            dgvScore.Rows[j].Cells[iCol].Value
                                = PPTOper.FormatNumABC(iTmp, true);
                            dgvScore.Rows[j].Cells[iCol + 1].Value = "0";
                        }
                        else
                        {
                            dgvScore.Rows[j].Cells[iCol].Value = "";
                            dgvScore.Rows[j].Cells[iCol + 1].Value = "";
                        }
                    }
                }
            }
        }

        private void nudChoiseLimit_ValueChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Order_OptionLimit,
                this.nudOptionLimit.Value);

            // The answer can hold at most one digit per selectable option.
            this.txtCorrectAnswer.MaxLength = Convert.ToInt32(this.nudOptionLimit.Value);
            try
            {
                string s = "";
                // Builds the default answer 1, 2, 3 and so on, with the tenth digit written as 0;
                // a limit of 4 gives "1234" and a limit of 10 gives "1234567890".
                for (int i = 0; i < Convert.ToInt32(this.nudOptionLimit.Value); i++)
                {
                    if (i == 9) s = s + "0"; else s = s + (i + 1).ToString();
                }
                this.txtCorrectAnswer.Text = s;
                this.txtCorrectAnswerMatch.Text = s;
                // Setting the Text properties already triggers their TextChanged saves; this
                // explicit save stores the txtCorrectAnswer form last.
                this.SaveCorrectAnwser(this.txtCorrectAnswer);
            }
            catch { }
        }

        private void btnOptionText_Click(object sender, EventArgs e)
        {
            using (FrmOptionTextSelect frm = new FrmOptionTextSelect())
                frm.ShowDialog();
        }

        /// <summary>
        /// Pulls every stored value into the controls. The control setters fire their own handlers,
        /// which write the same values back to the TagSet. Any exception is shown in a message box.
        /// </summary>
        public void LoadData()
        {
            try
            {
                this.ucResponsePara.LoadData();
                this.ucKeypadPara.LoadData();

                string sStoredAnswer = this.TagSet.LoadValue(TagKey.Order_CorrectAnswer, "").Value;
                ControlOper.TrySetNumericUpDownValue(this.nudOptionCount,
                    this.TagSet.LoadValue(TagKey.Order_OptionCount,
                    this.nudOptionCount.Value).ToInt);
                ControlOper.TrySetNumericUpDownValue(this.nudOptionLimit,
                    this.TagSet.LoadValue(TagKey.Order_OptionLimit,
                    this.nudOptionLimit.Value).ToInt);
                // The limit's handler writes a default answer, so the stored answer is put back.
                this.TagSet.SetValue(TagKey.Order_CorrectAnswer, sStoredAnswer);
                this.chkAABB.Checked = this.TagSet.LoadValue(TagKey.Order_AABB,
                    this.chkAABB.Checked ? 1 : 0).ToBoolean;
                this.chkIisN.Checked = this.TagSet.LoadValue(TagKey.Order_IisN,
                    this.chkIisN.Checked).ToBoolean;
                this.chkCDBA.Checked = true;

                // Stored mode 1 selects the grid, 2 selects match, and any other value selects
                // answer mode; checking a radio button runs its handler, which saves the mode and
                // redraws the chart.
                int iScoreMode = this.TagSet.LoadValue(TagKey.Order_ScoreMode, 0).ToInt;
                if (iScoreMode == 1) this.rbtScoreItem.Checked = true;
                else if (iScoreMode == 2) this.rbtScoreMatch.Checked = true;
                else this.rbtScoreAnswer.Checked = true;

                ControlOper.TrySetNumericUpDownValue(this.nudScoreRight,
                    this.TagSet.LoadValue(TagKey.Order_ScoreRight,
                    this.nudScoreRight.Value).ToInt);
                ControlOper.TrySetNumericUpDownValue(this.nudScoreWrong,
                    this.TagSet.LoadValue(TagKey.Order_ScoreWrong,
                    this.nudScoreWrong.Value).ToInt);

                // The answer and scores are reloaded last, after the count, limit and mode
                // handlers have run, so the controls show what is stored.
                LoadCorrectAnwser();
                LoadOptionScore();

                ShowScorePanel();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Only an outside change of the option count is mirrored; it reloads the count from the
        /// TagSet, which in turn runs nudOptionCount_ValueChanged.
        /// </summary>
        public void ChangeData(TagKey tagKey, object value)
        {
            if (tagKey == TagKey.Order_OptionCount)
                ControlOper.TrySetNumericUpDownValue(this.nudOptionCount,
                    this.TagSet.LoadValue(tagKey, this.nudOptionCount.Value).ToInt);
        }

        private void nudOptionCount_ValueChanged(object sender, EventArgs e)
        {
            decimal newLimit = this.nudOptionCount.Value;
            // If the new maximum is below the current limit, NumericUpDown lowers the limit to it,
            // and that fires the limit's handler.
            this.nudOptionLimit.Maximum = newLimit;

            this.TagSet.SetValue(TagKey.Order_OptionCount,
                this.nudOptionCount.Value);

            // Rebuild, refill, then save: the save writes only options up to the new count, so
            // scores for removed options drop out of the tag.
            InitItemScore();
            LoadOptionScore();
            SaveOptionScore();

            // Option texts on the slide are rewritten only while the editor has not locked them.
            if (!Globals.TorteNixARSAddIn.PPTEdit.LockOptionTextChange)
            {
                Globals.TorteNixARSAddIn.PPTEdit.ModifyOptionText(Convert.ToInt32(this.nudOptionCount.Value));
            }
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        private void chkAABB_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores programmatic changes made while the box is disabled, which ShowScorePanel
            // relies on in match mode.
            if (!this.chkAABB.Enabled) return;

            this.TagSet.SetValue(TagKey.Order_AABB,
                this.chkAABB.Checked ? 1 : 0);

            if (this.chkAABB.Checked)
            {
                this.chkIisN.Enabled = false;
                this.chkIisN.Checked = false;
                this.TagSet.SetValue(TagKey.Order_IisN, 0);
            }
            else
            {
                this.chkIisN.Enabled = true;
            }
        }

        private void chkIisN_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as chkAABB: changes made while the box is disabled are not saved.
            if (!this.chkIisN.Enabled) return;

            this.TagSet.SetValue(TagKey.Order_IisN,
                this.chkIisN.Checked ? 1 : 0);
        }

        private void nudScoreRight_ValueChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Order_ScoreRight,
                this.nudScoreRight.Value);
        }

        private void nudScoreWrong_ValueChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Order_ScoreWrong,
                this.nudScoreWrong.Value);
        }

        #region 回答模式为输入答案模式自定义选项正确答案

        /// <summary>
        /// Converts typed digits to the stored list, with 0 meaning option 10; for example "1230"
        /// becomes "1,2,3,10" and an empty string stays empty.
        /// </summary>
        public static string GetOrderCorrectAnswer(string numList)
        {
            string result = "";
            for (int i = 0; i < numList.Length; i++)
            {
                if (i > 0) result = result + ",";
                if (numList.Substring(i, 1) == "0") result = result + "10";
                else result = result + numList.Substring(i, 1);
            }
            return result;
        }

        /// <summary>
        /// Applies the same digit-to-list conversion as GetOrderCorrectAnswer to the given box and
        /// stores the result under Order_CorrectAnswer; either answer box can be the source.
        /// </summary>
        private void SaveCorrectAnwser(TextBox txtAnswer)
        {
            string s = "";

            for (int i = 0; i < txtAnswer.Text.Length; i++)
            {
                if (i > 0) s = s + ",";
                if (txtAnswer.Text.Substring(i, 1) == "0") s = s + "10";
                else s = s + txtAnswer.Text.Substring(i, 1);
            }

            this.TagSet.SetValue(TagKey.Order_CorrectAnswer,s);
        }

        /// <summary>
        /// Reverses the stored list back into digits, so "1,2,3,10" becomes "1230". Empty pieces
        /// are skipped, so an empty tag clears both boxes.
        /// </summary>
        private void LoadCorrectAnwser()
        {
            string s = this.TagSet.LoadValue(TagKey.Order_CorrectAnswer, "").Value;

            string[] numList = s.Split(',');
            s = "";
            for (int i = 0; i < numList.Length; i++)
            {
                if (numList[i] != "")
                {
                    if (numList[i] == "10") numList[i] = "0";
                    s = s + numList[i];
                }
            }

            this.txtCorrectAnswer.Text = s;
            this.txtCorrectAnswerMatch.Text = s;
        }

        private void txtCorrectAnswer_TextChanged(object sender, EventArgs e)
        {
            SaveCorrectAnwser(this.txtCorrectAnswer);

            // Only the answer-mode box refreshes the slide's answer label; the match box just
            // saves.
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.ANSWER);
        }

        private void txtCorrectAnswerMatch_TextChanged(object sender, EventArgs e)
        {
            SaveCorrectAnwser(this.txtCorrectAnswerMatch);
        }

        private void txtCorrectAnswer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by both answer boxes: only digits, Enter (13) and Backspace (8) get through,
            // and every other key is swallowed.
            e.Handled = true;
            //只能输入数字和删除键 
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 13 || e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        #endregion

        #region 选项记分

        //每行每列为一条数据　Tag序号　Score分数
        private void dgvScore_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Even columns hold option numbers and are never edited.
            if (e.ColumnIndex % 2 == 0) return;
            // Option number = row + 1 + pair index × row count; for example, row 1 in column 3
            // with 5 rows is option 7. Blank cells past the count are not editable.
            if (e.RowIndex + 1 + ((e.ColumnIndex - 1) / 2) * this.dgvScore.Rows.Count > this.nudOptionCount.Value) return;
            // The grid's edit mode is EditProgrammatically, so editing starts only through this
            // call.
            this.dgvScore.BeginEdit(true);
        }

        private void dgvScore_MouseLeave(object sender, EventArgs e)
        {
            // Ending the edit when the mouse leaves commits the cell, which fires CellEndEdit and
            // saves.
            this.dgvScore.EndEdit();
        }

        private void dgvScore_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SaveOptionScore();
        }

        private void LoadOptionScore()
        {
            // Parses the stored number=score pairs and fills score cells using the same
            // column-major numbering as InitItemScore; options with no stored entry show "0".
            string s = this.TagSet.LoadValue(TagKey.Order_ScoreOption, "").Value;
            int iCount = (int)this.nudOptionCount.Value;

            Dictionary<int, double> curScoreOption = PublicFunction.GetItemScore(s);

            int tagNo = 0;
            for (int i = 0; i < this.dgvScore.Columns.Count; i = i + 2)
            {
                for (int j = 0; j < this.dgvScore.Rows.Count; j++)
                {
                    tagNo++;
                    if (tagNo <= iCount)
                    {
                        if (curScoreOption.ContainsKey(tagNo))
                            this.dgvScore.Rows[j].Cells[i + 1].Value = curScoreOption[tagNo].ToString();
                        else this.dgvScore.Rows[j].Cells[i + 1].Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Reads every score cell up to the option count and stores the non-zero ones as
        /// "number=score" pairs joined by commas.
        /// </summary>
        private void SaveOptionScore()
        {
            int iCount = (int)this.nudOptionCount.Value;
            string s = "";
            Dictionary<int, double> curScoreOption = new Dictionary<int, double>();
            int tagNo = 0;
            double d;
            double v1, v2;
            for (int i = 0; i < this.dgvScore.Columns.Count; i = i + 2)
            {
                for (int j = 0; j < this.dgvScore.Rows.Count; j++)
                {
                    tagNo++;
                    if (tagNo <= iCount)
                    {
                        d = 0;
                        try
                        {
                            // A cell that is empty, null or not numeric ends up in the catch and
                            // counts as 0.
                            d = new ConvertOper(this.dgvScore.Rows[j].Cells[i + 1].Value.ToString()).ToDouble;
                            // 分数范围，仅特定版本进行分数调整
                            v1 = -100;
                            v2 = 100; 
                            // Only the oem3eAnalyzer logo clamps scores to between -100 and 100
                            // and writes the clamped value back into the cell.
                            switch (GlobalInfo.OEMLogo)
                            {
                                case OEMLogos.oem3eAnalyzer:
                                    if (d < v1)
                                    {
                                        d = v1;
                                        this.dgvScore.Rows[j].Cells[i + 1].Value = d.ToString();
                                    }
                                    if (d > v2)
                                    {
                                        d = v2;
                                        this.dgvScore.Rows[j].Cells[i + 1].Value = d.ToString();
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch { d = 0; }
                        curScoreOption.Add(tagNo, d);
                    }
                }
            }
            int[] arrItemNo = new int[curScoreOption.Count];
            double[] arrItemScore = new double[curScoreOption.Count];
            // The Keys and Values collections of a Dictionary enumerate in the same order, so each
            // number stays paired with its own score.
            curScoreOption.Keys.CopyTo(arrItemNo, 0);
            curScoreOption.Values.CopyTo(arrItemScore, 0);

            for (int i = 0; i < curScoreOption.Count; i++)
            {
                // Zero scores are not stored; for example, scores 2, 0 and -1 for options 1 to 3
                // give "1=2,3=-1".
                if (arrItemScore[i] == 0) continue;
                if (s.Length > 0) s = s + ",";
                s = s + arrItemNo[i] + "=" + arrItemScore[i];
            }

            this.TagSet.SetValue(TagKey.Order_ScoreOption, s);
        }

        #endregion

        #region 组件设计器

        /// <summary>
        /// Releases designer components; the static event handlers are removed separately by the
        /// Disposed handler added in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. nudScoreWrong ranges from -100 to 0, both option spinners range from 2
        /// to 10 with 4 as default, and the grid allows edits only through code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbxChoise = new System.Windows.Forms.GroupBox();
            this.chkAABB = new System.Windows.Forms.CheckBox();
            this.chkIisN = new System.Windows.Forms.CheckBox();
            this.btnOptionText = new System.Windows.Forms.Button();
            this.chkCDBA = new System.Windows.Forms.CheckBox();
            this.nudOptionLimit = new System.Windows.Forms.NumericUpDown();
            this.nudOptionCount = new System.Windows.Forms.NumericUpDown();
            this.lblChoiseOption = new System.Windows.Forms.Label();
            this.lblChoiseLimit = new System.Windows.Forms.Label();
            this.gbxScoreType = new System.Windows.Forms.GroupBox();
            this.txtCorrectAnswerMatch = new System.Windows.Forms.TextBox();
            this.lblCorrectAnswerMatch = new System.Windows.Forms.Label();
            this.rbtScoreAnswer = new System.Windows.Forms.RadioButton();
            this.rbtScoreMatch = new System.Windows.Forms.RadioButton();
            this.rbtScoreItem = new System.Windows.Forms.RadioButton();
            this.pnlScoreAnswer = new System.Windows.Forms.Panel();
            this.txtCorrectAnswer = new System.Windows.Forms.TextBox();
            this.lblCorrectAnswer = new System.Windows.Forms.Label();
            this.nudScoreWrong = new System.Windows.Forms.NumericUpDown();
            this.nudScoreRight = new System.Windows.Forms.NumericUpDown();
            this.lblScoreWrong = new System.Windows.Forms.Label();
            this.lblScoreRight = new System.Windows.Forms.Label();
            this.dgvScore = new System.Windows.Forms.DataGridView();
            this.colOddNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOddScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvenNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvenScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucResponsePara = new SolveNor.UcResponsePara();
            this.ucKeypadPara = new SolveNor.UcKeypadPara();
            this.gbxChoise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).BeginInit();
            this.gbxScoreType.SuspendLayout();
            this.pnlScoreAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreWrong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScore)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxChoise
            // 
            this.gbxChoise.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxChoise.BackColor = System.Drawing.Color.White;
            this.gbxChoise.Controls.Add(this.chkAABB);
            this.gbxChoise.Controls.Add(this.chkIisN);
            this.gbxChoise.Controls.Add(this.btnOptionText);
            this.gbxChoise.Controls.Add(this.chkCDBA);
            this.gbxChoise.Controls.Add(this.nudOptionLimit);
            this.gbxChoise.Controls.Add(this.nudOptionCount);
            this.gbxChoise.Controls.Add(this.lblChoiseOption);
            this.gbxChoise.Controls.Add(this.lblChoiseLimit);
            this.gbxChoise.Location = new System.Drawing.Point(0, 3);
            this.gbxChoise.Name = "gbxChoise";
            this.gbxChoise.Size = new System.Drawing.Size(210, 138);
            this.gbxChoise.TabIndex = 23;
            this.gbxChoise.TabStop = false;
            this.gbxChoise.Text = "选项参数设置";
            // 
            // chkAABB
            // 
            this.chkAABB.AutoSize = true;
            this.chkAABB.Location = new System.Drawing.Point(3, 110);
            this.chkAABB.Name = "chkAABB";
            this.chkAABB.Size = new System.Drawing.Size(96, 16);
            this.chkAABB.TabIndex = 34;
            this.chkAABB.Text = "允许重复选项";
            this.chkAABB.UseVisualStyleBackColor = true;
            this.chkAABB.CheckedChanged += new System.EventHandler(this.chkAABB_CheckedChanged);
            // 
            // chkIisN
            // 
            this.chkIisN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIisN.Location = new System.Drawing.Point(3, 68);
            this.chkIisN.Name = "chkIisN";
            this.chkIisN.Size = new System.Drawing.Size(203, 33);
            this.chkIisN.TabIndex = 34;
            this.chkIisN.Text = "必须输满可选个数方能提交";
            this.chkIisN.UseVisualStyleBackColor = true;
            this.chkIisN.CheckedChanged += new System.EventHandler(this.chkIisN_CheckedChanged);
            // 
            // btnOptionText
            // 
            this.btnOptionText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOptionText.ForeColor = System.Drawing.Color.Blue;
            this.btnOptionText.Location = new System.Drawing.Point(6, 17);
            this.btnOptionText.Name = "btnOptionText";
            this.btnOptionText.Size = new System.Drawing.Size(23, 20);
            this.btnOptionText.TabIndex = 37;
            this.btnOptionText.Text = "T";
            this.btnOptionText.UseVisualStyleBackColor = true;
            this.btnOptionText.Visible = false;
            this.btnOptionText.Click += new System.EventHandler(this.btnOptionText_Click);
            // 
            // chkCDBA
            // 
            this.chkCDBA.AutoSize = true;
            this.chkCDBA.Enabled = false;
            this.chkCDBA.Location = new System.Drawing.Point(80, 70);
            this.chkCDBA.Name = "chkCDBA";
            this.chkCDBA.Size = new System.Drawing.Size(48, 16);
            this.chkCDBA.TabIndex = 34;
            this.chkCDBA.Text = "CDBA";
            this.chkCDBA.UseVisualStyleBackColor = true;
            this.chkCDBA.Visible = false;
            // 
            // nudOptionLimit
            // 
            this.nudOptionLimit.Location = new System.Drawing.Point(145, 43);
            this.nudOptionLimit.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudOptionLimit.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudOptionLimit.Name = "nudOptionLimit";
            this.nudOptionLimit.Size = new System.Drawing.Size(60, 21);
            this.nudOptionLimit.TabIndex = 1;
            this.nudOptionLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudOptionLimit.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudOptionLimit.ValueChanged += new System.EventHandler(this.nudChoiseLimit_ValueChanged);
            // 
            // nudOptionCount
            // 
            this.nudOptionCount.Location = new System.Drawing.Point(145, 18);
            this.nudOptionCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudOptionCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudOptionCount.Name = "nudOptionCount";
            this.nudOptionCount.Size = new System.Drawing.Size(60, 21);
            this.nudOptionCount.TabIndex = 0;
            this.nudOptionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudOptionCount.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudOptionCount.ValueChanged += new System.EventHandler(this.nudOptionCount_ValueChanged);
            // 
            // lblChoiseOption
            // 
            this.lblChoiseOption.AutoSize = true;
            this.lblChoiseOption.Location = new System.Drawing.Point(3, 21);
            this.lblChoiseOption.Name = "lblChoiseOption";
            this.lblChoiseOption.Size = new System.Drawing.Size(53, 12);
            this.lblChoiseOption.TabIndex = 33;
            this.lblChoiseOption.Text = "选项个数";
            // 
            // lblChoiseLimit
            // 
            this.lblChoiseLimit.AutoSize = true;
            this.lblChoiseLimit.Location = new System.Drawing.Point(3, 45);
            this.lblChoiseLimit.Name = "lblChoiseLimit";
            this.lblChoiseLimit.Size = new System.Drawing.Size(53, 12);
            this.lblChoiseLimit.TabIndex = 28;
            this.lblChoiseLimit.Text = "可选个数";
            // 
            // gbxScoreType
            // 
            this.gbxScoreType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxScoreType.BackColor = System.Drawing.Color.White;
            this.gbxScoreType.Controls.Add(this.txtCorrectAnswerMatch);
            this.gbxScoreType.Controls.Add(this.lblCorrectAnswerMatch);
            this.gbxScoreType.Controls.Add(this.rbtScoreAnswer);
            this.gbxScoreType.Controls.Add(this.rbtScoreMatch);
            this.gbxScoreType.Controls.Add(this.rbtScoreItem);
            this.gbxScoreType.Controls.Add(this.pnlScoreAnswer);
            this.gbxScoreType.Controls.Add(this.dgvScore);
            this.gbxScoreType.Location = new System.Drawing.Point(0, 147);
            this.gbxScoreType.Name = "gbxScoreType";
            this.gbxScoreType.Size = new System.Drawing.Size(210, 272);
            this.gbxScoreType.TabIndex = 27;
            this.gbxScoreType.TabStop = false;
            this.gbxScoreType.Text = "记分参数设置";
            // 
            // txtCorrectAnswerMatch
            // 
            this.txtCorrectAnswerMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorrectAnswerMatch.Location = new System.Drawing.Point(4, 239);
            this.txtCorrectAnswerMatch.MaxLength = 10;
            this.txtCorrectAnswerMatch.Name = "txtCorrectAnswerMatch";
            this.txtCorrectAnswerMatch.Size = new System.Drawing.Size(201, 21);
            this.txtCorrectAnswerMatch.TabIndex = 26;
            this.txtCorrectAnswerMatch.Visible = false;
            this.txtCorrectAnswerMatch.TextChanged += new System.EventHandler(this.txtCorrectAnswerMatch_TextChanged);
            this.txtCorrectAnswerMatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCorrectAnswer_KeyPress);
            // 
            // lblCorrectAnswerMatch
            // 
            this.lblCorrectAnswerMatch.AutoSize = true;
            this.lblCorrectAnswerMatch.Location = new System.Drawing.Point(4, 224);
            this.lblCorrectAnswerMatch.Name = "lblCorrectAnswerMatch";
            this.lblCorrectAnswerMatch.Size = new System.Drawing.Size(143, 12);
            this.lblCorrectAnswerMatch.TabIndex = 27;
            this.lblCorrectAnswerMatch.Text = "正确答案(0表示10号选项)";
            this.lblCorrectAnswerMatch.Visible = false;
            // 
            // rbtScoreAnswer
            // 
            this.rbtScoreAnswer.AutoSize = true;
            this.rbtScoreAnswer.Checked = true;
            this.rbtScoreAnswer.Location = new System.Drawing.Point(3, 21);
            this.rbtScoreAnswer.Name = "rbtScoreAnswer";
            this.rbtScoreAnswer.Size = new System.Drawing.Size(107, 16);
            this.rbtScoreAnswer.TabIndex = 7;
            this.rbtScoreAnswer.TabStop = true;
            this.rbtScoreAnswer.Text = "按正确答案计分";
            this.rbtScoreAnswer.UseVisualStyleBackColor = true;
            this.rbtScoreAnswer.CheckedChanged += new System.EventHandler(this.rbtScoreAnswer_CheckedChanged);
            // 
            // rbtScoreMatch
            // 
            this.rbtScoreMatch.AutoSize = true;
            this.rbtScoreMatch.Location = new System.Drawing.Point(3, 65);
            this.rbtScoreMatch.Name = "rbtScoreMatch";
            this.rbtScoreMatch.Size = new System.Drawing.Size(107, 16);
            this.rbtScoreMatch.TabIndex = 8;
            this.rbtScoreMatch.Text = "按正确选项计分";
            this.rbtScoreMatch.UseVisualStyleBackColor = true;
            this.rbtScoreMatch.CheckedChanged += new System.EventHandler(this.rbtScoreMatch_CheckedChanged);
            // 
            // rbtScoreItem
            // 
            this.rbtScoreItem.AutoSize = true;
            this.rbtScoreItem.Location = new System.Drawing.Point(3, 43);
            this.rbtScoreItem.Name = "rbtScoreItem";
            this.rbtScoreItem.Size = new System.Drawing.Size(107, 16);
            this.rbtScoreItem.TabIndex = 8;
            this.rbtScoreItem.Text = "按序号分值计分";
            this.rbtScoreItem.UseVisualStyleBackColor = true;
            this.rbtScoreItem.CheckedChanged += new System.EventHandler(this.rbtScoreItem_CheckedChanged);
            // 
            // pnlScoreAnswer
            // 
            this.pnlScoreAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlScoreAnswer.Controls.Add(this.txtCorrectAnswer);
            this.pnlScoreAnswer.Controls.Add(this.lblCorrectAnswer);
            this.pnlScoreAnswer.Controls.Add(this.nudScoreWrong);
            this.pnlScoreAnswer.Controls.Add(this.nudScoreRight);
            this.pnlScoreAnswer.Controls.Add(this.lblScoreWrong);
            this.pnlScoreAnswer.Controls.Add(this.lblScoreRight);
            this.pnlScoreAnswer.Location = new System.Drawing.Point(1, 93);
            this.pnlScoreAnswer.Name = "pnlScoreAnswer";
            this.pnlScoreAnswer.Size = new System.Drawing.Size(207, 104);
            this.pnlScoreAnswer.TabIndex = 11;
            // 
            // txtCorrectAnswer
            // 
            this.txtCorrectAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorrectAnswer.Location = new System.Drawing.Point(3, 25);
            this.txtCorrectAnswer.MaxLength = 10;
            this.txtCorrectAnswer.Name = "txtCorrectAnswer";
            this.txtCorrectAnswer.Size = new System.Drawing.Size(201, 21);
            this.txtCorrectAnswer.TabIndex = 26;
            this.txtCorrectAnswer.TextChanged += new System.EventHandler(this.txtCorrectAnswer_TextChanged);
            this.txtCorrectAnswer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCorrectAnswer_KeyPress);
            // 
            // lblCorrectAnswer
            // 
            this.lblCorrectAnswer.AutoSize = true;
            this.lblCorrectAnswer.Location = new System.Drawing.Point(3, 10);
            this.lblCorrectAnswer.Name = "lblCorrectAnswer";
            this.lblCorrectAnswer.Size = new System.Drawing.Size(143, 12);
            this.lblCorrectAnswer.TabIndex = 27;
            this.lblCorrectAnswer.Text = "正确答案(0表示10号选项)";
            // 
            // nudScoreWrong
            // 
            this.nudScoreWrong.AutoSize = true;
            this.nudScoreWrong.Location = new System.Drawing.Point(103, 68);
            this.nudScoreWrong.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudScoreWrong.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudScoreWrong.Name = "nudScoreWrong";
            this.nudScoreWrong.Size = new System.Drawing.Size(60, 21);
            this.nudScoreWrong.TabIndex = 23;
            this.nudScoreWrong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudScoreWrong.ValueChanged += new System.EventHandler(this.nudScoreWrong_ValueChanged);
            // 
            // nudScoreRight
            // 
            this.nudScoreRight.AutoSize = true;
            this.nudScoreRight.Location = new System.Drawing.Point(3, 68);
            this.nudScoreRight.Name = "nudScoreRight";
            this.nudScoreRight.Size = new System.Drawing.Size(60, 21);
            this.nudScoreRight.TabIndex = 22;
            this.nudScoreRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudScoreRight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudScoreRight.ValueChanged += new System.EventHandler(this.nudScoreRight_ValueChanged);
            // 
            // lblScoreWrong
            // 
            this.lblScoreWrong.AutoSize = true;
            this.lblScoreWrong.Location = new System.Drawing.Point(101, 52);
            this.lblScoreWrong.Name = "lblScoreWrong";
            this.lblScoreWrong.Size = new System.Drawing.Size(29, 12);
            this.lblScoreWrong.TabIndex = 25;
            this.lblScoreWrong.Text = "答错";
            // 
            // lblScoreRight
            // 
            this.lblScoreRight.AutoSize = true;
            this.lblScoreRight.Location = new System.Drawing.Point(3, 52);
            this.lblScoreRight.Name = "lblScoreRight";
            this.lblScoreRight.Size = new System.Drawing.Size(29, 12);
            this.lblScoreRight.TabIndex = 24;
            this.lblScoreRight.Text = "答对";
            // 
            // dgvScore
            // 
            this.dgvScore.AllowUserToAddRows = false;
            this.dgvScore.AllowUserToDeleteRows = false;
            this.dgvScore.AllowUserToResizeColumns = false;
            this.dgvScore.AllowUserToResizeRows = false;
            this.dgvScore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvScore.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvScore.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScore.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOddNo,
            this.colOddScore,
            this.colEvenNo,
            this.colEvenScore});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvScore.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvScore.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvScore.Location = new System.Drawing.Point(3, 93);
            this.dgvScore.MultiSelect = false;
            this.dgvScore.Name = "dgvScore";
            this.dgvScore.RowHeadersVisible = false;
            this.dgvScore.RowTemplate.Height = 20;
            this.dgvScore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvScore.Size = new System.Drawing.Size(203, 122);
            this.dgvScore.TabIndex = 12;
            this.dgvScore.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScore_CellClick);
            this.dgvScore.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScore_CellEndEdit);
            this.dgvScore.MouseLeave += new System.EventHandler(this.dgvScore_MouseLeave);
            // 
            // colOddNo
            // 
            this.colOddNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOddNo.HeaderText = "序号";
            this.colOddNo.MaxInputLength = 2;
            this.colOddNo.Name = "colOddNo";
            this.colOddNo.ReadOnly = true;
            this.colOddNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colOddScore
            // 
            this.colOddScore.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOddScore.HeaderText = "分数";
            this.colOddScore.MaxInputLength = 5;
            this.colOddScore.Name = "colOddScore";
            this.colOddScore.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colOddScore.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEvenNo
            // 
            this.colEvenNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEvenNo.HeaderText = "序号";
            this.colEvenNo.MaxInputLength = 2;
            this.colEvenNo.Name = "colEvenNo";
            this.colEvenNo.ReadOnly = true;
            this.colEvenNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colEvenScore
            // 
            this.colEvenScore.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEvenScore.HeaderText = "分数";
            this.colEvenScore.MaxInputLength = 5;
            this.colEvenScore.Name = "colEvenScore";
            this.colEvenScore.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEvenScore.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ucResponsePara
            // 
            this.ucResponsePara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucResponsePara.BackColor = System.Drawing.Color.White;
            this.ucResponsePara.Location = new System.Drawing.Point(0, 425);
            this.ucResponsePara.Name = "ucResponsePara";
            this.ucResponsePara.Size = new System.Drawing.Size(210, 149);
            this.ucResponsePara.TabIndex = 29;
            this.ucResponsePara.TagSet = null;
            // 
            // ucKeypadPara
            // 
            this.ucKeypadPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucKeypadPara.BackColor = System.Drawing.Color.White;
            this.ucKeypadPara.Location = new System.Drawing.Point(0, 580);
            this.ucKeypadPara.Name = "ucKeypadPara";
            this.ucKeypadPara.Size = new System.Drawing.Size(210, 114);
            this.ucKeypadPara.TabIndex = 28;
            this.ucKeypadPara.TagSet = null;
            // 
            // PanelOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ucResponsePara);
            this.Controls.Add(this.ucKeypadPara);
            this.Controls.Add(this.gbxScoreType);
            this.Controls.Add(this.gbxChoise);
            this.Name = "PanelOrder";
            this.Size = new System.Drawing.Size(210, 713);
            this.Load += new System.EventHandler(this.PanelOrder_Load);
            this.gbxChoise.ResumeLayout(false);
            this.gbxChoise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).EndInit();
            this.gbxScoreType.ResumeLayout(false);
            this.gbxScoreType.PerformLayout();
            this.pnlScoreAnswer.ResumeLayout(false);
            this.pnlScoreAnswer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreWrong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScore)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
