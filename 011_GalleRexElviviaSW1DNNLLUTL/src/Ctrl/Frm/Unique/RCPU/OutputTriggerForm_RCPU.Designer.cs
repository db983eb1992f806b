namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    partial class OutputTriggerForm_RCPU
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTriggerForm_RCPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTriggerOccurrence = new System.Windows.Forms.Label();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.txtTriggerOccurrence = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTriggerOccurrenceTextBoxRCPU();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblTriggerOccurrence
            // 
            this.lblTriggerOccurrence.AccessibleDescription = null;
            this.lblTriggerOccurrence.AccessibleName = null;
            resources.ApplyResources(this.lblTriggerOccurrence, "lblTriggerOccurrence");
            this.lblTriggerOccurrence.Name = "lblTriggerOccurrence";
            // 
            // lblTrigger
            // 
            this.lblTrigger.AccessibleDescription = null;
            this.lblTrigger.AccessibleName = null;
            resources.ApplyResources(this.lblTrigger, "lblTrigger");
            this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTrigger.Name = "lblTrigger";
            // 
            // txtTriggerOccurrence
            // 
            this.txtTriggerOccurrence.AccessibleDescription = null;
            this.txtTriggerOccurrence.AccessibleName = null;
            resources.ApplyResources(this.txtTriggerOccurrence, "txtTriggerOccurrence");
            this.txtTriggerOccurrence.BackgroundImage = null;
            this.txtTriggerOccurrence.InputKanaFlg = true;
            this.txtTriggerOccurrence.IsRequired = true;
            this.txtTriggerOccurrence.ItemName = "- No.{0:d2}[{1}][{2}]";
            this.txtTriggerOccurrence.Name = "txtTriggerOccurrence";
            this.txtTriggerOccurrence.StringValue = "";
            this.txtTriggerOccurrence.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTriggerOccurrence.Validating += new System.ComponentModel.CancelEventHandler(this.txtTriggerOccurrence_Validating);
            // 
            // OutputTriggerForm_RCPU
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.txtTriggerOccurrence);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.lblTriggerOccurrence);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputTriggerForm2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OutputTypeNumberForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputNumberForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 保存ボタン
        /// </summary>
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// 取消ボタン
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// トリガー発生ラベル
        /// </summary>
        private System.Windows.Forms.Label lblTriggerOccurrence;
        /// <summary>
        /// 見出しラベル
        /// </summary>
        private System.Windows.Forms.Label lblTrigger;
        /// <summary>
        /// トリガー発生テキストボックス
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTriggerOccurrenceTextBoxRCPU txtTriggerOccurrence;
    }
}
