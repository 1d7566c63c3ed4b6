/*
 * Side-panel control that lets the user choose a two- or three-option vote and keeps that choice
 * in a TagSet under Vote_OptionCount. Setting TagSet hands the same object to the response and
 * keypad sub-panels. LoadData then loads those panels and selects a radio button from the stored
 * count, and ChangeData does the same from a value passed in. A radio change writes the count
 * back, may rewrite the slide's option text and rebuilds the chart on the slide being edited.
 * TagSet must be assigned before LoadData or any radio change, because both use it.
 */
using System;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;
using GeneralLib;

namespace SolveNor
{
	public partial class PanelVote : UserControl, IPanel, IPanelChange
	{
        private TagSet mTagSet = null;
        public TagSet TagSet
        {
            set
            {
                mTagSet = value;
                ucResponsePara.TagSet = value;
                ucKeypadPara.TagSet = value;
            }
            get
            {
                return mTagSet;
            }
        }

        public PanelVote()
		{
            InitializeComponent();
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            // Static events: released when the control is destroyed.
            Disposed += delegate
            {
                // Removal with a fresh delegate works because delegates compare equal when their
                // target and method match.
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            };

            ucResponsePara.ShowSet(true, true);
            // Reads ucResponsePara.Bottom after the ShowSet call, places the keypad block 6 below
            // it, and sizes the panel to end at the keypad block's bottom.
            ucKeypadPara.Top = ucResponsePara.Bottom + 6;
            this.Height = ucKeypadPara.Bottom;
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oemsytaNex:
                    break;
                case OEMLogos.TorteNix:
                    break;
                case OEMLogos.ZX:
                    break;
            }
		}

        private void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }

        private void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }



		/// <summary>
		/// The setter pushes one colour to the panel, the group box and both sub-panels, while the
		/// getter reports only the panel's own BackColor.
		/// </summary>
		public System.Drawing.Color PanelColor
		{
			get
			{
				return this.BackColor;
			}
			set
			{
				this.BackColor = value;
                gbxVote.BackColor = value;
                ucResponsePara.BackColor = value;
                ucKeypadPara.BackColor = value;
			}
		}

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            try
            {
                ucResponsePara.LoadData();
                ucKeypadPara.LoadData();
                // The fallback passed to LoadValue is the count the radios show now. A stored 2
                // selects two options and any other value selects three. Setting Checked raises
                // the CheckedChanged handlers below, which write the count back and rebuild the
                // chart.
                if (this.TagSet.LoadValue(TagKey.Vote_OptionCount, rbtItem2.Checked ? 2 : 3).ToInt == 2)
                    this.rbtItem2.Checked = true;
                else
                    this.rbtItem3.Checked = true;
            }
            catch (System.Exception e)
            {
                // Any exception here, including one from a null TagSet, is shown in a message box
                // instead of being passed on.
                MessageBox.Show(e.ToString());
            }
        }

        public void ChangeData(TagKey tagKey, object value)
        {
            if (tagKey == TagKey.Vote_OptionCount)
            {
                // Values of 2 or less, including 0 and negatives, select two options, and anything
                // larger selects three. Other tag keys are ignored.
                if (GeneralLib.ConvertOper.Convert(value.ToString()).ToInt <= 2)
                {
                    this.rbtItem2.Checked = true;
                }
                else
                {
                    this.rbtItem3.Checked = true;
                }
            }
        }

        private void PanelVote_Load(object sender, EventArgs e)
        {
            // Applies the language by this control's Name, PanelVote; the language event handler
            // repeats this whenever the setting changes.
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        private void rbtItem3_CheckedChanged(object sender, EventArgs e)
        {
            // Writes 3 to the TagSet. The option text is rewritten only when OEMLogo is not
            // oemsytaNex and PPTEdit.LockOptionTextChange is false.
            Globals.TorteNixARSAddIn.PPTEdit.CountChange = true;
            this.TagSet.SetValue(TagKey.Vote_OptionCount, 3);
            bool flag = true;
            var _switchExpr = GlobalInfo.OEMLogo;
            switch (_switchExpr)
            {
                case OEMLogos.oemsytaNex:
                    flag = false;
                    break;
            }

            if (flag)
            {
                if (!Globals.TorteNixARSAddIn.PPTEdit.LockOptionTextChange)
                {

                    Globals.TorteNixARSAddIn.PPTEdit.ModifyOptionText(3);

                }
            }
            Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.InitChartRateVote(Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit);


            // The chart position is saved into the TagSet before InitChart rebuilds the chart on
            // PPTEdit.SlideEdit; rbtItem2_CheckedChanged follows the same order with a count of 2.
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, this.TagSet);
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            

        }

        private void rbtItem2_CheckedChanged(object sender, EventArgs e)
        {
            Globals.TorteNixARSAddIn.PPTEdit.CountChange = true;
            this.TagSet.SetValue(TagKey.Vote_OptionCount, 2);
            bool flag = true;
            var _switchExpr = GlobalInfo.OEMLogo;
            switch (_switchExpr)
            {
                case OEMLogos.oemsytaNex:
                    flag = false;
                    break;
            }

            if (flag)
            {
                if (!Globals.TorteNixARSAddIn.PPTEdit.LockOptionTextChange)
                {

                    Globals.TorteNixARSAddIn.PPTEdit.ModifyOptionText(2);

                }
            }
            Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.InitChartRateVote(Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit);
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, this.TagSet);
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }
	} 
}
