using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>
    /// LoggingInterval設定コントロールクラス
    /// </summary>
    partial class LoggingIntervalControl_FX5CPU
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingIntervalControl_FX5CPU));
            this.lblLoggingIntervalDescription = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeTime = new System.Windows.Forms.Label();
            this.txtLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.cmbLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.rdoLoggingIntervalTypeAlways = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeDetail = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDetailDeviceDataType = new System.Windows.Forms.Label();
            this.cmbDetailDeviceDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblLoggingIntervalTypeDetail = new System.Windows.Forms.Label();
            this.txtDetailDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.lblDetailDeviceConditionValue = new System.Windows.Forms.Label();
            this.cmbDetailDeviceRadix = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtDetailDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataTextBox();
            this.cmbDetailDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblDetailDeviceRadix = new System.Windows.Forms.Label();
            this.lblDetailDeviceCondition = new System.Windows.Forms.Label();
            this.lblDetailDeviceName = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingIntervalDescription
            // 
            this.lblLoggingIntervalDescription.AccessibleDescription = null;
            this.lblLoggingIntervalDescription.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalDescription, "lblLoggingIntervalDescription");
            this.lblLoggingIntervalDescription.Name = "lblLoggingIntervalDescription";
            // 
            // lblLoggingIntervalTypeAlways
            // 
            this.lblLoggingIntervalTypeAlways.AccessibleDescription = null;
            this.lblLoggingIntervalTypeAlways.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalTypeAlways, "lblLoggingIntervalTypeAlways");
            this.lblLoggingIntervalTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeAlways.Name = "lblLoggingIntervalTypeAlways";
            // 
            // lblLoggingIntervalTypeTime
            // 
            this.lblLoggingIntervalTypeTime.AccessibleDescription = null;
            this.lblLoggingIntervalTypeTime.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalTypeTime, "lblLoggingIntervalTypeTime");
            this.lblLoggingIntervalTypeTime.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeTime.Name = "lblLoggingIntervalTypeTime";
            // 
            // txtLoggingIntervalTypeTime
            // 
            this.txtLoggingIntervalTypeTime.AccessibleDescription = null;
            this.txtLoggingIntervalTypeTime.AccessibleName = null;
            resources.ApplyResources(this.txtLoggingIntervalTypeTime, "txtLoggingIntervalTypeTime");
            this.txtLoggingIntervalTypeTime.BackgroundImage = null;
            this.txtLoggingIntervalTypeTime.BaseWndPrcFlg = false;
            this.txtLoggingIntervalTypeTime.InputKanaFlg = false;
            this.txtLoggingIntervalTypeTime.IntValue = 1;
            this.txtLoggingIntervalTypeTime.IsRequired = true;
            this.txtLoggingIntervalTypeTime.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingIntervalTypeTime.Max = 86400000;
            this.txtLoggingIntervalTypeTime.Min = -9999999;
            this.txtLoggingIntervalTypeTime.Name = "txtLoggingIntervalTypeTime";
            this.txtLoggingIntervalTypeTime.StringValue = "1";
            this.txtLoggingIntervalTypeTime.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingIntervalTypeTime.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingIntervalTypeTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingIntervalTypeTime_Validating);
            // 
            // cmbLoggingIntervalTypeTime
            // 
            this.cmbLoggingIntervalTypeTime.AccessibleDescription = null;
            this.cmbLoggingIntervalTypeTime.AccessibleName = null;
            resources.ApplyResources(this.cmbLoggingIntervalTypeTime, "cmbLoggingIntervalTypeTime");
            this.cmbLoggingIntervalTypeTime.BackgroundImage = null;
            this.cmbLoggingIntervalTypeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoggingIntervalTypeTime.FormattingEnabled = true;
            this.cmbLoggingIntervalTypeTime.IntValue = 0;
            this.cmbLoggingIntervalTypeTime.ItemName = null;
            this.cmbLoggingIntervalTypeTime.Name = "cmbLoggingIntervalTypeTime";
            this.cmbLoggingIntervalTypeTime.SelectedIndexChanged += new System.EventHandler(this.cmbLoggingIntervalTypeTime_SelectedIndexChanged);
            // 
            // rdoLoggingIntervalTypeAlways
            // 
            this.rdoLoggingIntervalTypeAlways.AccessibleDescription = null;
            this.rdoLoggingIntervalTypeAlways.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingIntervalTypeAlways, "rdoLoggingIntervalTypeAlways");
            this.rdoLoggingIntervalTypeAlways.BackgroundImage = null;
            this.rdoLoggingIntervalTypeAlways.BoolValue = false;
            this.rdoLoggingIntervalTypeAlways.Name = "rdoLoggingIntervalTypeAlways";
            this.rdoLoggingIntervalTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeAlways.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeAlways_CheckedChanged);
            // 
            // rdoLoggingIntervalTypeTime
            // 
            this.rdoLoggingIntervalTypeTime.AccessibleDescription = null;
            this.rdoLoggingIntervalTypeTime.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingIntervalTypeTime, "rdoLoggingIntervalTypeTime");
            this.rdoLoggingIntervalTypeTime.BackgroundImage = null;
            this.rdoLoggingIntervalTypeTime.BoolValue = false;
            this.rdoLoggingIntervalTypeTime.Name = "rdoLoggingIntervalTypeTime";
            this.rdoLoggingIntervalTypeTime.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeTime.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeTime_CheckedChanged);
            // 
            // rdoLoggingIntervalTypeDetail
            // 
            this.rdoLoggingIntervalTypeDetail.AccessibleDescription = null;
            this.rdoLoggingIntervalTypeDetail.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingIntervalTypeDetail, "rdoLoggingIntervalTypeDetail");
            this.rdoLoggingIntervalTypeDetail.BackgroundImage = null;
            this.rdoLoggingIntervalTypeDetail.BoolValue = false;
            this.rdoLoggingIntervalTypeDetail.Name = "rdoLoggingIntervalTypeDetail";
            this.rdoLoggingIntervalTypeDetail.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeDetail.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeDetail_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.lblDetailDeviceDataType);
            this.groupBox1.Controls.Add(this.cmbDetailDeviceDataType);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeDetail);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeDetail);
            this.groupBox1.Controls.Add(this.txtDetailDeviceCondition);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.lblDetailDeviceConditionValue);
            this.groupBox1.Controls.Add(this.cmbDetailDeviceRadix);
            this.groupBox1.Controls.Add(this.txtDetailDeviceName);
            this.groupBox1.Controls.Add(this.cmbDetailDeviceCondition);
            this.groupBox1.Controls.Add(this.lblDetailDeviceRadix);
            this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeAlways);
            this.groupBox1.Controls.Add(this.cmbLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.txtLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.lblDetailDeviceCondition);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeTime);
            this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeAlways);
            this.groupBox1.Controls.Add(this.lblDetailDeviceName);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblDetailDeviceDataType
            // 
            this.lblDetailDeviceDataType.AccessibleDescription = null;
            this.lblDetailDeviceDataType.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceDataType, "lblDetailDeviceDataType");
            this.lblDetailDeviceDataType.Name = "lblDetailDeviceDataType";
            // 
            // cmbDetailDeviceDataType
            // 
            this.cmbDetailDeviceDataType.AccessibleDescription = null;
            this.cmbDetailDeviceDataType.AccessibleName = null;
            resources.ApplyResources(this.cmbDetailDeviceDataType, "cmbDetailDeviceDataType");
            this.cmbDetailDeviceDataType.BackgroundImage = null;
            this.cmbDetailDeviceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceDataType.FormattingEnabled = true;
            this.cmbDetailDeviceDataType.IntValue = 0;
            this.cmbDetailDeviceDataType.ItemName = null;
            this.cmbDetailDeviceDataType.Name = "cmbDetailDeviceDataType";
            this.cmbDetailDeviceDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingIntervalTypeDetail
            // 
            this.lblLoggingIntervalTypeDetail.AccessibleDescription = null;
            this.lblLoggingIntervalTypeDetail.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingIntervalTypeDetail, "lblLoggingIntervalTypeDetail");
            this.lblLoggingIntervalTypeDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeDetail.Name = "lblLoggingIntervalTypeDetail";
            // 
            // txtDetailDeviceCondition
            // 
            this.txtDetailDeviceCondition.AccessibleDescription = null;
            this.txtDetailDeviceCondition.AccessibleName = null;
            resources.ApplyResources(this.txtDetailDeviceCondition, "txtDetailDeviceCondition");
            this.txtDetailDeviceCondition.BackgroundImage = null;
            this.txtDetailDeviceCondition.BaseWndPrcFlg = false;
            this.txtDetailDeviceCondition.InputKanaFlg = false;
            this.txtDetailDeviceCondition.IsRequired = true;
            this.txtDetailDeviceCondition.ItemName = null;
            this.txtDetailDeviceCondition.Name = "txtDetailDeviceCondition";
            this.txtDetailDeviceCondition.StringValue = "";
            this.txtDetailDeviceCondition.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailDeviceCondition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDetailDeviceCondition_KeyPress);
            this.txtDetailDeviceCondition.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceCondition_Validating);
            // 
            // lblDetailDeviceConditionValue
            // 
            this.lblDetailDeviceConditionValue.AccessibleDescription = null;
            this.lblDetailDeviceConditionValue.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceConditionValue, "lblDetailDeviceConditionValue");
            this.lblDetailDeviceConditionValue.Name = "lblDetailDeviceConditionValue";
            // 
            // cmbDetailDeviceRadix
            // 
            this.cmbDetailDeviceRadix.AccessibleDescription = null;
            this.cmbDetailDeviceRadix.AccessibleName = null;
            resources.ApplyResources(this.cmbDetailDeviceRadix, "cmbDetailDeviceRadix");
            this.cmbDetailDeviceRadix.BackgroundImage = null;
            this.cmbDetailDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceRadix.FormattingEnabled = true;
            this.cmbDetailDeviceRadix.IntValue = 0;
            this.cmbDetailDeviceRadix.ItemName = null;
            this.cmbDetailDeviceRadix.Name = "cmbDetailDeviceRadix";
            this.cmbDetailDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbDetailDeviceRadix_SelectedIndexChanged);
            // 
            // txtDetailDeviceName
            // 
            this.txtDetailDeviceName.AccessibleDescription = null;
            this.txtDetailDeviceName.AccessibleName = null;
            resources.ApplyResources(this.txtDetailDeviceName, "txtDetailDeviceName");
            this.txtDetailDeviceName.BackgroundImage = null;
            this.txtDetailDeviceName.BaseWndPrcFlg = false;
            this.txtDetailDeviceName.InputKanaFlg = false;
            this.txtDetailDeviceName.IsRequired = true;
            this.txtDetailDeviceName.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtDetailDeviceName.Name = "txtDetailDeviceName";
            this.txtDetailDeviceName.StringValue = "";
            this.txtDetailDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDetailDeviceName.Validated += new System.EventHandler(this.txtDetailDeviceName_Validated);
            this.txtDetailDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceName_Validating);
            // 
            // cmbDetailDeviceCondition
            // 
            this.cmbDetailDeviceCondition.AccessibleDescription = null;
            this.cmbDetailDeviceCondition.AccessibleName = null;
            resources.ApplyResources(this.cmbDetailDeviceCondition, "cmbDetailDeviceCondition");
            this.cmbDetailDeviceCondition.BackgroundImage = null;
            this.cmbDetailDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailDeviceCondition.FormattingEnabled = true;
            this.cmbDetailDeviceCondition.IntValue = 0;
            this.cmbDetailDeviceCondition.ItemName = null;
            this.cmbDetailDeviceCondition.Name = "cmbDetailDeviceCondition";
            this.cmbDetailDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDetailDeviceRadix
            // 
            this.lblDetailDeviceRadix.AccessibleDescription = null;
            this.lblDetailDeviceRadix.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceRadix, "lblDetailDeviceRadix");
            this.lblDetailDeviceRadix.Name = "lblDetailDeviceRadix";
            // 
            // lblDetailDeviceCondition
            // 
            this.lblDetailDeviceCondition.AccessibleDescription = null;
            this.lblDetailDeviceCondition.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceCondition, "lblDetailDeviceCondition");
            this.lblDetailDeviceCondition.Name = "lblDetailDeviceCondition";
            // 
            // lblDetailDeviceName
            // 
            this.lblDetailDeviceName.AccessibleDescription = null;
            this.lblDetailDeviceName.AccessibleName = null;
            resources.ApplyResources(this.lblDetailDeviceName, "lblDetailDeviceName");
            this.lblDetailDeviceName.Name = "lblDetailDeviceName";
            // 
            // LoggingIntervalControl_FX5CPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingIntervalDescription);
            this.Name = "LoggingIntervalControl_FX5CPU";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingIntervalDescription;
        private System.Windows.Forms.Label lblLoggingIntervalTypeAlways;
        private System.Windows.Forms.Label lblLoggingIntervalTypeTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtLoggingIntervalTypeTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbLoggingIntervalTypeTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeAlways;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingIntervalTypeDetail;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLoggingIntervalTypeDetail;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDetailDeviceDataType;
        private System.Windows.Forms.Label lblDetailDeviceDataType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtDetailDeviceCondition;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataTextBox txtDetailDeviceName;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDetailDeviceRadix;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbDetailDeviceCondition;
        private System.Windows.Forms.Label lblDetailDeviceConditionValue;
        private System.Windows.Forms.Label lblDetailDeviceRadix;
        private System.Windows.Forms.Label lblDetailDeviceCondition;
        private System.Windows.Forms.Label lblDetailDeviceName;

        #region フィールド

        /// <summary>
        /// 条件式にデバイス名が設定されているかのマーク
        /// </summary>
        private bool isValidDeviceName;

        /// <summary>
        /// 繰り返し時間のバックアップ
        /// </summary>
        private int IntervalTimeValueBackup;

        /// <summary>
        /// 時間単位区分のバックアップ
        /// </summary>
        private int IntervalTimeTypeBackup;

        /// <summary>
        /// 進数のバックアップ
        /// </summary>
        private int DeviceRadixBackup;

        /// <summary>
        /// ビットデバイス比較条件のバックアップ
        /// </summary>
        private int DetailBitDeviceConditionBackup;

        /// <summary>
        /// ワードデバイス比較条件のバックアップ
        /// </summary>
        private int DetailWordDeviceConditionBackup;

        /// <summary>
        /// 計算式のデータ型のバックアップ
        /// </summary>
        private int DetailWordDataTypeBackup;

        /// <summary>
        /// 時間単位区分
        /// </summary>
        private enum TimeUnitType : sbyte
        {
            /// <summary>
            /// 秒
            /// </summary>
            Second = 1,

            /// <summary>
            /// ミリ秒
            /// </summary>
            MilliSecond = 2,
        }

        /// <summary>
        /// 比較条件のバックアップ
        /// </summary>
        private string DeviceConditionBackup = "";

        /// <summary>
        /// デバイス名のバックアップ
        /// </summary>
        private string DeviceNameBackup = "";

        /// <summary>
        /// データ型リスト作成時のデバイス名のバックアップ
        /// </summary>
        private string devBk = string.Empty;

        #endregion
    }
}
