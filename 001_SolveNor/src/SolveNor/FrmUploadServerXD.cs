/*
 * Walks the user through a chain of server requests, then uploads per-topic answer results
 * together with knowledge points the user types in. Login posts request type 01 and fills the
 * school list. FillCombo selects the first entry, which raises the next SelectedIndexChanged
 * handler, so a school leads to request 02 (teachers and grades) and a grade leads to request 03
 * (classes). Every request goes through Post, which returns null on any failure, so each handler
 * simply stops there. Upload sends type 04 with the four selected ids, the course text and a map
 * of topics to knowledge points built from the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 上传答题结果到学校服务器：登录取得学校列表，依次选择学校、年级/教师、班级，
    /// 再把各题的答题结果与知识点一起上传。服务器地址保存在系统设置 XDServer/Url
    /// </summary>
    public partial class FrmUploadServerXD : Form
    {
        /// <summary>
        /// 服务器返回成功的代码
        /// </summary>
        private const string RetOK = "0";

        public FrmUploadServerXD()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            // The address read here is written back only by btnLogin_Click, so an edited URL is
            // kept only after Login is clicked.
            txtUrl.Text = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("XDServer", "Url", "http://127.0.0.1:8090/");
            LoadTopic();
        }

        /// <summary>
        /// 列出有答题数据的题目，知识点由用户填写
        /// </summary>
        private void LoadTopic()
        {
            try
            {
                GlobalInfo.DBOperation.OpenDataSet("SELECT T_ID, T_Index, T_Title FROM ST_Topic WHERE len(T_ID)<12 ORDER BY T_Index");
                foreach (DataRow row in GlobalInfo.DBOperation.DataSet.Tables[0].Rows)
                {
                    // The third column starts empty for the user's knowledge point, and the row
                    // Tag keeps T_ID, which btnUpload_Click uses as the map key.
                    int i = dgvTopic.Rows.Add(row["T_Index"].ToString(), row["T_Title"].ToString(), "");
                    dgvTopic.Rows[i].Tag = row["T_ID"].ToString();
                }
                GlobalInfo.DBOperation.CloseDataSet();
            }
            catch (Exception ex)
            {
                // A database error is only logged, and the grid keeps whatever rows were added
                // before it.
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 向服务器发送一个请求并解析返回；失败时提示并返回 null
        /// </summary>
        private T Post<T>(string type, string schoolID, string teacherID, string gradeID, string classID, string course, Dictionary<string, string> dicTopicPoint) where T : class
        {
            Cursor = Cursors.WaitCursor;
            string postData = XDHttpPost.GetXDPostData(type, schoolID, teacherID, gradeID, classID, course, dicTopicPoint);
            string ret = XDHttpPost.GetPage(txtUrl.Text.Trim(), postData);
            Cursor = Cursors.Default;
            T obj = XDHttpPost.GetXDRetObject<T>(ret);
            if (obj == null)
                return null;
            // T must have public string properties named retCode and retMessage, which are read by
            // reflection. A response whose code is not "0" shows its message and is treated as a
            // failure.
            string retCode = (string)typeof(T).GetProperty("retCode").GetValue(obj, null);
            if (retCode != RetOK)
            {
                MessageBox.Show((string)typeof(T).GetProperty("retMessage").GetValue(obj, null), Text);
                return null;
            }
            return obj;
        }

        private static void FillCombo(ComboBox cbo, XDData[] items)
        {
            cbo.Items.Clear();
            if (items == null)
                return;
            foreach (XDData item in items)
                cbo.Items.Add(new ComboItem(cbo.Items.Count, item.text, item.id));
            // Selecting index 0 raises SelectedIndexChanged, and that event starts the next
            // request in the chain.
            if (cbo.Items.Count > 0)
                cbo.SelectedIndex = 0;
        }

        private static string SelectedID(ComboBox cbo)
        {
            ComboItem item = cbo.SelectedItem as ComboItem;
            // Returns "" when nothing is selected, and btnUpload_Click treats that as no class
            // chosen.
            return item == null ? "" : item.EnumValue;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            GlobalInfo.sysConfig.WriteSysConfig("XDServer", "Url", txtUrl.Text.Trim());
            XDResDataSchool res = Post<XDResDataSchool>("01", "", "", "", "", "", null);
            if (res != null)
                FillCombo(cboSchool, res.retData);
        }

        private void cboSchool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dependent lists are cleared before the request, so if the request fails no
            // grades, teachers or classes from the previous school remain.
            cboGrade.Items.Clear();
            cboTeacher.Items.Clear();
            cboClass.Items.Clear();
            XDResDataGradeTeacher res = Post<XDResDataGradeTeacher>("02", SelectedID(cboSchool), "", "", "", "", null);
            if (res == null || res.retData == null)
                return;
            if (res.retData.teachers != null)
            {
                // Teachers are added here rather than through FillCombo because they are XDDataTe
                // entries, not XDData.
                foreach (XDDataTe te in res.retData.teachers)
                    cboTeacher.Items.Add(new ComboItem(cboTeacher.Items.Count, te.teachers_name, te.teachers_id));
                if (cboTeacher.Items.Count > 0)
                    cboTeacher.SelectedIndex = 0;
            }
            FillCombo(cboGrade, res.retData.grades);
        }

        private void cboGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            XDResDataClass res = Post<XDResDataClass>("03", SelectedID(cboSchool), "", SelectedID(cboGrade), "", "", null);
            cboClass.Items.Clear();
            if (res != null && res.retData != null)
                FillCombo(cboClass, res.retData.classes);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so the last typed knowledge point is in the
            // grid before it is read.
            dgvTopic.EndEdit();
            if (SelectedID(cboClass).Length < 1 || dgvTopic.Rows.Count < 1)
            {
                MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(Name, "SelectClass", "请先登录并选择班级，且要有答题数据。"), Text);
                return;
            }
            Dictionary<string, string> dicTopicPoint = new Dictionary<string, string>();
            foreach (DataGridViewRow row in dgvTopic.Rows)
                dicTopicPoint[row.Tag.ToString()] = Convert.ToString(row.Cells[2].Value);
            XDResDataUpload res = Post<XDResDataUpload>("04", SelectedID(cboSchool), SelectedID(cboTeacher), SelectedID(cboGrade), SelectedID(cboClass), txtCourse.Text.Trim(), dicTopicPoint);
            if (res != null)
                MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(Name, "UploadOK", "上传成功！"), Text);
        }
    }
}
