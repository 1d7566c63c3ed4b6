/*
 * Builds the settings panel for a dynamic-curve chart: a group box holds an option-count spinner
 * and a max-time spinner, and two embedded parameter controls, UcResponsePara and UcKeypadPara,
 * sit below it. TagSet must be assigned before LoadData runs or the option count changes, because
 * both read or write it. The TagSet setter passes the same set to both child controls. When the
 * option count changes, the new value is stored under TagKey.DynamicCurve_OptionCount and then
 * drives the slide edit's option text, font size and chart rebuild. ChangeData reads the value
 * back in when that key is updated elsewhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GeneralLib;

namespace SolveNor
{
    public class PanelCurve : UserControl, IPanel, IPanelChange
    {
        private UcResponsePara ucResponsePara;
        public System.Windows.Forms.GroupBox gbxChoise;
        public System.Windows.Forms.NumericUpDown nudOptionCount;
        public System.Windows.Forms.Label lblChoiseOption;
        private System.Windows.Forms.Button btnOptionText;
        public UcKeypadPara ucKeypadPara;
        public System.Windows.Forms.NumericUpDown nudMaxTime;
        public System.Windows.Forms.Label lblMaxTime;

        /// <summary>
        /// The setter gives both child controls the same TagSet instance, so their LoadData calls
        /// and this panel's all read one store.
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

        public PanelCurve()
        {
            InitializeComponent();

            // Both events are static, so each subscription keeps this panel reachable through them
            // until Dispose removes it.
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);

            ucResponsePara.ShowSet(true, false);

            // Places the keypad block 6 pixels below the response block as sized after ShowSet,
            // then ends the panel at the keypad's bottom. With the designer sizes unchanged, 81 +
            // 132 = 213, so the keypad top is 219 and the height is 219 + 100 = 319 instead of
            // 346.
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
                // The children get the colour explicitly because the designer gave each its own
                // white BackColor, and an explicitly set BackColor does not follow the parent's.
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

                // A throw from either child load skips the remaining steps, and the catch only
                // shows the exception text, so the caller never sees the failure.
                ucResponsePara.LoadData();
                ucKeypadPara.LoadData();

                // If this gives the spinner a different value, WinForms raises ValueChanged, and
                // the whole write-back chain in nudOptionCount_ValueChanged runs during loading.
                ControlOper.TrySetNumericUpDownValue(nudOptionCount, TagSet.LoadValue(TagKey.DynamicCurve_OptionCount, nudOptionCount.Value).ToInt);
            }
            catch (Exception ex)
            {
               MessageBox.Show( ex.ToString() );
            }
        }

        private void PanelCurve_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        private void nudOptionCount_ValueChanged(object sender, EventArgs e)
        {
            // The count is stored and the chart position saved before the option text, font size
            // and chart rebuild run with the new count. The designer attaches this handler only
            // after setting the default of 4, so that first value never reaches a still-null
            // TagSet.
            Globals.TorteNixARSAddIn.PPTEdit.CountChange = true;
            this.TagSet.SetValue(TagKey.DynamicCurve_OptionCount, nudOptionCount.Value);
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, this.TagSet);
            //选项个数改变 选项文本可能有增加 或者 少了
            if (!SolveNor.Globals.TorteNixARSAddIn.PPTEdit.LockOptionTextChange)
            {
                // The spinner's range is 1 to 10 with no decimal places, so Convert.ToInt32 gives
                // the exact count, for example 4 becomes 4.
                SolveNor.Globals.TorteNixARSAddIn.PPTEdit.ModifyOptionText(Convert.ToInt32(nudOptionCount.Value));
            }

            PPTOper.SetFontSize(Convert.ToInt32(nudOptionCount.Value), TagSet);

            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);

        }


        public void ChangeData(TagKey tagKey, object value)
        {
            // The value argument is ignored: the count is read back from TagSet, and every other
            // key does nothing here.
            if (tagKey == TagKey.DynamicCurve_OptionCount)
                ControlOper.TrySetNumericUpDownValue(nudOptionCount, TagSet.LoadValue(tagKey, nudOptionCount.Value).ToInt);
        }

        private void nudMaxTime_ValueChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing with a new delegate instance works because delegates compare equal
                // by target and method.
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
            this.nudMaxTime = new System.Windows.Forms.NumericUpDown();
            this.lblMaxTime = new System.Windows.Forms.Label();
            this.nudOptionCount = new System.Windows.Forms.NumericUpDown();
            this.lblChoiseOption = new System.Windows.Forms.Label();
            this.ucResponsePara = new UcResponsePara();
            this.ucKeypadPara = new UcKeypadPara();
            this.gbxChoise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxChoise
            // 
            this.gbxChoise.BackColor = System.Drawing.Color.White;
            this.gbxChoise.Controls.Add(this.btnOptionText);
            this.gbxChoise.Controls.Add(this.nudMaxTime);
            this.gbxChoise.Controls.Add(this.lblMaxTime);
            this.gbxChoise.Controls.Add(this.nudOptionCount);
            this.gbxChoise.Controls.Add(this.lblChoiseOption);
            this.gbxChoise.Location = new System.Drawing.Point(0, 0);
            this.gbxChoise.Name = "gbxChoise";
            this.gbxChoise.Size = new System.Drawing.Size(210, 75);
            this.gbxChoise.TabIndex = 13;
            this.gbxChoise.TabStop = false;
            this.gbxChoise.Text = "动态曲线参数设置";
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
            // nudMaxTime
            // 
            this.nudMaxTime.Location = new System.Drawing.Point(145, 45);
            this.nudMaxTime.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nudMaxTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxTime.Name = "nudMaxTime";
            this.nudMaxTime.Size = new System.Drawing.Size(60, 21);
            this.nudMaxTime.TabIndex = 0;
            this.nudMaxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMaxTime.Value = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nudMaxTime.ValueChanged += new System.EventHandler(this.nudMaxTime_ValueChanged);
            // 
            // lblMaxTime
            // 
            this.lblMaxTime.AutoSize = true;
            this.lblMaxTime.Location = new System.Drawing.Point(30, 48);
            this.lblMaxTime.Name = "lblMaxTime";
            this.lblMaxTime.Size = new System.Drawing.Size(113, 12);
            this.lblMaxTime.TabIndex = 33;
            this.lblMaxTime.Text = "最大显示时间段(秒)";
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
            this.ucResponsePara.BackColor = System.Drawing.Color.White;
            this.ucResponsePara.Location = new System.Drawing.Point(0, 81);
            this.ucResponsePara.Name = "ucResponsePara";
            this.ucResponsePara.Size = new System.Drawing.Size(210, 132);
            this.ucResponsePara.TabIndex = 12;
            this.ucResponsePara.TagSet = null;
            // 
            // ucKeypadPara
            // 
            this.ucKeypadPara.BackColor = System.Drawing.Color.White;
            this.ucKeypadPara.Location = new System.Drawing.Point(0, 219);
            this.ucKeypadPara.Name = "ucKeypadPara";
            this.ucKeypadPara.Size = new System.Drawing.Size(210, 100);
            this.ucKeypadPara.TabIndex = 11;
            this.ucKeypadPara.TagSet = null;
            // 
            // PanelCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxChoise);
            this.Controls.Add(this.ucResponsePara);
            this.Controls.Add(this.ucKeypadPara);
            this.Name = "PanelCurve";
            this.Size = new System.Drawing.Size(210, 346);
            this.Load += new System.EventHandler(this.PanelCurve_Load);
            this.gbxChoise.ResumeLayout(false);
            this.gbxChoise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
