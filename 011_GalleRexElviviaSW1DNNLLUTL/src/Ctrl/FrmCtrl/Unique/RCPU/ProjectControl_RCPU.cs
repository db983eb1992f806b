/*
 * Lets the user view and edit the project comment held in the DataManager singleton's setting
 * data. On entry it starts a change on the DataManager, loads the stored comment into the text box
 * and clears _isChanged. On leave, unless the base class cancels, it writes the text back and
 * commits. A failed commit shows its message and cancels the leave. TextChanged on the box sets
 * _isChanged through DataChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Logic;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.SubLogic;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.SubLogic.PLCLOG;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.TreeData;
using GalleRex.Elvivia.SW1DNN_LLUTL.Def;
using GalleRex.Elvivia.SW1DNN_LLUTL.Sys;
using GalleRex.Elvivia.SW1DNN_LLUTL.Utl;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU
{
    /// <summary>
    /// プロジェクト設定画面
    /// </summary>
    /// <remarks>
    /// RCPUでも変更のない操作のみ抽出
    /// </remarks>
    public class ProjectControl_RCPU : FormControl
    {
        public ProjectControl_RCPU()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this replaces the item name the designer code
            // assigns.
            txtComment.ItemName = Properties.Resources.ProjectControlTxtCommentItemName;
            txtComment.MaxLength = 1024;  // 半角1024文字
        }

        public override void EnterForm()
        {
            base.EnterForm();

            DataManager dm = DataManager.GetInstance();

            // Commit in LeaveForm is the step that completes this change.
            dm.StartChange();

            txtComment.Text = dm.SettingData.StrComment;

            // Assigning txtComment.Text raises TextChanged, which runs DataChanged, so the flag is
            // reset afterwards to keep the freshly loaded text from counting as an edit.
            _isChanged = false;
        }

        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);
            // A cancel from the base class skips both the write-back and the commit.
            if (isCanceled)
            {
                return;
            }

            DataManager dm = DataManager.GetInstance();

            dm.SettingData.StrComment = txtComment.Text;

            // コミット
            try
            {
                dm.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox();
                // The comment stays written to SettingData even though the commit failed, and the
                // leave is refused.
                isCanceled = true;
                return;
            }
        }

        /// <summary>
        /// データが変更されたイベント
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            _isChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check is needed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectControl_RCPU));
            this.grpComment = new System.Windows.Forms.GroupBox();
            this.txtComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCommentTextBox();
            this.lblProjectControlDescription = new System.Windows.Forms.Label();
            this.lblProjectControlSubDescription = new System.Windows.Forms.Label();
            this.grpComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpComment
            // 
            this.grpComment.AccessibleDescription = null;
            this.grpComment.AccessibleName = null;
            resources.ApplyResources(this.grpComment, "grpComment");
            this.grpComment.BackgroundImage = null;
            this.grpComment.Controls.Add(this.txtComment);
            this.grpComment.Name = "grpComment";
            this.grpComment.TabStop = false;
            // 
            // txtComment
            // 
            this.txtComment.AccessibleDescription = null;
            this.txtComment.AccessibleName = null;
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.BackgroundImage = null;
            this.txtComment.InputKanaFlg = false;
            this.txtComment.IsRequired = false;
            this.txtComment.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceCommentDriveNoStandardROM;
            this.txtComment.Name = "txtComment";
            this.txtComment.StringValue = "";
            this.txtComment.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblProjectControlDescription
            // 
            this.lblProjectControlDescription.AccessibleDescription = null;
            this.lblProjectControlDescription.AccessibleName = null;
            resources.ApplyResources(this.lblProjectControlDescription, "lblProjectControlDescription");
            this.lblProjectControlDescription.Name = "lblProjectControlDescription";
            // 
            // lblProjectControlSubDescription
            // 
            this.lblProjectControlSubDescription.AccessibleDescription = null;
            this.lblProjectControlSubDescription.AccessibleName = null;
            resources.ApplyResources(this.lblProjectControlSubDescription, "lblProjectControlSubDescription");
            this.lblProjectControlSubDescription.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblProjectControlSubDescription.Name = "lblProjectControlSubDescription";
            // 
            // ProjectControl2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblProjectControlSubDescription);
            this.Controls.Add(this.lblProjectControlDescription);
            this.Controls.Add(this.grpComment);
            this.Name = "ProjectControl2";
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Control

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpComment;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCommentTextBox txtComment;
        private Label lblProjectControlDescription;
        private Label lblProjectControlSubDescription;
        #endregion
    }
}
