namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.M2GCPU
{
    partial class TriggerCondForm_M2GCPU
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerCondForm_M2GCPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblConditionType = new System.Windows.Forms.Label();
            this.lblConditionDataType = new System.Windows.Forms.Label();
            this.txtTriggerDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox();
            this.cmbConditionType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblTriggerTypeCondition = new System.Windows.Forms.Label();
            this.rdoTriggerTypeCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblTriggerTypeCycle = new System.Windows.Forms.Label();
            this.rdoTriggerTypeCycle = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblTriggerTypeEvent = new System.Windows.Forms.Label();
            this.rdoTriggerTypeEvent = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.cmbConditionDeviceLabel = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtSubjectData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTextBox();
            this.cmbConditionExpression = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.cmbCompDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtCompDataDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox();
            this.txtTriggerTypeEvent = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTextBox();
            this.txtTriggerTypeCycle = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblTriggerTypeCycleUnit = new System.Windows.Forms.Label();
            this.lblTriggerTypeCycleUnitMinMax = new System.Windows.Forms.Label();
            this.txtCompDataValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.txtTriggerLabelName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLabelLevelHighTextBox();
            this.txtCompDataLabelName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLabelLevelHighTextBox();
            this.cmbConditionDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblConditionType
            // 
            resources.ApplyResources(this.lblConditionType, "lblConditionType");
            this.lblConditionType.Name = "lblConditionType";
            // 
            // lblConditionDataType
            // 
            resources.ApplyResources(this.lblConditionDataType, "lblConditionDataType");
            this.lblConditionDataType.Name = "lblConditionDataType";
            // 
            // txtTriggerDeviceName
            // 
            this.txtTriggerDeviceName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtTriggerDeviceName, "txtTriggerDeviceName");
            this.txtTriggerDeviceName.InputKanaFlg = false;
            this.txtTriggerDeviceName.IsAllowLocalDevice = false;
            this.txtTriggerDeviceName.IsRequired = true;
            this.txtTriggerDeviceName.ItemName = null;
            this.txtTriggerDeviceName.Name = "txtTriggerDeviceName";
            this.txtTriggerDeviceName.StringValue = "";
            this.txtTriggerDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTriggerDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtTriggerDeviceName_Validating);
            this.txtTriggerDeviceName.Validated += new System.EventHandler(this.txtTriggerDeviceName_Validated);
            //
            // cmbConditionType
            // 
            this.cmbConditionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbConditionType, "cmbConditionType");
            this.cmbConditionType.FormattingEnabled = true;
            this.cmbConditionType.IntValue = 0;
            this.cmbConditionType.IsEscape = true;
            this.cmbConditionType.ItemName = null;
            this.cmbConditionType.Name = "cmbConditionType";
            this.cmbConditionType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTriggerTypeCondition
            // 
            resources.ApplyResources(this.lblTriggerTypeCondition, "lblTriggerTypeCondition");
            this.lblTriggerTypeCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerTypeCondition.Name = "lblTriggerTypeCondition";
            // 
            // rdoTriggerTypeCondition
            // 
            resources.ApplyResources(this.rdoTriggerTypeCondition, "rdoTriggerTypeCondition");
            this.rdoTriggerTypeCondition.BoolValue = false;
            this.rdoTriggerTypeCondition.Name = "rdoTriggerTypeCondition";
            this.rdoTriggerTypeCondition.TabStop = true;
            this.rdoTriggerTypeCondition.UseVisualStyleBackColor = true;
            this.rdoTriggerTypeCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTriggerTypeCycle
            // 
            resources.ApplyResources(this.lblTriggerTypeCycle, "lblTriggerTypeCycle");
            this.lblTriggerTypeCycle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerTypeCycle.Name = "lblTriggerTypeCycle";
            // 
            // rdoTriggerTypeCycle
            // 
            resources.ApplyResources(this.rdoTriggerTypeCycle, "rdoTriggerTypeCycle");
            this.rdoTriggerTypeCycle.BoolValue = false;
            this.rdoTriggerTypeCycle.Name = "rdoTriggerTypeCycle";
            this.rdoTriggerTypeCycle.TabStop = true;
            this.rdoTriggerTypeCycle.UseVisualStyleBackColor = true;
            this.rdoTriggerTypeCycle.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTriggerTypeEvent
            // 
            resources.ApplyResources(this.lblTriggerTypeEvent, "lblTriggerTypeEvent");
            this.lblTriggerTypeEvent.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerTypeEvent.Name = "lblTriggerTypeEvent";
            // 
            // rdoTriggerTypeEvent
            // 
            resources.ApplyResources(this.rdoTriggerTypeEvent, "rdoTriggerTypeEvent");
            this.rdoTriggerTypeEvent.BoolValue = false;
            this.rdoTriggerTypeEvent.Name = "rdoTriggerTypeEvent";
            this.rdoTriggerTypeEvent.TabStop = true;
            this.rdoTriggerTypeEvent.UseVisualStyleBackColor = true;
            this.rdoTriggerTypeEvent.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbConditionDeviceLabel
            // 
            this.cmbConditionDeviceLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbConditionDeviceLabel, "cmbConditionDeviceLabel");
            this.cmbConditionDeviceLabel.FormattingEnabled = true;
            this.cmbConditionDeviceLabel.IntValue = 0;
            this.cmbConditionDeviceLabel.IsEscape = true;
            this.cmbConditionDeviceLabel.ItemName = null;
            this.cmbConditionDeviceLabel.Name = "cmbConditionDeviceLabel";
            this.cmbConditionDeviceLabel.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSubjectData
            // 
            this.txtSubjectData.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtSubjectData, "txtSubjectData");
            this.txtSubjectData.InputKanaFlg = false;
            this.txtSubjectData.IsRequired = false;
            this.txtSubjectData.ItemName = null;
            this.txtSubjectData.Name = "txtSubjectData";
            this.txtSubjectData.ReadOnly = true;
            this.txtSubjectData.StringValue = "";
            this.txtSubjectData.TabStop = false;
            // 
            // cmbConditionExpression
            // 
            this.cmbConditionExpression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbConditionExpression, "cmbConditionExpression");
            this.cmbConditionExpression.FormattingEnabled = true;
            this.cmbConditionExpression.IntValue = 0;
            this.cmbConditionExpression.IsEscape = true;
            this.cmbConditionExpression.ItemName = null;
            this.cmbConditionExpression.Name = "cmbConditionExpression";
            this.cmbConditionExpression.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbCompDataType
            // 
            this.cmbCompDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCompDataType, "cmbCompDataType");
            this.cmbCompDataType.FormattingEnabled = true;
            this.cmbCompDataType.IntValue = 0;
            this.cmbCompDataType.IsEscape = true;
            this.cmbCompDataType.ItemName = null;
            this.cmbCompDataType.Name = "cmbCompDataType";
            this.cmbCompDataType.SelectedIndexChanged += new System.EventHandler(this.cmbCompDataType_SelectedIndexChanged);
            // 
            // txtCompDataDeviceName
            // 
            this.txtCompDataDeviceName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtCompDataDeviceName, "txtCompDataDeviceName");
            this.txtCompDataDeviceName.InputKanaFlg = false;
            this.txtCompDataDeviceName.IsAllowLocalDevice = false;
            this.txtCompDataDeviceName.IsRequired = false;
            this.txtCompDataDeviceName.ItemName = null;
            this.txtCompDataDeviceName.Name = "txtCompDataDeviceName";
            this.txtCompDataDeviceName.StringValue = "";
            this.txtCompDataDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtCompDataDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtCompDataDeviceName_Validating);
            // 
            // txtTriggerTypeEvent
            // 
            this.txtTriggerTypeEvent.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtTriggerTypeEvent, "txtTriggerTypeEvent");
            this.txtTriggerTypeEvent.InputKanaFlg = false;
            this.txtTriggerTypeEvent.IsRequired = false;
            this.txtTriggerTypeEvent.ItemName = null;
            this.txtTriggerTypeEvent.Name = "txtTriggerTypeEvent";
            this.txtTriggerTypeEvent.StringValue = "";
            this.txtTriggerTypeEvent.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTriggerTypeEvent.Validating += new System.ComponentModel.CancelEventHandler(this.txtTriggerTypeEvent_Validating);
            // 
            // txtTriggerTypeCycle
            // 
            this.txtTriggerTypeCycle.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtTriggerTypeCycle, "txtTriggerTypeCycle");
            this.txtTriggerTypeCycle.InputKanaFlg = false;
            this.txtTriggerTypeCycle.IntValue = 1;
            this.txtTriggerTypeCycle.IsRequired = false;
            this.txtTriggerTypeCycle.ItemName = null;
            this.txtTriggerTypeCycle.Max = 86400000;
            this.txtTriggerTypeCycle.Min = 1;
            this.txtTriggerTypeCycle.Name = "txtTriggerTypeCycle";
            this.txtTriggerTypeCycle.StringValue = "1";
            this.txtTriggerTypeCycle.StrNumberCheckErrMsg = "";
            this.txtTriggerTypeCycle.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTriggerTypeCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTriggerTypeCycle_KeyPress);
            this.txtTriggerTypeCycle.Validating += new System.ComponentModel.CancelEventHandler(this.txtTriggerTypeCycle_Validating);
            // 
            // lblTriggerTypeCycleUnit
            // 
            resources.ApplyResources(this.lblTriggerTypeCycleUnit, "lblTriggerTypeCycleUnit");
            this.lblTriggerTypeCycleUnit.Name = "lblTriggerTypeCycleUnit";
            // 
            // lblTriggerTypeCycleUnitMinMax
            // 
            resources.ApplyResources(this.lblTriggerTypeCycleUnitMinMax, "lblTriggerTypeCycleUnitMinMax");
            this.lblTriggerTypeCycleUnitMinMax.Name = "lblTriggerTypeCycleUnitMinMax";
            // 
            // txtCompDataValue
            // 
            this.txtCompDataValue.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtCompDataValue, "txtCompDataValue");
            this.txtCompDataValue.InputKanaFlg = false;
            this.txtCompDataValue.IsRequired = false;
            this.txtCompDataValue.ItemName = null;
            this.txtCompDataValue.Name = "txtCompDataValue";
            this.txtCompDataValue.StringValue = "";
            this.txtCompDataValue.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtCompDataValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCompDataValue_KeyPress);
            this.txtCompDataValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtCompDataValue_Validating);
            // 
            // txtTriggerLabelName
            // 
            this.txtTriggerLabelName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtTriggerLabelName, "txtTriggerLabelName");
            this.txtTriggerLabelName.InputKanaFlg = false;
            this.txtTriggerLabelName.IsRequired = false;
            this.txtTriggerLabelName.ItemName = null;
            this.txtTriggerLabelName.Name = "txtTriggerLabelName";
            this.txtTriggerLabelName.StringValue = "";
            this.txtTriggerLabelName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTriggerLabelName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LabelName_KeyDown);
            this.txtTriggerLabelName.Leave += new System.EventHandler(this.LabelName_Leave);
            this.txtTriggerLabelName.Validating += new System.ComponentModel.CancelEventHandler(this.txtTriggerLabelName_Validating);
            this.txtTriggerLabelName.Validated += new System.EventHandler(this.txtTriggerLabelName_Validated);
            // 
            // txtCompDataLabelName
            // 
            this.txtCompDataLabelName.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtCompDataLabelName, "txtCompDataLabelName");
            this.txtCompDataLabelName.InputKanaFlg = false;
            this.txtCompDataLabelName.IsRequired = false;
            this.txtCompDataLabelName.ItemName = null;
            this.txtCompDataLabelName.Name = "txtCompDataLabelName";
            this.txtCompDataLabelName.StringValue = "";
            this.txtCompDataLabelName.TextChanged += new System.EventHandler(this.txtCompDataLabelName_TextChanged);
            this.txtCompDataLabelName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LabelName_KeyDown);
            this.txtCompDataLabelName.Leave += new System.EventHandler(this.LabelName_Leave);
            this.txtCompDataLabelName.Validating += new System.ComponentModel.CancelEventHandler(this.txtCompDataLabelName_Validating);
            // 
            // cmbConditionDataType
            // 
            this.cmbConditionDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbConditionDataType, "cmbConditionDataType");
            this.cmbConditionDataType.FormattingEnabled = true;
            this.cmbConditionDataType.IntValue = 0;
            this.cmbConditionDataType.IsEscape = true;
            this.cmbConditionDataType.ItemName = null;
            this.cmbConditionDataType.Name = "cmbConditionDataType";
            this.cmbConditionDataType.SelectedIndexChanged += new System.EventHandler(this.cmbConditionDataType_SelectedIndexChanged);
            // 
            // TriggerCondForm_M2GCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmbConditionDataType);
            this.Controls.Add(this.txtCompDataLabelName);
            this.Controls.Add(this.txtTriggerLabelName);
            this.Controls.Add(this.txtCompDataValue);
            this.Controls.Add(this.lblTriggerTypeCycleUnitMinMax);
            this.Controls.Add(this.lblTriggerTypeCycleUnit);
            this.Controls.Add(this.txtTriggerTypeCycle);
            this.Controls.Add(this.txtTriggerTypeEvent);
            this.Controls.Add(this.txtCompDataDeviceName);
            this.Controls.Add(this.cmbCompDataType);
            this.Controls.Add(this.cmbConditionExpression);
            this.Controls.Add(this.txtSubjectData);
            this.Controls.Add(this.cmbConditionDeviceLabel);
            this.Controls.Add(this.lblTriggerTypeEvent);
            this.Controls.Add(this.rdoTriggerTypeEvent);
            this.Controls.Add(this.lblTriggerTypeCycle);
            this.Controls.Add(this.rdoTriggerTypeCycle);
            this.Controls.Add(this.lblTriggerTypeCondition);
            this.Controls.Add(this.rdoTriggerTypeCondition);
            this.Controls.Add(this.cmbConditionType);
            this.Controls.Add(this.txtTriggerDeviceName);
            this.Controls.Add(this.lblConditionDataType);
            this.Controls.Add(this.lblConditionType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TriggerCondForm_M2GCPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TriggerCondForm_M2GCPU_FormClosing);
            this.Load += new System.EventHandler(this.TriggerCondForm_M2GCPU_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TriggerCondForm_M2GCPU_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblConditionType;
        private System.Windows.Forms.Label lblConditionDataType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox txtTriggerDeviceName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbConditionType;
        private System.Windows.Forms.Label lblTriggerTypeCondition;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoTriggerTypeCondition;
        private System.Windows.Forms.Label lblTriggerTypeCycle;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoTriggerTypeCycle;
        private System.Windows.Forms.Label lblTriggerTypeEvent;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoTriggerTypeEvent;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbConditionDeviceLabel;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTextBox txtSubjectData;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbConditionExpression;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbCompDataType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelHighTextBox txtCompDataDeviceName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTextBox txtTriggerTypeEvent;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtTriggerTypeCycle;
        private System.Windows.Forms.Label lblTriggerTypeCycleUnit;
        private System.Windows.Forms.Label lblTriggerTypeCycleUnitMinMax;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtCompDataValue;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLabelLevelHighTextBox txtTriggerLabelName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomLabelLevelHighTextBox txtCompDataLabelName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbConditionDataType;
    }
}
