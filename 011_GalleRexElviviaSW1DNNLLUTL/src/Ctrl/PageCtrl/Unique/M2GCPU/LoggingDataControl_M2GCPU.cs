/*
 * Edits the device-data rows of one logging setting in a grid with a two-row header, and keeps the
 * page's grid, editors and checks tied to the shared DataManager. The constructor builds the
 * header merges, the column editors and the data-type styles, then gives defaults to the 1024-slot
 * per-row arrays. EnterPage starts a change on DataManager, shows the setting selected by
 * _settingControl.SettingIndex, resets the changed flag, prepares auto-complete and runs the
 * consistency check. LeavePage runs the base logic, then the required check, then the consistency
 * check; only when all pass does it close the auto-complete and input assist helpers and commit.
 * CancelPage closes the same helpers without committing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.MotionLabelInputAssist;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    ///     データログデータ設定画面クラスです。
    /// </summary>
    public partial class LoggingDataControl_M2GCPU : PageControl, IAutoCompleteCallback, IInputAssistCallback
    {

        #region 定数

        /// <summary>
        /// 設定情報のクラスコード
        /// </summary>
        private const ushort CLASS_CODE = 1285;

        /// <summary>
        /// ヘッダー行の最初
        /// </summary>
        private const int HEADER_START_ROW_INDEX = 0;

        /// <summary>
        /// 通常行の最初
        /// </summary>
        private const int START_ROW_INDEX = 2;

        /// <summary>
        /// Screen codes of the messages of this page.
        /// </summary>
        private enum ErrorCode : ushort
        {
            /// <summary> The device of a label row is not valid </summary>
            ERR_CTRL_LABEL_DEVICEERROR = CLASS_CODE
        }

        /// <summary>
        /// Limits of the data of this page.
        /// </summary>
        private static class DataDefine
        {
            /// <summary> Longest label name, as the label editors of the other pages allow </summary>
            public const int LABEL_MAX_LEN = 256;
        }

        /// <summary>
        /// Settings of the application used by this page.
        /// </summary>
        private static class AppDefine
        {
            /// <summary> Timeout of the input assist's connection, in milliseconds </summary>
            public const int INPUTASSIST_TIMEOUT_MIN = 30000;
        }

        #endregion

        #region フィールド

        /// <summary>
        /// One slot per row, 1024 slots in all; the constructor sets each slot to
        /// DeviceType.INVALID.
        /// </summary>
        private DeviceType[] deviceTypeBkArray = new DeviceType[1024];

        /// <summary>
        /// The constructor sets each of the 1024 slots to DataType.Word, as it does for
        /// dataTypeBkArray.
        /// </summary>
        private DataType[] wordDataTypeBkArray = new DataType[1024];

        private DataType[] dataTypeBkArray = new DataType[1024];

        /// <summary>
        /// The constructor sets each of the 1024 slots to string.Empty rather than leaving it null.
        /// </summary>
        private string[] deviceStartBkArray = new string[1024];

        private bool isDelete = true;

        private Cursor cursorBk = Cursors.Default;

        /// <summary>
        /// Built in the constructor with a map holding only the Bit entry, so a cell with this
        /// style offers that one choice.
        /// </summary>
        private CellStyle cellStyleDataTypeBit;

        /// <summary>
        /// Its map lists every data type except Zero and Bit.
        /// </summary>
        private CellStyle cellStyleDataTypeWord;

        /// <summary>
        /// Its map also drops Word and Word_Unsigned and keeps DWord, DWord_Unsigned, the two float
        /// types, String, Binary and Time.
        /// </summary>
        private CellStyle cellStyleDataTypeDWord;

        /// <summary>
        /// Its map holds only Word_Unsigned; cellStyleDataTypeDegitDInt likewise holds only
        /// DWord_Unsigned.
        /// </summary>
        private CellStyle cellStyleDataTypeDegitInt;

        private CellStyle cellStyleDataTypeDegitDInt;

        /// <summary>
        /// Light gray background, but with the full map including Zero, so a cell with this style
        /// still shows its type's text.
        /// </summary>
        private CellStyle cellStyleDisabledDataType;

        private bool isGridLocked;

        /// <summary>
        /// Full map including Zero (shown as blank); the constructor puts it on column 4 of every
        /// data row.
        /// </summary>
        private CellStyle cellStyleDataType;

        /// <summary>
        /// Column of the first failing cell; CheckRequired and CheckConsistency write it, and
        /// CheckConsistency then moves the grid cursor there together with iFirstErrorRow.
        /// </summary>
        private int iFirstErrorCol;

        private int iFirstErrorRow;

        private bool isCutSetting;

        private int iValidatingRow;

        private int iValidatingCol;

        private int isettingSize;

        private bool isSizeEmptyFlg;

        private bool bSizeErrFlg;

        private bool SelectedRowsFlg;

        /// <summary>
        /// 1024 slots, each set to 0 by the constructor; the four string arrays below get
        /// string.Empty in every slot.
        /// </summary>
        private int[] motionUnitBkArray = new int[1024];

        private string[] positionDisplayLabelBkArray = new string[1024];

        private string[] velocityDisplayLabelBkArray = new string[1024];

        private string[] positionDisplayBkArray = new string[1024];

        private string[] velocityDisplayBkArray = new string[1024];

        /// <summary>
        /// Editor of the label column (column 1), limited to 256 characters.
        /// </summary>
        private CustomLabelLevelMidTextBox textEditCtrl;

        //----↓入力アシスト対応_20200110↓----

        //AutoCompleteで使用する
        private IAutoCompleteController m_autoCompleteIF = null;

        #region ローカルラベル対応

        //AutoCompleteの機能切り替えを行う
        private bool flg_AutoComplete                           = false;

        #endregion

        #region 入力アシスト

        //InputAssistで使用する
        private InputAssistForm m_inputAssistForm = null;

        #endregion

        //----↑入力アシスト対応_20200110↑----

        private IContainer components;

        private ToolStripSeparator toolStripSeparator2;

        private Label lblLoggingDataTitle;

        private ToolStripMenuItem contextMenuDelete;

        private ToolStripMenuItem contextMenuUpSetting;

        private ToolStripMenuItem contextMenuInsertClipboardData;

        private ToolStripMenuItem contextMenuDownSetting;

        private ToolStripMenuItem contextMenuBatchInsertSetting;

        private ToolStripMenuItem contextMenuCopyInsertSetting;

        private ContextMenuStrip contextMenuStrip;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem contextMenuCutSetting;

        private ToolStripMenuItem contextMenuCopySetting;

        private ToolStripMenuItem contextMenuPasteSetting;

        private ToolStripMenuItem contextMenuPasteClipboardData;

        private ToolStripSeparator toolStripSeparator;

        /// <summary>
        /// Rows 0 and 1 form a two-level header; data rows start at START_ROW_INDEX, which the
        /// checks use to turn a setting index into a grid row.
        /// </summary>
        private CustomFlexGrid grdLoggingData;

        private Label labelDescription;

        private Label lblTargetProgram;

        private TextBox txtTargetProgram;

        private Button btnInputAssistant;

        #endregion

        #region ネイティブメソッド

        /// <summary>
        /// Win32 call that turns a point in a window's client coordinates into screen coordinates,
        /// writing the result back into the ref point.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ClientToScreen")]
        private static extern short ClientToScreen(IntPtr hWnd, ref Point point);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingDataControl_M2GCPU()
        {
            // Must come first: it creates grdLoggingData, the buttons and the labels that every
            // later line uses.
            this.InitializeComponent();

            this.grdLoggingData.ItemName = Resources.LoggingDataControlGrdLoggingDataItemName;
            this.grdLoggingData.ImeMode = ImeMode.NoControl;

            #region グリッドセル結合

            // Columns 0 and 1 each span both header rows; columns 2 and 3 share one heading in row
            // 0 only, so row 1 can hold their own captions.
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 0, 1, 0));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 1, 1, 1));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 2, 0, 3));

            // Start and end captions under the shared heading of columns 2 and 3.
            this.grdLoggingData[1, 2] = Resources.LoggingDataGridDeviceStartText;
            this.grdLoggingData[1, 3] = Resources.LoggingDataGridDeviceEndText;

            // Columns 4, 5 and 6 each span both header rows, and columns 7 and 8 are merged into
            // one block over both rows.
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 4, 1, 4));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 5, 1, 5));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 6, 1, 6));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, 7, 1, 8));

            #endregion

            #region 編集コントロールの設定

            //ラベル文字列
            this.textEditCtrl = new CustomLabelLevelMidTextBox();
            // The limit 256 is the same value as DataDefine.LABEL_MAX_LEN.
            this.textEditCtrl.MaxLength = 256;
            this.textEditCtrl.ItemName = Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;
            this.textEditCtrl.Font = this.grdLoggingData.Font;
            // Column 1 is the label column; CheckConsistency reads it as the label and moves the
            // cursor here when a label is invalid.
            this.grdLoggingData.Cols[1].Editor = this.textEditCtrl;

            //デバイス変数文字列
            var deviceString = new CustomDeviceDataLevelMidTextBox();
            // Device column editor: local devices are accepted and input is capped at 94
            // characters.
            deviceString.IsAllowLocalDevice = true;
            deviceString.MaxLength = 94;
            deviceString.ItemName = Resources.LoggingDataControlGrdLoggingDataDeviceEditorItemName;
            deviceString.Font = this.grdLoggingData.Font;
            this.grdLoggingData.Cols[2].Editor = deviceString;

            //サイズ
            var sizeEditor = new CustomIntegerTextBox();
            // Size column 5 takes whole numbers from 1 to 256; three characters are enough for
            // 256, and IsRequired rejects a blank cell.
            sizeEditor.Min = 1;
            sizeEditor.Max = 256;
            sizeEditor.MaxLength = 3;
            sizeEditor.IsRequired = true;
            sizeEditor.ItemName = Resources.LoggingDataControlGrdLoggingDataSizeEditorItemName;
            sizeEditor.StrNumberCheckErrMsg = Resources.DataDeviceSizeError;
            sizeEditor.Font = this.grdLoggingData.Font;
            this.grdLoggingData.Cols[5].Editor = sizeEditor;

            #endregion

            #region セルスタイルの設定

            // Keys are DataType values cast to sbyte and the style's DataType is sbyte, so a
            // column 4 cell stores the sbyte key and displays the mapped text.
            this.cellStyleDataType = this.grdLoggingData.Styles.Add("DataType");
            SortedList<sbyte, string> dataTypeMap = new SortedList<sbyte, string>();
            // Zero maps to empty text so an unset type shows blank; CheckConsistency treats Zero
            // or null in column 4 as a missing type.
            dataTypeMap.Add((sbyte)DataType.Zero, "");
            dataTypeMap.Add((sbyte)DataType.Bit, Resources.DataTypeBitText);
            dataTypeMap.Add((sbyte)DataType.Word, Resources.DataTypeIntText);
            dataTypeMap.Add((sbyte)DataType.DWord, Resources.DataTypeDIntText);
            dataTypeMap.Add((sbyte)DataType.Word_Unsigned, Resources.DataTypeWordText);
            dataTypeMap.Add((sbyte)DataType.DWord_Unsigned, Resources.DataTypeDWordText);
            dataTypeMap.Add((sbyte)DataType.Float_Single, Resources.DataTypeRealText);
            dataTypeMap.Add((sbyte)DataType.Float_Double, Resources.DataTypeDRealText);
            dataTypeMap.Add((sbyte)DataType.String, Resources.DataTypeStringText);
            dataTypeMap.Add((sbyte)DataType.Binary, Resources.DataTypeBinaryText);
            dataTypeMap.Add((sbyte)DataType.Time, Resources.DataTypeTimeText);
            this.cellStyleDataType.DataType = typeof(sbyte);
            this.cellStyleDataType.DataMap = dataTypeMap;

            // Same sbyte-keyed scheme, with Bit as the only entry.
            this.cellStyleDataTypeBit = this.grdLoggingData.Styles.Add("DataTypeBit");
            SortedList<sbyte, string> dataTypeBitMap = new SortedList<sbyte, string>();
            dataTypeBitMap.Add((sbyte)DataType.Bit, Resources.DataTypeBitText);
            this.cellStyleDataTypeBit.DataType = typeof(sbyte);
            this.cellStyleDataTypeBit.DataMap = dataTypeBitMap;

            // Word-width choices: every type but Zero and Bit.
            this.cellStyleDataTypeWord = this.grdLoggingData.Styles.Add("DataTypeWord");
            SortedList<sbyte, string> dataTypeWordMap = new SortedList<sbyte, string>();
            dataTypeWordMap.Add((sbyte)DataType.Word, Resources.DataTypeIntText);
            dataTypeWordMap.Add((sbyte)DataType.DWord, Resources.DataTypeDIntText);
            dataTypeWordMap.Add((sbyte)DataType.Word_Unsigned, Resources.DataTypeWordText);
            dataTypeWordMap.Add((sbyte)DataType.DWord_Unsigned, Resources.DataTypeDWordText);
            dataTypeWordMap.Add((sbyte)DataType.Float_Single, Resources.DataTypeRealText);
            dataTypeWordMap.Add((sbyte)DataType.Float_Double, Resources.DataTypeDRealText);
            dataTypeWordMap.Add((sbyte)DataType.String, Resources.DataTypeStringText);
            dataTypeWordMap.Add((sbyte)DataType.Binary, Resources.DataTypeBinaryText);
            dataTypeWordMap.Add((sbyte)DataType.Time, Resources.DataTypeTimeText);
            this.cellStyleDataTypeWord.DataType = typeof(sbyte);
            this.cellStyleDataTypeWord.DataMap = dataTypeWordMap;

            // DWord-width choices: the Word map without Word and Word_Unsigned.
            this.cellStyleDataTypeDWord = this.grdLoggingData.Styles.Add("DataTypeDWord");
            SortedList<sbyte, string> dataTypeDWordMap = new SortedList<sbyte, string>();
            dataTypeDWordMap.Add((sbyte)DataType.DWord, Resources.DataTypeDIntText);
            dataTypeDWordMap.Add((sbyte)DataType.DWord_Unsigned, Resources.DataTypeDWordText);
            dataTypeDWordMap.Add((sbyte)DataType.Float_Single, Resources.DataTypeRealText);
            dataTypeDWordMap.Add((sbyte)DataType.Float_Double, Resources.DataTypeDRealText);
            dataTypeDWordMap.Add((sbyte)DataType.String, Resources.DataTypeStringText);
            dataTypeDWordMap.Add((sbyte)DataType.Binary, Resources.DataTypeBinaryText);
            dataTypeDWordMap.Add((sbyte)DataType.Time, Resources.DataTypeTimeText);
            this.cellStyleDataTypeDWord.DataType = typeof(sbyte);
            this.cellStyleDataTypeDWord.DataMap = dataTypeDWordMap;

            // Single-entry map: only Word_Unsigned can be chosen.
            this.cellStyleDataTypeDegitInt = this.grdLoggingData.Styles.Add("DataTypeDegitInt");
            SortedList<sbyte, string> dataTypeDegitIntMap = new SortedList<sbyte, string>();
            dataTypeDegitIntMap.Add((sbyte)DataType.Word_Unsigned, Resources.DataTypeWordText);
            this.cellStyleDataTypeDegitInt.DataType = typeof(sbyte);
            this.cellStyleDataTypeDegitInt.DataMap = dataTypeDegitIntMap;

            // Single-entry map: only DWord_Unsigned can be chosen.
            this.cellStyleDataTypeDegitDInt = this.grdLoggingData.Styles.Add("DataTypeDegitDInt");
            SortedList<sbyte, string> dataTypeDegitDIntMap = new SortedList<sbyte, string>();
            dataTypeDegitDIntMap.Add((sbyte)DataType.DWord_Unsigned, Resources.DataTypeDWordText);
            this.cellStyleDataTypeDegitDInt.DataType = typeof(sbyte);
            this.cellStyleDataTypeDegitDInt.DataMap = dataTypeDegitDIntMap;

            // Gray style whose map matches cellStyleDataType, so a cell keeps its text while it is
            // shown as unavailable.
            this.cellStyleDisabledDataType = this.grdLoggingData.Styles.Add("DataTypeDisabled");
            this.cellStyleDisabledDataType.BackColor = Color.LightGray;
            SortedList<sbyte, string> txtDataTypeMap = new SortedList<sbyte, string>();
            txtDataTypeMap.Add((sbyte)DataType.Zero, "");
            txtDataTypeMap.Add((sbyte)DataType.Bit, Resources.DataTypeBitText);
            txtDataTypeMap.Add((sbyte)DataType.Word, Resources.DataTypeIntText);
            txtDataTypeMap.Add((sbyte)DataType.DWord, Resources.DataTypeDIntText);
            txtDataTypeMap.Add((sbyte)DataType.Word_Unsigned, Resources.DataTypeWordText);
            txtDataTypeMap.Add((sbyte)DataType.DWord_Unsigned, Resources.DataTypeDWordText);
            txtDataTypeMap.Add((sbyte)DataType.Float_Single, Resources.DataTypeRealText);
            txtDataTypeMap.Add((sbyte)DataType.Float_Double, Resources.DataTypeDRealText);
            txtDataTypeMap.Add((sbyte)DataType.String, Resources.DataTypeStringText);
            txtDataTypeMap.Add((sbyte)DataType.Binary, Resources.DataTypeBinaryText);
            txtDataTypeMap.Add((sbyte)DataType.Time, Resources.DataTypeTimeText);
            this.cellStyleDisabledDataType.DataType = typeof(sbyte);
            this.cellStyleDisabledDataType.DataMap = txtDataTypeMap;

            //行スタイルの設定
            //データ
            for (int i = START_ROW_INDEX; i < grdLoggingData.Rows.Count; i++)
            {
                // Covers only the rows the grid has at this point, starting at the first data row.
                this.grdLoggingData.SetCellStyle(i, 4, cellStyleDataType);
            }
            #endregion

            #region 変数初期化

            // Default fill of the per-row arrays: each of the 1024 slots gets INVALID, Word, 0 or
            // string.Empty by array.
            for (int i = 0; i < this.deviceTypeBkArray.Length; i++)
            {
                this.deviceTypeBkArray[i] = DeviceType.INVALID;
            }

            for (int i = 0; i < this.wordDataTypeBkArray.Length; i++)
            {
                this.wordDataTypeBkArray[i] = DataType.Word;
            }

            for (int i = 0; i < this.dataTypeBkArray.Length; i++)
            {
                this.dataTypeBkArray[i] = DataType.Word;
            }

            for (int i = 0; i < this.deviceStartBkArray.Length; i++)
            {
                this.deviceStartBkArray[i] = string.Empty;
            }

            for (int i = 0; i < this.motionUnitBkArray.Length; i++)
            {
                this.motionUnitBkArray[i] = 0;
            }

            for (int i = 0; i < this.positionDisplayLabelBkArray.Length; i++)
            {
                this.positionDisplayLabelBkArray[i] = string.Empty;
            }

            for (int i = 0; i < this.velocityDisplayLabelBkArray.Length; i++)
            {
                this.velocityDisplayLabelBkArray[i] = string.Empty;
            }

            for (int i = 0; i < this.positionDisplayBkArray.Length; i++)
            {
                this.positionDisplayBkArray[i] = string.Empty;
            }

            for (int i = 0; i < this.velocityDisplayBkArray.Length; i++)
            {
                this.velocityDisplayBkArray[i] = string.Empty;
            }

            #endregion

            //----↓入力アシスト対応_20200110↓----

            //GXWorks3プロジェクトに未接続の場合は入力アシストボタン非アクティブ
            if (false == DataManager.GetInstance().GXW3ProjectConnected)
            {
                // Decided once, here; the button stays disabled for this control whenever
                // DataManager reports no project connection at construction time.
                this.btnInputAssistant.Enabled = false;
            }

            //----↑入力アシスト対応_20200110↑----

            //行の色を1行毎に変える
            for (int i = START_ROW_INDEX; i < this.grdLoggingData.Rows.Count; i++)
            {
                // Even rows get CustomStyle2 and odd rows CustomStyle1; with START_ROW_INDEX 2,
                // row 2 gets CustomStyle2, row 3 CustomStyle1, row 4 CustomStyle2 again.
                if (i % 2 == 0)
                {
                    this.grdLoggingData.Rows[i].Style = this.grdLoggingData.Styles["CustomStyle2"];
                }
                else
                {
                    this.grdLoggingData.Rows[i].Style = this.grdLoggingData.Styles["CustomStyle1"];
                }
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 画面遷移の処理を行います。画面制御入る際に呼ばれます。
        /// 現在のデータを画面上に表示する処理を行います。
        /// </summary>
        public override void EnterPage()
        {
            // The base page logic runs before anything is read from DataManager.
            base.EnterPage();

            DataManager dataMgr = DataManager.GetInstance();
            // Opens a change on the shared DataManager; LeavePage calls Commit only after its
            // checks pass.
            dataMgr.StartChange();
            // The setting is picked by _settingControl.SettingIndex; CheckRequired and
            // CheckConsistency read the same entry.
            LoggingSettingData loggData = dataMgr.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];

            //共通指定データの設定
            this.txtTargetProgram.Text = loggData.StrTargetProgram;

            //グリッドに設定オブジェクトの内容を表示する。
            this.ConvDeviceStart();

            // Order matters: ConvDeviceStart runs before the grid is redrawn, and _isChanged is
            // cleared last so the filling done here leaves the page marked unchanged.
            RedrawGrid();
            RedrawControls(null);
            this._isChanged = false;

            //文字列入力補完機能のプロジェクト情報の更新
            //グリッドに設定表示した後に実行すること
            this.InitializeAutoComplete();

            // On failure CheckConsistency has already moved the cursor to the bad cell and shown
            // its message, so only focus is set; the page stays entered either way.
            if (this.CheckConsistency() == false)
            {
                //エラー箇所を表示して戻る
                this.grdLoggingData.Focus();
                return;
            }
        }

        /// <summary>
        /// 画面遷移の処理を行います。画面制御から抜ける際に呼ばれます。
        /// 必須チェック、グリッドの内容を設定オブジェクトへ設定を行います。
        /// グリッドの内容を設定オブジェクトへ設定後、設定オブジェクトに入力した変換処理も行います。
        /// 必要に応じて不要なデータ(ブランクデータ)を削除しています。
        /// </summary>
        /// <param name="isCanceled">ページが離れるのをキャンセルするかどうか</param>
        /// <param name="isRequiredCheck">必須チェックを行うかどうか</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            //編集中のセルをキャンセル
            if(this.grdLoggingData.Editor == null)
            {
                //エディタが開いていない時だけ(入力途中が失われることがないため)
                _bleavePage = true;
            }
            // The base runs after _bleavePage is set, which happens only when no cell editor is
            // open; if the base cancels, nothing below runs.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            if (isCanceled == true)
            {
                return;
            }

            //必須チェック
            AppCheckResult retIsRequired = this.CheckRequired();
            // CheckRequired always runs, but its result blocks leaving only when isRequiredCheck
            // is true; iFirstErrorCol and iFirstErrorRow are set by it, yet only the grid gets
            // focus here.
            if ((isRequiredCheck == true) &&
                (retIsRequired.IsError == true))
            {
                //エラー箇所を表示して戻る
                this.grdLoggingData.Focus();

                // The message box is tagged with this page's CLASS_CODE.
                retIsRequired.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }

            //整合性チェック
            if (this.CheckConsistency() == false)
            {
                //エラー箇所を表示して戻る
                this.grdLoggingData.Focus();
                // CheckConsistency has already shown its message and placed the cursor, so this
                // path only cancels.
                isCanceled = true;
                return;
            }

            //----↓入力アシスト対応_20200110↓----

            //AutoComplete閉じる
            if (null != this.m_autoCompleteIF)
            {
                // The helpers are closed only after both checks pass; if a check fails they stay
                // open. Each reference is cleared after closing so a later CancelPage or LeavePage
                // skips it.
                this.m_autoCompleteIF.CloseAutoComplete();
                this.m_autoCompleteIF = null;
            }

            //インプットアシスト閉じる
            if (null != this.m_inputAssistForm)
            {
                // After this, the change opened in EnterPage is committed to DataManager.
                this.m_inputAssistForm.CloseInputAssist();
                this.m_inputAssistForm = null;
            }

            //----↑入力アシスト対応_20200110↑----

            DataManager.GetInstance().Commit();
        }

        /// <summary>
        /// データ管理オブジェクトをキャンセルする際に行う処理です。
        /// </summary>
        public override void CancelPage()
        {
            // Closes the same helpers as LeavePage, with the same null checks, but calls no
            // Commit.
            base.CancelPage();

            //----↓入力アシスト対応_20200110↓----

            //AutoComplete閉じる
            if (null != this.m_autoCompleteIF)
            {
                this.m_autoCompleteIF.CloseAutoComplete();
                this.m_autoCompleteIF = null;
            }

            //インプットアシスト閉じる
            if (null != this.m_inputAssistForm)
            {
                this.m_inputAssistForm.CloseInputAssist();
                this.m_inputAssistForm = null;
            }

            //----↑入力アシスト対応_20200110↑----
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private AppCheckResult CheckRequired()
        {
            // An empty list yields a result with no error; that is what comes back when the grid
            // is disabled or the setting is null.
            List<AppError> errList = new List<AppError>();

            if( this.grdLoggingData.Enabled==true)
            {
                LoggingSettingData lggData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
                if (lggData == null)
                {
                    return new AppCheckResult(errList);
                }

                // One entry per data row, -1 marking a blank row; only the number of non-blank
                // entries counts. Example: {3, -1, -1} gives a count of 1 and passes, while all -1
                // gives one error.
                int[] iIndexArray = lggData.IDeviceDataIndexArray;

                int nonBlankCount = 0;
                bool isSetFocus = true;
                for (int i = 0; i < iIndexArray.Length; i++)
                {
                    int gridRowIndex = i + this.grdLoggingData.Rows.Fixed;

                    if (iIndexArray[i] != -1)
                    {
                        nonBlankCount++;
                    }
                }

                if (nonBlankCount == 0)
                {
                    // The error points at column 1 of the first data row, since no single row is
                    // at fault.
                    errList.Add(new CtrlError(GuiIconIdType.Hand, (ushort)LoggingDataControl_M2GCPU.CLASS_CODE, 0, Resources.LoggingControlErrMsgDataTab));
                    if (isSetFocus)
                    {
                        this.iFirstErrorCol = 1;
                        this.iFirstErrorRow = this.grdLoggingData.Rows.Fixed;
                        isSetFocus = false;
                    }
                }
            }
            return new AppCheckResult(errList);
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <returns>成功の可否</returns>
        private bool CheckConsistency()
        {
            // A missing setting counts as consistent, so leaving the page is not blocked.
            LoggingSettingData lggData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (lggData == null)
            {
                return true;
            }

            //----↓入力アシスト対応_20200110↓----

            //AutoComplete
            if (DataManager.GetInstance().GXW3ProjectConnected)
            {
                // The label check runs only when a project is connected.
                List<int> refInvalidRow = new List<int>();

                // The first invalid row number is treated as 1-based: a value of 3 puts the cursor
                // on grid row START_ROW_INDEX + 2 = 4. The method returns false here even when the
                // list is empty, and shows no message of its own.
                if (false == this.CheckAllLabel(out refInvalidRow))
                {
                    if (0 < refInvalidRow.Count)
                    {
                        this.grdLoggingData.Focus();
                        this.grdLoggingData.Col = 1;
                        this.grdLoggingData.Row = START_ROW_INDEX + (refInvalidRow[0] - 1);
                        this.grdLoggingData.TopRow = this.grdLoggingData.Row;
                    }
                    return false;
                }
            }

            //----↑入力アシスト対応_20200110↑----

            //グリッド内容のチェック
            List<AppError> errList = new List<AppError>();

            //グリッドの検査
            int[] iIndexArray = lggData.IDeviceDataIndexArray;
            // The grid checks run only while the grid is enabled; a row whose entry is -1 is
            // skipped.
            if (this.grdLoggingData.Enabled == true)
            {
                int nonBlankCount = 0;
                bool isSetFocus = true;
                for (int i = 0; i < iIndexArray.Length; i++)
                {
                    int gridRowIndex = i + this.grdLoggingData.Rows.Fixed;

                    if (iIndexArray[i] != -1)
                    {
                        nonBlankCount++;
                        // A row passes this test when either the label (column 1) or the device
                        // (column 2) has text; only both blank is an error.
                        if ((string.IsNullOrEmpty((string)(this.grdLoggingData[gridRowIndex, 1])) == true) &&
                            (string.IsNullOrEmpty((string)(this.grdLoggingData[gridRowIndex, 2])) == true))
                        {
                            errList.Add(new DataNullEmptyError(CLASS_CODE, 0, grdLoggingData.ItemName));
                            if (isSetFocus)
                            {
                                this.iFirstErrorCol = 2;
                                this.iFirstErrorRow = gridRowIndex;
                                isSetFocus = false;
                            }
                        }

                        // The null test comes first so the cast below never meets a null cell; a
                        // stored Zero also counts as no type.
                        if ((this.grdLoggingData[gridRowIndex, 4] == null) ||
                            ((DataType)(this.grdLoggingData[gridRowIndex, 4]) == DataType.Zero))
                        {
                            errList.Add(new DataNullEmptyError(CLASS_CODE, 0, grdLoggingData.ItemName));
                            if (isSetFocus)
                            {
                                this.iFirstErrorCol = 4;
                                this.iFirstErrorRow = gridRowIndex;
                                isSetFocus = false;
                            }
                        }
                    }
                }
            }

            // Any error from the first pass moves the cursor to the first failing cell, scrolls it
            // to the top, shows the message and stops before the device range check.
            AppCheckResult checkResultStart = new AppCheckResult(errList);
            if (checkResultStart.IsError == true)
            {
                this.grdLoggingData.Focus();
                this.grdLoggingData.Col = iFirstErrorCol;
                this.grdLoggingData.Row = iFirstErrorRow;
                this.grdLoggingData.TopRow = this.grdLoggingData.Row;
                checkResultStart.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            // Reaching here means errList is still empty, so the second pass reports only device
            // range errors.
            bool isSetFocus2 = false;
            for (int i = 0; i < iIndexArray.Length; i++)
            {
                // The entry is an index into DeviceDataArray, not a grid row, so row order and
                // storage order can differ.
                int iSetIndex = iIndexArray[i];
                if (iSetIndex != -1)
                {
                    DeviceData devData = lggData.DeviceDataArray[iSetIndex];
                    if (devData != null)
                    {
                        string strEndDevice;
                        // Derives the end device from the start device, data type and size; an
                        // error means the range cannot be formed from these values.
                        AppCheckResult checkResultEnd = DataManager.CheckDeviceEnd(
                            devData.StrDeviceStart, devData.DataType, devData.ISize, out strEndDevice);
                        if (checkResultEnd.IsError == true)
                        {
                            // The title names the 1-based row with three digits: i = 4 gives the
                            // grid item name followed by [005], then the first error's title.
                            string errTitle = string.Format("{0}[{1:d3}]", grdLoggingData.ItemName, (i + 1)) + checkResultEnd.ErrorList[0].ErrorTitle;
                            errList.Add(new CtrlError(GuiIconIdType.Hand, CLASS_CODE, 0, errTitle));
                            if (!isSetFocus2)
                            {
                                isSetFocus2 = true;
                                // Only the first failing row is selected, on its device column 2,
                                // and scrolled to the top; later errors only add messages.
                                this.grdLoggingData.Select(i + START_ROW_INDEX, 2);
                                this.grdLoggingData.TopRow = i + START_ROW_INDEX;
                            }
                        }
                    }
                }
            }

            AppCheckResult checkResultEnd2 = new AppCheckResult(errList);
            if (checkResultEnd2.IsError == true)
            {
                //エラー箇所を表示して戻る
                checkResultEnd2.ShowMessageBox(CLASS_CODE, 0);
                // All range errors are shown in one message box before the page refuses to
                // continue.
                return false;
            }

            return true;
        }

        #endregion

    }
}
