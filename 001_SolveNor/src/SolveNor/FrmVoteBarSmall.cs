/*
 * Small, borderless, always-on-top window whose picture shows the voting state. Setting IsVoting
 * swaps the image and resizes the window to fit it. Dragging the picture moves the window.
 * Releasing the left button stores the new position in sysConfig and in the system INI, and the
 * constructor restores that position next time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 放映时的小投票状态窗：显示“投票中/已停止”图片，位置与图片取自系统设置，可拖动（位置写回设置），不抢焦点
    /// </summary>
    public partial class FrmVoteBarSmall : Form
    {
        public FrmVoteBarSmall()
        {
            InitializeComponent();
            // The designer sets StartPosition to Manual, so these coordinates are kept when the
            // form is shown.
            this.Left = GlobalInfo.sysConfig.FrmVoteBarSmall_X;
            this.Top = GlobalInfo.sysConfig.FrmVoteBarSmall_Y;
        }

        /// <summary>
        /// 显示时不激活，放映窗口保持焦点以接收翻页键
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private bool isVoting = false;
        /// <summary>
        /// 是否正在投票，切换显示的图片
        /// </summary>
        public bool IsVoting
        {
            get { return isVoting; }
            set
            {
                isVoting = value;
                // 设置的图片不存在时用随附的默认图片
                string filePath = value ? GlobalInfo.sysConfig.FrmVoteBarSmall_PngVoting : GlobalInfo.sysConfig.FrmVoteBarSmall_PngStop;
                if (!File.Exists(filePath))
                    filePath = Path.Combine(GlobalInfo.APP_DIR, "Resources", "Image", "VoteBar", value ? "Voting.png" : "Stop.png");
                try
                {
                    // 复制一份，不锁定图片文件
                    using (Image img = Image.FromFile(filePath))
                        picVoteState.Image = new Bitmap(img);
                    // The window takes the image's size, so the Fill-docked picture shows the
                    // image at its own size.
                    this.ClientSize = picVoteState.Image.Size;
                }
                catch (Exception ex)
                {
                    GeneralLib.SystemLog.WriterLog(ex, false);
                }
            }
        }

        private Point dragStart;

        private void picVoteState_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) dragStart = e.Location;
        }

        private void picVoteState_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // e is relative to the picture, which moves with the window, so the offset from the
            // grab point is the distance to move. For example, grabbed at (10,10) and seen at
            // (15,12), the window moves 5 right and 2 down.
            this.Left += e.X - dragStart.X;
            this.Top += e.Y - dragStart.Y;
        }

        private void picVoteState_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Nothing is written when the window ends where it started, for example after a plain
            // click.
            if (this.Left == GlobalInfo.sysConfig.FrmVoteBarSmall_X && this.Top == GlobalInfo.sysConfig.FrmVoteBarSmall_Y) return;
            GlobalInfo.sysConfig.FrmVoteBarSmall_X = this.Left;
            GlobalInfo.sysConfig.FrmVoteBarSmall_Y = this.Top;
            GlobalInfo.sysConfig.WriteSysConfig("System", "FrmVoteBarSmall_X", this.Left);
            GlobalInfo.sysConfig.WriteSysConfig("System", "FrmVoteBarSmall_Y", this.Top);
        }
    }
}
