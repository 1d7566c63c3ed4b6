/*
 * Offers a checklist of roster columns for the key map. Columns already in ShowMapColList are
 * pre-checked; when that list is empty, ShowMapCol is checked instead. On OK, the checked names
 * are copied into LstShowCol in list order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolveNor.FrmSet
{
    /// <summary>
    /// 选择键盘分布图中显示的网络表列（可多列）
    /// </summary>
    public partial class FrmShowCol : Form
    {
        /// <summary>
        /// 确定后为选中的列名（按网络表列顺序），取消时为空
        /// </summary>
        public List<string> LstShowCol = new List<string>();

        public FrmShowCol()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            List<string> lstNow = GlobalInfo.response.ShowMapColList;
            // With no column list, the single-column setting is used so that it still shows as
            // checked.
            if (lstNow.Count == 0)
                lstNow.Add(GlobalInfo.response.ShowMapCol);
            RosterList rl = RosterList.RosterLoad;
            // Without a roster the list is empty, and OK returns an empty LstShowCol.
            if (rl == null)
                return;
            for (int i = 0; i < rl.Columns.Count; i++)
            {
                string col = rl.Columns[i].ColumnName;
                clbCol.Items.Add(col, lstNow.Contains(col));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            LstShowCol.Clear();
            // CheckedItems keeps the list order, which is the roster column order.
            foreach (object item in clbCol.CheckedItems)
                LstShowCol.Add(item.ToString());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
