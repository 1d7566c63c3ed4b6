/*
 * Keeps one shared debug window: ShowMsg does nothing unless GlobalInfo.ShowDebug is set,
 * recreates the window when it is missing or disposed, shows it and appends the message.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
    public partial class FrmDebugMsg : Form
    {
        public FrmDebugMsg()
        {
            InitializeComponent();
        }

        private void FrmDebugMsg_Load(object sender, EventArgs e)
        {

        }

        static FrmDebugMsg FrmMsg = null;

        public static void ShowMsg(string msg)
        {
            if (!GlobalInfo.ShowDebug)
                return;
            if(FrmMsg==null || FrmMsg.IsDisposed)
                FrmMsg = new FrmDebugMsg();
            FrmMsg.Show();
            FrmMsg.listBox1.Items.Add(msg);
        }
    }
}
