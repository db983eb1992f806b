namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    partial class LoggingCompleteControl_RCPU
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
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingCompleteControl_RCPU));
            this.lblLoggingCompleteTitle = new System.Windows.Forms.Label();
            this.lblLoggingName = new System.Windows.Forms.Label();
            this.lblLoggingComplete = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSDCapacity = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBufferCapacityRequired = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblBufferCapacityRequiredUnit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLoggingName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLoggingSettingNameTextBoxRCPU();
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
            this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingComplete.Name = "lblLoggingComplete";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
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
            this.txtSDCapacity.BaseWndPrcFlg = false;
            this.txtSDCapacity.InputKanaFlg = false;
            this.txtSDCapacity.IntValue = 0;
            this.txtSDCapacity.IsRequired = false;
            this.txtSDCapacity.ItemName = null;
            this.txtSDCapacity.Max = int.MaxValue;
            this.txtSDCapacity.Min = int.MinValue;
            this.txtSDCapacity.Name = "txtSDCapacity";
            this.txtSDCapacity.ReadOnly = true;
            this.txtSDCapacity.StringValue = "";
            this.txtSDCapacity.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSDCapacity.TabStop = false;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.CadetBlue;
            this.label4.Name = "label4";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtBufferCapacityRequired
            // 
            this.txtBufferCapacityRequired.AccessibleDescription = null;
            this.txtBufferCapacityRequired.AccessibleName = null;
            resources.ApplyResources(this.txtBufferCapacityRequired, "txtBufferCapacityRequired");
            this.txtBufferCapacityRequired.BackgroundImage = null;
            this.txtBufferCapacityRequired.BaseWndPrcFlg = false;
            this.txtBufferCapacityRequired.InputKanaFlg = false;
            this.txtBufferCapacityRequired.IntValue = 0;
            this.txtBufferCapacityRequired.IsRequired = false;
            this.txtBufferCapacityRequired.ItemName = null;
            this.txtBufferCapacityRequired.Max = int.MaxValue;
            this.txtBufferCapacityRequired.Min = int.MinValue;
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
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.CadetBlue;
            this.label5.Name = "label5";
            // 
            // txtLoggingName
            // 
            this.txtLoggingName.AccessibleDescription = null;
            this.txtLoggingName.AccessibleName = null;
            resources.ApplyResources(this.txtLoggingName, "txtLoggingName");
            this.txtLoggingName.BackgroundImage = null;
            this.txtLoggingName.InputKanaFlg = true;
            this.txtLoggingName.IsRequired = true;
            this.txtLoggingName.ItemName = "Could not create a temporary folder for drag-and-drop operations.";
            this.txtLoggingName.Name = "txtLoggingName";
            this.txtLoggingName.StringValue = "";
            this.txtLoggingName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingName_Validating);
            // 
            // LoggingCompleteControl_RCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.txtLoggingName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblBufferCapacityRequiredUnit);
            this.Controls.Add(this.txtBufferCapacityRequired);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSDCapacity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblLoggingName);
            this.Controls.Add(this.lblLoggingComplete);
            this.Controls.Add(this.lblLoggingCompleteTitle);
            this.Name = "LoggingCompleteControl_RCPU";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingCompleteTitle;
        private System.Windows.Forms.Label lblLoggingName;
        private System.Windows.Forms.Label lblLoggingComplete;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtSDCapacity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtBufferCapacityRequired;
        private System.Windows.Forms.Label lblBufferCapacityRequiredUnit;
        private System.Windows.Forms.Label label5;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLoggingSettingNameTextBoxRCPU txtLoggingName;
    }
}
