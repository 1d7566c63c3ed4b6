using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeneralLib;
using SolveNor.FrmSet;

namespace SolveNor
{
    public class FrmVoteDetail : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVoteDetail));
            cboShowRoster = new System.Windows.Forms.ComboBox();
            lblShowRoster = new System.Windows.Forms.Label();
            menSet = new System.Windows.Forms.ContextMenuStrip(components);
            tsmShowAll = new System.Windows.Forms.ToolStripMenuItem();
            tsmShowNoPress = new System.Windows.Forms.ToolStripMenuItem();
            tsmShowData = new System.Windows.Forms.ToolStripMenuItem();
            tsmShowRoster = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            btnExit = new System.Windows.Forms.Button();
            pnlState = new System.Windows.Forms.Panel();
            btnReportVote = new System.Windows.Forms.Button();
            btnFullScreen = new System.Windows.Forms.Button();
            cboShowData = new System.Windows.Forms.ComboBox();
            lblShowData = new System.Windows.Forms.Label();
            chkShowData = new System.Windows.Forms.CheckBox();
            lblTotal = new System.Windows.Forms.Label();
            lblSameCode = new System.Windows.Forms.Label();
            lblNoPress = new System.Windows.Forms.Label();
            lblVoted = new System.Windows.Forms.Label();
            picNoPress = new System.Windows.Forms.PictureBox();
            picVoted = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            lblWeak = new System.Windows.Forms.Label();
            lblOfflineColor = new System.Windows.Forms.Label();
            lblWeakColor = new System.Windows.Forms.Label();
            lblOnlineColor = new System.Windows.Forms.Label();
            lblOnline = new System.Windows.Forms.Label();
            lblVoteCount = new System.Windows.Forms.Label();
            pnlMapBack = new System.Windows.Forms.Panel();
            button1 = new System.Windows.Forms.Button();
            picMap = new System.Windows.Forms.PictureBox();
            menSet.SuspendLayout();
            pnlState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picNoPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picVoted)).BeginInit();
            pnlMapBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picMap)).BeginInit();
            SuspendLayout();
            // 
            // cboShowRoster
            // 
            cboShowRoster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cboShowRoster.BackColor = System.Drawing.Color.White;
            cboShowRoster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboShowRoster.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            cboShowRoster.ForeColor = System.Drawing.Color.Black;
            cboShowRoster.FormattingEnabled = true;
            cboShowRoster.Items.AddRange(new object[] { "键盘编号", "学号", "姓名" });
            cboShowRoster.Location = new System.Drawing.Point(620, 26);
            cboShowRoster.Name = "cboShowRoster";
            cboShowRoster.Size = new System.Drawing.Size(117, 20);
            cboShowRoster.TabIndex = 0;
            cboShowRoster.TabStop = false;
            cboShowRoster.SelectedIndexChanged += cboShowRoster_SelectedIndexChanged;
            // 
            // lblShowRoster
            // 
            lblShowRoster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lblShowRoster.AutoSize = true;
            lblShowRoster.ForeColor = System.Drawing.Color.Black;
            lblShowRoster.Location = new System.Drawing.Point(618, 7);
            lblShowRoster.Name = "lblShowRoster";
            lblShowRoster.Size = new System.Drawing.Size(53, 12);
            lblShowRoster.TabIndex = 70;
            lblShowRoster.Text = "显示名单";
            // 
            // menSet
            // 
            menSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmShowAll, tsmShowNoPress, tsmShowData, tsmShowRoster });
            menSet.Name = "contextMenuStrip1";
            menSet.Size = new System.Drawing.Size(149, 92);
            // 
            // tsmShowAll
            // 
            tsmShowAll.Name = "tsmShowAll";
            tsmShowAll.Size = new System.Drawing.Size(148, 22);
            tsmShowAll.Text = "显示所有键盘";
            // 
            // tsmShowNoPress
            // 
            tsmShowNoPress.Name = "tsmShowNoPress";
            tsmShowNoPress.Size = new System.Drawing.Size(148, 22);
            tsmShowNoPress.Text = "显示未按键盘";
            // 
            // tsmShowData
            // 
            tsmShowData.Name = "tsmShowData";
            tsmShowData.Size = new System.Drawing.Size(148, 22);
            tsmShowData.Text = "显示按键值";
            // 
            // tsmShowRoster
            // 
            tsmShowRoster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2 });
            tsmShowRoster.Name = "tsmShowRoster";
            tsmShowRoster.Size = new System.Drawing.Size(148, 22);
            tsmShowRoster.Text = "显示名单";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            toolStripMenuItem1.Text = "姓名";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(100, 22);
            toolStripMenuItem2.Text = "学号";
            // 
            // btnExit
            // 
            btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnExit.Location = new System.Drawing.Point(868, 557);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(75, 23);
            btnExit.TabIndex = 72;
            btnExit.TabStop = false;
            btnExit.Text = "退出";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // pnlState
            // 
            pnlState.BackColor = System.Drawing.Color.White;
            pnlState.Controls.Add(btnReportVote);
            pnlState.Controls.Add(btnFullScreen);
            pnlState.Controls.Add(cboShowData);
            pnlState.Controls.Add(cboShowRoster);
            pnlState.Controls.Add(lblShowData);
            pnlState.Controls.Add(lblShowRoster);
            pnlState.Controls.Add(chkShowData);
            pnlState.Controls.Add(lblTotal);
            pnlState.Controls.Add(lblSameCode);
            pnlState.Controls.Add(lblNoPress);
            pnlState.Controls.Add(lblVoted);
            pnlState.Controls.Add(picNoPress);
            pnlState.Controls.Add(picVoted);
            pnlState.Controls.Add(label1);
            pnlState.Controls.Add(lblWeak);
            pnlState.Controls.Add(lblOfflineColor);
            pnlState.Controls.Add(lblWeakColor);
            pnlState.Controls.Add(lblOnlineColor);
            pnlState.Controls.Add(lblOnline);
            pnlState.Controls.Add(lblVoteCount);
            pnlState.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlState.Location = new System.Drawing.Point(0, 535);
            pnlState.Name = "pnlState";
            pnlState.Size = new System.Drawing.Size(1008, 52);
            pnlState.TabIndex = 73;
            pnlState.DoubleClick += pnlState_DoubleClick;
            // 
            // btnReportVote
            // 
            btnReportVote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnReportVote.AutoSize = true;
            btnReportVote.Location = new System.Drawing.Point(502, 20);
            btnReportVote.Name = "btnReportVote";
            btnReportVote.Size = new System.Drawing.Size(112, 27);
            btnReportVote.TabIndex = 94;
            btnReportVote.Text = "Export Report";
            btnReportVote.UseVisualStyleBackColor = true;
            btnReportVote.Click += btnReportVote_Click;
            // 
            // btnFullScreen
            // 
            btnFullScreen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnFullScreen.AutoSize = true;
            btnFullScreen.Location = new System.Drawing.Point(893, 20);
            btnFullScreen.Name = "btnFullScreen";
            btnFullScreen.Size = new System.Drawing.Size(103, 27);
            btnFullScreen.TabIndex = 93;
            btnFullScreen.Text = "全屏显示";
            btnFullScreen.UseVisualStyleBackColor = true;
            btnFullScreen.Click += btnFullScreen_Click;
            // 
            // cboShowData
            // 
            cboShowData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cboShowData.BackColor = System.Drawing.Color.White;
            cboShowData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboShowData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            cboShowData.ForeColor = System.Drawing.Color.Black;
            cboShowData.FormattingEnabled = true;
            cboShowData.DisplayMember = "Name";
            cboShowData.Items.AddRange(new object[] { "所有键盘状态", "未投键盘", "键盘按键值" });
            cboShowData.Location = new System.Drawing.Point(770, 26);
            cboShowData.Name = "cboShowData";
            cboShowData.Size = new System.Drawing.Size(117, 20);
            cboShowData.TabIndex = 0;
            cboShowData.TabStop = false;
            cboShowData.SelectedIndexChanged += cboShowData_SelectedIndexChanged;
            // 
            // lblShowData
            // 
            lblShowData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lblShowData.AutoSize = true;
            lblShowData.ForeColor = System.Drawing.Color.Black;
            lblShowData.Location = new System.Drawing.Point(768, 7);
            lblShowData.Name = "lblShowData";
            lblShowData.Size = new System.Drawing.Size(53, 12);
            lblShowData.TabIndex = 70;
            lblShowData.Text = "显示数据";
            // 
            // chkShowData
            // 
            chkShowData.AutoSize = true;
            chkShowData.Location = new System.Drawing.Point(801, -2);
            chkShowData.Name = "chkShowData";
            chkShowData.Size = new System.Drawing.Size(72, 16);
            chkShowData.TabIndex = 92;
            chkShowData.Text = "显示数据";
            chkShowData.UseVisualStyleBackColor = true;
            chkShowData.Visible = false;
            chkShowData.CheckedChanged += chkShowData_CheckedChanged;
            // 
            // lblTotal
            // 
            lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblTotal.AutoSize = true;
            lblTotal.BackColor = System.Drawing.Color.White;
            lblTotal.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblTotal.ForeColor = System.Drawing.Color.Black;
            lblTotal.Location = new System.Drawing.Point(11, 25);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new System.Drawing.Size(70, 14);
            lblTotal.TabIndex = 91;
            lblTotal.Text = "参与人数:";
            // 
            // lblSameCode
            // 
            lblSameCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblSameCode.BackColor = System.Drawing.Color.Red;
            lblSameCode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblSameCode.ForeColor = System.Drawing.Color.Yellow;
            lblSameCode.Location = new System.Drawing.Point(382, 22);
            lblSameCode.Name = "lblSameCode";
            lblSameCode.Size = new System.Drawing.Size(116, 24);
            lblSameCode.TabIndex = 88;
            lblSameCode.Text = "签到码重复";
            lblSameCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNoPress
            // 
            lblNoPress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblNoPress.BackColor = System.Drawing.Color.Black;
            lblNoPress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblNoPress.ForeColor = System.Drawing.Color.Yellow;
            lblNoPress.Location = new System.Drawing.Point(260, 22);
            lblNoPress.Name = "lblNoPress";
            lblNoPress.Size = new System.Drawing.Size(116, 24);
            lblNoPress.TabIndex = 88;
            lblNoPress.Text = "未提交:";
            lblNoPress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVoted
            // 
            lblVoted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblVoted.BackColor = System.Drawing.Color.Lime;
            lblVoted.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblVoted.ForeColor = System.Drawing.Color.Yellow;
            lblVoted.Location = new System.Drawing.Point(140, 22);
            lblVoted.Name = "lblVoted";
            lblVoted.Size = new System.Drawing.Size(116, 24);
            lblVoted.TabIndex = 87;
            lblVoted.Text = "已提交:";
            lblVoted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picNoPress
            // 
            picNoPress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            picNoPress.BackColor = System.Drawing.Color.Black;
            picNoPress.Location = new System.Drawing.Point(379, 32);
            picNoPress.Name = "picNoPress";
            picNoPress.Size = new System.Drawing.Size(20, 13);
            picNoPress.TabIndex = 90;
            picNoPress.TabStop = false;
            picNoPress.Visible = false;
            // 
            // picVoted
            // 
            picVoted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            picVoted.BackColor = System.Drawing.Color.Green;
            picVoted.Location = new System.Drawing.Point(196, 33);
            picVoted.Name = "picVoted";
            picVoted.Size = new System.Drawing.Size(20, 13);
            picVoted.TabIndex = 89;
            picVoted.TabStop = false;
            picVoted.Visible = false;
            // 
            // label1
            // 
            label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Black;
            label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(405, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(42, 14);
            label1.TabIndex = 84;
            label1.Tag = "离线:";
            label1.Text = "离线:";
            label1.Visible = false;
            // 
            // lblWeak
            // 
            lblWeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblWeak.AutoSize = true;
            lblWeak.BackColor = System.Drawing.Color.Black;
            lblWeak.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblWeak.ForeColor = System.Drawing.Color.White;
            lblWeak.Location = new System.Drawing.Point(222, 15);
            lblWeak.Name = "lblWeak";
            lblWeak.Size = new System.Drawing.Size(42, 14);
            lblWeak.TabIndex = 85;
            lblWeak.Tag = "弱电:";
            lblWeak.Text = "弱电:";
            lblWeak.Visible = false;
            // 
            // lblOfflineColor
            // 
            lblOfflineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblOfflineColor.AutoSize = true;
            lblOfflineColor.BackColor = System.Drawing.Color.Black;
            lblOfflineColor.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOfflineColor.ForeColor = System.Drawing.Color.Silver;
            lblOfflineColor.Location = new System.Drawing.Point(376, 13);
            lblOfflineColor.Name = "lblOfflineColor";
            lblOfflineColor.Size = new System.Drawing.Size(22, 16);
            lblOfflineColor.TabIndex = 86;
            lblOfflineColor.Text = "ID";
            lblOfflineColor.Visible = false;
            // 
            // lblWeakColor
            // 
            lblWeakColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblWeakColor.AutoSize = true;
            lblWeakColor.BackColor = System.Drawing.Color.Black;
            lblWeakColor.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblWeakColor.ForeColor = System.Drawing.Color.Red;
            lblWeakColor.Location = new System.Drawing.Point(194, 13);
            lblWeakColor.Name = "lblWeakColor";
            lblWeakColor.Size = new System.Drawing.Size(22, 16);
            lblWeakColor.TabIndex = 81;
            lblWeakColor.Text = "ID";
            lblWeakColor.Visible = false;
            // 
            // lblOnlineColor
            // 
            lblOnlineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblOnlineColor.AutoSize = true;
            lblOnlineColor.BackColor = System.Drawing.Color.Black;
            lblOnlineColor.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOnlineColor.ForeColor = System.Drawing.Color.Yellow;
            lblOnlineColor.Location = new System.Drawing.Point(11, 13);
            lblOnlineColor.Name = "lblOnlineColor";
            lblOnlineColor.Size = new System.Drawing.Size(22, 16);
            lblOnlineColor.TabIndex = 82;
            lblOnlineColor.Text = "ID";
            lblOnlineColor.Visible = false;
            // 
            // lblOnline
            // 
            lblOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblOnline.AutoSize = true;
            lblOnline.BackColor = System.Drawing.Color.Black;
            lblOnline.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblOnline.ForeColor = System.Drawing.Color.White;
            lblOnline.Location = new System.Drawing.Point(39, 15);
            lblOnline.Name = "lblOnline";
            lblOnline.Size = new System.Drawing.Size(42, 14);
            lblOnline.TabIndex = 83;
            lblOnline.Tag = "正常:";
            lblOnline.Text = "在线:";
            lblOnline.Visible = false;
            // 
            // lblVoteCount
            // 
            lblVoteCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblVoteCount.AutoSize = true;
            lblVoteCount.BackColor = System.Drawing.Color.White;
            lblVoteCount.Font = new System.Drawing.Font("宋体", 10F);
            lblVoteCount.ForeColor = System.Drawing.Color.Black;
            lblVoteCount.Location = new System.Drawing.Point(141, 4);
            lblVoteCount.Name = "lblVoteCount";
            lblVoteCount.Size = new System.Drawing.Size(161, 14);
            lblVoteCount.TabIndex = 88;
            lblVoteCount.Text = "Yes:99  No:99:  Abs:99";
            lblVoteCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMapBack
            // 
            pnlMapBack.AutoScroll = true;
            pnlMapBack.BackColor = System.Drawing.Color.Gray;
            pnlMapBack.Controls.Add(button1);
            pnlMapBack.Controls.Add(picMap);
            pnlMapBack.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMapBack.Location = new System.Drawing.Point(0, 0);
            pnlMapBack.Name = "pnlMapBack";
            pnlMapBack.Size = new System.Drawing.Size(1008, 535);
            pnlMapBack.TabIndex = 74;
            pnlMapBack.Scroll += pnlMapBack_Scroll;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(42, 12);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(155, 50);
            button1.TabIndex = 70;
            button1.Text = "查看字体(调试)";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += button1_Click;
            // 
            // picMap
            // 
            picMap.BackColor = System.Drawing.Color.White;
            picMap.Dock = System.Windows.Forms.DockStyle.Top;
            picMap.Image = (System.Drawing.Image)resources.GetObject("picMap.Image");
            picMap.Location = new System.Drawing.Point(0, 0);
            picMap.Name = "picMap";
            picMap.Size = new System.Drawing.Size(1008, 474);
            picMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picMap.TabIndex = 69;
            picMap.TabStop = false;
            picMap.DoubleClick += picMap_DoubleClick;
            // 
            // FrmVoteDetail
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnExit;
            ClientSize = new System.Drawing.Size(1008, 587);
            Controls.Add(pnlMapBack);
            Controls.Add(pnlState);
            Controls.Add(btnExit);
            KeyPreview = true;
            Name = "FrmVoteDetail";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "按键明细";
            TopMost = true;
            FormClosing += FrmVoteDetail_FormClosing;
            Load += FrmVoteDetail_Load;
            KeyDown += FrmVoteDetail_KeyDown;
            Resize += FrmVoteDetail_Resize;
            menSet.ResumeLayout(false);
            pnlState.ResumeLayout(false);
            pnlState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picNoPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picVoted)).EndInit();
            pnlMapBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(picMap)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cboShowRoster;
        private System.Windows.Forms.Label lblShowRoster;
        private System.Windows.Forms.ContextMenuStrip menSet;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel pnlState;
        public System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.PictureBox picNoPress;
        private System.Windows.Forms.PictureBox picVoted;
        public System.Windows.Forms.Label lblNoPress;
        public System.Windows.Forms.Label lblVoted;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblWeak;
        private System.Windows.Forms.Label lblOfflineColor;
        private System.Windows.Forms.Label lblWeakColor;
        private System.Windows.Forms.Label lblOnlineColor;
        public System.Windows.Forms.Label lblOnline;
        private System.Windows.Forms.ToolStripMenuItem tsmShowAll;
        private System.Windows.Forms.ToolStripMenuItem tsmShowNoPress;
        private System.Windows.Forms.ToolStripMenuItem tsmShowData;
        private System.Windows.Forms.ToolStripMenuItem tsmShowRoster;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ComboBox cboShowData;
        private System.Windows.Forms.Label lblShowData;
        private System.Windows.Forms.Panel pnlMapBack;
        private System.Windows.Forms.PictureBox picMap;
        private System.Windows.Forms.CheckBox chkShowData;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Label lblSameCode;
        private System.Windows.Forms.Button btnFullScreen;
        public System.Windows.Forms.Label lblVoteCount;
        private System.Windows.Forms.Button btnReportVote;

        private Brush BrushOnline;
        private Brush BrushOffline;
        private Brush BrushELV;
        private Brush BrushVoted;
        private Brush BrushNoPress;
        private Brush BrushSameCode;
        public GeneralLib.Units Map;
        private List<Brush> LstBrushColor;
        private bool IsInitialized;
        public RosterList Roster;
        public int SignInOkCount;
        private bool IsABCD;
        public int SignInMode;
        public int SignInCodeIndex;
        public bool RosterEnabled;
        public FormWindowState NowWindowState;
        private Size SizePre;
        private Point PointPre;
        private bool IsFull;
        private bool IsSetCboShowData;
        private bool IsSetShowRoster;

        public FrmVoteDetail()
        {
            LstBrushColor = new List<Brush>();
            IsInitialized = false;
            Roster = new RosterList();
            SignInOkCount = 0;
            IsABCD = false;
            SignInMode = 0;
            SignInCodeIndex = 0;
            RosterEnabled = false;
            NowWindowState = FormWindowState.Normal;
            IsFull = false;
            IsSetCboShowData = false;
            IsSetShowRoster = false;

            components = null;
            IsInitialized = false;
            InitializeComponent();
            IsInitialized = true;
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            for (var ii = 0; ii <= 9; ii++)
                LstBrushColor.Add(new SolidBrush(FrmChartSet.GetTagSetColor(Globals.TorteNixARSAddIn.PPTShow.TagSetSlide, ii)));

            pnlMapBack.BackColor = picMap.BackColor;
            pnlState.BackColor = picMap.BackColor;
            BrushOnline = new SolidBrush(lblOnlineColor.BackColor);
            BrushOffline = new SolidBrush(lblOfflineColor.ForeColor);
            BrushELV = new SolidBrush(lblWeakColor.ForeColor);
            BrushVoted = new SolidBrush(picVoted.BackColor);
            BrushNoPress = new SolidBrush(picNoPress.BackColor);
            BrushSameCode = new SolidBrush(lblSameCode.BackColor);
            CloseIsHide = true;
            picMap.Image = null;

            Roster.LoadRoster();
            RosterEnabled = Roster.RosterEnabled;

            pnlMapBack.MouseWheel += pnlMapBack_MouseWheel;
        }

        private void pnlMapBack_MouseWheel(object sender, MouseEventArgs e)
        {
            ReDrawMap();
        }

        public void InitSignInMode()
        {
            if (Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.SignIn_Mode).ToInt == 1)
                GlobalInfo.response.InitRosterSignInCode(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
            SignInMode = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.SignIn_Mode).ToInt;
            if (IsCodeSignIn())
            {
                if (true)
                {
                    // 先刷新ResponseDataList，以免Roster改动导致的ResponseDataList中存在不是当前Roster中的数据，导致Map不一致
                    List<string> RosterIDList = new List<string>();
                    for (int rr = 0; rr <= Roster.Rows.Count - 1; rr++)
                    {
                        RosterIDList.Add(Roster.Rows[rr].Cells[0]);
                        string KVValue = Roster.Rows[rr].Cells[SignInCodeIndex];
                        string KIValue = Roster.Rows[rr].Cells[0];
                        if (KIValue.Length > 0)
                        {
                            if (GlobalInfo.response.ResponseDataList.Contains(KIValue))
                            {
                                GlobalInfo.response.ResponseDataList[KIValue].KeyValue = KVValue;
                            }
                            else
                            {
                                var ObjResponsePar = new ResponsePar();
                                ObjResponsePar.KeyID = KIValue;
                                ObjResponsePar.KeyValue = KVValue;
                                GlobalInfo.response.ResponseDataList.Add(KIValue, ObjResponsePar);
                            }
                        }
                    }

                    for (int rdp = GlobalInfo.response.ResponseDataList.Count - 1; rdp >= 0; rdp += -1)
                    {
                        string KIValue = GlobalInfo.response.ResponseDataList[rdp].KeyID;
                        if (!RosterIDList.Contains(KIValue))
                            GlobalInfo.response.ResponseDataList.Remove(KIValue);
                    }
                }
                List<string> SignInCodeList = new List<string>();
                for (int rr = 0; rr <= Roster.Rows.Count - 1; rr++)
                {
                    string KV = Roster.Rows[rr].Cells[SignInCodeIndex];
                    if (KV.Length > 0)
                    {
                        if (!SignInCodeList.Contains(KV))
                            SignInCodeList.Add(KV);
                    }
                }

                VoterCount = SignInCodeList.Count;
            }
        }

        /// <summary>
        /// 在刷新数据中，判断是否可以刷新界面
        /// </summary>
        /// <remarks></remarks>
        public bool MapDataChanged { get; private set; }

        /// <summary>
        /// 刷新具体单位数据
        /// </summary>
        /// <param name="ObjResponsePar"></param>
        /// <remarks></remarks>
        public void ChangeData(ResponsePar ObjResponsePar)
        {
            if (IsCodeSignIn())
            {
                // 签到码模式下，按OEM 默认数据显示方式显示图形
                InitMap();
            }
            else
            {
                GeneralLib.Unit ObjA = null;
                string KeyID = ObjResponsePar.KeyID;
                if (Map.Contains(KeyID))
                {

                    ObjA = Map[KeyID];
                }
                else
                {
                    if (Map.CountNoID > 0)
                    {
                        ObjA = Map[""];
                        Map.RemoveAt(Map.CountHaveID);
                        ObjA.ID = KeyID;
                        ObjA.Name = "";
                        Map.Add(ObjA);
                        ObjA = Map[KeyID];
                    }
                }
                if (ObjA == null)
                    return;

                if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                {
                    ObjA.Data = "";
                    string[] Arr = GlobalInfo.response.ResponseDataList[KeyID].KeyValue.Split(new char[] {','});
                    foreach (string strItem in Arr)
                    {
                        if (!string.IsNullOrEmpty(strItem))
                            ObjA.Data += strItem + ",";
                    }
                }
                else
                    ObjA.Data = ObjResponsePar.KeyValue ?? "";
                if (IsABCD)
                    ObjA.Data = PPTOper.FormatNumABC(ObjA.Data);
                ObjA.Data = PublicFunction.TrimEndStr(ObjA.Data, ",");
                var NameMode = 0;
                switch (Globals.TorteNixARSAddIn.PPTShow.ResponseType)
                {

                    case var @case when @case == ResponseType.SignIn:
                    case var case1 when case1 == ResponseType.Group:
                        {
                            NameMode = 1;
                            break;
                        }

                    default:
                        {
                            NameMode = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.ResponsePara_NameMode).ToInt;
                            break;
                        }
                }
                Map.IsShowData = cboShowData.SelectedIndex == 2 && NameMode == 1;
                if (ObjA.Data.Length > 0)
                {
                    if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote)
                    {
                        if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote && NameMode == 1)
                        {
                            switch (ObjA.Data ?? "")
                            {
                                case "1":
                                case "A":
                                    {
                                        ObjA.Brush = LstBrushColor[0];
                                        break;
                                    }
                                case "2":
                                case "B":
                                    {
                                        ObjA.Brush = LstBrushColor[1];
                                        break;
                                    }
                                case "3":
                                case "C":
                                    {
                                        ObjA.Brush = LstBrushColor[2];
                                        break;
                                    }

                                default:
                                    {
                                        ObjA.Brush = BrushVoted;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            ObjA.Brush = BrushVoted;
                        }
                    }
                    else
                    {
                        ObjA.Brush = BrushVoted;
                    }
                }
                else
                    ObjA.Brush = BrushNoPress;
                if (cboShowRoster.SelectedIndex > 0)
                {
                    for (int r = 0; r <= Roster.Rows.Count - 1; r++)
                    {
                        string strID = Roster.Rows[r].Cells[0] ?? "";
                        if (strID == KeyID)
                        {
                            if (cboShowRoster.SelectedIndex < Roster.Columns.Count)
                                ObjA.Name = Roster.Rows[r].Cells[cboShowRoster.SelectedIndex] ?? "";
                            else
                                ObjA.Name = "";
                            break;
                        }
                    }
                }
                else
                {
                    ObjA.Name = "";
                }

                InitMapName();
                if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote && GlobalInfo.OEMLogo == OEMLogos.oemRENRIREL)
                {
                    InitMap();
                    MapDataChanged = false;
                    return;
                }
            }

            MapDataChanged = true;
        }

        /// <summary>
        /// 清除数据时，重画地图
        /// </summary>
        /// <remarks></remarks>
        public void ChangeDataInitMap()
        {
            InitMapShowNoPress();
            if (!IsCodeSignIn())
            {
                if (cboShowData.SelectedIndex == 3)
                    Map.SortByValue();
                else
                    Map.Sort();
            }

            InitMapLayoutAtuo();
        }

        private void InitMapShowNoPress()
        {
            try
            {
                if (!(cboShowData.SelectedIndex == 1))
                    return;
                for (int ii = Map.Count - 1; ii >= 0; ii += -1)
                {
                    if (Map[ii].Data.Length > 0)
                        Map.RemoveAt(ii);
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        /// 清除地图
        public void ClearMapData()
        {
            InitMap();
        }

        public int VoterCount { get; set; } = 0;

        /// <summary>
        /// 单位数据初始化
        /// </summary>
        public void InitMap()
        {
            try
            {
                if (Map == null)
                    Map = new GeneralLib.Units(picMap.ClientSize.Width, picMap.ClientSize.Height);
                else
                    Map.Clear();
                Map.BackColor = picMap.BackColor;
                switch (Globals.TorteNixARSAddIn.PPTShow.ResponseType)
                {

                    case var @case when @case == ResponseType.Group:
                    case var case1 when case1 == ResponseType.Choice:
                    case var case2 when case2 == ResponseType.Judge:
                    case var case3 when case3 == ResponseType.Vote:
                    case var case4 when case4 == ResponseType.Grade:
                        {
                            IsABCD = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1;
                            break;
                        }

                    case var case5 when case5 == ResponseType.Order:
                    case var case6 when case6 == ResponseType.Text:
                    default:
                        {
                            IsABCD = false;
                            break;
                        }
                }
                if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote)
                {
                    foreach (var OldBrush in LstBrushColor)
                        OldBrush.Dispose();
                    LstBrushColor.Clear();
                    for (var ii = 0; ii <= 9; ii++)
                        LstBrushColor.Add(new SolidBrush(FrmChartSet.GetTagSetColor(Globals.TorteNixARSAddIn.PPTShow.TagSetSlide, ii)));
                }

                bool isShowVoteReport = Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote && GlobalInfo.OEMLogo == OEMLogos.oemRENRIREL;
                btnReportVote.Visible = lblVoteCount.Visible = isShowVoteReport;

                bool IsCode = IsCodeSignIn();
                IsSetCboShowData = true;
                var ObjCI = cboShowData.Items[2] as GeneralLib.ComboItem ?? new GeneralLib.ComboItem(2, cboShowData.Items[2].ToString(), "");
                string ColName = GlobalInfo.SysLanguage.LPT.ReadString(Name, "ShowKeypadNo", "显示键盘编号");
                if (GlobalInfo.EnabledSN)
                    ColName = GlobalInfo.SysLanguage.LPT.ReadString(Name, "ShowSN", "显示SN");
                if (IsCode) // 签到码 模式
                {
                    ObjCI.Name = ColName;
                }
                else
                    ObjCI.Name = GlobalInfo.SysLanguage.LPT.ReadString(Name, "cboShowData_Text_2", "显示按键值");
                cboShowData.Items[2] = ObjCI;
                if (isShowVoteReport)
                {
                    if (cboShowData.Items.Count < 4)
                    {
                        string s = GlobalInfo.SysLanguage.LPT.ReadString(Name, "cboShowData_Text_3", "按结果分组");
                        var lstCom = new GeneralLib.ComboItem(3, s, "");
                        cboShowData.Items.Add(lstCom);
                    }
                }
                else
                {
                    if (cboShowData.Items.Count >= 4)
                    {
                        cboShowData.Items.RemoveAt(3);
                        if (cboShowData.SelectedIndex == -1)
                            cboShowData.SelectedIndex = 0;
                    }
                }

                IsSetCboShowData = false;
                IsSetShowRoster = true;
                if (cboShowRoster.Items[0].GetType().Name == "ComboItem")
                {
                    if (IsCode) // 签到码 模式
                    {
                        ColName = "";
                    }
                    else
                        ColName = Roster.Columns[0].ColumnName;
                    var RosterCI = (GeneralLib.ComboItem)cboShowRoster.Items[0];
                    RosterCI.Name = ColName;
                    cboShowRoster.Items[0] = RosterCI;
                }
                else
                {
                    if (IsCode) // 签到码 模式
                    {
                        cboShowRoster.Items[0] = "";
                    }
                    else
                        cboShowRoster.Items[0] = Roster.Columns.Count > 0 ? Roster.Columns[0].ColumnName : "";
                }

                IsSetShowRoster = false;
                var NameMode = 0;
                switch (Globals.TorteNixARSAddIn.PPTShow.ResponseType)
                {

                    case var case7 when case7 == ResponseType.SignIn:
                    case var case8 when case8 == ResponseType.Group:
                        {
                            NameMode = 1;
                            break;
                        }

                    default:
                        {
                            NameMode = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.ResponsePara_NameMode).ToInt;
                            break;
                        }
                }
                Map.IsShowData = cboShowData.SelectedIndex == 2 && NameMode == 1;
                Map.IsCenterName = GlobalInfo.OEMLogo == OEMLogos.oemRENRIREL;
                switch (Globals.TorteNixARSAddIn.PPTShow.ResponseType)
                {

                    case var case9 when case9 == ResponseType.None:
                    case var case10 when case10 == ResponseType.Slide:
                        {
                            lblTotal.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblTotal_Participate", "参与人数：");
                            lblVoted.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblVoted_Response", "已提交：");
                            lblNoPress.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblNoPress_UnResponse", "未提交：");
                            break;
                        }

                    case var case11 when case11 == ResponseType.SignIn:
                        {
                            lblTotal.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblTotal_Due", "应到人数：");
                            lblVoted.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblVoted_Arrive", "已到：");
                            lblNoPress.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblVoted_UnArrive", "未到：");
                            lblSameCode.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblSameCode", "签到码重复");
                            break;
                        }

                    default:
                        {
                            lblTotal.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblTotal_Participate", "参与人数：");
                            lblVoted.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblVoted_Response", "已提交：");
                            lblNoPress.Tag = GlobalInfo.SysLanguage.LPT.ReadString(Name, "lblNoPress_UnResponse", "未提交：");
                            break;
                        }
                }

                lblSameCode.Visible = Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.SignIn && SignInMode == 1;
                switch (Globals.TorteNixARSAddIn.PPTShow.ResponseType)
                {

                    case var case12 when case12 == ResponseType.None:
                    case var case13 when case13 == ResponseType.Slide:
                        {
                            MapDataChanged = true;
                            ReDrawMap();
                            Hide();
                            return;
                        }

                    default:
                        {
                            Visible = Globals.TorteNixARSAddIn.frmVoteBar.DetailShow;
                            var @ref = new List<string>();
                            if (IsCodeSignIn())
                            {
                                for (int r = 0; r <= Roster.Rows.Count - 1; r++)
                                {
                                    string SignInCode = Roster.Rows[r].Cells[SignInCodeIndex];
                                    if (SignInCode.Length > 0)
                                    {
                                        if (!@ref.Contains(SignInCode))
                                            @ref.Add(SignInCode);
                                    }
                                }

                                VoterCount = @ref.Count;
                                for (int i = 0; i <= VoterCount - 1; i++)
                                {
                                    var ObjA = new GeneralLib.Unit();
                                    ObjA.ID = @ref[i];
                                    ObjA.Data = "";
                                    Map.Add(ObjA);
                                }

                                for (int ii = 0; ii <= GlobalInfo.response.ResponseDataList.Count - 1; ii++)
                                {
                                    string SignInCode = GlobalInfo.response.ResponseDataList[ii].KeyValue;
                                    if (Map.Contains(SignInCode))
                                    {
                                        string KeyID = GlobalInfo.response.ResponseDataList[ii].KeyID;
                                        if (("," + Map[SignInCode].Data + ",").IndexOf("," + KeyID + ",") < 0)
                                        {
                                            if (Map[SignInCode].Data.Length > 0)
                                                Map[SignInCode].Data += ",";
                                            Map[SignInCode].Data += KeyID;
                                        }
                                    }
                                }

                                for (int i = 0; i <= Map.Count - 1; i++)
                                {
                                    GeneralLib.Unit ObjA = Map[i];
                                    if (ObjA.Data.Length > 0)
                                    {
                                        if (ObjA.Data.IndexOf(",") >= 0)
                                        {
                                            ObjA.Brush = BrushSameCode;
                                        }
                                        else
                                            ObjA.Brush = BrushVoted;
                                    }
                                    else
                                        ObjA.Brush = BrushNoPress;
                                }
                            }
                            else
                            {
                                if (GlobalInfo.response.IsAllPerson)
                                {
                                    VoterCount = GlobalInfo.hardwareManage.PersonNum;
                                    bool HaveFind = false;
                                    if (!GlobalInfo.response.EnableList)
                                    {
                                        var strCheck = PublicFunction.KeyIDSort();
                                        if (strCheck.Length == VoterCount)
                                        {
                                            HaveFind = true;
                                            @ref = strCheck.ToList();
                                        }
                                    }

                                    if (!HaveFind)
                                    {
                                        string[] strArr;
                                        strArr = new string[GlobalInfo.response.ResponseDataList.Count];
                                        GlobalInfo.response.ResponseDataList.Keys.CopyTo(strArr, 0);
                                        @ref = strArr.ToList();
                                    }
                                }
                                else
                                {
                                    VoterCount = GlobalInfo.response.AuthorKeypadList.Count;
                                    @ref = GlobalInfo.response.AuthorKeypadList.Keys.ToList();
                                }

                                var loopTo = VoterCount - 1;
                                for (int i = 0; i <= loopTo; i++)
                                {
                                    var ObjA = new GeneralLib.Unit();
                                    if (i < @ref.Count)
                                    {
                                        ObjA.ID = @ref[i];
                                    }

                                    if (GlobalInfo.response.ResponseDataList.Contains(ObjA.ID ?? ""))
                                    {
                                        if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                                        {
                                            ObjA.Data = "";
                                            var Arr = GlobalInfo.response.ResponseDataList[ObjA.ID ?? ""].KeyValue.Split(new char[] {','});
                                            foreach (string strItem in Arr)
                                            {
                                                if (!string.IsNullOrEmpty(strItem))
                                                    ObjA.Data += strItem + ",";
                                            }
                                        }
                                        else
                                            ObjA.Data = GlobalInfo.response.ResponseDataList[ObjA.ID ?? ""].KeyValue ?? "";
                                        if (IsABCD)
                                            ObjA.Data = PPTOper.FormatNumABC(ObjA.Data);

                                        ObjA.Data = PublicFunction.TrimEndStr(ObjA.Data, ",");
                                    }
                                    else
                                    {
                                        ObjA.Data = "";
                                    }

                                    if (ObjA.Data.Length > 0)
                                    {
                                        if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote && NameMode == 1)
                                        {
                                            switch (ObjA.Data ?? "")
                                            {
                                                case "1":
                                                case "A":
                                                    {
                                                        ObjA.Brush = LstBrushColor[0];
                                                        break;
                                                    }

                                                case "2":
                                                case "B":
                                                    {
                                                        ObjA.Brush = LstBrushColor[1];
                                                        break;
                                                    }

                                                case "3":
                                                case "C":
                                                    {
                                                        ObjA.Brush = LstBrushColor[2];
                                                        break;
                                                    }

                                                default:
                                                    {
                                                        ObjA.Brush = BrushVoted;
                                                        break;
                                                    }
                                            }
                                        }
                                        else
                                        {
                                            ObjA.Brush = BrushVoted;
                                        }
                                    }
                                    else
                                        ObjA.Brush = BrushNoPress;
                                    Map.Add(ObjA);
                                }
                            }

                            InitMapName();
                            InitMapShowNoPress();
                            if (!IsCodeSignIn())
                            {
                                if (cboShowData.SelectedIndex == 3)
                                    Map.SortByValue();
                                else
                                    Map.Sort();
                            }

                            InitMapLayoutAtuo();
                            MapDataChanged = true;
                            ReDrawMap();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 签到码 签到机制
        /// </summary>
        /// <remarks></remarks>
        public bool IsCodeSignIn()
        {
            return Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.SignIn && SignInMode == 1 && RosterEnabled;
        }

        /// <summary>
        /// 初始化柱状图名字
        /// </summary>
        private void InitMapName()
        {
            if (Map == null)
            {
                return;
            }

            try
            {
                var ColIndexS = new List<int>();
                if (cboShowRoster.Items.Count > 0 && cboShowRoster.SelectedIndex == cboShowRoster.Items.Count - 1)
                {
                    foreach (var cs in GlobalInfo.response.ShowMapColList)
                    {
                        for (int ii = 0; ii <= Roster.Columns.Count - 1; ii++)
                        {
                            if (Roster.Columns[ii].ColumnName == cs)
                                ColIndexS.Add(ii);
                        }
                    }
                }

                // 多列显示时的分隔符
                string TSpl = " ";
                if (GlobalInfo.OEMLogo == OEMLogos.oemRENRIREL)
                    TSpl = "\r\n";
                if (IsCodeSignIn())
                {
                    Map.DrawID = false;
                    if (cboShowRoster.SelectedIndex > 0 & Roster.RosterEnabled) // 显示名单_姓名
                    {
                        for (int r = 0; r <= Roster.Rows.Count - 1; r++)
                        {
                            string MapKeyId = Roster.Rows[r].Cells[SignInCodeIndex]; // SignInCode
                            if (Map.Contains(MapKeyId))
                            {
                                if (ColIndexS.Count > 0)
                                {
                                    string CellValue = "";
                                    foreach (int CIndex in ColIndexS)
                                    {
                                        if (CellValue.Length > 0)
                                            CellValue += TSpl;
                                        CellValue += Roster.Rows[r].Cells[CIndex];
                                        Map[MapKeyId].Name = CellValue;
                                    }
                                }
                                else
                                {
                                    if (Roster.Rows[r].Cells[cboShowRoster.SelectedIndex] == MapKeyId) // 显示名单里什么都不选,，把签到码当名称处理
                                        Map[MapKeyId].Name = "";
                                    else
                                    {
                                        if (cboShowRoster.SelectedIndex < Roster.Columns.Count)
                                            Map[MapKeyId].Name = Roster.Rows[r].Cells[cboShowRoster.SelectedIndex];
                                    }
                                }
                            }
                        }
                    }
                    else // 显示名单_键盘编号
                    {
                        for (int i = 0; i <= Map.Count - 1; i++)
                        {
                            Map[i].Name = "";
                        }
                    }
                }
                else
                {
                    Map.DrawID = true;
                    Map.DrawID = ColIndexS.Count < 1; // 要显示多列时，取消键盘编号显示
                    if (cboShowRoster.SelectedIndex > 0 & Roster.RosterEnabled) // 显示名单_姓名
                    {
                        for (int r = 0; r <= Roster.Rows.Count - 1; r++)
                        {
                            string MapKeyId = Roster.Rows[r].Cells[0] ?? "";// 第一列应该是键盘编号
                            if (Map.Contains(MapKeyId))
                            {
                                if (ColIndexS.Count > 0)
                                {
                                    string CellValue = "";
                                    foreach (int CIndex in ColIndexS)
                                    {
                                        if (CellValue.Length > 0)
                                            CellValue += TSpl;
                                        CellValue += Roster.Rows[r].Cells[CIndex];
                                        Map[MapKeyId].Name = CellValue;
                                    }
                                }
                                else
                                {
                                    if (cboShowRoster.SelectedIndex < Roster.Columns.Count)
                                        Map[MapKeyId].Name = Roster.Rows[r].Cells[cboShowRoster.SelectedIndex];
                                }
                            }
                        }
                    }
                    else // 显示名单_键盘编号
                    {
                        for (int i = 0; i <= Map.Count - 1; i++)
                        {
                            Map[i].Name = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        public void CloseAndFree()
        {
            CloseIsHide = false;
            Close();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <remarks></remarks>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SetShowRosterCol()
        {
            IsSetShowRoster = true;
            try
            {
                if (GlobalInfo.response.ShowMapColList.Count > 0)
                {
                    if (cboShowRoster.Items.Count > 0)
                        cboShowRoster.SelectedIndex = cboShowRoster.Items.Count - 1;
                }
                else
                {
                    cboShowRoster.Text = GlobalInfo.response.ShowMapCol;
                }
            }
            catch
            {
                if (cboShowRoster.Items.Count > 0)
                    cboShowRoster.SelectedIndex = 0;
            }

            IsSetShowRoster = false;
        }

        private void FrmVoteDetail_Load(object sender, EventArgs e)
        {
            btnFullScreen.Text = GlobalInfo.SysLanguage.LPT.ReadString(Name, "FullScreen", "全屏显示");
            CloseIsHide = true;
            cboShowRoster.Items.Clear();
            cboShowRoster.Enabled = GlobalInfo.response.EnableList;
            for (int i = 0; i <= Roster.Columns.Count - 1; i++)
            {
                if (IsCodeSignIn()) // 签到码 模式
                {
                    if (i == 0)
                    {
                        cboShowRoster.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(Name, "SignCode", "签到码"));
                        continue;
                    }
                }

                cboShowRoster.Items.Add(Roster.Columns[i].ColumnName);
            }

            if (Roster.Columns.Count > 0)
            {
                string s = GlobalInfo.SysLanguage.LPT.ReadString("FrmShowCol", "CustomCol", "Custom..");
                cboShowRoster.Items.Add(s);
            }

            SetShowRosterCol();
            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote && GlobalInfo.OEMLogo == OEMLogos.oemRENRIREL)
                cboShowData.SelectedIndex = 3;
            else
                cboShowData.SelectedIndex = 0;
            chkShowData.Text = lblShowData.Text;
            Size = new Size(Screen.PrimaryScreen.Bounds.Width, 175);
            Location = new Point(0, Screen.PrimaryScreen.Bounds.Height - Height - Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.Height);
        }

        /// <remarks></remarks>
        private void FrmVoteDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseIsHide)
            {
                e.Cancel = true;
                Hide();
                if (Globals.TorteNixARSAddIn.frmVoteBar is object)
                    Globals.TorteNixARSAddIn.frmVoteBar.DetailShow = false;
            }
        }

        private const int WM_SYSCOMMAND = 274;
        private const int SC_CLOSE = 61536;
        private const int SC_MINIMIZE = 61472;
        private const int SC_MAXIMIZE = 61488;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam.ToInt32() == SC_MINIMIZE)
                {
                    NowWindowState = WindowState;
                }
            }

            base.WndProc(ref m);
        }

        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);

        private void picMap_DoubleClick(object sender, EventArgs e)
        {
            FullScreenChange();
        }

        private void pnlState_DoubleClick(object sender, EventArgs e)
        {
            FullScreenChange();
        }

        public void ShowFull()
        {
            if (!Visible)
                Show();
            GeneralLib.ControlOper.CenterForm(this, true);
            WindowState = FormWindowState.Maximized;
            btnFullScreen.Text = GlobalInfo.SysLanguage.LPT.ReadString(Name, "NormalScreen", "退出全屏");
            Globals.TorteNixARSAddIn.frmVoteBar.DetailShow = true;
        }

        public void FullScreenChange()
        {
            if (WindowState == FormWindowState.Normal)
            {
                GeneralLib.ControlOper.CenterForm(this, true);
                WindowState = FormWindowState.Maximized;
                btnFullScreen.Text = GlobalInfo.SysLanguage.LPT.ReadString(Name, "NormalScreen", "退出全屏");
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Location = new Point((Screen.PrimaryScreen.Bounds.Width - Width) / 2, Screen.PrimaryScreen.Bounds.Height - Height - Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.Height);
                btnFullScreen.Text = GlobalInfo.SysLanguage.LPT.ReadString(Name, "FullScreen", "全屏显示");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 初始化自动布局
        /// </summary>
        /// <remarks></remarks>
        private void InitMapLayoutAtuo_old()
        {
            if (Map == null)
            {
                return;
            }

            try
            {
                int mmCellSize1 = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 2500;
                if (cboShowData.SelectedIndex == 2)
                    mmCellSize1 = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 2000; // 显示数据时，字小一些
                else if (Map.Count > 500)
                    mmCellSize1 = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 1000;
                else
                    mmCellSize1 = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 2000;
                if (mmCellSize1 < 5)
                    mmCellSize1 = 5;
                Map.MaxColCount = 0;
                Map.InitUnitsLayoutAtuo(mmCellSize1, picMap.ClientSize.Width, pnlMapBack.ClientSize.Height, picMap, 0d);
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        private void InitMapLayoutAtuo()
        {
            if (Map == null)
            {
                return;
            }

            try
            {
                int mmCellSize1 = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 3500;
                if (cboShowData.SelectedIndex == 2)
                {
                    mmCellSize1 = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 5000;// 显示数据时，字小一些
                }
                else if (Map.Count > 400)
                    mmCellSize1 = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 2500;
                else
                    mmCellSize1 = picMap.ClientSize.Width * pnlMapBack.ClientSize.Height / 3000;

                if (mmCellSize1 < 5)
                    mmCellSize1 = 5;
                Map.MaxColCount = 0;
                Map.InitUnitsLayoutAtuo(mmCellSize1, picMap.ClientSize.Width, pnlMapBack.ClientSize.Height, picMap, 0d);
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        private void FrmVoteDetail_Resize(object sender, EventArgs e)
        {
            if (!IsInitialized)
                return;
            if (Map == null)
            {
                InitMap();
            }

            InitMapLayoutAtuo();
            MapDataChanged = true;
            ReDrawMap();
        }

        public void ReDrawMap()
        {
            if (!MapDataChanged)
                return;
            if (picMap.IsDisposed)
                return;
            ShowMapStateCount();
            Map.DrawVisibleUnits(picMap, pnlMapBack);
            SetBitmap();
        }

        private void SetBitmap()
        {
            try
            {
                if (picMap.IsDisposed)
                    return;
                picMap.BackgroundImage = Map.Bitmap;
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        private void ShowMapStateCount()
        {
            switch (Globals.TorteNixARSAddIn.PPTShow.ResponseType)
            {

                case var @case when @case == ResponseType.None:
                case var case1 when case1 == ResponseType.Slide:
                    {
                        lblTotal.Text = lblTotal.Tag + "0";
                        lblVoted.Text = lblVoted.Tag + "0";
                        lblNoPress.Text = lblNoPress.Tag + "0";
                        break;
                    }

                case var case2 when case2 == ResponseType.SignIn:
                    {
                        // 签到
                        int TotalCount = VoterCount;
                        int Voted = GetMapStateCount(BrushVoted);
                        int noPress = TotalCount - Voted;
                        SignInOkCount = Voted;
                        lblTotal.Text = lblTotal.Tag + TotalCount.ToString();
                        lblVoted.Text = lblVoted.Tag + Voted.ToString();
                        lblNoPress.Text = lblNoPress.Tag + noPress.ToString();
                        break;
                    }

                default:
                    {
                        int TotalCount = VoterCount;
                        int noPress = GetMapStateCount(BrushNoPress);
                        int Voted = TotalCount - noPress;
                        lblTotal.Text = lblTotal.Tag + TotalCount.ToString();
                        lblVoted.Text = lblVoted.Tag + Voted.ToString();
                        lblNoPress.Text = lblNoPress.Tag + noPress.ToString();
                        break;
                    }
            }

            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote)
            {
                var ObjD = GetMapVoteCount();
                int Count1 = 0, Count2 = 0, Count3 = 0;
                if (ObjD.ContainsKey("1"))
                    Count1 = ObjD["1"];
                if (ObjD.ContainsKey("2"))
                    Count2 = ObjD["2"];
                if (ObjD.ContainsKey("3"))
                    Count3 = ObjD["3"];
                string t1 = GlobalInfo.SysLanguage.LPT.ReadString(Name, "LBYes", "赞成：");
                string t2 = GlobalInfo.SysLanguage.LPT.ReadString(Name, "LBNo", "反对：");
                string t3 = GlobalInfo.SysLanguage.LPT.ReadString(Name, "LBAbs", "弃权：");
                lblVoteCount.Text = t1 + Count1 + "  " + t2 + Count2 + "  " + t3 + Count3;
            }
        }

        private int GetMapStateCount(Brush BrushType)
        {
            int num = default;
            for (int i = 0; i <= Map.Count - 1; i++)
            {
                if (ReferenceEquals(Map[i].Brush, BrushType))
                    num += 1;
            }

            return num;
        }

        private Dictionary<string, int> GetMapVoteCount()
        {
            var listCount = new Dictionary<string, int>();
            for (int rr = 0; rr <= Map.Count - 1; rr++)
            {
                string Data = Map[rr].Data;
                Data = PPTOper.FormartABCNum(Data);
                if (listCount.ContainsKey(Data))
                {
                    listCount[Data] += 1;
                }
                else
                    listCount.Add(Data, 1);
            }

            return listCount;
        }

        private Dictionary<string, List<string>> GetMapVoteCountName()
        {
            var listCount = new Dictionary<string, List<string>>();
            for (int rr = 0; rr <= Map.Count - 1; rr++)
            {
                string Data = Map[rr].Data;
                Data = PPTOper.FormartABCNum(Data);
                string Name = Map[rr].Name;
                if (string.IsNullOrEmpty(Name))
                    Name = Map[rr].ID;
                if (listCount.ContainsKey(Data))
                    listCount[Data].Add(Name);
                else
                    listCount.Add(Data, new List<string>() { Name });
            }

            return listCount;
        }

        /// <summary>
        /// 按下Esc键后关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void FrmVoteDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
                return;
            Close();
        }



        private void MoveForm(Control ctl)
        {
            ReleaseCapture();
            SendMessage(ctl.Handle.ToInt32(), 0xA1, 2, 0);
        }

        private void picMap_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void picMap_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void picMap_Click(object sender, EventArgs e)
        {

        }

        private void cboShowData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsSetCboShowData)
                return;
            InitMap();
            pnlMapBack.Select(); // 设置焦点，使得F5等功能键起作用
        }

        private void cboShowRoster_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsSetShowRoster)
                return;
            if (cboShowRoster.Items.Count > 0)
            {
                if (cboShowRoster.SelectedIndex == cboShowRoster.Items.Count - 1)
                {
                    var FrmS = new FrmShowCol();
                    FrmS.ShowDialog();
                    if (FrmS.LstShowCol.Count > 1)
                        GlobalInfo.response.ShowMapColList = FrmS.LstShowCol;
                    else if (FrmS.LstShowCol.Count == 1)
                        GlobalInfo.response.ShowMapCol = FrmS.LstShowCol[0];
                    FrmS.Dispose();
                    SetShowRosterCol();
                }
                else
                {
                    GlobalInfo.response.ShowMapCol = cboShowRoster.Text;
                    GlobalInfo.response.ShowMapColList = new List<string>();
                }
            }

            InitMapName();
            MapDataChanged = true;
            ReDrawMap();
            pnlMapBack.Select(); // 设置焦点，使得F5等功能键起作用
        }

        private void chkShowData_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowData.Checked)
            {
                if (!(cboShowData.SelectedIndex == 2))
                    cboShowData.SelectedIndex = 2;
            }
            else if (cboShowData.SelectedIndex != 0)
                cboShowData.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Name + "  " + Font.ToString() + "\r\n" + lblTotal.Name + "  " + lblTotal.Font.ToString() + "\r\n" + lblVoted.Name + "  " + lblVoted.Font.ToString() + "\r\n" + lblNoPress.Name + "  " + lblNoPress.Font.ToString() + "\r\n" + chkShowData.Name + "  " + chkShowData.Font.ToString() + "\r\n");
        }

        private void pnlMapBack_Scroll(object sender, ScrollEventArgs e)
        {
            ReDrawMap();
        }

        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenChange();
        }

        public bool IsShowDropList
        { 
            get { return cboShowData.DroppedDown || cboShowRoster.DroppedDown; }
        }

        private bool closeIsHide;
        public bool CloseIsHide
        {
            get
            {
                return closeIsHide;
            }
            set
            {
                closeIsHide = value;
            }
        }

        private void btnReportVote_Click(object sender, EventArgs e)
        {
            if (!(Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Vote))
            {
                return;
            }

            var ObjD = GetMapVoteCountName();
            int Count1 = 0, Count2 = 0, Count3 = 0;
            if (ObjD.ContainsKey("1"))
                Count1 = ObjD["1"].Count;
            if (ObjD.ContainsKey("2"))
                Count2 = ObjD["2"].Count;
            if (ObjD.ContainsKey("3"))
                Count3 = ObjD["3"].Count;
            int maxValue = 0;
            foreach (var item in ObjD)
            {
                if (!string.IsNullOrEmpty(item.Key) && item.Value.Count > maxValue)
                    maxValue = item.Value.Count;
            }

            var ObjE = new ExcelOper();
            ObjE.NewExcel();
            var ObjSH = ObjE.GetSheetByNum(1);
            ObjSH.Name = btnReportVote.Text; // "投票报表"
            var V = new object[maxValue + 1, 3];
            string[] strCap = PPTOper.GetOptionTextBySlide(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
            if (strCap is null)
                strCap = PPTOper.GetOptionText(Globals.TorteNixARSAddIn.PPTShow.ResponseType, 3);
            V[0, 0] = strCap[0] + ":" + Count1;
            V[0, 1] = strCap[1] + ":" + Count2;
            V[0, 2] = strCap[2] + ":" + Count3;
            for (int ii = 0; ii <= maxValue - 1; ii++)
            {
                int rr = ii + 1;
                for (int kk = 1, loopTo = 3; kk <= loopTo; kk++)
                {
                    string colIndex = kk.ToString();
                    if (ObjD.ContainsKey(colIndex))
                    {
                        if (rr <= ObjD[colIndex].Count)
                        {
                            string strName = ObjD[colIndex][ii].Replace("\r\n", " ");
                            V[rr, kk - 1] = strName;
                        }
                    }
                }
            }

            int r = ExcelOper.ExportArrayToSheet(ObjSH, V, 1, 1);
            Microsoft.Office.Interop.Excel.Range ObjR = null;
            for (int kk = 1; kk <= 3; kk++) // '投票图例
            {
                ObjR = ExcelOper.GetRange(ObjSH, 1, kk, 1, kk);
                ExcelOper.SetRangeTextColor(ObjR, FrmChartSet.GetTagSetColor(Globals.TorteNixARSAddIn.PPTShow.TagSetSlide, kk - 1));
                ObjR = ExcelOper.GetRange(ObjSH, 1, kk, maxValue + 1, kk);
                ObjR.ColumnWidth = 30;
            }

            var CR1 = Color.FromArgb(184, 204, 228);
            var CR2 = Color.FromArgb(219, 229, 241);
            for (int ii = 2; ii <= maxValue + 1; ii++)
            {
                ObjR = ExcelOper.GetRange(ObjSH, ii, 1, ii, 3);
                if (ii % 2 == 0)
                    ExcelOper.SetRangeColor(ObjR, CR1.ToArgb());
                else
                    ExcelOper.SetRangeColor(ObjR, CR2.ToArgb());
            }

            ObjR = ExcelOper.GetRange(ObjSH, 1, 1, maxValue + 1, 3);
            ExcelOper.SetRangeTextFont(ObjR, "", true);
            ObjR = ExcelOper.GetRange(ObjSH, 1, 1, 1, 3);
            ObjR.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            ObjE.ShowExcel(false);
        }
    }
}
