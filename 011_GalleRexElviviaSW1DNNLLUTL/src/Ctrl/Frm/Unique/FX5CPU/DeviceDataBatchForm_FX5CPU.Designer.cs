namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    partial class DeviceDataBatchForm_FX5CPU
    {
        private const int TOTAL_INIT_VALUE = 2;         // 記録装置データ点数連続ボタンの初期値(TOTAL)
        private const int INTERVAL_INIT_VALUE = 1;      // 記録装置データ点数連続ボタンの初期値(INTERVAL)

        private const int INTERVAL_MIN_RCPU = 1;        // 記録装置データ点数連続ボタンの最小値(RCPU)
        private const int INTERVAL_MAX_RCPU = 262142;   // 記録装置データ点数連続ボタンの最大値(RCPU)

        private const bool ATTACH_INIT_VALUE = false;   // 記録装置データ点数連続ボタンの初期値(ATTACH)

        #region RCPU
        /// <summary>
        /// Windows フォーム デザイナで必要です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataBatchForm_FX5CPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDeviceStart = new System.Windows.Forms.Label();
            this.lblDeviceEnd = new System.Windows.Forms.Label();
            this.lblDataType = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.btnOutputType = new System.Windows.Forms.Button();
            this.lblSizeRange = new System.Windows.Forms.Label();
            this.grpContinuous = new System.Windows.Forms.GroupBox();
            this.lblIntervalUnit = new System.Windows.Forms.Label();
            this.lblTotalUnit = new System.Windows.Forms.Label();
            this.txtInterval = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.txtTotal = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.cmbDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtSize = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.txtDeviceStart = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataLevelMidTextBox();
            this.txtOutputType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.txtDeviceEnd = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.lblDeviceHead = new System.Windows.Forms.Label();
            this.grpContinuous.SuspendLayout();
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
            // lblDeviceStart
            // 
            this.lblDeviceStart.AccessibleDescription = null;
            this.lblDeviceStart.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceStart, "lblDeviceStart");
            this.lblDeviceStart.Name = "lblDeviceStart";
            // 
            // lblDeviceEnd
            // 
            this.lblDeviceEnd.AccessibleDescription = null;
            this.lblDeviceEnd.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceEnd, "lblDeviceEnd");
            this.lblDeviceEnd.Name = "lblDeviceEnd";
            // 
            // lblDataType
            // 
            this.lblDataType.AccessibleDescription = null;
            this.lblDataType.AccessibleName = null;
            resources.ApplyResources(this.lblDataType, "lblDataType");
            this.lblDataType.Name = "lblDataType";
            // 
            // lblSize
            // 
            this.lblSize.AccessibleDescription = null;
            this.lblSize.AccessibleName = null;
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Name = "lblSize";
            // 
            // lblOutputType
            // 
            this.lblOutputType.AccessibleDescription = null;
            this.lblOutputType.AccessibleName = null;
            resources.ApplyResources(this.lblOutputType, "lblOutputType");
            this.lblOutputType.Name = "lblOutputType";
            // 
            // btnOutputType
            // 
            this.btnOutputType.AccessibleDescription = null;
            this.btnOutputType.AccessibleName = null;
            resources.ApplyResources(this.btnOutputType, "btnOutputType");
            this.btnOutputType.BackgroundImage = null;
            this.btnOutputType.Name = "btnOutputType";
            this.btnOutputType.UseVisualStyleBackColor = true;
            this.btnOutputType.Click += new System.EventHandler(this.btnOutputType_Click);
            // 
            // lblSizeRange
            // 
            this.lblSizeRange.AccessibleDescription = null;
            this.lblSizeRange.AccessibleName = null;
            resources.ApplyResources(this.lblSizeRange, "lblSizeRange");
            this.lblSizeRange.Font = null;
            this.lblSizeRange.Name = "lblSizeRange";
            // 
            // grpContinuous
            // 
            this.grpContinuous.AccessibleDescription = null;
            this.grpContinuous.AccessibleName = null;
            resources.ApplyResources(this.grpContinuous, "grpContinuous");
            this.grpContinuous.BackgroundImage = null;
            this.grpContinuous.Controls.Add(this.lblIntervalUnit);
            this.grpContinuous.Controls.Add(this.lblTotalUnit);
            this.grpContinuous.Controls.Add(this.txtInterval);
            this.grpContinuous.Controls.Add(this.txtTotal);
            this.grpContinuous.Controls.Add(this.lblInterval);
            this.grpContinuous.Controls.Add(this.lblTotal);
            this.grpContinuous.Name = "grpContinuous";
            this.grpContinuous.TabStop = false;
            // 
            // lblIntervalUnit
            // 
            this.lblIntervalUnit.AccessibleDescription = null;
            this.lblIntervalUnit.AccessibleName = null;
            resources.ApplyResources(this.lblIntervalUnit, "lblIntervalUnit");
            this.lblIntervalUnit.Font = null;
            this.lblIntervalUnit.Name = "lblIntervalUnit";
            // 
            // lblTotalUnit
            // 
            this.lblTotalUnit.AccessibleDescription = null;
            this.lblTotalUnit.AccessibleName = null;
            resources.ApplyResources(this.lblTotalUnit, "lblTotalUnit");
            this.lblTotalUnit.Font = null;
            this.lblTotalUnit.Name = "lblTotalUnit";
            // 
            // txtInterval
            // 
            this.txtInterval.AccessibleDescription = null;
            this.txtInterval.AccessibleName = null;
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.BackgroundImage = null;
            this.txtInterval.BaseWndPrcFlg = false;
            this.txtInterval.InputKanaFlg = false;
            this.txtInterval.IntValue = 0;
            this.txtInterval.IsRequired = true;
            this.txtInterval.ItemName = Properties.Resources.OnlineLoggingOperationMessage1;
            this.txtInterval.Max = 2108416;
            this.txtInterval.Min = 1;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.StringValue = "";
            this.txtInterval.StrNumberCheckErrMsg = Properties.Resources.CodePageCheckMessage;
            this.txtInterval.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtInterval_Validating);
            // 
            // txtTotal
            // 
            this.txtTotal.AccessibleDescription = null;
            this.txtTotal.AccessibleName = null;
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.BackgroundImage = null;
            this.txtTotal.BaseWndPrcFlg = false;
            this.txtTotal.InputKanaFlg = false;
            this.txtTotal.IntValue = 0;
            this.txtTotal.IsRequired = true;
            this.txtTotal.ItemName = Properties.Resources.OnlineLoggingOperationMessage1;
            this.txtTotal.Max = 128;
            this.txtTotal.Min = 2;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.StringValue = "";
            this.txtTotal.StrNumberCheckErrMsg = Properties.Resources.CodePageCheckMessage;
            this.txtTotal.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTotal.Validating += new System.ComponentModel.CancelEventHandler(this.txtTotal_Validating);
            // 
            // lblInterval
            // 
            this.lblInterval.AccessibleDescription = null;
            this.lblInterval.AccessibleName = null;
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // lblTotal
            // 
            this.lblTotal.AccessibleDescription = null;
            this.lblTotal.AccessibleName = null;
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // cmbDataType
            // 
            this.cmbDataType.AccessibleDescription = null;
            this.cmbDataType.AccessibleName = null;
            resources.ApplyResources(this.cmbDataType, "cmbDataType");
            this.cmbDataType.BackgroundImage = null;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.IntValue = 0;
            this.cmbDataType.ItemName = Properties.Resources.OnlineLoggingOperationMessage1;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.SelectionChangeCommitted += new System.EventHandler(this.cmbDataType_SelectionChangeCommitted);
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSize
            // 
            this.txtSize.AccessibleDescription = null;
            this.txtSize.AccessibleName = null;
            resources.ApplyResources(this.txtSize, "txtSize");
            this.txtSize.BackgroundImage = null;
            this.txtSize.BaseWndPrcFlg = false;
            this.txtSize.InputKanaFlg = false;
            this.txtSize.IntValue = 0;
            this.txtSize.IsRequired = true;
            this.txtSize.ItemName = Properties.Resources.OnlineLoggingOperationMessage1;
            this.txtSize.Max = 256;
            this.txtSize.Min = 1;
            this.txtSize.Name = "txtSize";
            this.txtSize.StringValue = "";
            this.txtSize.StrNumberCheckErrMsg = Properties.Resources.CodePageCheckMessage;
            this.txtSize.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSize_KeyPress);
            this.txtSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtSize_Validating);
            // 
            // txtDeviceStart
            // 
            this.txtDeviceStart.AccessibleDescription = null;
            this.txtDeviceStart.AccessibleName = null;
            resources.ApplyResources(this.txtDeviceStart, "txtDeviceStart");
            this.txtDeviceStart.BackgroundImage = null;
            this.txtDeviceStart.BaseWndPrcFlg = false;
            this.txtDeviceStart.InputKanaFlg = false;
            this.txtDeviceStart.IsRequired = true;
            this.txtDeviceStart.ItemName = Properties.Resources.OnlineLoggingOperationMessage1;
            this.txtDeviceStart.Name = "txtDeviceStart";
            this.txtDeviceStart.StringValue = "";
            this.txtDeviceStart.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDeviceStart.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceStart_Validating);
            // 
            // txtOutputType
            // 
            this.txtOutputType.AccessibleDescription = null;
            this.txtOutputType.AccessibleName = null;
            resources.ApplyResources(this.txtOutputType, "txtOutputType");
            this.txtOutputType.BackgroundImage = null;
            this.txtOutputType.BaseWndPrcFlg = false;
            this.txtOutputType.InputKanaFlg = false;
            this.txtOutputType.IsRequired = false;
            this.txtOutputType.ItemName = Properties.Resources.OnlineLoggingOperationMessage1;
            this.txtOutputType.Name = "txtOutputType";
            this.txtOutputType.ReadOnly = true;
            this.txtOutputType.StringValue = "";
            this.txtOutputType.TabStop = false;
            // 
            // txtDeviceEnd
            // 
            this.txtDeviceEnd.AccessibleDescription = null;
            this.txtDeviceEnd.AccessibleName = null;
            resources.ApplyResources(this.txtDeviceEnd, "txtDeviceEnd");
            this.txtDeviceEnd.BackgroundImage = null;
            this.txtDeviceEnd.BaseWndPrcFlg = false;
            this.txtDeviceEnd.InputKanaFlg = false;
            this.txtDeviceEnd.IsRequired = false;
            this.txtDeviceEnd.ItemName = Properties.Resources.OnlineLoggingOperationMessage1;
            this.txtDeviceEnd.Name = "txtDeviceEnd";
            this.txtDeviceEnd.ReadOnly = true;
            this.txtDeviceEnd.StringValue = "";
            this.txtDeviceEnd.TabStop = false;
            // 
            // lblDeviceHead
            // 
            this.lblDeviceHead.AccessibleDescription = null;
            this.lblDeviceHead.AccessibleName = null;
            resources.ApplyResources(this.lblDeviceHead, "lblDeviceHead");
            this.lblDeviceHead.Name = "lblDeviceHead";
            // 
            // DeviceDataBatchForm_FX5CPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblDeviceHead);
            this.Controls.Add(this.grpContinuous);
            this.Controls.Add(this.lblSizeRange);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.txtDeviceStart);
            this.Controls.Add(this.btnOutputType);
            this.Controls.Add(this.lblOutputType);
            this.Controls.Add(this.txtOutputType);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.txtDeviceEnd);
            this.Controls.Add(this.lblDeviceEnd);
            this.Controls.Add(this.lblDeviceStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDataBatchForm_FX5CPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DeviceDataBatchForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceDataBatchForm_FormClosing);
            this.grpContinuous.ResumeLayout(false);
            this.grpContinuous.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDeviceStart;
        private Component.CustomCharTextBox txtDeviceEnd;
        private System.Windows.Forms.Label lblDeviceEnd;
        private System.Windows.Forms.Label lblDataType;
        private Component.CustomCharTextBox txtOutputType;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblOutputType;
        private System.Windows.Forms.Button btnOutputType;
        private Component.CustomDeviceDataLevelMidTextBox txtDeviceStart;
        private Component.CustomIntegerTextBox txtSize;
        private Component.CustomComboBox cmbDataType;
        private System.Windows.Forms.Label lblSizeRange;
        private System.Windows.Forms.GroupBox grpContinuous;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.Label lblTotal;
        private Component.CustomIntegerTextBox txtInterval;
        private Component.CustomIntegerTextBox txtTotal;
        private System.Windows.Forms.Label lblIntervalUnit;
        private System.Windows.Forms.Label lblTotalUnit;
        private System.Windows.Forms.Label lblDeviceHead;
        #endregion
    }
}
