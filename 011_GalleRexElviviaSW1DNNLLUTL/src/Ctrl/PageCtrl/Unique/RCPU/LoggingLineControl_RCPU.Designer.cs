namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    partial class LoggingLineControl_RCPU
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingLineControl_RCPU));
            this.lblLoggingLineTitle = new System.Windows.Forms.Label();
            this.lbltTotalRecord = new System.Windows.Forms.Label();
            this.lblBeforeTriggerRecord = new System.Windows.Forms.Label();
            this.lblAfterTriggerRecord = new System.Windows.Forms.Label();
            this.lbltTotalRecordUnit = new System.Windows.Forms.Label();
            this.lblBeforeTriggerRecordUnit = new System.Windows.Forms.Label();
            this.lblAfterTriggerRecordUnit = new System.Windows.Forms.Label();
            this.txtTotalRecordValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.txtBeforeTriggerRecordValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.txtAfterTriggerRecordValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.SuspendLayout();
            // 
            // lblLoggingLineTitle
            // 
            resources.ApplyResources(this.lblLoggingLineTitle, "lblLoggingLineTitle");
            this.lblLoggingLineTitle.Name = "lblLoggingLineTitle";
            // 
            // lbltTotalRecord
            // 
            resources.ApplyResources(this.lbltTotalRecord, "lbltTotalRecord");
            this.lbltTotalRecord.Name = "lbltTotalRecord";
            // 
            // lblBeforeTriggerRecord
            // 
            resources.ApplyResources(this.lblBeforeTriggerRecord, "lblBeforeTriggerRecord");
            this.lblBeforeTriggerRecord.Name = "lblBeforeTriggerRecord";
            // 
            // lblAfterTriggerRecord
            // 
            resources.ApplyResources(this.lblAfterTriggerRecord, "lblAfterTriggerRecord");
            this.lblAfterTriggerRecord.Name = "lblAfterTriggerRecord";
            // 
            // lbltTotalRecordUnit
            // 
            resources.ApplyResources(this.lbltTotalRecordUnit, "lbltTotalRecordUnit");
            this.lbltTotalRecordUnit.Name = "lbltTotalRecordUnit";
            // 
            // lblBeforeTriggerRecordUnit
            // 
            resources.ApplyResources(this.lblBeforeTriggerRecordUnit, "lblBeforeTriggerRecordUnit");
            this.lblBeforeTriggerRecordUnit.Name = "lblBeforeTriggerRecordUnit";
            // 
            // lblAfterTriggerRecordUnit
            // 
            resources.ApplyResources(this.lblAfterTriggerRecordUnit, "lblAfterTriggerRecordUnit");
            this.lblAfterTriggerRecordUnit.Name = "lblAfterTriggerRecordUnit";
            // 
            // txtTotalRecordValue
            // 
            this.txtTotalRecordValue.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtTotalRecordValue, "txtTotalRecordValue");
            this.txtTotalRecordValue.InputKanaFlg = false;
            this.txtTotalRecordValue.IntValue = 1;
            this.txtTotalRecordValue.IsRequired = false;
            this.txtTotalRecordValue.ItemName = null;
            this.txtTotalRecordValue.Max = 100000;
            this.txtTotalRecordValue.Min = 1;
            this.txtTotalRecordValue.Name = "txtTotalRecordValue";
            this.txtTotalRecordValue.ReadOnly = true;
            this.txtTotalRecordValue.StringValue = "1";
            this.txtTotalRecordValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.InputInvalidTextReserveErrorMessage;
            this.txtTotalRecordValue.TabStop = false;
            // 
            // txtBeforeTriggerRecordValue
            // 
            this.txtBeforeTriggerRecordValue.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtBeforeTriggerRecordValue, "txtBeforeTriggerRecordValue");
            this.txtBeforeTriggerRecordValue.InputKanaFlg = false;
            this.txtBeforeTriggerRecordValue.IntValue = 0;
            this.txtBeforeTriggerRecordValue.IsRequired = true;
            this.txtBeforeTriggerRecordValue.ItemName = null;
            this.txtBeforeTriggerRecordValue.Max = 99999;
            this.txtBeforeTriggerRecordValue.Min = 0;
            this.txtBeforeTriggerRecordValue.Name = "txtBeforeTriggerRecordValue";
            this.txtBeforeTriggerRecordValue.StringValue = "";
            this.txtBeforeTriggerRecordValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.InputInvalidTextReserveErrorMessage;
            this.txtBeforeTriggerRecordValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtBeforeTriggerRecordValue.Validated += new System.EventHandler(this.ControlValidated);
            this.txtBeforeTriggerRecordValue.Validating += new System.ComponentModel.CancelEventHandler(this.RecordValue_Validating);
            // 
            // txtAfterTriggerRecordValue
            // 
            this.txtAfterTriggerRecordValue.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtAfterTriggerRecordValue, "txtAfterTriggerRecordValue");
            this.txtAfterTriggerRecordValue.InputKanaFlg = false;
            this.txtAfterTriggerRecordValue.IntValue = 0;
            this.txtAfterTriggerRecordValue.IsRequired = true;
            this.txtAfterTriggerRecordValue.ItemName = null;
            this.txtAfterTriggerRecordValue.Max = 100000;
            this.txtAfterTriggerRecordValue.Min = 1;
            this.txtAfterTriggerRecordValue.Name = "txtAfterTriggerRecordValue";
            this.txtAfterTriggerRecordValue.StringValue = "";
            this.txtAfterTriggerRecordValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.InputInvalidTextReserveErrorMessage;
            this.txtAfterTriggerRecordValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtAfterTriggerRecordValue.Validated += new System.EventHandler(this.ControlValidated);
            this.txtAfterTriggerRecordValue.Validating += new System.ComponentModel.CancelEventHandler(this.RecordValue_Validating);
            // 
            // LoggingLineControl_RCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtAfterTriggerRecordValue);
            this.Controls.Add(this.txtBeforeTriggerRecordValue);
            this.Controls.Add(this.txtTotalRecordValue);
            this.Controls.Add(this.lblLoggingLineTitle);
            this.Controls.Add(this.lblAfterTriggerRecordUnit);
            this.Controls.Add(this.lblAfterTriggerRecord);
            this.Controls.Add(this.lblBeforeTriggerRecordUnit);
            this.Controls.Add(this.lblBeforeTriggerRecord);
            this.Controls.Add(this.lbltTotalRecordUnit);
            this.Controls.Add(this.lbltTotalRecord);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingLineControl_RCPU";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingLineTitle;
        private System.Windows.Forms.Label lbltTotalRecord;
        private System.Windows.Forms.Label lblBeforeTriggerRecord;
        private System.Windows.Forms.Label lblAfterTriggerRecord;
        private System.Windows.Forms.Label lbltTotalRecordUnit;
        private System.Windows.Forms.Label lblBeforeTriggerRecordUnit;
        private System.Windows.Forms.Label lblAfterTriggerRecordUnit;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtTotalRecordValue;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtBeforeTriggerRecordValue;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtAfterTriggerRecordValue;
    }
}
