namespace SolveNor
{
    partial class PanelVote
    {
        public System.Windows.Forms.GroupBox gbxVote;

        public UcKeypadPara ucKeypadPara;
        private UcResponsePara ucResponsePara;
        private System.Windows.Forms.RadioButton rbtItem2;
        private System.Windows.Forms.RadioButton rbtItem3;

    }
}
