/*
 * Runs a lucky draw over a participant list built once in the constructor. The list comes from the
 * roster when lists are enabled and it loads; otherwise it comes from keypad IDs. Starting and
 * stopping go through the Enabled setter of the nested timer, which raises RollChanged on each
 * real change; PressSpace, the Space key and any caller of the public tmrRoll can toggle it. While
 * enabled, each Tick shows a random participant not yet drawn. On stop, the one shown is recorded
 * in WonIndex, Winners and the list box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 抽奖：在参与者（启用名单时为名单，否则为遥控器范围/人数）中滚动，空格停在中奖者上，再按空格继续抽下一位。
    /// 已中奖者不再参与滚动。
    /// </summary>
    public partial class FrmLuckyShow : Form
    {
        /// <summary>
        /// 参与者：遥控器ID与名单显示名
        /// </summary>
        private List<KeyValuePair<string, string>> Participants = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Indexes into Participants that have already been drawn; Roll skips them, so each entry
        /// can win at most once per window.
        /// </summary>
        private List<int> WonIndex = new List<int>();
        /// <summary>
        /// 中奖者的遥控器ID，按抽中顺序
        /// </summary>
        public List<string> Winners = new List<string>();
        /// <summary>
        /// Index shown on screen right now, or -1 when nothing is pending; only a value of 0 or
        /// more becomes a winner on stop.
        /// </summary>
        private int current = -1;
        private Random random = new Random();

        public FrmLuckyShow()
        {
            InitializeComponent();
            ((RollTimer)tmrRoll).RollChanged += new EventHandler(tmrRoll_RollChanged);
            LoadParticipants();
        }

        private void LoadParticipants()
        {
            Participants.Clear();
            if (GlobalInfo.response.EnableList)
            {
                RosterList ros = new RosterList();
                if (ros.LoadRoster())
                {
                    // Stays -1 when no column matches ShowNameCol, which gives empty display
                    // names; with repeated column names the last match wins.
                    int nameIndex = -1;
                    for (int i = 0; i < ros.Columns.Count; i++)
                        if (ros.Columns[i].ColumnName == GlobalInfo.response.ShowNameCol) nameIndex = i;
                    for (int i = 0; i < ros.Rows.Count; i++)
                    {
                        string keyID = ros.Rows[i].Cells[ros.KeypadIdColumnIndex];
                        // Rows without a keypad ID are left out of the draw.
                        if (string.IsNullOrEmpty(keyID)) continue;
                        Participants.Add(new KeyValuePair<string, string>(keyID, nameIndex >= 0 ? ros.Rows[i].Cells[nameIndex] : ""));
                    }
                    // Falls through to the keypad range only when lists are off or the roster
                    // fails to load.
                    return;
                }
            }
            // 未启用名单：遥控器范围，未设范围时为 1..人数
            List<string> keys = new List<string>(GlobalInfo.hardwareManage.KeypadRangeSet);
            // Example: no range and PersonNum 3 give IDs "1", "2", "3"; a PersonNum of 0 or less
            // leaves the draw empty.
            if (keys.Count == 0)
                for (int i = 1; i <= GlobalInfo.hardwareManage.PersonNum; i++) keys.Add(i.ToString());
            foreach (string keyID in keys)
                Participants.Add(new KeyValuePair<string, string>(keyID, ""));
        }

        private string GetShowText(int index)
        {
            KeyValuePair<string, string> p = Participants[index];
            return p.Value.Length > 0 ? p.Key + "  " + p.Value : p.Key;
        }

        /// <summary>
        /// 从未中奖的参与者中随机显示一位
        /// </summary>
        private void Roll()
        {
            // The pool is rebuilt on every call, so a winner added between ticks is excluded at
            // once.
            List<int> pool = new List<int>();
            for (int i = 0; i < Participants.Count; i++)
                if (!WonIndex.Contains(i)) pool.Add(i);
            // With nobody left, the label keeps its last text and current is cleared, so a stop
            // records nothing.
            if (pool.Count == 0)
            {
                current = -1;
                return;
            }
            current = pool[random.Next(pool.Count)];
            lblName.Text = GetShowText(current);
        }

        /// <summary>
        /// 开始/停止滚动（主席机遥控器的空格请求）
        /// </summary>
        public void PressSpace()
        {
            tmrRoll.Enabled = !tmrRoll.Enabled;
        }

        /// <summary>
        /// 滚动开始时先显示一位，无人可抽则不开始；停止时当前显示者中奖
        /// </summary>
        private void tmrRoll_RollChanged(object sender, EventArgs e)
        {
            // Keeps the handler from touching lblName and lstWinner once the form is disposed.
            if (this.IsDisposed || this.Disposing) return;
            if (tmrRoll.Enabled)
            {
                Roll();
                // Trace with nobody left: Roll sets current to -1, disabling raises RollChanged
                // again, and that inner call finds current below 0 and records nothing.
                if (current < 0) tmrRoll.Enabled = false;
            }
            else if (current >= 0)
            {
                // The index goes into WonIndex first so later Roll calls exclude this participant.
                WonIndex.Add(current);
                Winners.Add(Participants[current].Key);
                lstWinner.Items.Add(GetShowText(current));
                current = -1;
            }
        }

        private void tmrRoll_Tick(object sender, EventArgs e)
        {
            Roll();
        }

        private void FrmLuckyShow_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            lblName.Text = "";
        }

        private void FrmLuckyShow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while a child control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
            // PPT2013及以上版本的空格由投票条的热键处理
            else if (e.KeyCode == Keys.Space && Globals.TorteNixARSAddIn.GetPPTVersion() < (int)PPTVersions.PowerPoint2013)
                PressSpace();
        }

        private void FrmLuckyShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((RollTimer)tmrRoll).RollChanged -= new EventHandler(tmrRoll_RollChanged);
            // The handler is already detached here, so stopping a running roll while closing does
            // not record the shown participant as a winner.
            tmrRoll.Enabled = false;
        }

        /// <summary>
        /// 滚动定时器：投票条的空格热键直接切换Enabled，启停都经过这里通知抽奖窗体
        /// </summary>
        private class RollTimer : Timer
        {
            public RollTimer(IContainer container) : base(container) { }

            public event EventHandler RollChanged;

            public override bool Enabled
            {
                get { return base.Enabled; }
                set
                {
                    // Setting the same value returns early, so RollChanged fires only on a real
                    // start or stop.
                    if (base.Enabled == value) return;
                    base.Enabled = value;
                    if (RollChanged != null) RollChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
