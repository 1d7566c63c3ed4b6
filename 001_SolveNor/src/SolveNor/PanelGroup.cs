/*
 * A panel for editing the group settings of one slide's tag set. It holds the group count (1 to
 * 10) and the group name, and embeds response and keypad parameter panels that share the same
 * TagSet. Assign TagSet before calling LoadData or letting the user edit, because both read it.
 * LoadData copies stored values into the controls, edits write back through SetValue, and
 * ChangeData pushes outside changes in. The constructor subscribes to static language and enable
 * events, which Disposed removes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveNor
{
    public partial class PanelGroup : UserControl, IPanel, IPanelChange
    {
        public PanelGroup()
        {
            InitializeComponent();
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            Disposed += new EventHandler(PanelGroup_Disposed);
            gbxChoise.Resize += new EventHandler(gbxChoise_Resize);
            ucResponsePara.ShowSet(false, false);
            // Stacks the keypad panel 6 pixels below the response panel and ends the control at
            // the keypad's bottom, so the height follows whatever size ShowSet leaves the response
            // panel.
            ucKeypadPara.Top = ucResponsePara.Bottom + 6;
            Height = ucKeypadPara.Bottom;
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oem3eAnalyzer:
                    break;
                case OEMLogos.TorteNix:
                    break;
                case OEMLogos.ZX:
                    break;
                default:
                    break;
            }
        }
        void gbxChoise_Resize(object sender, EventArgs e)
        {
            // The right half of the group box holds the inputs. For example, a client width of 204
            // gives Left 102 and a name box 99 wide, ending at 201, which is 3 pixels inside the
            // border.
            int leftPos = gbxChoise.ClientSize.Width / 2;
            int txtWidth = leftPos - 3;

            nudOptionCount.Left = leftPos;

            txtGroupName.Left = leftPos;
            txtGroupName.Width = txtWidth;
        }
        void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            Enabled = enabled;
        }
        void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }
        private void PanelGroup_Disposed(object sender, EventArgs e)
        {
            // The events are static and hold a reference to this instance, so without removing
            // them a disposed panel would keep receiving language and enable calls.
            FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
        }
        private void btnChartSet_Click(object sender, EventArgs e)
        {
            new FrmChartSet().ShowDialog();
        }
        public Color PanelColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
                // The group box sets its own BackColor in the designer, so it does not follow the
                // panel and must be set separately.
                this.gbxChoise.BackColor = value;
            }
        }
        private void btnOptionText_Click(object sender, EventArgs e)
        {
            using (FrmOptionTextSelect f = new FrmOptionTextSelect()) { f.ShowDialog(); }
        }
        #region IPanel 成员
        /// <summary>
        /// 载入数据
        /// </summary>
        public void LoadData()
        {
            ucResponsePara.LoadData();
            ucKeypadPara.LoadData();
            // If no count is stored, the current spinner value (4 by default) is used as the
            // fallback.
            GeneralLib.ControlOper.TrySetNumericUpDownValue(nudOptionCount, this.TagSet.LoadValue(TagKey.Group_OptionCount, nudOptionCount.Value).ToInt);
            txtGroupName.Text = this.TagSet.LoadValue(TagKey.Slide_GroupName, "Group Name").Value;
        }
        #endregion

        public TagSet TagSet
        {
            get
            {
                return this.mTagSet;
            }
            set
            {
                this.mTagSet = value;
                // Both child panels get the same TagSet, so every edit on this panel lands in one
                // set.
                ucKeypadPara.TagSet = value;
                ucResponsePara.TagSet = value;
            }
        }
        TagSet mTagSet = null;

        private void nudOptionCount_ValueChanged(object sender, EventArgs e)
        {
            // The steps run in this order: flag the count change, store the count, save the chart
            // position, retext the options unless locked, size the fonts for the count, then
            // rebuild the slide's chart.
            Globals.TorteNixARSAddIn.PPTEdit.CountChange = true;
            this.TagSet.SetValue(TagKey.Group_OptionCount, this.nudOptionCount.Value);
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, this.TagSet);

            if (!Globals.TorteNixARSAddIn.PPTEdit.LockOptionTextChange)
            {
                Globals.TorteNixARSAddIn.PPTEdit.ModifyOptionText(Convert.ToInt32(nudOptionCount.Value));
            }
            PPTOper.SetFontSize(Convert.ToInt32(nudOptionCount.Value),this.TagSet);

            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
        }

        #region IPanelChange 成员

        public void ChangeData(TagKey tagKey, object value)
        {
            if (tagKey == TagKey.Group_OptionCount)
                GeneralLib.ControlOper.TrySetNumericUpDownValue(nudOptionCount, this.TagSet.LoadValue(tagKey, nudOptionCount.Value).ToInt);
            if (tagKey == TagKey.Slide_GroupName)
                this.txtGroupName.Text = value.ToString();
        }

        #endregion

        private void PanelGroup_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        private void txtGroupName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so a TagSet must already be assigned.
            this.TagSet.SetValue(TagKey.Slide_GroupName, this.txtGroupName.Text);
        }
    }
}
