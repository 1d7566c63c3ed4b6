/*
 * A WinForms panel that edits a grading slide's settings through a shared TagSet: the option count
 * plus response and keypad sub-panels. Assigning TagSet passes the same instance to both
 * sub-panels, so it must be set before LoadData, ChangeData or an option-count change, which all
 * read it. LoadData pulls stored values into the controls, and ChangeData refreshes the count when
 * it changes elsewhere. Editing the count writes it back and rebuilds the slide chart. The static
 * event handlers hooked in the constructor are unhooked on Disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GeneralLib;

namespace SolveNor
{
    public partial class PanelGrade : UserControl , IPanel,IPanelChange
    {
        public TagSet TagSet
        {
            get
            {
                return mTagSet;
            }
            set
            {
                mTagSet = value;
                // Forwarding the setter keeps all three controls reading and writing one TagSet.
                ucResponsePara.TagSet = value;
                ucKeypadPara.TagSet = value;
            }
        }
        private TagSet mTagSet = null;

        public PanelGrade()
        {
            InitializeComponent();
            //管理通告器
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            this.Disposed += new EventHandler(PanelGrade_Disposed);
            gbxChoise.Resize += new System.EventHandler(this.gbxChoise_Resize);
            //赋初值
            this.ucResponsePara.ShowSet(true , true);
            // Layout is set here at runtime: the keypad panel goes 6 pixels below the response
            // panel, and the control ends at the keypad's bottom. With the designer sizes, 57 +
            // 178 = 235 gives Top 241 and Height 241 + 112 = 353.
            this.ucKeypadPara.Top = this.ucResponsePara.Bottom + 6;
            this.Height = this.ucKeypadPara.Bottom;
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oem3eAnalyzer :
                    {
                        break;
                    }
                case OEMLogos.TorteNix :
                    {
                        break;
                    }
                case OEMLogos.ZX :
                    {
                        break;
                    }
            }
        }
        
        /// <summary>
        /// 根据选项个数控件的大小来调整其在groupbox的位置
        /// </summary>
        private void gbxChoise_Resize(object sender, EventArgs e)
        {
            // The spinner's left edge sits at half the group box's client width, so a width of 200
            // puts it at 100.
            int leftPos = this.gbxChoise.ClientSize.Width / 2;
            this.nudOptionCount.Left = leftPos;
        }

        /// <summary>
        /// 面板关闭时的响应
        /// </summary>
        void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            // The whole panel, children included, follows the vote bar's enabled state.
            this.Enabled = enabled;
        }

        private void PanelGrade_Disposed(object sender, EventArgs e)
        {
            // The static events keep a reference to this instance. Removing the handlers lets the
            // control be collected and stops callbacks reaching a disposed control. A new delegate
            // instance removes the old one because delegates compare equal by target and method.
            FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
        }

        /// <summary>
        /// Choise继承语言改变后的响应
        /// </summary>
        void FrmSystemSet_LanguageSetEvent()
        {
            // Reapplies translated texts, looked up by this control's Name.
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }
        /// <summary>
        /// 设置图形参数，包括图像参数设置及图形位置设置
        /// </summary>
        private void btnChartSet_Click(object sender, EventArgs e)
        {
            new FrmChartSet().ShowDialog();
        }

        /// <summary>
        /// 设置选项面板的背景颜色
        /// </summary>
        public Color PanelColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
                gbxChoise.BackColor = value;
                ucResponsePara.BackColor = value;
                ucKeypadPara.BackColor = value;
            }
        }

        /// <summary>
        /// 设置选项标识，如A、B、C...
        /// </summary>
        private void btnOptionText_Click(object sender, EventArgs e)
        {
            using (FrmOptionTextSelect f = new FrmOptionTextSelect()) { f.ShowDialog(); }
        }
        /// <summary>
        /// 载入值
        /// </summary>
        public void LoadData()
        {
            try
            {
                this.ucResponsePara.LoadData();
                this.ucKeypadPara.LoadData();
                // The stored count is read with the spinner's current value as the default. If the
                // value changes, ValueChanged fires and runs the write-back and chart rebuild
                // below.
                GeneralLib.ControlOper.TrySetNumericUpDownValue(this.nudOptionCount, this.TagSet.LoadValue(TagKey.Grade_OptionCount, this.nudOptionCount.Value).ToInt);
            }
            catch (Exception e)
            {
                // A load failure shows the full exception text instead of propagating.
                MessageBox.Show(e.ToString());
            }
        }

        private void PanelGrade_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }
        #region 事件响应
        private void nudOptionCount_ValueChanged(object sender, EventArgs e)
        {
            // The steps run in order: flag the count change, store the value, and save the chart
            // position before it is rebuilt. Then rewrite the option texts unless locked, scale
            // the font to the new count, and reinitialise the chart.
            Globals.TorteNixARSAddIn.PPTEdit.CountChange = true;
            this.TagSet.SetValue(TagKey.Grade_OptionCount, this.nudOptionCount.Value);
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);

            if (!Globals.TorteNixARSAddIn.PPTEdit.LockOptionTextChange)
            {
                Globals.TorteNixARSAddIn.PPTEdit.ModifyOptionText(Convert.ToInt32(this.nudOptionCount.Value));
            }

            PPTOper.SetFontSize(Convert.ToInt32(this.nudOptionCount.Value), TagSet);
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }
        #endregion

        //变更值时调用
        public void ChangeData(TagKey tagKey, object value)
        {
            // Only the option-count key is handled, and every other key is ignored.
            if (tagKey == TagKey.Grade_OptionCount) GeneralLib.ControlOper.TrySetNumericUpDownValue(this.nudOptionCount, TagSet.LoadValue(tagKey, this.nudOptionCount.Value).ToInt);
        }
    }
}
