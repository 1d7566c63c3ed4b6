/*
 * Sign-in settings panel for the texts shown for signed-in and not-signed-in states, for UID mode
 * and for the roster column used as the UID field. Each edit is written into the shared TagSet.
 * The TagSet setter hands the same object to the embedded response and keypad sub-panels, so it
 * must be set before LoadData, which reads from it and calls their LoadData. Status text edits
 * also rebuild the chart of the slide being edited unless the presentation is read-only. The clear
 * button blanks stored roster values in the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace SolveNor
{
    public class PanelSignIn : UserControl, IPanel
    {
        public PanelSignIn()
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
            ucResponsePara.ShowSet(false, false);
            // ShowSet runs first so that the keypad block sits 6 px below whatever height
            // ucResponsePara has afterwards. The panel then ends at the lower of the keypad block's
            // bottom and the sign-in group box's bottom.
            ucKeypadPara.Top = ucResponsePara.Bottom + 6;
            this.Height = Math.Max(ucKeypadPara.Bottom, gbxSignIn.Bottom);

            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // For oem3eAnalyzer the keypad block is hidden, its submit mode forced to index 0, and
            // the panel ends at the sign-in group box. TorteNix and ZX keep the layout computed
            // above.
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oem3eAnalyzer:
                    ucKeypadPara.Visible = false;
                    if (ucKeypadPara.cboSubmitMode.SelectedIndex != 0) ucKeypadPara.cboSubmitMode.SelectedIndex = 0;
                    this.Height = gbxSignIn.Bottom;
                    break;
                case OEMLogos.TorteNix:
                    break;
                case OEMLogos.ZX:
                    break;
            }
        }

        /// <summary>
        /// Called at the end of LoadData, this collapses the keypad block to zero height and hides
        /// it for every OEM variant. The panel's own Height is not recomputed here.
        /// </summary>
        private void ResizePanel()
        {
            ucKeypadPara.Height = 0;
            ucKeypadPara.Visible = false;
        }

        public UcKeypadPara ucKeypadPara;

        private void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }

        /// <summary>
        /// The generic per-control localisation runs first. The two status labels are then set from
        /// the "PPTOper" section, so they are not left with whatever SetLanguage gave them.
        /// </summary>
        private void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            lblSignInOk.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "SignIn", "已签到");
            lblSignInNot.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "UnSignIn", "未签到");
        }

        private TagSet mTagSet = null;
        public TagSet TagSet
        {
            get { return mTagSet; }
            set
            {
                mTagSet = value;
                // The sub-panels receive the same instance, so their edits land in this panel's
                // settings.
                ucKeypadPara.TagSet = value;
                ucResponsePara.TagSet = value;
            }
        }

        /// <summary>
        /// 加载全局参数
        /// </summary>
        public void LoadData()
        {
            #region cboFieldSignInCode
            // Item 0 is always a prompt: the SetSignInCode text when a roster is enabled,
            // otherwise the SetRoster text.
            cboFieldSignInCode.Items.Clear();

            RosterList lst = new RosterList();
            if (lst.RosterEnabled) cboFieldSignInCode.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString("PanelSignIn", "SetSignInCode", "请选择UID有效字段"));
            else cboFieldSignInCode.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString("PanelSignIn", "SetRoster", "未设定名单"));

            if (lst.RosterEnabled)
            {
                lst.LoadCloumn(GlobalInfo.DBOperation);
                // Column 0 is skipped, so combo item i names roster column i. For example, columns
                // [A, B, C] give items [prompt, B, C]. Column 0 is the one whose values
                // btnClearSignInData_Click blanks.
                for (int i = 1; i < lst.Columns.Count; i++)
                {
                    cboFieldSignInCode.Items.Add(lst.Columns[i].ColumnName);
                }
            }

            // The stored field name picks an item by its text. If the selection is still negative
            // afterwards, the prompt at index 0 is chosen, and the change handler stores that as
            // an empty field name.
            GeneralLib.ComboBoxOper.SetComboText(cboFieldSignInCode, this.TagSet.GetValue(TagKey.SignIn_CodeField).Value);
            if (cboFieldSignInCode.SelectedIndex < 0) cboFieldSignInCode.SelectedIndex = 0;
            #endregion

            ucResponsePara.LoadData();
            ucKeypadPara.LoadData();

            // The box's current state is the default when no mode is stored. If setting Checked
            // changes the box, chkUID_CheckedChanged writes SignIn_Mode back. SetSignInCodeEnabled
            // is still called explicitly so enabled states are right even when the box did not
            // change.
            if (this.TagSet.LoadValue(TagKey.SignIn_Mode, chkUID.Checked ? 1 : 0).ToInt == 1) chkUID.Checked = true;
            else chkUID.Checked = false;
            SetSignInCodeEnabled();

            // When a loaded text differs from the box's current text, TextChanged fires, storing
            // it again and possibly rebuilding the chart.
            txtSignInOk.Text = this.TagSet.LoadValue(TagKey.SingIn_TextOK, "").Value;
            txtSignInNot.Text = this.TagSet.LoadValue(TagKey.SingIn_TextNot, "").Value;

            ResizePanel();
        }

        /// <summary>
        /// The UID field choice and the clear button are usable only while UID mode is checked.
        /// </summary>
        private void SetSignInCodeEnabled()
        {
            lblFieldSignInCode.Enabled = cboFieldSignInCode.Enabled = chkUID.Checked;
            btnClearSignInData.Enabled = chkUID.Checked;
        }

        /// <summary>
        /// Running the language handler on Load gives the status labels their localised text when
        /// the control first appears.
        /// </summary>
        private void PanelSignIn_Load(object sender, EventArgs e)
        {
            FrmSystemSet_LanguageSetEvent();
        }

        /// <summary>
        /// Every keystroke stores the text. Unless the edit TagSet is flagged ReadOnlyPPT, it also
        /// rebuilds the chart of SlideEdit so the change shows immediately.
        /// </summary>
        private void txtSignInOk_TextChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.SingIn_TextOK, txtSignInOk.Text);
            if (!Globals.TorteNixARSAddIn.PPTEdit.TagSet.ReadOnlyPPT)
            {
                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            }
        }

        private void txtSignInNot_TextChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.SingIn_TextNot, txtSignInNot.Text);
            if (!Globals.TorteNixARSAddIn.PPTEdit.TagSet.ReadOnlyPPT)
            {
                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            }
        }

        /// <summary>
        /// Index 0 is the prompt, so it is saved as an empty field name rather than the prompt
        /// text.
        /// </summary>
        private void cboFieldSignInCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFieldSignInCode.SelectedIndex > 0) this.TagSet.SetValue(TagKey.SignIn_CodeField, cboFieldSignInCode.Text);
            else this.TagSet.SetValue(TagKey.SignIn_CodeField, "");
        }

        private void chkUID_CheckedChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.SignIn_Mode, chkUID.Checked ? 1 : 0);
            SetSignInCodeEnabled();
        }

        private void btnClearSignInData_Click(object sender, EventArgs e)
        {
            string str = GlobalInfo.SysLanguage.LPT.ReadString("PanelSignIn", "ClearSignInCode", "此操作会清空现有名单中与反馈人员信息已绑定的键盘ID或SN，请确认是否要继续？");
            // The default button is Button2 (No), so pressing Enter cancels; only an explicit Yes
            // continues.
            if (MessageBox.Show(str, btnClearSignInData.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes) return;

            RosterList lst = new RosterList();
            lst.LoadCloumn(GlobalInfo.DBOperation);
            // Every ST_RosterValue row whose RC_ID is the first roster column's ID gets an empty
            // RV_Text. With no columns, nothing is executed.
            if (lst.Columns.Count > 0)
            {
                int cid = lst.Columns[0].ColumnID;
                string sql = "Update ST_RosterValue Set RV_Text='' Where RC_ID=" + cid;
                GlobalInfo.DBOperation.ExecuteNonQuery(sql);
            }
        }

        private System.Windows.Forms.TextBox txtSignInOk;
        private System.Windows.Forms.TextBox txtSignInNot;
        private System.Windows.Forms.Label lblSignInOk;
        private System.Windows.Forms.Label lblSignInNot;
        public System.Windows.Forms.GroupBox gbxItemText;
        public System.Windows.Forms.GroupBox gbxSignIn;
        private System.Windows.Forms.ComboBox cboFieldSignInCode;
        private System.Windows.Forms.Label lblFieldSignInCode;
        private System.Windows.Forms.CheckBox chkUID;
        private System.Windows.Forms.Button btnClearSignInData;
        public UcResponsePara ucResponsePara;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Unlike the other panels, Dispose does not detach the static handlers; the constructor's
        /// Disposed handler does that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbxSignIn = new System.Windows.Forms.GroupBox();
            this.cboFieldSignInCode = new System.Windows.Forms.ComboBox();
            this.btnClearSignInData = new System.Windows.Forms.Button();
            this.chkUID = new System.Windows.Forms.CheckBox();
            this.lblFieldSignInCode = new System.Windows.Forms.Label();
            this.gbxItemText = new System.Windows.Forms.GroupBox();
            this.txtSignInOk = new System.Windows.Forms.TextBox();
            this.txtSignInNot = new System.Windows.Forms.TextBox();
            this.lblSignInNot = new System.Windows.Forms.Label();
            this.lblSignInOk = new System.Windows.Forms.Label();
            this.ucResponsePara = new SolveNor.UcResponsePara();
            this.ucKeypadPara = new SolveNor.UcKeypadPara();
            this.gbxSignIn.SuspendLayout();
            this.gbxItemText.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSignIn
            // 
            this.gbxSignIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSignIn.Controls.Add(this.cboFieldSignInCode);
            this.gbxSignIn.Controls.Add(this.btnClearSignInData);
            this.gbxSignIn.Controls.Add(this.chkUID);
            this.gbxSignIn.Controls.Add(this.lblFieldSignInCode);
            this.gbxSignIn.Location = new System.Drawing.Point(0, 423);
            this.gbxSignIn.Name = "gbxSignIn";
            this.gbxSignIn.Size = new System.Drawing.Size(210, 113);
            this.gbxSignIn.TabIndex = 9;
            this.gbxSignIn.TabStop = false;
            this.gbxSignIn.Text = "签到模式";
            // 
            // cboFieldSignInCode
            // 
            this.cboFieldSignInCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFieldSignInCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFieldSignInCode.FormattingEnabled = true;
            this.cboFieldSignInCode.Items.AddRange(new object[] {
            "键盘编号",
            "姓名",
            "分组",
            "签到码"});
            this.cboFieldSignInCode.Location = new System.Drawing.Point(6, 49);
            this.cboFieldSignInCode.Name = "cboFieldSignInCode";
            this.cboFieldSignInCode.Size = new System.Drawing.Size(198, 20);
            this.cboFieldSignInCode.TabIndex = 38;
            this.cboFieldSignInCode.SelectedIndexChanged += new System.EventHandler(this.cboFieldSignInCode_SelectedIndexChanged);
            // 
            // btnClearSignInData
            // 
            this.btnClearSignInData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSignInData.Location = new System.Drawing.Point(5, 77);
            this.btnClearSignInData.Name = "btnClearSignInData";
            this.btnClearSignInData.Size = new System.Drawing.Size(199, 23);
            this.btnClearSignInData.TabIndex = 40;
            this.btnClearSignInData.Text = "清空UID签到数据";
            this.btnClearSignInData.UseVisualStyleBackColor = true;
            this.btnClearSignInData.Click += new System.EventHandler(this.btnClearSignInData_Click);
            // 
            // chkUID
            // 
            this.chkUID.AutoSize = true;
            this.chkUID.Location = new System.Drawing.Point(14, 24);
            this.chkUID.Name = "chkUID";
            this.chkUID.Size = new System.Drawing.Size(66, 16);
            this.chkUID.TabIndex = 39;
            this.chkUID.Text = "启用UID";
            this.chkUID.UseVisualStyleBackColor = true;
            this.chkUID.CheckedChanged += new System.EventHandler(this.chkUID_CheckedChanged);
            // 
            // lblFieldSignInCode
            // 
            this.lblFieldSignInCode.AutoSize = true;
            this.lblFieldSignInCode.Location = new System.Drawing.Point(12, 52);
            this.lblFieldSignInCode.Name = "lblFieldSignInCode";
            this.lblFieldSignInCode.Size = new System.Drawing.Size(71, 12);
            this.lblFieldSignInCode.TabIndex = 37;
            this.lblFieldSignInCode.Text = "UID有效字段";
            // 
            // gbxItemText
            // 
            this.gbxItemText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxItemText.Controls.Add(this.txtSignInOk);
            this.gbxItemText.Controls.Add(this.txtSignInNot);
            this.gbxItemText.Controls.Add(this.lblSignInNot);
            this.gbxItemText.Controls.Add(this.lblSignInOk);
            this.gbxItemText.Location = new System.Drawing.Point(0, 3);
            this.gbxItemText.Name = "gbxItemText";
            this.gbxItemText.Size = new System.Drawing.Size(210, 116);
            this.gbxItemText.TabIndex = 11;
            this.gbxItemText.TabStop = false;
            this.gbxItemText.Text = "签到状态文本设置";
            // 
            // txtSignInOk
            // 
            this.txtSignInOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSignInOk.Location = new System.Drawing.Point(5, 38);
            this.txtSignInOk.Name = "txtSignInOk";
            this.txtSignInOk.Size = new System.Drawing.Size(199, 21);
            this.txtSignInOk.TabIndex = 1;
            this.txtSignInOk.TextChanged += new System.EventHandler(this.txtSignInOk_TextChanged);
            // 
            // txtSignInNot
            // 
            this.txtSignInNot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSignInNot.Location = new System.Drawing.Point(5, 81);
            this.txtSignInNot.Name = "txtSignInNot";
            this.txtSignInNot.Size = new System.Drawing.Size(199, 21);
            this.txtSignInNot.TabIndex = 0;
            this.txtSignInNot.TextChanged += new System.EventHandler(this.txtSignInNot_TextChanged);
            // 
            // lblSignInNot
            // 
            this.lblSignInNot.AutoSize = true;
            this.lblSignInNot.Location = new System.Drawing.Point(6, 66);
            this.lblSignInNot.Name = "lblSignInNot";
            this.lblSignInNot.Size = new System.Drawing.Size(41, 12);
            this.lblSignInNot.TabIndex = 2;
            this.lblSignInNot.Text = "未签到";
            // 
            // lblSignInOk
            // 
            this.lblSignInOk.AutoSize = true;
            this.lblSignInOk.Location = new System.Drawing.Point(6, 23);
            this.lblSignInOk.Name = "lblSignInOk";
            this.lblSignInOk.Size = new System.Drawing.Size(41, 12);
            this.lblSignInOk.TabIndex = 2;
            this.lblSignInOk.Text = "已签到";
            // 
            // ucResponsePara
            // 
            this.ucResponsePara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucResponsePara.BackColor = System.Drawing.Color.White;
            this.ucResponsePara.Location = new System.Drawing.Point(0, 125);
            this.ucResponsePara.Name = "ucResponsePara";
            this.ucResponsePara.Size = new System.Drawing.Size(210, 174);
            this.ucResponsePara.TabIndex = 12;
            this.ucResponsePara.TagSet = null;
            // 
            // ucKeypadPara
            // 
            this.ucKeypadPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucKeypadPara.BackColor = System.Drawing.Color.White;
            this.ucKeypadPara.Location = new System.Drawing.Point(0, 305);
            this.ucKeypadPara.Name = "ucKeypadPara";
            this.ucKeypadPara.Size = new System.Drawing.Size(210, 112);
            this.ucKeypadPara.TabIndex = 10;
            this.ucKeypadPara.TagSet = null;
            this.ucKeypadPara.Visible = false;
            // 
            // PanelSignIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ucResponsePara);
            this.Controls.Add(this.gbxItemText);
            this.Controls.Add(this.ucKeypadPara);
            this.Controls.Add(this.gbxSignIn);
            this.Name = "PanelSignIn";
            this.Size = new System.Drawing.Size(210, 558);
            this.Load += new System.EventHandler(this.PanelSignIn_Load);
            this.gbxSignIn.ResumeLayout(false);
            this.gbxSignIn.PerformLayout();
            this.gbxItemText.ResumeLayout(false);
            this.gbxItemText.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
