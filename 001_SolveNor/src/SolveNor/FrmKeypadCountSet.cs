/*
 * Dialog that sets how many participants take part and which keypad IDs count, then saves both.
 * Load fills the spinner and the range box from hardwareManage. OK asks before disabling an
 * enabled roster, checks the range through hardwareManage.GetKeyNum, then writes the values to
 * hardwareManage, the active presentation's tags and the Device section of the system config. The
 * static PersonNum and RangeOfKey properties read those config values back, and the KeyPress
 * handler limits what can be typed into the range box.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    public class FrmKeypadCountSet : Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown nudMemberNumber;
        private System.Windows.Forms.Label lblMemberNumber;
        private System.Windows.Forms.TextBox txtKeypadZone;
        private System.Windows.Forms.Label lblHelpKeypadZone1;
        private System.Windows.Forms.Label lblHelpKeypadZone2;
        private System.Windows.Forms.Label lblHelpKeypadZone3;
        private System.ComponentModel.IContainer components = null;

        public FrmKeypadCountSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With the roster on, the user must agree to its being disabled; answering No leaves
            // every setting untouched.
            if (GlobalInfo.response.EnableList)
            {
                if (MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name,"SaveKeypadCountSet","当前已启用名单,该操作将禁用名单,是否继续?"), 
                    GlobalInfo.GetAppName(),
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) == DialogResult.No) return;
            }
           
            // The designer limits the spinner to 1..9999, so the conversion always fits an int.
            int peopleCount = Convert.ToInt32(nudMemberNumber.Value);
            int rangeKeyCount;
            //判断键盘数量
            if (txtKeypadZone.Text.Trim() != "")
            {
                // A blank range skips every check below and is saved as an empty string.
                // GetKeyNum's result is read as -1 for a bad format, -2 for IDs beyond the keypad
                // ID range, and otherwise as a key count.
                rangeKeyCount = GlobalInfo.hardwareManage.GetKeyNum(txtKeypadZone.Text);

                if (rangeKeyCount == -1)
                {
                    MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Message1", "输入的范围格式有误，请重新输入"), GlobalInfo.GetAppName());
                    return;
                }
                else if (rangeKeyCount == -2)
                {
                    MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Message2", "输入的键盘范围超出键盘ID的范围"), GlobalInfo.GetAppName());
                    return ;

                }
                else if (rangeKeyCount < peopleCount && rangeKeyCount != 0)
                {
                    // A count of 0 passes, so only a nonzero count below the participant number is
                    // refused; e.g. a count of 30 with 50 participants is rejected, while 60
                    // passes.
                    MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name,"Message3","您设置的键盘数小于参与人数，请重新设置"), GlobalInfo.GetAppName());
                    return;
                }
            }
            // Nothing is written until every check passes. The roster is then turned off, and the
            // values go to memory, the presentation tags and the config file, in that order.
            GlobalInfo.response.EnableList = false;
            GlobalInfo.hardwareManage.PersonNum = peopleCount;
            GlobalInfo.hardwareManage.RangeOfKey = txtKeypadZone.Text;
            TagSet ts = new TagSet();
            // Storing the values in the active presentation's tags keeps them with that
            // presentation.
            ts.Tags = ((_Presentation)Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation).Tags;
            ts.SetValue(TagKey.Response_PersonNum, peopleCount);
            ts.SetValue(TagKey.Response_KeyRange, txtKeypadZone.Text);

            GlobalInfo.sysConfig.WriteSysConfig("Device", "PersonNum",nudMemberNumber.Value);
            GlobalInfo.sysConfig.WriteSysConfig("Device", "RangeOfKey", txtKeypadZone.Text);
           
            Close();
        }

        public static int PersonNum
        {
            get
            {
                // The config file is read on every access; a missing key gives 100.
                GeneralLib.INIControl mycontrol =GeneralLib.INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH);
                return mycontrol.ReadInt("Device", "PersonNum", 100);
            }
        }

        public static string RangeOfKey
        {
            get
            {
                GeneralLib.INIControl mycontrol = GeneralLib.INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH);
                // The assignment also copies the value read, or the default "1-100", into
                // hardwareManage.RangeOfKey, so reading this property replaces the in-memory
                // range.
                return GlobalInfo.hardwareManage.RangeOfKey = mycontrol.ReadString("Device", "RangeOfKey", "1-100");
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 参与者人数设置框内容修改事件
        /// </summary>
        private void nudMemberNumber_ValueChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 窗口初始化事件
        /// </summary>
        private void FrmKeypadCountSet_Load(object sender, EventArgs e)
        {
            // Controls are localized by the form's Name first, then the in-memory values replace
            // the designer defaults.
            GlobalInfo.SysLanguage.SetLanguage(Name, this);

            //加载参会人数
            nudMemberNumber.Value = GlobalInfo.hardwareManage.PersonNum;
            //加载键盘范围值到文本框
            txtKeypadZone.Text = GlobalInfo.hardwareManage.RangeOfKey;
        }

        /// <summary>
        /// 获得键盘id范围的可用值个数
        /// </summary>
        /// <param name="rangeOfKey">键盘id范围</param>
        /// <returns></returns>
        private int GetAvilableKeyNum(string rangeOfKey)
        {
            // Counts the IDs a range string names: it splits on commas, counts a piece holding a
            // hyphen as max - min + 1 (min before the first hyphen, max after the last) and any
            // other piece as 1. "1,2,3,11-20" gives 3 + 10 = 13; an empty string gives 0; a piece
            // with min above max stops the loop and returns -1, and non-numeric text makes
            // Convert.ToInt32 throw.
            int count = 0;
            if (rangeOfKey == "")
            {
                return 0;
            }
            else
            {
                string[] strIdRange = null;
                strIdRange = rangeOfKey.Split(',');
                for (int i = 0; i < strIdRange.Length; i++)
                {
                    if (strIdRange[i].IndexOf('-') != -1)
                    {
                        int min = Convert.ToInt32(strIdRange[i].Substring(0, strIdRange[i].IndexOf('-')));
                        int Index = strIdRange[i].LastIndexOf('-') + 1;
                        int max = Convert.ToInt32(strIdRange[i].Substring(Index, strIdRange[i].Length - Index));
                        if (min > max)
                        {
                            //--输入错误
                            count = -1;
                            break;
                        }
                        for (int j = min; j <= max; j++)
                        {
                            count++;
                        }
                    }
                    else
                    {
                        count++;
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// 文本框数字输入检测
        /// </summary>
        private void txtKeypadZone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key starts rejected; only digits, comma, full-width comma, hyphen, Enter and
            // Backspace are let through, and a full-width comma becomes an ASCII comma so the
            // range uses one separator.
            e.Handled = true;
            //判断是否是数字和删除键
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == ',') || (e.KeyChar == '，') || (e.KeyChar == '-') || (e.KeyChar == '\r') || (e.KeyChar == (char)8))
            {
                if (e.KeyChar == '，')
                    e.KeyChar = ',';
                e.Handled = false;
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The participant spinner allows 1 to 9999 and starts at 50 until Load replaces it;
        /// btnCancel is the CancelButton, so Escape closes the dialog without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.nudMemberNumber = new System.Windows.Forms.NumericUpDown();
            this.lblMemberNumber = new System.Windows.Forms.Label();
            this.txtKeypadZone = new System.Windows.Forms.TextBox();
            this.lblHelpKeypadZone1 = new System.Windows.Forms.Label();
            this.lblHelpKeypadZone2 = new System.Windows.Forms.Label();
            this.lblHelpKeypadZone3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudMemberNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(274, 272);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 34);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(396, 272);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 34);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // nudMemberNumber
            // 
            this.nudMemberNumber.AutoSize = true;
            this.nudMemberNumber.Location = new System.Drawing.Point(21, 45);
            this.nudMemberNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudMemberNumber.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudMemberNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMemberNumber.Name = "nudMemberNumber";
            this.nudMemberNumber.Size = new System.Drawing.Size(132, 28);
            this.nudMemberNumber.TabIndex = 6;
            this.nudMemberNumber.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudMemberNumber.ValueChanged += new System.EventHandler(this.nudMemberNumber_ValueChanged);
            // 
            // lblMemberNumber
            // 
            this.lblMemberNumber.AutoSize = true;
            this.lblMemberNumber.Location = new System.Drawing.Point(18, 22);
            this.lblMemberNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMemberNumber.Name = "lblMemberNumber";
            this.lblMemberNumber.Size = new System.Drawing.Size(98, 18);
            this.lblMemberNumber.TabIndex = 4;
            this.lblMemberNumber.Text = "参与者人数";
            // 
            // txtKeypadZone
            // 
            this.txtKeypadZone.Location = new System.Drawing.Point(21, 174);
            this.txtKeypadZone.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtKeypadZone.Multiline = true;
            this.txtKeypadZone.Name = "txtKeypadZone";
            this.txtKeypadZone.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtKeypadZone.Size = new System.Drawing.Size(486, 74);
            this.txtKeypadZone.TabIndex = 7;
            this.txtKeypadZone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeypadZone_KeyPress);
            // 
            // lblHelpKeypadZone1
            // 
            this.lblHelpKeypadZone1.Location = new System.Drawing.Point(18, 96);
            this.lblHelpKeypadZone1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHelpKeypadZone1.Name = "lblHelpKeypadZone1";
            this.lblHelpKeypadZone1.Size = new System.Drawing.Size(484, 26);
            this.lblHelpKeypadZone1.TabIndex = 4;
            this.lblHelpKeypadZone1.Text = "可设置有效键盘范围";
            // 
            // lblHelpKeypadZone2
            // 
            this.lblHelpKeypadZone2.Location = new System.Drawing.Point(18, 122);
            this.lblHelpKeypadZone2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHelpKeypadZone2.Name = "lblHelpKeypadZone2";
            this.lblHelpKeypadZone2.Size = new System.Drawing.Size(484, 21);
            this.lblHelpKeypadZone2.TabIndex = 8;
            this.lblHelpKeypadZone2.Text = "可用“,”隔开，或用“-”表示连续编号，";
            // 
            // lblHelpKeypadZone3
            // 
            this.lblHelpKeypadZone3.Location = new System.Drawing.Point(21, 149);
            this.lblHelpKeypadZone3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHelpKeypadZone3.Name = "lblHelpKeypadZone3";
            this.lblHelpKeypadZone3.Size = new System.Drawing.Size(484, 30);
            this.lblHelpKeypadZone3.TabIndex = 9;
            this.lblHelpKeypadZone3.Text = "如：“1,2,3,11-20”";
            // 
            // FrmKeypadCountSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(526, 332);
            this.Controls.Add(this.txtKeypadZone);
            this.Controls.Add(this.nudMemberNumber);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblHelpKeypadZone2);
            this.Controls.Add(this.lblHelpKeypadZone1);
            this.Controls.Add(this.lblHelpKeypadZone3);
            this.Controls.Add(this.lblMemberNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKeypadCountSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置参与者人数";
            this.Load += new System.EventHandler(this.FrmKeypadCountSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudMemberNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
