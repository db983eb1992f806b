/*
 * Shows and edits the device-data list of one logging setting in a FlexGrid of 130 rows: 2 fixed
 * header rows and 128 data rows. Each data row maps through the setting's IDeviceDataIndexArray to
 * a slot in DeviceDataArray, and -1 marks an empty row. CellChanged writes user edits into the
 * shared DataManager setting data, and RedrawGrid and RedrawDeviceRow rebuild the cells from that
 * data. ValidateEdit, SelChange, AfterEdit and the button handlers share fields such as
 * iValidatingRow, isettingSize, isSizeEmptyFlg, bSizeErrFlg and _bleavePage, which together keep
 * focus on an invalid cell. The menu handlers copy, cut, paste, insert, delete and move rows,
 * restoring backup arrays when a step fails. EnterPage opens a DataManager change, and LeavePage
 * commits it only after the required and consistency checks pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    /// <summary>
    /// ロギング設定データ内容表示準備用のクラスです。
    /// </summary>
    public class LoggingDataControl_LHCPU : PageControl
    {
        //画面コード
        private const ushort CLASS_CODE = 0x505;
        #region メンバ

        /// <summary>
        /// グリッドの列インデックスです。
        /// </summary>
        private enum grdLoggingColIndex
        {
            /// <summary>
            /// Each enum value equals its grid column index, and the code indexes columns with
            /// casts such as (int)grdLoggingColIndex.Size. The order must therefore match the
            /// column layout made in the designer and the constructor. Number is column 0 and holds
            /// the 1-based row label.
            /// </summary>
            Number,
            /// <summary>
            /// Column 1 holds the start-device text. The constructor assigns the
            /// CustomDeviceDataLevelMidTextBox editor to it.
            /// </summary>
            DeviceStart,
            /// <summary>
            /// Column 2 is display-only. RedrawDeviceRow fills it from DataManager.GetDeviceEnd. It
            /// shows "-" instead when the row's data-type cell uses one of the two fixed-digit
            /// styles.
            /// </summary>
            DeviceEnd,
            /// <summary>
            /// Column 3 holds an sbyte-keyed DataType value, shown as text through the DataMap of
            /// whichever CellStyle SetCellStyleDataType assigned to the row.
            /// </summary>
            DataType,
            /// <summary>
            /// Column 4 holds the point count. Its editor accepts 1..256. RedrawDeviceRow enables
            /// it only for String and Byte rows and blanks it for every other data type.
            /// </summary>
            Size,
            /// <summary>
            /// Column 5 shows the text built by DataManager.GetOutputTypeData2. It is changed only
            /// through the output-type dialog opened from the button column.
            /// </summary>
            OutputType,
            /// <summary>
            /// Column 6 shares the column-5 header in the merged range. DispGridBtn draws the
            /// button image in it, and a click here opens OutputTypeNumberForm_RCPU for numeric
            /// data types.
            /// </summary>
            ButtonOutputType
        }

        /// <summary>
        /// グリッドの変更禁止を管理するフラグです。
        /// </summary>
        private bool isGridLocked = false;

        /// <summary>
        /// 表示データ形式が「初期化」のセル表示方法を示します。
        /// </summary>
        private CellStyle cellStyleDataTypeInit;

        /// <summary>
        /// 表示データ形式が「ビット」のセル表示方法を示します。
        /// </summary>
        private CellStyle cellStyleDataTypeBit;

        /// <summary>
        /// 表示データ形式が「WORD」のセル表示方法を示します。
        /// </summary>
        private CellStyle cellStyleDataTypeWord;

        /// <summary>
        /// 表示データ形式が「DWORD」のセル表示方法を示します。
        /// </summary>
        private CellStyle cellStyleDataTypeDWord;

        /// <summary>
        /// "セル内容変更時に表示方法を変更する為に、直前の値として次のパターン以外は使って部分的には書かない"
        /// ・デバイスタイプ
        /// </summary>
        private DeviceType[] deviceTypeBkArray = new DeviceType[128];
        /// <summary>
        /// ・WORD型データ形式（※1）
        /// </summary>
        private DataType[] wordDataTypeBkArray = new DataType[128];
        /// <summary>
        /// ・表示データ形式
        /// </summary>
        private DataType[] dataTypeBkArray = new DataType[128];
        /// <summary>
        /// ・デバイス（※1）
        /// </summary>
        private string[] deviceStartBkArray = new string[128];

        /// <summary>
        /// 表示データ形式が「WORD」固定のセル表示方法を示します。
        /// </summary>
        private CellStyle cellStyleDataTypeDegitInt;

        /// <summary>
        /// 表示データ形式が「DWORD」固定のセル表示方法を示します。
        /// </summary>
        private CellStyle cellStyleDataTypeDegitDInt;

        /// <summary>
        /// Grid column of the first error found by CheckRequired or CheckConsistency.
        /// CheckConsistency moves the cursor here before showing its message box.
        /// </summary>
        private int iFirstErrorCol = 0;
        /// <summary>
        /// Grid row of that first error. It is a grid row index (data row plus Rows.Fixed), not a
        /// data index.
        /// </summary>
        private int iFirstErrorRow = 0;
        /// <summary>
        /// When true, the paste and insert methods first clear the rows listed in the copy info's
        /// RowList. IsMenuCutInsertSettingEnabled offers cut-insert instead of copy-insert.
        /// MenuCopySetting and a finished cut paste reset it to false.
        /// </summary>
        private bool _isCutSetting;
        /// <summary>
        /// Computed by RedrawButtons. It is true when at least one row is selected and every
        /// selected row lies inside the data rows. It gates the delete menu, the Delete key and the
        /// context-menu delete.
        /// </summary>
        private bool isDelete = true;

        /// <summary>
        /// 開始アドレス列編集中に、未入力から入力値に変更された場合の行番号を格納します。
        /// </summary>
        private int iValidatingRow = 0;
        /// <summary>
        /// データ点数列編集中に、未入力から入力値に変更された場合の列番号を格納します。
        /// </summary>
        private int iValidatingCol = 0;
        /// <summary>
        /// データ点数列の初期値を格納します。
        /// </summary>
        private int isettingSize = 0;
        /// <summary>
        /// データ点数列が入力不可といった条件で、未入力から入力値に変更された場合値を格納します。
        /// </summary>
        private bool isSizeEmptyFlg = false;
        /// <summary>
        /// データ点数列が256以内を確認し、エラー時不可を判断のフラグです。
        /// </summary>
        private bool bSizeErrFlg = false;
        /// <summary>
        /// 選択行変更（データ貼り付け等）時にOnValidating処理を動かさないのを判断するフラグです
        /// </summary>
        private bool SelectedRowsFlg = false;

        /// <summary>
        /// マウスカーソルの退避先です。
        /// </summary>
        private Cursor cursorBk = Cursors.Default;
        
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public LoggingDataControl_LHCPU()
        {
            // The designer code must run first. It creates the grid with its 130 rows and 2 fixed
            // rows, which the merges, style loops and row indexes below rely on.
            InitializeComponent();

            //名前を設定
            grdLoggingData.ItemName = Resources.LoggingDataControlGrdLoggingDataItemName;

            //データ結合
            grdLoggingData.MergedRanges.Add(grdLoggingData.GetCellRange(0, 0, 1, 0));
            // GetCellRange takes (row1, col1, row2, col2). Column 0 spans both header rows.
            // Columns 1 and 2 share one top header and get their own captions in row 1. Columns 3
            // and 4 each span both rows. Columns 5 and 6 (output type and its button) form one
            // two-row block.
            grdLoggingData.MergedRanges.Add(grdLoggingData.GetCellRange(0, 1, 0, 2));
            // Row 1 is the second fixed row, so these captions sit under the shared start/end
            // header made on the line above.
            grdLoggingData[1, 1] = Resources.LoggingDataGridDeviceStartText;
            grdLoggingData[1, 2] = Resources.LoggingDataGridDeviceEndText;
            grdLoggingData.MergedRanges.Add(grdLoggingData.GetCellRange(0, 3, 1, 3));
            grdLoggingData.MergedRanges.Add(grdLoggingData.GetCellRange(0, 4, 1, 4));
            // Merging the button column into the output-type header makes the two columns read as
            // one heading in the header rows.
            grdLoggingData.MergedRanges.Add(grdLoggingData.GetCellRange(0, 5, 1, 6));

            // デバイス
            CustomDeviceDataLevelMidTextBox deviceEditor = new CustomDeviceDataLevelMidTextBox();
            // Local devices are allowed here, and input is capped at 94 characters. The same
            // 94-character cap is repeated in both clipboard-paste validations and in
            // CheckDeviceData, so change all of them together.
            deviceEditor.IsAllowLocalDevice = true;
            deviceEditor.MaxLength = 94;
            deviceEditor.ItemName = Resources.LoggingDataControlGrdLoggingDataDeviceEditorItemName;
            deviceEditor.Font = grdLoggingData.Font;
            // Cols[1] is the DeviceStart column, so this editor is used only for start-device
            // cells.
            grdLoggingData.Cols[1].Editor = deviceEditor;

            // データ点数
            CustomIntegerTextBox sizeEditor = new CustomIntegerTextBox();
            // The size editor accepts 1..256 and at most 3 digits, and it requires a value. The
            // 256 bound also appears in SelChange, AfterEdit and CheckSize.
            sizeEditor.Min = 1;
            sizeEditor.Max = 256;
            sizeEditor.MaxLength = 3;
            sizeEditor.IsRequired = true;
            sizeEditor.ItemName = Resources.LoggingDataControlGrdLoggingDataSizeEditorItemName;
            sizeEditor.StrNumberCheckErrMsg = Resources.DataDeviceSizeError;
            sizeEditor.Font = grdLoggingData.Font;
            // Cols[4] is the Size column. KeyPressEdit also limits this column to digits and
            // backspace.
            grdLoggingData.Cols[4].Editor = sizeEditor;

            // 表示データ形式（選択時は記号）
            cellStyleDataTypeInit = grdLoggingData.Styles.Add("DataTypeInit");

            // The "Init" map holds Unspecified (shown as empty text) plus ten data types. An
            // untouched row therefore shows a blank cell, and ValidateEdit uses this map to turn
            // combo text back into a DataType. SortedList keeps the keys in the order of their
            // numeric values.
            SortedList<sbyte, string> styleListTypeInit = new SortedList<sbyte, string>();
            // データ形式が初期化の時の表示文字列を設定する
            styleListTypeInit.Add((sbyte)DataType.Unspecified, "");
            styleListTypeInit.Add((sbyte)DataType.Bit, Resources.DataTypeBitText);
            styleListTypeInit.Add((sbyte)DataType.SignedBin16, Resources.DataTypeIntText);
            styleListTypeInit.Add((sbyte)DataType.SignedBin32, Resources.DataTypeDIntText);
            styleListTypeInit.Add((sbyte)DataType.UnsignedBin16, Resources.DataTypeWordText);
            styleListTypeInit.Add((sbyte)DataType.UnsignedBin32, Resources.DataTypeDWordText);
            styleListTypeInit.Add((sbyte)DataType.Single, Resources.DataTypeRealText);
            styleListTypeInit.Add((sbyte)DataType.Double, Resources.DataTypeDRealText);
            styleListTypeInit.Add((sbyte)DataType.String, Resources.DataTypeStringText);
            styleListTypeInit.Add((sbyte)DataType.Byte, Resources.DataTypeBinaryText);
            styleListTypeInit.Add((sbyte)DataType.Time, Resources.DataTypeTimeText);

            // The style's data type is sbyte, matching the DataMap key type. Readers elsewhere
            // cast cell values through DataType and sbyte.
            cellStyleDataTypeInit.DataType = typeof(sbyte);
            cellStyleDataTypeInit.DataMap = styleListTypeInit;

            // 表示データ形式（旧ビット選択時は可変記号）
            cellStyleDataTypeBit = grdLoggingData.Styles.Add("DataTypeBit");

            // A bit device's map has one entry, so its combo offers only Bit.
            SortedList<sbyte,string> styleListTypeBit = new SortedList<sbyte, string>();
            // データ形式がビットの時の表示文字列を設定する
            styleListTypeBit.Add((sbyte)DataType.Bit, Resources.DataTypeBitText);

            cellStyleDataTypeBit.DataType = typeof(sbyte);
            cellStyleDataTypeBit.DataMap = styleListTypeBit;

            // 表示データ形式（旧ワード選択時は可変記号）
            cellStyleDataTypeWord  = grdLoggingData.Styles.Add("DataTypeWord");

            // The word-device map holds nine types: every type in the Init map except Unspecified
            // and Bit.
            SortedList<sbyte, string> styleListTypeWord = new SortedList<sbyte, string>();
            // データ形式がWORDの時の表示文字列を設定する
            styleListTypeWord.Add((sbyte)DataType.SignedBin16, Resources.DataTypeIntText);
            styleListTypeWord.Add((sbyte)DataType.SignedBin32, Resources.DataTypeDIntText);
            styleListTypeWord.Add((sbyte)DataType.UnsignedBin16, Resources.DataTypeWordText);
            styleListTypeWord.Add((sbyte)DataType.UnsignedBin32, Resources.DataTypeDWordText);
            styleListTypeWord.Add((sbyte)DataType.Single, Resources.DataTypeRealText);
            styleListTypeWord.Add((sbyte)DataType.Double, Resources.DataTypeDRealText);
            styleListTypeWord.Add((sbyte)DataType.String, Resources.DataTypeStringText); 
            styleListTypeWord.Add((sbyte)DataType.Byte, Resources.DataTypeBinaryText);
            styleListTypeWord.Add((sbyte)DataType.Time, Resources.DataTypeTimeText); 

            // Because the Word and Init maps share keys, a value chosen under one style keeps its
            // text when the row switches to the other style.
            cellStyleDataTypeWord.DataType = typeof(sbyte);
            cellStyleDataTypeWord.DataMap = styleListTypeWord;

            // 表示データ形式（旧ダブルワード選択時は可変記号）
            cellStyleDataTypeDWord = grdLoggingData.Styles.Add("DataTypeDWord");

            // The double-word map holds seven types and leaves out Bit and the two 16-bit types.
            SortedList<sbyte, string> styleListTypeDWord = new SortedList<sbyte, string>();
            // データ形式がダブルワードの時の表示文字列を設定する
            styleListTypeDWord.Add((sbyte)DataType.SignedBin32, Resources.DataTypeDIntText);
            styleListTypeDWord.Add((sbyte)DataType.UnsignedBin32, Resources.DataTypeDWordText);
            styleListTypeDWord.Add((sbyte)DataType.Single, Resources.DataTypeRealText);
            styleListTypeDWord.Add((sbyte)DataType.Double, Resources.DataTypeDRealText);
            styleListTypeDWord.Add((sbyte)DataType.String, Resources.DataTypeStringText);
            styleListTypeDWord.Add((sbyte)DataType.Byte, Resources.DataTypeBinaryText);
            styleListTypeDWord.Add((sbyte)DataType.Time, Resources.DataTypeTimeText);

            cellStyleDataTypeDWord.DataType = typeof(sbyte);
            cellStyleDataTypeDWord.DataMap = styleListTypeDWord;
            
            // 表示データ形式（D選択時は可変記号）
            cellStyleDataTypeDegitInt = grdLoggingData.Styles.Add("DataTypeDegitInt");
            // This one-entry UnsignedBin16 list is used by SetCellStyleDataType and CheckDataType
            // for word devices whose IDeviceDegit is 4..16. Rows using it show "-" as the end
            // device.
            SortedList<sbyte, string> styleListDegitInt = new SortedList<sbyte, string>();
            // データ形式がワードの時の表示文字列を設定する
            styleListDegitInt.Add((sbyte)DataType.UnsignedBin16, Resources.DataTypeWordText);

            cellStyleDataTypeDegitInt.DataType = typeof(sbyte);
            cellStyleDataTypeDegitInt.DataMap = styleListDegitInt;
            
            // 表示データ形式（D選択時は可変記号）
            cellStyleDataTypeDegitDInt = grdLoggingData.Styles.Add("DataTypeDegitDInt");
            // This one-entry UnsignedBin32 list is used for word devices whose IDeviceDegit is
            // 20..32. These rows also show "-" as the end device.
            SortedList<sbyte, string> styleListDegitDInt = new SortedList<sbyte, string>();
            // データ形式がダブルワードの時の表示文字列を設定する
            styleListDegitDInt.Add((sbyte)DataType.UnsignedBin32, Resources.DataTypeDWordText);

            cellStyleDataTypeDegitDInt.DataType = typeof(sbyte);
            cellStyleDataTypeDegitDInt.DataMap = styleListDegitDInt;

            //表示データ形式のセル表示方法を決定
            for (int i = 0; i < deviceTypeBkArray.Length; i++)
            {
                // Data rows start at Rows.Fixed. With 2 fixed rows, array index 0..127 maps to
                // grid rows 2..129, and each gets the Init style until a device is entered.
                int row = i + grdLoggingData.Rows.Fixed;
                grdLoggingData.SetCellStyle(row, 3, this.cellStyleDataTypeInit);
            }

            //配列初期化
            for (int i = 0; i < deviceTypeBkArray.Length; i++) 
            {
                // These defaults describe an empty row. RedrawGrid and the clipboard paste paths
                // reset rows to the same four values.
                deviceTypeBkArray[i] = DeviceType.Unspecified;
            }
            for (int i = 0; i < wordDataTypeBkArray.Length; i++)
            {
                // SignedBin16 is the fallback remembered word data type. CellChanged restores it
                // when a row with no earlier non-bit choice switches to a word or double-word
                // device.
                wordDataTypeBkArray[i] = DataType.SignedBin16;
            }
            for (int i = 0; i < dataTypeBkArray.Length; i++)
            {
                dataTypeBkArray[i] = DataType.SignedBin16;
            }
            for (int i = 0; i < deviceStartBkArray.Length; i++)
            {
                deviceStartBkArray[i] = "";
            }

            // Rows 3..129 get alternating styles: even rows CustomStyle2, odd rows CustomStyle1.
            // Row 2, the first data row, is outside this loop and keeps its designer style.
            for (int rowIndex = 3; rowIndex < 130; rowIndex++)
            {
                if (rowIndex % 2 == 0)
                {
                    grdLoggingData.Rows[rowIndex].Style = grdLoggingData.Styles["CustomStyle2"];
                }
                else
                {
                    grdLoggingData.Rows[rowIndex].Style = grdLoggingData.Styles["CustomStyle1"];
                }   
            }

            // The four designer labels are hidden in the constructor and are not touched again in
            // this class.
            label1.Visible = false;
            label2.Visible = false;
            label3.Visible = false;
            label4.Visible = false;
        }
        #endregion

        #region ページ制御系メソッド
        /// <summary>
        /// このページにフォーカスが当たった際の処理を行います。
        /// </summary>
        public override void EnterPage()
        {
            // Base page entry runs first. A DataManager change is then started, and start-device
            // texts are converted by ConvDeviceStart before the grid is filled.
            base.EnterPage();

            //データマネージャ変更開始
            DataManager.GetInstance().StartChange();

            //設定値を正規の使われ方に変更
            ConvDeviceStart();

            // The grid is rebuilt from the converted data. RedrawControls(null) then recomputes
            // the delete flag from the current selection.
            RedrawGrid();
            RedrawControls(null);

            // The change flag is cleared after the rebuild, so entering the page does not count as
            // a user edit.
            _isChanged = false;
            // CheckConsistency shows its own message and positions the cursor. Here only focus
            // returns to the grid; entering the page is not cancelled.
            if (!CheckConsistency())
            {
                grdLoggingData.Focus();
                return;
            }
        }

        /// <summary>
        /// このページにフォーカスが外れた際の処理を行います。
        /// </summary>
        /// <param name="isCanceled">キャンセルされたどうか</param>
        /// <param name="isRequiredCheck">必須チェックを行うかどうか</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // 直前のセル編集中で、データに表示しているデータがvalidateEventのタイミングにより、
            // 現在フォーカス移動した直前のセルデータが下の必須チェック等のとこで取得、比較する。
            // データチェックしていない内容から比較するために、アクティブのセルが編集中の場合、flgをtrue
            if (grdLoggingData.Editor == null) { _bleavePage = true; }

            // ページから抜ける前に行う共通処理
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // 現在ページを離れる処理がキャンセルされている場合
            if (isCanceled == true)
            {
                // When the base class cancels leaving, the checks are skipped and the DataManager
                // change is left uncommitted.
                return;
            }

            // LeavePage commits the DataManager change only after both checks below pass.
            DataManager dm = DataManager.GetInstance();
            // CheckRequired always runs, but its result blocks leaving only when isRequiredCheck
            // is true. Otherwise control falls through to the consistency check.
            AppCheckResult cacheErr = this.CheckRequired();
            if(isRequiredCheck == true && cacheErr.IsError == true)
            {
                grdLoggingData.Focus();
                // Setting isCanceled to true keeps the user on this page, with focus on the grid
                // and the required-field message shown.
                cacheErr.ShowMessageBox(CLASS_CODE,0);
                isCanceled = true;
                return;
            }
            else if (CheckConsistency() == false)
            {
                // CheckConsistency has already shown its message box and set the cursor. Here
                // focus returns to the grid and leaving is cancelled.
                grdLoggingData.Focus();
                isCanceled = true;
                return;
            }
                    
            // Commit is reached only when leaving was not cancelled and both checks succeeded.
            dm.Commit();
        }

        /// <summary>
        /// 必須チェックを行います。<br />
        /// メソッド内でグリッドのフォーカスを移動させることはありません。
        /// </summary>
        /// <returns>必須チェック結果</returns>
        private AppCheckResult CheckRequired()
        {
            // Errors are gathered in a list so one AppCheckResult can report them together. A
            // disabled grid yields an empty list.
            List<AppError> errList = new List<AppError>();
            if (grdLoggingData.Enabled == true)
            {
                // This array has one entry per data row: -1 for an empty row, otherwise the row's
                // index into DeviceDataArray.
                int[] devDataIndexArray = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
                int existRowCount = 0;
                bool bFirst = true;

                for (int row = 0; row < devDataIndexArray.Length; row++)
                {
                    int rowIndex = row + grdLoggingData.Rows.Fixed;

                    if (devDataIndexArray[row] != -1)
                    {
                        existRowCount++;
                    }
                }

                // A setting with zero configured rows is an error. The error position is the
                // DeviceStart cell of the first data row.
                if (existRowCount == 0)
                {
                    errList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.LoggingControlErrMsgDataTab));

                    if (bFirst)
                    {
                        this.iFirstErrorCol = (int)grdLoggingColIndex.DeviceStart;
                        this.iFirstErrorRow = grdLoggingData.Rows.Fixed;
                        bFirst = false;
                    }
                }
            }

            // The caller reads IsError from this result. CheckPageRequired turns it into a bool
            // for the page framework.
            return new AppCheckResult(errList);
        }

        /// <summary>
        /// 入力チェックを行います。<br />
        /// メソッド内でグリッドのフォーカスを移動させることはありません。
        /// </summary>
        /// <returns>整合性チェック結果</returns>
        private bool CheckConsistency()
        {
            AppCheckResult acRe;
            List<AppError> errList = new List<AppError>();

            DataManager dataManager = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;
            // The same index array drives both passes below, so a row is checked only when it has
            // a slot in DeviceDataArray.
            int[] dataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;

            // データタブ
            if (grdLoggingData.Enabled == true)
            {
                int existRowCount = 0;
                bool bFirst = true;

                for (int rowData = 0; rowData < dataIndexArray.Length; rowData++)
                {
                    int row = rowData + grdLoggingData.Rows.Fixed;

                    // For each configured row, a start device and a data type are required. The
                    // first missing one decides where the cursor goes.
                    if (dataIndexArray[rowData] != -1)
                    {
                        existRowCount++;

                        // デバイスは必須
                        if (string.IsNullOrEmpty((string)grdLoggingData[row, (int)grdLoggingColIndex.DeviceStart]))
                        {
                            errList.Add(new DataNullEmptyError(CLASS_CODE, 0, grdLoggingData.ItemName));
                            if (bFirst)
                            {
                                this.iFirstErrorCol = (int)grdLoggingColIndex.DeviceStart;
                                this.iFirstErrorRow = row;
                                bFirst = false;
                            }
                        }

                        // 表示データ形式は必須
                        if (grdLoggingData[row, (int)grdLoggingColIndex.DataType] == null || (sbyte)(DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType] == (sbyte)DataType.Unspecified)
                        {
                            // A data type counts as missing when the cell is null or Unspecified.
                            // It adds the same DataNullEmptyError item name as a missing device.
                            errList.Add(new DataNullEmptyError(CLASS_CODE, 0, grdLoggingData.ItemName));
                            if (bFirst)
                            {
                                this.iFirstErrorCol = (int)grdLoggingColIndex.DataType;
                                this.iFirstErrorRow = row;
                                bFirst = false;
                            }
                        }
                    }
                }
            }

            // データタブエラーなら、先頭を選択
            acRe = new AppCheckResult(errList);
            // The first pass stops here when anything is missing. The cursor goes to the first bad
            // cell, that row is scrolled to the top, and the messages are shown before the range
            // checks run.
            if (acRe.IsError == true)
            {
                grdLoggingData.Focus();
                grdLoggingData.Col = iFirstErrorCol;
                grdLoggingData.Row = iFirstErrorRow;
                grdLoggingData.TopRow = grdLoggingData.Row;
                acRe.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            // 要素数内容の重複確認
            bool isAddError = false;
            // The second pass checks each configured row's stored DeviceData with CheckDeviceEnd.
            // The message uses the grid item name and a 3-digit 1-based row number: data index 4
            // gives "[005]" followed by the error title.
            for (int dataRowIndex = 0; dataRowIndex < dataIndexArray.Length; dataRowIndex++)
            {
                int ctrlIndex = dataIndexArray[dataRowIndex];

                // 設定してあるデバイスがあるなら
                if (ctrlIndex != -1)
                {
                    DeviceData dtData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[ctrlIndex];

                    // デバイスが入っている
                    if (dtData != null)
                    {
                        // データタブを検査
                        string nameKey;
                        acRe = DataManager.CheckDeviceEnd(dtData.StrDeviceStart, dtData.DataType, dtData.ISize, out nameKey);
                        if (acRe.IsError == true)
                        {
                            string errMsg = string.Format("{0}[{1:d3}]",
                                grdLoggingData.ItemName,
                                dataRowIndex + 1) + acRe.ErrorList[0].ErrorTitle;
                            errList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, errMsg));
                            // 最初のエラー行だけ選択させる。
                            if (!isAddError)
                            {
                                isAddError = true;
                                // The +2 converts a data index to a grid row under the grid's two
                                // fixed rows. Only the first failing row is selected and scrolled
                                // to the top.
                                grdLoggingData.Select(dataRowIndex + 2, (int)grdLoggingColIndex.DeviceStart);
                                grdLoggingData.TopRow = dataRowIndex + 2;
                            }
                        }
                    }
                }
            }

            // ロギングのデバイスデータ点数チェック
            acRe = DataManager.CheckDeviceDataPoints(settingType, settingIndex);
            // The setting-wide data-point check is added to the same list, so range errors and
            // point-count errors appear in one message box.
            if (acRe.IsError == true)
            {
                errList.AddRange(acRe.ErrorList);
            }

            // The first pass returns early on errors, so errList holds only second-pass errors at
            // this point.
            acRe = new AppCheckResult(errList);
            if (acRe.IsError == true)
            {
                acRe.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }


        #endregion

        #region イベントハンドラ

        /// <summary>
        /// OnValidatingを除いて、時のデータ変更を行う際に通るメソッドになります。
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // DataChanged is wired to the grid's ChangeEdit event. Each edit in an open editor
            // refreshes the delete flag and marks the page as changed.
            RedrawControls(sender);
            _isChanged = true;
        }

        /// <summary>
        /// コントロールを再描画を行います。
        /// </summary>
        private void RedrawControls(object sender)
        {
            // The sender argument is not used; only the button state is recalculated.
            RedrawButtons();
        }

        /// <summary>
        /// ボタン状態を再設定します。
        /// </summary>
        private void RedrawButtons()
        {
            // RedrawButtons runs from selection changes, redraws and menu operations, so it must
            // tolerate a DataManager with no setting loaded.
            DataManager dataManager = DataManager.GetInstance();
            // ★select後。ボタン表示のため
            if (dataManager == null || dataManager.SettingData == null || dataManager.SettingData.LoggingSettingDataArray == null
                    || dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null)
            {
                // When no setting data exists yet, isDelete keeps its previous value.
                return;
            }

            int[] dataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;

            // 削除ボタン
            int rowData = this.grdLoggingData.SelectedTopRow - grdLoggingData.Rows.Fixed;
            List<int> selList = this.grdLoggingData.SelectedRows;
            // An empty selection disables delete. Otherwise any selected row outside the data rows
            // disables it: with 2 fixed rows, selecting grid row 1 gives rowData -1 and sets
            // isDelete to false.
            if (selList.Count > 0)
            {
                isDelete = true;
            }
            else
            {
                isDelete = false;
            }
            for (int i = 0; i < selList.Count; i++)
            {
                rowData = selList[i] - grdLoggingData.Rows.Fixed;
                if (rowData < 0 || rowData >= dataIndexArray.Length)
                {
                    isDelete = false;
                }
            }

        }
        #endregion


        #region 制御クラスメソッド

        /// <summary>
        /// グリッドを画面表示に合わせて再描画を行います。
        /// </summary>
        private void RedrawGrid()
        {
            // isGridLocked makes CellChanged ignore the SetValue calls below, so the rebuild does
            // not write back into DataManager or allocate slots.
            this.isGridLocked = true;
            DataManager dataManager = DataManager.GetInstance();
            int[] dataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;

            // グリッド初期化（デバイス）
            int iSettingCount = 0;
            int iTotalPointCount = 0;

            for (int row = 0; row < dataIndexArray.Length; row++)
            {
                int rowIndex = row + grdLoggingData.Rows.Fixed;
                int dataIndex = dataIndexArray[row];

                // For an empty row, the number label is kept, every other cell is cleared, and the
                // four backup arrays are reset to the empty-row defaults.
                if (dataIndex == -1)
                {
                    // Row numbers are 1-based and formatted with the DeviceDataNoFormat resource,
                    // so data index 0 shows as row 1's label.
                    string strNumber = string.Format(Resources.DeviceDataNoFormat, row + 1);
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.Number, strNumber);
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.DeviceStart, "");
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.DeviceEnd, "");
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.DataType, DataType.Unspecified);
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.Size, null);
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.OutputType, "");

                    this.deviceTypeBkArray[row] = DeviceType.Unspecified;
                    this.wordDataTypeBkArray[row] = DataType.SignedBin16;
                    this.dataTypeBkArray[row] = DataType.SignedBin16;
                    this.deviceStartBkArray[row] = "";
                }
                else
                {
                    // A configured row is filled from its DeviceData slot, found through the index
                    // array.
                    DeviceData deviceData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray[dataIndex];
                    // データ
                    string strNumber = string.Format(Resources.DeviceDataNoFormat, row + 1);
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.Number, strNumber);
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.DeviceStart, deviceData.StrDeviceStart);
                    // The style read here is the one left by an earlier SetCellStyleDataType call.
                    // The condition shows "-" when the start device is non-empty and the style is
                    // DegitDInt, or when the style is DegitInt.
                    CellStyle styleTemp = grdLoggingData.GetCellStyle(rowIndex, (int)grdLoggingColIndex.DataType);
                    if ((deviceData.StrDeviceStart != "") && (styleTemp.Name == this.cellStyleDataTypeDegitDInt.Name) || (styleTemp.Name == this.cellStyleDataTypeDegitInt.Name))
                    {
                        // データ形式が16進数表示の場合の終了アドレス表示
                        grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.DeviceEnd, "-");
                    }
                    else
                    {
                        // Otherwise the end device is computed from start device, data type and
                        // size.
                        grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.DeviceEnd,
                            DataManager.GetDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize));
                    }
                    // The data type is written as its numeric value. The cell's DataMap then shows
                    // the matching text when that value is a key of the row's current style.
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.DataType, (int)deviceData.DataType);
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.Size, deviceData.ISize);

                    // The output-type text depends on the setting's FileType as well as on the
                    // row's data type and OutputTypeData.
                    FileType fileType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                    // 出力データ形式
                    grdLoggingData.SetValue(rowIndex, (int)grdLoggingColIndex.OutputType,
                        DataManager.GetOutputTypeData2(deviceData.DataType, deviceData.OutputTypeData, fileType));
                    iSettingCount++;

                    // デバイスタイプ取得
                    DeviceType deviceType = DataManager.GetDeviceType(deviceData.StrDeviceStart);
                    // 先頭の一つのデバイスを取得
                    iTotalPointCount += DataManager.ConvertDataTypeToPoints2(deviceType, deviceData.DataType, deviceData.ISize);

                    // 直前値格納用変数に格納
                    this.deviceTypeBkArray[row] = deviceType;
                    // The remembered word type is updated only for values other than Unspecified
                    // and Bit, so it keeps the row's last non-bit choice for later device
                    // switches.
                    if (((DataType)(sbyte)(DataType)grdLoggingData[rowIndex, (int)grdLoggingColIndex.DataType] != DataType.Unspecified) && ((DataType)(sbyte)(DataType)grdLoggingData[rowIndex, (int)grdLoggingColIndex.DataType] != DataType.Bit))
                    {
                        this.wordDataTypeBkArray[row] = (DataType)(sbyte)(DataType)grdLoggingData[rowIndex, (int)grdLoggingColIndex.DataType];
                    }
                    // dataTypeBkArray and deviceStartBkArray take the values just written to the
                    // cells, so the backups match the display after every rebuild.
                    this.dataTypeBkArray[row] = (DataType)(sbyte)(DataType)grdLoggingData[rowIndex, (int)grdLoggingColIndex.DataType];
                    this.deviceStartBkArray[row] = (string)grdLoggingData[rowIndex, (int)grdLoggingColIndex.DeviceStart];
                }

                // Every row, empty or not, goes through RedrawDeviceRow, which reapplies the
                // style, end device, size enablement and output-type cell.
                RedrawDeviceRow(rowIndex);
            }

            // The lock is released before RedrawButtons, so later user edits reach CellChanged
            // again.
            this.isGridLocked = false;

            // ログデータ設定及びログトリガ設定のデバイスデータ点数確認
            RedrawButtons();
            // A total of 128 or fewer points returns quietly. For example, 130 points shows the
            // DeviceDataPointsCheckErrMsg_RCPU message formatted with 128, but the data stays as
            // it is.
            if (iTotalPointCount <= 128)
            {                         
                return;
            }
            MessageBox.Show(this, string.Format(Resources.DeviceDataPointsCheckErrMsg_RCPU, 128), Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
        }

        /// <summary>
        /// グリッド選択行変更時の処理を行います。
        /// </summary>
        private void grdLoggingData_SelChange(object sender, EventArgs e)
        {
            // データタブの表示データ形式へ移動した時
            if (grdLoggingData.Selection.LeftCol == (int)grdLoggingColIndex.DataType
                && this.iValidatingRow == grdLoggingData.Selection.BottomRow)
            {
                // When the selection lands on the DataType column of the row last validated, a
                // stored size outside 1..256 is replaced by the text "1" and isettingSize becomes
                // 1. The empty-size flag is cleared either way.
                if (grdLoggingData[grdLoggingData.Selection.BottomRow, (int)grdLoggingColIndex.Size] != null)
                {
                    int dataIndex = (int)grdLoggingData[grdLoggingData.Selection.BottomRow, (int)grdLoggingColIndex.Size];
                    if (dataIndex < 1 || dataIndex > 256)
                    {
                        grdLoggingData[grdLoggingData.Selection.BottomRow, (int)grdLoggingColIndex.Size] = "1";
                        this.isettingSize = 1;
                    }
                }
                this.isSizeEmptyFlg = false;
            }
            // 入力条件を満たさないの事情でデータ点数を記入不可状態で、移動する時のフォーカスをもとに戻す
            else if (grdLoggingData[iValidatingRow, (int)grdLoggingColIndex.Size] != null)
            {
                // Otherwise, when the validated row has a size and the size editor had been left
                // empty, the cell is cleared and a message shown. The previous size is then
                // written back, the Size cell reselected, and bSizeErrFlg raised.
                if (isSizeEmptyFlg)
                {
                    grdLoggingData[iValidatingRow, (int)grdLoggingColIndex.Size] = null;
                    this.isSizeEmptyFlg = false;
                    MessageBox.Show(this, string.Format(Resources.LoggingControlErrMsgEmpty, grdLoggingData.ItemName), Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bSizeErrFlg = true;
                    grdLoggingData[iValidatingRow, (int)grdLoggingColIndex.Size] = isettingSize;
                    grdLoggingData.Select(iValidatingRow, (int)grdLoggingColIndex.Size);
                }

                // 入力不可な条件場合、もとに戻す
                if (iValidatingRow > 0)
                {
                    // A size outside 1..256 on the validated row shows DataDeviceSizeError,
                    // restores isettingSize and reselects the Size cell. For example, 300 returns
                    // to the size recorded in ValidateEdit.
                    int dataIndex = (int)grdLoggingData[iValidatingRow, (int)grdLoggingColIndex.Size];
                    if (dataIndex < 1 || dataIndex > 256)
                    {
                        CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataDeviceSizeError);
                        err.ShowMessageBox();
                        // bSizeErrFlg makes the next button-cell click or button-column mouse
                        // click only reselect the Size cell and clear the flag.
                        bSizeErrFlg = true;

                        grdLoggingData[iValidatingRow, (int)grdLoggingColIndex.Size] = isettingSize;
                        grdLoggingData.Select(iValidatingRow, (int)grdLoggingColIndex.Size);
                    }
                }
            }

            // ボタン状態の再設定
            this.RedrawButtons();
        }

        /// <summary>
        /// 削除ボタンクリック時の処理を行います。
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The toolbar/menu delete path asks for confirmation. MenuCutSetting calls
            // DeleteSetting(false) to skip the prompts.
            DeleteSetting(true);

        }

        /// <summary>
        /// セルの内容が変更された時の処理を行います。
        /// </summary>
        private void grdLoggingData_CellChanged(object sender, RowColEventArgs e)
        {
            //ログ間隔を設定不可の場合、データ点数を空白にして、OnCellChangedのタイミングによりエラーになる。
            //OnValidating(sender, e)キャンセル後の事象。
            if (isSizeEmptyFlg)
            {
                // While an emptied size edit is being handled, cell changes are ignored so the
                // cleared value is not stored.
                return;
            }
            // No write-back happens while the parent form is switching forms or before the setting
            // control is attached.
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            if (this._settingControl == null)
            {
                return;
            }
            // グリッドが変更不可の場合は処理しない
            if (this.isGridLocked == true)
            {
                // RedrawGrid and DeleteSetting set this lock while they write cells themselves.
                return;
            }

            int row = e.Row;
            int col = e.Col;

            DataManager dataManager = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;

            // 先に戻る
            if (dataManager.SettingData.LoggingSettingDataArray[settingIndex] == null)
            {
                return;
            }

            // 行データを取り出す
            int rowData = row - grdLoggingData.Rows.Fixed;
            int[] dataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;

            // Changes to header rows, or to any row outside the 128 data rows, are ignored.
            if (rowData < 0 || rowData >= dataIndexArray.Length)
            {
                return;
            }

            // データがあるか
            int dataIndex = dataIndexArray[rowData];

            // 入力されていない場合(DeviceStart == null && DataType == 初期化 && Size == null)
            if (string.IsNullOrEmpty((string)grdLoggingData[row, (int)grdLoggingColIndex.DeviceStart])
                && (grdLoggingData[row, (int)grdLoggingColIndex.DataType] == null
                    || (sbyte)(DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType] == (sbyte)DataType.Unspecified)
                && grdLoggingData[row, (int)grdLoggingColIndex.Size] == null)
            {
                // A row whose start device, data type and size are all blank is treated as
                // deleted. Its slot in DeviceDataArray is nulled and its index set to -1, freeing
                // the slot, and the row backups are reset.
                if (dataIndex != -1)
                {
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex] = null;
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowData] = -1;

                    this.RedrawDeviceRow(row);
                    //選択前の値に設定
                    this.deviceStartBkArray[rowData] = "";
                    this.deviceTypeBkArray[rowData] = DeviceType.Unspecified;
                }
                return;
            }

            // 選択されていたことがあるデバイスじゃない場合
            if (dataIndex == -1)
            {
                // データ点数を取得
                AppCheckResult acRe = DataManager.CheckAddDeviceDataCount(SettingType.LoggingSetting, settingIndex, ref dataIndex);
                // An empty row needs a slot. CheckAddDeviceDataCount fills dataIndex through ref,
                // and when it reports an error the message is shown and the edit is not stored.
                if (acRe.IsError == true)
                {
                    acRe.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }

                // A new DeviceData is linked to the row here; the branch below copies the edited
                // cell into it.
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex] = new DeviceData();
                dataIndexArray[rowData] = dataIndex;
            }

            DeviceData dtData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex];
            if (dtData == null)
            {
                return;
            }
            // Start-device edit: an empty cell is stored as an empty string, and the device text
            // is uppercased through DataManager.ToUpperDevice before it is classified.
            if (col == (int)grdLoggingColIndex.DeviceStart)
            {
                // デバイス
                grdLoggingData[row, (int)grdLoggingColIndex.DeviceStart] = grdLoggingData[row, (int)grdLoggingColIndex.DeviceStart] ?? string.Empty;
                dtData.StrDeviceStart = (string)grdLoggingData[row, (int)grdLoggingColIndex.DeviceStart];

                // デバイスの文字設定
                dtData.StrDeviceStart = DataManager.ToUpperDevice(dtData.StrDeviceStart);

                // デバイスタイプ格納
                DeviceType devType = DataManager.GetDeviceType(dtData.StrDeviceStart);

                DataType tempType = (DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType];

                // ダブルワードデバイス選択時
                if (devType == DeviceType.DWordDevice && this.deviceTypeBkArray[rowData] != DeviceType.DWordDevice)
                {
                    tempType = this.wordDataTypeBkArray[rowData];
                }

                // ワードデバイス選択時
                if (devType == DeviceType.WordDevice && this.deviceTypeBkArray[rowData] != DeviceType.WordDevice)
                {
                    tempType = this.wordDataTypeBkArray[rowData];
                }

                // ビットデバイス選択時
                if (devType == DeviceType.BitDevice && this.deviceTypeBkArray[rowData] != DeviceType.BitDevice)
                {
                    tempType = DataType.Bit;
                }

                SortedList<int, string> tempList = DataManager.GetDataTypeMap(dtData.StrDeviceStart);

                if (!tempList.ContainsKey((sbyte)tempType) && tempList.Keys.Count > 1)
                {
                    tempType = (DataType)(sbyte)tempList.Keys[1];
                }
                // The uppercased device becomes the row's previous start device for the next
                // change.
                this.deviceStartBkArray[rowData] = dtData.StrDeviceStart;

                DeviceType tempDevice = DataManager.GetDeviceType(dtData.StrDeviceStart);
                // For a recognised device, a change of device class updates the row: a new word or
                // double-word device takes the remembered word data type, and a new bit device
                // takes Bit. An unchanged class keeps the current cell value.
                if ((sbyte)tempDevice != (sbyte)DeviceType.Unspecified)
                {
                    // 表示データ形式の取得
                    DataType tempDataType = (DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType];

                    if (tempDevice == DeviceType.DWordDevice && this.deviceTypeBkArray[rowData] != DeviceType.DWordDevice)
                    {
                        this.deviceTypeBkArray[rowData] = tempDevice;
                        tempDataType = this.wordDataTypeBkArray[rowData];
                        dtData.DataType = this.wordDataTypeBkArray[rowData];
                    }
                    if (tempDevice == DeviceType.WordDevice && this.deviceTypeBkArray[rowData] != DeviceType.WordDevice)
                    {
                        this.deviceTypeBkArray[rowData] = tempDevice;
                        tempDataType = this.wordDataTypeBkArray[rowData];
                        dtData.DataType = this.wordDataTypeBkArray[rowData];
                    }
                    if (tempDevice == DeviceType.BitDevice && this.deviceTypeBkArray[rowData] != DeviceType.BitDevice)
                    {
                        // ビット以外なら保存
                        if ((sbyte)(DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType] != (sbyte)DataType.Unspecified
                            && (DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType] != DataType.Bit)
                        {
                            this.wordDataTypeBkArray[rowData] = (DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType];
                        }
                        this.deviceTypeBkArray[rowData] = tempDevice;
                        tempDataType = DataType.Bit;
                        // ビットは必ず1
                        dtData.DataType = DataType.Bit;
                    }

                    // 表示データ形式のセル表示方法を決定する
                    SetCellStyleDataType(row, dtData.StrDeviceStart, tempDataType);
                }
            }
            else if (col == (int)grdLoggingColIndex.DataType)
            {
                // 表示データ形式
                this.dataTypeBkArray[rowData] = (DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType];
                // Data-type edit: the backup and the stored DeviceData take the value chosen in
                // the combo.
                dtData.DataType = (DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType];

                // デバイスの入力エラーチェック
                if (DataManager.GetDeviceEnd(dtData.StrDeviceStart, dtData.DataType, dtData.ISize) == null
                    && !string.IsNullOrEmpty(dtData.StrDeviceStart) && (sbyte)dtData.DataType != (sbyte)DataType.Unspecified)
                {
                    // The message shows when the chosen type makes the range invalid: GetDeviceEnd
                    // returns null with a device entered and a type chosen. The value is still
                    // stored.
                    CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataDeviceTypeError);
                    err.ShowMessageBox();
                }

                // 表示データ形式変更時の、出力データ形式の初期化(IssueNo.RSI_0045対応)
                if (dtData.DataType != this.wordDataTypeBkArray[rowData])
                {
                    // The output-type setting is re-initialised when the new type differs from the
                    // remembered word type, which is updated only afterwards. For example, moving
                    // from SignedBin16 to Single resets it, and reselecting SignedBin16 later
                    // resets it again.
                    DataManager.SetNumberOutputTypeInit2(dtData.OutputTypeData, dtData.DataType);
                }

                // 表示データ形式としてビットと未確定以外が設定される場合、直前値保存用変数に格納する
                if ((sbyte)dtData.DataType != (sbyte)DataType.Unspecified && dtData.DataType != DataType.Bit)
                {
                    // After any data-type change the size is set to 1, and isettingSize follows,
                    // including when String or Byte is chosen.
                    this.wordDataTypeBkArray[rowData] = dtData.DataType;
                }

                // データ点数
                dtData.ISize = 1;
                // ★直前値保存用の変数に格納
                this.isettingSize = 1;
            }
            else if (col == (int)grdLoggingColIndex.Size)
            {
                // データ点数
                if (grdLoggingData[row, (int)grdLoggingColIndex.Size] != null)
                {
                    // Size edit: a null cell leaves ISize unchanged. Range limits come from the
                    // editor and the SelChange checks, not from this code.
                    int size = (int)grdLoggingData[row, (int)grdLoggingColIndex.Size];
                    dtData.ISize = size;
                }
            }
            else
            {
                // Edits to other columns are not stored here.
                return;
            }
            //v1.30 第1種装置不具合
            //デバイスがクリアされた場合、表示データ形式の表示文字列をクリアする
            if ((string)grdLoggingData[row, (int)grdLoggingColIndex.DeviceStart] == "")
            {
                // When the start device is cleared, the DataType cell returns to the Init style so
                // its text shows blank.
                grdLoggingData.SetCellStyle(row, (int)grdLoggingColIndex.DataType, this.cellStyleDataTypeInit);
            }

            // The slot is reassigned with the same object, and RedrawDeviceRow refreshes the end
            // device, size and output-type cells from it.
            dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex] = dtData;

            this.RedrawDeviceRow(row);
        }

        /// <summary>
        /// セルボタンの処理を行います。
        /// </summary>
        private void grdDeviceData_CellButtonClick(object sender, RowColEventArgs e)
        {
            // After a size rollback in SelChange, this click only reselects the Size cell and
            // clears the flag, without opening a dialog.
            if (bSizeErrFlg)
            {
                grdLoggingData.Select(iValidatingRow, (int)grdLoggingColIndex.Size);
                bSizeErrFlg = false;
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            int rowData = e.Row - grdLoggingData.Rows.Fixed;
            // The data type is read from the cell before the column check, so the cell needs a
            // non-null value even when another button column is clicked.
            DataType type = (DataType)grdLoggingData[e.Row, (int)grdLoggingColIndex.DataType];

            // Only the button column opens the output-type dialog, and only when the row has a
            // DeviceData slot.
            if (e.Col == (int)grdLoggingColIndex.ButtonOutputType)
            {
                int iDeviceDataIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowData];
                if (iDeviceDataIndex == -1)
                {
                    return;
                }

                // 出力データ形式を取得(ダブルクリックした位置のデータ)
                OutputTypeData outType = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[iDeviceDataIndex].OutputTypeData;


                // 表示データ形式
                if (CtrlUtil.GetOutputFormType(type) == OutputFormType.Number)
                {
                    // The dialog opens only for numeric output forms. Before that, the start
                    // device's range is checked with the current size, using 0 when the Size cell
                    // is empty.
                    string startDevice = (string)grdLoggingData[e.Row, (int)grdLoggingColIndex.DeviceStart];
                    DataType dType = (DataType)grdLoggingData[e.Row, (int)grdLoggingColIndex.DataType];
                    // -新たにデータ点数を取得に対応
                    int intSetting = 0;

                    if (grdLoggingData[e.Row, (int)grdLoggingColIndex.Size] != null)
                    {
                        intSetting = (int)grdLoggingData[e.Row, (int)grdLoggingColIndex.Size];
                    }

                    string retStr;
                    if (startDevice != "")
                    {
                        // A failing range check shows DataDeviceTypeError, moves the selection to
                        // the output-type cell and cancels the button event.
                        AppCheckResult rtn = DataManager.CheckDeviceEnd(startDevice, dType, intSetting,out retStr);
                        if (rtn.IsError == true)
                        {
                            CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE,
                                                    0, Resources.DataDeviceTypeError);
                            err.ShowMessageBox();
                            grdLoggingData.SelectedRows = grdLoggingData.SelectedRows;
                            grdLoggingData.Select(e.Row, (int)grdLoggingColIndex.OutputType);
                            e.Cancel = true;
                            return;
                        }
                    }
                    // Opening the dialog drops the application-wide copy info and refreshes the
                    // toolbar.
                    AppManager.GetInstance().CopyDataInfo = null;
                    AppManager.GetInstance().RedrawToolBar();
                    using (OutputTypeNumberForm_RCPU frm = new OutputTypeNumberForm_RCPU())
                    {
                        frm.FileType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                        frm.DeviceType = DataManager.GetDeviceType(startDevice);
                        frm.SettingType = this._settingControl.SettingType;
                        frm.SettingIndex = this._settingControl.SettingIndex;
                        frm.DataType = (DataType)grdLoggingData[e.Row, (int)grdLoggingColIndex.DataType];
                        frm.OutputTypeData = outType;

                        // OK writes the formatted output-type text into the cell, stores the
                        // dialog's OutputTypeData in the row's DeviceData and marks the page
                        // changed. Cancel leaves both unchanged.
                        DialogResult ret = frm.ShowDialog();
                        if (ret == DialogResult.OK)
                        {
                            // 変更フラグを立てる
                            this._isChanged = true;

                            outType = frm.OutputTypeData;
                            FileType tempType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                            grdLoggingData[e.Row, (int)grdLoggingColIndex.OutputType] =
                                DataManager.GetOutputTypeData2(type, outType, tempType);

                            dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[iDeviceDataIndex].OutputTypeData = outType;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// グリッド行表示を再描画をします。
        /// </summary>
        private void RedrawDeviceRow(int row)
        {
            // RedrawDeviceRow recomputes every derived cell of one grid row from DataManager.
            // CellChanged, RedrawGrid and the paste paths rely on it after a row's data changes.
            DataManager dataManager = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;

            // 行データを取り出す
            int rowData = row - grdLoggingData.Rows.Fixed;
            int[] dataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;

            // Rows outside the data range are ignored.
            if (rowData < 0 || rowData >= dataIndexArray.Length)
            {
                return;
            }

            // データがあるか
            DeviceData dataDevice = new DeviceData();
            // An empty row keeps a fresh DeviceData, so the calls below run on its default values
            // instead of needing null checks.
            int dataIndex = dataIndexArray[rowData];
            if (dataIndex != -1)
            {
                dataDevice = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex];
            }

            // 終了デバイスを取得する
            string endDevice = DataManager.GetDeviceEnd(dataDevice.StrDeviceStart, dataDevice.DataType, dataDevice.ISize);
            // 終了デバイスが存在しない場合
            if (endDevice == null)
            {
                // A null end device, for example an empty start device, is shown as empty text.
                endDevice = "";
            }
            else
            {
                // The fixed-digit styles show "-" instead of a computed end device.
                CellStyle styleTemp = grdLoggingData.GetCellStyle(row, (int)grdLoggingColIndex.DataType);

                if ((styleTemp.Name == this.cellStyleDataTypeDegitDInt.Name) || (styleTemp.Name == this.cellStyleDataTypeDegitInt.Name))
                {
                    // データ形式が16進数表示の場合の終了アドレス表示
                    endDevice = "-";
                }
            }
            // The end device is written before SetCellStyleDataType runs, which may overwrite it
            // with "-" again.
            grdLoggingData.SetValue(row, (int)grdLoggingColIndex.DeviceEnd, endDevice);

            // 表示データ形式
            if (dataIndex != -1)
            {
                // 表示データ形式のセル表示方法を決定する
                SetCellStyleDataType(row, dataDevice.StrDeviceStart, dataDevice.DataType);

            }
            else
            {
                // Empty rows return to the Init style. Configured rows got a device-dependent
                // style from SetCellStyleDataType above.
                grdLoggingData.SetCellStyle(row, (int)grdLoggingColIndex.DataType, this.cellStyleDataTypeInit);
            }

            // データ点数
            switch (dataDevice.DataType)
            {
                // Size is editable and shown only for String and Byte. For other types the cell is
                // disabled and blanked, while ISize stays in the DeviceData.
                case DataType.String:
                case DataType.Byte:
                    {
                        grdLoggingData.SetCellEnabled(row, (int)grdLoggingColIndex.Size, true);
                        grdLoggingData.SetValue(row, (int)grdLoggingColIndex.Size, dataDevice.ISize);
                        break;
                    }
                default:
                    {
                        grdLoggingData.SetCellEnabled(row, (int)grdLoggingColIndex.Size, false);
                        grdLoggingData.SetValue(row, (int)grdLoggingColIndex.Size, null);
                        break;
                    }
            }

            // 出力データ形式
            string strDevice = (string)grdLoggingData[row, (int)grdLoggingColIndex.DeviceStart];

            // Output types with a form other than None get the stored OutputTypeData and an enable
            // state from SetCellStyleOutputTypeData.
            if (CtrlUtil.GetOutputFormType(dataDevice.DataType) != OutputFormType.None)
            {
                OutputTypeData outType = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[dataIndex].OutputTypeData;

                // 出力データ形式のセル表示方法を決定する
                SetCellStyleOutputTypeData(row, dataDevice.DataType);

                // The output-type text uses the setting's FileType, so a change of file type shows
                // up after the next redraw.
                FileType fileType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;

                grdLoggingData.SetValue(row, (int)grdLoggingColIndex.OutputType,
                    DataManager.GetOutputTypeData2(dataDevice.DataType, outType, fileType));
            }
            else
            {
                // For form type None the output-type cell is disabled and blanked.
                grdLoggingData.SetCellEnabled(row, (int)grdLoggingColIndex.OutputType, false);
                grdLoggingData.SetValue(row, (int)grdLoggingColIndex.OutputType, "");
            }
        }

        /// <summary>
        /// 表示データ形式のセル表示方法を決定します。
        /// </summary>
        private void SetCellStyleDataType(int row, string device, DataType dataType)
        {

            // デバイスのタイプ情報を取得
            DeviceInfo info;
            // GetDeviceInfo supplies the device class and IDeviceDegit, which together choose one
            // of the five device-specific styles.
            DataManager.GetDeviceInfo(device, out info);

            // デバイスのタイプによりセルのスタイルを設定
            if (info.DeviceType == DeviceType.BitDevice)
            {
                // Bit devices get the one-entry Bit list.
                grdLoggingData.SetCellStyle(row, (int)grdLoggingColIndex.DataType, this.cellStyleDataTypeBit);
            }
            else if (info.DeviceType == DeviceType.WordDevice)
            {
                // v1.30 第1種装置不具合
                if ((info.IDeviceDegit >= 4) && (info.IDeviceDegit <= 16))
                {
                    // Word devices are split by IDeviceDegit: 4..16 gives the UnsignedBin16-only
                    // style, 20..32 the UnsignedBin32-only style, and any other value the full
                    // Word list. For example, 8 gives DegitInt, 24 gives DegitDInt and 18 gives
                    // Word.
                    grdLoggingData.SetCellStyle(row, (int)grdLoggingColIndex.DataType, this.cellStyleDataTypeDegitInt);
                    string deviceStr = (string)grdLoggingData.GetValue(row, (int)grdLoggingColIndex.DeviceStart);
                    // With a start device present, the fixed-digit styles replace the end-device
                    // text with "-".
                    if ((deviceStr != null) && (deviceStr != ""))
                    {
                        // デバイス先頭文字根記号が16進数表示の場合の終了アドレス表示に、「-」を表示させる
                        grdLoggingData.SetValue(row, (int)grdLoggingColIndex.DeviceEnd, "-");
                    }
                }
                else
                {
                    if ((info.IDeviceDegit >= 20) && (info.IDeviceDegit <= 32))
                    {
                        grdLoggingData.SetCellStyle(row, (int)grdLoggingColIndex.DataType, this.cellStyleDataTypeDegitDInt);
                        string deviceStr = (string)grdLoggingData.GetValue(row, (int)grdLoggingColIndex.DeviceStart);
                        if ((deviceStr != null) && (deviceStr != ""))
                        {
                            // デバイス先頭文字根記号が16進数表示の場合の終了アドレス表示に、「-」を表示させる
                            grdLoggingData.SetValue(row, (int)grdLoggingColIndex.DeviceEnd, "-");
                        }
                    }
                    else
                    {
                        grdLoggingData.SetCellStyle(row, (int)grdLoggingColIndex.DataType, this.cellStyleDataTypeWord);
                    }
                }
            }
            else if (info.DeviceType == DeviceType.DWordDevice)
            {
                // Double-word devices get the DWord list. Devices of any other class keep whatever
                // style the cell already had.
                grdLoggingData.SetCellStyle(row, (int)grdLoggingColIndex.DataType, this.cellStyleDataTypeDWord);
            }

            // The style is read back from the cell, so the value chosen below is checked against
            // the style actually in force.
            CellStyle style = grdLoggingData.GetCellStyle(row, (int)grdLoggingColIndex.DataType);

            if (style != null)
            {
                SortedList<sbyte, string> styleList = (SortedList<sbyte, string>)style.DataMap;

                // 最初の文字セットにした後に、データ形式を入れる
                if (styleList.ContainsKey((sbyte)dataType))
                {
                    // If the requested type is in the list, it is written as its numeric value.
                    // Otherwise the lowest key is written: a bit device becomes Bit, and a
                    // DegitInt row becomes UnsignedBin16.
                    grdLoggingData[row, (int)grdLoggingColIndex.DataType] = (int)dataType;
                }
                else
                {
                    // データ形式の文字列がない場合は先頭の文字に設定
                    if (styleList.Keys.Count > 0)
                    {
                        grdLoggingData[row, (int)grdLoggingColIndex.DataType] = styleList.Keys[0];
                    }
                }
            }
        }

        /// <summary>
        /// 出力データ形式のセル表示方法を決定します。
        /// </summary>
        private void SetCellStyleOutputTypeData(int row, DataType datatype)
        {
            // Bit rows cannot change their output type, so the cell is disabled. Other types
            // reaching here have a numeric or similar form and stay editable.
            switch (datatype)
            {
                case DataType.Bit:
                    {
                        
                        grdLoggingData.SetCellEnabled(row, (int) grdLoggingColIndex.OutputType, false);
                        return;
                    }
                default:
                    {
                        grdLoggingData.SetCellEnabled(row, (int)grdLoggingColIndex.OutputType, true);
                        break;
                    }
            }
        }

        /// <summary>
        /// メニュー [設定値コピー] クリック処理イベントハンドラです。
        /// </summary>
        /// <returns>処理可否</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy needs the grid focused and no open editor, so a half-typed cell value is never
            // copied.
            if (this.ActiveControl == this.grdLoggingData && this.grdLoggingData.Editor == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// メニュー [設定値貼り付け] クリック処理イベントハンドラです。
        /// </summary>
        /// <returns>処理可否</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Clipboard access can throw, for example when another process holds the clipboard.
            // Any exception simply disables paste.
            try
            {
                if (this.ActiveControl != this.grdLoggingData)
                {
                    return false;
                }
                if (this.grdLoggingData.Editor != null)
                {
                    return false;
                }
                IDataObject obj = Clipboard.GetDataObject();
                if (obj == null)
                {
                    return false;
                }
                // Paste is offered when the clipboard holds a CopyDataInfo object or any non-empty
                // text; the text form is parsed later by ConvertClipboardStringToCopyDataInfo.
                if (obj.GetDataPresent(typeof(CopyDataInfo)) == false &&
                    string.IsNullOrEmpty(Clipboard.GetText()) == true)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メニュー [設定値切り取り] クリック処理イベントハンドラです。
        /// </summary>
        /// <returns>処理可否</returns>
        public override bool IsMenuCutSettingEnabled()
        {
            if (this.ActiveControl == this.grdLoggingData && this.grdLoggingData.Editor == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// メニュー [デバイスデータ一括設定] クリック処理イベントハンドラです。
        /// </summary>
        /// <returns>処理可否</returns>
        public override bool IsMenuDeviceDataBatchSettingEnabled()
        {
            // Batch setting is offered unconditionally; MenuDeviceDataBatchSetting guards against
            // a second open dialog itself.
            return true;
        }

        /// <summary>
        /// メニュー [削除] クリック処理イベントハンドラです。
        /// </summary>
        /// <returns>処理可否</returns>
        public override bool IsMenuDeleteSettingEnabled()
        {
            // Delete follows the flag from RedrawButtons plus grid focus.
            if (isDelete == true && this.ActiveControl == this.grdLoggingData)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// メニュー [挿入して設定値貼り付け] クリック処理イベントハンドラです。
        /// </summary>
        /// <returns>処理可否</returns>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            // With paste available, exactly one insert variant is enabled: copy-insert outside cut
            // mode, cut-insert in cut mode.
            if (!IsMenuPasteSettingEnabled() || _isCutSetting)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メニュー [挿入して設定値貼り付け] クリック処理イベントハンドラです。
        /// </summary>
        /// <returns>処理可否</returns>
        public override bool IsMenuCutInsertSettingEnabled()
        {
            // Cut-insert mirrors copy-insert, requiring cut mode to be on.
            if (!IsMenuPasteSettingEnabled() || !_isCutSetting)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// メニュー [設定値コピー] クリック処理イベントハンドラです。
        /// </summary>
        public override void MenuCopySetting()
        {
            if (IsMenuCopySettingEnabled() == false)
            {
                return;
            }
            // A copy ends any cut mode, so a later paste does not clear the copied rows.
            CopySetting();
            this._isCutSetting = false;
        }

        /// <summary>
        /// メニュー [設定値貼り付け] クリック処理イベントハンドラです。
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (IsMenuPasteSettingEnabled() == false)
            {
                return;
            }

            // An open editor loses focus to the grid before the setting arrays are read.
            if (this.grdLoggingData.Editor != null)
            {
                this.grdLoggingData.Focus();
            }
            DataManager dataManager = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;
            int[] devDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;
            // The backups are plain Array.Copy copies of both arrays, holding the same DeviceData
            // references. Restoring them means reassigning the setting's two array fields, as the
            // "No" answer and a failed slot allocation do.
            int[] devDataIndexArrayBk = new int[devDataIndexArray.Length];
            Array.Copy(devDataIndexArray, devDataIndexArrayBk, devDataIndexArray.Length);
            DeviceData[] deviceDataArrayBk = new DeviceData[deviceDataArray.Length];
            Array.Copy(deviceDataArray, deviceDataArrayBk, deviceDataArray.Length);

            // Clipboard data either comes back as a CopyDataInfo or is parsed from text. Items
            // failing CheckDeviceData carry ErrorDataFlg, and the loop below stops at them.
            CopyDataInfo copyDataInfo = GetCopyDataInfoFromClipboardData();
            if ((copyDataInfo == null) || (copyDataInfo.CopyData is List<DeviceData>) == false)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DeviceDataCopyErrorMessage);
                err.ShowMessageBox();
                return;
            }
            List<DeviceData> list = (List<DeviceData>)copyDataInfo.CopyData;
            List<int> selRowList = this.grdLoggingData.SelectedRows;
            if (selRowList.Count == 0)
            {
                return;
            }
            // continuityFlag tells whether the selected rows form one consecutive block. For
            // example, [5,6,7] is true and [5,7] is false.
            bool continuityFlag = true;
            for (int i = 1; i < selRowList.Count; i++)
            {
                if (selRowList[i] - selRowList[i - 1] != 1)
                {
                    continuityFlag = false;
                    break;
                }
            }
            if (list.Count > 0)
            {
                // The pasted block must fit below the top selected row. For example, grid row 125
                // is data index 123, and 6 items end at 129, past 128, so the error is shown.
                int tempRowData = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed + list.Count;
                if (tempRowData > devDataIndexArray.Length)
                {
                    CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataPasteOverError);
                    err.ShowMessageBox();
                    return;
                }
            }
            if (list.Count > 0)
            {
                // In cut mode the source rows listed in RowList are cleared before the overwrite
                // prompt, so they do not count as occupied targets.
                if (this._isCutSetting == true)
                {
                    for (int i = 0; i < copyDataInfo.RowList.Count; i++)
                    {
                        int rowData = copyDataInfo.RowList[i] - this.grdLoggingData.Rows.Fixed;
                        int iDeviceDataIndex = devDataIndexArray[rowData];
                        if (iDeviceDataIndex > -1)
                        {
                            deviceDataArray[iDeviceDataIndex] = null;
                            devDataIndexArray[rowData] = -1;
                        }
                    }
                }
            }

            List<int> pasteRowList = new List<int>();
            int fixedRowCount = this.grdLoggingData.Rows.Fixed;
            // Cut mode pastes list.Count rows. A consecutive selection pastes max(list, selection)
            // rows, and items repeat through i % list.Count: 2 items on 5 rows give A,B,A,B,A. A
            // scattered selection fills each selected row in turn.
            int pasteRowCount = (this._isCutSetting == true) ? list.Count : continuityFlag ? Math.Max(list.Count, selRowList.Count) : selRowList.Count;
            for (int i = 0; i < pasteRowCount; i++)
            {
                int tempRow = ((this._isCutSetting || continuityFlag) ? selRowList[0] + i : selRowList[i]) - fixedRowCount;
                // The first occupied target row brings one Yes/No prompt. No restores both backups
                // and returns; Yes stops the scan and overwrites every occupied target.
                if ((tempRow < devDataIndexArray.Length) && (devDataIndexArray[tempRow] != -1))
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Query, CLASS_CODE, 0, Resources.SummaryPasteOverWriteMsg);
                    DialogResult result = ctrlError.ShowMessageBox(this, MessageBoxButtons.YesNo);
                    if (result == DialogResult.No)
                    {
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = devDataIndexArrayBk;
                        dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArrayBk;
                        return;
                    }
                    break;
                }
            }
            string message = string.Empty;
            try
            {
                // The wait cursor is restored in the finally block, and again on the
                // slot-allocation failure path before its message.
                this.ChangeCursolWait();
                for (int i = 0; i < pasteRowCount; i++)
                {
                    // pasteRowList collects the grid rows actually written, used afterwards as the
                    // new selection.
                    pasteRowList.Add((this._isCutSetting || continuityFlag) ? selRowList[0] + i : selRowList[i]);
                    int rowData = pasteRowList[i] - fixedRowCount;
                    // Targets past the last data row are skipped rather than reported.
                    if (rowData >= devDataIndexArray.Length)
                    {
                        continue;
                    }
                    int settingDevIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowData];
                    if (settingDevIndex >= deviceDataArray.Length)
                    {
                        continue;
                    }
                    // A null item, an empty source row, clears the target row and frees its slot.
                    if (list[i % list.Count] == null)
                    {
                        if (settingDevIndex != -1)
                        {
                            devDataIndexArray[rowData] = -1;
                            deviceDataArray[settingDevIndex] = null;
                        }
                    }
                    else
                    {
                        // A flagged item ends the paste and is dropped from the selection. At the
                        // first item the copy-error message is queued, otherwise the interrupt
                        // message; earlier rows stay pasted, and the message shows in the finally
                        // block.
                        if (list[i % list.Count].ErrorDataFlg == true)
                        {
                            pasteRowList.RemoveAt(pasteRowList.Count - 1);
                            if (i == 0)
                            {
                                message = Resources.DeviceDataCopyErrorMessage;
                                break;
                            }
                            message = Resources.DeviceDataCopyInterruptMessage;
                            break;
                        }
                        // An empty target row needs a new slot. If CheckAddDeviceDataCount reports
                        // an error, both backups are restored and nothing from this paste remains.
                        if (settingDevIndex == -1)
                        {
                            AppCheckResult result2 = DataManager.CheckAddDeviceDataCount(SettingType.LoggingSetting, settingIndex, ref settingDevIndex);
                            if (result2.IsError == true)
                            {
                                this.BackCursolDefault();
                                result2.ShowMessageBox(CLASS_CODE, 0);
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = devDataIndexArrayBk;
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArrayBk;
                                return;
                            }
                        }
                        devDataIndexArray[rowData] = settingDevIndex;
                        // Each pasted item is cloned, so grid data never shares an object with the
                        // copy list; repeated items become separate objects.
                        deviceDataArray[settingDevIndex] = (DeviceData)list[i % list.Count].Clone();
                    }
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = devDataIndexArray;
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
                }
                grdLoggingData.SelectedRows = pasteRowList;
                // If the pasted range overlaps a source row in RowList, the copy info's CopyData
                // is cleared.
                for (int i = 0; i < list.Count; i++)
                {
                    int rowIndex = i + this.grdLoggingData.SelectedTopRow;
                    if (copyDataInfo.RowList.Contains(rowIndex) == true)
                    {
                        copyDataInfo.CopyData = null;
                        break;
                    }
                }
                // A cut can be pasted once; afterwards the copy info is emptied and cut mode ends.
                if (this._isCutSetting == true)
                {
                    copyDataInfo.CopyData = null;
                    this._isCutSetting = false;
                }
                    
                // RedrawGrid rebuilds every row from the updated arrays, including backups and
                // styles, before the change flag is raised.
                RedrawGrid();
                this._isChanged = true;

                RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                // The cursor is restored first, then the queued message is shown, so it appears
                // after the redraw.
                this.BackCursolDefault();
                if (string.IsNullOrEmpty(message) == false)
                {
                    CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                    err.ShowMessageBox();
                }
            }
        }

        /// <summary>
        /// メニュー [設定値切り取り] を行います。<br />
        /// </summary>
        public override void MenuCutSetting()
        {
            if (this.IsMenuCutSettingEnabled() == false)
            {
                return;
            }
            // Cut copies the selection to the clipboard, then deletes it without the confirmation
            // prompts.
            this.CopySetting();
            this.DeleteSetting(false);
        }

        /// <summary>
        /// メニュー [挿入して設定値貼り付け] クリック処理イベントハンドラです。
        /// </summary>
        public override void MenuCopyInsertSetting()
        {
            // This method does no enabled check of its own; contextMenuCopyInsertSetting_Click
            // checks before calling it.
            CopyDataInfo copyDataInfo = GetCopyDataInfoFromClipboardData();
            if ((copyDataInfo == null) || (copyDataInfo.CopyData is List<DeviceData>) == false)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DeviceDataCopyErrorMessage);
                err.ShowMessageBox();
                return;
            }
            List<DeviceData> list = (List<DeviceData>)copyDataInfo.CopyData;

            DataManager dataManager = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;
            int[] devDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;
            int[] devDataIndexArrayBk = new int[devDataIndexArray.Length];
            Array.Copy(devDataIndexArray, devDataIndexArrayBk, devDataIndexArray.Length);
            DeviceData[] deviceDataArrayBk = new DeviceData[deviceDataArray.Length];
            Array.Copy(deviceDataArray, deviceDataArrayBk, deviceDataArray.Length);
            // In cut mode the source rows are cleared before the room check, so they count as free
            // space.
            if (list.Count > 0)
            {
                if (this._isCutSetting == true)
                {
                    // 切り取り元を先に空白化する
                    for (int i = 0; i < copyDataInfo.RowList.Count; i++)
                    {
                        int rowData = copyDataInfo.RowList[i] - this.grdLoggingData.Rows.Fixed;
                        int iDeviceDataIndex = devDataIndexArray[rowData];
                        if (iDeviceDataIndex > -1)
                        {
                            deviceDataArray[iDeviceDataIndex] = null;
                            devDataIndexArray[rowData] = -1;
                        }
                    }
                }
            }

            int fixedRowCount = this.grdLoggingData.Rows.Fixed;
            int beginRowData = this.grdLoggingData.SelectedTopRow - fixedRowCount;
            int lastIndex = 0;
            bool isError = false;
            // The insert must fit below the top selected row, and the last list.Count rows must be
            // empty because every row from the insert point moves down. For example, inserting 3
            // items needs data rows 125..127 empty.
            if ((beginRowData + list.Count) > devDataIndexArray.Length)
            {
                isError = true;
            }
            else
            {
                lastIndex = list.Count;
                for (int i = devDataIndexArray.Length - lastIndex; i < devDataIndexArray.Length; i++)
                {
                    if (devDataIndexArray[i] != -1)
                    {
                        isError = true;
                        break;
                    }
                }
            }
            if (isError == true)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError);
                err.ShowMessageBox();
                return;
            }
            // lastIndex is recounted as the number of items before the first flagged one, and rows
            // shift down by that amount. A list whose first item is flagged shifts nothing.
            lastIndex = 0;

            foreach (DeviceData data in list)
            {
                if ((data != null) && (data.ErrorDataFlg == true))
                {
                    break;
                }
                lastIndex++;
            }
            string message = string.Empty;
            try
            {
                this.ChangeCursolWait();
                if (lastIndex > 0)
                {
                    List<DeviceData> dataList = new List<DeviceData>();
                    List<int> indexList = new List<int>();
                    int devIndex = 0;
                    // Rows from the insert point to the end are lifted into dataList and indexList
                    // and cleared, then put back lastIndex rows lower with their original slot
                    // indexes. For example, with insert point 10 and lastIndex 2, row 10 moves to
                    // 12 and row 11 to 13.
                    for (int i = beginRowData; i < devDataIndexArray.Length; i++)
                    {
                        indexList.Add(devDataIndexArray[i]);
                        devIndex = devDataIndexArray[i];
                        if (devIndex == -1)
                        {
                            dataList.Add(null);
                        }
                        else
                        {
                            dataList.Add(deviceDataArray[devIndex]);
                            deviceDataArray[devIndex] = null;
                        }
                        devDataIndexArray[i] = -1;
                    }
                    int indexData = 0;
                    // The lifted rows that would land past the end are dropped. These are the last
                    // rows, which the room check proved empty.
                    for (int i = beginRowData + lastIndex; i < devDataIndexArray.Length; i++)
                    {
                        if (indexList[indexData] == -1)
                        {
                            devIndex = devDataIndexArray[i];
                            if (devIndex != -1)
                            {
                                devDataIndexArray[i] = -1;
                                deviceDataArray[devIndex] = null;
                            }
                        }
                        else
                        {
                            // The moved row gets a clone in its original slot, so the slot number
                            // stays the same while the object is new.
                            DeviceData data = (DeviceData)dataList[indexData].Clone();
                            devIndex = indexList[indexData];
                            devDataIndexArray[i] = devIndex;
                            deviceDataArray[devIndex] = data;
                        }
                        indexData++;
                    }
                }
                // The items are then written into the freed rows with the same rules as a paste:
                // null clears a row, a flagged item stops with a message, and an empty row gets a
                // new slot or the backups are restored.
                for (int i = 0; i < list.Count; i++)
                {
                    int settingDevIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[beginRowData + i];
                    if (settingDevIndex >= deviceDataArray.Length)
                    {
                        continue;
                    }
                    if (list[i] == null)
                    {
                        if (settingDevIndex != -1)
                        {
                            devDataIndexArray[beginRowData + i] = -1;
                            deviceDataArray[settingDevIndex] = null;
                        }
                    }
                    else
                    {
                        if (list[i].ErrorDataFlg == true)
                        {
                            if (i == 0)
                            {
                                message = Resources.DeviceDataCopyErrorMessage;
                                break;
                            }
                            message = Resources.DeviceDataCopyInterruptMessage;
                            break;
                        }
                        if (settingDevIndex == -1)
                        {
                            AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.LoggingSetting, settingIndex, ref settingDevIndex);
                            if (result.IsError == true)
                            {
                                this.BackCursolDefault();
                                result.ShowMessageBox(CLASS_CODE, 0);
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = devDataIndexArrayBk;
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArrayBk;
                                return;
                            }
                        }
                        devDataIndexArray[beginRowData + i] = settingDevIndex;
                        deviceDataArray[settingDevIndex] = (DeviceData)list[i].Clone();
                    }
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = devDataIndexArray;
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
                }
                // After a cut insert, the copy info is emptied and cut mode ends.
                if ((list.Count > 0) && (this._isCutSetting == true))
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        int rowIndex = i + grdLoggingData.SelectedTopRow;
                        if (copyDataInfo.RowList.Contains(rowIndex) == true)
                        {
                            copyDataInfo.CopyData = null;
                        }
                    }
                    copyDataInfo.CopyData = null;
                    this._isCutSetting = false;
                }
                this.RedrawGrid();
                this._isChanged = true;

                // The new selection covers the inserted rows up to, but not including, the first
                // flagged item.
                List<int> pasteRowList = new List<int>();
                for (int i = 0; i < list.Count; i++)
                {
                    if ((list[i] != null) && (list[i].ErrorDataFlg == true))
                    {
                        break;
                    }
                    int rowIndex = i + grdLoggingData.SelectedTopRow;
                    pasteRowList.Add(rowIndex);
                }
                this.grdLoggingData.SelectedRows = pasteRowList;
                this.RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                this.BackCursolDefault();
                if (string.IsNullOrEmpty(message) == false)
                {
                    CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                    err.ShowMessageBox();
                }
            }
        }

        /// <summary>
        /// メニュー [挿入して切り取り値貼り付け] クリック処理イベントハンドラです。
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            // Cut-insert reads the application copy info directly, not the clipboard. RowList[0]
            // gives the top source row of the cut block, and the block moves as a whole.
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<DeviceData> list = (List<DeviceData>)copyDataInfo.CopyData;
            if (list.Count == 0)
            {
                return;
            }
            int cutRowData = -1;

            DataManager dataManager = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;
            int[] devDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;
            int[] devDataIndexArrayBk = new int[devDataIndexArray.Length];
            Array.Copy(devDataIndexArray, devDataIndexArrayBk, devDataIndexArray.Length);
            DeviceData[] deviceDataArrayBk = new DeviceData[deviceDataArray.Length];
            Array.Copy(deviceDataArray, deviceDataArrayBk, deviceDataArray.Length);

            cutRowData = copyDataInfo.RowList[0] - this.grdLoggingData.Rows.Fixed;
            int beginRowData = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;

            
            try
            {
                this.ChangeCursolWait();
                int addCount = list.Count;
                if (addCount > 0)
                {
                    int fromRowIndex = -1;
                    int toRowIndex = -1;
                    int fromRowCount = -1;
                    int toRowCount = -1;
                    // Target at or above the source: rows from the target to the row above the
                    // source shift down by addCount. Target below the source: rows after the cut
                    // block up to the target shift up. For example, cut rows 5..6 to target 10
                    // moves rows 7..9 to 5..7.
                    if (beginRowData <= cutRowData)
                    {
                        fromRowIndex = beginRowData;
                        toRowIndex = cutRowData - 1;
                        fromRowCount = fromRowIndex + addCount;
                        toRowCount = toRowIndex + addCount;
                    }
                    else
                    {
                        fromRowIndex = cutRowData + addCount;
                        toRowIndex = beginRowData - 1;
                        fromRowCount = fromRowIndex - addCount;
                        toRowCount = toRowIndex - addCount;
                    }
                    List<DeviceData> dataList = new List<DeviceData>();
                    List<int> indexList = new List<int>();
                    int devIndex = 0;
                    for (int i = fromRowIndex; i <= toRowIndex; i++)
                    {
                        indexList.Add(devDataIndexArray[i]);
                        devIndex = devDataIndexArray[i];
                        if (devIndex == -1)
                        {
                            dataList.Add(null);
                        }
                        else
                        {
                            dataList.Add(deviceDataArray[devIndex]);
                            deviceDataArray[devIndex] = null;
                        }
                        devDataIndexArray[i] = -1;
                    }
                    int indexData = 0;
                    for (int i = fromRowCount; i <= toRowCount; i++)
                    {
                        if (indexList[indexData] == -1)
                        {
                            devIndex = devDataIndexArray[i];
                            if (devIndex != -1)
                            {
                                devDataIndexArray[i] = -1;
                                deviceDataArray[devIndex] = null;
                            }
                        }
                        else
                        {
                            DeviceData data = (DeviceData)dataList[indexData].Clone();
                            devIndex = indexList[indexData];
                            // A destination row that still holds a slot has that slot freed before
                            // the moved row takes its place.
                            if (devDataIndexArray[i] != -1)
                            {
                                deviceDataArray[devDataIndexArray[i]] = null;
                            }
                            devDataIndexArray[i] = devIndex;
                            deviceDataArray[devIndex] = data;
                        }
                        indexData++;
                    }
                }
                // When the target is below the source, the write position moves up by addCount:
                // target 10 from source 5 with 2 items becomes 8. A target within addCount of the
                // source is pinned to the source row.
                if (beginRowData > cutRowData)
                {
                    if (beginRowData - cutRowData > addCount)
                    {
                        beginRowData -= addCount;
                    }
                    else
                    { 
                        beginRowData = cutRowData;
                    }
                }
                // Cut-insert writes items without checking ErrorDataFlg; null items clear rows,
                // and a failed slot allocation restores both backups.
                for (int i = 0; i < list.Count; i++)
                {
                    int settingDevIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[beginRowData + i];
                    if (settingDevIndex >= deviceDataArray.Length)
                    {
                        continue;
                    }
                    if (list[i] == null)
                    {
                        if (settingDevIndex != -1)
                        {
                            devDataIndexArray[beginRowData + i] = -1;
                            deviceDataArray[settingDevIndex] = null;
                        }
                    }
                    else
                    {
                        if (settingDevIndex == -1)
                        {
                            AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.LoggingSetting, settingIndex, ref settingDevIndex);
                            if (result.IsError == true)
                            {
                                this.BackCursolDefault();
                                result.ShowMessageBox(CLASS_CODE, 0);
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = devDataIndexArrayBk;
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArrayBk;                 
                                return;
                            }
                        }
                        devDataIndexArray[beginRowData + i] = settingDevIndex;
                        deviceDataArray[settingDevIndex] = (DeviceData)list[i].Clone();
                    }
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray = devDataIndexArray;
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray = deviceDataArray;
                }
                if ((list.Count > 0) && (this._isCutSetting == true))
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        int rowIndex = i + grdLoggingData.SelectedTopRow;
                        if (copyDataInfo.RowList.Contains(rowIndex) == true)
                        {
                            copyDataInfo.CopyData = null;
                        }
                    }
                    copyDataInfo.CopyData = null;
                    this._isCutSetting = false;
                }
                this.RedrawGrid();
                this._isChanged = true;

                List<int> pasteRowList = new List<int>();
                for (int i = 0; i < list.Count; i++)
                {
                    // The new selection is the block's final position in grid rows, beginRowData
                    // plus the fixed rows.
                    int rowIndex = i + (beginRowData + this.grdLoggingData.Rows.Fixed);
                    pasteRowList.Add(rowIndex);
                }
                this.grdLoggingData.SelectedRows = pasteRowList;
                this.RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                this.BackCursolDefault();
            }
        }

        /// <summary>
        /// メニュー [デバイスデータ一括設定] クリック処理イベントハンドラです。
        /// </summary>
        public override void MenuDeviceDataBatchSetting()
        {
            // OnlinDigShowFlg on the parent form blocks a second dialog. It is set before the
            // dialog and cleared in finally, even when the dialog throws.
            if (this.ParentForm is BaseForm)
            {
                if (((BaseForm)this.ParentForm).OnlinDigShowFlg)
                {
                    return;
                }
            }
            else
            {
                return;
            }
            ((BaseForm)this.ParentForm).OnlinDigShowFlg = true;
            try
            {
                if (IsMenuDeviceDataBatchSettingEnabled() == false)
                {
                    return;
                }
                if (this.grdLoggingData.Editor != null)
                {
                    this.grdLoggingData.Focus();
                }

                // The dialog is built with the setting's current data-point total, and it writes
                // into the setting through SettingType and SettingIndex.
                using (DeviceDataBatchForm_RCPU frm
                    = new DeviceDataBatchForm_RCPU(DataManager.GetSettingDataPoints(this._settingControl.SettingType, this._settingControl.SettingIndex)))
                {
                    frm.SettingType = this._settingControl.SettingType;
                    frm.SettingIndex = this._settingControl.SettingIndex;
                    if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        // 変更フラグを立てる
                        this._isChanged = true;

                        this.RedrawGrid();

                        // After OK the grid is rebuilt, and the last row the dialog wrote, when it
                        // reports one, becomes the selection.
                        if (frm.LastDataLoggingIndex != -1)
                        {
                            int row = frm.LastDataLoggingIndex + this.grdLoggingData.Rows.Fixed;
                            List<int> selRowList = new List<int>();
                            selRowList.Add(row);
                            this.grdLoggingData.SelectedRows = selRowList;
                        }
                    }
                }
            }
            finally
            {
                ((BaseForm)this.ParentForm).OnlinDigShowFlg = false;
            }
        }

        /// <summary>
        /// メニュー [削除] クリック処理イベントハンドラです。
        /// </summary>
        public override void MenuDeleteSetting()
        {
            if (IsMenuDeleteSettingEnabled() == false)
            {
                return;
            }
            // MenuDeleteSetting repeats the enabled check before reaching the confirming delete
            // path.
            btnDelete_Click(null, null);
        }

        /// <summary>
        /// 再描画メソッドです。
        /// </summary>
        public override void MenuRedraw()
        {
            // MenuRedraw rebuilds every row from DataManager, also recomputing the delete flag and
            // the 128-point warning.
            RedrawGrid();
        }

        /// <summary>
        /// グリッドのキーダウンイベントです。
        /// </summary>
        private void grdLoggingData_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the confirming delete only when the delete menu would be
            // enabled.
            if (e.KeyCode == Keys.Delete && this.IsMenuDeleteSettingEnabled() == true)
            {
                btnDelete_Click(sender, e);
            }
        }

        /// <summary>
        /// グリッドコンテキストメニューのアイテムが開かれるときに発生します。
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The grid is focused first because most enabled checks below require ActiveControl to
            // be the grid.
            this.grdLoggingData.Focus();
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled  = this.IsMenuDeleteSettingEnabled();
            this.contextMenuCutSetting.Enabled = this.IsMenuCutSettingEnabled();
            this.contextMenuBatchInsertSetting.Enabled = this.IsMenuDeviceDataBatchSettingEnabled();
            this.contextMenuCopyInsertSetting.Enabled = IsMenuCopyInsertSettingEnabled();
            this.contextMenuUpSetting.Enabled = this.IsMenuUpSettingEnabled();
            this.contextMenuDownSetting.Enabled = this.IsMenuDownSettingEnabled();
            this.contextMenuPasteClipboardData.Enabled = this.IsMenuPasteClipboardDataEnabled();
            this.contextMenuInsertClipboardData.Enabled = this.IsMenuInsertClipboardDataEnabled();
        }

        /// <summary>
        /// コンテキストメニュー [設定値コピー] クリック時のイベントハンドラです。
        /// </summary>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCopySettingEnabled() == true)
            {
                MenuCopySetting();
            }
        }

        /// <summary>
        /// コンテキストメニュー [設定値貼り付け] クリック時のイベントハンドラです。
        /// </summary>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuPasteSettingEnabled() == true)
            {
                MenuPasteSetting();
            }
        }

        /// <summary>
        /// 削除クリック時の処理を行います。
        /// </summary>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            if (isDelete == true)
            {
                this.btnDelete_Click(sender, e);
            }
        }

        /// <summary>
        /// メニュー [定型置換] クリック時の処理を行います。
        /// </summary>
        /// <remarks>定型置換実行前の処理を行います。</remarks>
        public override void MenuReplaceDevicePreProcess()
        {
            // グリッドの選択セルを未選択状態にする
            if (this.grdLoggingData.Editor != null)
            {
                this.grdLoggingData.Focus();
            }
        }

        /// <summary>
        /// コンテキストメニュー [デバイスデータ一括設定] クリック時のイベントハンドラです。
        /// </summary>
        private void contextMenuBatchInsertSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuDeviceDataBatchSettingEnabled() == true)
            {
                MenuDeviceDataBatchSetting();
            }
        }
        #region メニュー処理

        /// <summary>
        /// 設定値をクリップボードおよび内部クリップボードへコピーします。
        /// </summary>
        private void CopySetting()
        {
            // Copy info records this control's name and the grid name alongside the rows.
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = this.grdLoggingData.Name;

            List<DeviceData> list = new List<DeviceData>();
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;
            DeviceData[] dataArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray;
            List<int> selIndexList = this.grdLoggingData.SelectedRows;
            // Each selected row contributes one item: null for an empty row, otherwise the
            // DeviceData object itself, not a clone. Pasting clones later.
            for (int i = 0; i < selIndexList.Count; i++)
            {
                int rowData = selIndexList[i] - this.grdLoggingData.Rows.Fixed;
                int dataIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowData];
                if (dataIndex == -1)
                {
                    list.Add(null);
                }
                else
                {
                    list.Add(dataArray[dataIndex]);
                }
            }
            copyDataInfo.CopyData = list;
            // RowList keeps the grid rows of the source. Cut paste uses it to clear them, and
            // paste uses it for the overlap check.
            copyDataInfo.RowList = selIndexList;
            try
            {
                // The clipboard gets both a text form and the CopyDataInfo object.
                // Clipboard.SetDataObject with true keeps the data after the application exits. A
                // clipboard exception ends the copy silently.
                string textData = GetClipboardStringFromCopyDataInfo(copyDataInfo);
                DataObject obj = new DataObject();
                if (string.IsNullOrEmpty(textData) == false)
                {
                    obj.SetData(textData);
                }
                obj.SetData(copyDataInfo);
                Clipboard.SetDataObject(obj, true);
            }
            catch (Exception)
            {
                return;
            }
            // The selection is reassigned to itself before the toolbar is refreshed.
            grdLoggingData.SelectedRows = grdLoggingData.SelectedRows;
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// コンテキストメニュー [設定値切り取り] クリック時のイベントハンドラです。
        /// </summary>
        private void contextMenuCutSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCutSettingEnabled() == true)
            {
                MenuCutSetting();
            }
        }

        /// <summary>
        /// コンテキストメニュー [挿入して設定値貼り付け] クリック時のイベントハンドラです。
        /// </summary>
        private void contextMenuCopyInsertSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCopyInsertSettingEnabled() == true)
            {
                MenuCopyInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニュー [挿入して切り取り値貼り付け] クリック時のイベントハンドラです。
        /// </summary>
        private void contextMenuCutInsertSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCutInsertSettingEnabled() == true)
            {
                MenuCutInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        #endregion 

        /// <summary>
        /// コントロール間のサイズを設定します。
        /// </summary>
        /// <param name="size">サイズ</param>
        public override void SetControlPos(Size size)
        {
            // The grid keeps a margin of 40 pixels in width and 90 in height. Worked example with
            // width 864: grid 824, colWidth 824-61-41-18 = 704, start and end 200 each, data type
            // 171, size 44, output type 704-(200+200+171+3) = 130, button 18.
            this.Size = size;
            Size oldGrdSize = grdLoggingData.Size;
            Size grdSize = new Size(size.Width - 40, size.Height - 90);
            grdLoggingData.Size = grdSize;

            int colWidth = grdSize.Width - 61 - 41 - 18;
            grdLoggingData.Cols[(int)grdLoggingColIndex.DeviceStart].Width = colWidth * 200 / 704;
            grdLoggingData.Cols[(int)grdLoggingColIndex.DeviceEnd].Width = colWidth * 200 / 704;
            grdLoggingData.Cols[(int)grdLoggingColIndex.DataType].Width = colWidth * 175 / 704 - 4;
            grdLoggingData.Cols[(int)grdLoggingColIndex.Size].Width = 44;
            grdLoggingData.Cols[(int)grdLoggingColIndex.OutputType].Width = colWidth - (grdLoggingData.Cols[(int)grdLoggingColIndex.DeviceStart].Width + grdLoggingData.Cols[(int)grdLoggingColIndex.DeviceEnd].Width + grdLoggingData.Cols[(int)grdLoggingColIndex.DataType].Width + 3);
            grdLoggingData.Cols[(int)grdLoggingColIndex.ButtonOutputType].Width = 18;
            
        }

        /// <summary>
        /// コントロールの上へボタンが有効かどうかを返します。<br />
        /// </summary>
        /// <returns>コントロールの上へボタンが有効かどうか</returns>
        public override bool IsMenuUpSettingEnabled()
        {
            // Up is disabled when the first data row (grid row Rows.Fixed) is selected, so no swap
            // moves a row into the header.
            bool ret = false;
            if (this.ActiveControl == this.grdLoggingData)
            {
                List<int> rowList = this.grdLoggingData.SelectedRows;
                ret = rowList.Count > 0 && !rowList.Contains(this.grdLoggingData.Rows.Fixed);
            }
            return ret;
        }

        /// <summary>
        /// コントロールの下へボタンが有効かどうかを返します。<br />
        /// </summary>
        /// <returns>コントロールの下へボタンが有効かどうか</returns>
        public override bool IsMenuDownSettingEnabled()
        {
            bool ret = false;
            if(this.ActiveControl == this.grdLoggingData)
            { 
                List<int> rowList = this.grdLoggingData.SelectedRows;
                // Down is disabled when the last grid row is selected, so rowData + 1 stays inside
                // the array.
                ret = rowList.Count > 0 && !rowList.Contains(this.grdLoggingData.Rows.Count - 1);
            }
            return ret;
        }


        /// <summary>
        /// 選択コントロールの上へメニュー処理を行います。
        /// </summary>
        public override void MenuMoveUp()
        {
            // The base move runs first, then the same swap as the context-menu Up item.
            base.MenuMoveUp();

            this.contextMenuUpSetting_Click(null,null);
        }
      
        /// <summary>
        /// 選択コントロールの下へメニュー処理を行います。
        /// </summary>
        public override void MenuMoveDown()
        {
            base.MenuMoveDown();

            this.contextMenuDownSetting_Click(null,null);
        }

        /// <summary>
        /// コンテキストメニュー [上へ] クリック時のイベントハンドラです。
        /// </summary>
        private void contextMenuUpSetting_Click(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            if (this.IsMenuUpSettingEnabled() == false)
            {
                return;
            }

            // 設定値を取得
            List<int> rowList = this.grdLoggingData.SelectedRows;
            if (rowList.Count == 0)
            {
                return;
            }

            // Selected rows are swapped upward in ascending order, so a consecutive block moves as
            // a unit: rows 5 and 6 become 4 and 5. Only index entries move; DeviceData slots stay
            // put.
            for(int i=0; i < rowList.Count; i++)
            {
                int rowData = rowList[i] - this.grdLoggingData.Rows.Fixed;
                int[] devDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
                AppUtil.Swap(ref devDataIndexArray[rowData], ref devDataIndexArray[rowData - 1]);
                rowList[i] = rowList[i] - 1; // ★upはー１
            }

            // Rows have moved, so the copy info's RowList is stale and is dropped.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            
            this.RedrawGrid();

            // 変更フラグを立てる
            this._isChanged = true;
            // The selection follows the moved rows, each index lowered by one in the loop.
            this.grdLoggingData.SelectedRows = rowList;
            RedrawButtons();

        }

        /// <summary>
        /// コンテキストメニュー [下へ] クリック時のイベントハンドラです。
        /// </summary>
        private void contextMenuDownSetting_Click(object sender, EventArgs e)
        {         
            DataManager dataManager = DataManager.GetInstance();

            if (this.IsMenuDownSettingEnabled() == false)
            {
                return;
            }

            // 設定値を取得
            List<int> rowList = this.grdLoggingData.SelectedRows;
            if (rowList.Count == 0)
            {
                return;
            }

            // Down swaps in descending order for the same reason: the lowest row of a block moves
            // last, so rows 5 and 6 become 6 and 7.
            for (int i = rowList.Count - 1; i >= 0; i--)
            {
                int rowData = rowList[i] - this.grdLoggingData.Rows.Fixed;
                int[] devDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
                AppUtil.Swap(ref devDataIndexArray[rowData], ref devDataIndexArray[rowData + 1]);
                rowList[i] = rowList[i] + 1; // ★downは＋１
            }

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            this.RedrawGrid();

            // 変更フラグを立てる
            this._isChanged = true;
            this.grdLoggingData.SelectedRows = rowList;
            RedrawButtons();
        }

        /// <summary>
        /// この共通コントロールページがチェック可能の状態かどうかを返します。
        /// </summary>
        public override bool CheckPageRequired()
        {
            // CheckPageRequired reports only the required check; the consistency check is not part
            // of it.
            return (this.CheckRequired().IsError == false);
        }

        /// <summary>
        /// グリッドにフォーカスが当たった時のイベントです。
        /// </summary>
        private void grdLoggingData_Enter(object sender, EventArgs e)
        {
            // Entering or leaving the grid refreshes the parent toolbar and redraws the button
            // images in column 6.
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
            this.DispGridBtn();
        }
        private void grdLoggingData_Leave(object sender, EventArgs e)
        {
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
            this.DispGridBtn();
        }

        /// <summary>
        /// セルの入力チェックを行うイベントです。
        /// </summary>
        private void grdLoggingData_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // SelectedRowsFlg is true while this handler reselects cells itself. The reentrant
            // validation that follows is then skipped.
            if (SelectedRowsFlg == false)
            {
                // _bleavePage starts as true, and the handler ends with e.Cancel set to its
                // negation. Each failure below sets it false to keep the editor open.
                this._bleavePage = true;

                Control ctrl = grdLoggingData.Editor;

                // 別フォームへ遷移した場合は処理を抜ける
                if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
                {
                    // When the parent form is switching forms, validation is skipped and the
                    // empty-size state is dropped.
                    isSizeEmptyFlg = false;
                    return;
                }
                // ワイヤレス対応端末設定でキャンセルボタンを押した場合(どの編集セパセルでもいける。)
                if (this.ActiveControl == null && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(grdLoggingData))
                {
                    // CancelボタンでオリジナルのTextBoxを使うのためCancel押下前、Pair点数取得エラー状態に残る。新たにCancelボタン押下後、
                    // CancelボタンによりOnValidatingに入ることを防止するためして、キャンセル操作を行わなかった場合も同じく、オリジナルのTextBoxに状態戻る。
                    if (grdLoggingData.Editor != null && grdLoggingData.Editor is CustomTextBox)
                    {
                        ((CustomTextBox)grdLoggingData.Editor).RollbackText(); 
                    }
                    // When the cancel button of the owning control has focus, the editor's text is
                    // rolled back and validation is skipped.
                    isSizeEmptyFlg = false;
                    return;
                }
                // The row and column being validated, and the size seen before the edit, are
                // recorded for SelChange, AfterEdit and the button handlers.
                iValidatingRow = e.Row;
                iValidatingCol = e.Col;
                if ((grdLoggingData[grdLoggingData.Selection.BottomRow, (int)grdLoggingColIndex.Size]) != null)
                {
                    isettingSize = (int)grdLoggingData[grdLoggingData.Selection.BottomRow, (int)grdLoggingColIndex.Size];
                }



                // An empty size editor raises isSizeEmptyFlg. CellChanged then ignores the change
                // and SelChange or AfterEdit report it.
                if ((ctrl != null) && (this.grdLoggingData.Col == (int)grdLoggingColIndex.Size) && ctrl is CustomTextBox && ((CustomTextBox)ctrl).Text.ToString() == "")
                {
                    isSizeEmptyFlg = true;
                }

                // データタブのアドレス列からデバイス点数へ移動した時
                if (grdLoggingData.Selection.LeftCol == (int)grdLoggingColIndex.Size)
                {
                    // データタブのデバイス点数へ移動した時
                    if (iValidatingRow == grdLoggingData.Selection.BottomRow)
                    {
                      
                        // While leaving a size cell on the same row without focus in the editor,
                        // the editor's own validation runs with DataDeviceSizeError2. A failure
                        // puts focus back in the editor and cancels, since _bleavePage is still
                        // true.
                        if (this.ActiveControl == null || this.ActiveControl != ctrl)
                        {//今区間から、回線線選又は計器ガイド又はオンライン・モニタへ移動する時は、行動が発生しない
                            if (((CustomTextBox)ctrl).TextBoxValidating("", GuiIconIdType.Error, Resources.DataDeviceSizeError2, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
                            {
                               
                                grdLoggingData.Focus();
                                ctrl.Focus();
                                AppManager.GetInstance().RedrawToolBar();
                                isSizeEmptyFlg = false;
                                e.Cancel = _bleavePage; 
                                return;
                            }
                        }
                    }
                }

                //Tab移動だと以下の位置へジャップ
                //　データ点数の項目から次の行のデバイスへジャップ
                if ((this.ActiveControl == this.grdLoggingData))
                {
                    // When the grid itself is active, ProcessTabKey(true) moves to the next cell.
                    this.ProcessTabKey(true);
                }


                // 対象のコントロールが存在したら
                if (ctrl != null)
                {
                    // The defaults are an empty device, Unspecified and size 1. The DataType
                    // column case and the two editable text columns may replace them.
                    string device = "";
                    DataType tempDataType = DataType.Unspecified;
                    int tempSize = 1;

                    switch (grdLoggingData.Col)
                    {
                        // デバイスタブのデバイス列あるアドレス列もしくはデータタブのアドレス列
                        case (int)grdLoggingColIndex.DeviceStart:
                        // DeviceStart and Size share this path. For DeviceStart the device comes
                        // from the editor text; for Size it comes from the row's stored
                        // start-device cell.
                        case (int)grdLoggingColIndex.Size:
                            {
                                if (ctrl is CustomTextBox)
                                {
                                    device = DataManager.ToUpperDevice(((CustomTextBox)ctrl).Text);

                                    // デバイスを設定する前のデバイス格納用の変数
                                    string tmpDeviceStr = "";

                                    // デバイスタブのデバイス列から移動した場合
                                    if (grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DeviceStart] != null)
                                    {
                                        tmpDeviceStr = (string)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DeviceStart];

                                        // デバイスタブのデバイス列アドレス列というほかの列に移動した場合
                                        if (grdLoggingData.Col != (int)grdLoggingColIndex.DeviceStart)
                                        {
                                            device = tmpDeviceStr;
                                        }
                                    }
                                   
                                    // デバイスタブのデバイス列もしくはデータタブのアドレス列
                                    if (((this.grdLoggingData.Col == (int)grdLoggingColIndex.Size) ||
                                         (this.grdLoggingData.Col == (int)grdLoggingColIndex.DeviceStart &&
                                            (device != "" || (device == "" && tmpDeviceStr != "")))))
                                    {
                                        // デバイス/ユーザーフレーム名でloggingプログラムで同じ名前がないことをチェックする
                                        if (this.grdLoggingData.Col == (int) grdLoggingColIndex.DeviceStart)
                                        {
                                            // For a start-device edit with text, or one clearing
                                            // an existing device, three checks run: editor
                                            // validation, program-file name validity, and the
                                            // one-program-file rule. Any failure keeps the editor
                                            // open.
                                            if (!((CustomTextBox)ctrl).TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, "", GuiIconIdType.Error))
                                            {
                                                _bleavePage = false;
                                                e.Cancel = !_bleavePage;
                                                return;
                                            }

                                            if (!IsValidProgramFileName(ctrl.Text))
                                            {
                                                MessageBox.Show(Resources.LocalDeviceProgramNameError_RCPU,
                                                    Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                                                _bleavePage = false;
                                                e.Cancel = !_bleavePage;
                                                return;
                                            }

                                            if (!CheckProgramFileName(ctrl.Text))
                                            {
                                                MessageBox.Show(Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                                                    Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);

                                                _bleavePage = false;
                                                e.Cancel = !_bleavePage;
                                                return;
                                            }
                                        }
                                        // A result of 0 means the editor text is valid. Bit
                                        // devices take Bit; other devices keep the cell's type,
                                        // with Bit or Unspecified becoming UnsignedBin16.
                                        if (((CustomTextBox)ctrl).TextBoxValidating() == 0)
                                        {
                                            #region 正常入力値の時

                                            // ビットの時
                                            if (DataManager.GetDeviceType(device) == DeviceType.BitDevice)
                                            {
                                                // 現在の入力値を格納 [表示データ型式]を「ビット」に切り替える
                                                tempDataType = DataType.Bit;
                                            }
                                            else
                                            {
                                                // 入力した値を格納する
                                                if (grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DataType] != null)
                                                {
                                                    tempDataType = (DataType)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DataType];
                                                }
    
                                                // [表示データ形式]が入力なし、ビットの場合ワード、入力したある場合
                                                // ①[表示データ形式]のビットからワードに切り替える。②[表示データ形式]が空白のままdefault状態ワードに初期化する。
                                                if (tempDataType == DataType.Bit || (sbyte)tempDataType == (sbyte)DataType.Unspecified)
                                                {
                                                    tempDataType = DataType.UnsignedBin16;
                                                }

                                                // 数値データ以外は点数が1固定
                                                if (tempDataType == DataType.String || tempDataType == DataType.Byte)
                                                {
                                                    if (grdLoggingData.Col == (int)grdLoggingColIndex.Size)
                                                    {
                                                        // For String or Byte, the size comes from the size
                                                        // editor while editing that column, otherwise from
                                                        // the stored Size cell.
                                                        tempSize = Convert.ToInt32(((CustomTextBox)ctrl).Text);
                                                    }
                                                    // デバイスタブからデータタブに行動する場合
                                                    else if (grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.Size] != null)
                                                    {
                                                        tempSize = (int)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.Size];
                                                    }
                                                }
                                            }
                                            // 直前値格納用変数に格納
                                            isettingSize = tempSize;
                                            #endregion
                                        }
                                        else if (ctrl.Text != "") 
                                        {                                            

                                            #region 入力エラーの時
                                            // 入力値エラーの場合 ビットの時
                                            if (DataManager.GetDeviceType(device) == DeviceType.BitDevice)
                                            {
                                                // [表示データ型式]を「ビット」
                                                tempDataType = DataType.Bit;
                                            }
                                            else
                                            {
                                                // 入力した値を格納する
                                                if (grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DataType] != null)
                                                {
                                                    // With invalid but non-empty text the same type
                                                    // logic runs. A size that fails to convert becomes
                                                    // -1, which skips the end-device check further down
                                                    // (it needs tempSize > 0).
                                                    tempDataType = (DataType)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DataType];
                                                }

                                                // [表示データ形式]が入力なし、ビットの場合ワード、入力したある場合
                                                // ①[表示データ形式]のビットからワードに切り替える。②[表示データ形式]が空白のままdefault状態ワードに初期化する。
                                                if (tempDataType == DataType.Bit || (sbyte)tempDataType == (sbyte)DataType.Unspecified)
                                                {
                                                    tempDataType = DataType.UnsignedBin16;
                                                }
                                            }

                                            // 数値データ以外は点数が1固定
                                            if (tempDataType == DataType.String || tempDataType == DataType.Byte)
                                            {

                                                try
                                                {
                                                    if (grdLoggingData.Col == (int)grdLoggingColIndex.Size)
                                                    {
                                                        // デバイスタブからデータタブに行動する場合
                                                        tempSize = Convert.ToInt32(((CustomTextBox)ctrl).Text);
                                                    }
                                                    else if (grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.Size] != null)
                                                    {
                                                        tempSize = (int)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.Size];
                                                    }
                                                }
                                                catch
                                                {
                                                    tempSize = -1;
                                                }
                                            }
                                            this._bleavePage = true;
                                            #endregion
                                        }
                                    }
                                }
                                break;
                            }
                        //デバイスタブの表示データ型式への移動の時
                        case (int)grdLoggingColIndex.DataType:
                            {
                                // For the DataType column, the combo text is looked up in the Init
                                // map with IndexOfValue. The typed choice, not the old cell value,
                                // is then checked.
                                if ((grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DeviceStart] != null)
                                    ) 
                                {
                                    device = (string)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DeviceStart];

                                    // 入力されていれば
                                    if (device != "")
                                    {
                                       DataManager.GetDeviceType(device);
                                       tempDataType = (DataType)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DataType];

                                         // [表示データ形式]に直前値を入力する。直前値はなしの場合初期値は0なので状況かんがみない。
                                        if (grdLoggingData.Editor != null)
                                        {
                                            String inputText = grdLoggingData.Editor.Text;

                                            SortedList<sbyte, string> styleList
                                                = (SortedList<sbyte, string>)cellStyleDataTypeInit.DataMap;

                                            // コントロールの表示文字列を含む項目のインデックスを探し
                                            int index = styleList.IndexOfValue(inputText);

                                            // 一致する文字列がコンボの中にあるとき
                                            if (index != -1)
                                            {
                                                // コントロールの先ほど入力した表示文字列で表示データ形式を取り出す
                                                tempDataType = (DataType)styleList.Keys[index];
                                            }
                                        }

                                        // データ点数が触っている状態な時に行う
                                        if (tempDataType == DataType.String || tempDataType == DataType.Byte)
                                        {
                                            // Size matters here only for String and Byte; other
                                            // types keep the default of 1.
                                            if (grdLoggingData[e.Row, (int)grdLoggingColIndex.Size] != null)
                                            {
                                                tempSize = (int)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.Size];
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }

                    // The final range check runs only when leaving is still allowed and a device
                    // is entered. A missing type shows NoInputTextErrorMessage. An end device that
                    // cannot be computed shows a column-specific message.
                    if (_bleavePage == true)
                    {
                        // デバイス入力状態ありで
                        if (device != "")
                        {
                            // エラーテスチェック
                            string endDevice = DataManager.GetDeviceEnd(device, tempDataType, tempSize);

                            /*
                                デバイスが入っていて、かつデバイスの限界点数を超えている場合
                                または、データタブでサイズが入っていて[表示データ形式]が入っておらず、NaNじゃないデバイスの場合
                            */
                            if ((DataType)tempDataType == DataType.Unspecified && !isSizeEmptyFlg)
                            {
                                string message = Resources.NoInputTextErrorMessage;
                                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                                err.ShowMessageBox();

                                // 移動を抑止して元の位置に移動させる
                                _bleavePage = false;
                            }
                            else if (endDevice == null && tempSize > 0 && !isSizeEmptyFlg)
                            {
                                // The message depends on the column:
                                // DeviceDataSetErrorMessage_RCPU for the device,
                                // DataDeviceEndSizeError for the size, and DataDeviceTypeError
                                // otherwise.
                                string tmpMessage = Resources.DataDeviceTypeError;

                                switch (grdLoggingData.Col)
                                {
                                    case (int)grdLoggingColIndex.DeviceStart:
                                        tmpMessage = Resources.DeviceDataSetErrorMessage_RCPU;
                                        break;
                                    case (int)grdLoggingColIndex.Size:
                                        tmpMessage = Resources.DataDeviceEndSizeError;
                                        break;
                                    default:
                                        break;
                                }

                                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, tmpMessage);
                                err.ShowMessageBox();
                                

                                // 入力しないの事情で直前値を移動して前にとどまる
                                if (grdLoggingData.Col != (int)grdLoggingColIndex.DataType)
                                {
                                    ((CustomTextBox)ctrl).RollbackText();

                                    // For a text column, the editor text is rolled back and the
                                    // validated row and column reselected. SelectedRowsFlg keeps
                                    // that reselection from validating again.
                                    SelectedRowsFlg = true;
                                    int selectCol = grdLoggingData.Col;

                                    //二つ行を押さえた状態から、編集を始まる時に、選択していない行も変わる問題があり、
                                    grdLoggingData.SelectedRows = grdLoggingData.SelectedRows;
                                    grdLoggingData.Select(iValidatingRow, selectCol);
                                    SelectedRowsFlg = false;
                          
                                }
                                else
                                {
                                    // 表示データ形式
                                    String text = ((SortedList<sbyte, string>)cellStyleDataTypeInit.DataMap)[(sbyte)grdLoggingData[grdLoggingData.Row, (int)grdLoggingColIndex.DataType]];
                                    ((ComboBox)grdLoggingData.Editor).Text = text;

                                    // For the DataType column, the combo text is reset to the text
                                    // of the cell's stored type from the Init map before the cell
                                    // is reselected.
                                    SelectedRowsFlg = true;
                                    grdLoggingData.SelectedRows = grdLoggingData.SelectedRows;
                                    grdLoggingData.Select(iValidatingRow, (int)grdLoggingColIndex.DataType);
                                    SelectedRowsFlg = false;
                                }

                                // 入力しないの事情でフォーカスをし戻って起きてる
                                _bleavePage = false;
                            }
                        }
                    }

                    // セルのデータ値を抜ける前に格納する
                    e.Cancel = !_bleavePage;
                }

                }
        }

        /// <summary>
        /// セルの入力を開始する時に発生するイベントです。
        /// </summary>
        private void grdLoggingData_StartEdit(object sender, RowColEventArgs e)
        {
            // Starting an edit drops the application copy info and refreshes the toolbar.
            // _bleavePage is cleared, so LeavePage sees an edit in progress.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            _bleavePage = false;
        }

        /// <summary>
        /// ファイル/フレーム設定データの総合点数を取得し
        /// 128点を超えるかどうかを判断し、提示を出すのメソッドです。
        /// </summary>
        private bool SettingNumLable()
        {
            // The point total here walks every non-null slot in DeviceDataArray instead of going
            // through the index array. A total above 128 shows the warning and returns false.
            bool ret = true;
            //ファイル/フレーム設定データ点数表示
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager.SettingData != null && dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] != null)
            {
                DeviceData[] dataArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray;
                int allCount = dataArray.Length;
                //設定点数をクリア
                int iSettingCount = 0;
                int iTotalPointCount = 0;
                for (int i = 0; i < allCount; i++)
                {
                    DeviceData deviceData = dataArray[i];
                    if (deviceData != null)
                    {
                        iSettingCount++;
                        DeviceType deviceType = DataManager.GetDeviceType(deviceData.StrDeviceStart);
                        iTotalPointCount += DataManager.ConvertDataTypeToPoints2(deviceType, deviceData.DataType, deviceData.ISize);
                    }
                }

                // ログデータ設定及びログトリガ設定のデバイスデータ点数確認
                if (iTotalPointCount > 128)
                {
                    MessageBox.Show(this, string.Format(Resources.DeviceDataPointsCheckErrMsg_RCPU, 128), Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// セルの入力が完了した後に発生するイベントです。
        /// </summary>
        private void grdLoggingData_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // データタブの表示データ形式へ移動した時
                if (grdLoggingData.Selection.LeftCol == (int)grdLoggingColIndex.DataType)
                {
                    // AfterEdit does nothing more when the selection is still on the DataType cell
                    // of the row just validated.
                    if (iValidatingRow == grdLoggingData.Selection.BottomRow)
                    { // 移動を抑止して元の位置に移動させる
                        return; 
                    }
                }

                if (grdLoggingData.Selection.LeftCol == (int)grdLoggingColIndex.Size)
                {
                    // データタブのデバイス点数へ移動した時
                    if (iValidatingRow == grdLoggingData.Selection.BottomRow)
                    {
                        //入力が必須で、入力値が入っていない場合は不正状態という提示を出して、以前値に戻す
                        if (isSizeEmptyFlg)
                            {                             
                            // An empty size on the validated row shows the
                            // LoggingControlErrMsgEmpty message. Enter is then reset to move down.
                            MessageBox.Show(this, string.Format(Resources.LoggingControlErrMsgEmpty, grdLoggingData.ItemName), Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // Enter入力の時、起きたバグのため
                        grdLoggingData.KeyActionEnter = KeyActionEnum.MoveDown;
                        // Returning here skips the point check below for size edits that stay on
                        // the same row.
                        return;
                    }
                }
                if (grdLoggingData[grdLoggingData.Selection.BottomRow, (int)grdLoggingColIndex.Size] != null)
                {
                    // A size of 1..256 triggers the setting-wide point check. Above 128 points the
                    // cursor moves to the first scrollable column and Enter stops moving down;
                    // otherwise Enter moves down.
                    int size = (int)grdLoggingData[grdLoggingData.Selection.BottomRow, (int)grdLoggingColIndex.Size];
                    if (size >= 1)
                    {
                        if (size > 256)
                        { // 移動を抑止して元の位置に移動させる
                            return;
                        }

                        if (!SettingNumLable())
                        {
                            grdLoggingData.Col = grdLoggingData.Cols.Fixed;
                            // Enter入力の時、起きたバグのため                        
                            grdLoggingData.KeyActionEnter = KeyActionEnum.None;
                        }
                        // Enter入力の時、起きたバグのため
                        else { grdLoggingData.KeyActionEnter = KeyActionEnum.MoveDown; }
                    }
                }
            }
            finally
            {
                // The toolbar is refreshed on every exit path, including the early returns.
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// 設定済みデバイスの先頭デバイス文字列を表示用の文字列に変換します。
        /// </summary>
        private void ConvDeviceStart()
        {
            // Any missing DataManager, setting data or current setting ends the method without
            // changes.
            DataManager dataManager = DataManager.GetInstance();
            // NullReferenceExceptionエラー修正
            if (dataManager == null)            
            {                
                return;            
            }
            if (dataManager.SettingData == null)            
            {                
                return;            
            }
            if (dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null)            
            {                
                return;            
            }
            // Every non-null slot's start device is rewritten in place in the shared setting data
            // through DataManager.GetDeviceText. EnterPage calls this before RedrawGrid, so the
            // grid shows the converted text.
            int allCount = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray.Length;
            for (int i = 0; i < allCount; i++)
            {
                if (dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray[i] != null)
                {
                    dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray[i].StrDeviceStart
                                = DataManager.GetDeviceText(dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray[i].StrDeviceStart);
                }
            }
        }

        /// <summary>
        /// KeyPressEditイベントの処理を行います。<br />
        /// データ点数列入力時の制限を行います。
        /// </summary>
        private void grdLoggingData_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // In the Size column, only the digits 0-9 and backspace reach the editor; any other
            // key is marked handled and dropped.
            if (e.Col == (int)grdLoggingColIndex.Size)
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    if (e.KeyChar != '\b')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// セルの入力が完了した時のイベントです。
        /// </summary>
        private void grdLoggingData_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving an editor refreshes the toolbar, since menu availability depends on whether
            // an editor is open.
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// グリッドのマウスクリック時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">引数</param>
        private void grdLoggingData_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click on a button cell takes the same path as CellButtonClick, apart from the
            // range check, so the dialog opens even when the cell button is not shown.
            if (e.Button == MouseButtons.Left)
            {

                // 左ボタンでクリックしたセルの列インデックス、行インデックスを取得する
                int col = this.grdLoggingData.MouseCol;
                int row = this.grdLoggingData.MouseRow;


                // ボタンセルをクリックした場合、出力形式設定フォームを起動する
                if (col == (int)grdLoggingColIndex.ButtonOutputType && row >= grdLoggingData.Rows.Fixed)
                {
                    // 直前enter操作や直接に変更で前回値を変更でもボタンが直ちに利くには、
                    if (bSizeErrFlg)
                    {
                        // The same one-shot size-error handling as in the button handler: reselect
                        // the Size cell, clear the flag, skip the dialog.
                        grdLoggingData.Select(iValidatingRow, (int)grdLoggingColIndex.Size);
                        bSizeErrFlg = false;
                        return;
                    }

                    DataManager dataManager = DataManager.GetInstance();
                    int settingIndex = this._settingControl.SettingIndex;
                    // クリックした列と行の次に必要なデータ取得範囲を設定する
                    int rowData = row - grdLoggingData.Rows.Fixed;
                    DataType type = (DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType];

                    // Rows with no slot have nothing to format, so the click is ignored.
                    int iDeviceDataIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowData];
                    if (iDeviceDataIndex == -1)
                    {
                        return;
                    }

                    // 出力データ形式を取得する
                    OutputTypeData outType = dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[iDeviceDataIndex].OutputTypeData;
                    // 表示データ形式が数値データの場合
                    if (CtrlUtil.GetOutputFormType(type) == OutputFormType.Number)
                    {
                        // コピーされたデータを初期化 デフォルトに戻されるため
                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();

                        // 出力形式設定フォームの表示を行う
                        using (OutputTypeNumberForm_RCPU frm = new OutputTypeNumberForm_RCPU())
                        {
                            frm.FileType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                            frm.DeviceType = DataManager.GetDeviceType(
                                (string)grdLoggingData[row, (int)grdLoggingColIndex.DeviceStart]);
                            frm.SettingType = this._settingControl.SettingType;
                            frm.SettingIndex = this._settingControl.SettingIndex;
                            frm.DataType = (DataType)grdLoggingData[row, (int)grdLoggingColIndex.DataType];
                            frm.OutputTypeData = outType;

                            // OK stores the new OutputTypeData and its text and marks the page
                            // changed. Cancel leaves the row untouched.
                            DialogResult ret = frm.ShowDialog();
                            if (ret == DialogResult.OK)
                            {
                                // 変更フラグを立てる
                                this._isChanged = true;

                                outType = frm.OutputTypeData;
                                FileType tempType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                                grdLoggingData[row, (int)grdLoggingColIndex.OutputType] =
                                    DataManager.GetOutputTypeData2(type, outType, tempType);
                                dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[iDeviceDataIndex].OutputTypeData = outType;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ボタン列にボタン画像を表示します。
        /// </summary>
        private void DispGridBtn()
        {
            // The enable-select button image is placed in the button column of every data row,
            // whatever each row's content.
            int rowCount = grdLoggingData.Rows.Count;
            for (int i = grdLoggingData.Rows.Fixed; i < rowCount; i++)
            {
                grdLoggingData.SetCellImage(i, (int)grdLoggingColIndex.ButtonOutputType, Resources.btnEnableSel);
            }
        }

        /// <summary>
        /// グリッドの列サイズ変更時に余白ができないような処理を行います。
        /// </summary>
        private void grdLoggingData_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            // After a column resize, any empty strip at the right goes to the output-type column.
            // For example, grid width 800 with columns summing to 760 adds 40-(18+5) = 17 pixels.
            int width = 0;
            for (int i = 0; grdLoggingData.Cols.Count > i; i++)
            {
                width += grdLoggingData.Cols[i].Width;
            }
            int tmpWidth =  this.grdLoggingData.Width - width;
            if(tmpWidth > 0)
            {
                // 出力データ形式列の幅を拡張させる。
                this.grdLoggingData.Cols[(int)grdLoggingColIndex.OutputType].Width
                        += tmpWidth - (this.grdLoggingData.Cols[(int)grdLoggingColIndex.ButtonOutputType].Width + 5);
            }
        }
        private void contextMenuPasteClipboardData_Click(object sender, EventArgs e)
        {
            // MenuPasteClipboardData runs its own enabled check.
            MenuPasteClipboardData();
            return;
        }

        /// <summary>
        /// クリップボードデータを貼り付け
        /// </summary>
        public override void MenuPasteClipboardData()
        {
            // Plain-text paste writes only start-device strings. RedrawGrid afterwards derives the
            // other cells from the setting data.
            if (IsMenuPasteClipboardDataEnabled() == false)
            {
                return;
            }

            if (this.grdLoggingData.Editor != null)
            {
                this.grdLoggingData.Focus();
            }
            // 選択行
            List<int> rowList = this.grdLoggingData.SelectedRows;
            if (rowList.Count == 0)
            {
                return;
            }

            // データ格納用
            DataManager dataManager = DataManager.GetInstance();
            int[] devDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray;

            // クリップボードデータ取得
            List<String> stringList = this.GetPasteStringsFromClipboardData();
            if (stringList.Count <= 0)
            {
                return;
            }

            // 貼り付け行数
            int beginRowData = this.grdLoggingData.SelectedTopRow;
            // The range starts at the top selected grid row and covers the larger of the string
            // count and the selection count. Strings repeat to fill it: 3 strings on 5 selected
            // rows give A,B,C,A,B.
            int lastRowData = (stringList.Count > this.grdLoggingData.SelectedRows.Count) ?
                                beginRowData + stringList.Count : beginRowData + this.grdLoggingData.SelectedRows.Count;

            // 確認メッセージ
            bool isConfermRow = false;
            // The first occupied row in the range brings one overwrite prompt. No cancels the
            // paste before anything changes.
            for (int i = beginRowData; i < lastRowData; i++)
            {
                if (i - grdLoggingData.Rows.Fixed >= devDataIndexArray.Length)
                {
                    break;
                }

                if (devDataIndexArray[i - grdLoggingData.Rows.Fixed] != -1)
                {
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.Query, CLASS_CODE, 0, Resources.SummaryPasteOverWriteMsg);
                    DialogResult result = ctrlError.ShowMessageBox(this, MessageBoxButtons.YesNo);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    isConfermRow = true;
                    break;
                }
            }

            // 貼り付けデータ
            if (lastRowData - grdLoggingData.Rows.Fixed > devDataIndexArray.Length)
            {
                // A range running past the last data row is refused after the prompt and before
                // any change.
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataPasteOverError);
                err.ShowMessageBox();
                return;
            }

            //入力チェック用コントロール
            CustomDeviceDataLevelMidTextBox ctrlDeviceStart = new CustomDeviceDataLevelMidTextBox();
            ctrlDeviceStart.IsAllowLocalDevice = true;
            ctrlDeviceStart.ItemName = Resources.LoggingDataControlGrdLoggingDataDeviceEditorItemName;
            string pasteProgramFileName = null;

            for (int i = 0; i < stringList.Count; i++)
            { 
                string sDeviceStart = stringList[i];
                ctrlDeviceStart.StringValue = sDeviceStart;

                //アクセス点数
                const int MaxLength = 94;
                int Count = sDeviceStart.Length;
       
                // 最大入力文字数
                if (Count > MaxLength)
                {
                    // The 94-character limit matches MaxLength of the grid's start-device editor.
                    MessageBox.Show(Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // 必須チェック
                if (!ctrlDeviceStart.TextBoxValidating(Resources.DataDeviceClipboardDataPasteError, GuiIconIdType.Error, Resources.DataDeviceClipboardDataPasteError, GuiIconIdType.Error, Resources.DataDeviceClipboardDataPasteError, GuiIconIdType.Error))
                {
                    return;
                }

                // The string is replaced by the control's StringValue after validation, so the
                // value written to the grid is the form the editor accepts.
                sDeviceStart = ctrlDeviceStart.StringValue;
                stringList[i] = sDeviceStart;

                // ユーザーフレーム名でloggingプログラムで同様な名前がないことをチェックする
                if (!IsValidProgramFileName(sDeviceStart))
                {
                    MessageBox.Show(Resources.LocalDeviceProgramNameError_RCPU,
                        Resources.MessageBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }

                // The pasted names must also use one program file between them.
                string programFileName = pasteProgramFileName;
                // Besides CheckProgramFileName, all pasted strings that name a program file must
                // name the same one, compared ignoring case. A string without one leaves the
                // earlier name in place.
                if (!CheckProgramFileName(sDeviceStart)
                    || (DataManager.GetProgramFileName(sDeviceStart, ref programFileName) && pasteProgramFileName != null
                        && !string.Equals(pasteProgramFileName, programFileName, StringComparison.OrdinalIgnoreCase)))
                {
                    MessageBox.Show(Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                        Resources.MessageBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                pasteProgramFileName = programFileName;
            }

            // undo用
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            // The current application copy info is cloned into a new object. It is put back into
            // AppManager below only when no overwrite prompt was shown.
            CopyCopyDataInfo(AppManager.GetInstance().CopyDataInfo, copyDataInfo);

            try
            {
                this.ChangeCursolWait();
                // Redraw and layout are suspended during the bulk cell writes. Both are restored
                // inside try and again in finally.
                this.grdLoggingData.Redraw = false;
                this.grdLoggingData.SuspendLayout();

                // 貼り付けてます
                int row = 0;
                for (int i = beginRowData; i < lastRowData; i++)
                {
                    // row cycles through the strings, restarting at 0 when they run out.
                    if (row >= stringList.Count)
                    {
                        row = 0;
                    }

                    int iDeviceDataIndex = devDataIndexArray[i - grdLoggingData.Rows.Fixed];
                    // An occupied target row is emptied first: slot freed, cells blanked and
                    // backups reset to the empty-row defaults.
                    if (iDeviceDataIndex != -1)
                    {
                        devDataIndexArray[i - grdLoggingData.Rows.Fixed] = -1;
                        deviceDataArray[iDeviceDataIndex] = null;
                        grdLoggingData[i, (int)grdLoggingColIndex.DeviceStart] = string.Empty;
                        grdLoggingData[i, (int)grdLoggingColIndex.DeviceEnd] = string.Empty;
                        grdLoggingData[i, (int)grdLoggingColIndex.DataType] = (int)DataType.Unspecified;
                        grdLoggingData[i, (int)grdLoggingColIndex.Size] = null;
                        grdLoggingData[i, (int)grdLoggingColIndex.OutputType] = string.Empty;
                        //Undo
                        deviceTypeBkArray[i - this.grdLoggingData.Rows.Fixed] = DeviceType.Unspecified;
                        wordDataTypeBkArray[i - this.grdLoggingData.Rows.Fixed] = DataType.SignedBin16;
                        dataTypeBkArray[i - this.grdLoggingData.Rows.Fixed] = DataType.SignedBin16;
                        deviceStartBkArray[i - this.grdLoggingData.Rows.Fixed] = "";
                    }
                    // Only the DeviceStart cell is written.
                    grdLoggingData[i, (int)grdLoggingColIndex.DeviceStart] = stringList[row];

                    row++;
                }

                // クリップボードデータ無ければ、 先undo用オブジェクトを入れて
                if (!isConfermRow)
                {
                    // With no overwrite prompt, AppManager takes the cloned copy info made before
                    // the paste.
                    AppManager.GetInstance().CopyDataInfo = copyDataInfo;
                }

                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();

                // 格納
                RedrawGrid();
                // 選択行
                grdLoggingData.SelectedRows = rowList;

                // 変更フラグを立てます
                this._isChanged = true;

                RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();
                this.BackCursolDefault();
            }
        }

        /// <summary>
        /// クリップボードデータ貼り付けメニューが有効かどうかを返します。<br />
        /// </summary>
        public override bool IsMenuPasteClipboardDataEnabled()
        {
            // Clipboard-data paste requires grid focus, no open editor, a selection that includes
            // the DeviceStart column, and at least one parsed string.
            if (this.ActiveControl != this.grdLoggingData)
            {
                return false;
            }
            if (this.grdLoggingData.Editor != null)
            {
                return false;
            }
            if (!this.grdLoggingData.Selection.ContainsCol((int)grdLoggingColIndex.DeviceStart))
            {
                return false;
            }

            List<string> strCopyList = GetPasteStringsFromClipboardData();
            if (strCopyList == null || strCopyList.Count <= 0)
            {
                return false;
            }

            return true;
        }

        private void contextMenuInsertClipboardData_Click(object sender, EventArgs e)
        {
            MenuInsertClipboardData();
            return;
        }

        /// <summary>
        /// クリップボードデータを挿入して貼り付け
        /// </summary>
        public override void MenuInsertClipboardData()
        {
            // Insert first shifts rows down by the string count, then writes the strings into the
            // freed rows.
            if (IsMenuInsertClipboardDataEnabled() == false)
            {
                return;
            }

            if (this.grdLoggingData.Editor != null)
            {
                this.grdLoggingData.Focus();
            }
            // 選択行
            List<int> rowList = this.grdLoggingData.SelectedRows;
            if (rowList.Count == 0)
            {
                return;
            }

            // 貼り付け基点行
            int beginRowData = this.grdLoggingData.SelectedTopRow;

            // データ格納用
            DataManager dataManager = DataManager.GetInstance();
            int[] devDataIndexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray;

            // クリップボードデータ取得
            List<String> stringList = this.GetPasteStringsFromClipboardData();

            //　挿入データ
            if (beginRowData - this.grdLoggingData.Rows.Fixed + stringList.Count > devDataIndexArray.Length)
            {
                // The strings must fit between the top selected row and the end of the data rows.
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError);
                err.ShowMessageBox();
                return;
            }

            // 挿入範囲判定
            for (int i = devDataIndexArray.Length - 1; i >= 0; i--)
            {
                if (devDataIndexArray[i] != -1)
                {
                    if (i + stringList.Count < devDataIndexArray.Length)
                    {
                        break;
                    }
                    CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError);
                    err.ShowMessageBox();
                    return;
                }
            }

            //入力チェック用コントロール
            CustomDeviceDataLevelMidTextBox ctrlDeviceStart = new CustomDeviceDataLevelMidTextBox();
            // The same throwaway validation control and checks are used as in
            // MenuPasteClipboardData, except the messages mention insertion.
            ctrlDeviceStart.IsAllowLocalDevice = true;
            ctrlDeviceStart.ItemName = Resources.LoggingDataControlGrdLoggingDataDeviceEditorItemName;
            string pasteProgramFileName = null;

            for (int i = 0; i < stringList.Count; i++)
            {
                string sDeviceStart = stringList[i];
                ctrlDeviceStart.StringValue = sDeviceStart;

                //アクセス点数
                const int MaxLength = 94;
                int Count = sDeviceStart.Length;

                // 最大入力文字数
                if (Count > MaxLength)
                {
                    MessageBox.Show(Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // 必須チェック
                if (!ctrlDeviceStart.TextBoxValidating(Resources.DataDeviceClipboardDataInsertError, GuiIconIdType.Error, Resources.DataDeviceClipboardDataInsertError, GuiIconIdType.Error, Resources.DataDeviceClipboardDataInsertError, GuiIconIdType.Error))
                {
                    return;
                }

                sDeviceStart = ctrlDeviceStart.StringValue;
                stringList[i] = sDeviceStart;

                // ユーザーフレーム名でloggingプログラムで同様な名前がないことをチェックする
                if (!IsValidProgramFileName(sDeviceStart))
                {
                    MessageBox.Show(Resources.LocalDeviceProgramNameError_RCPU,
                        Resources.MessageBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                // The pasted names must also use one program file between them.
                string programFileName = pasteProgramFileName;
                if (!CheckProgramFileName(sDeviceStart)
                    || (DataManager.GetProgramFileName(sDeviceStart, ref programFileName) && pasteProgramFileName != null
                        && !string.Equals(pasteProgramFileName, programFileName, StringComparison.OrdinalIgnoreCase)))
                {
                    MessageBox.Show(Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                        Resources.MessageBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                pasteProgramFileName = programFileName;
            }

            // undo用
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            CopyCopyDataInfo(AppManager.GetInstance().CopyDataInfo, copyDataInfo);

            // 貼り付けました。
            for (int i = devDataIndexArray.Length - 1 - stringList.Count; i >= beginRowData - grdLoggingData.Rows.Fixed; i--)
            {
                // Index entries move down by the string count, walking from the bottom up to the
                // insert point. Only the index moves; the slot keeps its DeviceData. The old
                // position's cells and backups are cleared, and RedrawGrid refills the moved rows.
                devDataIndexArray[i + stringList.Count] = devDataIndexArray[i];
                devDataIndexArray[i] = -1;

                // 値が入っていないセルの値を空にする
                grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)grdLoggingColIndex.DeviceStart] = string.Empty;
                grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)grdLoggingColIndex.DeviceEnd] = string.Empty;
                grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)grdLoggingColIndex.DataType] = (int)DataType.Unspecified;
                grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)grdLoggingColIndex.Size] = null;
                grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)grdLoggingColIndex.OutputType] = string.Empty;
                this.deviceTypeBkArray[i] = DeviceType.Unspecified;
                this.wordDataTypeBkArray[i] = DataType.SignedBin16;
                this.dataTypeBkArray[i] = DataType.SignedBin16;
                this.deviceStartBkArray[i] = "";
            }

            // 貼り付け
            try
            {
                this.ChangeCursolWait();
                this.grdLoggingData.Redraw = false;
                this.grdLoggingData.SuspendLayout();

                // 貼り付けてます
                for (int i = beginRowData; i < beginRowData + stringList.Count; i++)
                {
                    // The strings go into the DeviceStart cells of the rows freed by the shift.
                    grdLoggingData[i, (int)grdLoggingColIndex.DeviceStart] = stringList[i - beginRowData];
                }

                // undo用
                for (int i = 0; i < copyDataInfo.RowList.Count; i++)
                {
                    // Copy-info rows at or below the insert point shift by the same count, so
                    // RowList still points at the moved source rows.
                    if (beginRowData <= copyDataInfo.RowList[i])
                    {
                        copyDataInfo.RowList[i] += stringList.Count;
                    }
                }
                // Unlike plain-text paste, the adjusted copy info is stored in AppManager
                // unconditionally.
                AppManager.GetInstance().CopyDataInfo = copyDataInfo;

                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();

                // 格納
                RedrawGrid();

                // 変更フラグを立てます
                this._isChanged = true;

                // The caller's selection list is cleared and refilled with the inserted grid rows.
                rowList.Clear();
                for (int rowIndex = 0; rowIndex < stringList.Count; rowIndex++)
                {
                    rowList.Add(beginRowData + rowIndex);
                }
                // 選択行
                grdLoggingData.SelectedRows = rowList;

                RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();

            }
            finally
            {
                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();
                this.BackCursolDefault();
            }
        }

        /// <summary>
        /// クリップボードデータ挿入して貼り付けのメニューが有効かどうかを返します。<br />
        /// </summary>
        public override bool IsMenuInsertClipboardDataEnabled()
        {
            // Insert is offered under the same conditions as plain paste.
            if (!IsMenuPasteClipboardDataEnabled())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// クリップボードのストリングを取得しリストに格納し<br />
        /// リストにして返します。<br />
        /// View順に並んでます<br />
        /// </summary>
        /// <returns>ペーストするクリップボードデータリスト</returns>
        private List<String> GetPasteStringsFromClipboardData()
        {
            // 返すリストを作ります
            List<String> retList = new List<string>();

            // Clipboard text is split on CRLF, then CR, then LF, so mixed line endings each end a
            // line. A trailing empty line is dropped, and only the first tab field of each line is
            // kept, trimmed.
            try
            {
                // クリップボードデータ取得
                string str = Clipboard.GetText();
                if (String.IsNullOrEmpty(str))
                {
                    return null;
                }

                // 改行分割のリストに格納
                List<String> lineList = new List<String>();
                // For example, "A\tB\r\nC\r\n" yields ["A", "C"]; an empty line in the middle
                // yields an empty string.
                lineList.AddRange(str.Split(new string[] { "\r\n" }, StringSplitOptions.None));

                // CRで分割する
                List<String> feedList = new List<string>();
                foreach (string lineString in lineList)
                {
                    feedList.AddRange(lineString.Split(new string[] { "\r" }, StringSplitOptions.None));
                }
                // LFで分割する
                List<String> crList = new List<string>();
                foreach (string feedString in feedList)
                {
                    crList.AddRange(feedString.Split(new string[] { "\n" }, StringSplitOptions.None));
                }

                // 要素
                for (int rowIndex = 0; rowIndex < crList.Count; rowIndex++)
                {
                    // 最後の行には貼り付けデータない場合終わり
                    if (rowIndex == crList.Count - 1 && string.IsNullOrEmpty(crList[rowIndex]))
                    {
                        break;
                    }

                    // 要素を分割しリストに格納
                    List<String> elementList = new List<String>();
                    elementList.AddRange(crList[rowIndex].Split(new string[] { "\t" }, StringSplitOptions.None));
                    // 先頭要素（デバイス）を取得
                    retList.Add(elementList[0].Trim());
                }
            }
            catch (Exception)
            {
                // Empty clipboard text, or any exception while reading it, returns null instead of
                // an empty list.
                return null;
            }

            // 値を返す
            return retList;
        }

        /// <summary>
        /// コピーデータ情報をコピーします。
        /// </summary>
        /// <param name="sourceCopyDataInfo">コピー元</param>
        /// <param name="destinationCopyDataInfo">コピー先</param>
        public void CopyCopyDataInfo(CopyDataInfo sourceCopyDataInfo, CopyDataInfo destinationCopyDataInfo)
        {
            // コピー元が存在しない？
            if (sourceCopyDataInfo == null || destinationCopyDataInfo == null)
            {
                // Assigning the parameter does not reach the caller, so with a null source the
                // destination object stays as passed.
                destinationCopyDataInfo = null;
                return;
            }
            destinationCopyDataInfo.ClassName = sourceCopyDataInfo.ClassName;
            destinationCopyDataInfo.GridName = sourceCopyDataInfo.GridName;
            destinationCopyDataInfo.Col = sourceCopyDataInfo.Col;
            // 格納
            if (sourceCopyDataInfo.RowList != null)
            {
                // RowList is copied into a new list, so later row adjustments on the copy leave
                // the source unchanged.
                destinationCopyDataInfo.RowList = new List<int>(sourceCopyDataInfo.RowList.ToArray());
            }

            if (sourceCopyDataInfo.CopyData != null)
            {
                //コピーデータの格納
                List<DeviceData> copyDataList = new List<DeviceData>();
                // Items are cloned and nulls kept, preserving the positions of empty rows.
                foreach (DeviceData devData in (List<DeviceData>)sourceCopyDataInfo.CopyData)
                {
                    if (devData != null)
                    {
                        copyDataList.Add((DeviceData)devData.Clone());
                    }
                    else
                    {
                        copyDataList.Add(null);
                    }
                }
                destinationCopyDataInfo.CopyData = copyDataList;
            }
        }

        /// <summary>
        /// マウスカーソルを砂時計に設定
        /// </summary>
        private void ChangeCursolWait()
        {
            // The current cursor is saved before switching to the wait cursor.
            this.cursorBk = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// マウスカーソルを元に戻す
        /// </summary>
        private void BackCursolDefault()
        {
            // If the saved cursor was itself the wait cursor, as after a nested call, the default
            // cursor is used instead.
            this.Cursor = this.cursorBk;
            if (this.Cursor == Cursors.WaitCursor)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// プログラムファイル名（ユーザーフレーム名）で、loggingプログラムに使わないことをチェックする。
        /// </summary>
        /// <param name="deviceName">入力値</param>
        /// <returns>true：ロギングプログラムに使わない。false：使う</returns>
        private bool CheckProgramFileName(string deviceName)
        { 
            // ファイル名（ユーザーフレーム名）で、loggingプログラムに使うかどうかをチェックする
            string sProgramFileName = string.Empty;
            // A device with no program file name always passes. Otherwise the name must match any
            // local-device program file already used in the interval area, other grid rows and the
            // trigger area.
            if (DataManager.GetProgramFileName(deviceName, ref sProgramFileName))
            {
                // ローカルデバイスが指定しています
                LoggingSettingData currSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
                if (currSettingData == null)
                {
                    // Without setting data there is nothing to conflict with, so the check passes.
                    return true;
                }
                // ロギング間隔指定エリア
                if (currSettingData.LoggingIntervalData.HasLocalDevice() &&
                    !currSettingData.LoggingIntervalData.IsUsedProgramFileName(sProgramFileName))
                {
                    return false;
                }

                // データマネージャー内の格納データの使われるチェック
                // cell内容の内部あるデータを直接使うのは、入力中にエラーや間違っただけ正しい値が格納されない場合があるため
                for (int dataRowIndex = grdLoggingData.Rows.Fixed; dataRowIndex < grdLoggingData.Rows.Count; dataRowIndex++)
                {
                    object obj = grdLoggingData.GetValue(dataRowIndex, (int)grdLoggingColIndex.DeviceStart);

                    // データがあったら
                    if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
                    {
                        // 入力値編集中チェック
                        if (!grdLoggingData.IsCellSelected(dataRowIndex, (int)grdLoggingColIndex.DeviceStart)
                            || grdLoggingData.Editor == null)
                        {
                            // The comparison uses the row's stored DeviceData found through the
                            // index array, not the cell text.
                            int dataIndex = currSettingData.IDeviceDataIndexArray[dataRowIndex - grdLoggingData.Rows.Fixed];
                            if (dataIndex != -1 && currSettingData.DeviceDataArray[dataIndex].IsLocalDevice() &&
                                !currSettingData.DeviceDataArray[dataIndex].IsUsedProgramFileName(sProgramFileName))
                            {
                                return false;
                            }
                        }
                    }
                }

                //ロギングトリガ型指定エリア
                if (currSettingData.LoggingTriggerData.HasLocalDevice() && !currSettingData.LoggingTriggerData.IsUsedProgramFileName(sProgramFileName))
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        /// <summary>
        /// ファイル/フレーム名として正しい文字列かどうかを判断する
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        private bool IsValidProgramFileName(string deviceName)
        {
            // Only the program file name part is validated; a device with no program file name
            // passes.
            string sProgramFileName = string.Empty;
            // フレーム名可否チェック
            if (DataManager.GetProgramFileName(deviceName, ref sProgramFileName))
            {
                return DataManager.IsValidProgramFileName(sProgramFileName);
            }
            return true;
        }

        /// <summary>
        /// IME input is allowed only in the start-device column and disabled in the other columns.
        /// </summary>
        private void grdLoggingData_BeforeEdit(object sender, RowColEventArgs e)
        {
            // セル編集中にエディタに日本語を入力可能とする
            if (e.Col == (int) grdLoggingColIndex.DeviceStart)
            {
                this.grdLoggingData.ImeMode = ImeMode.NoControl;
            }
            else
            {
                this.grdLoggingData.ImeMode = ImeMode.Disable;
            }
        }

        #region コピー情報

        /// <summary>
        /// クリップボードからコピー情報を取得します
        /// </summary>
        /// <returns></returns>
        private CopyDataInfo GetCopyDataInfoFromClipboardData()
        {
            try
            {
                CopyDataInfo copyDataInfo = null;
                IDataObject obj = Clipboard.GetDataObject();
                if (obj == null)
                {
                    return null;
                }
                // A CopyDataInfo object on the clipboard is preferred; otherwise the clipboard
                // text is parsed into one.
                if (obj.GetDataPresent(typeof(CopyDataInfo)) == true)
                {
                    copyDataInfo = obj.GetData(typeof(CopyDataInfo)) as CopyDataInfo;
                }
                else
                {
                    copyDataInfo = ConvertClipboardStringToCopyDataInfo();
                }

                // デバイスのチェック
                if ((copyDataInfo != null) && ((copyDataInfo.CopyData is List<DeviceData>) == true))
                {
                    // Each item is run through CheckDeviceData, and failures are marked with
                    // ErrorDataFlg. CheckDeviceData returns true for null, so null items are left
                    // unmarked.
                    foreach (DeviceData devData in (List<DeviceData>)copyDataInfo.CopyData)
                    {
                        if (this.CheckDeviceData(devData) == false)
                        {
                            devData.ErrorDataFlg = true;
                        }
                    }
                }

                return copyDataInfo;
            }
            catch (Exception)
            {
                // Any exception while reading or checking returns null, which the paste methods
                // report as a copy error.
                return null;
            }
        }

        /// <summary>
        /// クリップボードのデータをコピー情報に変換します。
        /// </summary>
        /// <returns>コピーデータ情報</returns>
        private CopyDataInfo ConvertClipboardStringToCopyDataInfo()
        {
            // Lines are split the same way as in GetPasteStringsFromClipboardData, and one
            // trailing empty line is dropped.
            try
            {
                // クリップボードデータ取得
                string str = Clipboard.GetText();
                if (String.IsNullOrEmpty(str))
                {
                    return null;
                }

                // 改行で分割する
                List<String> lineList = new List<string>();
                lineList.AddRange(str.Split(new string[] { "\r\n" }, StringSplitOptions.None));

                // LF、CRの分割
                List<String> feedList = new List<string>();
                foreach (string lineString in lineList)
                {
                    feedList.AddRange(lineString.Split(new string[] { "\r" }, StringSplitOptions.None));
                }
                List<String> crList = new List<string>();
                foreach (string feedString in feedList)
                {
                    crList.AddRange(feedString.Split(new string[] { "\n" }, StringSplitOptions.None));
                }

                // コピーデータ
                List<DeviceData> retList = new List<DeviceData>();
                for (int rowIndex = 0; rowIndex < crList.Count; rowIndex++)
                {
                    // 最後の行が空の場合、終わる
                    if (rowIndex == crList.Count - 1 && string.IsNullOrEmpty(crList[rowIndex]))
                    {
                        break;
                    }

                    // 領域の分割
                    List<String> elementList = new List<String>();
                    elementList.AddRange(crList[rowIndex].Split(new string[] { "\t" }, StringSplitOptions.None));

                    // 空白判断
                    bool empty = true;
                    // Only the first five tab fields decide emptiness. Non-empty fields among them
                    // are trimmed, and fields after the fifth are passed on as they are.
                    for (int elementIndex = 0; elementIndex < elementList.Count; elementIndex++)
                    {
                        if (5 <= elementIndex)
                        {
                            break;
                        }
                        if (string.IsNullOrEmpty(elementList[elementIndex]) == false)
                        {
                            empty = false;
                            elementList[elementIndex] = elementList[elementIndex].Trim();
                        }
                    }

                    // 格納
                    if (empty == true)
                    {
                        // A line with all of its first five fields empty becomes a null item,
                        // which clears the target row when pasted. For example, "\t\t" gives null.
                        retList.Add(null);
                        continue;
                    }

                    DeviceData data = new DeviceData();
                    // データ設定処理へ
                    data.SetDeviceDataFromString(elementList, false);
                    retList.Add(data);
                }

                // 戻り値
                CopyDataInfo copyDataInfo = new CopyDataInfo();
                copyDataInfo.ClassName = this.Name;
                copyDataInfo.GridName = this.grdLoggingData.Name;
                // RowList is not set for text-parsed data, so cut handling that reads RowList has
                // no rows from this source.
                copyDataInfo.CopyData = retList;
                return copyDataInfo;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// コピーしたコピー情報からテキストデータを生成します。
        /// </summary>
        /// <param name="copyDataInfo"></param>
        /// <returns></returns>
        private string GetClipboardStringFromCopyDataInfo(CopyDataInfo copyDataInfo)
        {
            // One text line is produced per copied item, an empty line for an empty row, and the
            // lines are joined with CRLF.
            string dataString = string.Empty;
            // 行ごとに格納されます
            List<String> lineList = new List<String>();
            DataManager dataManager = DataManager.GetInstance();
            FileType fileType = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.FileType;

            foreach (DeviceData devData in (List<DeviceData>)copyDataInfo.CopyData)
            {
                if (devData == null)
                {
                    lineList.Add("");
                }
                else
                {
                    // The text form depends on the setting's current FileType.
                    lineList.Add(devData.GetStringFromDeviceData(fileType));
                }
            }

            if (0 < lineList.Count)
            {
                dataString = String.Join("\r\n", lineList.ToArray());
            }

            return dataString;
        }
        #endregion

        /// <summary>
        /// 設定画面での削除を設定する
        /// </summary>
        /// <param name="isShowMessage">true:messageを表示する false:表示しない</param>
        private void DeleteSetting(bool isShowMessage)
        {
            // 描画時編集を不可にする
            // セルの内容が変更された時に呼ばれる関数に判断する
            isGridLocked = true;

            // プロジェクト
            DataManager dataManager = DataManager.GetInstance();
            // isGridLocked was set above so grid writes during deletion do not reach CellChanged.
            // It is released on every return path.
            List<int> rowList = this.grdLoggingData.SelectedRows;
            SettingType settingType = this._settingControl.SettingType;
            int settingIndex = this._settingControl.SettingIndex;

            int loggingCount = 0;
            for (int rowIndex = 0; rowIndex < rowList.Count; rowIndex++)
            {
                int rowData = rowList[rowIndex] - this.grdLoggingData.Rows.Fixed;
                if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowData] != -1)
                {
                    loggingCount++;
                }
            }
            // With no configured rows in the selection nothing is deleted. The DeleteDataNoneError
            // message shows only when isShowMessage is true.
            if (loggingCount == 0)
            {
                if (isShowMessage)
                {
                    new DeleteDataNoneError(CLASS_CODE, 0).ShowMessageBox();
                }
                isGridLocked = false;
                return;
            }
            grdLoggingData.SelectedRows = rowList;
            // The confirmation is asked only when isShowMessage is true; any answer other than Yes
            // leaves the data unchanged.
            if (isShowMessage && new CtrlError(GuiIconIdType.Query, CLASS_CODE, 0, Resources.DeleteDataConfirmMessage).ShowMessageBox(this, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                isGridLocked = false;
                return;
            }

            for (int rowIndex = 0; rowIndex < rowList.Count; rowIndex++)
            {
                int rowData = rowList[rowIndex] - this.grdLoggingData.Rows.Fixed;
                int devDataIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowData];
                if (devDataIndex != -1)
                {
                    // Each configured selected row loses its index entry and its DeviceData slot.
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].IDeviceDataIndexArray[rowData] = -1;
                    dataManager.SettingData.LoggingSettingDataArray[settingIndex].DeviceDataArray[devDataIndex] = null;
                }
            }

            // Deleting invalidates the rows recorded in the copy info, so it is dropped.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // 変更フラグを立てる
            this._isChanged = true;
            this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;

            // 描画時編集の不可を解除する
            isGridLocked = false;

            // RedrawGrid runs after the lock is released; it takes the lock again for its own
            // writes.
            this.RedrawGrid();
        }
        #region データ入力チェック
        /// <summary>
        /// デバイスデータの検査を行います。
        /// </summary>
        /// <returns>入力可どうか</returns>
        private bool CheckDeviceData(DeviceData deviceData)
        {
            // A null item stands for an empty row and is always accepted.
            if (deviceData == null)
            {
                return true;
            }

            // ラベル名が指定されている場合は不可
            if (string.IsNullOrEmpty(deviceData.StrLabelName) == false)
            {
                // Items carrying a label name are rejected.
                return false;
            }

            //アクセス点数
            const int MaxLength = 94;
            //入力チェック用コントロール
            CustomDeviceDataLevelMidTextBox ctrlDeviceStart = new CustomDeviceDataLevelMidTextBox();
            ctrlDeviceStart.IsAllowLocalDevice = true;
            ctrlDeviceStart.MaxLength = MaxLength;
            ctrlDeviceStart.ItemName = Resources.LoggingDataControlGrdLoggingDataDeviceEditorItemName;

            // デバイスの検査
            ctrlDeviceStart.StringValue = deviceData.StrDeviceStart;
            // The start device must pass the same editor validation, with the same 94-character
            // limit, as typed input.
            if (ctrlDeviceStart.TextBoxValidating() != 0)
            {
                return false;
            }

            // ファイル名/フレーム名として正しい文字列かどうかを判断する
            if (!IsValidProgramFileName(deviceData.StrDeviceStart))
            {
                return false;
            }
            // ファイル名/フレーム名（ユーザーフレーム名）で、loggingプログラムに使わないことをチェックする
            if (!CheckProgramFileName(deviceData.StrDeviceStart))
            {
                return false;
            }

            // データ型
            if (CheckDataType(deviceData) == false)
            {
                return false;
            }

            // 要素数
            if (CheckSize(deviceData) == false)
            {
                return false;
            }

            // 出力データ形式の検査
            if (this.CheckOutputTypeData(deviceData) == false)
            {
                return false;
            }

            // 小数点桁数
            if (0 > deviceData.OutputTypeData.IDigit || 14 < deviceData.OutputTypeData.IDigit)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// データ形式の入力チェックを行います。
        /// </summary>
        /// <returns>入力可どうか</returns>
        private bool CheckDataType(DeviceData deviceData)
        {
            // The list is chosen the same way as in SetCellStyleDataType. A device of any other
            // class leaves the list empty, which rejects every data type.
            SortedList<sbyte, string> styleList = new SortedList<sbyte, string>();

            DeviceInfo info;
            DataManager.GetDeviceInfo(deviceData.StrDeviceStart, out info);
            // デバイスの種類によって、可能なデータ形式が違います
            if (info.DeviceType == DeviceType.BitDevice)
            {
                styleList = (SortedList<sbyte, string>)this.cellStyleDataTypeBit.DataMap;
            }
            else if (info.DeviceType == DeviceType.WordDevice)
            {
                // v1.30 第1種装置不具合
                if ((info.IDeviceDegit >= 4) && (info.IDeviceDegit <= 16))
                {
                    styleList = (SortedList<sbyte, string>)this.cellStyleDataTypeDegitInt.DataMap;
                }
                else
                {
                    if ((info.IDeviceDegit >= 20) && (info.IDeviceDegit <= 32))
                    {
                        styleList = (SortedList<sbyte, string>)this.cellStyleDataTypeDegitDInt.DataMap;
                    }
                    else
                    {
                        styleList = (SortedList<sbyte, string>)this.cellStyleDataTypeWord.DataMap;
                    }
                }
            }
            else if (info.DeviceType == DeviceType.DWordDevice)
            {
                styleList = (SortedList<sbyte, string>)this.cellStyleDataTypeDWord.DataMap;
            }

            // 表示データ形式がデータ形式の入力可能なリストにあるかをチェックする
            if (!styleList.ContainsKey((sbyte)deviceData.DataType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 要素数の入力チェックを行います。
        /// </summary>
        /// <returns>入力可どうか</returns>
        private bool CheckSize(DeviceData deviceData)
        {
            // 文字列、バイナリパターンの場合
            if (DataType.String == deviceData.DataType || DataType.Byte == deviceData.DataType)
            {
                // 要素数
                if (1 > deviceData.ISize || 256 < deviceData.ISize)
                {
                    return false;
                }
            }
            else
            {
                // 文字列 バイナリパターン以外の場合は点数を1固定とする
                deviceData.ISize = 1;
            }

            //終了デバイスが取得でき
            if (DataManager.GetDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize) == null &&
                !string.IsNullOrEmpty(deviceData.StrDeviceStart) && (sbyte) deviceData.DataType != (sbyte) DataType.Unspecified)
            {
                // Rejects when the end device cannot be computed although a device and data type
                // are set.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 出力データ形式の入力チェックを行います。
        /// </summary>
        /// <returns>入力可どうか</returns>
        private bool CheckOutputTypeData(DeviceData deviceData)
        {
            // 文字列、バイナリパターン、時刻、ビット以外の場合
            if (deviceData.DataType != DataType.String
                && deviceData.DataType != DataType.Byte
                && deviceData.DataType != DataType.Time
                && DataType.Bit != deviceData.DataType)
            {
                // ファイル形式
                FileType fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                // Bin file: both numeric groups accept the same six binary output types, and any
                // other data type is rejected.
                if (FileType.Bin == fileType)
                {
                    if (DataType.SignedBin16 == deviceData.DataType || DataType.SignedBin32 == deviceData.DataType || DataType.Single == deviceData.DataType || DataType.Double == deviceData.DataType)
                    {
                        // 2進数の有効性をチェック
                        if (!(deviceData.OutputTypeData.NumberBinOutputType == DataType.SignedBin16 || deviceData.OutputTypeData.NumberBinOutputType == DataType.SignedBin32 ||
                             deviceData.OutputTypeData.NumberBinOutputType == DataType.UnsignedBin16 || deviceData.OutputTypeData.NumberBinOutputType == DataType.UnsignedBin32
                             || deviceData.OutputTypeData.NumberBinOutputType == DataType.Single || deviceData.OutputTypeData.NumberBinOutputType == DataType.Double))
                        {
                            return false;
                        }
                    }
                    else if (DataType.UnsignedBin16 == deviceData.DataType || DataType.UnsignedBin32 == deviceData.DataType)
                    {
                        // 2進数の有効性をチェック
                        if (!(deviceData.OutputTypeData.NumberBinOutputType == DataType.SignedBin16 || deviceData.OutputTypeData.NumberBinOutputType == DataType.SignedBin32 ||
                              deviceData.OutputTypeData.NumberBinOutputType == DataType.UnsignedBin16 || deviceData.OutputTypeData.NumberBinOutputType == DataType.UnsignedBin32
                              || deviceData.OutputTypeData.NumberBinOutputType == DataType.Single || deviceData.OutputTypeData.NumberBinOutputType == DataType.Double))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // CSV file: a binary output type must be specified. Signed and floating types
                    // allow Nothing, Signed and Hexadecimal, and unsigned types also allow
                    // Unsigned.
                    if (deviceData.OutputTypeData.NumberBinOutputType == DataType.Unspecified)
                    {
                        return false;
                    }

                    if (DataType.SignedBin16 == deviceData.DataType || DataType.SignedBin32 == deviceData.DataType || DataType.Single == deviceData.DataType || DataType.Double == deviceData.DataType)
                    {
                        // CSV出力形式の有効性をチェック
                        if (!(deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Nothing || deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Signed
                             || deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Hexadecimal))
                        {
                            return false;
                        }
                    }
                    else if (DataType.UnsignedBin16 == deviceData.DataType || DataType.UnsignedBin32 == deviceData.DataType)
                    {
                        // CSV出力形式の有効性をチェック
                        if (!(deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Nothing || deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Signed
                             || deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Hexadecimal || deviceData.OutputTypeData.NumberCsvOutputType == NumberCsvOutputType.Unsigned))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                // For String, Byte, Time and Bit, the binary output type is reset to SignedBin16
                // on the checked object.
                deviceData.OutputTypeData.NumberBinOutputType = DataType.SignedBin16;
            }
            return true;
        }
        #endregion
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLoggingDataTitle;
        /// <summary>
        /// The grid itself; the designer sets its 130 rows, 2 fixed rows, row-range selection and
        /// event handlers.
        /// </summary>
        private CustomFlexGrid grdLoggingData;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCutSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuBatchInsertSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyInsertSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contextMenuUpSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDownSetting;
        /// <summary>
        /// The four numbered labels are hidden in the constructor; label5 stays visible.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem contextMenuInsertClipboardData;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteClipboardData;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base class disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingDataControl_LHCPU));
            this.lblLoggingDataTitle = new System.Windows.Forms.Label();
            this.grdLoggingData = new CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuBatchInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuCutSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteClipboardData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuCopyInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuInsertClipboardData = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuUpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDownSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingDataTitle
            // 
            resources.ApplyResources(this.lblLoggingDataTitle, "lblLoggingDataTitle");
            this.lblLoggingDataTitle.Name = "lblLoggingDataTitle";
            // 
            // grdLoggingData
            // 
            resources.ApplyResources(this.grdLoggingData, "grdLoggingData");
            this.grdLoggingData.AllowDragging = AllowDraggingEnum.None;
            this.grdLoggingData.AllowMerging = AllowMergingEnum.Custom;
            this.grdLoggingData.AllowSorting = AllowSortingEnum.None;
            this.grdLoggingData.ContextMenuStrip = this.contextMenuStrip;
            this.grdLoggingData.ExtendLastCol = true;
            this.grdLoggingData.HighLight = HighLightEnum.WithFocus;
            this.grdLoggingData.ItemName = Resources.FileBrowseErrMsg;
            this.grdLoggingData.Name = "grdLoggingData";
            this.grdLoggingData.Rows.Count = 130;
            this.grdLoggingData.Rows.DefaultSize = 18;
            this.grdLoggingData.Rows.Fixed = 2;
            this.grdLoggingData.SelectedRows = ((List<int>)(resources.GetObject("grdLoggingData.SelectedRows")));
            this.grdLoggingData.SelectionMode = SelectionModeEnum.RowRange;
            this.grdLoggingData.ShowButtons = ShowButtonsEnum.WhenEditing;
            this.grdLoggingData.ShowCellLabels = true;
            this.grdLoggingData.StyleInfo = resources.GetString("grdLoggingData.StyleInfo");
            this.grdLoggingData.AfterResizeColumn += new RowColEventHandler(this.grdLoggingData_AfterResizeColumn);
            this.grdLoggingData.SelChange += new System.EventHandler(this.grdLoggingData_SelChange);
            this.grdLoggingData.BeforeEdit += new RowColEventHandler(this.grdLoggingData_BeforeEdit);
            this.grdLoggingData.StartEdit += new RowColEventHandler(this.grdLoggingData_StartEdit);
            this.grdLoggingData.AfterEdit += new RowColEventHandler(this.grdLoggingData_AfterEdit);
            this.grdLoggingData.LeaveEdit += new RowColEventHandler(this.grdLoggingData_LeaveEdit);
            this.grdLoggingData.CellButtonClick += new RowColEventHandler(this.grdDeviceData_CellButtonClick);
            this.grdLoggingData.ValidateEdit += new ValidateEditEventHandler(this.grdLoggingData_ValidateEdit);
            this.grdLoggingData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdLoggingData.KeyPressEdit += new KeyPressEditEventHandler(this.grdLoggingData_KeyPressEdit);
            this.grdLoggingData.CellChanged += new RowColEventHandler(this.grdLoggingData_CellChanged);
            this.grdLoggingData.Enter += new System.EventHandler(this.grdLoggingData_Enter);
            this.grdLoggingData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLoggingData_KeyDown);
            this.grdLoggingData.Leave += new System.EventHandler(this.grdLoggingData_Leave);
            this.grdLoggingData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdLoggingData_MouseClick);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuBatchInsertSetting,
            this.toolStripSeparator1,
            this.contextMenuCutSetting,
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.contextMenuPasteClipboardData,
            this.toolStripSeparator,
            this.contextMenuCopyInsertSetting,
            this.contextMenuInsertClipboardData,
            this.contextMenuDelete,
            this.toolStripSeparator2,
            this.contextMenuUpSetting,
            this.contextMenuDownSetting});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuBatchInsertSetting
            // 
            resources.ApplyResources(this.contextMenuBatchInsertSetting, "contextMenuBatchInsertSetting");
            this.contextMenuBatchInsertSetting.Name = "contextMenuBatchInsertSetting";
            this.contextMenuBatchInsertSetting.Click += new System.EventHandler(this.contextMenuBatchInsertSetting_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // contextMenuCutSetting
            // 
            resources.ApplyResources(this.contextMenuCutSetting, "contextMenuCutSetting");
            this.contextMenuCutSetting.Image = Resources.toolbar_cut;
            this.contextMenuCutSetting.Name = "contextMenuCutSetting";
            this.contextMenuCutSetting.Click += new System.EventHandler(this.contextMenuCutSetting_Click);
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Image = Resources.toolbar_copy;
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Image = Resources.toolbar_paste;
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // contextMenuPasteClipboardData
            // 
            resources.ApplyResources(this.contextMenuPasteClipboardData, "contextMenuPasteClipboardData");
            this.contextMenuPasteClipboardData.Name = "contextMenuPasteClipboardData";
            this.contextMenuPasteClipboardData.Click += new System.EventHandler(this.contextMenuPasteClipboardData_Click);
            // 
            // toolStripSeparator
            // 
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // contextMenuCopyInsertSetting
            // 
            resources.ApplyResources(this.contextMenuCopyInsertSetting, "contextMenuCopyInsertSetting");
            this.contextMenuCopyInsertSetting.Name = "contextMenuCopyInsertSetting";
            this.contextMenuCopyInsertSetting.Click += new System.EventHandler(this.contextMenuCopyInsertSetting_Click);
            // 
            // contextMenuInsertClipboardData
            // 
            resources.ApplyResources(this.contextMenuInsertClipboardData, "contextMenuInsertClipboardData");
            this.contextMenuInsertClipboardData.Name = "contextMenuInsertClipboardData";
            this.contextMenuInsertClipboardData.Click += new System.EventHandler(this.contextMenuInsertClipboardData_Click);
            // 
            // contextMenuDelete
            // 
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // contextMenuUpSetting
            // 
            resources.ApplyResources(this.contextMenuUpSetting, "contextMenuUpSetting");
            this.contextMenuUpSetting.Name = "contextMenuUpSetting";
            this.contextMenuUpSetting.Click += new System.EventHandler(this.contextMenuUpSetting_Click);
            // 
            // contextMenuDownSetting
            // 
            resources.ApplyResources(this.contextMenuDownSetting, "contextMenuDownSetting");
            this.contextMenuDownSetting.Name = "contextMenuDownSetting";
            this.contextMenuDownSetting.Click += new System.EventHandler(this.contextMenuDownSetting_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.CadetBlue;
            this.label5.Name = "label5";
            // 
            // LoggingDataControl_LHCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.grdLoggingData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblLoggingDataTitle);
            this.Name = "LoggingDataControl_LHCPU";
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
