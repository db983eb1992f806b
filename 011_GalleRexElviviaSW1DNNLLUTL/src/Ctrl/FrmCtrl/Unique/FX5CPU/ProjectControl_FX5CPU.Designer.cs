using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU
{
    partial class ProjectControl_FX5CPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ProjectControl_FX5CPU));
            this.grpComment = new System.Windows.Forms.GroupBox();
            this.txtComment = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCommentTextBox();
            this.lblProjectControlDescription = new System.Windows.Forms.Label();
            this.lblProjectControlSubDescription = new System.Windows.Forms.Label();
            this.grpComment.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources (this.grpComment, "grpComment");
            this.grpComment.Name = "grpComment";
            this.grpComment.TabStop = false;
            this.grpComment.Controls.Add (this.txtComment);
            // 
            // txtComment
            // 
            resources.ApplyResources (this.txtComment, "txtComment");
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
            this.lblProjectControlSubDescription.ForeColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.lblProjectControlSubDescription, "lblProjectControlSubDescription");
            this.lblProjectControlSubDescription.Name = "lblProjectControlSubDescription";
            // 
            // ProjectControl_FX5CPU
            // 
            resources.ApplyResources (this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblProjectControlSubDescription);
            this.Controls.Add(this.lblProjectControlDescription);
            this.Controls.Add (this.grpComment);
            this.Name = "ProjectControl_FX5CPU";
            this.grpComment.ResumeLayout (false);
            this.grpComment.PerformLayout();
            this.ResumeLayout (false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.GroupBox grpComment;
        private CustomCommentTextBox txtComment;
        private System.Windows.Forms.Label lblProjectControlDescription;
        private System.Windows.Forms.Label lblProjectControlSubDescription;
    }
}
