/*
 * Appends each string raised by the editor's debug event to a list, subscribing on construction
 * and unsubscribing on disposal so a disposed form no longer receives messages.
 */
using System.Windows.Forms;

namespace SolveNor
{
    public partial class FrmDebug : Form
    {
        public FrmDebug()
        {
            InitializeComponent();
            Globals.TorteNixARSAddIn.PPTEdit.DebugEventHandle += new DebugEvent(PPTEdit_DebugEventHandle);
            this.Disposed += (s, e) => Globals.TorteNixARSAddIn.PPTEdit.DebugEventHandle -= new DebugEvent(PPTEdit_DebugEventHandle);
        }

        void PPTEdit_DebugEventHandle(string info)
        {
            lstInfo.Items.Add(info);
        }
    }
}
