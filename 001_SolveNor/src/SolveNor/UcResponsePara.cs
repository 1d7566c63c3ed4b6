/*
 * Shows and edits the response settings stored in the current slide's TagSet, and each edit is
 * written straight back to that TagSet. LoadData fills the controls from the tags while IsLoading
 * is true, so the change handlers that fire during filling do not write back; after that, every
 * user change goes to TagSet.SetValue. The voting-eligibility choice goes through the add-in, and
 * the combo is then re-read from the tags. ShowSet restacks the optional rows and resizes the
 * control. TagSet must be assigned before LoadData, or nothing loads or saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 应答参数：编辑面板中各题型共用的应答设置块（记名方式、本页背景音乐、投票资格、投票权重字段），
    /// 每项直接写入当前幻灯片的标记。
    /// </summary>
    public partial class UcResponsePara : UserControl, IPanel
    {
        /// <summary>
        /// 投票资格下拉项对应的标记值，顺序与 cboCanVote 的项一致
        /// </summary>
        private static readonly string[] CanVoteValues = { "cvAll", "cvPerson", "cvTopic" };

        private TagSet tagSet;
        public TagSet TagSet { get { return tagSet; } set { tagSet = value; } }

        /// <summary>
        /// 装载数据时不写标记
        /// </summary>
        private bool IsLoading = false;

        public UcResponsePara()
        {
            InitializeComponent();
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            // Static events: released when the control is destroyed.
            Disposed += delegate
            {
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            };
            // Default layout shows both optional rows, which gives the designer's full height.
            ShowSet(true, true);
        }

        /// <summary>
        /// 设置显示的行：showCanVote 投票资格，showVoteRate 投票权重字段；控件高度随之改变
        /// </summary>
        public void ShowSet(bool showCanVote, bool showVoteRate)
        {
            lblCanVote.Visible = cboCanVote.Visible = showCanVote;
            lblVoteRateField.Visible = cboVoteRateField.Visible = showVoteRate;
            // With the designer sizes, the music combo ends at 66, so the eligibility row starts
            // at 72 and ends at 92. The weight row then starts at 98 and the group is 128 high.
            // With both rows hidden it is 76 high. Labels sit 4 lower to line up with the combo
            // text.
            int top = cboSlideBackMusic.Bottom + 6;
            if (showCanVote)
            {
                cboCanVote.Top = top;
                lblCanVote.Top = top + 4;
                top = cboCanVote.Bottom + 6;
            }
            if (showVoteRate)
            {
                cboVoteRateField.Top = top;
                lblVoteRateField.Top = top + 4;
                top = cboVoteRateField.Bottom + 6;
            }
            gbxResponseSet.Height = top + 4;
            // The group box sits at (0,0), so its Bottom equals its height and the control shrinks
            // or grows to fit it.
            this.Height = gbxResponseSet.Bottom;
        }

        private void UcResponsePara_Load(object sender, EventArgs e)
        {
            if (GlobalInfo.SysLanguage == null)
                return;
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
        }

        void FrmSystemSet_LanguageSetEvent()
        {
            // Keeps any selection events raised while texts are replaced from writing tags.
            IsLoading = true;
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            IsLoading = false;
        }

        public void LoadData()
        {
            if (TagSet == null)
                return;
            // The finally block resets the flag even when loading throws, so later user edits are
            // saved.
            IsLoading = true;
            try
            {
                // 记名方式：1 记名，0 不记名
                int nameMode = TagSet.LoadValue(TagKey.ResponsePara_NameMode, 1).ToInt;
                rbtNameModeOn.Checked = nameMode == 1;
                rbtNameModeOff.Checked = nameMode != 1;

                // 背景音乐：声音目录中的文件名，空为无
                cboSlideBackMusic.Items.Clear();
                // The empty first item means no music, so an empty tag selects it.
                cboSlideBackMusic.Items.Add("");
                if (Directory.Exists(GlobalInfo.SOUND_DIR))
                {
                    foreach (string file in Directory.GetFiles(GlobalInfo.SOUND_DIR))
                    {
                        // The extension is lower-cased, so "A.MP3" is listed too.
                        string ext = Path.GetExtension(file).ToLower();
                        if (ext == ".wav" || ext == ".mp3" || ext == ".wma")
                            cboSlideBackMusic.Items.Add(Path.GetFileName(file));
                    }
                }
                SelectText(cboSlideBackMusic, TagSet.GetValue(TagKey.ResponsePara_SlideBackMusic).Value);

                LoadCanVote();

                // 投票权重字段：网络表第 0 列为键盘编号，从第 1 列起可选
                cboVoteRateField.Items.Clear();
                cboVoteRateField.Items.Add("");
                RosterList rl = RosterList.RosterLoad;
                if (rl != null)
                {
                    // Column 0 is skipped; an empty roster leaves only the empty item.
                    for (int i = 1; i < rl.Columns.Count; i++)
                        cboVoteRateField.Items.Add(rl.Columns[i].ColumnName);
                }
                SelectText(cboVoteRateField, TagSet.GetValue(TagKey.ResponsePara_VoteRateField).Value);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// 选中文字相同的项；列表中没有时（如文件已删除）仍加入，使保存的值可见
        /// </summary>
        private static void SelectText(ComboBox cbo, string text)
        {
            int index = cbo.Items.IndexOf(text);
            if (index < 0)
                index = cbo.Items.Add(text);
            cbo.SelectedIndex = index;
        }

        private void LoadCanVote()
        {
            // LoadCanVote runs from LoadData, where the flag is already true, and from the combo
            // handler, where it is false. Restoring the caller's value keeps each caller's guard
            // intact. An unknown or missing tag falls back to index 0.
            bool isLoading = IsLoading;
            IsLoading = true;
            int index = Array.IndexOf(CanVoteValues, TagSet.GetValue(TagKey.ResponsePara_CanVote).Value);
            cboCanVote.SelectedIndex = index < 0 ? 0 : index;
            IsLoading = isLoading;
        }

        private void rbtNameMode_CheckedChanged(object sender, EventArgs e)
        {
            // A switch raises CheckedChanged on both buttons; only the newly checked one writes,
            // so each switch saves once.
            if (IsLoading || TagSet == null || !((RadioButton)sender).Checked)
                return;
            TagSet.SetValue(TagKey.ResponsePara_NameMode, rbtNameModeOn.Checked ? 1 : 0);
        }

        private void cboSlideBackMusic_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading || TagSet == null)
                return;
            // For a DropDownList, Text is the selected item, so the empty item saves "".
            TagSet.SetValue(TagKey.ResponsePara_SlideBackMusic, cboSlideBackMusic.Text);
        }

        /// <summary>
        /// 选择其他声音文件：复制到声音目录后作为本页背景音乐
        /// </summary>
        private void btnSlideBackMusic_Click(object sender, EventArgs e)
        {
            if (TagSet == null)
                return;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Sound(*.wav;*.mp3;*.wma)|*.wav;*.mp3;*.wma";
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                string fileName = Path.GetFileName(ofd.FileName);
                // The directory and file name are joined without a separator, so SOUND_DIR has to
                // end with one.
                string target = GlobalInfo.SOUND_DIR + fileName;
                // A file of the same name already in the directory is kept as is and simply
                // selected.
                if (!File.Exists(target))
                    File.Copy(ofd.FileName, target);
                // If the selection changes, the change handler runs with IsLoading false and saves
                // the file name to the tag.
                SelectText(cboSlideBackMusic, fileName);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, true, "");
            }
        }

        private void cboCanVote_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading || TagSet == null || cboCanVote.SelectedIndex < 0)
                return;
            // 由插件写入标记（指定人员、按题目结果需先在对话框中确认），取消时恢复原来的选择
            Globals.TorteNixARSAddIn.ShowCanVoteSet(CanVoteValues[cboCanVote.SelectedIndex]);
            // Re-reads the tag, so a cancelled dialog restores the previous choice. LoadCanVote
            // sets IsLoading, which keeps this reselection from re-entering the handler.
            LoadCanVote();
        }

        private void cboVoteRateField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading || TagSet == null)
                return;
            TagSet.SetValue(TagKey.ResponsePara_VoteRateField, cboVoteRateField.Text);
        }
    }
}
