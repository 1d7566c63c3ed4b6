/*
 * Runs a rush-answer round that ranks the first three remotes to press, showing each one's key ID,
 * roster name and time. StartRushAnswer clears RushList, blanks the labels, sets IsRun and
 * switches the vote bar and the response object into rush mode. Each press goes through
 * ShowRushAnswer on the UI thread, which drops repeats from the same KeyID and stops the round at
 * the third place. StopRushAnswer is guarded by IsRun, so the third press, Esc and closing the
 * form can all call it in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 抢答：全屏显示，开始后最先按键的遥控器依次记为第一、二、三名（遥控器ID、名单显示名、用时），满三名自动停止
    /// </summary>
    public partial class FrmRushAnswer : Form
    {
        /// <summary>
        /// 记录的名次数
        /// </summary>
        private const int cRushCount = 3;
        /// <summary>
        /// 抢到的按键，按先后顺序
        /// </summary>
        public List<ResponsePar> RushList = new List<ResponsePar>();
        /// <summary>
        /// Holds the place labels in rank order, so label i shows RushList[i]. It has three
        /// entries, matching cRushCount.
        /// </summary>
        private Label[] lblPlaces;

        /// <summary>
        /// 抢答是否进行中（进行中时普通作答被丢弃）
        /// </summary>
        public bool IsRun { get; private set; }

        public FrmRushAnswer()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because that is where the three labels are
            // created.
            lblPlaces = new Label[] { lblFirst, lblSecond, lblThird };
        }

        private void FrmRushAnswer_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // 全屏前须激活PPT窗口
            Globals.TorteNixARSAddIn.ActivePres();
            // RushList is empty on load, so every label starts hidden.
            ShowPlaces();
        }

        /// <summary>
        /// 开始抢答：清空名次，之后的按键全部交给ShowRushAnswer
        /// </summary>
        public void StartRushAnswer()
        {
            // A second Space press during a running round returns here without clearing the places
            // already won.
            if (IsRun) return;
            RushList.Clear();
            ShowPlaces();
            IsRun = true;
            Globals.TorteNixARSAddIn.frmVoteBar.isRushAnswer = true;
            GlobalInfo.response.RushAnswerStart();
        }

        private void StopRushAnswer()
        {
            if (!IsRun) return;
            IsRun = false;
            Globals.TorteNixARSAddIn.frmVoteBar.isRushAnswer = false;
            GlobalInfo.response.RushAnswerStop();
        }

        /// <summary>
        /// 抢答按键（来自遥控器回调线程）：每个遥控器只记第一次，满三名停止
        /// </summary>
        public void ShowRushAnswer(ResponsePar par)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and does not make the callback
                // thread wait. As a result, RushList and the labels are only read and written on
                // one thread.
                this.BeginInvoke(new Action<ResponsePar>(ShowRushAnswer), par);
                return;
            }
            // Presses still queued after the round stopped arrive here with IsRun false and are
            // dropped.
            if (!IsRun) return;
            foreach (ResponsePar p in RushList)
                if (p.KeyID == par.KeyID) return;
            RushList.Add(par);
            ShowPlaces();
            // For example, the third distinct KeyID makes Count 3 and stops the round, and any
            // later press fails the IsRun check.
            if (RushList.Count >= cRushCount) StopRushAnswer();
        }

        private void ShowPlaces()
        {
            // The seconds unit comes from the language file, with a fallback when the key is
            // missing.
            string second = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Second", "秒");
            for (int i = 0; i < lblPlaces.Length; i++)
            {
                string text = "";
                if (i < RushList.Count)
                {
                    ResponsePar par = RushList[i];
                    text = par.KeyID + "  " + RosterList.GetRushAnswerShow(GlobalInfo.response.ShowNameCol, par.KeyID);
                    // A Speed of 1.234 is shown as "1.23" plus the unit. A Speed of 0 or below
                    // leaves the time out.
                    if (par.Speed > 0) text += "  " + par.Speed.ToString("0.00") + second;
                }
                lblPlaces[i].Text = text;
                // Places not yet won have empty text and are hidden.
                lblPlaces[i].Visible = text.Length > 0;
            }
        }

        /// <summary>
        /// 退出抢答（Esc）
        /// </summary>
        public void ExitRushAnswer()
        {
            StopRushAnswer();
            // Close raises FormClosing, which calls StopRushAnswer again. The IsRun guard makes
            // that second call do nothing.
            Close();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartRushAnswer();
        }

        private void FrmRushAnswer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space) StartRushAnswer();
            else if (e.KeyCode == Keys.Escape) ExitRushAnswer();
        }

        private void FrmRushAnswer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // However the form is closed, the vote bar and the response object leave rush mode.
            StopRushAnswer();
        }
    }
}
