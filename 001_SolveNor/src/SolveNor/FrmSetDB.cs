/*
 * Chooses which .mdb file in the database directory the active presentation uses, or creates a new
 * one for it. The constructor gets the active presentation and disables New and OK when there is
 * none. Both actions then rebuild RosterList.RosterLoad, so the roster reflects the database now
 * in use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GeneralLib;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    /// <summary>
    /// 数据库设置：选择当前演示文稿使用的数据库（数据库目录中的文件），或为其新建数据库
    /// </summary>
    public partial class FrmSetDB : Form
    {
        private PowerPoint.Presentation pres;

        public FrmSetDB()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            txtDBPath.Text = GlobalInfo.DB_PATH;
            // Reading ActivePresentation through COM can throw when no presentation is open. In
            // that case pres becomes null.
            try
            {
                pres = Globals.TorteNixARSAddIn.Application.ActivePresentation;
            }
            catch
            {
                pres = null;
            }
            btnNew.Enabled = btnOK.Enabled = pres != null;
            LoadDBList();
        }

        private void LoadDBList()
        {
            lstDB.Items.Clear();
            // When the directory does not exist, the list is left empty.
            if (Directory.Exists(GlobalInfo.DB_PATH))
            {
                foreach (string file in Directory.GetFiles(GlobalInfo.DB_PATH, "*.mdb"))
                    lstDB.Items.Add(Path.GetFileName(file));
            }
            // The database currently in use is preselected.
            lstDB.SelectedItem = GlobalInfo.DBName;
        }

        /// <summary>
        /// 为演示文稿新建数据库（复制模板数据库）
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception here is logged and the dialog stays open.
                GlobalInfo.CopySystemDB(pres);
                RosterList.RosterLoad = new RosterList();
                RosterList.RosterLoad.LoadRoster();
                // The list is reloaded so that the newly created file appears.
                LoadDBList();
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, true, "");
            }
        }

        /// <summary>
        /// 演示文稿改用所选数据库：写入演示文稿标记并重新打开连接
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string dbName = lstDB.SelectedItem as string;
            // When nothing is selected, or the same database is chosen again, nothing is changed,
            // but the dialog still closes with OK.
            if (dbName != null && dbName != GlobalInfo.DBName)
            {
                try
                {
                    TagSet tagPPT = new TagSet(pres.Tags);
                    // The choice is saved in the presentation's own tags first. Then the global
                    // name is set and the presentation's database is reopened.
                    tagPPT.SetValue(TagKey.PPT_DBName, dbName);
                    GlobalInfo.DBName = dbName;
                    Globals.TorteNixARSAddIn.PPTEdit.OpenPresDB(pres);
                    RosterList.RosterLoad = new RosterList();
                    RosterList.RosterLoad.LoadRoster();
                }
                catch (Exception ex)
                {
                    SystemLog.WriterLog(ex, true, "");
                }
            }
            // OK is returned even when the switch failed and was only logged.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
