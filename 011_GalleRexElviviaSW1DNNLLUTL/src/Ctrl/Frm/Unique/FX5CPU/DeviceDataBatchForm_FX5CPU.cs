/*
 * Collects a start device, data type, size, entry count and interval, and on OK turns them into a
 * run of device data entries that are registered into one logging setting. Load opens a
 * DataManager change with StartChange, a successful OK ends it with Commit, and a Cancel that goes
 * ahead ends it with Rollback. RedrawControls, reached through DataChanged, keeps the fields in
 * step: it enables size and the output type button by data type, previews the end device, swaps
 * the data type choices by device kind and resets the interval. The OK path uses SettingType and
 * SettingIndex as its target, so they are set before the dialog is shown, and the caller can read
 * LastDataLoggingIndex afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Command;
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    /// <summary>
    /// FX5CPU用 装置データ連続設定ダイアログ
    /// </summary>
    public partial class DeviceDataBatchForm_FX5CPU : DialogForm
    {
        /// <summary>
        /// エラー表示に付ける画面ID・固有コード（付けない場合）
        /// </summary>
        private static class EmbedItem
        {
            /// <summary>
            /// Every error shown from this dialog passes this value as both the screen ID and the
            /// unique code, to ShowMessageBox and to CtrlError.
            /// </summary>
            public const ushort NOTHING = 0;
        }

        #region フィールド
        // データ点数連続設定欄用 2009/11/09

        private int _settingIndex = -1;         // 設定インデックス

        // 出力形式ダイアログ用のデータ
        OutputTypeData outputTypeData = new OutputTypeData();

        // データ点数連続ボタンをクリックしたデータ設定のブロック番号を保持
        private int _lastDataLoggingIndex = -1;

        // ビット以外で最後に選択したデータ型（ワード型に戻すためのフィールド）
        DataType wordDataTypeBk = DataType.SHORT;

        // 入力内容が変更されたか
        private bool isChanged;

        // 設定種別
        private SettingType _settingType;

        // 最後に判定した先頭デバイスの種別
        private DeviceType deviceTypeBk;

        // 記録設定装置データ設定配列へのインデックス登録に失敗したか
        private bool _loggingIndexAddFailed;

        #endregion

        /// <summary>
        /// Number of device points already in use, taken from the constructor; the OK path adds the
        /// new entries' points to it and rejects a sum above 128.
        /// </summary>
        private int m_DevaicePointNum;     
        /// <summary>
        /// Set by a Validating handler that skipped its check because focus went to Cancel without
        /// Tab. If the user then declines to discard, focus returns to this control; it is cleared
        /// once the cancel goes ahead.
        /// </summary>
        private Control m_InpuCtrl;

        /// <summary>
        /// DevaicePointNum is the count of points already used, and it is kept for the 128-point
        /// limit checks and messages.
        /// </summary>
        public DeviceDataBatchForm_FX5CPU(int DevaicePointNum)
        {
            // InitializeComponent must run first because it creates the controls; the generic
            // ItemName values it assigns are replaced below with one name per field.
            InitializeComponent();

            // 各検索ダイアログのタイトルを変更
            this.txtInterval.ItemName = Resources.DeviceDataBatchFormTxtIntervalItemName;
            this.txtTotal.ItemName = Resources.DeviceDataBatchFormTxtTotalItemName;
            this.cmbDataType.ItemName = Resources.DeviceDataBatchFormCmbDataTypeItemName;
            this.txtSize.ItemName = Resources.DeviceDataBatchFormTxtSizeItemName;
            this.txtDeviceStart.ItemName = Resources.DeviceDataBatchFormTxtDeviceStartItemName;
            this.txtOutputType.ItemName = Resources.DeviceDataBatchFormTxtOutputTypeItemName;
            this.txtDeviceEnd.ItemName = Resources.DeviceDataBatchFormTxtDeviceEndItemName;

            // Caps the start device text at 32 characters.
            txtDeviceStart.MaxLength = 32;

            isCheckActiveTextBox = false;

            // Stored before anything else reads it; both FormClosing and its messages use it.
            m_DevaicePointNum = DevaicePointNum;

            // Key 0 with empty text is the blank choice. The other keys are DataType values cast
            // to int, so the SortedList orders the entries by enum value, not by the order of the
            // Add calls.
            SortedList<int, string> dataType = new SortedList<int, string>();
            dataType.Add(0, "");
            dataType.Add((int)DataType.BIT, Resources.DataTypeBitText);     // Bit
            dataType.Add((int)DataType.SHORT, Resources.DataTypeIntText);      // INT(短：4byte)
            dataType.Add((int)DataType.LONG, Resources.DataTypeDIntText);       // DINT(長：8byte)
            dataType.Add((int)DataType.USINT_HEX, Resources.DataTypeWordText);       // WORD(符号なし16ビット)
            dataType.Add((int)DataType.ULONG_HEX, Resources.DataTypeDWordText);       // DWORD(符号なし32ビット)
            dataType.Add((int)DataType.FLOAT, Resources.DataTypeRealText);      // Real 
            dataType.Add((int)DataType.ASCII, Resources.DataTypeStringText); // String
            dataType.Add((int)DataType.BINARY, Resources.DataTypeBinaryText); // バイナリ

            // This first map holds every type; once a start device is entered, RedrawControls
            // replaces it with the map from DataManager.GetDataTypeMap.
            cmbDataType.DataMap = dataType;
            // Starts on the blank entry, which the OK path rejects as "no data type".
            cmbDataType.IntValue = 0;

            // 記録装置データのポイント数連続ボタン用
            SetIntervalDefaultCount();
        }
        #region イベントハンドラ
        /// <summary>
        /// フォームイベント Loadのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDataBatchForm_Load(object sender, EventArgs e)
        {
            // Opens the change that Commit (on OK) or Rollback (on Cancel) ends; edits made by the
            // OK path go into it.
            DataManager dataMng = DataManager.GetInstance();
            dataMng.StartChange();

            // A new DeviceData supplies the defaults for start device, type, size and output
            // format; no existing entry is loaded.
            DeviceData devData = new DeviceData();

            // データ点数連続ボタンの場合の初期化処理
            txtTotal.IntValue = TOTAL_INIT_VALUE;
            // The count starts at 2 and the interval at 1. RedrawControls may later replace the
            // interval with the number of points in one entry.
            txtInterval.IntValue = INTERVAL_INIT_VALUE;

            txtDeviceStart.StringValue = devData.StrDeviceStart;
            // The DataType is cast through sbyte to reach the combo's int key; the same cast is
            // used in reverse wherever the combo value is read back.
            cmbDataType.IntValue = (sbyte)devData.DataType;
            txtSize.IntValue = devData.ISize;

            // 局かRユニットかで
            FileType fType = FileType.LOCAL;
            // With no setting index the file type stays LOCAL; otherwise it comes from that
            // setting's LoggingTypeData and decides how the output type text is formatted.
            if (_settingIndex >= 0)
            {
                fType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.FileType;
            }

            // The field holds the default DeviceData's output format object; the OK path clones it
            // for each entry it creates.
            outputTypeData = devData.OutputTypeData;
            txtOutputType.Text = DataManager.GetOutputTypeData2(devData.DataType, outputTypeData, fType);

            // A null sender makes RedrawControls run a full refresh, as if the data type had just
            // changed.
            RedrawControls(null);
            // Filling the fields above raised TextChanged and SelectedIndexChanged, and
            // DataChanged then set isChanged. It is reset here so an untouched dialog cancels
            // without asking for confirmation.
            isChanged = false;
        }

        /// <summary>
        /// 記録装置データのデータ点数のデフォルト値を設定する
        /// </summary>
        private void SetIntervalDefaultCount()
        {
            // Sets the interval range to 1–262142, replacing the designer's range. MaxLength
            // becomes the digit count of 262142, which is 6.
            lblIntervalUnit.Text = Resources.LBL_DeviceDataBatchIntervalForFX5CPU;
            txtInterval.Min = INTERVAL_MIN_RCPU;
            txtInterval.Max = INTERVAL_MAX_RCPU;
            txtInterval.MaxLength = INTERVAL_MAX_RCPU.ToString().Length;
        }

        /// <summary>
        /// フォームイベント FormClosingのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDataBatchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The OK checks run in this order: required fields, data type set, first entry fits,
            // last entry fits, 128-point cap, then every entry fits. Each failure sets e.Cancel so
            // the dialog stays open, and none of these checks writes to the settings.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 必須チェック
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                DataManager dataMng = DataManager.GetInstance();

                // 連続設定で作成するデータを格納するリスト
                List<DeviceData> devDataList = new List<DeviceData>();

                // 設定数と間隔
                int setNum = txtTotal.IntValue;
                // Both values have passed the range checks in CheckRequired: total is 2–128 and
                // interval is 1–262142.
                int interval = txtInterval.IntValue;

                // データタイプに何も入っていないとき
                if (cmbDataType.IntValue == 0)
                {
                    // A blank data type is refused; the message is filled in with 128 and the
                    // number of points still free.
                    MessageBox.Show(string.Format(Resources.NoInputTextErrorMessage, 128, (128 - m_DevaicePointNum)),
                        Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    return;
                }

                string devEnd;

                // 先頭の設定がデバイスの末尾からはみ出ていないかをチェック
                AppCheckResult result = DataManager.CheckDeviceEnd(txtDeviceStart.StringValue,
                    (DataType)(sbyte)cmbDataType.IntValue, txtSize.IntValue, out devEnd);
                // This checks only the entry at the start device, with the chosen type and size.
                if (result.IsError)
                {
                    result.ShowMessageBox(EmbedItem.NOTHING, EmbedItem.NOTHING);
                    e.Cancel = true;
                    return;
                }

                // 最終の設定がデバイスの末尾からはみ出ていないかをチェック
                string lastDev = DataManager.GetNextDevice(txtDeviceStart.StringValue, interval * (setNum - 1),
                    DeviceCheckMode.NO_FLAG);
                // The last entry starts interval*(setNum-1) points after the start device. For
                // example, interval 2 and total 5 give an offset of 8. If that entry runs past the
                // device end, focus goes back to the start device.
                result = DataManager.CheckDeviceEnd(lastDev, (DataType)(sbyte)cmbDataType.IntValue,
                    txtSize.IntValue, out devEnd);
                if (result.IsError)
                {
                    MessageBox.Show(Resources.BatchDeviceEndCheckErrorMessage, Resources.OnlineLoggingSettingMessagetitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    txtDeviceStart.Focus();
                    return;
                }

                // 追加する点数が上限を超えていないかをチェック
                DeviceType devType = DataManager.GetDeviceType(txtDeviceStart.StringValue);
                // Example: 10 entries of 4 points each add 40 points. With 100 points already
                // used, 140 is more than 128, so the dialog is refused and the message shows 128
                // and 28 remaining.
                int addPoints = setNum * DataManager.ConvertDataTypeToPoints2(devType,
                    (DataType)(sbyte)cmbDataType.IntValue, txtSize.IntValue);
                if (addPoints + m_DevaicePointNum > 128)
                {
                    MessageBox.Show(string.Format(Resources.BatchDeviceEndCheckErrMsgPoint_RCPU, 128, (128 - m_DevaicePointNum)),
                        Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    return;
                }

                // データの生成
                int i;
                DeviceData devData;
                // Entry i starts interval*i points after the start device, so entry 0 is the start
                // device itself. Each entry gets the result of its own Clone call rather than the
                // shared outputTypeData instance.
                for (i = 0; i < setNum; i++)
                {
                    devData = new DeviceData();
                    devData.StrDeviceStart = DataManager.GetNextDevice(txtDeviceStart.StringValue, interval * i,
                        DeviceCheckMode.NO_FLAG);
                    devData.DataType = (DataType)(sbyte)cmbDataType.IntValue;
                    devData.ISize = txtSize.IntValue;
                    devData.OutputTypeData = (OutputTypeData)outputTypeData.Clone();

                    // 各設定がデバイスの末尾からはみ出ていないかをチェック
                    result = DataManager.CheckDeviceEnd(devData.StrDeviceStart, devData.DataType, devData.ISize, out devEnd);
                    // Middle entries are checked as well. Because this loop only builds a list, a
                    // failure here leaves the settings unchanged.
                    if (result.IsError)
                    {
                        result.ShowMessageBox(EmbedItem.NOTHING, EmbedItem.NOTHING);
                        e.Cancel = true;
                        return;
                    }

                    devDataList.Add(devData);
                }

                // 登録前の状態を退避
                DeviceData[] orgDevDatas = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
                // Array.Copy puts the current element values into new arrays, so replacing a slot
                // in the live arrays later does not change these backups.
                DeviceData[] backupDevDatas = new DeviceData[orgDevDatas.Length];
                Array.Copy(orgDevDatas, backupDevDatas, orgDevDatas.Length);

                // The setting's index array is backed up the same way, since SetLoggingDeviceData
                // writes into it.
                int[] orgIndexArray = dataMng.SettingData.LoggingSettingDataArray[_settingIndex].IDeviceDataIndexArray;
                int[] backupIndexArray = new int[orgIndexArray.Length];
                Array.Copy(orgIndexArray, backupIndexArray, orgIndexArray.Length);

                // データ設定にデータの登録
                for (int j = 0; j < devDataList.Count; j++)
                {
                    // For each entry, CheckAddDeviceDataCount is asked again for a slot and
                    // returns it through intoIndex, so each entry takes whatever slot is free at
                    // that moment.
                    int intoIndex = -1;
                    result = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, ref intoIndex);

                    // 使用範囲を超えたときはエラーとして元に戻す
                    if (result.IsError)
                    {
                        result.ShowMessageBox(EmbedItem.NOTHING, EmbedItem.NOTHING);
                        // Both arrays are restored so that no part of the batch stays registered,
                        // and the dialog stays open.
                        DataManager.SetDeviceDataArray(_settingType, _settingIndex, backupDevDatas);
                        dataMng.SettingData.LoggingSettingDataArray[_settingIndex].IDeviceDataIndexArray = backupIndexArray;
                        e.Cancel = true;
                        return;
                    }

                    // The live array is fetched on each pass, and the entry is placed in the slot
                    // that was just granted.
                    DeviceData[] devDatas = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
                    devDatas[intoIndex] = devDataList[j];

                    // The flag is cleared before each call because SetLoggingDeviceData only ever
                    // sets it, and only when registering the index fails.
                    _loggingIndexAddFailed = false;
                    SetLoggingDeviceData(intoIndex);
                    if (_loggingIndexAddFailed)
                    {
                        DataManager.SetDeviceDataArray(_settingType, _settingIndex, backupDevDatas);
                        dataMng.SettingData.LoggingSettingDataArray[_settingIndex].IDeviceDataIndexArray = backupIndexArray;
                        e.Cancel = true;
                        return;
                    }
                    // After the loop this holds the slot of the last entry registered, which is
                    // what LastDataLoggingIndex returns.
                    _lastDataLoggingIndex = intoIndex;
                }

                // Commit happens only after every entry has been registered.
                dataMng.Commit();
                return;
            }

            // When Cancel is chosen after edits, the user is asked to confirm before the changes
            // are discarded.
            if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                if (isChanged)
                {
                    // 破棄の確認
                    CtrlError error = new CtrlError(GuiIconIdType.CONFIRM, EmbedItem.NOTHING, EmbedItem.NOTHING,
                        Resources.DialogCancelConfirmMessage);

                    // Only Yes discards the changes; any other answer keeps the dialog open.
                    DialogResult retRes = error.ShowMessageBox(MessageBoxButtons.YesNo);

                    // いいえ
                    if (retRes != DialogResult.Yes)
                    {
                        // フォーカスを元に戻す
                        if (this.m_InpuCtrl != null)
                        {
                            // The typed text is saved, RollbackText is called and focus is moved.
                            // The saved text is then written back and selected, so the user still
                            // sees what they typed even if the rollback or the focus change
                            // replaced it.
                            string inputText = "";
                            // ロールバック前に入力されていた値を退避する
                            if (this.m_InpuCtrl is CustomTextBox)
                            {
                                inputText = ((CustomTextBox)this.m_InpuCtrl).Text;
                                ((CustomTextBox)this.m_InpuCtrl).RollbackText();
                            }

                            this.m_InpuCtrl.Focus();

                            // ロールバックで書き換えられた値を入力値に戻す
                            if (this.m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)this.m_InpuCtrl).Text = inputText;
                                ((CustomTextBox)this.m_InpuCtrl).Select(0, inputText.Length);
                            }
                        }

                        // Keeps the dialog open so editing can continue.
                        e.Cancel = true;
                        return;
                    }
                }

                // Rollback undoes everything changed since StartChange in Load.
                m_InpuCtrl = null;
                DataManager dataMng = DataManager.GetInstance();
                dataMng.Rollback();
            }
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckRequired()
        {
            // The checks run in order: start device, then size (only when enabled), then total,
            // then interval. Only the first field that fails gets focus. The numeric fields pass
            // "" as the first message argument, while the start device passes the no-input
            // message.
            bool ret = true;

            ret = txtDeviceStart.TextBoxValidating(Resources.NoInputTextErrorMessage,
                GuiIconIdType.ERROR, Resources.DataDeviceTopError, GuiIconIdType.ERROR, Resources.DataDeviceTopError, GuiIconIdType.ERROR);
            if (!ret)
            {
                txtDeviceStart.Focus();
            }
            else
            {
                // Size is disabled for every type except ASCII and BINARY (see RedrawControls),
                // and it is not checked then.
                if (txtSize.Enabled)
                {
                    ret = txtSize.TextBoxValidating("", GuiIconIdType.ERROR, Resources.DataDeviceSizeError,
                        GuiIconIdType.ERROR, Resources.DataDeviceSizeError, GuiIconIdType.ERROR);
                    if (!ret)
                    {
                        txtSize.Focus();
                        return ret;
                    }
                }

                // データ点数連続の設定チェック
                ret = txtTotal.TextBoxValidating("", GuiIconIdType.ERROR, Resources.DataDeviceTotalRangeErrMsg,
                    GuiIconIdType.ERROR, Resources.DataDeviceTotalRangeErrMsg, GuiIconIdType.ERROR);
                if (!ret)
                {
                    txtTotal.Focus();
                }
                else
                {
                    // The message is filled with the interval's current Min and Max, which are 1
                    // and 262142 after SetIntervalDefaultCount.
                    ret = txtInterval.TextBoxValidating("", GuiIconIdType.ERROR
                        , string.Format(Resources.DataDeviceIntervalErrMsg, txtInterval.Min, txtInterval.Max)
                        , GuiIconIdType.ERROR
                        , string.Format(Resources.DataDeviceIntervalErrMsg, txtInterval.Min, txtInterval.Max)
                        , GuiIconIdType.ERROR);
                    if (!ret)
                    {
                        txtInterval.Focus();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Wired to TextChanged on the start device, size, total and interval fields and to
            // SelectedIndexChanged on the data type. The redraw runs before the change is
            // recorded.
            RedrawControls(sender);
            isChanged = true;
        }

        /// <summary>
        /// コントロールの再描画
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(object sender)
        {
            // A null sender is handled by recursing with cmbDataType as the sender. In this outer
            // call nothing else matches null, so the inner call does all the work.
            if (sender == null)
            {
                RedrawControls(cmbDataType);
            }

            // データタイプ
            if (sender == cmbDataType)
            {
                // Only ASCII and BINARY allow a size. For any other type, a size that fails the
                // parameterless check is reset to 1 and the field is disabled.
                DataType dType = (DataType)(sbyte)cmbDataType.IntValue;
                switch (dType)
                {
                    case DataType.ASCII:
                    case DataType.BINARY:
                        txtSize.Enabled = true;
                        break;

                    default:
                        if (txtSize.TextBoxValidating() != 0)
                            txtSize.IntValue = 1;

                        txtSize.Enabled = false;
                        break;
                }

                // The file type is chosen the same way as in Load.
                FileType fType = FileType.LOCAL;
                if (_settingIndex >= 0)
                {
                    fType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.FileType;
                }
                txtOutputType.Text = DataManager.GetOutputTypeData2(dType, outputTypeData, fType);

                // 出力形式ボタンは、指定できない場合は無効にする
                switch (dType)
                {
                    // The output type button is disabled for these types.
                    case DataType.NONE:
                    case DataType.BIT:
                    case DataType.ASCII:
                    case DataType.BINARY:
                    case DataType.SHORT_16_SECOND:
                        // 出力形式を指定できない
                        btnOutputType.Enabled = false;
                        break;

                    default:
                        btnOutputType.Enabled = true;
                        break;
                }

                // If the selected type differs from the last remembered non-bit type, the output
                // format is reset to the defaults for the new type. For example, moving from SHORT
                // to FLOAT resets it and then remembers FLOAT. Choosing BIT resets it but leaves
                // FLOAT remembered, because the blank choice and BIT are never stored.
                if ((sbyte)cmbDataType.IntValue != (sbyte)wordDataTypeBk)
                {
                    // 出力形式の初期化
                    DataManager.SetNumberOutputTypeInit2(outputTypeData, (DataType)(sbyte)cmbDataType.IntValue);
                    txtOutputType.Text = DataManager.GetOutputTypeData2(dType, outputTypeData, fType);
                }

                if ((sbyte)cmbDataType.IntValue != 0 &&
                    (sbyte)cmbDataType.IntValue != (int)DataType.BIT)
                {
                    wordDataTypeBk = (DataType)(sbyte)cmbDataType.IntValue;
                }
            }

            // データ点数連続の対応 2009/11/09
            if (sender == txtDeviceStart ||
                sender == cmbDataType ||
                sender == txtSize ||
                sender == txtTotal ||
                sender == txtInterval)
            {
                // The end device is shown for the last entry, interval*(total-1) points after the
                // start device. When the offset passes the device maximum, GetNextDevice returns
                // null and that null is written to the end field.
                int interval = txtInterval.IntValue;
                int total = txtTotal.IntValue;

                string calDev = DataManager.GetNextDevice(txtDeviceStart.StringValue,
                    (interval * (total - 1)), DeviceCheckMode.NO_FLAG_AND_RETURN_NULL);

                if (calDev != null)
                {
                    txtDeviceEnd.Text = DataManager.GetDeviceEnd(calDev,
                        (DataType)(sbyte)cmbDataType.IntValue, txtSize.IntValue);

                    // When the start device's type map has exactly two entries and the second one
                    // is not the bit text, the end is shown as "-" instead of a device.
                    SortedList<int, string> dataType = DataManager.GetDataTypeMap(txtDeviceStart.Text);

                    if (dataType.Count == 2 && 
                        dataType[dataType.Keys[1]] != Resources.DataTypeBitText)
                    {
                        txtDeviceEnd.Text = "-";
                    }
                }
                else
                {
                    // 終了デバイスがデバイスの最大値を超えている
                    txtDeviceEnd.Text = calDev;
                }
            }

            // 先頭デバイスの種別に応じてデータ型の選択肢を切り替える
            if (sender == txtDeviceStart)
            {
                // deviceTypeBk makes the default selection change only when the device kind
                // changes. A switch to a bit device selects BIT, and a switch to a word or
                // double-word device restores the last non-bit type. Within the same kind the
                // current choice stays, and if that type is not in the new map the first key is
                // used.
                DeviceType devType = DataManager.GetDeviceType(txtDeviceStart.Text);
                if (devType != DeviceType.NONE)
                {
                    DataType selType = (DataType)(sbyte)cmbDataType.IntValue;

                    if (devType == DeviceType.DOUBLE_WORD_DEVICE && deviceTypeBk != DeviceType.DOUBLE_WORD_DEVICE)
                    {
                        deviceTypeBk = devType;
                        selType = wordDataTypeBk;
                    }
                    if (devType == DeviceType.WORD_DEVICE && deviceTypeBk != DeviceType.WORD_DEVICE)
                    {
                        deviceTypeBk = devType;
                        selType = wordDataTypeBk;
                    }
                    if (devType == DeviceType.BIT_DEVICE && deviceTypeBk != DeviceType.BIT_DEVICE)
                    {
                        deviceTypeBk = devType;
                        selType = DataType.BIT;
                    }

                    SortedList<int, string> typeMap = DataManager.GetDataTypeMap(txtDeviceStart.Text);
                    cmbDataType.DataMap = typeMap;
                    if (typeMap.ContainsKey((sbyte)selType))
                    {
                        cmbDataType.IntValue = (sbyte)selType;
                    }
                    else if (typeMap.Keys.Count > 0)
                    {
                        cmbDataType.IntValue = typeMap.Keys[0];
                    }
                }
            }

            // 1設定分のデバイス点数を間隔の初期値とする
            if (sender == txtDeviceStart ||
                sender == cmbDataType ||
                sender == txtSize)
            {
                // The interval is reset to the points in one entry, so that by default the entries
                // sit side by side. On a double-word device the count is halved; for example, 4
                // points become 2. A point count of 0 leaves the interval as it is, but any other
                // change to the start device, type or size overwrites an interval the user typed.
                DataType pointType = (DataType)(sbyte)cmbDataType.IntValue;
                if (txtDeviceStart.Text != "" && pointType != DataType.NONE)
                {
                    int size = txtSize.IntValue;
                    int points = DataManager.GetDeviceDataPoints(txtDeviceStart.Text, pointType, size);
                    if (points != 0)
                    {
                        if (DataManager.GetDeviceType(txtDeviceStart.Text) == DeviceType.DOUBLE_WORD_DEVICE)
                        {
                            points /= 2;
                        }
                        txtInterval.IntValue = points;
                    }
                }
            }
        }

        /// <summary>
        /// 出力形式ボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutputType_Click(object sender, EventArgs e)
        {
            // Only data types whose output form is Number open the format dialog.
            DataType type = (DataType)(sbyte)cmbDataType.IntValue;

            OutputFormType outputFormType = CtrlUtil.GetOutputFormType(type);

            if (outputFormType != OutputFormType.Number)
            {
                // 出力形式が数値以外のときは何もしない
                return;
            }

            // The sub-dialog receives the file type, device type, setting, data type and current
            // output format. On OK its format replaces the field's value and counts as a change,
            // and it is disposed in finally whatever happens.
            OutputTypeNumberForm_FX5CPU frm = new OutputTypeNumberForm_FX5CPU();
            try
            {
                FileType fType = FileType.LOCAL;
                if (_settingIndex >= 0)
                {

                    fType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.FileType;
                }
                frm.FileType = fType;
                frm.DeviceType = DataManager.GetDeviceType(txtDeviceStart.Text);
                frm.SettingType = _settingType;
                frm.SettingIndex = _settingIndex;

                frm.DataType = (DataType)(sbyte)cmbDataType.IntValue;
                frm.OutputTypeData = outputTypeData;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    isChanged = true;

                    outputTypeData = frm.OutputTypeData;
                    txtOutputType.Text = DataManager.GetOutputTypeData2(type, outputTypeData, fType);
                }
            }
            finally
            {
                if (frm != null)
                {
                    frm.Dispose();
                }
            }
        }
        #endregion

        #region インポート/エクスポート用メソッド

        /// <summary>
        /// 記録設定装置データを作成し、記録装置設定データ設定配列の
        /// 末尾に追加する
        /// </summary>
        /// <param name="deviceDataIndex"></param>
        private void SetLoggingDeviceData(int deviceDataIndex)
        {
            // Only LOGGING_SETTING registers anything. Other setting types return without setting
            // _loggingIndexAddFailed, so the OK loop treats them as success.
            DataManager dataMng = DataManager.GetInstance();

            int indexAddress;
            AppCheckResult result;

            // データ設定にデータの登録（一時使用領域）
            switch (_settingType)
            {
                case SettingType.LOGGING_SETTING:
                    // 記録設定装置データ設定配列の使用領域にデータ設定インデックスを登録する
                    result = DataManager.CheckAddLoggingDeviceDataCount(_settingType, _settingIndex, out indexAddress);
                    if (result.IsError)
                    {
                        result.ShowMessageBox(EmbedItem.NOTHING, EmbedItem.NOTHING);
                        // The flag tells the caller to restore the backups, because this method
                        // has no return value.
                        _loggingIndexAddFailed = true;
                        return;
                    }
                    dataMng.SettingData.LoggingSettingDataArray[_settingIndex].IDeviceDataIndexArray[indexAddress] = deviceDataIndex;
                    break;
                default:
                    return;
            }
        }

        #endregion

        #region プロパティアクセッサ

        /// <summary>
        /// 設定種別
        /// </summary>
        public SettingType SettingType
        {
            set
            {
                // Write-only; decides both whether SetLoggingDeviceData registers an index and
                // which array DataManager reads.
                this._settingType = value;
            }
        }

        /// <summary>
        /// 設定インデックス
        /// </summary>
        public int SettingIndex
        {
            set
            {
                // Stays -1 unless set. Load and RedrawControls then assume a LOCAL file type, but
                // the OK path uses this value as an array index.
                this._settingIndex = value;
            }
        }

        /// <summary>
        /// 最後に記録装置データ設定を作った場所
        /// </summary>
        public int LastDataLoggingIndex
        {
            get
            {
                // Stays -1 until a successful OK registers at least one entry.
                return this._lastDataLoggingIndex;
            }
        }

        #endregion

        /// <summary>
        /// Runs only when the user commits a choice in the data type list. It resets the size to 1
        /// and warns if the last entry would not fit, but it leaves the selection as it is.
        /// </summary>
        private void cmbDataType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // データ型変更時はサイズを1に戻す
            txtSize.IntValue = 1;

            string strDeviceStart = txtDeviceStart.Text;
            if (strDeviceStart.Length != 0)
            {
                // This check uses the type's own point count, not the interval. For example, 2
                // points per entry and total 10 give an offset of 18.
                int pointByDataType = DataManager.ConvertDataTypeToPoints((DataType)(sbyte)cmbDataType.IntValue, txtSize.IntValue);
                int setNum = txtTotal.IntValue;
                string lastDev = DataManager.GetNextDevice(txtDeviceStart.StringValue,
                   (pointByDataType * (setNum - 1)), DeviceCheckMode.NO_FLAG);

                // lastDevがnullの場合は演算結果がデバイスの最大値を超えている
                if (lastDev == null)
                {
                    // The error is shown only when a start device is present and a data type other
                    // than blank is chosen.
                    if (!String.IsNullOrEmpty(txtDeviceStart.StringValue) && (int)cmbDataType.IntValue != 0)
                    {
                        CtrlError err = new CtrlError(GuiIconIdType.ERROR, EmbedItem.NOTHING, EmbedItem.NOTHING, Resources.DataDeviceTypeError);
                        err.ShowMessageBox();
                    }
                }
                else
                {
                    string devEnd = DataManager.GetDeviceEnd(lastDev, (DataType)(sbyte)cmbDataType.IntValue, txtSize.IntValue);
                    // A null end device from GetDeviceEnd raises the same error as an offset past
                    // the device maximum.
                    if (devEnd == null && !String.IsNullOrEmpty(txtDeviceStart.StringValue) && (int)cmbDataType.IntValue != 0)
                    {
                        CtrlError err = new CtrlError(GuiIconIdType.ERROR, EmbedItem.NOTHING, EmbedItem.NOTHING, Resources.DataDeviceTypeError);
                        err.ShowMessageBox();
                    }
                }
            }
        }

        private void txtDeviceStart_Validating(object sender, CancelEventArgs e)
        {
            // キャンセルボタンへTabキー以外で移動した場合は入力チェックしない
            if (this.ActiveControl == btnCancel)
            {
                // The high bit 0x8000 from GetKeyState means Tab is held down. When focus reaches
                // Cancel any other way, such as a mouse click, the check is skipped and the field
                // is remembered so Cancel can return focus to it.
                short keyStatus = GetKeyState((int)Keys.Tab);
                if ((keyStatus & 0x8000) == 0)
                {
                    m_InpuCtrl = txtDeviceStart;
                    return;
                }
            }

            if (!txtDeviceStart.TextBoxValidating(Resources.NoInputTextErrorMessage,
                GuiIconIdType.ERROR, Resources.DataDeviceTopError, GuiIconIdType.ERROR, Resources.DataDeviceTopError, GuiIconIdType.ERROR))
            {
                // Cancelling validation keeps focus in the start device field until it is valid.
                e.Cancel = true;
            }
        }

        private void txtSize_Validating(object sender, CancelEventArgs e)
        {
            // キャンセルボタンへTabキー以外で移動した場合は入力チェックしない
            if (this.ActiveControl == btnCancel)
            {
                short keyStatus = GetKeyState((int)Keys.Tab);
                if ((keyStatus & 0x8000) == 0)
                {
                    m_InpuCtrl = txtSize;
                    return;
                }
            }

            // データ種別が変更された場合は数値チェックを行わない
            if (this.ActiveControl == cmbDataType)
            {
                // When focus moves to the data type list, an invalid size is quietly reset to 1
                // instead of raising an error, because the new type may not use a size at all.
                if (txtSize.TextBoxValidating() != 0)
                    txtSize.IntValue = 1;
                return;
            }

            if (!txtSize.TextBoxValidating("", GuiIconIdType.ERROR, Resources.DataDeviceSizeError
                , GuiIconIdType.ERROR, Resources.DataDeviceSizeError, GuiIconIdType.ERROR))
                e.Cancel = true;
        }

        private void txtTotal_Validating(object sender, CancelEventArgs e)
        {
            // キャンセルボタンへTabキー以外で移動した場合は入力チェックしない
            if (this.ActiveControl == btnCancel)
            {
                short keyStatus = GetKeyState((int)Keys.Tab);
                if ((keyStatus & 0x8000) == 0)
                {
                    m_InpuCtrl = txtTotal;
                    return;
                }
            }


            // The total must lie in the field's range of 2–128; cancelling keeps focus in the
            // field.
            if (!txtTotal.TextBoxValidating("", GuiIconIdType.ERROR, Resources.DataDeviceTotalRangeErrMsg,
                GuiIconIdType.ERROR, Resources.DataDeviceTotalRangeErrMsg, GuiIconIdType.ERROR))
                e.Cancel = true;
        }

        private void txtInterval_Validating(object sender, CancelEventArgs e)
        {
            // キャンセルボタンへTabキー以外で移動した場合は入力チェックしない
            if (this.ActiveControl == btnCancel)
            {
                short keyStatus = GetKeyState((int)Keys.Tab);
                if ((keyStatus & 0x8000) == 0)
                {
                    m_InpuCtrl = txtInterval;
                    return;
                }
            }


            // Reports the interval's current range, 1–262142, when the value is outside it.
            if (!txtInterval.TextBoxValidating("", GuiIconIdType.ERROR
                , string.Format(Resources.DataDeviceIntervalErrMsg, txtInterval.Min, txtInterval.Max)
                , GuiIconIdType.ERROR
                , string.Format(Resources.DataDeviceIntervalErrMsg, txtInterval.Min, txtInterval.Max)
                , GuiIconIdType.ERROR))
                e.Cancel = true;
        }

        private void txtSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0–9 and backspace can be typed into size; every other character is
            // discarded by setting e.Handled.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
    }
}
