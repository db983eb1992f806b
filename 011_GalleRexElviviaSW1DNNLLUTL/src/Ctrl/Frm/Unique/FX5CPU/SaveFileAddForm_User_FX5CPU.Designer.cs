namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    partial class SaveFileAddForm_User_FX5CPU
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 表示項目
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>[ファイル名]追加ラベル</summary>
        private System.Windows.Forms.Label lblFileNameAdd;

        /// <summary>[保存ファイル名例]ラベル</summary>
        private System.Windows.Forms.Label lblSaveFileExample;

        /// <summary>[保存ファイル名例]表示ボックス</summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtSaveFileExample;

        #region ファイル名日付の取得先(グループ）

        /// <summary>[ファイル名日付の取得先(グループ)]</summary>
        private System.Windows.Forms.GroupBox grpSaveFileNameDateType;

        /// <summary>[ファイル作成日時]を説明する文字列ラベル</summary>
        private System.Windows.Forms.Label lblSaveFileNameDateTypeFileCreate;//Text = ファイル作成日時

        /// <summary>[条件設定]を説明する文字列ラベル</summary>
        private System.Windows.Forms.Label lblSaveFileNameDateTypeCondition;//Text = 条件設定

        #endregion

        #region ファイル名追加の日付

        /// <summary>'ファイル日時'設定用ラジオボタン</summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoSaveFileNameDateTypeFileCreate;

        /// <summary>'条件設定'設定用ラジオボタン</summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoSaveFileNameDateTypeCondition;

        #endregion

        #region ファイル名にデバイス値を合成

        /// <summary>「ファイル名にデバイス値を合成する」のチェックボックス</summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkFileAddDeviceValue;

        /// <summary>[ファイル名にデバイス値を合成]を説明する文章ラベル</summary>
        private System.Windows.Forms.Label lblFileAddDeviceValueDetail;

        /// <summary>[デバイス名]を説明するラベル</summary>
        private System.Windows.Forms.Label lblFileAddDeviceName;

        /// <summary>デバイス番号 テキストボックス</summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFileTextBoxRCPU txtFileAddDeviceNumber;

        /// <summary>[ユーザ設定にあてはまらない場合に使われます。]を説明するラベル</summary>
        private System.Windows.Forms.Label lblUserSettingDetail;

        /// <summary>[保存ファイル名]ラベル</summary>
        private System.Windows.Forms.Label lblFileFormat;

        /// <summary>ファイルのフォーマットを示す テキストボックス</summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFileFormatTextBoxRCPU txtFileFormat;

        /// <summary>[データ型]を説明するラベル</summary>
        private System.Windows.Forms.Label lblFileAddDeviceDataType;

        /// <summary>[データ数]を説明するラベル</summary>
        private System.Windows.Forms.Label lblFileAddDeviceDigit;

        /// <summary>データ型を Wordか、文字列化を選択するコンボボックス</summary>
        private global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileAddDeviceDataType;

        /// <summary>データの桁数を設定するコンボボックス</summary>
        private global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileAddDeviceDigit;

        /// <summary>[データ数]を説明する文章ラベル</summary>
        private System.Windows.Forms.Label lblFileAddDeviceDigitDetail;

        /// <summary>[データ型]及び[データ数]を説明する文章ラベル</summary>
        private System.Windows.Forms.Label lblFileAddDeviceDataTypeDetail;

        /// <summary>[デバイス名]及び[デバイス番号]を説明する文章ラベル</summary>
        private System.Windows.Forms.Label lblFileAddDeviceNameDetail;

        /// <summary>デバイス名を設定するコンボボックス</summary>
        private global::GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbFileAddDeviceName;

        /// <summary>ファイル名接頭語</summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox txtFileFormatPrefix;

        #endregion

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースが破棄される場合 <see langword="true" />、破棄されない場合は <see langword="false" /> です。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveFileAddForm_User_FX5CPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblFileNameAdd = new System.Windows.Forms.Label();
            this.lblSaveFileExample = new System.Windows.Forms.Label();
            this.txtSaveFileExample = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.grpSaveFileNameDateType = new System.Windows.Forms.GroupBox();
            this.lblSaveFileNameDateTypeFileCreate = new System.Windows.Forms.Label();
            this.lblSaveFileNameDateTypeCondition = new System.Windows.Forms.Label();
            this.rdoSaveFileNameDateTypeFileCreate = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoSaveFileNameDateTypeCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.chkFileAddDeviceValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblFileAddDeviceValueDetail = new System.Windows.Forms.Label();
            this.lblFileAddDeviceName = new System.Windows.Forms.Label();
            this.txtFileAddDeviceNumber = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFileTextBoxRCPU();
            this.lblUserSettingDetail = new System.Windows.Forms.Label();
            this.lblFileFormat = new System.Windows.Forms.Label();
            this.txtFileFormat = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFileFormatTextBoxRCPU();
            this.lblFileAddDeviceDataType = new System.Windows.Forms.Label();
            this.lblFileAddDeviceDigit = new System.Windows.Forms.Label();
            this.cmbFileAddDeviceDataType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.cmbFileAddDeviceDigit = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.lblFileAddDeviceDigitDetail = new System.Windows.Forms.Label();
            this.lblFileAddDeviceDataTypeDetail = new System.Windows.Forms.Label();
            this.lblFileAddDeviceNameDetail = new System.Windows.Forms.Label();
            this.cmbFileAddDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.txtFileFormatPrefix = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.grpSaveFileNameDateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblFileNameAdd
            // 
            resources.ApplyResources(this.lblFileNameAdd, "lblFileNameAdd");
            this.lblFileNameAdd.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileNameAdd.Name = "lblFileNameAdd";
            // 
            // lblSaveFileExample
            // 
            resources.ApplyResources(this.lblSaveFileExample, "lblSaveFileExample");
            this.lblSaveFileExample.Name = "lblSaveFileExample";
            // 
            // txtSaveFileExample
            // 
            resources.ApplyResources(this.txtSaveFileExample, "txtSaveFileExample");
            this.txtSaveFileExample.BaseWndPrcFlg = false;
            this.txtSaveFileExample.InputKanaFlg = false;
            this.txtSaveFileExample.IsRequired = false;
            this.txtSaveFileExample.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSaveFileExample.Name = "txtSaveFileExample";
            this.txtSaveFileExample.ReadOnly = true;
            this.txtSaveFileExample.TabStop = false;
            // 
            // grpSaveFileNameDateType
            // 
            resources.ApplyResources(this.grpSaveFileNameDateType, "grpSaveFileNameDateType");
            this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateTypeFileCreate);
            this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateTypeCondition);
            this.grpSaveFileNameDateType.Controls.Add(this.rdoSaveFileNameDateTypeFileCreate);
            this.grpSaveFileNameDateType.Controls.Add(this.rdoSaveFileNameDateTypeCondition);
            this.grpSaveFileNameDateType.Name = "grpSaveFileNameDateType";
            this.grpSaveFileNameDateType.TabStop = false;
            // 
            // lblSaveFileNameDateTypeFileCreate
            // 
            resources.ApplyResources(this.lblSaveFileNameDateTypeFileCreate, "lblSaveFileNameDateTypeFileCreate");
            this.lblSaveFileNameDateTypeFileCreate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateTypeFileCreate.Name = "lblSaveFileNameDateTypeFileCreate";
            // 
            // lblSaveFileNameDateTypeCondition
            // 
            resources.ApplyResources(this.lblSaveFileNameDateTypeCondition, "lblSaveFileNameDateTypeCondition");
            this.lblSaveFileNameDateTypeCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateTypeCondition.Name = "lblSaveFileNameDateTypeCondition";
            // 
            // rdoSaveFileNameDateTypeFileCreate
            // 
            resources.ApplyResources(this.rdoSaveFileNameDateTypeFileCreate, "rdoSaveFileNameDateTypeFileCreate");
            this.rdoSaveFileNameDateTypeFileCreate.BoolValue = false;
            this.rdoSaveFileNameDateTypeFileCreate.Name = "rdoSaveFileNameDateTypeFileCreate";
            this.rdoSaveFileNameDateTypeFileCreate.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameDateTypeFileCreate.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoSaveFileNameDateTypeCondition
            // 
            resources.ApplyResources(this.rdoSaveFileNameDateTypeCondition, "rdoSaveFileNameDateTypeCondition");
            this.rdoSaveFileNameDateTypeCondition.BoolValue = false;
            this.rdoSaveFileNameDateTypeCondition.Name = "rdoSaveFileNameDateTypeCondition";
            this.rdoSaveFileNameDateTypeCondition.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameDateTypeCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkFileAddDeviceValue
            // 
            resources.ApplyResources(this.chkFileAddDeviceValue, "chkFileAddDeviceValue");
            this.chkFileAddDeviceValue.BoolValue = false;
            this.chkFileAddDeviceValue.Name = "chkFileAddDeviceValue";
            this.chkFileAddDeviceValue.UseVisualStyleBackColor = true;
            this.chkFileAddDeviceValue.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileAddDeviceValueDetail
            // 
            resources.ApplyResources(this.lblFileAddDeviceValueDetail, "lblFileAddDeviceValueDetail");
            this.lblFileAddDeviceValueDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileAddDeviceValueDetail.Name = "lblFileAddDeviceValueDetail";
            // 
            // lblFileAddDeviceName
            // 
            resources.ApplyResources(this.lblFileAddDeviceName, "lblFileAddDeviceName");
            this.lblFileAddDeviceName.Name = "lblFileAddDeviceName";
            // 
            // txtFileAddDeviceNumber
            // 
            resources.ApplyResources(this.txtFileAddDeviceNumber, "txtFileAddDeviceNumber");
            this.txtFileAddDeviceNumber.InputKanaFlg = false;
            this.txtFileAddDeviceNumber.IsRequired = true;
            this.txtFileAddDeviceNumber.ItemName = "Could not create a temporary folder for drag-and-drop operations.";
            this.txtFileAddDeviceNumber.Name = "txtFileAddDeviceNumber";
            this.txtFileAddDeviceNumber.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileAddDeviceNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileAddDeviceNumber_KeyPress);
            this.txtFileAddDeviceNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileAddDeviceNumber_Validating);
            // 
            // lblUserSettingDetail
            // 
            resources.ApplyResources(this.lblUserSettingDetail, "lblUserSettingDetail");
            this.lblUserSettingDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblUserSettingDetail.Name = "lblUserSettingDetail";
            // 
            // lblFileFormat
            // 
            resources.ApplyResources(this.lblFileFormat, "lblFileFormat");
            this.lblFileFormat.Name = "lblFileFormat";
            // 
            // txtFileFormat
            // 
            resources.ApplyResources(this.txtFileFormat, "txtFileFormat");
            this.txtFileFormat.InputKanaFlg = false;
            this.txtFileFormat.IsRequired = false;
            this.txtFileFormat.ItemName = "Could not create a temporary folder for drag-and-drop operations.";
            this.txtFileFormat.Name = "txtFileFormat";
            this.txtFileFormat.StringValue = "YYYYMMDD_ddd_hhmmss";
            this.txtFileFormat.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileFormat.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileFormat_Validating);
            // 
            // lblFileAddDeviceDataType
            // 
            resources.ApplyResources(this.lblFileAddDeviceDataType, "lblFileAddDeviceDataType");
            this.lblFileAddDeviceDataType.Name = "lblFileAddDeviceDataType";
            // 
            // lblFileAddDeviceDigit
            // 
            resources.ApplyResources(this.lblFileAddDeviceDigit, "lblFileAddDeviceDigit");
            this.lblFileAddDeviceDigit.Name = "lblFileAddDeviceDigit";
            // 
            // cmbFileAddDeviceDataType
            // 
            resources.ApplyResources(this.cmbFileAddDeviceDataType, "cmbFileAddDeviceDataType");
            this.cmbFileAddDeviceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileAddDeviceDataType.FormattingEnabled = true;
            this.cmbFileAddDeviceDataType.IntValue = 0;
            this.cmbFileAddDeviceDataType.IsEscape = true;
            this.cmbFileAddDeviceDataType.ItemName = null;
            this.cmbFileAddDeviceDataType.Name = "cmbFileAddDeviceDataType";
            this.cmbFileAddDeviceDataType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbFileAddDeviceDigit
            // 
            resources.ApplyResources(this.cmbFileAddDeviceDigit, "cmbFileAddDeviceDigit");
            this.cmbFileAddDeviceDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileAddDeviceDigit.FormattingEnabled = true;
            this.cmbFileAddDeviceDigit.IntValue = 0;
            this.cmbFileAddDeviceDigit.IsEscape = true;
            this.cmbFileAddDeviceDigit.ItemName = null;
            this.cmbFileAddDeviceDigit.Name = "cmbFileAddDeviceDigit";
            this.cmbFileAddDeviceDigit.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileAddDeviceDigitDetail
            // 
            resources.ApplyResources(this.lblFileAddDeviceDigitDetail, "lblFileAddDeviceDigitDetail");
            this.lblFileAddDeviceDigitDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileAddDeviceDigitDetail.Name = "lblFileAddDeviceDigitDetail";
            // 
            // lblFileAddDeviceDataTypeDetail
            // 
            resources.ApplyResources(this.lblFileAddDeviceDataTypeDetail, "lblFileAddDeviceDataTypeDetail");
            this.lblFileAddDeviceDataTypeDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileAddDeviceDataTypeDetail.Name = "lblFileAddDeviceDataTypeDetail";
            // 
            // lblFileAddDeviceNameDetail
            // 
            resources.ApplyResources(this.lblFileAddDeviceNameDetail, "lblFileAddDeviceNameDetail");
            this.lblFileAddDeviceNameDetail.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileAddDeviceNameDetail.Name = "lblFileAddDeviceNameDetail";
            // 
            // cmbFileAddDeviceName
            // 
            resources.ApplyResources(this.cmbFileAddDeviceName, "cmbFileAddDeviceName");
            this.cmbFileAddDeviceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileAddDeviceName.FormattingEnabled = true;
            this.cmbFileAddDeviceName.IntValue = 0;
            this.cmbFileAddDeviceName.IsEscape = true;
            this.cmbFileAddDeviceName.ItemName = null;
            this.cmbFileAddDeviceName.Name = "cmbFileAddDeviceName";
            this.cmbFileAddDeviceName.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtFileFormatPrefix
            // 
            resources.ApplyResources(this.txtFileFormatPrefix, "txtFileFormatPrefix");
            this.txtFileFormatPrefix.BaseWndPrcFlg = false;
            this.txtFileFormatPrefix.InputKanaFlg = false;
            this.txtFileFormatPrefix.IsRequired = false;
            this.txtFileFormatPrefix.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtFileFormatPrefix.Name = "txtFileFormatPrefix";
            this.txtFileFormatPrefix.ReadOnly = true;
            this.txtFileFormatPrefix.ShortcutsEnabled = false;
            this.txtFileFormatPrefix.TabStop = false;
            // 
            // SaveFileAddForm_User_FX5CPU
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.txtFileFormatPrefix);
            this.Controls.Add(this.cmbFileAddDeviceName);
            this.Controls.Add(this.lblFileAddDeviceNameDetail);
            this.Controls.Add(this.lblFileAddDeviceDataTypeDetail);
            this.Controls.Add(this.lblFileAddDeviceDigitDetail);
            this.Controls.Add(this.cmbFileAddDeviceDigit);
            this.Controls.Add(this.cmbFileAddDeviceDataType);
            this.Controls.Add(this.lblFileAddDeviceDigit);
            this.Controls.Add(this.lblFileAddDeviceDataType);
            this.Controls.Add(this.txtFileFormat);
            this.Controls.Add(this.lblFileFormat);
            this.Controls.Add(this.lblUserSettingDetail);
            this.Controls.Add(this.txtFileAddDeviceNumber);
            this.Controls.Add(this.lblFileAddDeviceName);
            this.Controls.Add(this.lblFileAddDeviceValueDetail);
            this.Controls.Add(this.chkFileAddDeviceValue);
            this.Controls.Add(this.grpSaveFileNameDateType);
            this.Controls.Add(this.txtSaveFileExample);
            this.Controls.Add(this.lblSaveFileExample);
            this.Controls.Add(this.lblFileNameAdd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFileAddForm_User_FX5CPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveFileAddForm_User_FX5CPU_FormClosing);
            this.Load += new System.EventHandler(this.SaveFileAddForm_User_FX5CPU_Load);
            this.grpSaveFileNameDateType.ResumeLayout(false);
            this.grpSaveFileNameDateType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
