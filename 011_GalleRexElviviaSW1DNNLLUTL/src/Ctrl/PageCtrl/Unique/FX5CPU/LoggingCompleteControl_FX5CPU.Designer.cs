namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    partial class LoggingCompleteControl_FX5CPU
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingCompleteControl_FX5CPU));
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
            resources.ApplyResources(this.lblLoggingCompleteTitle, "lblLoggingCompleteTitle");
            this.lblLoggingCompleteTitle.Name = "lblLoggingCompleteTitle";
            // 
            // lblLoggingName
            // 
            resources.ApplyResources(this.lblLoggingName, "lblLoggingName");
            this.lblLoggingName.Name = "lblLoggingName";
            // 
            // lblLoggingComplete
            // 
            resources.ApplyResources(this.lblLoggingComplete, "lblLoggingComplete");
            this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingComplete.Name = "lblLoggingComplete";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.CadetBlue;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtSDCapacity
            // 
            resources.ApplyResources(this.txtSDCapacity, "txtSDCapacity");
            this.txtSDCapacity.BaseWndPrcFlg = false;
            this.txtSDCapacity.InputKanaFlg = false;
            this.txtSDCapacity.IntValue = 0;
            this.txtSDCapacity.IsRequired = false;
            this.txtSDCapacity.ItemName = null;
            this.txtSDCapacity.Max = 2147483647;
            this.txtSDCapacity.Min = -2147483648;
            this.txtSDCapacity.Name = "txtSDCapacity";
            this.txtSDCapacity.ReadOnly = true;
            this.txtSDCapacity.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSDCapacity.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.CadetBlue;
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtBufferCapacityRequired
            // 
            resources.ApplyResources(this.txtBufferCapacityRequired, "txtBufferCapacityRequired");
            this.txtBufferCapacityRequired.BaseWndPrcFlg = false;
            this.txtBufferCapacityRequired.InputKanaFlg = false;
            this.txtBufferCapacityRequired.IntValue = 0;
            this.txtBufferCapacityRequired.IsRequired = false;
            this.txtBufferCapacityRequired.ItemName = null;
            this.txtBufferCapacityRequired.Max = 2147483647;
            this.txtBufferCapacityRequired.Min = -2147483648;
            this.txtBufferCapacityRequired.Name = "txtBufferCapacityRequired";
            this.txtBufferCapacityRequired.ReadOnly = true;
            this.txtBufferCapacityRequired.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtBufferCapacityRequired.TabStop = false;
            // 
            // lblBufferCapacityRequiredUnit
            // 
            resources.ApplyResources(this.lblBufferCapacityRequiredUnit, "lblBufferCapacityRequiredUnit");
            this.lblBufferCapacityRequiredUnit.Name = "lblBufferCapacityRequiredUnit";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.CadetBlue;
            this.label5.Name = "label5";
            // 
            // txtLoggingName
            // 
            resources.ApplyResources(this.txtLoggingName, "txtLoggingName");
            this.txtLoggingName.InputKanaFlg = true;
            this.txtLoggingName.IsRequired = true;
            this.txtLoggingName.ItemName = "Could not create a temporary folder for drag-and-drop operations.";
            this.txtLoggingName.Name = "txtLoggingName";
            this.txtLoggingName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingName_Validating);
            // 
            // LoggingCompleteControl_FX5CPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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
            this.Name = "LoggingCompleteControl_FX5CPU";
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
        private Component.CustomIntegerTextBox txtSDCapacity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private Component.CustomIntegerTextBox txtBufferCapacityRequired;
        private System.Windows.Forms.Label lblBufferCapacityRequiredUnit;
        private System.Windows.Forms.Label label5;
        private Component.CustomLoggingSettingNameTextBoxRCPU txtLoggingName;
    }
}
