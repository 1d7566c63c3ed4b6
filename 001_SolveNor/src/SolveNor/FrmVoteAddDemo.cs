/*
 * A bare form that only runs its designer layout: a 300 by 200 client area with no controls.
 */
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 手动添加演示作答（投票条只保留了此窗体的字段，未使用）
    /// </summary>
    public partial class FrmVoteAddDemo : Form
    {
        public FrmVoteAddDemo()
        {
            InitializeComponent();
        }
    }
}
