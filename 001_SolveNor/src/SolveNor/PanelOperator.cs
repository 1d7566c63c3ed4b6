/*
 * Settings panel control that stores its TagSet and background colour and reacts to two static
 * broadcasts. A language change re-applies localised text through SysLanguage using the control's
 * Name, and a panel-enable broadcast sets Enabled. Handlers are attached in the constructor and
 * detached in Dispose. LoadData and ChangeData make no changes to the panel's controls or
 * settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    public class PanelOperator : UserControl, IPanel, IPanelChange
    {
        public PanelOperator()
        {
            InitializeComponent();
            // These are static events, so every instance stays subscribed, and referenced, until
            // it is disposed.
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            // Localised text is applied once here, after InitializeComponent has set Name to
            // "PanelOperator", which is passed as SetLanguage's first argument.
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        private void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }

        private void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        public System.Drawing.Color PanelColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        /// <summary>
        /// 设定面板参数
        /// </summary>
        private TagSet mTagSet = null;
        public TagSet TagSet
        {
            get
            {
                return mTagSet;
            }
            set
            {
                mTagSet = value;
            }
        }

        /// <summary>
        /// Only LoadData touches IsLoad, setting it and clearing it straight away; nothing in this
        /// class reads it.
        /// </summary>
        private bool IsLoad = false;
        /// <summary>
        /// 加载界面参数
        /// </summary>
        public void LoadData()
        {
            IsLoad = true;

            IsLoad = false;
        }

        /// <summary>
        /// 改变部分参数
        /// </summary>
        public void ChangeData(TagKey tagKey, object value)
        {

        }

        private void PanelOperator_Load(object sender, EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate over the same instance method compares equal to the one added in
                // the constructor, so this removes that handler.
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelOperator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "PanelOperator";
            this.Size = new System.Drawing.Size(210, 116);
            this.Load += new System.EventHandler(this.PanelOperator_Load);
            this.ResumeLayout(false);
        }
    }
}
