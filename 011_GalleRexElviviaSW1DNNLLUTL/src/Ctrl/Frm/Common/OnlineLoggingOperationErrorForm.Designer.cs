namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    partial class OnlineLoggingOperationErrorForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggingOperationErrorForm));
            this.lblCode = new System.Windows.Forms.Label();
            this.richTxtCode = new System.Windows.Forms.RichTextBox();
            this.lblContents = new System.Windows.Forms.Label();
            this.richTxtContents = new System.Windows.Forms.RichTextBox();
            this.lblDisposal = new System.Windows.Forms.Label();
            this.richTxtDisposal = new System.Windows.Forms.RichTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // richTxtCode
            // 
            resources.ApplyResources(this.richTxtCode, "richTxtCode");
            this.richTxtCode.Name = "richTxtCode";
            this.richTxtCode.ReadOnly = true;
            this.richTxtCode.TabStop = false;
            // 
            // lblContents
            // 
            resources.ApplyResources(this.lblContents, "lblContents");
            this.lblContents.Name = "lblContents";
            // 
            // richTxtContents
            // 
            resources.ApplyResources(this.richTxtContents, "richTxtContents");
            this.richTxtContents.Name = "richTxtContents";
            this.richTxtContents.ReadOnly = true;
            this.richTxtContents.TabStop = false;
            // 
            // lblDisposal
            // 
            resources.ApplyResources(this.lblDisposal, "lblDisposal");
            this.lblDisposal.Name = "lblDisposal";
            // 
            // richTxtDisposal
            // 
            resources.ApplyResources(this.richTxtDisposal, "richTxtDisposal");
            this.richTxtDisposal.Name = "richTxtDisposal";
            this.richTxtDisposal.ReadOnly = true;
            this.richTxtDisposal.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // OnlineLoggingOperationErrorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.richTxtDisposal);
            this.Controls.Add(this.lblDisposal);
            this.Controls.Add(this.richTxtContents);
            this.Controls.Add(this.lblContents);
            this.Controls.Add(this.richTxtCode);
            this.Controls.Add(this.lblCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineLoggingOperationErrorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.RichTextBox richTxtCode;
        private System.Windows.Forms.Label lblContents;
        private System.Windows.Forms.RichTextBox richTxtContents;
        private System.Windows.Forms.Label lblDisposal;
        private System.Windows.Forms.RichTextBox richTxtDisposal;
        private System.Windows.Forms.Button btnClose;
    }
}
