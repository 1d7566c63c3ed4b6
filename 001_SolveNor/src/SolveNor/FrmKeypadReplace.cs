/*
 * Dialog that moves everything recorded for one keypad ID onto another. OK refuses equal IDs, a
 * new ID the hardware rejects while the roster is off, and a new ID that IsUsed finds in use. It
 * then records both IDs on hardwareManage and calls UpdateKeypad, which rewrites the ST_Response,
 * ST_Voter and ST_RosterValue tables, moves the in-memory response and author entries, and
 * refreshes the vote detail map during a slide show. Load sets the spinner limits and subscribes
 * to ActiveSlideWindowEvent, and the FormClosed handler removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using TorteNix;

namespace SolveNor
{
    /// <summary>
    /// 键盘替换窗口
    /// </summary>
    public class FrmKeypadReplace : Form
    {
        private KeypadManage keypadManage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblKeypadIDOld;
        private System.Windows.Forms.Label lblKeypadIDNew;
        private System.Windows.Forms.NumericUpDown nudKeypadIDOld;
        private System.Windows.Forms.NumericUpDown nudKeypadIDNew;
        private System.ComponentModel.IContainer components = null;

        #region 方法及事件处理
        public FrmKeypadReplace()
        {
            InitializeComponent();
            // Hooked here so the handler that removes Load's ActiveSlideWindowEvent subscription
            // is in place before the form is shown.
            this.FormClosed += new FormClosedEventHandler(FrmKeypadReplace_FormClosed);
        }

        /// <summary>
        /// 替换键盘按钮事件
        /// </summary>

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Equal IDs are refused before any database or hardware lookup.
            if (nudKeypadIDOld.Value == nudKeypadIDNew.Value)
            {
                MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(Name,"ReplaceMassage0","替换的键盘和原始键盘编号不允许相同"), GlobalInfo.GetAppName());
                nudKeypadIDNew.Focus();
                return;
            }
            if (!GlobalInfo.response.EnableList)
            {  //1.判断新替换的键盘是否是有效键盘
                // The hardware validity check runs only while the roster is off; with it on,
                // IsUsed also looks at the roster's keypad column instead.
                if (!GlobalInfo.hardwareManage.JudgeKeyStatus(nudKeypadIDNew.Value.ToString()))
                {
                    MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(Name,"ReplaceMassage1","替换的键盘无效"), GlobalInfo.GetAppName());
                    nudKeypadIDNew.Focus();
                    return;
                }
            }
            if (IsUsed(Convert.ToInt32(nudKeypadIDNew.Value)))  //2.检查对应键盘是否已经开始反馈
            {
                MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(Name, "ReplaceMassage2", "该键盘已存在反馈信息，不允许替换"), GlobalInfo.GetAppName());
                nudKeypadIDNew.Focus();
                return;
            }
            // Both IDs go onto hardwareManage before any table changes.
            GlobalInfo.hardwareManage.OriginalKeyID = Convert.ToInt32(nudKeypadIDOld.Value);
            GlobalInfo.hardwareManage.NewKeyID = Convert.ToInt32(nudKeypadIDNew.Value);
            UpdateKeypad(nudKeypadIDOld.Value.ToString(), nudKeypadIDNew.Value.ToString());
            // The dialog stays open after success, so another replacement can follow.
            MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name,"ReplaceSuccess","键盘替换成功"),GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "prompt", "提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 键盘替换
        /// </summary>
        private void UpdateKeypad(string oldKeyID, string newKeyID)
        {
         //3.1修改反馈信息表中的键盘
         //4.修改名单表中的值
            string oldSqlID = oldKeyID.Replace("'", "''");
            // Each single quote is doubled so it stays inside the quoted SQL literal.
            string newSqlID = newKeyID.Replace("'", "''");
            string sql = "";
            sql = "update ST_Response set R_KeypadID='" + newSqlID + "' where R_KeypadID='" + oldSqlID + "'";
            // Response rows move to the new ID unconditionally.
            GlobalInfo.DBOperation.ExecuteNonQuery(sql);
            //判断新替换的键盘在之前没有在名单表中
            DataSet ds = null;
            sql = "select * from ST_Voter where V_KeypadID='" + newSqlID + "'";
            ds = GlobalInfo.DBOperation.OpenDataSet(sql);
            // The voter row is renamed only if no voter already owns the new ID; e.g. replacing 5
            // with 8 when a voter already has 8 leaves both voter rows as they were.
            if (ds.Tables[0].Rows.Count <= 0)  //没有在名单表中
            {
                sql = "update ST_Voter set V_KeypadID='" + newSqlID + "' where V_KeypadID='" + oldSqlID + "'";
                GlobalInfo.DBOperation.ExecuteNonQuery(sql);
            }
          
            // Only roster values in the column whose RC_Index is 1 change, the same column IsUsed
            // checks.
            sql = "update ST_RosterValue set RV_Text='" + newSqlID + "' where RV_Text='" + oldSqlID + "' and RC_ID=(select top 1 RC_ID from ST_RosterColumn where RC_Index=1)";
            GlobalInfo.DBOperation.ExecuteNonQuery(sql);

         //5.处理内存中的数据
            GlobalInfo.response.IsAnOtherOper = true;  //设置忽略反馈中的投票反馈数据事件
            // The cached response for the old ID is removed and re-added under the new ID with its
            // KeyID updated; if the new ID already has an entry, the old one is simply dropped.
            if (GlobalInfo.response.ResponseDataList.Contains(oldKeyID))
            {
                ResponsePar tempRP = GlobalInfo.response.ResponseDataList[oldKeyID];
                GlobalInfo.response.ResponseDataList.Remove(oldKeyID);
                if (!GlobalInfo.response.ResponseDataList.Contains(newKeyID))
                {
                    GlobalInfo.response.ResponseDataList.Add(newKeyID, tempRP);
                    GlobalInfo.response.ResponseDataList[newKeyID].KeyID = newKeyID;
                }
            }
            // The author list is handled the same way, with the new ID used as both key and value.
            if (GlobalInfo.response.AuthorKeypadList.ContainsKey(oldKeyID))
            {
                GlobalInfo.response.AuthorKeypadList.Remove(oldKeyID);
                if (!GlobalInfo.response.AuthorKeypadList.ContainsKey(newKeyID))
                    GlobalInfo.response.AuthorKeypadList.Add(newKeyID, newKeyID);
            }
          
            // During a slide show the vote detail map is rebuilt so it shows the new ID; each
            // object on the path is checked for null first.
            if (GlobalInfo.PPTControl.IsShowSlide)
            {
                if (Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar != null)
                {
                    if (Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.frmVoteDetail != null)
                    {
                        Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.frmVoteDetail.InitMap();
                    }
                }
            }
            // The flag set before the in-memory move is cleared again once the move and refresh
            // are done.
            GlobalInfo.response.IsAnOtherOper =false;
        }

        /// <summary>
        /// 根据键盘id，判断其是否在系统中有反馈记录
        /// </summary>
        /// <param name="keyID">键盘id</param>
        private bool IsUsed(int keyID)
        {
            // Returns true if any of three sources knows the ID: the roster column with RC_Index 1
            // (checked only while the roster is enabled), rows in ST_Response, or an entry in the
            // cached ResponseDataList. All the lookups run; none returns early.
            bool isUsedKey = false;
            string sql = "";
            DataSet ds;
            if (GlobalInfo.response.EnableList)
            {
                sql = "select a.* from ST_RosterValue a,ST_RosterColumn b where a.RC_ID=B.RC_ID and b.RC_Index=1 and a.RV_Text='" + keyID.ToString() + "'";
                ds = GlobalInfo.DBOperation.OpenDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                    isUsedKey = true;
            }
            sql = "select * from ST_Response where R_KeypadID ='" + keyID.ToString() + "'";
            ds = GlobalInfo.DBOperation.OpenDataSet(sql);
            if (ds.Tables[0].Rows.Count > 0)
                isUsedKey = true;
            //最后必须判断检查反馈缓存中是否存在反馈数据

            //反馈缓存存在,则返回true
            if (GlobalInfo.response.ResponseDataList.Contains(keyID.ToString()))
            {
                isUsedKey = true;
            }      
            return isUsedKey;
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 原始键盘ID输入框改变事件
        /// </summary>
        private void nudKeypadIDOld_ValueChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 替换键盘ID输入框改变事件
        /// </summary>
        private void nudKeypadIDNew_ValueChanged(object sender, EventArgs e)
        {
           
        }
        #endregion

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FrmKeypadReplace_Load(object sender, EventArgs e)
        {
            //设置语言
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            //设置键盘最大范围
            nudKeypadIDNew.Maximum = HardwareManageARS.maxKeyID;
            nudKeypadIDOld.Maximum = HardwareManageARS.maxKeyID;
            //初始化键盘替换值
            nudKeypadIDOld.Value = 1;
            nudKeypadIDNew.Value = 1;
            GlobalInfo.baseConnect.ActiveSlideWindowEvent += new ActiveSlideWindowEventHander(baseConnect_ActiveSlideWindowEvent);
        }

        private void FrmKeypadReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method on the same instance compares equal, so this
            // removes the handler added in Load.
            GlobalInfo.baseConnect.ActiveSlideWindowEvent -= new ActiveSlideWindowEventHander(baseConnect_ActiveSlideWindowEvent);
        }

        private void baseConnect_ActiveSlideWindowEvent()
        {
            try
            {
            }
            catch { }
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
        /// btnOK is the AcceptButton, so Enter starts a replacement, and btnCancel is the
        /// CancelButton; both spinners start at 1 with a minimum of 1, and Load resets their upper
        /// limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblKeypadIDOld = new System.Windows.Forms.Label();
            this.lblKeypadIDNew = new System.Windows.Forms.Label();
            this.nudKeypadIDOld = new System.Windows.Forms.NumericUpDown();
            this.nudKeypadIDNew = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeypadIDOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeypadIDNew)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(32, 172);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(180, 34);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "替换键盘";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(220, 172);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 34);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblKeypadIDOld
            // 
            this.lblKeypadIDOld.AutoSize = true;
            this.lblKeypadIDOld.Location = new System.Drawing.Point(28, 20);
            this.lblKeypadIDOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKeypadIDOld.Name = "lblKeypadIDOld";
            this.lblKeypadIDOld.Size = new System.Drawing.Size(170, 18);
            this.lblKeypadIDOld.TabIndex = 16;
            this.lblKeypadIDOld.Text = "需要替换的键盘编号";
            // 
            // lblKeypadIDNew
            // 
            this.lblKeypadIDNew.AutoSize = true;
            this.lblKeypadIDNew.Location = new System.Drawing.Point(28, 94);
            this.lblKeypadIDNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKeypadIDNew.Name = "lblKeypadIDNew";
            this.lblKeypadIDNew.Size = new System.Drawing.Size(62, 18);
            this.lblKeypadIDNew.TabIndex = 16;
            this.lblKeypadIDNew.Text = "替换为";
            // 
            // nudKeypadIDOld
            // 
            this.nudKeypadIDOld.AutoSize = true;
            this.nudKeypadIDOld.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudKeypadIDOld.ForeColor = System.Drawing.Color.Red;
            this.nudKeypadIDOld.Location = new System.Drawing.Point(32, 42);
            this.nudKeypadIDOld.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudKeypadIDOld.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudKeypadIDOld.Name = "nudKeypadIDOld";
            this.nudKeypadIDOld.Size = new System.Drawing.Size(180, 31);
            this.nudKeypadIDOld.TabIndex = 17;
            this.nudKeypadIDOld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudKeypadIDOld.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudKeypadIDOld.ValueChanged += new System.EventHandler(this.nudKeypadIDOld_ValueChanged);
            // 
            // nudKeypadIDNew
            // 
            this.nudKeypadIDNew.AutoSize = true;
            this.nudKeypadIDNew.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudKeypadIDNew.Location = new System.Drawing.Point(32, 117);
            this.nudKeypadIDNew.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudKeypadIDNew.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudKeypadIDNew.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudKeypadIDNew.Name = "nudKeypadIDNew";
            this.nudKeypadIDNew.Size = new System.Drawing.Size(180, 31);
            this.nudKeypadIDNew.TabIndex = 17;
            this.nudKeypadIDNew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudKeypadIDNew.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudKeypadIDNew.ValueChanged += new System.EventHandler(this.nudKeypadIDNew_ValueChanged);
            // 
            // FrmKeypadReplace
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 225);
            this.Controls.Add(this.nudKeypadIDNew);
            this.Controls.Add(this.nudKeypadIDOld);
            this.Controls.Add(this.lblKeypadIDNew);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblKeypadIDOld);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKeypadReplace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "键盘替换";
            this.Load += new System.EventHandler(this.FrmKeypadReplace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudKeypadIDOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeypadIDNew)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
