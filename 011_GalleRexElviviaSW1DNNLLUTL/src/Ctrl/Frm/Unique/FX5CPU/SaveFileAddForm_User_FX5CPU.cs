/*
 * A modal dialog that edits how the saved file name for one user setting row is built: the date
 * format, where the file date comes from, and an optional device value combined into the name. The
 * caller sets the public properties, including SettingType and SettingIndex, before showing the
 * dialog. Load copies those properties into the controls. On closing with OK, CheckRequired
 * validates the controls and their values are written back into the same properties. Each wired
 * change event goes through DataChanged to RedrawControls and then RedrawLabels, which rebuild the
 * prefix and the example name; the _isChanged flag set there decides whether closing with Cancel
 * asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    public partial class SaveFileAddForm_User_FX5CPU : DialogForm
    {
        //ファイル名追加時表示項目のデフォルト値
        private const int _defaultDeviceNameIntValue = (int)eDeviceName.D;
        /// <summary>
        /// Default device number used when no device value is given; it is also the starting
        /// _deviceNumberBackup, so a first redraw with "0" counts as unchanged.
        /// </summary>
        private const string _defaultDeviceNumber = "0";
        /// <summary>
        /// Written to the data type combo by Clear and used as the starting _dataTypeBackup; Clear
        /// sets the FileAddDeviceDataType property to TYPE_WORD separately.
        /// </summary>
        private const int _defaultDataTypeIntValue = 4;
        /// <summary>
        /// Default digit count, inside the 1 to 5 range the digit combo offers; Clear also puts it
        /// into IFileAddDigit.
        /// </summary>
        private const int _defaultDigitsIntValue = 3;

        //保存フォーマット名のデフォルト値
        private const string _defaultFileFormat = "YYYYMMDD_ddd_hhmmss";

        //ファイル名接頭語のデフォルト値
        private const string _defaultPrefixWord = "1";
        /// <summary>
        /// First letter of the string-type sample prefix; SetFileAddPrefix adds the loop index to
        /// it, so 3 digits give "ABC".
        /// </summary>
        private const char _defaultPrefixString = 'A';

        //変更されているか否か
        private Boolean _isChanged;

        //デバイス値フィールドから、ユーザ設定一覧フィールドへフォーカスを移動する時に使用
        private Control m_InpuCtrl;

        //各コントロールの前回値
        private int _deviceNameBackup = _defaultDeviceNameIntValue;
        /// <summary>
        /// Last values seen by RedrawControls for each control; a change event whose value equals
        /// its backup returns before RedrawLabels, so the example is not rebuilt for a no-op.
        /// </summary>
        private string _deviceNumberBackup = _defaultDeviceNumber;
        private int _dataTypeBackup = _defaultDataTypeIntValue;
        private int _digitsBackup = _defaultDigitsIntValue;

        #region 列挙型

        /// <summary>
        /// デバイス名
        /// </summary>
        private enum eDeviceName
        {
            /// <summary>
            /// These codes are the keys of the device name combo and are matched against
            /// DeviceInfo.IIntermediateCodeDevice in SetDeviceValue; ToString gives the name used
            /// to build device strings such as "D100".
            /// </summary>
            D = 32,
            SD = 33,
            R = 39,
            W = 48,
            SW = 49,
            Z = 96,
        }

        #endregion

        #region プロパティ

        /// <summary>設定種類</summary>
        public SettingType SettingType
        {
            // Only this class reads it, and callers can only set it; RedrawLabels passes it to
            // GetSaveFileExample and draws nothing while it is Unknown.
            private get;
            set;
        }
		
        /// <summary>設定された項目(ユーザ設定一覧)の行</summary>
        public int SettingIndex
        {
            // Clear sets -1 to mean no row; while it stays -1, RedrawLabels leaves the prefix and
            // the example untouched.
            private get;
            set;
        }

        /// <summary>ファイル名にデバイス値と合成する場合はON</summary>
        public Boolean BFileAddDeviceValue { get; set; }

        /// <summary>ファイル名に合成するデバイス値  (チェックボックスONの場合のみ有効)</summary>
        public String StrFileAddDeviceValue { get; set; }

        /// <summary>デバイス値のデータ型　(チェックボックスONの場合のみ有効)</summary>
        public DataType FileAddDeviceDataType { get; set; }

        /// <summary>デバイス値の桁数　(チェックボックスONの場合のみ有効)</summary>
        public Int32 IFileAddDigit { get; set; }

        /// <summary>ファイル名日付の取得先</summary>
        public SaveFileNameDateType SaveFileNameDateType { get; set; }

        /// <summary>保存フォーマット名</summary>
        public String StrSaveFileFormat { get; set; }

        /// <summary>ファイル名接頭語</summary>
        public String StrSaveFilePrefix { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveFileAddForm_User_FX5CPU()
        {
            // This must run first, because every following line configures controls that it
            // creates.
            InitializeComponent();

            //Example欄の項目名を設定
            txtSaveFileExample.ItemName = Resources.LoggingSaveControlTxtSaveFileExampleItemName;

            //デバイス番号サイズ変更
            txtFileAddDeviceNumber.MaxLength = _defaultDeviceNameIntValue;

            //デバイス番号用の入力モードを設定
            txtFileAddDeviceNumber.ImeMode = ImeMode.Disable;

            //デバイス名リスト生成
            SortedList<int, String> plAddDeviceName = new SortedList<int, String>();
            // The enum codes are the keys, so the combo's IntValue converts back to eDeviceName
            // with Enum.ToObject in FormClosing; SortedList orders the entries by code.
            plAddDeviceName.Add((int)eDeviceName.D, eDeviceName.D.ToString());
            plAddDeviceName.Add((int)eDeviceName.SD, eDeviceName.SD.ToString());
            plAddDeviceName.Add((int)eDeviceName.R, eDeviceName.R.ToString());
            plAddDeviceName.Add((int)eDeviceName.W, eDeviceName.W.ToString());
            plAddDeviceName.Add((int)eDeviceName.SW, eDeviceName.SW.ToString());
            plAddDeviceName.Add((int)eDeviceName.Z, eDeviceName.Z.ToString());
            cmbFileAddDeviceName.DataMap = plAddDeviceName;

            //データ型リスト生成
            SortedList<int, String> plDataType = new SortedList<int, String>();
            // Keys are DataType values cast to int; FormClosing converts them back with
            // Enum.ToObject, and SetFileAddPrefix switches on them.
            plDataType.Add((int)DataType.TYPE_WORD, Resources.DataTypeWordText);
            plDataType.Add((int)DataType.TYPE_STRING, Resources.DataTypeStringText);
            cmbFileAddDeviceDataType.DataMap = plDataType;

            //桁数リスト生成
            SortedList<int, String> plDigit = new SortedList<int, String>();
            // Digit choices are 1 to 5, each keyed by the number itself, so the combo's IntValue
            // is the digit count directly.
            for (int li = 1; li <= 5; li++)
            {
                plDigit.Add(li, li.ToString());
            }
            cmbFileAddDeviceDigit.DataMap = plDigit;

            //フィールドを初期化
            Clear();
        }

        #region クリア処理

        /// <summary>
        /// フィールドを初期化する
        /// </summary>
        /// <remarks>
        /// 初期化時、および参照するデータオブジェクトが見つからなかった場合にコールされる
        /// </remarks>
        public void Clear()
        {
            //設定種類
            SettingType = SettingType.Unknown;
            //行番号
            SettingIndex = -1;
            //保存フォーマット名
            StrSaveFileFormat = _defaultFileFormat;
            //ファイル名接頭語
            StrSaveFilePrefix = string.Empty;
            //ファイル名日付の取得先
            SaveFileNameDateType = SaveFileNameDateType.Condition;
            //ファイル名にデバイス値と合成する場合はON
            BFileAddDeviceValue = false;
            //ファイル名に合成するデバイス値
            StrFileAddDeviceValue = string.Empty;
            //デバイス値のデータ型　(チェックボックスONの場合のみ有効)
            FileAddDeviceDataType = DataType.TYPE_WORD;
            //デバイス値の桁数　(チェックボックスONの場合のみ有効)
            IFileAddDigit = _defaultDigitsIntValue;

            //コントロール群
            txtFileAddDeviceNumber.StringValue = _defaultDeviceNumber;
            // The prefix box starts empty, which matches the empty StrSaveFilePrefix property set
            // above.
            txtFileFormatPrefix.Text = string.Empty;
            txtFileFormat.Text = _defaultFileFormat;
            // The example starts as the bare default format; RedrawLabels later replaces it with
            // the prefix plus the GetSaveFileExample result.
            txtSaveFileExample.Text = _defaultFileFormat;
            cmbFileAddDeviceName.IntValue = _defaultDeviceNameIntValue;
            cmbFileAddDeviceDataType.IntValue = _defaultDataTypeIntValue;
            cmbFileAddDeviceDigit.IntValue = _defaultDigitsIntValue;
            txtFileAddDeviceNumber.MaxLength = _defaultDeviceNameIntValue;
        }

        #endregion

        #region 画面表示処理

        /// <summary>
        /// フォームがロードされた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveFileAddForm_User_FX5CPU_Load(object sender, EventArgs e)
        {
            //指定されているプロパティを初期化
            txtFileFormat.Text = StrSaveFileFormat;
            // Assigning control values here can raise the TextChanged, CheckedChanged and
            // SelectedIndexChanged handlers wired to DataChanged, which set _isChanged; that is
            // why the flag is cleared at the end of Load.
            txtFileFormatPrefix.Text = StrSaveFilePrefix;
            chkFileAddDeviceValue.BoolValue = BFileAddDeviceValue;
            // Splits StrFileAddDeviceValue into the device name combo and the number box, or shows
            // the defaults when the value is empty.
            SetDeviceValue();
            cmbFileAddDeviceDataType.IntValue = (int)FileAddDeviceDataType;
            cmbFileAddDeviceDigit.IntValue = IFileAddDigit;
            // At most one radio button is set here; if the property holds neither value, both stay
            // off.
            rdoSaveFileNameDateTypeCondition.BoolValue =
                (SaveFileNameDateType == SaveFileNameDateType.Condition);
            rdoSaveFileNameDateTypeFileCreate.BoolValue =
                (SaveFileNameDateType == SaveFileNameDateType.FileCreate);

            //各コントロールの初期化
            RedrawControls(null);

            // RedrawControls(null) has already applied the enable states and the example; the flag
            // is cleared after it so that events raised while loading do not count as user edits.
            _isChanged = false;
        }

        /// <summary>
        /// ダイアログが閉じる時にコール
        /// </summary>
        /// <remarks>
        /// フォームが閉じる際に入力チェックなどを行い、スキップする必要があれば<br/>
        /// 閉じる処理をキャンセルする
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveFileAddForm_User_FX5CPU_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnOk and btnCancel carry these DialogResult values from the designer. On OK, the
            // device value is rebuilt as the combo's enum name plus the number text (for example
            // "D" + "100" gives "D100"), and every property is written only after validation
            // passes.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                //入力チェック
                if (!CheckRequired())
                {
                    // The dialog stays open and no property is updated; CheckRequired has already
                    // focused the failing control.
                    e.Cancel = true;
                    return;			//入力チェックエラー
                }

                // Two separate checks rather than else: if neither radio button is checked,
                // SaveFileNameDateType keeps its value from before the dialog opened.
                if (rdoSaveFileNameDateTypeCondition.BoolValue)
                {
                    SaveFileNameDateType = SaveFileNameDateType.Condition;		//設定
                }

                if (rdoSaveFileNameDateTypeFileCreate.BoolValue)
                {
                    SaveFileNameDateType = SaveFileNameDateType.FileCreate;
                }

                //保存フォーマットの変更を反映する
                StrSaveFileFormat = txtFileFormat.StringValue;
                // Underscores are removed from the displayed prefix, so "001_" is stored as "001"
                // and "ABC_" as "ABC".
                StrSaveFilePrefix = txtFileFormatPrefix.StringValue.Replace("_","");

                //全てのフィールドについて、対応するコントロールから値を取得
                BFileAddDeviceValue = chkFileAddDeviceValue.BoolValue;

                //デバイスを取得
                string addDeviceName = ((eDeviceName)
                Enum.ToObject(typeof(eDeviceName), cmbFileAddDeviceName.IntValue)).ToString();
                //デバイス番号を取得
                string addDeviceNumber = txtFileAddDeviceNumber.StringValue;
                //デバイス値を結合する
                StrFileAddDeviceValue = addDeviceName + addDeviceNumber;

                //データ型を取得
                FileAddDeviceDataType = (DataType)Enum.ToObject(typeof(DataType), cmbFileAddDeviceDataType.IntValue);

                //ファイル名に合成するデバイス値の桁数
                IFileAddDigit = cmbFileAddDeviceDigit.IntValue;
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // The confirmation appears only if a wired change event fired after Load;
                // otherwise Cancel closes at once.
                if (_isChanged)
                {
                    //情報が更新された場合は終了確認する
                    DialogResult dlgRes = new CtrlError(
                        GuiIconIdType.QUESTION
                        , 0
                        , 0
                        , Resources.DialogCancelConfirmMessage).ShowMessageBox(MessageBoxButtons.YesNo);
                    // Any answer other than Yes keeps the dialog open and returns focus to the
                    // control recorded by the Validating handlers when Cancel was pressed.
                    if (DialogResult.Yes != dlgRes)
                    {
                        //フォーカスセットしてキャンセルする
                        if (m_InpuCtrl != null)
                        {
                            m_InpuCtrl.Focus();
                            m_InpuCtrl = null;
                        }
                        e.Cancel = true;
                        return;
                    }
                }
                // Cleared so that a control recorded during this close is not refocused on a later
                // cancel.
                m_InpuCtrl = null;
            }

            //アクティブコントロールをクリアする
            ActiveControl = null;
        }

        #endregion

        #region コントロール　検証／ＩＤＣ

        /// <summary>
        /// 入力チェックを行う
        /// </summary>
        /// <returns></returns>
        private bool CheckRequired()
        {
            // RedrawControls keeps the number box's Enabled state equal to the checkbox, so the
            // device checks run only when a device value is actually used.
            if (chkFileAddDeviceValue.Checked && txtFileAddDeviceNumber.Enabled)
            {
                // If the custom box's own validation fails, the text is rolled back, the box is
                // focused, and the close is refused.
                if (!txtFileAddDeviceNumber.TextBoxValidating(
                    ""
                    , GuiIconIdType.ERROR
                    , Resources.SaveProjectFileErrorMessage4
                    , GuiIconIdType.ERROR
                    , ""
                    , GuiIconIdType.ERROR))
                {
                    txtFileAddDeviceNumber.RollbackText();
                    txtFileAddDeviceNumber.Focus();
                    return false;
                }

                //デバイスとデバイス番号をつなげた文字列をチェック
                string devValue = cmbFileAddDeviceName.Text + txtFileAddDeviceNumber.Text;
                //デバイス番号必須チェック
                if (!IsValidDeviceNumber(devValue))
                {
                    // devValue uses the combo's display text, which is the enum name from the
                    // DataMap; for example "W" + "1F" gives "W1F". If that value fails, the
                    // message shows the minimum "0" and the maximum from SetDeviceNumberRange.
                    String iDeviceMin = "";
                    String iDeviceMax = "";
                    SetDeviceNumberRange(ref iDeviceMin, ref iDeviceMax);
                    MessageBox.Show(string.Format(Resources.SaveDeviceNumberError, iDeviceMin, iDeviceMax), Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFileAddDeviceNumber.Focus();
                    return false;
                }
            }

            //保存フォーマット名必須チェック
            if (string.IsNullOrEmpty(txtFileFormat.Text))
            {
                // An empty format is rejected before the custom validation, with its own message.
                new CtrlError(
                    GuiIconIdType.ERROR
                    , 0
                    , 0
                    , string.Format(Resources.SaveFileFormatRequiredError,0)).ShowMessageBox();
                txtFileFormat.Focus();
                return false;
            }

            //保存フォーマット名  入力チェック
            if (!txtFileFormat.TextBoxValidating("",
                                                GuiIconIdType.ERROR,
                                                Resources.SaveProjectFileErrorMessage5, GuiIconIdType.ERROR, "", GuiIconIdType.ERROR))
            {
                // If format validation fails, the previous text is restored and the box is
                // focused.
                txtFileFormat.RollbackText();
                txtFileFormat.Focus();
                return false;
            }

            //保存フォーマットの長さが64文字を越えているかどうか
            if (chkFileAddDeviceValue.Checked)
            {
                // formatMax is 64 minus the digit count minus 1, so 3 digits give 60; it is only
                // the number shown in the message, and the test below compares the example length
                // with 64.
                Int32 formatMax = 64 - cmbFileAddDeviceDigit.IntValue - 1;
                // The example text includes the prefix, so its length covers the prefix, the
                // underscore and the formatted name together.
                if (txtSaveFileExample.TextLength > 64)
                {
                    new CtrlError(
                        GuiIconIdType.ERROR
                        , (ushort)0
                        , (ushort)0
                        , String.Format(Resources.LoggingUserSaveNameLengthErrMsg3, formatMax)).ShowMessageBox();
                    txtFileFormat.BackupText();
                    txtFileFormat.Focus();
                    txtFileFormat.RollbackText();
                    return false;
                }
            }
            else
            {
                // Without a device value there is no prefix, and the message shows the limit 64.
                if (txtSaveFileExample.TextLength > 64)
                {
                    new CtrlError(
                        GuiIconIdType.ERROR
                        , (ushort)0
                        , (ushort)0
                        , String.Format(Resources.LoggingSaveLengthErrMsg, 64)).ShowMessageBox();
                    txtFileFormat.BackupText();
                    txtFileFormat.Focus();
                    txtFileFormat.RollbackText();
                    return false;
                }
            }
            // Reached only after every enabled check has passed.
            return true;
        }

        /// <summary>
        /// デバイスの値が指定可能なものかを判断する
        /// </summary>
        /// <returns></returns>
        private bool IsValidDeviceNumber(String device)
        {
            string strErrorParam;
            DeviceInfo deviceInfo;
            // The same call with the same second argument is made in GetDeviceInfo; here only
            // IsError matters, and the out values are discarded.
            AppCheckResult iErr1 = DataManager.CheckDeviceValue_FX5CPU(device, 1, out strErrorParam, out deviceInfo);
            return !iErr1.IsError;
        }

        /// <summary>
        /// デバイスの値が指定可能な範囲を取得する
        /// </summary>
        /// <returns></returns>
        private void SetDeviceNumberRange(ref String iDeviceMin, ref String iDeviceMax)
        {
            // The minimum is always "0" for every device.
            iDeviceMin = "0";

            // Chooses the maximum constant from the selected code; W and SW are formatted in
            // hexadecimal, the others in decimal, and D or any unlisted code falls to the default
            // branch.
            switch (cmbFileAddDeviceName.IntValue)
            {
                case ((int)eDeviceName.SD):
                    iDeviceMax = DataManagerCheck2Define.SD_MAX_FX5CPU.ToString();
                    break;
                case ((int)eDeviceName.R):
                    iDeviceMax = DataManagerCheck2Define.R_MAX_FX5CPU.ToString();
                    break;
                case ((int)eDeviceName.W):
                    iDeviceMax = DataManagerCheck2Define.W_MAX_FX5CPU.ToString("X");  //16進表記で取得
                    break;
                case ((int)eDeviceName.SW):
                    iDeviceMax = DataManagerCheck2Define.SW_MAX_FX5CPU.ToString("X");  //16進表記で取得
                    break;
                case ((int)eDeviceName.Z):
                    iDeviceMax = DataManagerCheck2Define.Z_MAX.ToString();
                    break;
                default:
                {
                    iDeviceMax = DataManagerCheck2Define.D_MAX_FX5CPU.ToString();
                    break;
                }
            }
        }
        #endregion

        #region コンテロル状態変更ハンドラ

        /// <summary>
        /// 各コントロールの情報が変更された時に、他に影響を及ぼすコントロールを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Every wired event sets the flag, even when RedrawControls returns early because a
            // value did not change.
            RedrawControls(sender);
            _isChanged = true;
        }


        /// <summary>
        /// 操作されたコントロールに応じて、他に影響を及ぼすコントロールを更新する
        /// </summary>
        /// <param name="sender">操作されたコントロール (nullの場合は全て)</param>
        private void RedrawControls(object sender)
        {
            // Null means refresh everything, by recursing once for each control in this order.
            // After that, null matches none of the branches below, and RedrawLabels(null) does
            // nothing.
            if (sender == null)
            {
                RedrawControls(txtFileFormat);
                RedrawControls(chkFileAddDeviceValue);
                RedrawControls(cmbFileAddDeviceName);
                RedrawControls(txtFileAddDeviceNumber);
                RedrawControls(cmbFileAddDeviceDataType);
                RedrawControls(cmbFileAddDeviceDigit);
            }

            //ファイル名にデバイス値と合成（チェックボックス）のチェックの有無
            if (sender == chkFileAddDeviceValue)
            {
                // The four device inputs follow the checkbox; CheckRequired relies on the number
                // box's Enabled state.
                Boolean isChecked = chkFileAddDeviceValue.Checked;
                cmbFileAddDeviceName.Enabled = isChecked;
                txtFileAddDeviceNumber.Enabled = isChecked;
                cmbFileAddDeviceDataType.Enabled = isChecked;
                cmbFileAddDeviceDigit.Enabled = isChecked;
            }

            //デバイス名
            if (sender == cmbFileAddDeviceName)
            {
                // An unchanged device name returns before RedrawLabels; the device name never
                // affects the labels in any case.
                if (_deviceNameBackup == cmbFileAddDeviceName.IntValue)
                {
                    return;
                }
                _deviceNameBackup = cmbFileAddDeviceName.IntValue;

                //デバイス番号サイズ変更
                txtFileAddDeviceNumber.MaxLength = _defaultDeviceNameIntValue;
            }

            //デバイス番号
            if (sender == txtFileAddDeviceNumber)
            {
                // The backup is still updated, but the device number is not one of the senders
                // that RedrawLabels reacts to.
                if (_deviceNumberBackup == txtFileAddDeviceNumber.StringValue)
                {
                    return;
                }
                _deviceNumberBackup = txtFileAddDeviceNumber.StringValue;
            }

            //ファイル名に合成するデバイス値のデータ型
            if (sender == cmbFileAddDeviceDataType)
            {
                if (_dataTypeBackup == cmbFileAddDeviceDataType.IntValue)
                {
                    return;
                }
                _dataTypeBackup = cmbFileAddDeviceDataType.IntValue;
            }

            //ファイル名に合成するデバイス値の桁数
            if (sender == cmbFileAddDeviceDigit)
            {
                if (_digitsBackup == cmbFileAddDeviceDigit.IntValue)
                {
                    return;
                }
                _digitsBackup = cmbFileAddDeviceDigit.IntValue;
            }

            // Only the format box, the checkbox, the data type and the digit count lead to a
            // redraw inside RedrawLabels.
            RedrawLabels(sender);
        }

        /// <summary>
        /// 接頭語と保存ファイル名のサンプルを再描画する
        /// </summary>
        /// <param name="sender">Control</param>
        private void RedrawLabels(object sender)
        {
            //保存ファイル名のテキストボックス、ファイル名にデバイス値を合成チェックボックス、
            //ファイル名に追加するデバイス値のデータ型コンボボックス、データ数コンボボックスのいずれかを操作した場合
            if (sender == txtFileFormat
                || sender == chkFileAddDeviceValue
                || sender == cmbFileAddDeviceDataType
                || sender == cmbFileAddDeviceDigit)
            {
                //プロジェクトを開いていない状態では何も制御しない
                if (SettingIndex == -1 || SettingType == SettingType.Unknown)
                {
                    // In the state Clear leaves (row -1 or type Unknown), the prefix and example
                    // boxes keep whatever text they already hold.
                    return;
                }

                //接頭語ボックスに接頭語を表示
                string prefixWord;
                SetFileAddPrefix(out prefixWord);
                // The example is the prefix plus the GetSaveFileExample result for the current row
                // and format text; for instance, prefix "001_" with result "X" gives "001_X".
                txtFileFormatPrefix.Text = prefixWord;
                //保存ファイル名サンプルボックスにサンプルを表示
                txtSaveFileExample.Text = prefixWord + DataManager.GetSaveFileExample(
                    SettingType, SettingIndex, txtFileFormat.StringValue, false, false, false);

            }
        }


        /// <summary>
        /// ファイル名接頭語を作成する
        /// </summary>
        /// <param name="prefix">接頭語用文字列</param>
        private void SetFileAddPrefix(out string prefix)
        {

            // Stays empty when the checkbox is off, so the example then has no prefix.
            prefix = string.Empty;

            //ファイル名にデバイス値を付加するチェックボックスがＯＮの場合のみ、接頭語を作成する
            if (chkFileAddDeviceValue.Checked)
            {
                switch (cmbFileAddDeviceDataType.IntValue)
                {
                    case ((int)DataType.TYPE_STRING):
                        // String type gives consecutive letters starting at 'A', one per digit: 3
                        // gives "ABC" and 5 gives "ABCDE".
                        for (int li = 0; li < cmbFileAddDeviceDigit.IntValue; li++)
                        {
                            prefix += ((char)(_defaultPrefixString + li)).ToString();
                        }
                        break;
                    case ((int)DataType.TYPE_WORD):
                    default:
                        // Word type, and any other value, gives "1" left-padded with zeros to the
                        // digit count: 3 gives "001" and 1 gives "1".
                        prefix = _defaultPrefixWord;
                        prefix = prefix.PadLeft(cmbFileAddDeviceDigit.IntValue, '0');
                        break;
                }
                // The underscore is added in both cases; FormClosing strips underscores when it
                // stores the prefix.
                prefix += "_";
            }

        }

        /// <summary>
        /// デバイスをセットする
        /// </summary>
        private void SetDeviceValue()
        {
            //値の取得
            string strTagValue = StrFileAddDeviceValue;
            //何も無い場合はデフォルト値を表示し、終了
            if (string.IsNullOrEmpty(strTagValue))
            {
                // A null or empty value shows device D with number "0".
                cmbFileAddDeviceName.IntValue = _defaultDeviceNameIntValue;
                txtFileAddDeviceNumber.StringValue = _defaultDeviceNumber;
                return;
            }
            //デバイス値の情報取得
            DeviceInfo deviceInfo = GetDeviceInfo(strTagValue);
            //作成できなかった場合は終了
            if (deviceInfo == null)
            {
                // If the value does not parse, the controls keep their current contents, which are
                // Clear's defaults unless changed.
                return;
            }

            //deviceInfoからデバイス、デバイス番号を取得
            string strDevice = string.Empty;
            string strDeviceNo = string.Empty;
            // Maps the intermediate code to a device name; any code not listed is shown as D.
            switch (deviceInfo.IIntermediateCodeDevice)
            {
                case ((int)eDeviceName.D):
                    strDevice = eDeviceName.D.ToString();
                    break;
                case ((int)eDeviceName.SD):
                    strDevice = eDeviceName.SD.ToString();
                    break;
                case ((int)eDeviceName.R):
                    strDevice = eDeviceName.R.ToString();
                    break;
                case ((int)eDeviceName.W):
                    strDevice = eDeviceName.W.ToString();
                    break;
                case ((int)eDeviceName.SW):
                    strDevice = eDeviceName.SW.ToString();
                    break;
                case ((int)eDeviceName.Z):
                    strDevice = eDeviceName.Z.ToString();
                    break;
                default:
                {
                    strDevice = eDeviceName.D.ToString();
                    break;
                }
            }
            // The number is StrDevice with every occurrence of the name removed; for example,
            // "SD10" with name "SD" gives "10".
            strDeviceNo = deviceInfo.StrDevice.Replace(strDevice, "");

            //値をセット
            cmbFileAddDeviceName.IntValue = (int)Enum.Parse(typeof(eDeviceName), strDevice, true);
            // The combo was set above from the name parsed back into its enum code.
            txtFileAddDeviceNumber.StringValue = strDeviceNo;
        }

        /// <summary>
        /// デバイス値の情報を取得
        /// </summary>
        /// <param name="device"></param>
        /// <returns>デバイス値の情報　情報が取得できなかった場合はnull</returns>
        private DeviceInfo GetDeviceInfo(string device)
        {
            string strErrorParam;
            DeviceInfo deviceInfo;
            AppCheckResult iErr1 = DataManager.CheckDeviceValue_FX5CPU(device, 1, out strErrorParam, out deviceInfo);
            // Returns null whenever the check reports an error, and SetDeviceValue then leaves the
            // controls unchanged.
            return (iErr1.IsError) ? null : deviceInfo;
        }
        #endregion

        #region 入力チェック

        /// <summary>
        /// 入力値をチェックする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileAddDeviceNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            //キーボードのコントロールキー状態を取得
            bool bControlkey = ((GetKeyState((int)Keys.ControlKey) & 0x8000) != 0);

            //コントロールキー押下中は何もしない
            if (bControlkey)
            {
                // While Ctrl is held (bit 0x8000 of GetKeyState set), no filtering happens, so
                // Ctrl key combinations reach the box unchanged.
                return;
            }

            //英数字とバックスペース以外は入力抑止
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                (e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                (e.KeyChar == '\b'))
            {
                // Digits, ASCII letters and backspace pass through; letters are allowed, and W and
                // SW ranges are shown in hexadecimal.
                e.Handled = false;
                return;
            }
            // Handled set to true drops any other character, for example '-' or a space.
            e.Handled = true;
        }

        /// <summary>
        /// 入力フォーカス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileAddDeviceNumber_Validating(object sender, CancelEventArgs e)
        {
            //[Cancel]ボタンが押下されたため、フォーカスを戻すコントロールを記憶
            if (ActiveControl == btnCancel)
            {
                // When Cancel has become active and Tab is not held, the box is recorded so that a
                // declined cancel can give focus back to it.
                if ((GetKeyState((int)Keys.Tab) & 0x8000) == 0)
                {
                    m_InpuCtrl = txtFileAddDeviceNumber;
                }
            }
        }


        /// <summary>
        /// 入力フォーカス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileFormat_Validating(object sender, CancelEventArgs e)
        {
            //[Cancel]ボタンが押下されたため、フォーカスを戻すコントロールを記憶
            if (ActiveControl == btnCancel)
            {
                // Same rule as the device number box: the format box is recorded for refocusing
                // when Cancel is activated without Tab.
                if ((GetKeyState((int)Keys.Tab) & 0x8000) == 0)
                {
                    m_InpuCtrl = txtFileFormat;
                    return;
                }
            }
        }

        /// <summary>
        /// キーの押下状態を取得する
        /// </summary>
        ///	<param name="nVirtKey">仮想キー値</param>
        /// <returns>キー状態</returns>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        #endregion
    }
}
