namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU
{
    partial class ProjectControl_LQCPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU.ProjectControl_LQCPU));
            this.grpComment = new System.Windows.Forms.GroupBox();
            this.txtComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCommentTextBox();
            this.lblProjectControlDescription = new System.Windows.Forms.Label();
            this.lblProjectControlSubDescription = new System.Windows.Forms.Label();
            this.grpComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpComment
            // 
            resources.ApplyResources(this.grpComment, "grpComment");
            this.grpComment.BackgroundImage = null;
            this.grpComment.Controls.Add(this.txtComment);
            this.grpComment.Name = "grpComment";
            this.grpComment.TabStop = false;
            // 
            // txtComment
            // 
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.BackgroundImage = null;
            this.txtComment.BaseWndPrcFlg = false;
            this.txtComment.InputKanaFlg = false;
            this.txtComment.IsRequired = false;
            this.txtComment.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.DeviceCommentDriveNoStandardROM;
            this.txtComment.Name = "txtComment";
            this.txtComment.StringValue = "";
            this.txtComment.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblProjectControlDescription
            // 
            resources.ApplyResources(this.lblProjectControlDescription, "lblProjectControlDescription");
            this.lblProjectControlDescription.Name = "lblProjectControlDescription";
            // 
            // lblProjectControlSubDescription
            // 
            resources.ApplyResources(this.lblProjectControlSubDescription, "lblProjectControlSubDescription");
            this.lblProjectControlSubDescription.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblProjectControlSubDescription.Name = "lblProjectControlSubDescription";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblProjectControlSubDescription);
            this.Controls.Add(this.lblProjectControlDescription);
            this.Controls.Add(this.grpComment);
            this.Name = "ProjectControl_LQCPU";
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpComment;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCommentTextBox txtComment;
        private System.Windows.Forms.Label lblProjectControlDescription;
        private System.Windows.Forms.Label lblProjectControlSubDescription;
    }
}
