/*
 * Shows keypad settings as drop-down lists in one group box and saves each list's index into the
 * current TagSet under its matching TagKey whenever the selection changes. LoadData, the language
 * handler and the global-settings handler read values from TagSet back into the lists. Each of
 * those assignments raises the change handlers again, so the same value is written straight back.
 * ReSetSize stacks the visible rows and shrinks the box and this control to fit. Static
 * FrmSystemSet and APanel events are subscribed in the constructor and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralLib;
using Microsoft.Office.Interop.PowerPoint;
namespace SolveNor
{
    public class UcKeypadPara : UserControl,IPanel
    {
        public GroupBox gbxKeypadSet;
        public Label lblSubmitMode;
        public Label lblModifyMode;
        public ComboBox cboSubmitMode;
        public ComboBox cboModifyMode;
        public Label lblOptionMode;
        public ComboBox cboOptionMode;
        public ComboBox cboCheckUID;
        public Label lblCheckUID;
        public ComboBox cboSecrecyMode;
        public Label lblSecrecyMode;
        /// <summary>
        /// Every load and save path returns early while this is null, so nothing is read or stored
        /// until a caller assigns it.
        /// </summary>
        private TagSet tagSet;
        public TagSet TagSet { get { return tagSet; } set { tagSet = value; } }
        
        /// <summary>
        /// True only while FrmSystemSet_LanguageSetEvent reassigns indexes;
        /// cboOptionMode_SelectedIndexChanged checks it to skip SetShapeOptionFormat during that
        /// time.
        /// </summary>
        private bool IsChangeLanguage = false;
        private System.ComponentModel.IContainer components = null;
        public UcKeypadPara()
        {
            InitializeComponent();
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmSystemSet.GlobalSetChangeEvent += new FrmSystemSet.GlobalSetChangeEventHander(FrmSystemSet_GlobalSetChangeEvent);
            APanel.OptionModeChangeEvent += new OptionModeChangeEventHander(APanel_OptionModeChangeEvent);
            // InitializeComponent also attaches this handler, so it runs twice per resize. It only
            // sets positions, so the second run gives the same layout.
            gbxKeypadSet.Resize += new EventHandler(gbxKeypadSet_Resize);
            // This sets the height to the designer bottom of the group box (167) before ReSetSize
            // shrinks both to the visible rows.
            this.Height = gbxKeypadSet.Bottom;
            lblSubmitMode.Visible = false;
            cboSubmitMode.Visible = false;
            ReSetSize(false, true,true,true);
        }

        private void gbxKeypadSet_Resize(object sender, EventArgs e)
        {
            // Lists start at the horizontal midpoint. For a client width of 237, they start at 118
            // and are 115 wide.
            int nLeft = gbxKeypadSet.ClientSize.Width / 2;
            int nWidth = nLeft - 3;
            cboSubmitMode.Left = nLeft;
            cboSubmitMode.Width = nWidth;
            cboModifyMode.Left = nLeft;
            cboModifyMode.Width = nWidth;
            cboOptionMode.Left = nLeft;
            cboOptionMode.Width = nWidth;
            cboSecrecyMode.Left = nLeft;
            cboSecrecyMode.Width = nWidth;
            cboCheckUID.Left = nLeft;
            cboCheckUID.Width = nWidth;
        }

        /// <summary>
        /// 根据控件是否可见重置控件位置
        /// </summary>
        public void ReSetSize(bool showSubmitMode, bool showModifyMode, bool showOptionMode, bool showSecrecyMode)
        {
            // This is a local constant, so the check-UID row is always hidden whatever the caller
            // passes.
            bool showCheckUID = false;

            cboSubmitMode.Visible = lblSubmitMode.Visible = showSubmitMode;
            cboModifyMode.Visible = lblModifyMode.Visible = showModifyMode;
            cboOptionMode.Visible = lblOptionMode.Visible = showOptionMode;
            cboCheckUID.Visible = lblCheckUID.Visible = showCheckUID;
            cboSecrecyMode.Visible = lblSecrecyMode.Visible = showSecrecyMode;

            Dictionary<Control, bool> dicShowControl = new Dictionary<Control, bool>();
            // The loop relies on enumeration following this insertion order, which stacks the rows
            // as submit, modify, option, secrecy, then check UID.
            Dictionary<Control, Control> dicControlLabel = new Dictionary<Control, Control>();
         
            dicShowControl.Add(cboSubmitMode, showSubmitMode);
            dicShowControl.Add(cboModifyMode, showModifyMode);
            dicShowControl.Add(cboOptionMode, showOptionMode);
            dicShowControl.Add(cboSecrecyMode, showSecrecyMode);
            dicShowControl.Add(cboCheckUID, showCheckUID);

            dicControlLabel.Add(cboSubmitMode, lblSubmitMode);
            dicControlLabel.Add(cboModifyMode, lblModifyMode);
            dicControlLabel.Add(cboOptionMode, lblOptionMode);
            dicControlLabel.Add(cboSecrecyMode, lblSecrecyMode);
            dicControlLabel.Add(cboCheckUID, lblCheckUID);

            // This is the offset of each label below its list's top, which lines a 12-pixel label
            // up with a 20-pixel list.
            int nHeight = 4;
            Control objTopCtrl = null;
            Control objBottomCtrl = null;
            foreach (KeyValuePair<Control, Control> kv in dicControlLabel)
            {
                // This captures only the first key (cboSubmitMode), so its Top is the anchor for
                // the first visible row. Example with the designer sizes and submit hidden: modify
                // goes to 22, option to 48, and secrecy to 74. The box height becomes 94 + 10 =
                // 104.
                if (objBottomCtrl == null)
                    objBottomCtrl = kv.Key;
                if (dicShowControl[kv.Key])
                {
                    if (objTopCtrl != null)
                        kv.Key.Top = objTopCtrl.Bottom + 6;
                    else
                        kv.Key.Top = objBottomCtrl.Top;

                    if (kv.Value != null)
                        kv.Value.Top = kv.Key.Top + nHeight;
                    objTopCtrl = kv.Key;
                }
            }

            // If no row is visible, the box and control keep their heights.
            if (objTopCtrl != null)
            {
                objTopCtrl.Parent.Height = objTopCtrl.Bottom + 10;
                // Parent is gbxKeypadSet and its parent is this control, so both take the same
                // height.
                objTopCtrl.Parent.Parent.Height = objTopCtrl.Parent.Height;
            }


        }

        /// <summary>
        /// This handler only runs while the box is enabled. Any failure, such as a missing value or
        /// an index outside the list, is swallowed, so modify mode may be set while option mode is
        /// not.
        /// </summary>
        void FrmSystemSet_GlobalSetChangeEvent()
        {
            try
            {
                if (gbxKeypadSet.Enabled)
                {
                    int nMode = Convert.ToInt32(TagSet.GetValue(TagKey.KeypadPara_ModifyMode).Value);
                    cboModifyMode.SelectedIndex = nMode;
                    nMode = Convert.ToInt32(TagSet.GetValue(TagKey.KeypadPara_OptionMode).Value);
                    cboOptionMode.SelectedIndex = nMode;
                }
            }
            catch { }
        }

        /// <summary>
        /// The mode is used unchecked; a value outside -1 to 1 makes the ComboBox throw.
        /// </summary>
        void APanel_OptionModeChangeEvent(int mode)
        {
            cboOptionMode.SelectedIndex = mode;
        }

        void baseConnect_ActiveSlideWindowEvent()
        {
            try
            {
                // Errors from the PowerPoint call are ignored.
                Globals.TorteNixARSAddIn.Application.ActiveWindow.Activate();
            }
            catch { }
        }

        void FrmSystemSet_LanguageSetEvent()
        {
            // The flag is raised before any index changes here and cleared on both return paths.
            IsChangeLanguage = true;
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            if (TagSet == null)
            {
                IsChangeLanguage = false;
                return;
            }

            // Submit mode uses GetValue; the other two use LoadValue with a default of 0.
            cboSubmitMode.SelectedIndex = TagSet.GetValue(TagKey.KeypadPara_SubmitMode).ToInt;
            cboModifyMode.SelectedIndex = TagSet.LoadValue(TagKey.KeypadPara_ModifyMode, 0).ToInt;
            cboSecrecyMode.SelectedIndex = TagSet.LoadValue(TagKey.KeypadPara_SecrecyMode, 0).ToInt;
            LoadOptionMode();
            
            IsChangeLanguage = false;
        }

        private void LoadOptionMode()
        {
            int nOptMode = cboOptionMode.SelectedIndex;
            // Items are rebuilt with fixed digit and letter labels. The selection is restored only
            // from TagSet, with 1 as the LoadValue default, so without a TagSet the earlier
            // selection is not restored.
            cboOptionMode.Items.Clear();
            cboOptionMode.Items.Add("1234");
            cboOptionMode.Items.Add("ABCD");
            if (nOptMode < 0)
                nOptMode = 0;
            if (TagSet != null)
                cboOptionMode.SelectedIndex = TagSet.LoadValue(TagKey.KeypadPara_OptionMode, 1).ToInt;
        }

        private void UcKeypadPara_Load(object sender, EventArgs e)
        {
            // When there is no language object, both the texts and the option list are left as the
            // designer set them.
            if (GlobalInfo.SysLanguage == null)
                return;
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            LoadOptionMode();
        }

        public void LoadData()
        {
            if (TagSet == null)
                return;
            // Submit mode comes from the connection's CommitMode rather than TagSet, and the
            // change handler then saves it into TagSet.
            cboSubmitMode.SelectedIndex = GlobalInfo.baseConnect.CommitMode;
            int nModifyMode = cboModifyMode.SelectedIndex;
            if (nModifyMode < 0)
                nModifyMode = 0;
            // The current index, clamped to 0, is the default LoadValue falls back on.
            cboModifyMode.SelectedIndex = TagSet.LoadValue(TagKey.KeypadPara_ModifyMode, nModifyMode).ToInt;
            int nOptMode = cboOptionMode.SelectedIndex;
            if (nOptMode < 0)
                nOptMode = 0;
            // Visible also reads false while any parent is hidden, so a control not yet shown
            // takes the else branch.
            if(cboOptionMode.Visible)
                cboOptionMode.SelectedIndex = TagSet.LoadValue(TagKey.KeypadPara_OptionMode, 1).ToInt;
            else
            {
                // While the list is hidden, a stored 1 (ABCD) is rewritten to 0. A stored 0 stays
                // as it is.
                if (TagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1)
                {
                    //设置键盘作答格式   
                    bool bReadOnlyPPT = TagSet.ReadOnlyPPT;
                    // Read-only is cleared only around the write so the write can happen; the
                    // earlier flag is restored right after.
                    TagSet.ReadOnlyPPT = false;
                   

                    TagSet.SetValue(TagKey.KeypadPara_OptionMode, 0);

                    TagSet.ReadOnlyPPT = bReadOnlyPPT;
                   
                }
                // With ReadOnlyPPT restored, the change handler this raises may return before
                // touching the slide.
                cboOptionMode.SelectedIndex = TagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt;
            }
            cboCheckUID.SelectedIndex = TagSet.LoadValue(TagKey.KeypadPara_CheckUID, 0).ToInt;
            cboSecrecyMode.SelectedIndex = TagSet.LoadValue(TagKey.KeypadPara_SecrecyMode, 0).ToInt;
        }

        private void cboSubmitMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TagSet == null)
                return;
            // SelectedIndex can be -1 when no item is selected, and that value is stored as is.
            TagSet.SetValue(TagKey.KeypadPara_SubmitMode, cboSubmitMode.SelectedIndex);
        }

        private void cboModifyMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TagSet == null)
                return;
            TagSet.SetValue(TagKey.KeypadPara_ModifyMode, cboModifyMode.SelectedIndex);
        }

        private void cboOptionMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TagSet == null)
                return;
            // The value is saved before the try block, so it persists even if the slide update
            // below fails.
            TagSet.SetValue(TagKey.KeypadPara_OptionMode, cboOptionMode.SelectedIndex);
            //设置PPT中的数据标签的格式。
            try
            {
                if (TagSet.ReadOnlyPPT)
                    return;
                if (Globals.TorteNixARSAddIn.PPTEdit.SlideEdit == null)
                    return;
                Shape shpData = PPTOper.GetOptionTextLinkShape(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                // Index 1 is the ABCD entry; index 0 is the digit entry.
                bool isABCDLabelNumberFormat = (cboOptionMode.SelectedIndex == 1);
                if (!IsChangeLanguage)
                    PPTOper.SetShapeOptionFormat(shpData, isABCDLabelNumberFormat);
                //刷新PPT中的答案数据标签
                if(!TagSet.ReadOnlyPPT)
                    Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.ANSWER);
                //保存图表位置和大小
                PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);
                //重绘图表
                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            }
            catch (Exception err)
            {
                // Errors are logged and not rethrown, so the combo box keeps the new selection.
                SystemLog.WriterLog(err, false, "");
            }
        }

        private void cboCheckUID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TagSet == null)
                return;
            TagSet.SetValue(TagKey.KeypadPara_CheckUID, cboCheckUID.SelectedIndex);
        }

        private void cboSecrecyMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TagSet == null)
                return;
            TagSet.SetValue(TagKey.KeypadPara_SecrecyMode, cboSecrecyMode.SelectedIndex);
        }
        #region Designer Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The events are static, so without removing these handlers they would keep this
                // control reachable and still call it after disposal.
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmSystemSet.GlobalSetChangeEvent -= new FrmSystemSet.GlobalSetChangeEventHander(FrmSystemSet_GlobalSetChangeEvent);
                APanel.OptionModeChangeEvent -= new OptionModeChangeEventHander(APanel_OptionModeChangeEvent);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// All rows sit in gbxKeypadSet with lists at x 118 and labels at x 3 or 6. cboSubmitMode
        /// starts disabled, and the Resize and SelectedIndexChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxKeypadSet = new System.Windows.Forms.GroupBox();
            this.cboSubmitMode = new System.Windows.Forms.ComboBox();
            this.cboCheckUID = new System.Windows.Forms.ComboBox();
            this.cboOptionMode = new System.Windows.Forms.ComboBox();
            this.cboModifyMode = new System.Windows.Forms.ComboBox();
            this.lblCheckUID = new System.Windows.Forms.Label();
            this.lblSubmitMode = new System.Windows.Forms.Label();
            this.lblOptionMode = new System.Windows.Forms.Label();
            this.lblModifyMode = new System.Windows.Forms.Label();
            this.cboSecrecyMode = new System.Windows.Forms.ComboBox();
            this.lblSecrecyMode = new System.Windows.Forms.Label();
            this.gbxKeypadSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxKeypadSet
            // 
            this.gbxKeypadSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxKeypadSet.Controls.Add(this.cboSubmitMode);
            this.gbxKeypadSet.Controls.Add(this.cboCheckUID);
            this.gbxKeypadSet.Controls.Add(this.cboOptionMode);
            this.gbxKeypadSet.Controls.Add(this.cboModifyMode);
            this.gbxKeypadSet.Controls.Add(this.lblCheckUID);
            this.gbxKeypadSet.Controls.Add(this.lblSubmitMode);
            this.gbxKeypadSet.Controls.Add(this.lblOptionMode);
            this.gbxKeypadSet.Controls.Add(this.lblModifyMode);
            this.gbxKeypadSet.Controls.Add(this.cboSecrecyMode);
            this.gbxKeypadSet.Controls.Add(this.lblSecrecyMode);
            this.gbxKeypadSet.Location = new System.Drawing.Point(0, 0);
            this.gbxKeypadSet.Name = "gbxKeypadSet";
            this.gbxKeypadSet.Size = new System.Drawing.Size(237, 167);
            this.gbxKeypadSet.TabIndex = 17;
            this.gbxKeypadSet.TabStop = false;
            this.gbxKeypadSet.Text = "键盘参数设置";
            this.gbxKeypadSet.Resize += new System.EventHandler(this.gbxKeypadSet_Resize);
            // 
            // cboSubmitMode
            // 
            this.cboSubmitMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubmitMode.Enabled = false;
            this.cboSubmitMode.FormattingEnabled = true;
            this.cboSubmitMode.Items.AddRange(new object[] {
            "按OK提交",
            "自动提交"});
            this.cboSubmitMode.Location = new System.Drawing.Point(118, 22);
            this.cboSubmitMode.Name = "cboSubmitMode";
            this.cboSubmitMode.Size = new System.Drawing.Size(112, 20);
            this.cboSubmitMode.TabIndex = 6;
            this.cboSubmitMode.SelectedIndexChanged += new System.EventHandler(this.cboSubmitMode_SelectedIndexChanged);
            // 
            // cboCheckUID
            // 
            this.cboCheckUID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCheckUID.FormattingEnabled = true;
            this.cboCheckUID.Items.AddRange(new object[] {
            "不启用",
            "4位",
            "6位"});
            this.cboCheckUID.Location = new System.Drawing.Point(118, 138);
            this.cboCheckUID.Name = "cboCheckUID";
            this.cboCheckUID.Size = new System.Drawing.Size(112, 20);
            this.cboCheckUID.TabIndex = 6;
            this.cboCheckUID.SelectedIndexChanged += new System.EventHandler(this.cboCheckUID_SelectedIndexChanged);
            // 
            // cboOptionMode
            // 
            this.cboOptionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionMode.FormattingEnabled = true;
            this.cboOptionMode.Items.AddRange(new object[] {
            "1234",
            "ABCD"});
            this.cboOptionMode.Location = new System.Drawing.Point(118, 80);
            this.cboOptionMode.Name = "cboOptionMode";
            this.cboOptionMode.Size = new System.Drawing.Size(112, 20);
            this.cboOptionMode.TabIndex = 6;
            this.cboOptionMode.SelectedIndexChanged += new System.EventHandler(this.cboOptionMode_SelectedIndexChanged);
            // 
            // cboModifyMode
            // 
            this.cboModifyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModifyMode.FormattingEnabled = true;
            this.cboModifyMode.Items.AddRange(new object[] {
            "允许修改",
            "不允许修改"});
            this.cboModifyMode.Location = new System.Drawing.Point(118, 52);
            this.cboModifyMode.Name = "cboModifyMode";
            this.cboModifyMode.Size = new System.Drawing.Size(112, 20);
            this.cboModifyMode.TabIndex = 6;
            this.cboModifyMode.SelectedIndexChanged += new System.EventHandler(this.cboModifyMode_SelectedIndexChanged);
            // 
            // lblCheckUID
            // 
            this.lblCheckUID.AutoSize = true;
            this.lblCheckUID.Location = new System.Drawing.Point(6, 141);
            this.lblCheckUID.Name = "lblCheckUID";
            this.lblCheckUID.Size = new System.Drawing.Size(77, 12);
            this.lblCheckUID.TabIndex = 7;
            this.lblCheckUID.Text = "反馈前输入ID";
            // 
            // lblSubmitMode
            // 
            this.lblSubmitMode.AutoSize = true;
            this.lblSubmitMode.Location = new System.Drawing.Point(3, 26);
            this.lblSubmitMode.Name = "lblSubmitMode";
            this.lblSubmitMode.Size = new System.Drawing.Size(53, 12);
            this.lblSubmitMode.TabIndex = 7;
            this.lblSubmitMode.Text = "提交模式";
            // 
            // lblOptionMode
            // 
            this.lblOptionMode.AutoSize = true;
            this.lblOptionMode.Location = new System.Drawing.Point(6, 84);
            this.lblOptionMode.Name = "lblOptionMode";
            this.lblOptionMode.Size = new System.Drawing.Size(53, 12);
            this.lblOptionMode.TabIndex = 7;
            this.lblOptionMode.Text = "选项格式";
            // 
            // lblModifyMode
            // 
            this.lblModifyMode.AutoSize = true;
            this.lblModifyMode.Location = new System.Drawing.Point(6, 55);
            this.lblModifyMode.Name = "lblModifyMode";
            this.lblModifyMode.Size = new System.Drawing.Size(53, 12);
            this.lblModifyMode.TabIndex = 7;
            this.lblModifyMode.Text = "修改模式";
            // 
            // cboSecrecyMode
            // 
            this.cboSecrecyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSecrecyMode.FormattingEnabled = true;
            this.cboSecrecyMode.Items.AddRange(new object[] {
            "不保密",
            "保密"});
            this.cboSecrecyMode.Location = new System.Drawing.Point(118, 109);
            this.cboSecrecyMode.Name = "cboSecrecyMode";
            this.cboSecrecyMode.Size = new System.Drawing.Size(112, 20);
            this.cboSecrecyMode.TabIndex = 8;
            this.cboSecrecyMode.SelectedIndexChanged += new System.EventHandler(this.cboSecrecyMode_SelectedIndexChanged);
            // 
            // lblSecrecyMode
            // 
            this.lblSecrecyMode.AutoSize = true;
            this.lblSecrecyMode.Location = new System.Drawing.Point(6, 112);
            this.lblSecrecyMode.Name = "lblSecrecyMode";
            this.lblSecrecyMode.Size = new System.Drawing.Size(53, 12);
            this.lblSecrecyMode.TabIndex = 9;
            this.lblSecrecyMode.Text = "保密模式";
            // 
            // UcKeypadPara
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxKeypadSet);
            this.Name = "UcKeypadPara";
            this.Size = new System.Drawing.Size(237, 176);
            this.Load += new System.EventHandler(this.UcKeypadPara_Load);
            this.gbxKeypadSet.ResumeLayout(false);
            this.gbxKeypadSet.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
