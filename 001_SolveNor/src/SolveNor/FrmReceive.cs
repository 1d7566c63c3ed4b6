/*
 * Receives WM_COPYDATA messages holding comma-separated text, appends that text to the text box
 * and parses the first three fields into a key code, a key character and a shift value. The parsed
 * values are parked on a one-millisecond timer. When the timer ticks, it passes them to the vote
 * bar's hot-key handler, so the handler runs after the message handling has returned. On load the
 * form hides itself and stays out of the taskbar.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GeneralLib;



namespace SolveNor
{
    public partial class FrmReceive : Form
    {
        private const int WM_COPYDATA = 0x004A;
        
        public FrmReceive()
        {
            InitializeComponent();            
        }


        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA:

                    GeneralLib.COPYDATASTRUCT cdsBuffer = new GeneralLib.COPYDATASTRUCT();
                    Type mytype = cdsBuffer.GetType();
                    cdsBuffer = (GeneralLib.COPYDATASTRUCT)m.GetLParam(mytype);
                    textBox1.Text += cdsBuffer.lpData;
                    // For example, "65,A,0" yields three fields: KeyCode 65, KeyChr "A" and Shift
                    // 0. Text with fewer than three fields is only appended to the text box.
                    String[] arrTarget = cdsBuffer.lpData.Split(",".ToCharArray());
                    
                    if (arrTarget.Length >= 3)
                    {
                        SendKeyCodePar par = new SendKeyCodePar();
                        par.KeyCode = GeneralLib.ConvertOper.Convert(arrTarget[0]).ToInt;
                        par.KeyChr = arrTarget[1];
                        par.Shift = GeneralLib.ConvertOper.Convert(arrTarget[2]).ToInt;

                        if (Globals.TorteNixARSAddIn.frmVoteBar != null && Globals.TorteNixARSAddIn.frmVoteBar.frmVoteDetail != null)
                        {
                            if (Globals.TorteNixARSAddIn.frmVoteBar.Visible)
                            {
                                Globals.TorteNixARSAddIn.frmVoteBar.Select();
                                Globals.TorteNixARSAddIn.frmVoteBar.Activate();

                            }
                        }

                        // The timer's Tag holds just one request, so a second message that arrives
                        // before the tick replaces the first.
                        tmrRun.Tag = par; tmrRun.Interval = 1; tmrRun.Enabled = true;

                    }

                    // Returning here skips base.DefWndProc, so copy-data messages never reach
                    // default handling.
                    return;
            }

            base.DefWndProc(ref m);
        }

        private void FrmReceive_Load(object sender, EventArgs e)
        {
            this.Hide(); ShowInTaskbar = false;

            SolveNor.FrmVoteBar.ActivateSlideShowWindow();
        }

        private void tmrRun_Tick(object sender, EventArgs e)
        {

            // Disabling the timer first makes it fire once for each message it was armed for.
            tmrRun.Enabled = false;
            if (tmrRun.Tag == null) return;

            SendKeyCodePar par = tmrRun.Tag as SendKeyCodePar;

            // The handler's out result is written into par.Catch.
            if (Globals.TorteNixARSAddIn.frmVoteBar != null) { Globals.TorteNixARSAddIn.frmVoteBar.HotKey_KeyDownEvent(par.KeyCode, par.KeyChr, par.Shift, out par.Catch); }


            
        }

        private void FrmReceive_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmrRun.Enabled = false;
        }
    }

    public class SendKeyCodePar{
        public int KeyCode = 0;
        public String KeyChr = "";
        public int Shift = 0;
        public bool Catch = false;        
        
    }
}
