using System;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 排名全屏显示：复制排名表格的列与行，以大字体显示，Esc或单击关闭
    /// </summary>
    public partial class FrmRank : Form
    {
        public FrmRank(DataGridView source)
        {
            InitializeComponent();
            // 只复制可见列
            System.Collections.Generic.List<int> cols = new System.Collections.Generic.List<int>();
            foreach (DataGridViewColumn col in source.Columns)
            {
                if (!col.Visible) continue;
                cols.Add(col.Index);
                dgvRank.Columns.Add(col.Name, col.HeaderText);
            }
            foreach (DataGridViewRow row in source.Rows)
            {
                if (row.IsNewRow) continue;
                object[] values = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                    values[i] = row.Cells[cols[i]].FormattedValue;
                dgvRank.Rows.Add(values);
            }
        }

        private void FrmRank_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            dgvRank.ClearSelection();
        }

        private void FrmRank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void dgvRank_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Close();
        }
    }
}
