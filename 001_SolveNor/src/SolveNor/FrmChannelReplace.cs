/*
 * Lets the user move connected base stations to a new channel. The form listens to two global
 * state events for the whole of its life and enables the change button only when base info is not
 * being read and no response is in progress. Clicking the button changes the first connected base
 * and shows the new channel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolveNor
{
    public partial class FrmChannelReplace : Form
    {
        public FrmChannelReplace()
        {
            InitializeComponent();
            // Both handlers are removed on FormClosed; otherwise the global objects would keep
            // calling into a closed form.
            GlobalInfo.hardwareManage.ReadOnlyEvent += new ReadOnlyEvent(hardwareManage_ReadOnlyEvent);
            GlobalInfo.baseConnect.ResponseStateEvent +=new ResponseStateEventHander(baseConnect_ResponseStateEvent);
            this.FormClosed += delegate
            {
                GlobalInfo.hardwareManage.ReadOnlyEvent -= new ReadOnlyEvent(hardwareManage_ReadOnlyEvent);
                GlobalInfo.baseConnect.ResponseStateEvent -= new ResponseStateEventHander(baseConnect_ResponseStateEvent);
            };
        }

        private void baseConnect_ResponseStateEvent(bool isResponse)
        {
            btnOK.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !isResponse;
        }

        private void hardwareManage_ReadOnlyEvent(bool ReadOnly)
        {
            btnOK.Enabled = !ReadOnly && !GlobalInfo.baseConnect.IsResponse;
        }

        /// <summary>
        /// Only the first base with a successful connection is changed, and the method returns
        /// after it; if no base is connected, nothing happens.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
            {
                if (GlobalInfo.baseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                {
                    GlobalInfo.hardwareManage.ChangeBaseChannel(GlobalInfo.baseConnect[i].BaseID, Convert.ToInt32(nudChannelNew.Value));

                    lblChannelNow.Text = nudChannelNew.Value.ToString();
                    MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(Name, "ChangeSuccess", "频点更换成功"), GlobalInfo.SysLanguage.LPT.ReadString(Name, "prompt", "提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }

            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

            Close();

        }

        private void FrmChannelReplace_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            nudChannelNew.Maximum = GlobalInfo.maxChannel;
            nudChannelNew.Value = 1;
            lblChannelNow.Text = "";
            // The loop does not stop early, so the label shows the channel of the last connected
            // base, and it stays empty if none is connected.
            for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
            {
                if (GlobalInfo.baseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                    lblChannelNow.Text = GlobalInfo.baseConnect[i].BaseChannel.ToString();

            }

            btnOK.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !GlobalInfo.baseConnect.IsResponse;
        }

        private void nudChannelNew_ValueChanged(object sender, EventArgs e)
        {
        }
  

    }
}
