/*
 * Loads one logging setting's save options (file name, file switching, file count and overflow
 * handling, file-name and folder date/time additions, and a user-defined name format) from
 * DataManager into the page's controls, and writes them back when the page is left. EnterPage
 * fills the controls and then calls RedrawControls(null), which enables or disables dependent
 * controls and rebuilds the example file and folder names. Every input's change event goes to
 * DataChanged, which redraws and marks the page as changed. Each input also has its own Validating
 * check, and LeavePage runs the same checks again through CheckRequired, because those events do
 * not always fire. LeavePage then stores a freshly built LoggingSaveData at the current setting
 * index, runs the cross-setting consistency check, and commits, cancelling the page move if any
 * step fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>
    /// ロギング設定 保存ページクラス
    /// </summary>
    public partial class LoggingSaveControl_FX5CPU : PageControl
    {
        #region フィールド

        /// <summary>
        /// Passed as the class code to the error messages built on this page, except the
        /// folder-structure length error in CheckRequired, which passes 0.
        /// </summary>
        private const ushort CLASS_CODE = 1291; // クラスコード

        private const int SIMPLE_GRID_ROW = 1;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingSaveControl_FX5CPU()
        {
            // InitializeComponent has to run first: the designer gives these boxes a placeholder
            // item name and error message, and the assignments below replace them with the
            // page-specific resource strings.
            InitializeComponent();
            //==============================
            //コンポーネント固有の設定
            //==============================
            //ファイルサイズ
            this.txtFileSize.ItemName = Properties.Resources.LoggingSaveControlTxtFileSizeItemName;
            this.txtFileSize.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveFileSizeErrMsg;

            //行数
            this.txtLineSize.ItemName = Properties.Resources.LoggingSaveControlTxtLineSizeItemName;
            this.txtLineSize.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveRowErrMsg2;

            //ファイル数
            this.txtFileCount.ItemName = Properties.Resources.LoggingSaveControlTxtFileCountItemName;
            this.txtFileCount.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveFileNumErrMsg;

            //保存ファイル名例
            this.txtSaveFileExample.ItemName = Properties.Resources.LoggingSaveControlTxtSaveFileExampleItemName;

            //保存ファイル名
            this.txtFileName.ItemName = Properties.Resources.LoggingSaveControlTxtFileNameItemName; ;
            // Length limits for the name and format boxes. The numeric boxes keep the ranges set
            // by the designer: file size 10 to 16384, line count 1 to 65500, file count 1 to
            // 65535.
            this.txtFileName.MaxLength = 60;
            this.txtFileFormat.MaxLength = 153;
        }

        #endregion


        #region 親クラスオーバーライド

        /// <summary>
        /// コンポーネントにデータを設定する。
        /// </summary>
        public override void EnterPage()
        {
            // The base page runs first. The rest reads the entry at _settingControl.SettingIndex,
            // so that index must already point at the setting being edited.
            base.EnterPage();

            // データマネージャから編集データ（PLC設定データ）を取得
            DataManager dMgr = DataManager.GetInstance();
            // Starts an edit on the DataManager. LeavePage ends it with Commit once its checks
            // pass.
            dMgr.StartChange();
            int index = this._settingControl.SettingIndex;

            // コントロールに情報を設定
            LoggingSaveData saveData = dMgr.SettingData.LoggingSettingDataArray[index].LoggingSaveData;
            // Each pair of radio buttons is set from a single enum comparison, so at most one
            // button of a pair is turned on here.
            this.txtFileName.StringValue = saveData.StrFileName;
            this.rdoFileChangeTypeLine.BoolValue = saveData.FileChangeType == FileChangeType.Line;
            this.rdoFileChangeTypeFileSize.BoolValue = saveData.FileChangeType == FileChangeType.FileSize;

            // File switching and overflow handling can be edited only for the SlowLog type. For
            // any other type, these controls are locked and overflow is forced to overwrite.
            if (dMgr.SettingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingType == LoggingType.SlowLog)
            {
                this.rdoFileChangeTypeLine.Enabled = true;
                this.rdoFileChangeTypeFileSize.Enabled = true;
                this.rdoFileExcessTypeOverwrite.Enabled = true;
                this.rdoFileExcessTypeStop.Enabled = true;
                this.lblFileExcessType.Enabled = true;
            }
            else
            {
                this.rdoFileChangeTypeLine.Enabled = false;
                this.rdoFileChangeTypeFileSize.Enabled = false;
                this.rdoFileExcessTypeOverwrite.Enabled = false;
                // Setting Checked raises CheckedChanged, which reaches DataChanged and sets
                // _isChanged. The flag is cleared again after the redraw below.
                this.rdoFileExcessTypeOverwrite.Checked = true;
                this.rdoFileExcessTypeStop.Enabled = false;
                this.lblFileExcessType.Enabled = false;
            }

            this.txtLineSize.IntValue = saveData.ILineSize;
            this.txtFileSize.IntValue = saveData.IFileSize;
            this.chkFileAddName.BoolValue = saveData.BFileAddName;
            this.chkFileAddDate.BoolValue = saveData.BFileAddDate;
            this.chkFileAddTime.BoolValue = saveData.BFileAddTime;
            this.txtFileCount.IntValue = saveData.IFileCount;
            // The logging type overrides the stored value. For example, with a non-SlowLog type
            // and a stored Stop, overwrite becomes true and stop becomes false, so the page always
            // shows overwrite for those types.
            this.rdoFileExcessTypeOverwrite.BoolValue = saveData.FileExcessType == FileExcessType.Overwrite
                || dMgr.SettingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingType != LoggingType.SlowLog;
            this.rdoFileExcessTypeStop.BoolValue = saveData.FileExcessType == FileExcessType.Stop
                && dMgr.SettingData.LoggingSettingDataArray[index].LoggingTypeData.LoggingType == LoggingType.SlowLog;
            this.rdoEasySetting.BoolValue = saveData.SaveFileSettingType == SaveFileSettingType.Easy;
            this.rdoUserSetting.BoolValue = saveData.SaveFileSettingType == SaveFileSettingType.User;
            this.txtFileFormat.Text = saveData.strSaveFileFormat;
            this.chkFolderAddDate.BoolValue = saveData.BFolderAddDate;
            this.chkFolderAddTime.BoolValue = saveData.BFolderAddTime;
            this.rdoSaveFileNameDateTypeCondition.BoolValue = saveData.SaveFileNameDateType == SaveFileNameDateType.Condition;
            this.rdoSaveFileNameDateTypeFileCreate.BoolValue = saveData.SaveFileNameDateType == SaveFileNameDateType.FileCreate;

            // A null sender makes RedrawControls replay the file-switch radios, the file name and
            // the user-setting radio. This sets which boxes are enabled and rebuilds the examples
            // from the values loaded above.
            RedrawControls(null);

            // 表画面から来た場合、変更フラグを下します
            _isChanged = false;

            // A project that is already in user-setting mode is checked against the series
            // restriction on entry. On failure, the selection moves to the easy-setting radio
            // button and the rest of entry is skipped.
            if (this.rdoUserSetting.BoolValue)
            {
                if (!CheckSelectingUserSetting())
                {
                    this.Select();
                    this.Focus();
                    this.rdoEasySetting.Select();
                    return;
                }
            }

            this.txtFileName.SetText(this.txtFileName.StringValue);
        }


        /// <summary>
        /// コンポーネントからデータを取得する。
        /// </summary>
        /// <param name="isCanceled">画面移動がキャンセルされたか否か</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // A cancel from the base page is passed through unchanged, and nothing is read from
            // the controls.
            if (isCanceled)
            {
                return;
            }

            // コントロールがイベントを起こさない場合もあるので、ここでも必須チェックを行ってください
            if (!this.CheckRequired())
            {
                // 戻り値にキャンセルの情報を設定してください
                isCanceled = true;
                return;
            }

            // データマネージャから編集データ（PLC設定データ）を取得
            DataManager dMgr = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            // コントロールから情報を取得
            LoggingSaveData saveData = new LoggingSaveData();
            // A new object is built from the controls alone and replaces the stored entry for this
            // index. Any field not set below keeps the value a new LoggingSaveData starts with.
            saveData.StrFileName = this.txtFileName.StringValue;
            if (this.rdoFileChangeTypeLine.BoolValue)
            {
                saveData.FileChangeType = FileChangeType.Line;
            }
            if (this.rdoFileChangeTypeFileSize.BoolValue)
            {
                saveData.FileChangeType = FileChangeType.FileSize;
            }
            saveData.ILineSize = this.txtLineSize.IntValue;
            saveData.IFileSize = this.txtFileSize.IntValue;

            // In user-setting mode, the name, date and time additions are always saved as false,
            // whatever the (disabled) check boxes show.
            if (this.rdoUserSetting.Checked == true)
            {
                saveData.BFileAddName = false;
                saveData.BFileAddDate = false;
                saveData.BFileAddTime = false;
            }
            else
            {
                saveData.BFileAddName = this.chkFileAddName.BoolValue;
                saveData.BFileAddDate = this.chkFileAddDate.BoolValue;
                saveData.BFileAddTime = this.chkFileAddTime.BoolValue;
             }
            saveData.IFileCount = this.txtFileCount.IntValue;
            if (this.rdoFileExcessTypeOverwrite.BoolValue)
            {
                saveData.FileExcessType = FileExcessType.Overwrite;
            }
            if (this.rdoFileExcessTypeStop.BoolValue)
            {
                saveData.FileExcessType = FileExcessType.Stop;
            }
            if (this.rdoEasySetting.BoolValue)
            {
                saveData.SaveFileSettingType = SaveFileSettingType.Easy;
            }
            // The name format is copied only in user-setting mode. In easy mode, the new object
            // keeps its initial format value.
            if (this.rdoUserSetting.BoolValue)
            {
                saveData.SaveFileSettingType = SaveFileSettingType.User;
                saveData.strSaveFileFormat = this.txtFileFormat.Text;
            }
            saveData.BFolderAddDate = this.chkFolderAddDate.BoolValue;
            saveData.BFolderAddTime = this.chkFolderAddTime.BoolValue;
            if (this.rdoSaveFileNameDateTypeCondition.BoolValue)
            {
                saveData.SaveFileNameDateType = SaveFileNameDateType.Condition;
            }
            if (this.rdoSaveFileNameDateTypeFileCreate.BoolValue)
            {
                saveData.SaveFileNameDateType = SaveFileNameDateType.FileCreate;
            }

            // 編集データに反映
            dMgr.SettingData.LoggingSettingDataArray[index].LoggingSaveData = saveData;

            // 入力値整合性判断
            if (!this.CheckConsistency())
            {
                // 戻り値にキャンセルの情報を設定してください
                isCanceled = true;
                return;
            }

            // データマネージャにコミット
            try
            {
                // The new data has already replaced the stored entry by this point, so a cancel
                // from the consistency check or from Commit leaves it in DataManager. A Commit
                // failure is shown as a message and cancels the page move.
                dMgr.Commit();
            }
            catch (AppException appEx)
            {
                appEx.ShowMessageBox(CLASS_CODE, (ushort)0);
                isCanceled = true;
                return;
            }
        }

        /// <summary>
        /// 入力値必須チェック判定
        /// </summary>
        /// <returns>判定結果（true:OK false:NG）※項目1つでも入力値チェックでエラーがあった場合、falseを返却する。</returns>
        private bool CheckRequired()
        {
            // The file-name checks run only while the box is enabled. Format errors come first,
            // then duplicates against the other logging settings, then ChkReservWordForFolder.
            // Each failure rolls the text back, focuses the box, and stops the whole check.
            if (this.txtFileName.Enabled == true)
            {
                if (this.txtFileName.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage4, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
                {
                    // データリセット
                    this.txtFileName.RollbackText();
                    this.txtFileName.Focus();
                    return false;
                }

                // データマネージャから編集データ（PLC設定データ）を取得
                DataManager dMgr = DataManager.GetInstance();
                int index = this._settingControl.SettingIndex;

                // 入力されるデータの可能性があればデータ取得
                if (dMgr.SettingData.LoggingSettingDataArray[index] != null)
                {
                    // 編集前のファイル名リストを作成
                    string[] FileNameFormList = new string[dMgr.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
                    // The array has one slot per possible logging setting. Slots whose setting or
                    // save data is null stay null.
                    for (int i = 0; i < dMgr.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                    {
                        if ((dMgr.SettingData.LoggingSettingDataArray[i] != null) && (dMgr.SettingData.LoggingSettingDataArray[i].LoggingSaveData != null))
                            FileNameFormList[i] = dMgr.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
                    }

                    // 編集前のデータを消して判定する
                    FileNameFormList[index] = "";
                    // The own slot is blanked so that the name previously saved for this setting
                    // does not count as a duplicate. Any difference between the returned string
                    // and the typed name is treated as a duplicate. For example, with names
                    // {"A","B"} at index 0 and the input "B", the list becomes {"","B"} and the
                    // input is rejected.
                    if (this.txtFileName.StringValue != DataManager.GetStringNotDuplicateSameLS(FileNameFormList, this.txtFileName.StringValue, 120, false, false, false))
                    {
                        AppCheckResult appCheckResult = new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(CLASS_CODE, 0))); // エラー
                        appCheckResult.ShowMessageBox(CLASS_CODE, (ushort)0);
                        // データリセット
                        this.txtFileName.RollbackText();
                        this.txtFileName.Focus();
                        return false; // ファイル名重複エラー
                    }

                    // Runs only after the duplicate check has passed, and shows a plain
                    // information box instead of a CtrlError.
                    if (!SettingFileBinOut.ChkReservWordForFolder(this.txtFileName.StringValue))
                    {
                        MessageBox.Show(Properties.Resources.SaveProjectFileErrorMessage4, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // データリセット
                        this.txtFileName.RollbackText();
                        this.txtFileName.Focus();
                        return false;
                    }
                }
            }

            // The numeric boxes are checked in the order line count, file size, file count. A
            // disabled box is skipped, so only the box that belongs to the chosen switching mode
            // can fail.
            if ((this.txtLineSize.Enabled == true) && (this.txtLineSize.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.LoggingSaveRowErrMsg2, GuiIconIdType.Error, Properties.Resources.LoggingSaveRowErrMsg2, GuiIconIdType.Error) == false))
            {
                // データリセット
                this.txtLineSize.RollbackText();
                this.txtLineSize.Focus();
                return false; // Enabled=True & 異常値
            }

            if ((this.txtFileSize.Enabled == true) && (this.txtFileSize.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.LoggingSaveFileSizeErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileSizeErrMsg, GuiIconIdType.Error) == false))
            {
                // データリセット
                this.txtFileSize.RollbackText();
                this.txtFileSize.Focus();
                return false; // Enabled=True & 異常値
            }

            if ((this.txtFileCount.Enabled == true) && (this.txtFileCount.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.LoggingSaveFileNumErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileNumErrMsg, GuiIconIdType.Error) == false))
            {
                // データリセット
                this.txtFileCount.RollbackText();
                this.txtFileCount.Focus();
                return false; // Enabled=True & 異常値
            }

            // When the file name is included in the example, an example longer than its MaxLength
            // fails the check. The file name is rolled back because it is the part that grew.
            if (this.chkFileAddName.Checked == true)
            {
                if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
                {
                    CtrlError errorObj = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength));
                    errorObj.ShowMessageBox();

                    // データリセット
                    this.txtFileName.RollbackText();
                    this.txtFileName.Focus();
                    return false;
                }
            }

            // Only the emptiness check depends on the box being enabled. The format validity check
            // that follows runs even in easy mode.
            if (this.txtFileFormat.Enabled == true)
            {
                // 入力エラー１ 未入力エラー
                if (String.IsNullOrEmpty(this.txtFileFormat.Text))
                {
                    CtrlError errorObj = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.SaveFileFormatRequiredError, 0));
                    errorObj.ShowMessageBox();

                    // データリセット
                    this.txtFileFormat.RollbackText();
                    this.txtFileFormat.Focus();
                    return false;
                }
            }

            // ファイル形式の妥当性チェック
            if (this.txtFileFormat.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage5, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
            {
                // データリセット
                this.txtFileFormat.RollbackText();
                this.txtFileFormat.Focus();
                return false;
            }
            // The length check runs only when the enabled format or the enabled name has text, and
            // only when bit 0x02 of BExtendForwardSetting is set.
            if ((this.txtFileFormat.Enabled == true && !(string.IsNullOrEmpty(this.txtFileFormat.Text))) || (this.txtFileName.Enabled == true && (!(string.IsNullOrEmpty(this.txtFileName.Text)))))
            {
                // フォルダ構造設定が有効の場合は長さチェックを行う
                DataManager _dataMgr = DataManager.GetInstance();
                // The example name is built with a "C_" prefix and must not exceed 64 characters.
                // For example, a 63-character example becomes 65 characters and is rejected. This
                // failure neither rolls back nor moves focus.
                if (0x02 == (_dataMgr.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingForwardSetting.BExtendForwardSetting & 0x02))
                {
                    // CUST要のファイル名取得
                    string fileName = "";

                    // 簡易設定の保存ファイル名設定
                    if (_dataMgr.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSaveData.BFormatSettingEnable == SaveFileSettingType.Easy)
                    {
                        // The mode is read from the stored LoggingSaveData, not from the radio
                        // buttons. Easy mode uses the file name and the three addition check
                        // boxes. User mode uses the format text with all three additions off.
                        fileName = Data.Common.DataManager.GetSaveFileExample(SettingType.Logging, this._settingControl.SettingIndex, this.txtFileName.Text, this.chkFileAddName.Checked, this.chkFileAddDate.Checked, this.chkFileAddTime.Checked);
                        fileName = "C_" + fileName;
                    }
                    else
                    {
                        // ユーザー設定の保存ファイル名設定
                        string fileFormat = "";
                        fileFormat = this.txtFileFormat.Text.ToString();
                        fileName = Data.Common.DataManager.GetSaveFileExample(SettingType.Logging, this._settingControl.SettingIndex, fileFormat, false, false, false);
                        fileName = "C_" + fileName;
                    } 

                    // 上記ファイル名長さをチェックする
                    if (fileName.Length > 64)
                    {
                        CtrlError errorObj = new CtrlError(GuiIconIdType.Error, 0, 0, Properties.Resources.LoggingUserSaveNameLengthErrMsg2);
                        errorObj.ShowMessageBox();
                        return false;
                    }
                }

            }

            // 全ての項目Enable=Trueかつ入力値妥当性チェック結果問題無しの場合
            return true;
        }

        /// <summary>
        /// 入力値整合性判定
        /// </summary>
        /// <returns>判定結果（true:OK false:NG）※項目1つでも入力値チェックでエラーがあった場合、falseを返却する。</returns>
        private bool CheckConsistency()
        {
            // Collects errors into a list, currently from the cross-setting duplicate check only,
            // and shows them together in one message box.
            AppCheckResult checkResult;
            List<AppError> errorList = new List<AppError>();

            // データマネージャから編集データ（PLC設定データ）を取得
            DataManager dMgr = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            // ロギング：保存ファイル名重複チェック
            checkResult = DataManager.CheckSaveDataFileNameDuplicate(this._settingControl.SettingType);
            if (checkResult.IsError)
            {
                // エラーリストに追加
                errorList.AddRange(checkResult.ErrorList);
            }

            checkResult = new AppCheckResult(errorList);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(LoggingSaveControl_FX5CPU.CLASS_CODE, (ushort)0);
                return false;
            }

            return true;
        }
        #endregion


        #region イベントハンドラ

        //==============================
        //イベントハンドラ
        //==============================
        /// <summary>
        /// データが変更された時の処理
        /// </summary>
        /// <param name="sender">　呼び出し元オブジェクト</param>
        /// <param name="e">　イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Attached to every input's TextChanged or CheckedChanged event, so it also runs when
            // code sets a value, as EnterPage does.
            this.RedrawControls(sender);

            // 変更があったのでフラグをあげます
            this._isChanged = true;
        }

        /// <summary>
        /// コントロールの表示を変更する
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(object sender)
        {
            // Each replayed call matches exactly one sender branch below. The null sender itself
            // matches none of them, so nothing else runs for it.
            if (sender == null)
            {
                RedrawControls(rdoFileChangeTypeLine);
                RedrawControls(rdoFileChangeTypeFileSize);
                RedrawControls(this.txtFileName);
                RedrawControls(this.rdoUserSetting);
            }

            //行数を指定(ラジオボタンClick)
            if (sender == rdoFileChangeTypeLine)
            {
                if (rdoFileChangeTypeLine.Checked)
                {
                    // When the line radio is turned off and the line count is invalid, it is reset
                    // to 1000, which lies within its range of 1 to 65500. A disabled box therefore
                    // never keeps a value that the later checks would reject.
                    txtLineSize.Enabled = true;
                }
                else
                {
                    // EditBox中身のデータ正当化
                    if (this.txtLineSize.TextBoxValidating() != 0)
                    {
                        this.txtLineSize.IntValue = 1000;
                    }
                    txtLineSize.Enabled = false;
                }
            }
            //ファイルサイズを指定(ラジオボタンClick)
            if (sender == this.rdoFileChangeTypeFileSize)
            {
                if (this.rdoFileChangeTypeFileSize.Checked)
                {
                    this.txtFileSize.Enabled = true;
                }
                else
                {
                    // EditBox中身のデータ正当化
                    if (this.txtFileSize.TextBoxValidating() != 0)
                    {
                        // Same rule for file size: an invalid value is reset to 512, which lies
                        // within its range of 10 to 16384, before the box is disabled.
                        this.txtFileSize.IntValue = 512;
                    }
                    this.txtFileSize.Enabled = false;
                }
            }
            //------------------------------
            // ユーザー設定ではない場合
            //------------------------------
            // ファイル名に付加情報を付ける(Checkbox Check)
            // ファイル名に付加する年月日を選択(Checkbox Click)
            // ファイル名に付加する時分秒を選択(Checkbox Click)
            // 保存先ファイル名(Text Change)
            if ((sender == this.chkFileAddName) || (sender == this.chkFileAddDate)
                || (sender == this.chkFileAddTime) || (sender == this.txtFileName))
            {
                // The name check boxes and the file name drive the example only in easy mode. In
                // user mode, the example comes from the format branch below.
                if (this.rdoUserSetting.Checked == false)
                {
                    // 保存ファイル名を更新
                    this.txtSaveFileExample.BackupText();
                    RedrawLabels(sender);

                    if ((sender == this.chkFileAddName) || (sender == this.chkFileAddDate)
                        || (sender == this.chkFileAddTime))
                    {
                        // Unchecking the box that made the example too long raises CheckedChanged
                        // again. That re-enters DataChanged and rebuilds the example without the
                        // addition.
                        if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
                        {
                            CtrlError errorObj = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength));
                            errorObj.ShowMessageBox();
                            ((CheckBox)sender).Checked = false;
                            ((CheckBox)sender).Focus();
                        }
                    }
                }
            }

            if (sender == this.rdoEasySetting)
            {
                if (this.rdoEasySetting.Checked == true)
                {
                    // The two modes enable opposite controls: easy mode uses the three addition
                    // check boxes, and user mode uses the format box.
                    this.txtFileFormat.Enabled = false;
                    this.chkFileAddName.Enabled = true;
                    this.chkFileAddDate.Enabled = true;
                    this.chkFileAddTime.Enabled = true;
                    this.txtSaveFileExample.ResetText();
                }
                else
                {
                    // ユーザー設定に変更した際に、最後に入力されていた内容を表示するように変更
                    // EditBox中身のデータ正当化
                    this.chkFileAddName.Enabled = false;
                    this.chkFileAddDate.Enabled = false;
                    this.chkFileAddTime.Enabled = false;
                    this.txtFileFormat.Enabled = true;
                    // Switching to user mode with an empty format fills in the default pattern, so
                    // the example is never built from empty text.
                    if (this.txtFileFormat.Text == string.Empty)
                    {
                        this.txtFileFormat.Text = "YYYYMMDD_ddd_hhmmss";
                    }
                    this.txtSaveFileExample.ResetText();
                }
            }
            if (sender == this.rdoUserSetting)
            {
                if (this.rdoUserSetting.Checked == true)
                {
                    // ユーザー設定に変更した際に、最後に入力されていた内容を表示するように変更
                    this.txtFileFormat.Enabled = true;
                    this.chkFileAddName.Enabled = false;
                    this.chkFileAddDate.Enabled = false;
                    this.chkFileAddTime.Enabled = false;
                    this.txtSaveFileExample.ResetText();
                }
                else
                {
                    // EditBox中身のデータ正当化
                    if (txtFileFormat.TextBoxValidating() != 0)
                    {
                        // Leaving user mode with an invalid format replaces it with the default
                        // pattern before the box is disabled.
                        this.txtFileFormat.Text = "YYYYMMDD_ddd_hhmmss";
                    }
                    this.chkFileAddName.Enabled = true;
                    this.chkFileAddDate.Enabled = true;
                    this.chkFileAddTime.Enabled = true;
                    this.txtFileFormat.Enabled = false;
                    this.txtSaveFileExample.ResetText();
                }
            }
            if ((sender == this.rdoEasySetting) || (sender == this.rdoUserSetting)
                || (sender == this.txtFileFormat))
            {
                // Stores the current name settings in DataManager before the example text is
                // regenerated.
                SaveFileNameDataFromScreen();
                RedrawLabels(sender);
            }
            if (sender == this.rdoUserSetting)
            {
                if (this.rdoUserSetting.Checked == true)
                {
                    // Runs after the controls and the example have already switched to user mode.
                    // On FX5UC the error is shown and the selection moves to the easy-setting
                    // radio button.
                    if (!CheckSelectingUserSetting())
                    {
                        this.Select();
                        this.Focus();
                        this.rdoEasySetting.Select();
                        return;
                    }
                }
            }
            // The file name and the folder check boxes all update the folder example and the
            // footer label.
            if ((sender == this.txtFileName) || (sender == this.chkFolderAddDate)
               || (sender == this.chkFolderAddTime))
            {
                RedrawLabels(sender);
            }

            // 保存ファイル名の日付条件が有効かチェック
            if ((sender == this.rdoUserSetting) || (sender == this.chkFileAddDate)
                || (sender == this.chkFileAddTime) || (sender == this.txtFileFormat))
            {
                // 入力された保存ファイル名を格納する
                LoggingSaveData saveData = SaveFileNameDataFromScreen();
                // The date-type group is enabled only when DataManager reports that the current
                // name settings use a date. The data passed here is rebuilt from the screen and
                // stored again.
                bool isEnableGroup = DataManager.GetSaveFileNameDateTypeEnabled(saveData);
                if (isEnableGroup == true)
                {
                    //有効化
                    grpSaveFileNameDateType.Enabled = true;
                }
                else
                {
                    //無効化
                    grpSaveFileNameDateType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// ラベルの文字を入れ替える。
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawLabels(object sender)
        {
            if (sender == this.txtFileName)
            {
                // The footer label is updated only when the file name itself changed.
                this.lblFileNameFooter.Text = string.Format(Properties.Resources.SaveFileNameFooterCsvFormat, this.txtFileName.Text);
            }
            // The example is built from the file name in easy mode and from the format text in
            // user mode. When neither radio is checked, the file example is left as it is.
            if (this.rdoEasySetting.Checked == true)
            {
                this.txtSaveFileExample.Text = DataManager.GetSaveFileExample(this._settingControl.SettingType, this._settingControl.SettingIndex, this.txtFileName.StringValue, this.chkFileAddName.BoolValue, this.chkFileAddDate.BoolValue, this.chkFileAddTime.BoolValue);
            }
            else if (this.rdoUserSetting.Checked == true)
            {
                this.txtSaveFileExample.Text = DataManager.GetSaveFileExample(this._settingControl.SettingType, this._settingControl.SettingIndex, this.txtFileFormat.StringValue, this.chkFileAddName.BoolValue, this.chkFileAddDate.BoolValue, this.chkFileAddTime.BoolValue);
            }
            // The folder example is rebuilt on every call, whatever the sender.
            this.txtSaveFolderExample.Text = DataManager.GetSaveFolderExample(this.chkFolderAddDate.BoolValue, this.chkFolderAddTime.BoolValue);
        }

        /// <summary>
        /// 行数が入力完了されたらそれぞれのデータを取得し、チェックを行う。
        /// EditBoxの中身のデータ正当化を行う。
        /// </summary>
        /// <param name="sender">　呼び出し元オブジェクト</param>
        /// <param name="e">　イベント引数</param>
        private void txtLineSize_Validating(object sender, CancelEventArgs e)
        {
            // ページ切り替えフラグ
            _bleavePage = true;

            // キャンセルが押された場合は飛ばす
            if (this.ActiveControl == null && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(this.txtLineSize))
                return;

            // フォーム変更中は飛ばす（ServiceFormウィンドウの終了閉じるボタンでも発生し、表画面設定があるとアラートが上がる為）
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
                return;

            //行数が指定時は異常値の場合、falseを返却する。(フォーカスを抜けた時=ラジオボタン以外がアクティブの時)
            if ((this.ActiveControl != this.rdoFileChangeTypeFileSize) && (this.txtLineSize.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.LoggingSaveRowErrMsg2, GuiIconIdType.Error, Properties.Resources.LoggingSaveRowErrMsg2, GuiIconIdType.Error) == false))
            {
                // データリセット
                this.txtLineSize.RollbackText();
                // Until this point, _bleavePage was set true on entry and the check was skipped
                // for the cancel button and during a form change. It is also skipped when focus
                // moves to the file-size radio, so switching modes is not blocked by a bad line
                // count; RedrawControls then resets that value.
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// ファイルサイズが入力完了されたらそれぞれのデータを取得し、チェックを行う。
        /// EditBoxの中身のデータ正当化を行う。
        /// </summary>
        /// <param name="sender">　呼び出し元オブジェクト</param>
        /// <param name="e">　イベント引数</param>
        private void txtFileSize_Validating(object sender, CancelEventArgs e)
        {
            // ページ切り替えフラグ
            _bleavePage = true;

            // キャンセルが押された場合は飛ばす
            if (this.ActiveControl == null && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(this.txtFileSize))
                return;

            // フォーム変更中は飛ばす（ServiceFormウィンドウの終了閉じるボタンでも発生し、表画面設定があるとアラートが上がる為）
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
                return;

            //ファイルサイズ指定時は異常値の場合、falseを返却する。(フォーカスを抜けた時=ラジオボタン以外がアクティブの時)
            if ((this.ActiveControl != this.rdoFileChangeTypeLine) && (this.txtFileSize.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.LoggingSaveFileSizeErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileSizeErrMsg, GuiIconIdType.Error) == false))
            {
                // Mirrors the line-count handler with the roles of the two radios swapped, but
                // leaves the text as typed instead of rolling it back.
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// ファイル数が入力完了されたらそれぞれのデータを取得し、チェックを行う。
        /// EditBoxの中身のデータ正当化を行う。
        /// </summary>
        /// <param name="sender">　呼び出し元オブジェクト</param>
        /// <param name="e">　イベント引数</param>
        private void txtFileCount_Validating(object sender, CancelEventArgs e)
        {
            // ページ切り替えフラグ
            _bleavePage = true;

            // キャンセルが押された場合は飛ばす
            if (this.ActiveControl == null && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(this.txtFileCount))
                return;

            // フォーム変更中は飛ばす（ServiceFormウィンドウの終了閉じるボタンでも発生し、表画面設定があるとアラートが上がる為）
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
                return;

            //ファイル数が異常値の場合、falseを返却する。
            if (this.txtFileCount.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.LoggingSaveFileNumErrMsg, GuiIconIdType.Error, Properties.Resources.LoggingSaveFileNumErrMsg, GuiIconIdType.Error) == false)
            {
                // File count is always in use, so unlike the size boxes it has no radio exemption.
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// ファイル形式が入力完了されたらそれぞれのデータを取得し、チェックを行う。
        /// EditBoxの中身のデータ正当化を行う。
        /// </summary>
        /// <param name="sender">　呼び出し元オブジェクト</param>
        /// <param name="e">　イベント引数</param>
        private void txtFileFormat_Validating(object sender, CancelEventArgs e)
        {
            // ページ切り替えフラグ
            _bleavePage = true;

            // キャンセルが押された場合は飛ばす
            if (this.ActiveControl == null && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(this.txtFileName))
                return;

            // フォーム変更中は飛ばす（ServiceFormウィンドウの終了閉じるボタンでも発生し、表画面設定があるとアラートが上がる為）
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
                return;

            // ファイル形式が異常値の場合、falseを返却する。
            if (this.ActiveControl != this.rdoEasySetting && this.txtFileFormat.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage5, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
            {
                // Format errors are ignored when focus moves to the easy-setting radio. The
                // example-length check below still runs either way.
                e.Cancel = true;
                _bleavePage = false;
            }

            // A format that makes the example longer than its MaxLength is rolled back, and the
            // focus change is cancelled.
            if((this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength))
            {
                CtrlError errorObj = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength));
                errorObj.ShowMessageBox();

                // データリセット
                this.txtFileFormat.RollbackText();
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// ファイル名が入力完了されたらそれぞれのデータを取得し、チェックを行う。
        /// EditBoxの中身のデータ正当化を行う。
        /// </summary>
        /// <param name="sender">　呼び出し元オブジェクト</param>
        /// <param name="e">　イベント引数</param>
        private void txtFileName_Validating(object sender, CancelEventArgs e)
        {
            // ページ切り替えフラグ
            _bleavePage = true;

            // キャンセルが押された場合は飛ばす
            if (this.ActiveControl == null && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(this.txtFileName))
                return;

            // フォーム変更中は飛ばす（ServiceFormウィンドウの終了閉じるボタンでも発生し、表画面設定があるとアラートが上がる為）
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
                return;

            //保存ファイル名が異常値の場合、falseを返却する。
            if (this.txtFileName.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage4, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
            {
                // A format error stops here. The later checks repeat the ones in CheckRequired, so
                // typing and leaving the page enforce the same rules.
                e.Cancel = true;
                _bleavePage = false;
                return; 
            }

            // データマネージャから編集データ（PLC設定データ）を取得
            DataManager dMgr = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            // 入力されるデータの可能性があればデータ取得
            if (dMgr.SettingData.LoggingSettingDataArray[index] != null)
            {
                // 編集前のファイル名リストを作成
                string[] FileNameFormList = new string[dMgr.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
                for (int i = 0; i < dMgr.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    if ((dMgr.SettingData.LoggingSettingDataArray[i] != null) && (dMgr.SettingData.LoggingSettingDataArray[i].LoggingSaveData != null))
                        FileNameFormList[i] = dMgr.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
                }

                // 編集前のデータを消して判定する
                FileNameFormList[index] = "";
                // Same duplicate test as in CheckRequired: this setting's saved name is blanked
                // first, and any change in the returned string counts as a duplicate.
                if (this.txtFileName.StringValue != DataManager.GetStringNotDuplicateSameLS(FileNameFormList, this.txtFileName.StringValue, 120, false, false, false))
                {
                    AppCheckResult appCheckResult = new DataManagerCheckResult(new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(CLASS_CODE, 0))); // エラー
                    appCheckResult.ShowMessageBox(CLASS_CODE, (ushort)0);
                    // データリセット
                    this.txtFileName.RollbackText();
                    this.txtFileName.Focus();
                    e.Cancel = true;
                    _bleavePage = false;
                    return; // ファイル名重複エラー
                }

                // This failure does not return, so the length check below still runs and can show
                // a second message.
                if (!SettingFileBinOut.ChkReservWordForFolder(this.txtFileName.StringValue))
                {
                    MessageBox.Show(Properties.Resources.SaveProjectFileErrorMessage4, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // データリセット
                    this.txtFileName.RollbackText();
                    e.Cancel = true;
                    _bleavePage = false;
                }

                if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
                {
                    CtrlError errorObj = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength));
                    errorObj.ShowMessageBox();

                    // データリセット
                    if (sender == this.txtFileFormat)
                    {
                        // This handler is attached only to the file-name box, so in practice the
                        // file name is the text that gets rolled back.
                        this.txtFileFormat.RollbackText();
                    }
                    else
                    {
                        this.txtFileName.RollbackText();
                    }
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
            }
        }

        #endregion


        #region ロギング設定のコントロールのデータ変換
        /// <summary>
        /// Builds a save object holding only the mode, the three name additions, the format text
        /// and the date type, and stores it as this setting's entry. RedrawControls calls it on a
        /// mode or format change. LeavePage later replaces the entry with a complete object.
        /// </summary>
        private LoggingSaveData SaveFileNameDataFromScreen()
        {
            DataManager _dataMgr = DataManager.GetInstance();
            LoggingSaveData saveData = new LoggingSaveData();
            // When neither radio is checked, SaveFileSettingType keeps the initial value of a new
            // LoggingSaveData. The date type works the same way.
            if (this.rdoEasySetting.BoolValue == true)
            {
                saveData.SaveFileSettingType = SaveFileSettingType.Easy;
            }
            if (this.rdoUserSetting.BoolValue == true)
            {
                saveData.SaveFileSettingType = SaveFileSettingType.User;
            }
            saveData.BFileAddName = this.chkFileAddName.BoolValue;
            saveData.BFileAddDate = this.chkFileAddDate.BoolValue;
            saveData.BFileAddTime = this.chkFileAddTime.BoolValue;
            saveData.strSaveFileFormat = this.txtFileFormat.StringValue;
            if (this.rdoSaveFileNameDateTypeCondition.BoolValue == true)
            {
                saveData.SaveFileNameDateType = SaveFileNameDateType.Condition;
            }
            if (this.rdoSaveFileNameDateTypeFileCreate.BoolValue == true)
            {
                saveData.SaveFileNameDateType = SaveFileNameDateType.FileCreate;
            }

            // The returned object is the same one that is stored, so later changes to it also
            // change DataManager's entry.
            _dataMgr.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSaveData = saveData;
            return saveData;
        }
        private LoggingSaveData GetSaveFileNameData()
        {
            DataManager _dataMgr = DataManager.GetInstance();
            LoggingSaveData saveData = null;

            saveData = _dataMgr.SettingData.LoggingSettingDataArray[0].LoggingSaveData;

            if (saveData == null)
            {
                // LoggingSaveDataがnullの場合、新規に作り直す

                saveData = new LoggingSaveData();
                SetSaveFileNameData(saveData);
            }

            return saveData;
        }
        private void SetSaveFileNameData(LoggingSaveData logSaveData)
        {
            DataManager _dataMgr = DataManager.GetInstance();
            _dataMgr.SettingData.LoggingSettingDataArray[0].LoggingSaveData = logSaveData;
        }
        #endregion

        /// <summary>
        /// ユーザー設定選択していいシリーズかどうかのチェック
        /// FX5UCではユーザー設定が選べないためメッセージを出す
        /// </summary>
        /// <returns>true:選択してよい false:選択してはだめ </returns>
        private bool CheckSelectingUserSetting()
        {
            DataManager dMgr = DataManager.GetInstance();
            // Only the FX5UCCPU series is refused. Focus goes to the user-setting radio, and each
            // caller then moves the selection to the easy-setting radio.
            if (dMgr.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.FX5UCCPU)
            {
                CtrlError errorObj = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.UserSettingErrorMessage);
                errorObj.ShowMessageBox();
                rdoUserSetting.Focus();

                return false;
            }
            return true;
        }
    }
}
