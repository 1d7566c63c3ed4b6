/*
 * Builds the settings panel for a grade chart: a group box holds an option-count spinner, and
 * UcResponsePara and UcKeypadPara are stacked below it, all three anchored to stretch with the
 * panel's width. TagSet has to be set before LoadData or any spinner change, since those read and
 * write it, and the setter hands it on to both children. A count change is saved under
 * TagKey.Grade_OptionCount and then reworks the slide edit's option text, font size and chart.
 * ChangeData reloads the spinner when that key changes from outside.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GeneralLib;

namespace SolveNor
{
    public class PanelGradeCount : UserControl, IPanel, IPanelChange
    {
        private UcResponsePara ucResponsePara;
        public System.Windows.Forms.GroupBox gbxChoise;
        public System.Windows.Forms.NumericUpDown nudOptionCount;
        public System.Windows.Forms.Label lblChoiseOption;
        private System.Windows.Forms.Button btnOptionText;
        public UcKeypadPara ucKeypadPara;

        /// <summary>
        /// One TagSet instance is shared with both child controls, so everything this panel loads
        /// and saves goes through the same store.
        /// </summary>
        public TagSet TagSet
        {
            set
            {
                mTagSet = value;
                ucResponsePara.TagSet = value;
                ucKeypadPara.TagSet = value;
            }
            get
            {
                return mTagSet;
            }
        }
        private TagSet mTagSet = null;        

        private System.ComponentModel.IContainer components = null;

        public PanelGradeCount()
        {
            InitializeComponent();

            // These handlers hang off static events, so the panel stays referenced by them until
            // Dispose detaches them.
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);

            ucResponsePara.ShowSet(true, true);

            // The keypad block goes 6 pixels under the response block's bottom as it stands after
            // ShowSet(true, true), and the panel height ends at the keypad. With designer sizes,
            // 57 + 176 = 233, so the top is 239 and the height is 239 + 116 = 355 rather than 366.
            this.ucKeypadPara.Top = this.ucResponsePara.Bottom + 6;
            this.Height = this.ucKeypadPara.Bottom;

            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oemsytaNex:
                    break;
                case OEMLogos.TorteNix:
                    break;
                case OEMLogos.ZX:
                    break;
            }

        }

        private void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }

        private void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        private void btnChartSet_Click(object sender, EventArgs e)
        {
            new FrmChartSet().ShowDialog();
        }

        public Color PanelColor
        {
            set
            {
                // Each child had BackColor set to white in the designer, so it has to be
                // recoloured here rather than inheriting from the panel.
                this.BackColor = value;
                this.gbxChoise.BackColor = value;
                ucResponsePara.BackColor = value;
                ucKeypadPara.BackColor = value;
            }
            get
            {
                return this.BackColor;
            }
        }
        private void btnOptionText_Click(object sender, EventArgs e)
        {
            using (FrmOptionTextSelect f = new FrmOptionTextSelect()) { f.ShowDialog(); }
        }

        public void LoadData()
        {
            try
            {

                // Loads run in order. An exception in any step stops the rest and is only shown in
                // a message box, not rethrown.
                ucResponsePara.LoadData();
                ucKeypadPara.LoadData();

                // When this changes the spinner's value, ValueChanged fires and the handler below
                // writes the count back and rebuilds the chart as part of loading.
                ControlOper.TrySetNumericUpDownValue(nudOptionCount, TagSet.LoadValue(TagKey.Grade_OptionCount, nudOptionCount.Value).ToInt);
            }
            catch (Exception ex)
            {
               MessageBox.Show( ex.ToString() );
            }
        }

        private void PanelGradeCount_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        private void nudOptionCount_ValueChanged(object sender, EventArgs e)
        {
            // Storing the count and saving the chart position come first, and the option text,
            // font size and chart rebuild then work from that count. The handler is wired after
            // the designer sets the initial 4, so construction never calls it with a null TagSet.
            Globals.TorteNixARSAddIn.PPTEdit.CountChange = true;
            this.TagSet.SetValue(TagKey.Grade_OptionCount, nudOptionCount.Value);
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, this.TagSet);
            //选项个数改变 选项文本可能有增加 或者 少了
            if (!SolveNor.Globals.TorteNixARSAddIn.PPTEdit.LockOptionTextChange)
            {
                // The count is a whole number from 1 to 10, so the conversion is exact; 7 stays 7.
                SolveNor.Globals.TorteNixARSAddIn.PPTEdit.ModifyOptionText(Convert.ToInt32(nudOptionCount.Value));
            }

            PPTOper.SetFontSize(Convert.ToInt32(nudOptionCount.Value), TagSet);

            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);

        }

        public void ChangeData(TagKey tagKey, object value)
        {
            // Only this key is handled, and the passed value is not used: the spinner is refreshed
            // from what TagSet now holds.
            if (tagKey == TagKey.Grade_OptionCount)
            ControlOper.TrySetNumericUpDownValue(nudOptionCount, TagSet.LoadValue(tagKey, nudOptionCount.Value).ToInt);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A freshly built delegate with the same target and method matches the one added
                // in the constructor, so this removal takes effect.
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbxChoise = new System.Windows.Forms.GroupBox();
            this.btnOptionText = new System.Windows.Forms.Button();
            this.nudOptionCount = new System.Windows.Forms.NumericUpDown();
            this.lblChoiseOption = new System.Windows.Forms.Label();
            this.ucResponsePara = new UcResponsePara();
            this.ucKeypadPara = new UcKeypadPara();
            this.gbxChoise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxChoise
            // 
            this.gbxChoise.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxChoise.BackColor = System.Drawing.Color.White;
            this.gbxChoise.Controls.Add(this.btnOptionText);
            this.gbxChoise.Controls.Add(this.nudOptionCount);
            this.gbxChoise.Controls.Add(this.lblChoiseOption);
            this.gbxChoise.Location = new System.Drawing.Point(0, 0);
            this.gbxChoise.Name = "gbxChoise";
            this.gbxChoise.Size = new System.Drawing.Size(210, 51);
            this.gbxChoise.TabIndex = 13;
            this.gbxChoise.TabStop = false;
            this.gbxChoise.Text = "评议参数设置";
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
            // nudOptionCount
            // 
            this.nudOptionCount.Location = new System.Drawing.Point(145, 18);
            this.nudOptionCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudOptionCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudOptionCount.Name = "nudOptionCount";
            this.nudOptionCount.Size = new System.Drawing.Size(60, 21);
            this.nudOptionCount.TabIndex = 0;
            this.nudOptionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudOptionCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudOptionCount.ValueChanged += new System.EventHandler(this.nudOptionCount_ValueChanged);
            // 
            // lblChoiseOption
            // 
            this.lblChoiseOption.AutoSize = true;
            this.lblChoiseOption.Location = new System.Drawing.Point(30, 21);
            this.lblChoiseOption.Name = "lblChoiseOption";
            this.lblChoiseOption.Size = new System.Drawing.Size(53, 12);
            this.lblChoiseOption.TabIndex = 33;
            this.lblChoiseOption.Text = "选项个数";
            // 
            // ucResponsePara
            // 
            this.ucResponsePara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucResponsePara.BackColor = System.Drawing.Color.White;
            this.ucResponsePara.Location = new System.Drawing.Point(0, 57);
            this.ucResponsePara.Name = "ucResponsePara";
            this.ucResponsePara.Size = new System.Drawing.Size(210, 176);
            this.ucResponsePara.TabIndex = 12;
            this.ucResponsePara.TagSet = null;
            // 
            // ucKeypadPara
            // 
            this.ucKeypadPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucKeypadPara.BackColor = System.Drawing.Color.White;
            this.ucKeypadPara.Location = new System.Drawing.Point(0, 239);
            this.ucKeypadPara.Name = "ucKeypadPara";
            this.ucKeypadPara.Size = new System.Drawing.Size(210, 116);
            this.ucKeypadPara.TabIndex = 11;
            this.ucKeypadPara.TagSet = null;
            // 
            // PanelGradeCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxChoise);
            this.Controls.Add(this.ucResponsePara);
            this.Controls.Add(this.ucKeypadPara);
            this.Name = "PanelGradeCount";
            this.Size = new System.Drawing.Size(210, 366);
            this.Load += new System.EventHandler(this.PanelGradeCount_Load);
            this.gbxChoise.ResumeLayout(false);
            this.gbxChoise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
