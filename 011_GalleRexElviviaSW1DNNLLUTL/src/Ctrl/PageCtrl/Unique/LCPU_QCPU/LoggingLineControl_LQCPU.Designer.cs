namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    partial class LoggingLineControl_LQCPU
    {
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingLineControl_LQCPU));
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
            this.lblLoggingLineTitle.AccessibleDescription = null;
            this.lblLoggingLineTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingLineTitle, "lblLoggingLineTitle");
            this.lblLoggingLineTitle.Name = "lblLoggingLineTitle";
            // 
            // lbltTotalRecord
            // 
            this.lbltTotalRecord.AccessibleDescription = null;
            this.lbltTotalRecord.AccessibleName = null;
            resources.ApplyResources(this.lbltTotalRecord, "lbltTotalRecord");
            this.lbltTotalRecord.Name = "lbltTotalRecord";
            // 
            // lblBeforeTriggerRecord
            // 
            this.lblBeforeTriggerRecord.AccessibleDescription = null;
            this.lblBeforeTriggerRecord.AccessibleName = null;
            resources.ApplyResources(this.lblBeforeTriggerRecord, "lblBeforeTriggerRecord");
            this.lblBeforeTriggerRecord.Name = "lblBeforeTriggerRecord";
            // 
            // lblAfterTriggerRecord
            // 
            this.lblAfterTriggerRecord.AccessibleDescription = null;
            this.lblAfterTriggerRecord.AccessibleName = null;
            resources.ApplyResources(this.lblAfterTriggerRecord, "lblAfterTriggerRecord");
            this.lblAfterTriggerRecord.Name = "lblAfterTriggerRecord";
            // 
            // lbltTotalRecordUnit
            // 
            this.lbltTotalRecordUnit.AccessibleDescription = null;
            this.lbltTotalRecordUnit.AccessibleName = null;
            resources.ApplyResources(this.lbltTotalRecordUnit, "lbltTotalRecordUnit");
            this.lbltTotalRecordUnit.Name = "lbltTotalRecordUnit";
            // 
            // lblBeforeTriggerRecordUnit
            // 
            this.lblBeforeTriggerRecordUnit.AccessibleDescription = null;
            this.lblBeforeTriggerRecordUnit.AccessibleName = null;
            resources.ApplyResources(this.lblBeforeTriggerRecordUnit, "lblBeforeTriggerRecordUnit");
            this.lblBeforeTriggerRecordUnit.Name = "lblBeforeTriggerRecordUnit";
            // 
            // lblAfterTriggerRecordUnit
            // 
            this.lblAfterTriggerRecordUnit.AccessibleDescription = null;
            this.lblAfterTriggerRecordUnit.AccessibleName = null;
            resources.ApplyResources(this.lblAfterTriggerRecordUnit, "lblAfterTriggerRecordUnit");
            this.lblAfterTriggerRecordUnit.Name = "lblAfterTriggerRecordUnit";
            // 
            // txtTotalRecordValue
            // 
            this.txtTotalRecordValue.AccessibleDescription = null;
            this.txtTotalRecordValue.AccessibleName = null;
            resources.ApplyResources(this.txtTotalRecordValue, "txtTotalRecordValue");
            this.txtTotalRecordValue.BackgroundImage = null;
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
            this.txtTotalRecordValue.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CodePageCheckMessage;
            this.txtTotalRecordValue.TabStop = false;
            // 
            // txtBeforeTriggerRecordValue
            // 
            this.txtBeforeTriggerRecordValue.AccessibleDescription = null;
            this.txtBeforeTriggerRecordValue.AccessibleName = null;
            resources.ApplyResources(this.txtBeforeTriggerRecordValue, "txtBeforeTriggerRecordValue");
            this.txtBeforeTriggerRecordValue.BackgroundImage = null;
            this.txtBeforeTriggerRecordValue.BaseWndPrcFlg = false;
            this.txtBeforeTriggerRecordValue.InputKanaFlg = false;
            this.txtBeforeTriggerRecordValue.IntValue = 0;
            this.txtBeforeTriggerRecordValue.IsRequired = true;
            this.txtBeforeTriggerRecordValue.ItemName = null;
            this.txtBeforeTriggerRecordValue.Max = 999999;
            this.txtBeforeTriggerRecordValue.Min = 0;
            this.txtBeforeTriggerRecordValue.Name = "txtBeforeTriggerRecordValue";
            this.txtBeforeTriggerRecordValue.StringValue = "";
            this.txtBeforeTriggerRecordValue.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CodePageCheckMessage;
            this.txtBeforeTriggerRecordValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtBeforeTriggerRecordValue.Validated += new System.EventHandler(this.ControlValidated);
            this.txtBeforeTriggerRecordValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtBeforeTriggerRecordValue_Validating);
            // 
            // txtAfterTriggerRecordValue
            // 
            this.txtAfterTriggerRecordValue.AccessibleDescription = null;
            this.txtAfterTriggerRecordValue.AccessibleName = null;
            resources.ApplyResources(this.txtAfterTriggerRecordValue, "txtAfterTriggerRecordValue");
            this.txtAfterTriggerRecordValue.BackgroundImage = null;
            this.txtAfterTriggerRecordValue.BaseWndPrcFlg = false;
            this.txtAfterTriggerRecordValue.InputKanaFlg = false;
            this.txtAfterTriggerRecordValue.IntValue = 0;
            this.txtAfterTriggerRecordValue.IsRequired = true;
            this.txtAfterTriggerRecordValue.ItemName = null;
            this.txtAfterTriggerRecordValue.Max = 1000000;
            this.txtAfterTriggerRecordValue.Min = 1;
            this.txtAfterTriggerRecordValue.Name = "txtAfterTriggerRecordValue";
            this.txtAfterTriggerRecordValue.StringValue = "";
            this.txtAfterTriggerRecordValue.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CodePageCheckMessage;
            this.txtAfterTriggerRecordValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtAfterTriggerRecordValue.Validated += new System.EventHandler(this.ControlValidated);
            this.txtAfterTriggerRecordValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtAfterTriggerRecordValue_Validating);
            // 
            // LoggingLineControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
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
            this.Name = "LoggingLineControl_LQCPU";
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
