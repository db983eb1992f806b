using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU

{
    partial class LoggingCompleteControl_LQCPU
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingCompleteControl_LQCPU));
            this.lblLoggingCompleteTitle = new System.Windows.Forms.Label();
            this.lblLoggingName = new System.Windows.Forms.Label();
            this.lblLoggingComplete = new System.Windows.Forms.Label();
            this.txtLoggingName = new CustomURLTextBox();
            this.btnBufferCapacity = new System.Windows.Forms.Button();
            this.txtBufferCapacityCurrent = new CustomIntegerTextBox();
            this.lblBufferCapacityCurrentUnit = new System.Windows.Forms.Label();
            this.lblBufferCapacityCurrent = new System.Windows.Forms.Label();
            this.lblBufferCapacityTitle = new System.Windows.Forms.Label();
            this.txtBufferCapacityRequired = new CustomIntegerTextBox();
            this.lblBufferCapacityRequiredUnit = new System.Windows.Forms.Label();
            this.lblBufferCapacityRequired = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSDCapacity = new CustomIntegerTextBox();
            this.SuspendLayout();
            // 
            // lblLoggingCompleteTitle
            // 
            this.lblLoggingCompleteTitle.AccessibleDescription = null;
            this.lblLoggingCompleteTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingCompleteTitle, "lblLoggingCompleteTitle");
            this.lblLoggingCompleteTitle.Name = "lblLoggingCompleteTitle";
            // 
            // lblLoggingName
            // 
            this.lblLoggingName.AccessibleDescription = null;
            this.lblLoggingName.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingName, "lblLoggingName");
            this.lblLoggingName.Name = "lblLoggingName";
            // 
            // lblLoggingComplete
            // 
            this.lblLoggingComplete.AccessibleDescription = null;
            this.lblLoggingComplete.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingComplete, "lblLoggingComplete");
            this.lblLoggingComplete.Font = null;
            this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingComplete.Name = "lblLoggingComplete";
            // 
            // txtLoggingName
            // 
            this.txtLoggingName.AccessibleDescription = null;
            this.txtLoggingName.AccessibleName = null;
            resources.ApplyResources(this.txtLoggingName, "txtLoggingName");
            this.txtLoggingName.BackgroundImage = null;
            this.txtLoggingName.InputKanaFlg = true;
            this.txtLoggingName.IsRequired = true;
            this.txtLoggingName.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtLoggingName.Name = "txtLoggingName";
            this.txtLoggingName.StringValue = "";
            this.txtLoggingName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingName_Validating);
            // 
            // btnBufferCapacity
            // 
            this.btnBufferCapacity.AccessibleDescription = null;
            this.btnBufferCapacity.AccessibleName = null;
            resources.ApplyResources(this.btnBufferCapacity, "btnBufferCapacity");
            this.btnBufferCapacity.BackgroundImage = null;
            this.btnBufferCapacity.Name = "btnBufferCapacity";
            this.btnBufferCapacity.UseVisualStyleBackColor = true;
            this.btnBufferCapacity.Click += new System.EventHandler(this.btnBufferCapacity_Click);
            // 
            // txtBufferCapacityCurrent
            // 
            this.txtBufferCapacityCurrent.AccessibleDescription = null;
            this.txtBufferCapacityCurrent.AccessibleName = null;
            resources.ApplyResources(this.txtBufferCapacityCurrent, "txtBufferCapacityCurrent");
            this.txtBufferCapacityCurrent.BackgroundImage = null;
            this.txtBufferCapacityCurrent.InputKanaFlg = false;
            this.txtBufferCapacityCurrent.IntValue = 0;
            this.txtBufferCapacityCurrent.IsRequired = false;
            this.txtBufferCapacityCurrent.ItemName = null;
            this.txtBufferCapacityCurrent.Max = 2147483647;
            this.txtBufferCapacityCurrent.Min = -2147483648;
            this.txtBufferCapacityCurrent.Name = "txtBufferCapacityCurrent";
            this.txtBufferCapacityCurrent.ReadOnly = true;
            this.txtBufferCapacityCurrent.StringValue = "";
            this.txtBufferCapacityCurrent.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtBufferCapacityCurrent.TabStop = false;
            // 
            // lblBufferCapacityCurrentUnit
            // 
            this.lblBufferCapacityCurrentUnit.AccessibleDescription = null;
            this.lblBufferCapacityCurrentUnit.AccessibleName = null;
            resources.ApplyResources(this.lblBufferCapacityCurrentUnit, "lblBufferCapacityCurrentUnit");
            this.lblBufferCapacityCurrentUnit.Name = "lblBufferCapacityCurrentUnit";
            // 
            // lblBufferCapacityCurrent
            // 
            this.lblBufferCapacityCurrent.AccessibleDescription = null;
            this.lblBufferCapacityCurrent.AccessibleName = null;
            resources.ApplyResources(this.lblBufferCapacityCurrent, "lblBufferCapacityCurrent");
            this.lblBufferCapacityCurrent.Name = "lblBufferCapacityCurrent";
            // 
            // lblBufferCapacityTitle
            // 
            this.lblBufferCapacityTitle.AccessibleDescription = null;
            this.lblBufferCapacityTitle.AccessibleName = null;
            resources.ApplyResources(this.lblBufferCapacityTitle, "lblBufferCapacityTitle");
            this.lblBufferCapacityTitle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblBufferCapacityTitle.Name = "lblBufferCapacityTitle";
            // 
            // txtBufferCapacityRequired
            // 
            this.txtBufferCapacityRequired.AccessibleDescription = null;
            this.txtBufferCapacityRequired.AccessibleName = null;
            resources.ApplyResources(this.txtBufferCapacityRequired, "txtBufferCapacityRequired");
            this.txtBufferCapacityRequired.BackgroundImage = null;
            this.txtBufferCapacityRequired.InputKanaFlg = false;
            this.txtBufferCapacityRequired.IntValue = 0;
            this.txtBufferCapacityRequired.IsRequired = false;
            this.txtBufferCapacityRequired.ItemName = null;
            this.txtBufferCapacityRequired.Max = 2147483647;
            this.txtBufferCapacityRequired.Min = -2147483648;
            this.txtBufferCapacityRequired.Name = "txtBufferCapacityRequired";
            this.txtBufferCapacityRequired.ReadOnly = true;
            this.txtBufferCapacityRequired.StringValue = "";
            this.txtBufferCapacityRequired.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtBufferCapacityRequired.TabStop = false;
            // 
            // lblBufferCapacityRequiredUnit
            // 
            this.lblBufferCapacityRequiredUnit.AccessibleDescription = null;
            this.lblBufferCapacityRequiredUnit.AccessibleName = null;
            resources.ApplyResources(this.lblBufferCapacityRequiredUnit, "lblBufferCapacityRequiredUnit");
            this.lblBufferCapacityRequiredUnit.Name = "lblBufferCapacityRequiredUnit";
            // 
            // lblBufferCapacityRequired
            // 
            this.lblBufferCapacityRequired.AccessibleDescription = null;
            this.lblBufferCapacityRequired.AccessibleName = null;
            resources.ApplyResources(this.lblBufferCapacityRequired, "lblBufferCapacityRequired");
            this.lblBufferCapacityRequired.Name = "lblBufferCapacityRequired";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.Color.CadetBlue;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtSDCapacity
            // 
            this.txtSDCapacity.AccessibleDescription = null;
            this.txtSDCapacity.AccessibleName = null;
            resources.ApplyResources(this.txtSDCapacity, "txtSDCapacity");
            this.txtSDCapacity.BackgroundImage = null;
            this.txtSDCapacity.InputKanaFlg = false;
            this.txtSDCapacity.IntValue = 0;
            this.txtSDCapacity.IsRequired = false;
            this.txtSDCapacity.ItemName = null;
            this.txtSDCapacity.Max = 2147483647;
            this.txtSDCapacity.Min = -2147483648;
            this.txtSDCapacity.Name = "txtSDCapacity";
            this.txtSDCapacity.ReadOnly = true;
            this.txtSDCapacity.StringValue = "";
            this.txtSDCapacity.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSDCapacity.TabStop = false;
            // 
            // LoggingCompleteControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.txtSDCapacity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBufferCapacity);
            this.Controls.Add(this.txtBufferCapacityCurrent);
            this.Controls.Add(this.lblBufferCapacityCurrentUnit);
            this.Controls.Add(this.lblBufferCapacityCurrent);
            this.Controls.Add(this.lblBufferCapacityTitle);
            this.Controls.Add(this.txtBufferCapacityRequired);
            this.Controls.Add(this.lblBufferCapacityRequiredUnit);
            this.Controls.Add(this.lblBufferCapacityRequired);
            this.Controls.Add(this.txtLoggingName);
            this.Controls.Add(this.lblLoggingName);
            this.Controls.Add(this.lblLoggingComplete);
            this.Controls.Add(this.lblLoggingCompleteTitle);
            this.Name = "LoggingCompleteControl_LQCPU";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingCompleteTitle;
        private System.Windows.Forms.Label lblLoggingName;
        private System.Windows.Forms.Label lblLoggingComplete;
        private CustomURLTextBox txtLoggingName;
        private System.Windows.Forms.Button btnBufferCapacity;
        private CustomIntegerTextBox txtBufferCapacityCurrent;
        private System.Windows.Forms.Label lblBufferCapacityCurrentUnit;
        private System.Windows.Forms.Label lblBufferCapacityCurrent;
        private System.Windows.Forms.Label lblBufferCapacityTitle;
        private CustomIntegerTextBox txtBufferCapacityRequired;
        private System.Windows.Forms.Label lblBufferCapacityRequiredUnit;
        private System.Windows.Forms.Label lblBufferCapacityRequired;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private CustomIntegerTextBox txtSDCapacity;
    }
}
