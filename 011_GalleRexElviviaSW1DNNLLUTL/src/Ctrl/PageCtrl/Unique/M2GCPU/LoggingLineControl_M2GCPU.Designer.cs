namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// [機 能 概 要]  ロギングライン設定部品クラス
    /// </summary>
    partial class LoggingLineControl_M2GCPU
    {
        // 0以上
        public const int BEFORE_RECORD_MIN_COUNT = 0;
        // 1以上
        public const int AFTER_RECORD_MIN_COUNT = 1;
        // 1以上
        public const int TOTAL_RECORD_MIN_COUNT = 1;

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.Label lblBeforeTriggerRecordUnitMinMax;
        private System.Windows.Forms.Label lblAfterTriggerRecordUnitMinMax;
        private System.Windows.Forms.Label lblTotalRecordUnitMinMax;

        // SDカード
        public const int SD_MEMORY_BEFORE_RECORD_MAX_COUNT = 999999;
        public const int SD_MEMORY_AFTER_RECORD_MAX_COUNT = 1000000;
        public const int SD_MEMORY_TOTAL_RECORD_MAX_COUNT = 1000000;
        // ファンクションメモリ
        public const int FUNCTION_MEMORY_BEFORE_RECORD_MAX_COUNT = 49999;
        public const int FUNCTION_MEMORY_AFTER_RECORD_MAX_COUNT = 50000;
        public const int FUNCTION_MEMORY_TOTAL_RECORD_MAX_COUNT = 50000;

        private const ushort CLASS_CODE = 0x500;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingLineControl_M2GCPU));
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
            this.lblBeforeTriggerRecordUnitMinMax = new System.Windows.Forms.Label();
            this.lblAfterTriggerRecordUnitMinMax = new System.Windows.Forms.Label();
            this.lblTotalRecordUnitMinMax = new System.Windows.Forms.Label();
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
            resources.ApplyResources(this.txtTotalRecordValue, "txtTotalRecordValue");
            this.txtTotalRecordValue.BaseWndPrcFlg = false;
            this.txtTotalRecordValue.InputKanaFlg = false;
            this.txtTotalRecordValue.IntValue = 1;
            this.txtTotalRecordValue.IsRequired = false;
            this.txtTotalRecordValue.ItemName = null;
            this.txtTotalRecordValue.Max = 1000000;
            this.txtTotalRecordValue.Min = 1;
            this.txtTotalRecordValue.Name = "txtTotalRecordValue";
            this.txtTotalRecordValue.ReadOnly = true;
            this.txtTotalRecordValue.StringValue = "1";
            this.txtTotalRecordValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.InputInvalidTextReserveErrorMessage;
            this.txtTotalRecordValue.TabStop = false;
            // 
            // txtBeforeTriggerRecordValue
            // 
            resources.ApplyResources(this.txtBeforeTriggerRecordValue, "txtBeforeTriggerRecordValue");
            this.txtBeforeTriggerRecordValue.BaseWndPrcFlg = false;
            this.txtBeforeTriggerRecordValue.InputKanaFlg = false;
            this.txtBeforeTriggerRecordValue.IntValue = 0;
            this.txtBeforeTriggerRecordValue.IsRequired = true;
            this.txtBeforeTriggerRecordValue.ItemName = null;
            this.txtBeforeTriggerRecordValue.Max = 999999;
            this.txtBeforeTriggerRecordValue.Min = 0;
            this.txtBeforeTriggerRecordValue.Name = "txtBeforeTriggerRecordValue";
            this.txtBeforeTriggerRecordValue.StringValue = "";
            this.txtBeforeTriggerRecordValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.InputInvalidTextReserveErrorMessage;
            this.txtBeforeTriggerRecordValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtBeforeTriggerRecordValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtBeforeTriggerRecordValue_Validating);
            this.txtBeforeTriggerRecordValue.Validated += new System.EventHandler(this.ControlValidated);
            // 
            // txtAfterTriggerRecordValue
            // 
            resources.ApplyResources(this.txtAfterTriggerRecordValue, "txtAfterTriggerRecordValue");
            this.txtAfterTriggerRecordValue.BaseWndPrcFlg = false;
            this.txtAfterTriggerRecordValue.InputKanaFlg = false;
            this.txtAfterTriggerRecordValue.IntValue = 0;
            this.txtAfterTriggerRecordValue.IsRequired = true;
            this.txtAfterTriggerRecordValue.ItemName = null;
            this.txtAfterTriggerRecordValue.Max = 1000000;
            this.txtAfterTriggerRecordValue.Min = 1;
            this.txtAfterTriggerRecordValue.Name = "txtAfterTriggerRecordValue";
            this.txtAfterTriggerRecordValue.StringValue = "";
            this.txtAfterTriggerRecordValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.InputInvalidTextReserveErrorMessage;
            this.txtAfterTriggerRecordValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtAfterTriggerRecordValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtAfterTriggerRecordValue_Validating);
            this.txtAfterTriggerRecordValue.Validated += new System.EventHandler(this.ControlValidated);
            // 
            // lblBeforeTriggerRecordUnitMinMax
            // 
            resources.ApplyResources(this.lblBeforeTriggerRecordUnitMinMax, "lblBeforeTriggerRecordUnitMinMax");
            this.lblBeforeTriggerRecordUnitMinMax.Name = "lblBeforeTriggerRecordUnitMinMax";
            // 
            // lblAfterTriggerRecordUnitMinMax
            // 
            resources.ApplyResources(this.lblAfterTriggerRecordUnitMinMax, "lblAfterTriggerRecordUnitMinMax");
            this.lblAfterTriggerRecordUnitMinMax.Name = "lblAfterTriggerRecordUnitMinMax";
            // 
            // lblTotalRecordUnitMinMax
            // 
            resources.ApplyResources(this.lblTotalRecordUnitMinMax, "lblTotalRecordUnitMinMax");
            this.lblTotalRecordUnitMinMax.Name = "lblTotalRecordUnitMinMax";
            // 
            // LoggingLineControl_M2GCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtAfterTriggerRecordValue);
            this.Controls.Add(this.txtBeforeTriggerRecordValue);
            this.Controls.Add(this.txtTotalRecordValue);
            this.Controls.Add(this.lblLoggingLineTitle);
            this.Controls.Add(this.lblAfterTriggerRecordUnitMinMax);
            this.Controls.Add(this.lblAfterTriggerRecordUnit);
            this.Controls.Add(this.lblAfterTriggerRecord);
            this.Controls.Add(this.lblBeforeTriggerRecordUnitMinMax);
            this.Controls.Add(this.lblBeforeTriggerRecordUnit);
            this.Controls.Add(this.lblBeforeTriggerRecord);
            this.Controls.Add(this.lblTotalRecordUnitMinMax);
            this.Controls.Add(this.lbltTotalRecordUnit);
            this.Controls.Add(this.lbltTotalRecord);
            this.Name = "LoggingLineControl_M2GCPU";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
