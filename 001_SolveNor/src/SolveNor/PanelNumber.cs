/*
 * Edits the numeric-question settings stored in a shared TagSet. LoadData copies stored values
 * into the controls, and each control's change handler writes its value straight back into the
 * TagSet. The TagSet setter hands the same object to the response and keypad sub-panels, and the
 * handlers dereference it, so it has to be assigned before LoadData runs or the user edits
 * anything. An empty stored range or decimal setting is shown as the localized "unlimited" text
 * and stored again as "". Two static events from other forms toggle enablement and reapply the
 * language.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GeneralLib;
namespace SolveNor
{
    /// <summary>
    /// 数值题参数设置面板
    /// </summary>
    public partial class PanelNumber : UserControl,IPanel
    {

        /// <summary>
        /// One tag store is shared by this panel and both embedded sub-panels, so an assignment
        /// here rebinds all three at once.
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
        TagSet mTagSet = null;

        /// <summary>
        /// When true, txtCorrectAnswer_KeyPress lets every key through. LoadData recomputes it from
        /// the stored ResponseType, overriding the constructor argument.
        /// </summary>
        bool IsTextInput = false;

        public PanelNumber(bool isTextInput)
            : base()
        {
            IsTextInput = isTextInput;
            InitializeComponent();
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            // Static events: released when the control is destroyed.
            Disposed += delegate
            {
                // A new delegate over the same method and instance compares equal to the one
                // added, so this removes the earlier subscription.
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            };
            // Keeps the "wrong" label and spinner starting at the panel's horizontal midpoint
            // whenever the panel is resized.
            pnlScoreAnswer.Resize += new EventHandler(pnlScoreAnswer_Resize);
            ucResponsePara.ShowSet(true, false);

            // The keypad panel goes 6 pixels below the response panel, after ShowSet has sized it,
            // and the control's height ends at the keypad panel's bottom edge.
            ucKeypadPara.Top = ucResponsePara.Bottom + 6;
            this.Height = ucKeypadPara.Bottom;

            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            ResizePanel();
        }

        void pnlScoreAnswer_Resize(object sender, EventArgs e)
        {
            // For example, the designer width of 208 gives 104, so the wrong-score column starts
            // at x = 104.
            int half = pnlScoreAnswer.ClientSize.Width / 2;

            lblScoreWrong.Left = half;
            nudScoreWrong.Left = half;
        }

        public PanelNumber() : this(false) { }

        /// <summary>
        /// 整理面板的大小和界面控件的布局
        /// </summary>
        private void ResizePanel()
        {
            ucKeypadPara.cboOptionMode.SelectedIndex = -1;
            ucKeypadPara.ReSetSize(false, true, false, true);
        }

        void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }

        /// <summary>
        /// 窗体的语言发生变化时
        /// </summary>
        void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            string unlimited = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unrestricted", "不限");

            // An empty stored value is shown as the localized "unlimited" text. Assigning Text
            // raises the combo boxes' change handlers, which write the value back into the TagSet.
            cboDec.Text = this.TagSet.GetValue(TagKey.Number_DecimalFormat).Value.ToString() == "" ?
                    unlimited : this.TagSet.GetValue(TagKey.Number_DecimalFormat).Value.ToString();

            cboMin.Text = this.TagSet.GetValue(TagKey.Number_LowRange).Value.ToString() == "" ?
                    unlimited : this.TagSet.GetValue(TagKey.Number_LowRange).Value.ToString();

            cboMax.Text = this.TagSet.GetValue(TagKey.Number_HighRange).Value.ToString() == "" ?
                    unlimited : this.TagSet.GetValue(TagKey.Number_HighRange).Value.ToString();


        }

        /// <summary>
        /// 打开图表设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChartSet_Click(object sender, EventArgs e)
        {
            new FrmChartSet().ShowDialog();
        }

        #region IPanel 成员

        public void LoadData()
        {
            ucResponsePara.LoadData();
            ucKeypadPara.LoadData();

            // The response type is read from the stored tag on every load, so IsTextInput follows
            // the question rather than the constructor.
            ResponseType rType = GeneralLib.EnumName<ResponseType>.GetEnum(this.TagSet.GetValue(TagKey.ResponseType).Value);
            
            IsTextInput = rType == ResponseType.Text;

            cboMax.SelectedIndex = 0;
            cboMin.SelectedIndex = 0;
            cboDec.SelectedIndex = 0;

            //获取语言类型的“不限”
            string strUnlimited = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unrestricted", "不限");


            // LoadValue is called with "" as its default, so a missing range is treated the same
            // as an unlimited one.
            string strRight = this.TagSet.LoadValue(TagKey.Number_HighRange, "").Value;
            string strLeft = this.TagSet.LoadValue(TagKey.Number_LowRange, "").Value;

            cboMax.Text = strRight == "" ? strUnlimited : strRight;
            cboMin.Text = strLeft == "" ? strUnlimited : strLeft;

            cboDec.Text = this.TagSet.LoadValue(TagKey.Number_DecimalFormat, "").Value;

            // The spinner's current value is the default when no score is stored. The designer
            // limits the right score to 0..100 (the NumericUpDown defaults) and the wrong score to
            // -100..0.
            nudScoreRight.TrySetNumericUpDownValue(this.TagSet.LoadValue(TagKey.Number_ScoreRight, nudScoreRight.Value).ToInt);
            nudScoreWrong.TrySetNumericUpDownValue(this.TagSet.LoadValue(TagKey.Number_ScoreWrong, nudScoreWrong.Value).ToInt);

            //加入正确答案。

            LoadCorrectAnswer();
        }

        private void SaveCorrectAnwser()
        {
            this.TagSet.SetValue(TagKey.Number_CorrectAnswer, txtCorrectAnswer.Text);
        }

        private void LoadCorrectAnswer()
        {
            txtCorrectAnswer.Text = this.TagSet.LoadValue(TagKey.Number_CorrectAnswer, "").Value;
        }
        #endregion

        #region 控件事件处理
        private void PanelNumber_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        private void txtCorrectAnswer_TextChanged(object sender, EventArgs e)
        {
            // The raw text is saved first and then rewritten through ToDBC. Reassigning Text
            // raises this handler again and saves the converted text. The recursion ends once the
            // conversion leaves the text unchanged, because the setter does not raise TextChanged
            // for identical text.
            SaveCorrectAnwser();
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.ANSWER);
            //格式化数字.
            int sestart = txtCorrectAnswer.SelectionStart;
            txtCorrectAnswer.Text = GeneralLib.PublicFunction.ToDBC(txtCorrectAnswer.Text);
              // Setting Text moves the caret, so the caret is restored to where the user was
              // typing.
              txtCorrectAnswer.Select(txtCorrectAnswer.TextLength, 0);
              txtCorrectAnswer.SelectionStart = sestart;

              //重新设定表格排名值。
              PPTOper.SetTableNumberRankCorrect(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
        }

        private void nudScoreRight_ValueChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Number_ScoreRight, nudScoreRight.Value);
        }

        private void nudScoreWrong_ValueChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Number_ScoreWrong, nudScoreWrong.Value);
        }

        private void cboMax_TextChanged(object sender, EventArgs e)
        {
            // The localized "unlimited" text is stored as "". If the stored value ends up empty,
            // for example after the box is cleared, the box shows "unlimited" again. That
            // assignment re-enters the handler once and stores "" again.
            this.TagSet.SetValue(TagKey.Number_HighRange,
                            cboMax.Text == GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unrestricted", "不限") ? "" : cboMax.Text);

            if (this.TagSet.GetValue(TagKey.Number_HighRange).Value.ToString() == "")
                cboMax.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unrestricted", "不限");

        }

        private void cboMin_TextChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Number_LowRange,
               cboMin.Text == GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unrestricted", "不限") ? "" : cboMin.Text);

            if (this.TagSet.GetValue(TagKey.Number_LowRange).Value.ToString() == "")
                cboMin.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unrestricted", "不限");
        }

        private void cboDec_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Number_DecimalFormat,
                  cboDec.Text == GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unrestricted", "不限" ) ? "" : cboDec.Text);

            if (this.TagSet.GetValue(TagKey.Number_DecimalFormat).Value.ToString() == "")
                cboDec.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unrestricted", "不限" ) ;
        }

        /// <summary>
        /// Shared by cboMax and cboMin. It accepts digits, Enter, Backspace (8) and a single '.',
        /// and '-' is rejected. For example, with "12.5" in the box, a second '.' is swallowed.
        /// </summary>
        private void cboMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;

            if ((e.KeyChar >= '0' && e.KeyChar <= '9')
                || e.KeyChar == '\r' || e.KeyChar == 8)
            {
                e.Handled = false;
            }

            if (e.KeyChar == '.')
            {
                e.Handled = false;
                // Scans the current text for a '.', which rejects the new dot.
                for (int i = 0; i < ((Control)sender).Text.Length; i++)
                {
                    if (((Control)sender).Text.Substring(i, 1) == ".")
                    {
                        e.Handled = true;
                        break;
                    }
                }
            }
        }

        #endregion

        private void txtCorrectAnswer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (IsTextInput == true) return;
            try
            {
                // Control characters such as Backspace (8) and Enter (13) skip all filtering.
                if (e.KeyChar <= 31) return;

                //对于小数点
                if (txtCorrectAnswer.Text.Split('.')[1].Length > 3 && txtCorrectAnswer.SelectionStart > txtCorrectAnswer.Text.IndexOf('.'))
                {
                    e.Handled = true;
                    return;
                }


                // More than four pieces means at least four dots are already present, so any
                // further key is refused.
                if (txtCorrectAnswer.Text.Split('.').Count() > 4)
                {
                    e.Handled = true;
                    return;
                }
            }
            catch
            { }

            // Beyond this point only digits, '.' and '-' are accepted. The position of '-' and the
            // number of '-' characters are not checked.
            if (e.KeyChar != '.' && e.KeyChar != '-')
            {
                if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }

            // IndexOf(...) > 0 ignores a dot at position 0. For "2.5000": len = 6 − 1 − 1 = 4, so
            // a key typed after the dot is blocked.
            if (txtCorrectAnswer.Text.IndexOf('.') > 0)
            {
                int len = txtCorrectAnswer.Text.Length - txtCorrectAnswer.Text.IndexOf('.') - 1;
                if (len == 4 && txtCorrectAnswer.SelectionStart > txtCorrectAnswer.Text.IndexOf('.'))
                {
                    e.Handled = true;
                }
            }
        }

        private void ucResponsePara_Load(object sender, EventArgs e)
        {

        }
    }
}
