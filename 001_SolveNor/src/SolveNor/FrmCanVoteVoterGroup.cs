/*
 * Lets the user choose one roster column in the left list and tick which of its distinct values
 * may submit answers for the current slide, storing the choice in that slide's tags. LoadVoterInfo
 * fills the column list, LoadCanChooseVoter fills the value list for the selected column, and
 * LoadAuthorInfo restores the saved ticks. The SaveOK flag is shared by the check, button and
 * close handlers: false means there are unsaved ticks, which FormClosing offers to keep and
 * FormClosed then writes through SaveAuthorInfo. tagSet is created in Load and must exist before
 * any load or save runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace SolveNor
{
    public partial class FrmCanVoteVoterGroup : Form
    {
        /// <summary>
        /// Wraps the tags of the slide being edited; it stays null until Load runs, so every tag
        /// read or write depends on Load having run first.
        /// </summary>
        TagSet tagSet = null;

        public FrmCanVoteVoterGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when nothing is pending; check changes and the header checkbox set it to false so
        /// that closing the form can offer to save.
        /// </summary>
        bool SaveOK = true;
        #region 界面管理
        /// <summary>
        /// If IsChecked fails, the form closes without writing anything; SaveOK is set to true
        /// before Close so FormClosing does not prompt again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsChecked()) SaveAuthorInfo();
            SaveOK = true;
            Close();
        }

        /// <summary>
        /// For the oem3eAnalyzer build, at least one value must be ticked before anything is saved;
        /// for any other build, an empty selection is accepted.
        /// </summary>
        private bool IsChecked()
        {
            if (GlobalInfo.OEMLogo != OEMLogos.oem3eAnalyzer) return true;

            bool flag = false;
            for (int i = 0; i < lvwGroup.Items.Count; i++)
            {
                if (lvwGroup.Items[i].Checked)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            SaveOK = true;
            Close();
        }

        #endregion

        private void FrmCanVoteSet_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(Name, this);

            // Moves the header checkbox into the header cell of the value list; the leading space
            // added to the column title leaves room for it.
            chkSelectAllSlide.Top = lvwGroup.Top + 5;
            chkSelectAllSlide.Left = lvwGroup.Left + 3;
            lvwGroup.Columns[0].Text = " " + lvwGroup.Columns[0].Text;


            tagSet = new TagSet();
            tagSet.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;

            GeneralLib.ControlOper.SetPosCheckBoxToListViewHead(lvwGroup, chkSelectAllSlide);
            LoadVoterInfo();

            // Ticks restored during loading raise ItemCheck, which sets SaveOK to false, so it is
            // reset here to avoid a save prompt when nothing was changed.
            SaveOK = true;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Restores ticks only when groupID matches the saved group tag; each value's state is read
        /// from a key built from the slide ID and the item text. For example, slide 256 with value
        /// "A" reads the key suffix "256_A", and a stored 1 ticks the item. Any error is ignored
        /// and the ticks are left as they are.
        /// </summary>
        private void LoadAuthorInfo(int groupID)
        {
            try
            {
                int SlideID = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.SlideID;
                if (groupID == tagSet.LoadValue(TagKey.ResponsePara_CanVoteGroup, 0).ToInt)
                {
                    for (int i = 0; i < lvwGroup.Items.Count; i++)
                    {
                        lvwGroup.Items[i].Checked = tagSet.LoadValue(TagKey.ResponsePara_CanVoteList_, SlideID.ToString() + "_" + lvwGroup.Items[i].Text, 0).ToInt == 1 ? true : false;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Each row shows RC_Index as its text, RC_Name in sub-item 1 and RC_ID in sub-item 2; the
        /// rest of the form reads the group ID from sub-item 2. If the table is empty, the list
        /// stays empty and no value list is loaded.
        /// </summary>
        private void LoadVoterInfo()
        {
            try
            {
                lvwSlide.Items.Clear();

                DataSet ds = null;
                string strSQL = "select * from ST_RosterColumn order by RC_Index";
                ds = GlobalInfo.DBOperation.OpenDataSet(strSQL);
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                string groupID;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    groupID = ds.Tables[0].Rows[i]["RC_Index"].ToString();

                    lvwSlide.Items.Add(groupID);
                    lvwSlide.Items[i].SubItems.Add(ds.Tables[0].Rows[i]["RC_Name"].ToString());
                    lvwSlide.Items[i].SubItems.Add(ds.Tables[0].Rows[i]["RC_ID"].ToString());
                    
                }

                // The saved group is the RC_ID from a previous save, and 0 means none was saved;
                // when it is not found among the rows, the first row is used instead.
                groupID = tagSet.LoadValue(TagKey.ResponsePara_CanVoteGroup, 0).ToInt.ToString();
                if (groupID != "0")
                {
                    int index = GetVoterIndex(groupID);
                    if (index >= 0) 
                    {
                        lvwSlide.Items[GetVoterIndex(groupID)].Selected = true;
                        LoadCanChooseVoter(GeneralLib.ConvertOper.Convert(groupID).ToInt);
                    }
                    else 
                    {
                        lvwSlide.Items[0].Selected = true;
                        LoadCanChooseVoter(GeneralLib.ConvertOper.Convert(lvwSlide.Items[0].SubItems[2].Text).ToInt);
                    }
                }
                else 
                {
                    lvwSlide.Items[0].Selected = true;
                    LoadCanChooseVoter(GeneralLib.ConvertOper.Convert(lvwSlide.Items[0].SubItems[2].Text).ToInt);
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GlobalInfo.GetAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the distinct RV_Text values of roster column GroupID and then restores their saved
        /// ticks. A row must already be selected in the column list, because SelectedItems[0] is
        /// read here; any error is ignored.
        /// </summary>
        private void LoadCanChooseVoter(int GroupID)
        {
            try
            {
                lvwGroup.Items.Clear();

                DataSet ds = null;
                string strSQL = "select distinct RV_Text from ST_RosterValue where RC_ID=" + GroupID.ToString();
                ds = GlobalInfo.DBOperation.OpenDataSet(strSQL);
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                // Values are sorted with the default string order only for the first column row;
                // other rows keep the order returned by the query.
                if (lvwSlide.SelectedItems[0].Index == 0)
                {
                    List<string> textList = new List<string>();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        textList.Add(ds.Tables[0].Rows[i]["RV_Text"].ToString());
                    }
                    textList.Sort();

                    for (int i = 0; i < textList.Count; i++)
                    {
                        lvwGroup.Items.Add(textList[i], 0);
                    }
                }
                else 
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        lvwGroup.Items.Add(ds.Tables[0].Rows[i]["RV_Text"].ToString(), 0);
                    }
                }
                LoadAuthorInfo(GroupID);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With no column selected, nothing is saved and the result is Cancel. If the slide already
        /// has responses, the user must confirm first, and those responses are cleared.
        /// </summary>
        private void SaveAuthorInfo()
        {
            if (lvwSlide.SelectedItems.Count == 0)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            string strSlideID = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.SlideID.ToString();
            string strSQL = "select * from ST_Response where T_ID='" + strSlideID + "'";
            if (GlobalInfo.DBOperation.RecordIsExist(strSQL))
            {
                if (MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "UpdatePrompt", "更改键盘授权信息，将清空该题目所有反馈信息，是否继续?"),
                    GlobalInfo.GetAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                GlobalInfo.response.ClearResponseDB(strSlideID);
            }

            try
            {
                int SlideID = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.SlideID;
                // Removes the slide's earlier list and option tags first, so entries for values
                // that are not in the current list do not remain.
                PPTOper.RemoveTags(tagSet, "ResponsePara_CanVoteList_" + SlideID.ToString());
                PPTOper.RemoveTags(tagSet, "ResponsePara_CanVoteOption_" + SlideID.ToString());

                // Stores the selected column's RC_ID, which LoadVoterInfo and LoadAuthorInfo later
                // compare against, and then stores 1 or 0 for every listed value.
                tagSet.SetValue(TagKey.ResponsePara_CanVoteGroup, lvwSlide.SelectedItems[0].SubItems[2].Text);
                for (int i = 0; i < lvwGroup.Items.Count; i++)
                {
                    tagSet.SetValue(TagKey.ResponsePara_CanVoteList_, SlideID.ToString() + "_" + lvwGroup.Items[i].Text, lvwGroup.Items[i].Checked ? 1 : 0);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Clears the header checkbox and reloads the value list for the newly selected column.
        /// When no row is selected, reading SelectedItems[0] throws and the exception is swallowed.
        /// </summary>
        private void lvwSlide_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                chkSelectAllSlide.Checked = false;
                SaveOK = true;

                if (lvwSlide.FocusedItem == null)
                {
                    return;
                }

                if (lvwSlide.FocusedItem != null)
                {
                    int id = 0;
                    id = GeneralLib.ConvertOper.Convert(lvwSlide.SelectedItems[0].SubItems[2].Text).ToInt;
                    LoadCanChooseVoter(id);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks only when changes are pending; Yes leaves SaveOK false so that FormClosed performs
        /// the save, and No sets it to true so that nothing is written.
        /// </summary>
        private void FrmCanVoteVoterGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (SaveOK == false)
            {
                if (MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "UpdateSave", "键盘授权已修改,是否保存?"),
                    GlobalInfo.GetAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveOK = false;
                }
                else SaveOK = true;
            }
        }

        private void lvwGroup_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

        }

        /// <summary>
        /// ItemCheck fires for each tick change, including changes made by code, which is why
        /// loading code resets SaveOK afterwards.
        /// </summary>
        private void lvwGroup_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            SaveOK = false;
        }

        /// <summary>
        /// Runs after FormClosing; it saves only when the user chose to keep pending changes and
        /// IsChecked passes.
        /// </summary>
        private void FrmCanVoteVoterGroup_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SaveOK == false && IsChecked())
            {
                SaveAuthorInfo();
                SaveOK = true;
            }
        }

        /// <summary>
        /// Compares the RC_ID in sub-item 2 as text and returns the first matching row, or -1 if no
        /// row matches.
        /// </summary>
        private int GetVoterIndex(string groupID)
        {
            int index = -1;
            for (int i = 0; i < lvwSlide.Items.Count; i++)
            {
                if (lvwSlide.Items[i].SubItems[2].Text == groupID) 
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Applies the header checkbox state to every value; each change raises ItemCheck, and the
        /// changes are marked as pending.
        /// </summary>
        private void chkSelectAllSlide_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvwGroup.Items.Count; i++)
			{
                lvwGroup.Items[i].Checked = chkSelectAllSlide.Checked;
			}
            SaveOK = false;
        }

    }
}
