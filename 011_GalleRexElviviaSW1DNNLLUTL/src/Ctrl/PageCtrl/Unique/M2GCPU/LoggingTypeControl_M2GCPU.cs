/*
 * Edits one logging entry's logging type, output file type, storage memory and target program
 * name. The entry is held in DataManager's LoggingSettingDataArray at the owning setting control's
 * SettingIndex. EnterPage copies the stored LoggingTypeData into the radio buttons and the text
 * box, and records the loaded values in the *Bk fields. LeavePage validates the program name,
 * writes the controls back and calls Commit. In between, DataChanged, which InitializeComponent
 * wires to every radio button's CheckedChanged and to the text box's TextChanged, compares each
 * new choice with its *Bk field to find the direction of a change, asks for confirmation, resets
 * dependent settings in the shared data, and re-checks the old radio button when the user refuses.
 * The Validating handler, EnterPage and LeavePage all check the program name through the same two
 * check methods.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

    /// <summary>
    /// ロギングタイプ
    /// </summary>
    public class LoggingTypeControl_M2GCPU : PageControl
    {
        #region メンバ変数

        /// <summary>
        /// 読込の成否
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// ロギングタイプ
        /// </summary>
        private LoggingType loggingTypeBk = LoggingType.LoggingTypeAlways;

        /// <summary>
        /// ファイルタイプ
        /// </summary>
        private FileType fileTypeBk = FileType.Binary;

        /// <summary>
        /// メモリタイプ
        /// </summary>
        private MemoryType memoryTypeBk = MemoryType.SDCardMemory;

        /// <summary>
        /// ロギング対象
        /// </summary>
        private LoggingTargetType loggingTargetTypeBk;

        /// <summary>
        /// IContainer
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region UI

        /// <summary>
        /// タイトルラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTypeTitle;

        /// <summary>
        /// ロギングタイプグループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpLoggingType;

        /// <summary>
        /// ロギングタイプ(常時)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTypeAlways;

        /// <summary>
        /// ロギングタイプ(トリガ指定)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTypeTrigger;

        /// <summary>
        /// ロギングタイプラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblLoggingType;

        /// <summary>
        /// ロギングタイプ(常時)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTypeAlways;

        /// <summary>
        /// ロギングタイプ(トリガ指定)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTypeTrigger;

        /// <summary>
        /// ファイルタイプグループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpFileType;

        /// <summary>
        /// ファイルタイプ(Unicode)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileTypeUnicode;

        /// <summary>
        /// ファイルタイプ(バイナリ)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileTypeBinary;

        /// <summary>
        /// ファイルタイプラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblFileType;

        /// <summary>
        /// ファイルタイプ(バイナリ)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label labelBinaryType;

        /// <summary>
        /// ファイルタイプ(Unicode)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label labelUniCodeType;

        /// <summary>
        /// メモリタイプグループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpMemoryType;

        /// <summary>
        /// メモリタイプ(SDカード)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoMemoryTypeSDCard;

        /// <summary>
        /// メモリタイプ(機能メモリ)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoMemoryTypeFunctionMemory;

        /// <summary>
        /// メモリタイプラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblMemoryType;

        /// <summary>
        /// メモリタイプ(機能メモリ)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblMemoryTypeFunctionMemory;

        /// <summary>
        /// ロギング対象グループボックス
        /// </summary>
        private System.Windows.Forms.GroupBox grpLoggingTargetType;

        /// <summary>
        ///  ロギング対象ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTargetType;

        /// <summary>
        /// メモリタイプ(SDカードメモリ)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblMemoryTypeSDCardMemory;

        /// <summary>
        /// ロギング対象(プログラム名)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTargetTypeProgramName;

        /// <summary>
        /// ロギング対象(プログラム名)テキストボックスコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.RCPUCustomPrgrmNameTextBoxRCPU txtLoggingTargetTypeProgramName;

        /// <summary>
        /// ファイルタイプ(CSV)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label labelCsvType;

        /// <summary>
        /// ファイルタイプ(CSV)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileTypeCsv;

        /// <summary>
        /// ファイルタイプ(JSON)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label labelJsonType;

        /// <summary>
        /// ファイルタイプ(JSON)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileTypeJson;

        /// <summary>
        /// ファイルタイプ(CSVUnicode)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label labelCsvUnicodeType;

        /// <summary>
        /// ファイルタイプ(CSVUnicode)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoFileTypeCsvUnicode;

        /// <summary>
        /// メモリタイプ(データメモリ)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblMemoryTypeDataMemory;

        /// <summary>
        /// メモリタイプ(データメモリ)ラジオボタンコントロール
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoMemoryTypeDataMemory;

        /// <summary>
        /// ロギング対象(ラベル)ラベルコントロール
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTargetTypeLabel;

        /// <summary>
        /// メモリタイプ(ネットワークドライブ)ラジオボタン
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoMemoryTypeNetworkDrive;

        /// <summary>
        /// メモリタイプ(ネットワークドライブ)ラベル
        /// </summary>
        private System.Windows.Forms.Label lblMemoryTypeNetworkDrive;
        #endregion

        #region プロパティ

        /// <summary>
        /// delegate LoggingTargetTypeChangedEventHandler（ロギング対象変更で使用）
        /// </summary>
        /// <param name="loggingTarget">loggingTarget</param>
        public delegate void LoggingTargetTypeChangedEventHandler(LoggingTargetType loggingTarget);

        /// <summary>
        /// LoggingTargetChanged
        /// </summary>
        public event LoggingTargetTypeChangedEventHandler LoggingTargetChanged;

        /// <summary>
        /// delegate LoggingTypeEventHandler（ロギングタイプ変更で使用）
        /// </summary>
        /// <param name="loggingType">loggingType</param>
        public delegate void LoggingTypeEventHandler(LoggingType loggingType);

        /// <summary>
        /// LoggingTypeChanged
        /// </summary>
        public event LoggingTypeEventHandler LoggingTypeChanged;
        #endregion

        #region ローカルメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingTypeControl_M2GCPU()
        {
            // InitializeComponent must run first because it creates every control used below and
            // attaches DataChanged and the Validating handler to them.
            this.InitializeComponent();
            // The program-name box starts disabled; EnterPage and MenuRedraw enable it once stored
            // data has been loaded into it.
            this.txtLoggingTargetTypeProgramName.Enabled = false;
        }

        /// <summary>
        /// ページに入る際に呼ばれる
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            // 無駄に失敗することがあるので
            this.Refresh();

            DataManager dManager = DataManager.GetInstance();
            // EnterPage opens with StartChange and LeavePage ends with Commit; DataChanged writes
            // its resets straight into the same shared setting data in between.
            dManager.StartChange();

            // The index selects which entry of LoggingSettingDataArray this page edits; EnterPage,
            // LeavePage, DataChanged, MenuRedraw and CheckProgramFileName all read the same
            // SettingIndex.
            int index = this._settingControl.SettingIndex;

            // ロギングタイプ
            LoggingTypeData loggingData = dManager.SettingData.LoggingSettingDataArray[index].LoggingTypeData;
            // isLoaded is cleared while the controls are filled, so any DataChanged call raised by
            // these assignments skips the transition block that shows dialogs and resets data.
            this.isLoaded = false;
            // Each button is set from an equality test against the stored value; a stored value
            // that matches none of the listed values leaves every button of that group false.
            this.rdoLoggingTypeAlways.BoolValue = loggingData.LoggingType == LoggingType.LoggingTypeAlways;
            this.rdoLoggingTypeTrigger.BoolValue = loggingData.LoggingType == LoggingType.LoggingTypeTrigger;

            // ファイルタイプ
            this.rdoFileTypeUnicode.BoolValue = loggingData.FileType == FileType.Unicode;
            // The five file-type buttons map to Unicode, CSV, CSVUnicode, Binary and JSON;
            // LeavePage maps them back in the same way.
            this.rdoFileTypeCsv.BoolValue = loggingData.FileType == FileType.CSV;
            this.rdoFileTypeCsvUnicode.BoolValue = loggingData.FileType == FileType.CSVUnicode;
            this.rdoFileTypeBinary.BoolValue = loggingData.FileType == FileType.Binary;
            this.rdoFileTypeJson.BoolValue = loggingData.FileType == FileType.JSON;

            // メモリタイプ
            this.rdoMemoryTypeSDCard.BoolValue = loggingData.MemoryType == MemoryType.SDCardMemory;
            // The four memory buttons map to SDCardMemory, FunctionMemory, DataMemory and
            // NetworkDrive.
            this.rdoMemoryTypeFunctionMemory.BoolValue = loggingData.MemoryType == MemoryType.FunctionMemory;
            this.rdoMemoryTypeDataMemory.BoolValue = loggingData.MemoryType == MemoryType.DataMemory;
            this.rdoMemoryTypeNetworkDrive.BoolValue = loggingData.MemoryType == MemoryType.NetworkDrive;

            // ロギング対象
            this.txtLoggingTargetTypeProgramName.Enabled = true;
            // The name shown here is the value LeavePage later writes back to TargetProgramName
            // through the same StringValue property.
            this.txtLoggingTargetTypeProgramName.StringValue = loggingData.TargetProgramName;
            // Clearing _isChanged after the controls are filled undoes the flag that DataChanged
            // sets at its end for any change events the filling raises, so a freshly entered page
            // starts unchanged.
            this._isChanged = false;

            // From here on DataChanged treats changes as user input. The backups below are the
            // last accepted values: DataChanged compares the new radio state with them to find the
            // direction of a change, for example Trigger to Always, and uses them to restore the
            // previous button when the user answers No.
            this.isLoaded = true;
            this.loggingTypeBk = loggingData.LoggingType;
            this.fileTypeBk = loggingData.FileType;
            this.memoryTypeBk = loggingData.MemoryType;
            // loggingTargetTypeBk is recorded here, but LeavePage writes LoggingTargetType.Program
            // without reading it.
            this.loggingTargetTypeBk = loggingData.LoggingTargetType;

            // On entry, a stored name that is missing from the connected project, or that
            // CheckProgramFileName rejects, only produces a message. EnterPage has no way to
            // refuse the page, so it still opens with that value shown. The second check is
            // skipped when the first one fails.
            if (!this.CheckExsistsProgramFileNameInGXW3PorjectData(this.txtLoggingTargetTypeProgramName.Text))
            {
                var errMsg = Properties.Resources.LabelNoFoundGXW3ProjectErrorMessage_RCPU;
                var error = new CtrlError(GuiIconIdType.Critical, 0, 0, errMsg);
                // The message is shown with a critical icon and zero codes; control then leaves
                // EnterPage.
                error.ShowMessageBox();
                return;
            }
            if (!this.CheckProgramFileName(this.txtLoggingTargetTypeProgramName.Text))
            {
                // The same information message is used by LeavePage and the Validating handler
                // when CheckProgramFileName refuses the name.
                MessageBox.Show(
                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// ページを出る際に呼ばれる
        /// </summary>
        /// <param name="isCanceled">キャンセルフラグ</param>
        /// <param name="isRequiredCheck">検査が必要かどうか</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // If the base class already cancels the move, nothing is validated or saved.
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                return;
            }

            // Both checks run before any value is written back. If either fails, the page stays
            // and the stored data is left untouched. The project check runs only when input
            // checking is requested.
            if (isRequiredCheck && !this.CheckExsistsProgramFileNameInGXW3PorjectData(this.txtLoggingTargetTypeProgramName.Text))
            {
                var errMsg = Properties.Resources.LabelNoFoundGXW3ProjectErrorMessage_RCPU;
                var error = new CtrlError(GuiIconIdType.Critical, 0, 0, errMsg);
                error.ShowMessageBox();
                // Focus goes back to the program-name box, and isCanceled = true keeps the caller
                // on this page so the name can be corrected.
                this.txtLoggingTargetTypeProgramName.Focus();
                isCanceled = true;
                return;
            }

            // Unlike the project check, this check runs even when isRequiredCheck is false; an
            // empty name passes it at once.
            if (!this.CheckProgramFileName(this.txtLoggingTargetTypeProgramName.Text))
            {
                MessageBox.Show(
                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                this.txtLoggingTargetTypeProgramName.Focus();
                isCanceled = true;
                return;
            }

            // Write-back starts only after both checks pass, so a rejected name leaves the stored
            // values unchanged.
            DataManager dManager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            LoggingTypeData loggingData = dManager.SettingData.LoggingSettingDataArray[index].LoggingTypeData;
            // Each group is mapped with separate if statements. When no button of a group is true
            // the stored value is kept, and if more than one were true the last test in the group
            // would decide.
            if (this.rdoLoggingTypeAlways.BoolValue)
            {
                loggingData.LoggingType = LoggingType.LoggingTypeAlways;
            }

            if (this.rdoLoggingTypeTrigger.BoolValue)
            {
                loggingData.LoggingType = LoggingType.LoggingTypeTrigger;
            }

            // File type mapping, in the same order EnterPage fills the buttons.
            if (this.rdoFileTypeUnicode.BoolValue)
            {
                loggingData.FileType = FileType.Unicode;
            }

            if (this.rdoFileTypeCsv.BoolValue)
            {
                loggingData.FileType = FileType.CSV;
            }

            if (this.rdoFileTypeCsvUnicode.BoolValue)
            {
                loggingData.FileType = FileType.CSVUnicode;
            }

            if (this.rdoFileTypeBinary.BoolValue)
            {
                loggingData.FileType = FileType.Binary;
            }

            if (this.rdoFileTypeJson.BoolValue)
            {
                loggingData.FileType = FileType.JSON;
            }

            // Memory type mapping, following the same pattern.
            if (this.rdoMemoryTypeSDCard.BoolValue)
            {
                loggingData.MemoryType = MemoryType.SDCardMemory;
            }

            if (this.rdoMemoryTypeFunctionMemory.BoolValue)
            {
                loggingData.MemoryType = MemoryType.FunctionMemory;
            }

            if (this.rdoMemoryTypeDataMemory.BoolValue)
            {
                loggingData.MemoryType = MemoryType.DataMemory;
            }

            if (this.rdoMemoryTypeNetworkDrive.BoolValue)
            {
                loggingData.MemoryType = MemoryType.NetworkDrive;
            }

            // The target type is set to Program on every leave that reaches this point; only the
            // program name comes from the control, and an empty name is accepted by both checks
            // above.
            loggingData.LoggingTargetType = LoggingTargetType.Program;
            loggingData.TargetProgramName = this.txtLoggingTargetTypeProgramName.StringValue;

            try
            {
                // If Commit throws AppException, the error is shown and isCanceled keeps the page
                // open; the values assigned above are not rolled back here.
                dManager.Commit();
            }
            catch (AppException ex)
            {
                // 保存失敗
                ex.ShowMessageBox((ushort)0, (ushort)0);
                // Canceling here leaves the user on the page with the edited controls intact.
                isCanceled = true;
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// 値が変更されるとイベント発生
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // The whole transition block runs only after EnterPage has finished loading. The
            // handler is called for every wired control, including a radio button that has just
            // been unchecked. Each branch tests both sender and Checked, so calls from unchecked
            // buttons or from the text box match none of them and fall through to the notification
            // and _isChanged at the end.
            if (this.isLoaded)
            {
                DataManager dManager = DataManager.GetInstance();
                int index = this._settingControl.SettingIndex;

                // ロギングタイプ変更時の処理
                bool blnReDrowTree = false;
                // Trigger to Always: taken only when the Always button has just become checked and
                // the accepted value is still Trigger.
                if (sender == this.rdoLoggingTypeAlways && this.rdoLoggingTypeAlways.Checked && this.loggingTypeBk == LoggingType.LoggingTypeTrigger)
                {
                    ////  「トリガ指定」→「常時」
                    StringBuilder messageBuf = new StringBuilder();

                    // The owning setting control is cast to LoggingControl_M2GCPU to reach its tab
                    // pages; a host of any other type makes this cast throw InvalidCastException.
                    var ctrl = (LoggingControl_M2GCPU)this._settingControl;

                    // ページが存在する場合は、メッセージを設定する
                    if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingTrigger)
                        || this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingLine))
                    {
                        if (!string.IsNullOrEmpty(messageBuf.ToString()))
                        {
                            // 改行
                            messageBuf.Append("\r\n");
                        }

                        // A message part is added when the trigger or line tab is in ListTabs,
                        // since those settings are discarded below.
                        messageBuf.Append(Properties.Resources.ChangeLoggingTypeTriggerInitConfirmMessage);
                    }

                    // The interval tab adds a second part when its interval type is Milli and
                    // IMilliSecond is below 1, for example 0.
                    if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingInterval))
                    {
                        LoggingIntervalData intervalData = dManager.SettingData.LoggingSettingDataArray[index].LoggingIntervalData;

                        // 「設定時間指定」、1ms未満の場合
                        if (intervalData.LoggingIntervalType == LoggingIntervalType.Milli
                            && intervalData.IMilliSecond < 1)
                        {
                            // Parts are joined with CRLF when more than one is collected.
                            if (!string.IsNullOrEmpty(messageBuf.ToString()))
                            {
                                // 改行
                                messageBuf.Append("\r\n");
                            }

                            messageBuf.Append(Properties.Resources.ChangeLoggingTypeIntervalMilliSecondInitConfirmMessage);
                        }
                    }

                    // If no part was collected, for example when none of the three tabs is
                    // present, the change goes ahead with no dialog.
                    if (!string.IsNullOrEmpty(messageBuf.ToString()))
                    {
                        // The collected parts fill the confirmation format string, which is shown
                        // as a Yes/No warning.
                        string msg = string.Format(
                            Properties.Resources.ChangeLoggingTypeTriggerInitConfirmFormat,
                            messageBuf.ToString());

                        var popError = new CtrlError(GuiIconIdType.Warning, 0, 0, msg);
                        if (popError.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            // Any answer other than Yes puts the Trigger button back and returns
                            // before any data is reset. If re-checking raises DataChanged again,
                            // that call sees sender Trigger with loggingTypeBk still Trigger, so
                            // it matches neither transition branch and no second dialog appears.
                            this.rdoLoggingTypeTrigger.Checked = true;
                            this.rdoLoggingTypeTrigger.Focus();
                            return;
                        }
                    }

                    // データ初期化
                    dManager.SettingData.LoggingSettingDataArray[index].LoggingTriggerData = new LoggingTriggerData();
                    // The trigger settings are replaced with fresh objects. The new 32-slot
                    // LoggingTriggerDataArray has all entries null, and the 32-slot index array is
                    // filled with -1 by the loop below.
                    dManager.SettingData.LoggingSettingDataArray[index].LoggingTriggerDataArray = new LoggingTriggerData[32];
                    dManager.SettingData.LoggingSettingDataArray[index].ITriggerDataIndexArray = new int[32];
                    for (int i = 0; i < dManager.SettingData.LoggingSettingDataArray[index].ITriggerDataIndexArray.Length; i++)
                    {
                        dManager.SettingData.LoggingSettingDataArray[index].ITriggerDataIndexArray[i] = -1;
                    }

                    // The line settings are reset as well, and both tabs are then removed from
                    // ListTabs.
                    dManager.SettingData.LoggingSettingDataArray[index].LoggingLineData = new LoggingLineData();

                    // 表示
                    this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingTrigger);
                    this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingLine);

                    // 現在値更新
                    this.loggingTypeBk = LoggingType.LoggingTypeAlways;

                    // The backup is updated after the reset, and the flag requests the tree redraw
                    // further down.
                    blnReDrowTree = true;
                }
                else if (sender == this.rdoLoggingTypeTrigger && this.rdoLoggingTypeTrigger.Checked && this.loggingTypeBk == LoggingType.LoggingTypeAlways)
                {
                    // 「常時」→「トリガ指定」
                    var ctrl = (LoggingControl_M2GCPU)this._settingControl;

                    // ページが存在する場合は、確認する
                    if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingTrigger)
                        || this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingLine))
                    {
                        // Always to Trigger asks for confirmation only when the trigger or line
                        // tab is present; without them the change is accepted silently.
                        string msg = Properties.Resources.ChangeLoggingTypeAlwaysInitConfirmMessage;

                        var popError = new CtrlError(GuiIconIdType.Question, 0, 0, msg);
                        // A result other than OK restores the Always button and returns before
                        // anything is reset. A re-entered call then matches no transition branch,
                        // because loggingTypeBk is still Always.
                        if (popError.ShowMessageBox() != DialogResult.OK)
                        {
                            this.rdoLoggingTypeAlways.Checked = true;
                            this.rdoLoggingTypeAlways.Focus();
                            return;
                        }
                    }

                    // データ初期化
                    dManager.SettingData.LoggingSettingDataArray[index].LoggingTriggerData = new LoggingTriggerData();
                    // This is the same reset as in the Trigger to Always branch: fresh trigger
                    // data, 32 null trigger slots, 32 indexes set to -1, fresh line data, and both
                    // tabs removed.
                    dManager.SettingData.LoggingSettingDataArray[index].LoggingTriggerDataArray = new LoggingTriggerData[32];
                    dManager.SettingData.LoggingSettingDataArray[index].ITriggerDataIndexArray = new int[32];
                    for (int i = 0; i < dManager.SettingData.LoggingSettingDataArray[index].ITriggerDataIndexArray.Length; i++)
                    {
                        dManager.SettingData.LoggingSettingDataArray[index].ITriggerDataIndexArray[i] = -1;
                    }

                    dManager.SettingData.LoggingSettingDataArray[index].LoggingLineData = new LoggingLineData();

                    // 表示
                    this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingTrigger);
                    this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingLine);

                    // 現在値更新
                    this.loggingTypeBk = LoggingType.LoggingTypeTrigger;

                    // 既存設定の場合は確認メッセージを表示する
                    if (!this._settingControl.IsNew)
                    {
                        // For a setting that already existed (IsNew false), an information message
                        // follows the reset; for a new setting it is skipped.
                        MessageBox.Show(
                            this,
                            GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSettingTypeRecConfirmMsg,
                            GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    // Both transition branches set the flag. A click that does not change the
                    // accepted type leaves it false and skips the redraw.
                    blnReDrowTree = true;
                }

                // ツリーを再描画
                if (blnReDrowTree && this.ParentForm is Frm.Common.BaseForm)
                {
                    // The redraw runs only under a BaseForm parent. The new type is written into
                    // the stored LoggingTypeData here, ahead of LeavePage, before ShowTreePanel
                    // rebuilds the tree for this setting and the toolbar is refreshed.
                    LoggingTypeData loggingData = dManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData;
                    if (this.rdoLoggingTypeAlways.BoolValue)
                    {
                        loggingData.LoggingType = LoggingType.LoggingTypeAlways;
                    }

                    if (this.rdoLoggingTypeTrigger.BoolValue)
                    {
                        loggingData.LoggingType = LoggingType.LoggingTypeTrigger;
                    }

                    ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).ShowTreePanel(new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail.FormTypeData(FormType.LoggingSetting, this._settingControl.SettingIndex, 0));

                    ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).InterfaceShowToolBar();
                }

                // ファイルタイプ変更時の処理
                if (sender == this.rdoFileTypeBinary && this.rdoFileTypeBinary.Checked && this.fileTypeBk != FileType.Binary
                || sender == this.rdoFileTypeUnicode && this.rdoFileTypeUnicode.Checked && (this.fileTypeBk == FileType.Binary || this.fileTypeBk == FileType.JSON)
                || sender == this.rdoFileTypeCsv && this.rdoFileTypeCsv.Checked && (this.fileTypeBk == FileType.Binary || this.fileTypeBk == FileType.JSON)
                || sender == this.rdoFileTypeCsvUnicode && this.rdoFileTypeCsvUnicode.Checked && (this.fileTypeBk == FileType.Binary || this.fileTypeBk == FileType.JSON)
                || sender == this.rdoFileTypeJson && this.rdoFileTypeJson.Checked && this.fileTypeBk != FileType.JSON)
                {
                    // The file-type block is entered for a change to Binary or to JSON from any
                    // other type, and for a change to Unicode, CSV or CSVUnicode from Binary or
                    // JSON. Changes among Unicode, CSV and CSVUnicode go to the else-if branch
                    // further down. The flag records a too-long save file name so the save
                    // settings can be reset at the end of the block.
                    bool ringRestrictionError = false;

                    // ファイルタイプがJSON形式の場合の禁則確認
                    if (this.rdoFileTypeJson.Checked)
                    {
                        // 保存ファイル名が64バイト以内か確認
                        LoggingSaveData loggingSaveData = dManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingSaveData;

                        // The name used for the length test comes from LoggingSaveData:
                        // StrFileName for a constant name, otherwise the prefix with "_" appended
                        // plus strSaveFileFormat.
                        string fileName = string.Empty;
                        if (loggingSaveData.SaveFileSettingType == SaveFileSettingType.ConstantFileName)
                        {
                            fileName = loggingSaveData.StrFileName;
                        }
                        else
                        {
                            string strPrefix = loggingSaveData.StrSaveFilePrefix;
                            if (!string.IsNullOrEmpty(strPrefix))
                            {
                                // For example, prefix "LOG" and format "F" give "LOG_F", while an
                                // empty prefix gives the format alone with no underscore.
                                strPrefix += "_";
                            }

                            fileName = strPrefix + loggingSaveData.strSaveFileFormat;
                        }

                        // GetSaveFileExample turns that base name, together with the add-name,
                        // add-date and add-time flags, into the example name whose length is
                        // tested.
                        string exampleFileName = DataManager.GetSaveFileExample(this._settingControl.SettingType, this._settingControl.SettingIndex, fileName, loggingSaveData.BFileAddName, loggingSaveData.BFileAddDate, loggingSaveData.BFileAddTime);

                        // The limit counts string characters plus one: a 63-character example
                        // gives 64 and passes, while a 64-character one gives 65 and fails. On
                        // failure the error is shown with no choice offered, and the JSON button
                        // is not reverted here.
                        if (exampleFileName.Length + 1 > 64)
                        {
                            var popError = new CtrlError(GuiIconIdType.Critical, 0, 0, GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.ChangeFileTypeOutOfRangeSaveFileNameMessage);

                            popError.ShowMessageBox();

                            // 保存ファイル生成設定を初期化
                            ringRestrictionError = true;
                        }
                    }

                    // A null DeviceDataArray skips the device dialog; the save-name reset at the
                    // end of the block still runs.
                    if (dManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray != null)
                    {
                        bool isDirectDevice = false;
                        // The scan stops at the first non-null device whose DataType is
                        // DirectDevice, S, AI, AJ, DX or DY; null slots are skipped.
                        foreach (DeviceData deviceData in dManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray)
                        {
                            if (deviceData != null)
                            {
                                switch (deviceData.DataType)
                                {
                                    case DataType.DirectDevice:
                                    case DataType.S:
                                    case DataType.AI:
                                    case DataType.AJ:
                                    case DataType.DX:
                                    case DataType.DY:
                                        isDirectDevice = true;
                                        break;
                                }
                            }

                            if (isDirectDevice)
                            {
                                break;
                            }
                        }

                        // The Yes/No warning appears only when such a device exists. Its text
                        // depends on the old and new types, tested in either direction: Binary
                        // with Unicode, Binary with CSV or CSVUnicode, JSON with Unicode, and JSON
                        // with CSV or CSVUnicode. Any other pair, such as Binary to JSON, uses the
                        // last message.
                        if (isDirectDevice)
                        {
                            string msg;
                            if ((sender == this.rdoFileTypeBinary && this.rdoFileTypeBinary.Checked && this.fileTypeBk == FileType.Unicode)
                            || (sender == this.rdoFileTypeUnicode && this.rdoFileTypeUnicode.Checked && this.fileTypeBk == FileType.Binary))
                            {
                                // 「バイナリ」→「Unicode」 or 「Unicode」→「バイナリ」の変更
                                msg = string.Format(Properties.Resources.LoggingFileTypeChangeMsg);
                            }
                            else if ((sender == this.rdoFileTypeBinary && this.rdoFileTypeBinary.Checked && this.fileTypeBk == FileType.CSV)
                                || (sender == this.rdoFileTypeCsv && this.rdoFileTypeCsv.Checked && this.fileTypeBk == FileType.Binary))
                            {
                                // 「バイナリ」→「CSV」 or 「CSV」→「バイナリ」の変更
                                msg = string.Format(Properties.Resources.LoggingFileTypeChangeMsg2);
                            }
                            else if ((sender == this.rdoFileTypeBinary && this.rdoFileTypeBinary.Checked && this.fileTypeBk == FileType.CSVUnicode)
                                || (sender == this.rdoFileTypeCsvUnicode && this.rdoFileTypeCsvUnicode.Checked && this.fileTypeBk == FileType.Binary))
                            {
                                // 「バイナリ」→「CSVUnicode」 or 「CSVUnicode」→「バイナリ」の変更
                                msg = string.Format(Properties.Resources.LoggingFileTypeChangeMsg2);
                            }
                            else if ((sender == this.rdoFileTypeJson && this.rdoFileTypeJson.Checked && this.fileTypeBk == FileType.Unicode)
                            || (sender == this.rdoFileTypeUnicode && this.rdoFileTypeUnicode.Checked && this.fileTypeBk == FileType.JSON))
                            {
                                // 「JSON」→「Unicode」 or 「Unicode」→「JSON」の変更
                                msg = string.Format(Properties.Resources.LoggingFileTypeChangeMsg4);
                            }
                            else if ((sender == this.rdoFileTypeJson && this.rdoFileTypeJson.Checked && this.fileTypeBk == FileType.CSV)
                            || (sender == this.rdoFileTypeCsv && this.rdoFileTypeCsv.Checked && this.fileTypeBk == FileType.JSON))
                            {
                                // 「JSON」→「CSV」 or 「CSV」→「JSON」の変更
                                msg = string.Format(Properties.Resources.LoggingFileTypeChangeMsg5);
                            }
                            else if ((sender == this.rdoFileTypeJson && this.rdoFileTypeJson.Checked && this.fileTypeBk == FileType.CSVUnicode)
                                || (sender == this.rdoFileTypeCsvUnicode && this.rdoFileTypeCsvUnicode.Checked && this.fileTypeBk == FileType.JSON))
                            {
                                // 「JSON」→「CSVUnicode」 or 「CSVUnicode」→「JSON」の変更
                                msg = string.Format(Properties.Resources.LoggingFileTypeChangeMsg5);
                            }
                            else
                            {
                                // 上記以外の変更
                                msg = string.Format(Properties.Resources.LoggingFileTypeChangeMsg3);
                            }

                            // The warning is shown with Yes/No buttons, and the answer decides
                            // between accepting and restoring the type.
                            var popError = new CtrlError(GuiIconIdType.Warning, 0, 0, msg);
                            if (popError.ShowMessageBox(MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // On Yes, the backup takes whichever file-type button is now
                                // checked, making it the accepted type for later comparisons.
                                if (this.rdoFileTypeBinary.Checked)
                                {
                                    this.fileTypeBk = FileType.Binary;
                                }
                                else if (this.rdoFileTypeUnicode.Checked)
                                {
                                    this.fileTypeBk = FileType.Unicode;
                                }
                                else if (this.rdoFileTypeCsv.Checked)
                                {
                                    this.fileTypeBk = FileType.CSV;
                                }
                                else if (this.rdoFileTypeCsvUnicode.Checked)
                                {
                                    this.fileTypeBk = FileType.CSVUnicode;
                                }
                                else if (this.rdoFileTypeJson.Checked)
                                {
                                    this.fileTypeBk = FileType.JSON;
                                }
                            }
                            else
                            {
                                // ファイルタイプの設定を戻す
                                if (FileType.Unicode == this.fileTypeBk)
                                {
                                    // On No, the button matching the previous accepted type is
                                    // re-checked, with Binary as the fallback. The method then
                                    // returns, which also skips the save-name reset, the
                                    // notification and _isChanged. A re-entered call for the
                                    // restored button matches neither file-type branch, because
                                    // its sender equals the backup type.
                                    this.rdoFileTypeUnicode.Checked = true;
                                    this.rdoFileTypeUnicode.Focus();
                                    return;
                                }
                                else if (this.fileTypeBk == FileType.CSV)
                                {
                                    this.rdoFileTypeCsv.Checked = true;
                                    this.rdoFileTypeCsv.Focus();
                                    return;
                                }
                                else if (FileType.CSVUnicode == this.fileTypeBk)
                                {
                                    this.rdoFileTypeCsvUnicode.Checked = true;
                                    this.rdoFileTypeCsvUnicode.Focus();
                                    return;
                                }
                                else if (FileType.JSON == this.fileTypeBk)
                                {
                                    this.rdoFileTypeJson.Checked = true;
                                    this.rdoFileTypeJson.Focus();
                                    return;
                                }
                                else
                                {
                                    this.rdoFileTypeBinary.Checked = true;
                                    this.rdoFileTypeBinary.Focus();
                                    return;
                                }
                            }
                        }
                    }

                    // The save-name settings are reset only when the JSON length check failed and
                    // the device dialog did not return. Each listed field is copied from a fresh
                    // LoggingSaveData, so the values come from its constructor; fields not listed,
                    // such as StrFileName, ILineSize and IFileSize, keep their values.
                    if (ringRestrictionError)
                    {
                        // 設定を戻す
                        LoggingSaveData loggingSaveData = dManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData;
                        LoggingSaveData loggingSaveDataInit = new LoggingSaveData();

                        loggingSaveData.SaveFileSettingType = loggingSaveDataInit.SaveFileSettingType;
                        loggingSaveData.BFileAddName = loggingSaveDataInit.BFileAddName;
                        loggingSaveData.BFileAddDate = loggingSaveDataInit.BFileAddDate;
                        loggingSaveData.BFileAddTime = loggingSaveDataInit.BFileAddTime;
                        loggingSaveData.SaveFileNameDateType = loggingSaveDataInit.SaveFileNameDateType;
                        loggingSaveData.StrSaveFilePrefix = loggingSaveDataInit.StrSaveFilePrefix;
                        loggingSaveData.strSaveFileFormat = loggingSaveDataInit.strSaveFileFormat;
                        loggingSaveData.BFileAddDeviceValue = loggingSaveDataInit.BFileAddDeviceValue;
                        loggingSaveData.StrFileAddDeviceValue = loggingSaveDataInit.StrFileAddDeviceValue;
                        loggingSaveData.FileAddDeviceDataType = loggingSaveDataInit.FileAddDeviceDataType;
                        loggingSaveData.IFileAddDigit = loggingSaveDataInit.IFileAddDigit;
                    }
                }
                else if (sender == this.rdoFileTypeUnicode && this.rdoFileTypeUnicode.Checked && this.fileTypeBk != FileType.Binary && this.fileTypeBk != FileType.Unicode && this.fileTypeBk != FileType.JSON
                    || sender == this.rdoFileTypeCsv && this.rdoFileTypeCsv.Checked && this.fileTypeBk != FileType.Binary && this.fileTypeBk != FileType.CSV && this.fileTypeBk != FileType.JSON
                    || sender == this.rdoFileTypeCsvUnicode && this.rdoFileTypeCsvUnicode.Checked && this.fileTypeBk != FileType.Binary && this.fileTypeBk != FileType.CSVUnicode && this.fileTypeBk != FileType.JSON)
                {
                    // 「Unicode」→「CSV・CSVUnicode」 or 「CSV」→「Unicode・CSVUnicode」 or 「CSVUnicode」→「Unicode・CSV」の変更
                    if (this.rdoFileTypeCsv.Checked)
                    {
                        // Switching among Unicode, CSV and CSVUnicode needs no dialog or reset;
                        // only the backup follows the checked button.
                        this.fileTypeBk = FileType.CSV;
                    }
                    else if (this.rdoFileTypeUnicode.Checked)
                    {
                        this.fileTypeBk = FileType.Unicode;
                    }
                    else if (this.rdoFileTypeCsvUnicode.Checked)
                    {
                        this.fileTypeBk = FileType.CSVUnicode;
                    }
                }

                // メモリタイプ変更時の処理
                if ((sender == this.rdoMemoryTypeFunctionMemory && this.rdoMemoryTypeFunctionMemory.Checked)
                    || (sender == this.rdoMemoryTypeDataMemory && this.rdoMemoryTypeDataMemory.Checked))
                {
                    // The range checks below run only when the change goes from SDCardMemory or
                    // NetworkDrive to FunctionMemory or DataMemory.
                    if (this.memoryTypeBk == MemoryType.SDCardMemory || this.memoryTypeBk == MemoryType.NetworkDrive)
                    {
                        var ctrl = (LoggingControl_M2GCPU)this._settingControl;

                        // ネットワークドライブとSDカードメモリから機能メモリ・データメモリ変更
                        // ・レコード数または行数が範囲外の場合、保存先エリア切替直前にレコード数クリアダイアログを表示してください
                        // ・ファイルサイズが範囲外の場合、保存先エリア切替直前にファイルサイズクリアダイアログを表示してください
                        bool bIsLoggingLineCountCheck = false;
                        bool bIsLoggingLineAfterCheck = false;
                        bool bIsLoggingLineCountErr = false;
                        // Record-line values are checked only when the line tab is in ListTabs;
                        // otherwise the three line flags stay false.
                        if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingLine))
                        {
                            {
                                int LoggingLineBeforeVal = dManager.SettingData.LoggingSettingDataArray[index].LoggingLineData.IBeforeTriggerRecordLineValue;
                                int LoggingLineAfterVal = dManager.SettingData.LoggingSettingDataArray[index].LoggingLineData.IAfterTriggerRecordLineValue;

                                // A line value is out of range when the before-trigger count is
                                // above 49999, the after-trigger count is above 50000, or their
                                // sum is above 50000. For example, 30000 before and 25000 after
                                // give a sum of 55000, so both counts are flagged. 50000 before
                                // and 0 after flag only the before count, since the sum of 50000
                                // passes.
                                bIsLoggingLineCountCheck = (LoggingLineBeforeVal > 49999);
                                bIsLoggingLineAfterCheck = (LoggingLineAfterVal > 50000);
                                bIsLoggingLineCountErr = (LoggingLineBeforeVal + LoggingLineAfterVal > 50000);
                            }
                        }

                        bool isOutOfRangeLineSize = false;
                        bool bIsLoggingFileSzeCheck = false;

                        // The save line size and file size are checked whether or not the line tab
                        // is present.
                        int LoggingSaveLineSize = dManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData.ILineSize;
                        int LoggingFileSizeVal = dManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData.IFileSize;

                        // The limits are above 12000 for line size and above 1024 for file size.
                        isOutOfRangeLineSize = (LoggingSaveLineSize > 12000);
                        bIsLoggingFileSzeCheck = (LoggingFileSizeVal > 1024);

                        // Any flag produces a critical message with no choice to cancel. The
                        // memory type change is not reverted; only the out-of-range values are
                        // reset to defaults.
                        if (bIsLoggingLineCountErr || bIsLoggingLineCountCheck || bIsLoggingLineAfterCheck || isOutOfRangeLineSize || bIsLoggingFileSzeCheck)
                        {
                            // ネットワークドライブとSDカードメモリから機能メモリ・データメモリ変更
                            string msg = Properties.Resources.ChangeMemoryTypeInitConfirmMessage;
                            // DataMemory uses its own base text. A record part and a file-size
                            // part, each starting with "\n" or left empty, are passed as the two
                            // format arguments.
                            if (this.rdoMemoryTypeDataMemory.Checked)
                            {
                                // データメモリの場合
                                msg = Properties.Resources.ChangeMemoryTypeInitConfirmMessage_DataMemory;
                            }
                            string recordNumberMsg = string.Empty;
                            string fileSizeMessage = string.Empty;

                            // レコード数または行数が範囲外の場合
                            if (bIsLoggingLineCountErr || bIsLoggingLineCountCheck || bIsLoggingLineAfterCheck)
                            {
                                recordNumberMsg = "\n" + Properties.Resources.ChangeMemoryTypeOutOfRangeMessage;
                            }

                            // ファイルサイズが範囲外の場合
                            if (isOutOfRangeLineSize || bIsLoggingFileSzeCheck)
                            {
                                fileSizeMessage = "\n" + Properties.Resources.ChangeMemoryTypeOutOfRangeFileSizeMessage;
                            }

                            var popError = new CtrlError(GuiIconIdType.Critical, 0, 0, string.Format(msg, recordNumberMsg, fileSizeMessage));
                            popError.ShowMessageBox();
                            LoggingLineData lineData = dManager.SettingData.LoggingSettingDataArray[index].LoggingLineData;
                            LoggingLineData lineDataInit = new LoggingLineData();

                            // When the sum is over the limit, both counts go back to the
                            // LoggingLineData defaults; otherwise each count is reset only on its
                            // own flag. For example, 49999 before and 2 after give 50001, so both
                            // are reset even though neither is over its own limit.
                            if (bIsLoggingLineCountErr)
                            {
                                lineData.IBeforeTriggerRecordLineValue = lineDataInit.IBeforeTriggerRecordLineValue;
                                lineData.IAfterTriggerRecordLineValue = lineDataInit.IAfterTriggerRecordLineValue;
                            }
                            else
                            {
                                if (bIsLoggingLineCountCheck)
                                {
                                    lineData.IBeforeTriggerRecordLineValue = lineDataInit.IBeforeTriggerRecordLineValue;
                                }

                                if (bIsLoggingLineAfterCheck)
                                {
                                    lineData.IAfterTriggerRecordLineValue = lineDataInit.IAfterTriggerRecordLineValue;
                                }
                            }

                            LoggingSaveData saveData = dManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData;
                            LoggingSaveData saveDataInit = new LoggingSaveData();

                            // ILineSize and IFileSize each go back to the LoggingSaveData default
                            // only when over their own limit.
                            if (isOutOfRangeLineSize)
                            {
                                saveData.ILineSize = saveDataInit.ILineSize;
                            }

                            if (bIsLoggingFileSzeCheck)
                            {
                                saveData.IFileSize = saveDataInit.IFileSize;
                            }
                        }

                        // The backup becomes the memory type just chosen, so the next change is
                        // compared against it.
                        if (sender == this.rdoMemoryTypeFunctionMemory && this.rdoMemoryTypeFunctionMemory.Checked && this.memoryTypeBk != MemoryType.FunctionMemory)
                        {
                            // SDカードメモリから機能メモリ変更
                            this.memoryTypeBk = MemoryType.FunctionMemory;
                        }
                        else if (sender == this.rdoMemoryTypeDataMemory && this.rdoMemoryTypeDataMemory.Checked && this.memoryTypeBk != MemoryType.DataMemory)
                        {
                            // SDカードメモリからデータメモリ変更
                            this.memoryTypeBk = MemoryType.DataMemory;
                        }
                    }
                }
                else if (sender == this.rdoMemoryTypeSDCard && this.rdoMemoryTypeSDCard.Checked && this.memoryTypeBk != MemoryType.SDCardMemory)
                {
                    // 「機能メモリ」「データメモリ」「ネットワークドライブ」→「SDカードメモリ」の変更
                    this.memoryTypeBk = MemoryType.SDCardMemory;
                }
                else if (sender == this.rdoMemoryTypeNetworkDrive && this.rdoMemoryTypeNetworkDrive.Checked && this.memoryTypeBk != MemoryType.NetworkDrive)
                {
                    // A change to SDCardMemory or NetworkDrive needs no range check and only
                    // updates the backup.
                    this.memoryTypeBk = MemoryType.NetworkDrive;
                }
            }

            // This notification runs even while isLoaded is false, so filling the logging-type
            // buttons in EnterPage can raise LoggingTypeChanged as well, if those assignments
            // raise CheckedChanged.
            if ((sender == this.rdoLoggingTypeAlways && this.rdoLoggingTypeAlways.Checked) || (sender == this.rdoLoggingTypeTrigger && this.rdoLoggingTypeTrigger.Checked))
            {
                this.DataChangedLoggingType(sender);
            }

            // _isChanged is set for every call that reaches this line, including text edits and
            // calls from buttons being unchecked; the early returns after a refusal skip it.
            this._isChanged = true;
        }

        private void DataChangedLoggingType(object sender)
        {
            // The new LoggingTypeData only carries the value passed to subscribers; the shared
            // setting data is not touched here.
            LoggingTypeData loggingData = new LoggingTypeData();
            if (this.rdoLoggingTypeAlways.BoolValue)
            {
                loggingData.LoggingType = LoggingType.LoggingTypeAlways;
            }

            if (this.rdoLoggingTypeTrigger.BoolValue)
            {
                loggingData.LoggingType = LoggingType.LoggingTypeTrigger;
            }

            if (sender == this.rdoLoggingTypeAlways || sender == this.rdoLoggingTypeTrigger)
            {
                // Subscribers receive the type read from the buttons, and the event is raised only
                // when it has at least one subscriber.
                if (this.LoggingTypeChanged != null)
                {
                    this.LoggingTypeChanged(loggingData.LoggingType);
                }
            }
        }

        private bool CheckExsistsProgramFileNameInGXW3PorjectData(string programFileName)
        {
            // An empty name passes at once, and so does any name when no project file is
            // connected; otherwise the result comes from ContainsProgramFileName on the project
            // data.
            if (string.IsNullOrEmpty(programFileName))
            {
                return true;
            }

            DataManager dManager = DataManager.GetInstance();
            if (!dManager.GXW3ProjectConnected) // gxw3projectファイルが接続されていない場合
            {
                return true;
            }

            if (!dManager.ProjectData.GXW3ProjectData.ContainsProgramFileName(txtLoggingTargetTypeProgramName.Text))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ロギング対象(プログラム名)の検証
        /// </summary>
        /// <param name="sender">ファイル名ボックス</param>
        /// <param name="e">検証イベント</param>
        private void txtLoggingTargetTypeProgramName_Validating(object sender, CancelEventArgs e)
        {
            // _bleavePage is set to true first and set back to false on each path below that
            // cancels validation.
            this._bleavePage = true;

            // When no control on this page is active and the owning control reports its cancel
            // button as focused, the check is skipped, so the user can press cancel while the name
            // is invalid.
            if (this.ActiveControl == null
                && ((LoggingControl_M2GCPU)this._settingControl).IsCancelBtmFocused(txtLoggingTargetTypeProgramName))
            {
                // キャンセルボタンがクリックされた。
                return;
            }

            // フォーム切替中の場合
            if (this.ParentForm is Frm.Common.BaseForm)
            {
                // The check is also skipped while the parent BaseForm is switching forms.
                if (((Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }

            if (sender == txtLoggingTargetTypeProgramName)
            {
                // Without a connected project file, a non-empty name is refused: a message is
                // shown, RollbackText is called on the box, validation is canceled, and focus is
                // handed to the cancel button. An empty name passes.
                if (!DataManager.GetInstance().GXW3ProjectConnected)  // gxw3projectファイルが未接続の場合
                {
                    if (string.IsNullOrEmpty(txtLoggingTargetTypeProgramName.Text))  // プログラム名がクリアされている場合
                    {
                        return;
                    }
                    MessageBox.Show(
                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    txtLoggingTargetTypeProgramName.RollbackText();
                    e.Cancel = true;
                    this._bleavePage = false;
                    // BeginInvoke queues the focus move to run after this Validating event has
                    // finished, so focus does not change while validation is still in progress.
                    this.BeginInvoke((MethodInvoker)( // キャンセルボタンへフォーカスを移動する
                      delegate()
                      {
                          var x = (LoggingControl_M2GCPU)this._settingControl;
                          x.FocusCancelButton();
                      }));
                    return;
                }
                // With a project connected, the name must pass the project check and then
                // CheckProgramFileName. Each failure keeps focus in the box through e.Cancel but,
                // unlike the unconnected case, does not roll the text back.
                if (!CheckExsistsProgramFileNameInGXW3PorjectData(this.txtLoggingTargetTypeProgramName.Text))
                {
                    var errMsg = Properties.Resources.LabelNoFoundGXW3ProjectErrorMessage_RCPU;
                    var error = new CtrlError(GuiIconIdType.Critical, 0, 0, errMsg);
                    error.ShowMessageBox();
                    e.Cancel = true;
                    this._bleavePage = false;
                    return;
                }

                if (!this.CheckProgramFileName(this.txtLoggingTargetTypeProgramName.Text))
                {
                    MessageBox.Show(
                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                        GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    e.Cancel = true;
                    this._bleavePage = false;
                    return;
                }
            }
        }

        /// <summary>
        /// 入力中のロギング対象（プログラム名）を取得します
        /// </summary>
        /// <returns> 入力中のロギング対象（プログラム名）</returns>
        public string GetEditingTargetProgramName()
        {
            // Returns the text currently in the box, which may not yet have been written to the
            // stored data by LeavePage.
            return this.txtLoggingTargetTypeProgramName.StringValue;
        }

        /// <summary>
        /// 再描画
        /// </summary>
        public override void MenuRedraw()
        {
            // Only the program name is reloaded from the stored data; the radio buttons and the
            // *Bk fields keep their current values.
            DataManager dManager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;

            // ロギング対象
            LoggingTypeData loggingData = dManager.SettingData.LoggingSettingDataArray[index].LoggingTypeData;
            this.txtLoggingTargetTypeProgramName.Enabled = true;
            this.txtLoggingTargetTypeProgramName.StringValue = loggingData.TargetProgramName;
        }

        /// <summary>
        /// プログラム名を設定できるか確認します
        /// </summary>
        /// <param name="programFileName">programFileName</param>
        /// <returns>設定できる場合 true</returns>
        private bool CheckProgramFileName(string programFileName)
        {
            // An empty name is accepted at once, and so is a missing setting entry.
            if (string.IsNullOrEmpty(programFileName))
            {
                return true;
            }

            LoggingSettingData loggingSetData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (loggingSetData == null)
            {
                return true;
            }

            // Each part of the setting that has a local device is asked IsUsedProgramFileName with
            // the name: the interval data, each non-null device, each non-null trigger, and the
            // save data. The first false answer rejects the name; parts without a local device are
            // not consulted.
            if (loggingSetData.LoggingIntervalData.HasLocalDevice())
            {
                if (loggingSetData.LoggingIntervalData.IsUsedProgramFileName(programFileName) == false)
                {
                    return false;
                }
            }

            // デバイスデータ
            for (int i = 0; i < loggingSetData.DeviceDataArray.Length; i++)
            {
                // Null device slots are skipped.
                if (loggingSetData.DeviceDataArray[i] != null)
                {
                    if (loggingSetData.DeviceDataArray[i].IsLocalDevice())
                    {
                        if (loggingSetData.DeviceDataArray[i].IsUsedProgramFileName(programFileName) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            // Trigger slots are all null right after a logging-type reset in DataChanged, so a
            // freshly reset entry has no trigger to consult.
            for (int i = 0; i < loggingSetData.LoggingTriggerDataArray.Length; i++)
            {
                if (loggingSetData.LoggingTriggerDataArray[i] != null
                    && loggingSetData.LoggingTriggerDataArray[i].HasLocalDevice())
                {
                    if (loggingSetData.LoggingTriggerDataArray[i].IsUsedProgramFileName(programFileName) == false)
                    {
                        return false;
                    }
                }
            }

            if (loggingSetData.LoggingSaveData.HasLocalDevice())
            {
                if (loggingSetData.LoggingSaveData.IsUsedProgramFileName(programFileName) == false)
                {
                    return false;
                }
            }

            // Reaching this point means no part with a local device refused the name.
            return true;
        }
        #endregion

        #region Formのデザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param> 
        protected override void Dispose(bool disposing)
        {
            // components is passed to each CustomRadioButton constructor in InitializeComponent;
            // it is disposed only when disposing is true and the container exists, and
            // base.Dispose runs in either case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///  デザイナサポートに必要なメソッドです。
        ///  このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTypeControl_M2GCPU));
            this.grpFileType = new System.Windows.Forms.GroupBox();
            this.labelJsonType = new System.Windows.Forms.Label();
            this.rdoFileTypeJson = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.labelCsvUnicodeType = new System.Windows.Forms.Label();
            this.rdoFileTypeCsvUnicode = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.labelCsvType = new System.Windows.Forms.Label();
            this.rdoFileTypeCsv = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.labelBinaryType = new System.Windows.Forms.Label();
            this.labelUniCodeType = new System.Windows.Forms.Label();
            this.rdoFileTypeUnicode = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoFileTypeBinary = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblFileType = new System.Windows.Forms.Label();
            this.lblLoggingTypeTitle = new System.Windows.Forms.Label();
            this.grpMemoryType = new System.Windows.Forms.GroupBox();
            this.lblMemoryTypeDataMemory = new System.Windows.Forms.Label();
            this.rdoMemoryTypeDataMemory = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoMemoryTypeNetworkDrive = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblMemoryTypeNetworkDrive = new System.Windows.Forms.Label();
            this.lblMemoryTypeSDCardMemory = new System.Windows.Forms.Label();
            this.rdoMemoryTypeSDCard = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoMemoryTypeFunctionMemory = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblMemoryType = new System.Windows.Forms.Label();
            this.lblMemoryTypeFunctionMemory = new System.Windows.Forms.Label();
            this.grpLoggingType = new System.Windows.Forms.GroupBox();
            this.rdoLoggingTypeAlways = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingTypeTrigger = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingType = new System.Windows.Forms.Label();
            this.lblLoggingTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingTypeTrigger = new System.Windows.Forms.Label();
            this.grpLoggingTargetType = new System.Windows.Forms.GroupBox();
            this.lblLoggingTargetTypeLabel = new System.Windows.Forms.Label();
            this.txtLoggingTargetTypeProgramName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.RCPUCustomPrgrmNameTextBoxRCPU();
            this.lblLoggingTargetType = new System.Windows.Forms.Label();
            this.lblLoggingTargetTypeProgramName = new System.Windows.Forms.Label();
            this.grpFileType.SuspendLayout();
            this.grpMemoryType.SuspendLayout();
            this.grpLoggingType.SuspendLayout();
            this.grpLoggingTargetType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFileType
            // 
            resources.ApplyResources(this.grpFileType, "grpFileType");
            this.grpFileType.Controls.Add(this.labelJsonType);
            this.grpFileType.Controls.Add(this.rdoFileTypeJson);
            this.grpFileType.Controls.Add(this.labelCsvUnicodeType);
            this.grpFileType.Controls.Add(this.rdoFileTypeCsvUnicode);
            this.grpFileType.Controls.Add(this.labelCsvType);
            this.grpFileType.Controls.Add(this.rdoFileTypeCsv);
            this.grpFileType.Controls.Add(this.labelBinaryType);
            this.grpFileType.Controls.Add(this.labelUniCodeType);
            this.grpFileType.Controls.Add(this.rdoFileTypeUnicode);
            this.grpFileType.Controls.Add(this.rdoFileTypeBinary);
            this.grpFileType.Controls.Add(this.lblFileType);
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.TabStop = false;
            // 
            // labelJsonType
            // 
            resources.ApplyResources(this.labelJsonType, "labelJsonType");
            this.labelJsonType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelJsonType.Name = "labelJsonType";
            // 
            // rdoFileTypeJson
            // 
            resources.ApplyResources(this.rdoFileTypeJson, "rdoFileTypeJson");
            this.rdoFileTypeJson.BoolValue = false;
            this.rdoFileTypeJson.Name = "rdoFileTypeJson";
            this.rdoFileTypeJson.UseVisualStyleBackColor = true;
            this.rdoFileTypeJson.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // labelCsvUnicodeType
            // 
            resources.ApplyResources(this.labelCsvUnicodeType, "labelCsvUnicodeType");
            this.labelCsvUnicodeType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelCsvUnicodeType.Name = "labelCsvUnicodeType";
            // 
            // rdoFileTypeCsvUnicode
            // 
            resources.ApplyResources(this.rdoFileTypeCsvUnicode, "rdoFileTypeCsvUnicode");
            this.rdoFileTypeCsvUnicode.BoolValue = false;
            this.rdoFileTypeCsvUnicode.Name = "rdoFileTypeCsvUnicode";
            this.rdoFileTypeCsvUnicode.UseVisualStyleBackColor = true;
            this.rdoFileTypeCsvUnicode.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // labelCsvType
            // 
            resources.ApplyResources(this.labelCsvType, "labelCsvType");
            this.labelCsvType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelCsvType.Name = "labelCsvType";
            // 
            // rdoFileTypeCsv
            // 
            resources.ApplyResources(this.rdoFileTypeCsv, "rdoFileTypeCsv");
            this.rdoFileTypeCsv.BoolValue = false;
            this.rdoFileTypeCsv.Name = "rdoFileTypeCsv";
            this.rdoFileTypeCsv.UseVisualStyleBackColor = true;
            this.rdoFileTypeCsv.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // labelBinaryType
            // 
            resources.ApplyResources(this.labelBinaryType, "labelBinaryType");
            this.labelBinaryType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelBinaryType.Name = "labelBinaryType";
            // 
            // labelUniCodeType
            // 
            resources.ApplyResources(this.labelUniCodeType, "labelUniCodeType");
            this.labelUniCodeType.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelUniCodeType.Name = "labelUniCodeType";
            // 
            // rdoFileTypeUnicode
            // 
            resources.ApplyResources(this.rdoFileTypeUnicode, "rdoFileTypeUnicode");
            this.rdoFileTypeUnicode.BoolValue = false;
            this.rdoFileTypeUnicode.Name = "rdoFileTypeUnicode";
            this.rdoFileTypeUnicode.UseVisualStyleBackColor = true;
            this.rdoFileTypeUnicode.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoFileTypeBinary
            // 
            resources.ApplyResources(this.rdoFileTypeBinary, "rdoFileTypeBinary");
            this.rdoFileTypeBinary.BoolValue = false;
            this.rdoFileTypeBinary.Name = "rdoFileTypeBinary";
            this.rdoFileTypeBinary.UseVisualStyleBackColor = true;
            this.rdoFileTypeBinary.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileType
            // 
            resources.ApplyResources(this.lblFileType, "lblFileType");
            this.lblFileType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileType.Name = "lblFileType";
            // 
            // lblLoggingTypeTitle
            // 
            resources.ApplyResources(this.lblLoggingTypeTitle, "lblLoggingTypeTitle");
            this.lblLoggingTypeTitle.Name = "lblLoggingTypeTitle";
            // 
            // grpMemoryType
            // 
            resources.ApplyResources(this.grpMemoryType, "grpMemoryType");
            this.grpMemoryType.Controls.Add(this.lblMemoryTypeDataMemory);
            this.grpMemoryType.Controls.Add(this.rdoMemoryTypeDataMemory);
            this.grpMemoryType.Controls.Add(this.rdoMemoryTypeNetworkDrive);
            this.grpMemoryType.Controls.Add(this.lblMemoryTypeNetworkDrive);
            this.grpMemoryType.Controls.Add(this.lblMemoryTypeSDCardMemory);
            this.grpMemoryType.Controls.Add(this.rdoMemoryTypeSDCard);
            this.grpMemoryType.Controls.Add(this.rdoMemoryTypeFunctionMemory);
            this.grpMemoryType.Controls.Add(this.lblMemoryType);
            this.grpMemoryType.Controls.Add(this.lblMemoryTypeFunctionMemory);
            this.grpMemoryType.Name = "grpMemoryType";
            this.grpMemoryType.TabStop = false;
            // 
            // lblMemoryTypeDataMemory
            // 
            this.lblMemoryTypeDataMemory.ForeColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.lblMemoryTypeDataMemory, "lblMemoryTypeDataMemory");
            this.lblMemoryTypeDataMemory.Name = "lblMemoryTypeDataMemory";
            // 
            // rdoMemoryTypeDataMemory
            // 
            this.rdoMemoryTypeDataMemory.BoolValue = false;
            resources.ApplyResources(this.rdoMemoryTypeDataMemory, "rdoMemoryTypeDataMemory");
            this.rdoMemoryTypeDataMemory.Name = "rdoMemoryTypeDataMemory";
            this.rdoMemoryTypeDataMemory.UseVisualStyleBackColor = true;
            this.rdoMemoryTypeDataMemory.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoMemoryTypeNetworkDrive
            // 
            this.rdoMemoryTypeNetworkDrive.BoolValue = false;
            resources.ApplyResources(this.rdoMemoryTypeNetworkDrive, "rdoMemoryTypeNetworkDrive");
            this.rdoMemoryTypeNetworkDrive.Name = "rdoMemoryTypeNetworkDrive";
            this.rdoMemoryTypeNetworkDrive.UseVisualStyleBackColor = true;
            this.rdoMemoryTypeNetworkDrive.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMemoryTypeNetworkDrive
            // 
            this.lblMemoryTypeNetworkDrive.ForeColor = System.Drawing.Color.CadetBlue;
            resources.ApplyResources(this.lblMemoryTypeNetworkDrive, "lblMemoryTypeNetworkDrive");
            this.lblMemoryTypeNetworkDrive.Name = "lblMemoryTypeNetworkDrive";
            // 
            // lblMemoryTypeSDCardMemory
            // 
            resources.ApplyResources(this.lblMemoryTypeSDCardMemory, "lblMemoryTypeSDCardMemory");
            this.lblMemoryTypeSDCardMemory.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMemoryTypeSDCardMemory.Name = "lblMemoryTypeSDCardMemory";
            // 
            // rdoMemoryTypeSDCard
            // 
            resources.ApplyResources(this.rdoMemoryTypeSDCard, "rdoMemoryTypeSDCard");
            this.rdoMemoryTypeSDCard.BoolValue = false;
            this.rdoMemoryTypeSDCard.Name = "rdoMemoryTypeSDCard";
            this.rdoMemoryTypeSDCard.UseVisualStyleBackColor = true;
            this.rdoMemoryTypeSDCard.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoMemoryTypeFunctionMemory
            // 
            resources.ApplyResources(this.rdoMemoryTypeFunctionMemory, "rdoMemoryTypeFunctionMemory");
            this.rdoMemoryTypeFunctionMemory.BoolValue = false;
            this.rdoMemoryTypeFunctionMemory.Name = "rdoMemoryTypeFunctionMemory";
            this.rdoMemoryTypeFunctionMemory.UseVisualStyleBackColor = true;
            this.rdoMemoryTypeFunctionMemory.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMemoryType
            // 
            resources.ApplyResources(this.lblMemoryType, "lblMemoryType");
            this.lblMemoryType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMemoryType.Name = "lblMemoryType";
            // 
            // lblMemoryTypeFunctionMemory
            // 
            resources.ApplyResources(this.lblMemoryTypeFunctionMemory, "lblMemoryTypeFunctionMemory");
            this.lblMemoryTypeFunctionMemory.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblMemoryTypeFunctionMemory.Name = "lblMemoryTypeFunctionMemory";
            // 
            // grpLoggingType
            // 
            resources.ApplyResources(this.grpLoggingType, "grpLoggingType");
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeTrigger);
            this.grpLoggingType.Controls.Add(this.lblLoggingType);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeTrigger);
            this.grpLoggingType.Name = "grpLoggingType";
            this.grpLoggingType.TabStop = false;
            // 
            // rdoLoggingTypeAlways
            // 
            resources.ApplyResources(this.rdoLoggingTypeAlways, "rdoLoggingTypeAlways");
            this.rdoLoggingTypeAlways.BoolValue = false;
            this.rdoLoggingTypeAlways.Name = "rdoLoggingTypeAlways";
            this.rdoLoggingTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeAlways.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingTypeTrigger
            // 
            resources.ApplyResources(this.rdoLoggingTypeTrigger, "rdoLoggingTypeTrigger");
            this.rdoLoggingTypeTrigger.BoolValue = false;
            this.rdoLoggingTypeTrigger.Name = "rdoLoggingTypeTrigger";
            this.rdoLoggingTypeTrigger.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeTrigger.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingType
            // 
            resources.ApplyResources(this.lblLoggingType, "lblLoggingType");
            this.lblLoggingType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingType.Name = "lblLoggingType";
            // 
            // lblLoggingTypeAlways
            // 
            resources.ApplyResources(this.lblLoggingTypeAlways, "lblLoggingTypeAlways");
            this.lblLoggingTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeAlways.Name = "lblLoggingTypeAlways";
            // 
            // lblLoggingTypeTrigger
            // 
            resources.ApplyResources(this.lblLoggingTypeTrigger, "lblLoggingTypeTrigger");
            this.lblLoggingTypeTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeTrigger.Name = "lblLoggingTypeTrigger";
            // 
            // grpLoggingTargetType
            // 
            resources.ApplyResources(this.grpLoggingTargetType, "grpLoggingTargetType");
            this.grpLoggingTargetType.Controls.Add(this.lblLoggingTargetTypeLabel);
            this.grpLoggingTargetType.Controls.Add(this.txtLoggingTargetTypeProgramName);
            this.grpLoggingTargetType.Controls.Add(this.lblLoggingTargetType);
            this.grpLoggingTargetType.Controls.Add(this.lblLoggingTargetTypeProgramName);
            this.grpLoggingTargetType.Name = "grpLoggingTargetType";
            this.grpLoggingTargetType.TabStop = false;
            // 
            // lblLoggingTargetTypeLabel
            // 
            resources.ApplyResources(this.lblLoggingTargetTypeLabel, "lblLoggingTargetTypeLabel");
            this.lblLoggingTargetTypeLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTargetTypeLabel.Name = "lblLoggingTargetTypeLabel";
            // 
            // txtLoggingTargetTypeProgramName
            // 
            resources.ApplyResources(this.txtLoggingTargetTypeProgramName, "txtLoggingTargetTypeProgramName");
            this.txtLoggingTargetTypeProgramName.InputKanaFlg = true;
            this.txtLoggingTargetTypeProgramName.IsRequired = false;
            this.txtLoggingTargetTypeProgramName.ItemName = null;
            this.txtLoggingTargetTypeProgramName.Name = "txtLoggingTargetTypeProgramName";
            this.txtLoggingTargetTypeProgramName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingTargetTypeProgramName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTargetTypeProgramName_Validating);
            // 
            // lblLoggingTargetType
            // 
            resources.ApplyResources(this.lblLoggingTargetType, "lblLoggingTargetType");
            this.lblLoggingTargetType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTargetType.Name = "lblLoggingTargetType";
            // 
            // lblLoggingTargetTypeProgramName
            // 
            resources.ApplyResources(this.lblLoggingTargetTypeProgramName, "lblLoggingTargetTypeProgramName");
            this.lblLoggingTargetTypeProgramName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLoggingTargetTypeProgramName.Name = "lblLoggingTargetTypeProgramName";
            // 
            // LoggingTypeControl_M2GCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpFileType);
            this.Controls.Add(this.lblLoggingTypeTitle);
            this.Controls.Add(this.grpLoggingTargetType);
            this.Controls.Add(this.grpMemoryType);
            this.Controls.Add(this.grpLoggingType);
            this.Name = "LoggingTypeControl_M2GCPU";
            this.grpFileType.ResumeLayout(false);
            this.grpFileType.PerformLayout();
            this.grpMemoryType.ResumeLayout(false);
            this.grpMemoryType.PerformLayout();
            this.grpLoggingType.ResumeLayout(false);
            this.grpLoggingType.PerformLayout();
            this.grpLoggingTargetType.ResumeLayout(false);
            this.grpLoggingTargetType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
