/*
 * Edits one logging setting's list of user-defined labels for device data, one label per grid data
 * row, and derives each row's start and end device, data type, size, point count and output format
 * from the label. Each data row maps to storage through IDeviceDataIndexArray: the element for a
 * row is -1 for an empty row, or otherwise a slot number in DeviceDataArray of the
 * LoggingSettingData selected by _settingControl.SettingIndex. Edits, pastes, inserts, moves and
 * deletes rewrite that pair, and RedrawGrid then rebuilds the cells from it. EnterPage opens a
 * DataManager change and LeavePage commits it only after the required and consistency checks pass.
 * isGridLocked keeps CellChanged from reacting to cells the code writes itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CellStyle = C1.Win.C1FlexGrid.CellStyle;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU {

    /// <summary>
    /// ロギング設定のデバイスデータのユーザー定義ラベルを選択可能かのUI。
    /// </summary>
    public class LoggingDataLabelControl_LHCPU : PageControl {

        /// <summary>
        /// 特殊エラーのクラスコード。
        /// </summary>
        private const ushort CLASS_CODE = 0x506;

        /// <summary>
        /// デバイスデータ設定のヘッダ行のインデックス。
        /// </summary>
        private const int HEADER_START_ROW_INDEX = 0;

        /// <summary>
        /// デバイスデータ設定の開始行のインデックス。
        /// </summary>
        private const int START_ROW_INDEX = 2;

        /// <summary>
        /// グリッドをロックしているか。
        /// </summary>
        private bool isGridLocked;

        /// <summary>
        /// データタイプのセルスタイル
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle cellStyleDataType;

        /// <summary>
        /// 最初にエラー検出された行番号
        /// </summary>
        private int iFirstErrorRow = 0;

        /// <summary>
        /// 切り取りをしているかどうか。
        /// </summary>
        private bool isCutSetting;

        #region デザイナで使用

        /// <summary>
        /// Container that owns the context menu and the grid created in InitializeComponent;
        /// Dispose releases it together with those components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// セパレータ:ToolStripSeparator
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// ロギングデータ:label
        /// </summary>
        private System.Windows.Forms.Label lblLoggingDataTitle;
        /// <summary>
        /// コンテキストメニュー削除:ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        /// <summary>
        /// コンテキストメニュー上の設定を移動:ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuUpSetting;
        /// <summary>
        /// コンテキストメニュー文字列から挿入  (T):ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuInsertClipboardData;
        /// <summary>
        /// コンテキストメニュー下の設定を移動:ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuDownSetting;
        /// <summary>
        /// コンテキストメニュー一括挿入:ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuBatchInsertSetting;
        /// <summary>
        /// コンテキストメニュー行をコピーして挿入:ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyInsertSetting;
        /// <summary>
        /// コンテキストメニュー:ContextMenuStrip
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        /// <summary>
        /// セパレータ:ToolStripSeparator
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// コンテキストメニュー切り取り:ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuCutSetting;
        /// <summary>
        /// コンテキストメニューコピー:ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        /// <summary>
        /// コンテキストメニュー貼り付け:ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        /// <summary>
        /// コンテキストメニュー文字列貼り付け :ToolStripMenuItem
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteClipboardData;
        /// <summary>
        /// 行をコピーして挿入セパレータ
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        /// <summary>
        /// 共通部品IOインデントリスト
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid grdLoggingData;
        /// <summary>
        /// label:Label
        /// </summary>
        private System.Windows.Forms.Label labelDescription;
        /// <summary>
        /// 経由プログラム
        /// </summary>
        private System.Windows.Forms.Label lblTargetProgram;
        /// <summary>
        /// 経由プログラムテキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox txtTargetProgram;

        /// <summary>
        /// 削除可能かどうか。
        /// </summary>
        private bool isDelete = true;

        /// <summary>
        /// Cursor saved by ChangeCursolWait and put back by BackCursolDefault around the long paste
        /// and insert operations.
        /// </summary>
        private System.Windows.Forms.Cursor cursorBk = Cursors.Default;
        #region メソッド

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public LoggingDataLabelControl_LHCPU() {
            // InitializeComponent must run first because it creates the grid with 130 rows, 2 of
            // them fixed header rows. The style loops below walk Rows.Count from START_ROW_INDEX,
            // so data rows 2 to 129 (128 rows) are the ones styled.
            this.InitializeComponent();
            // 項目名の設定
            this.grdLoggingData.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataItemName;
            // ImeModeに設定する値
            this.grdLoggingData.ImeMode = ImeMode.NoControl;
            // 列0を結合
            grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, (int)ColumnIndex.No, 1, (int)ColumnIndex.No));
            // 列1を結合
            grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, (int)ColumnIndex.Label, 1, (int)ColumnIndex.Label));
            // 列2～列3を結合
            grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, (int)ColumnIndex.DeviceStart, 0, (int)ColumnIndex.DeviceEnd));
            // セル「デバイス」の値はデザイナで設定できないため、ここで設定する。
            grdLoggingData[1, (int)ColumnIndex.DeviceStart] = Properties.Resources.LoggingDataGridDeviceStartText;
            // The two header rows are merged vertically for every column except the device pair.
            // There, row 0 spans DeviceStart to DeviceEnd as one heading and row 1 carries
            // separate start and end captions.
            grdLoggingData[1, (int)ColumnIndex.DeviceEnd] = Properties.Resources.LoggingDataGridDeviceEndText;
            // 列4を結合
            grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, (int)ColumnIndex.DataType, 1, (int)ColumnIndex.DataType));
            // 列5を結合
            grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, (int)ColumnIndex.Size, 1, (int)ColumnIndex.Size));
            // 列6を結合
            grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, (int)ColumnIndex.DataPoint, 1, (int)ColumnIndex.DataPoint));
            // 列7～列8を結合
            grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange(0, (int)ColumnIndex.OutputType, 1, (int)ColumnIndex.OutputTypeButton));

            // ラベル編集用のエディタを設定
            Ctrl.Component.CustomLabelLevelMidTextBox labelEditor = new Component.CustomLabelLevelMidTextBox();
            // 最大文字数
            labelEditor.MaxLength = 256;
            // 項目名を指定
            labelEditor.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;
            // The editor takes the grid's font so that text being edited looks the same as the
            // committed cell text.
            labelEditor.Font = grdLoggingData.Font;
            // Every Label cell is edited through this text box, so typed labels are limited to 256
            // characters. The clipboard paste, insert and label-check paths repeat the same 256
            // limit by hand.
            grdLoggingData.Cols[(int)ColumnIndex.Label].Editor = labelEditor;

            // データタイプ
            // Rowsに要素が入って無い状態だと例外発生するので、先に入力した。
            this.cellStyleDataType = grdLoggingData.Styles.Add("DataType");
            // The data map must be attached after rows exist, as the next comment says. A
            // SortedList keyed by the enum value lets a cell store a number while showing the
            // matching resource text.
            System.Collections.Generic.SortedList<sbyte, string> sortedList = new System.Collections.Generic.SortedList<sbyte, string>();
            // DataType.None maps to an empty string, so rows without an entry show a blank data
            // type cell.
            sortedList.Add((sbyte)DataType.None, "");                                                                     // 列にnullに該当する値がなければ未設定の意味のスペースが表示されるので、追加
            sortedList.Add((sbyte)DataType.Bit, Properties.Resources.DataTypeBitText);                                    // ビット
            sortedList.Add((sbyte)DataType.Short, Properties.Resources.DataTypeIntText);                                  // ワード[符号付き]
            sortedList.Add((sbyte)DataType.Int, Properties.Resources.DataTypeDIntText);                                   // ダブルワード[符号付き]
            sortedList.Add((sbyte)DataType.UShort, Properties.Resources.DataTypeWordText);                                // ワード[符号無し]
            sortedList.Add((sbyte)DataType.UInt, Properties.Resources.DataTypeDWordText);                                 // ダブルワード[符号無し]
            sortedList.Add((sbyte)DataType.Float, Properties.Resources.DataTypeRealText);                                 // リアル[単精度]
            sortedList.Add((sbyte)DataType.Double, Properties.Resources.DataTypeDRealText);                               // リアル[倍精度]
            sortedList.Add((sbyte)DataType.String, Properties.Resources.DataTypeStringText);                              // 文字列
            sortedList.Add((sbyte)DataType.Binary, Properties.Resources.DataTypeBinaryText);                              // バイナリ
            sortedList.Add((sbyte)DataType.Time, Properties.Resources.DataTypeTimeText);                                  // 時刻

            // Cells with this style hold sbyte values, and DataMap turns each value into its text;
            // for example, a stored DataType.Bit shows Properties.Resources.DataTypeBitText.
            this.cellStyleDataType.DataType = typeof(sbyte);
            this.cellStyleDataType.DataMap = sortedList;

            // セルスタイルをセットしてリストを表示にする
            for (int i = START_ROW_INDEX; i < this.grdLoggingData.Rows.Count; i++) {
                // ドロップダウン(リスト)スタイルを設定
                this.grdLoggingData.SetCellStyle(i, (int)ColumnIndex.DataType, this.cellStyleDataType);
            }

            // セル色の設定
            for (int i = START_ROW_INDEX; i < this.grdLoggingData.Rows.Count; i++) {
                // Rows alternate between two named styles by parity: row 2 (the first data row)
                // gets CustomStyle2, row 3 gets CustomStyle1, row 4 gets CustomStyle2 again, and
                // so on.
                if (i % 2 == 0) {
                    this.grdLoggingData.Rows[i].Style = this.grdLoggingData.Styles["CustomStyle2"];
                }
                else {
                    this.grdLoggingData.Rows[i].Style = this.grdLoggingData.Styles["CustomStyle1"];
                }
            }
        }

        /// <summary>
        /// ページ遷移の入口で呼ばれるメソッド。
        /// </summary>
        public override void EnterPage() {
            // StartChange opens an edit on DataManager's settings that LeavePage finishes with
            // Commit once every check passes. A canceled leave skips that Commit.
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();
            // Every method reads the same setting through _settingControl.SettingIndex, so the
            // page always works on one LoggingSettingData at a time.
            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];

            // The target program text box is read-only and skipped by Tab; it only displays
            // StrTargetProgram.
            this.txtTargetProgram.Text = loggingSettingData.StrTargetProgram;

            RedrawGrid();
            RedrawControls(null);
            // _isChanged is cleared after the redraw so that filling the grid from stored data
            // does not count as a user change.
            this._isChanged = false;

            // 整合性チェック(編集時以外)
            if (!this.CheckConsistency(false)) {
                // Called with false, CheckConsistency skips the device point check and validates
                // labels only when a project is connected. On failure it has already shown a
                // message and moved the current cell, and the focus here brings the grid forward
                // on that cell.
                this.grdLoggingData.Focus();
            }
        }

        /// <summary>
        /// ページ遷移の出口で呼ばれるメソッド。
        /// </summary>
        /// <param name="isCanceled">遷移処理をキャンセルした場合にtrue。</param>
        /// <param name="isRequiredCheck">必須チェック実行の場合にtrue。</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck) {
            // The inherited _bleavePage flag is raised here only when no cell editor is open.
            // StartEdit clears the flag, and ValidateEdit raises it again or clears it when a
            // label is rejected.
            if (this.grdLoggingData.Editor == null) {
                this._bleavePage = true;
            }
            // 遷移処理のキャンセルを初期化
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // The base class may already have canceled the transition; in that case no check runs
            // and nothing is committed.
            if (isCanceled) { return; }

            // 必須項目チェック
            AppCheckResult appCheckResult = CheckRequired();
            // The required check always runs, but it blocks the transition only when
            // isRequiredCheck is true. With isRequiredCheck false, an empty list falls through to
            // the consistency check.
            if (isRequiredCheck && appCheckResult.IsError) {
                grdLoggingData.Focus();
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }

            // 整合性チェック

            if (!this.CheckConsistency(true)) {
                // Called with true, CheckConsistency also runs DataManager.CheckDeviceDataPoints
                // and shows its message before the label checks.
                this.grdLoggingData.Focus();
                isCanceled = true;
                return;
            }

            // Commit runs only after both checks pass, closing the change opened by StartChange in
            // EnterPage.
            DataManager.GetInstance().Commit();
        }

        /// <summary>
        /// 必須項目チェックを行う。
        /// </summary>
        /// <returns>必須項目チェック結果。</returns>
        private AppCheckResult CheckRequired() {
            // Only a completely empty list counts as an error: entries are counted as elements of
            // IDeviceDataIndexArray that are not -1, so one filled row passes. When the grid is
            // disabled or the setting is null, the result carries no errors.
            System.Collections.Generic.List<AppError> appErrorList = new System.Collections.Generic.List<AppError>();

            if (grdLoggingData.Enabled) {
                LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
                if (loggingSettingData == null) {
                    return new AppCheckResult(appErrorList);
                }
                int[] indexArray = loggingSettingData.IDeviceDataIndexArray;
                // ①データが0件であるか
                int dataNum = 0;
                bool isFirst = true;
                for (int i = 0; i < indexArray.Length; i++) {
                    if (indexArray[i] != -1) {
                        dataNum++;
                    }
                }
                if (dataNum == 0) {
                    appErrorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.LoggingControlErrMsgDataTab));

                    if (isFirst) {
                        // The error concerns the whole list rather than one entry, so
                        // iFirstErrorRow is set to the first data row (Rows.Fixed, which is 2
                        // here).
                        this.iFirstErrorRow = grdLoggingData.Rows.Fixed;
                        isFirst = false;
                    }
                }
            }
            return new AppCheckResult(appErrorList);
        }

        /// <summary>
        /// 整合性チェックを行う。
        /// </summary>
        /// <param name="isLeavePage">画面遷移起点の場合にtrue。</param>
        /// <returns>整合性チェック結果。</returns>
        private bool CheckConsistency(bool isLeavePage) {
            // With no LoggingSettingData for this index there is nothing to check, so the page
            // counts as consistent.
            if (DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null) { return true; }

            if (isLeavePage) {
                // The total point check runs only when leaving the page, so opening a page whose
                // stored points exceed the limit does not block entry.
                AppCheckResult appCheckResult = DataManager.CheckDeviceDataPoints(this._settingControl.SettingType, this._settingControl.SettingIndex);
                if (appCheckResult.IsError) {
                    appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                    return false;
                }
            }

            // Label checks need loaded project data, so without a connected project the labels
            // pass unchecked.
            if (!DataManager.GetInstance().GXW3ProjectConnected) {
                // GXW3プロジェクトが読み込まれていない場合は整合性チェックを行わない
                return true;
            }

            List<int> invalidNos = new List<int>();
            // CheckAllLabel shows its own error message and returns the 1-based No values of the
            // bad rows.
            if (!this.CheckAllLabel(out invalidNos)) {
                if (invalidNos.Count > 0) {
                    this.grdLoggingData.Focus();
                    this.grdLoggingData.Col = (int)ColumnIndex.Label;
                    // A No value is 1-based and data rows start at START_ROW_INDEX, so No 5 lands
                    // on grid row 2 + (5 - 1) = 6, which is also scrolled to the top.
                    this.grdLoggingData.Row = START_ROW_INDEX + (invalidNos[0] - 1);
                    this.grdLoggingData.TopRow = this.grdLoggingData.Row;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力内容の変更時に発生するイベントハンドラ。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void DataChanged(object sender, EventArgs e) {
            // The button state is refreshed before _isChanged is set, on every keystroke in an
            // open cell editor (ChangeEdit).
            this.RedrawControls(sender);
            this._isChanged = true;
        }

        /// <summary>
        /// 各コントールの状態を再描画する。
        /// ※値がnullの場合はデフォルト値で描画と同様の処理をする。（最悪の動作をしても績対に安全である。）
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        private void RedrawControls(object sender) {
            // ボタンの状態再描画
            this.RedrawButtons();
        }

        /// <summary>
        /// ボタンの状態を再描画する。
        /// </summary>
        private void RedrawButtons() {
            // Recomputes isDelete, which IsMenuDeleteSettingEnabled and contextMenuDelete_Click
            // read. The flag is true only when at least one row is selected and every selected row
            // maps to a position inside IDeviceDataIndexArray.
            DataManager dataManager = DataManager.GetInstance();

            if (dataManager == null || dataManager.SettingData == null || dataManager.SettingData.LoggingSettingDataArray == null
                || dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null) {
                return; // dataがnullの場合、以下の処理は実行しない
            }

            int[] indices = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
            int selectedIndex = grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            // With no selection the loop does not run and isDelete stays false.
            this.isDelete = selectedRows.Count > 0;
            for (int i = 0; i < selectedRows.Count; i++) {
                selectedIndex = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                // One selected row outside the index array, such as a header row, disables
                // deletion for the whole selection.
                if (selectedIndex < 0 || indices.Length <= selectedIndex) {
                    this.isDelete = false;
                    return;
                }

            }
        }

        /// <summary>
        /// グリッドを再描画する。
        /// </summary>
        private void RedrawGrid() {
            // ロック
            this.isGridLocked = true;
            // isGridLocked is raised before any cell is written. Each SetValue can raise
            // CellChanged, and that handler returns at once while the lock is set, so rebuilding
            // the grid does not feed back into the stored settings.
            LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (settingData == null) { return; }
            // The loop walks the index array rather than the grid, so each array position p is
            // drawn on grid row p + Rows.Fixed.
            int[] indexArray = settingData.IDeviceDataIndexArray;
            int totalPoint = 0;
            for (int row = 0; row < indexArray.Length; row++) {
                int addr = row + grdLoggingData.Rows.Fixed;
                int key = indexArray[row];
                // The No text is 1-based; CheckAllLabel and CheckConsistency later parse it back
                // as an integer, so DeviceDataNoFormat must produce text that parses as one.
                string no = string.Format(Properties.Resources.DeviceDataNoFormat, row + 1);

                grdLoggingData.SetValue(addr, (int)ColumnIndex.No, no);
                // An empty row gets blank cells, a None data type (shown as the empty map entry)
                // and a disabled output type cell.
                if (key == -1) {
                    grdLoggingData.SetValue(addr, (int)ColumnIndex.Label, string.Empty);
                    grdLoggingData.SetValue(addr, (int)ColumnIndex.DeviceStart, string.Empty);
                    grdLoggingData.SetValue(addr, (int)ColumnIndex.DeviceEnd, string.Empty);
                    grdLoggingData.SetValue(addr, (int)ColumnIndex.DataType, DataType.None);
                    grdLoggingData.SetValue(addr, (int)ColumnIndex.Size, null);
                    grdLoggingData.SetValue(addr, (int)ColumnIndex.DataPoint, null);
                    grdLoggingData.SetValue(addr, (int)ColumnIndex.OutputType, String.Empty);
                    grdLoggingData.SetCellEnabled(addr, (int)ColumnIndex.OutputType, false);
                }
                else {
                    this.RedrawDeviceRow(addr);
                    object valueDataPoint = grdLoggingData.GetValue(addr, (int)ColumnIndex.DataPoint);

                    // Each filled row adds the point count that RedrawDeviceRow wrote. For
                    // example, rows showing 100 and 40 give a total of 140, and a row with an
                    // empty DataPoint cell adds 0.
                    totalPoint += valueDataPoint == null || string.IsNullOrEmpty(valueDataPoint.ToString()) ? 0 : Int32.Parse(valueDataPoint.ToString());
                }
            }

            // アンロック
            this.isGridLocked = false;
            // RedrawButtons runs after the lock is released so that isDelete reflects the
            // selection over the freshly drawn rows.
            RedrawButtons();

            //for文終了後、ユーザ定義ラベルのポイント数が128を超えているか確認する
            if (128 < totalPoint) {
                // Exceeding 128 points only shows an information message and blocks nothing. The
                // message appears again on each later redraw while the total stays above 128 (for
                // example 140).
                MessageBox.Show(this, string.Format(Properties.Resources.DeviceDataPointsCheckErrMsg_RCPU, 128), Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// 指定したデバイス口開始デバイスデバイスがデジット指定かどうかを判定する。
        /// </summary>
        /// <param name="labelName"></param>
        /// <returns></returns>
        private bool IsDigitSpecification(string labelName) {
            // The pattern is anchored only at the start and its digit run may be empty, so any
            // label whose first character is K or k matches, for example "K4X0" or just "K".
            return System.Text.RegularExpressions.Regex.IsMatch(labelName, @"^K[1-9]*", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// デバイスデータのデータ点数を取得する。
        /// </summary>
        /// <param name="deviceData">デバイスデータ。</param>
        /// <returns>fileTypeが対象ファイル種類に該当しない場合はデフォルト値を返す。</returns>
        private int GetDataPoint(DeviceData deviceData) {
            // The device type is derived from the data type first, and DataManager converts the
            // data type and size into a point count for that device type.
            DeviceType deviceType = DataManager.GetDeviceTypeFromDataType(deviceData.DataType);
            return DataManager.ConvertDataTypeToPoints2(deviceType, deviceData.DataType, deviceData.ISize);
        }

        /// <summary>
        /// 共通部品デバイスアサインリストで選択動作が行われた時に呼ばれるメソッド。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void grdLoggingData_SelChange(object sender, EventArgs e) {
            // Selection changes feed only the delete state; the other menu states are computed
            // when the menu opens or the toolbar asks.
            this.RedrawButtons();
        }

        /// <summary>
        /// 削除ボタンがクリックされたくタイミングで呼ばれるメソッド。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void btnDelete_Click(object sender, EventArgs e) {
            // The grid's Delete key path passes true, so the user always sees the empty-selection
            // message or a Yes/No confirmation; MenuCutSetting passes false to skip both.
            this.DeleteSetting(true);
        }

        /// <summary>
        /// セルが変更された直後に呼ばれるメソッド。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void grdLoggingData_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // SettingDataManagerForm_LHCPUのown_ChildForm_FormClosing()は、使用しないダイアログを破棄することを前提としている。
            // このメソッドが実行されている内は非同期にダイアログを破棄できない為、自身が破棄される前に実行してはならない。
            var form = this.ParentForm as Frm.Common.BaseForm;
            // No stored data changes while the parent form is switching, while no setting control
            // is attached, or while the grid is locked by code that is writing cells itself.
            if (form != null && form.IsChangeForm()) { return; }
            if (this._settingControl == null) { return; }
            if (this.isGridLocked) { return; }

            int row = e.Row, col = e.Col;

            DataManager dataManager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;
            if (dataManager.SettingData.LoggingSettingDataArray[index] == null) { return; }

            // Grid rows 0 and 1 are headers, so row 2 maps to index 0. Rows that fall outside the
            // index array are ignored.
            int deviceDataIndex = row - this.grdLoggingData.Rows.Fixed;
            int[] deviceDataIndices = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray;

            if (deviceDataIndex < 0 || deviceDataIndices.Length <= deviceDataIndex) {
                return;
            }
            int key = deviceDataIndices[deviceDataIndex];
            //行削除を行った場合の処理
            if (string.IsNullOrEmpty((string)grdLoggingData[row, (int)ColumnIndex.Label])) {
                // Clearing a label deletes the entry: the slot in DeviceDataArray is set to null,
                // the row's index goes back to -1, and the row is redrawn under the lock so that
                // the redraw does not call this handler again.
                if (key != -1) {
                    dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key] = null;
                    dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[deviceDataIndex] = -1;
                    this.isGridLocked = true;
                    this.RedrawDeviceRow(row);
                    this.isGridLocked = false;
                }
                return;
            }

            if (key == -1) {
                // A row that gets its first label needs a free slot. CheckAddDeviceDataCount
                // returns the slot through the ref key or reports that the entry limit is reached,
                // in which case nothing is stored.
                AppCheckResult checkResult = DataManager.CheckAddDeviceDataCount(SettingType.Logging, index, ref key);
                if (checkResult.IsError) {
                    checkResult.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }

                // The new empty entry is registered in the index array before the label is
                // applied, so later code in this handler can read it through key.
                dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key] = new DeviceData();
                // 新しいKeyを登録する
                deviceDataIndices[deviceDataIndex] = key;
            }

            // A slot index that points to a null entry leaves the row untouched.
            DeviceData deviceData = dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key];
            if (deviceData == null) {
                return;
            }

            //ラベル名が編集された場合
            if (col == (int)ColumnIndex.Label) {

                // ラベル名が null の時は空文字にする
                this.grdLoggingData[row, (int)ColumnIndex.Label] = this.grdLoggingData[row, (int)ColumnIndex.Label] ?? string.Empty;

                // The label text is stored first; the derived fields below change only when
                // DataManager can resolve the label.
                deviceData.StrLabelName = (string)this.grdLoggingData[row, (int)ColumnIndex.Label];

                //ラベル名の出力形式をリストから選択され確定された場合イベントにより起る処理

                string strDeviceHead = string.Empty;
                DataType type = DataType.None;
                int iSize = 0;
                // GetLabelInfo fills the head device, data type and size for a known label. When
                // it fails, only the name is kept and the other fields keep their previous values.
                if (!dataManager.GetLabelInfo((string)this.grdLoggingData[row, (int)ColumnIndex.Label], ref strDeviceHead, ref type, ref iSize).IsError) {
                    // A previous numeric type leaves format settings that may not fit the new
                    // type, so OutputTypeData is replaced with a fresh object. Entries that were
                    // None or Bit keep theirs.
                    if (deviceData.DataType != DataType.None && deviceData.DataType != DataType.Bit) {
                        deviceData.OutputTypeData = new OutputTypeData();
                    }
                    deviceData.StrDeviceStart = strDeviceHead;
                    deviceData.DataType = type;
                    // Output type defaults are set for the new data type. Size is copied only for
                    // String labels, because the other types derive their size elsewhere.
                    DataManager.SetNumberOutputTypeInit2(deviceData.OutputTypeData, deviceData.DataType);
                    if (type == DataType.String) {
                        deviceData.ISize = iSize;
                    }
                }
            }
            else {
                // Only Label edits change stored data; the other columns are display-only or
                // edited through the output type dialog.
                return;
            }

            // 格納先を変更する
            dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key] = deviceData;

            // 表示を変更
            this.isGridLocked = true;
            // The derived cells (start and end device, type, size, points, format) are redrawn
            // under the lock so that their writes do not call this handler again.
            this.RedrawDeviceRow(row);
            this.isGridLocked = false;
        }

        /// <summary>
        /// デバイスリストでボタンがクリックされた後に呼ばれるメソッド。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void grdDeviceData_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // Handles the built-in cell button of the output type column. The button column
            // (OutputTypeButton) is handled in grdLoggingData_MouseClick with the same dialog.
            DataManager dataManager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;
            int deviceDataIndex = e.Row - this.grdLoggingData.Rows.Fixed;
            // The data type is read from the grid cell, so the dialog follows what RedrawDeviceRow
            // last drew for this row.
            DataType dataType = (DataType)this.grdLoggingData[e.Row, (int)ColumnIndex.DataType];

            // デバイスアサイン
            if (e.Col == (int)ColumnIndex.OutputType) {
                // Empty rows (index -1) have no output format to edit.
                int key = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[deviceDataIndex];
                if (key == -1) { return; }
                OutputTypeData outputData = dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key].OutputTypeData;

                // データタイプが数値場合は、数値書式以下のダイヤログを表示する

                if (CtrlUtil.GetOutputFormType(dataType) == OutputFormType.Number) {
                    // Size is taken from the grid and stays 0 when the cell is empty, which
                    // RedrawDeviceRow does for every type except String.
                    string beginDevStr = (string)this.grdLoggingData[e.Row, (int)ColumnIndex.DeviceStart];
                    int iSize = 0;
                    if (this.grdLoggingData[e.Row, (int)ColumnIndex.Size] != null) {
                        iSize = (int)this.grdLoggingData[e.Row, (int)ColumnIndex.Size];
                    }
                    string endDev;

                    // Before the dialog opens, the end device computed from the start device, data
                    // type and size must be valid. On error the button action is canceled and the
                    // output type cell is reselected.
                    if ((beginDevStr != String.Empty) && DataManager.CheckDeviceEnd(beginDevStr, dataType, iSize, out endDev).IsError) {
                        new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.DataDeviceTypeError).ShowMessageBox();

                        this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;
                        this.grdLoggingData.Select(e.Row, (int)ColumnIndex.OutputType);
                        e.Cancel = true;   // セルボタン起動処理をしない
                        return;
                    }

                    // Opening the dialog clears the application-wide CopyDataInfo (the one
                    // MenuCutInsertSetting reads) and refreshes the toolbar so the copy-dependent
                    // menu states follow.
                    AppManager.GetInstance().CopyDataInfo = null;
                    AppManager.GetInstance().RedrawToolBar();

                    // The dialog gets the file type, device type, setting identity, data type and
                    // current OutputTypeData. A result other than OK leaves the stored settings as
                    // they were.
                    using (OutputTypeNumberForm_RCPU dialog = new OutputTypeNumberForm_RCPU()) {
                        dialog.FileType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                        dialog.DeviceType = DataManager.GetDeviceTypeFromDataType((DataType)this.grdLoggingData[e.Row, (int)ColumnIndex.DataType]);
                        dialog.SettingType = this._settingControl.SettingType;
                        dialog.SettingIndex = this._settingControl.SettingIndex;
                        dialog.DataType = (DataType)this.grdLoggingData[e.Row, (int)ColumnIndex.DataType];
                        dialog.OutputTypeData = outputData;
                        if (dialog.ShowDialog() == DialogResult.OK) {
                            this._isChanged = true;

                            // On OK the dialog's OutputTypeData replaces the stored one, and the
                            // cell shows the text that GetOutputTypeData2 builds for the data type
                            // and file type.
                            outputData = dialog.OutputTypeData;
                            FileType fileType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                            this.grdLoggingData[e.Row, (int)ColumnIndex.OutputType] = DataManager.GetOutputTypeData2(dataType, outputData, fileType);

                            // 入力値の受け入れのため。
                            dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key].OutputTypeData = outputData;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// デバイスリストで指定した行を再描画する。
        /// </summary>
        /// <param name="row">描画行。</param>
        private void RedrawDeviceRow(int row) {
            // Draws one grid row from the stored entry. Callers that must not trigger CellChanged
            // wrap the call in isGridLocked, and RedrawGrid holds the lock for its whole loop.
            int index = this._settingControl.SettingIndex;

            LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[index];
            if (settingData == null) { return; }

            int deviceDataIndex = row - grdLoggingData.Rows.Fixed;
            int[] indexArray = settingData.IDeviceDataIndexArray;

            if (deviceDataIndex < 0 || indexArray.Length <= deviceDataIndex) { return; }

            // An empty row is drawn from a new DeviceData, so the row shows that object's default
            // values.
            DeviceData deviceData = new DeviceData();
            int key = indexArray[deviceDataIndex];

            if (key != -1) {
                deviceData = settingData.DeviceDataArray[key];
            }


            grdLoggingData.SetValue(row, (int)ColumnIndex.Label, deviceData.StrLabelName);

            // Auto-assigned entries show blank start and end devices, because their devices are
            // decided elsewhere.
            if (!deviceData.IsAutoAssignmentDevice()) {
                grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceStart, deviceData.StrDeviceStart);

                // セルスタイルを取得→セルの編集を可・不可に備えたスタイル
                CellStyle cellStyleDataType = this.grdLoggingData.GetCellStyle(row, (int)ColumnIndex.DataType);

                // A label beginning with K (see IsDigitSpecification) with a non-empty start
                // device shows "-" as its end device instead of a computed one.
                if (deviceData.StrDeviceStart != string.Empty && this.IsDigitSpecification(deviceData.StrLabelName)) {
                    // プログラム先頭からデバイス番号計算して終了を表示するとグリッドの表示が重くなるため、デジット指定の時は"-"をセットする
                    grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, "-");
                }
                else {
                    // For other labels the end device is computed from the start device, data type
                    // and size; for example, a String entry's size widens the range.
                    grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, DataManager.GetDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize));
                }
            }
            else {
                grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceStart, string.Empty);
                grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, string.Empty);
            }


            // 「デバイス設定が登録されていない場合」 または「ラベルタイプが"Bit"、"Binary"、"Time"、"DateTime"、"String"の場合」は入力不可とする。
            grdLoggingData.SetValue(row, (int)ColumnIndex.DataType, (int)deviceData.DataType);

            //添字の設定
            if (key != -1) {
                // Size is shown only for String entries; every other type, and every empty row,
                // shows an empty cell.
                if (deviceData.DataType == DataType.String) {
                    grdLoggingData.SetValue(row, (int)ColumnIndex.Size, deviceData.ISize);
                }
                else {
                    grdLoggingData.SetValue(row, (int)ColumnIndex.Size, null);
                }
            }
            else {
                grdLoggingData.SetValue(row, (int)ColumnIndex.Size, null);
            }

            //データ点数の設定
            int points = GetDataPoint(deviceData);

            // Points are computed even for empty rows but shown only for stored entries whose type
            // is not None; this is what RedrawGrid sums.
            if (key != -1 && deviceData.DataType != DataType.None) {
                grdLoggingData.SetValue(row, (int)ColumnIndex.DataPoint, points);
            }
            else {
                grdLoggingData.SetValue(row, (int)ColumnIndex.DataPoint, null);
            }

            // Types with an output form get their cell enabled state set by
            // SetCellStyleOutputTypeData and their format text filled in. Types without one get a
            // disabled, blank cell.
            if (CtrlUtil.GetOutputFormType(deviceData.DataType) != OutputFormType.NoControl) {
                OutputTypeData outputData = settingData.DeviceDataArray[key].OutputTypeData;
                this.SetCellStyleOutputTypeData(row, deviceData.DataType);               
                 FileType fileType = settingData.LoggingTypeData.FileType;   
                grdLoggingData.SetValue(row, (int)ColumnIndex.OutputType, DataManager.GetOutputTypeData2(deviceData.DataType, outputData, fileType));
            }
            else {
                this.grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, false);
                grdLoggingData.SetValue(row, (int)ColumnIndex.OutputType,"");
            }
        }

        /// <summary>
        /// デバイスリストのデータ型のセルスタイルを再描画する。    
        /// </summary>
        /// <param name="row">行インデックス。</param>
        /// <param name="datatype">データタイプ。</param>
        private void SetCellStyleOutputTypeData(int row, DataType datatype) {
            // データタイプがBitの場合編集OFF

            if (datatype == DataType.Bit) {
                // Bit entries show their format text but cannot be edited; every other type with
                // an output form gets an editable cell.
                this.grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, false);
            }
            else {
                this.grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, true);
            }
        }

        /// <summary>
        /// コピー設定メニューの使用可能状態を取得する。
        /// </summary>
        /// <returns>コピー設定メニューを使用できる場合はsture</returns>
        public override bool IsMenuCopySettingEnabled() {
            // Copy works only while the grid itself is active and no cell editor is open; with an
            // editor open, text copy belongs to the editor.
            return (this.ActiveControl == grdLoggingData && !(grdLoggingData.Editor != null));
        }

        /// <summary>
        /// 貼り付け設定メニューの使用可能状態を取得する。
        /// </summary>
        /// <returns>貼り付け設定メニューを使用できる場合はtrue</returns>
        public override bool IsMenuPasteSettingEnabled() {
            // Clipboard access can throw when another program holds the clipboard, so any
            // exception here just disables the menu.
            try {
                if (this.ActiveControl != grdLoggingData) { return false; }
                // テキストボックスへ貼り付けの場合
                if (this.grdLoggingData.Editor != null) { return false; }
                // クリップボードになにもない場合
                IDataObject iData = Clipboard.GetDataObject();
                if (iData == null) { return false; }
                // Either a CopyDataInfo object or non-empty text on the clipboard enables paste;
                // the text is parsed into entries later by ConvertClipboardStringToCopyDataInfo.
                if (!iData.GetDataPresent(typeof(Ctrl.Detail.CopyDataInfo)) && string.IsNullOrEmpty(Clipboard.GetText())) { return false; }
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// 切り取り設定メニューの使用可能状態を取得する。
        /// </summary>
        /// <returns>切り取り設定メニューを使用できる場合はtrue</returns>
        public override bool IsMenuCutSettingEnabled() {
            return (this.ActiveControl == grdLoggingData && !(grdLoggingData.Editor != null));
        }

        /// <summary>
        /// 一括挿入設定メニューの使用可能状態を取得する。
        /// </summary>
        /// <returns>一括挿入設定メニューを使用できる場合はtrue</returns>
        public override bool IsMenuDeviceDataBatchSettingEnabled() {
            // Batch insert is always disabled on this page, so the matching context menu item
            // never enables.
            return false;
        }

        /// <summary>
        /// 削除設定メニューの使用可能状態を取得する。
        /// </summary>
        /// <returns>削除設定メニューを使用できる場合はtrue</returns>
        public override bool IsMenuDeleteSettingEnabled() {
            // Reads the isDelete flag that RedrawButtons last computed, and also requires the grid
            // to be the active control.
            return this.isDelete && (this.ActiveControl == grdLoggingData);
        }

        /// <summary>
        /// 行をコピーして挿入メニューの使用可能状態を取得する。
        /// </summary>
        /// <returns>切り取りをして挿入メニューを使用できる場合はtrue</returns>
        public override bool IsMenuCopyInsertSettingEnabled() {
            // Copy-insert follows the paste rule but is refused while isCutSetting is true;
            // IsMenuCutInsertSettingEnabled is its mirror image.
            if (!this.IsMenuPasteSettingEnabled() || this.isCutSetting) { return false; }
            return true;
        }

        /// <summary>
        /// 切り取りをして挿入メニューの使用可能状態を取得する。
        /// </summary>
        /// <returns>切り取りをして挿入メニューを使用できる場合はtrue</returns>
        public override bool IsMenuCutInsertSettingEnabled() {
            if (!this.IsMenuPasteSettingEnabled() || !this.isCutSetting) { return false; }
            return true;
        }

        /// <summary>
        /// コピー設定でコピー設定で設定情報をクリップボードへコピーする。
        /// </summary>
        public override void MenuCopySetting() {
            // isCutSetting is cleared after a copy, so a later paste or insert treats the
            // clipboard data as a copy.
            if (!this.IsMenuCopySettingEnabled()) { return; }
            this.CopySetting();

            this.isCutSetting = false;
        }

        /// <summary>
        /// 貼り付け設定でクリップボードにコピーされている情報を貼り付ける。
        /// </summary>
        public override void MenuPasteSetting() {
            // Pastes clipboard entries over the selected rows. Before anything changes, copies of
            // both arrays are kept so that a No answer or an entry-limit error can put them back
            // by reassigning the originals.
            if (!this.IsMenuPasteSettingEnabled()) { return; }
            if (this.grdLoggingData.Editor != null) { this.grdLoggingData.Focus(); }
            DataManager dataManager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;
            int[] deviceDataIndices = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray;

            // 貼り付けエラー時のためコピーしておく
            int[] tmpIDeviceDataIndices = new int[deviceDataIndices.Length];
            // Array.Copy on the DeviceData array copies references only. The backup therefore
            // restores which slots are filled, not the contents of entries edited in place.
            Array.Copy(deviceDataIndices, tmpIDeviceDataIndices, deviceDataIndices.Length);

            DeviceData[] tmpDeviceDataArray = new DeviceData[deviceDataArray.Length];
            Array.Copy(deviceDataArray, tmpDeviceDataArray, deviceDataArray.Length);

            // クリップボードから情報を取得
            CopyDataInfo copyDataInfo = this.GetCopyDataInfoFromClipboardData();
            // Clipboard data that is missing or is not a list of DeviceData (for example data
            // copied from another grid type) gives the copy error message.
            if (copyDataInfo == null || !(copyDataInfo.CopyData is List<DeviceData>)) {
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.DeviceDataCopyErrorMessage).ShowMessageBox();
                return;
            }

            List<DeviceData> copyDatas = (List<DeviceData>)copyDataInfo.CopyData;

            // 選択行開始箇所
            List<int> selectedRows = this.grdLoggingData.SelectedRows;

            // 選択行の取得位置が同一ファイル内でない、または下記の貼り付けにかかわる状態でない場合入力不可
            if (selectedRows.Count == 0) { return; }

            // 選択行の連続チェック
            bool isContinuous = true;
            // Selection is contiguous when each row follows the one before it; for example rows 4,
            // 5, 6 are contiguous and rows 4, 6 are not.
            for (int i = 1; i < selectedRows.Count; i++) {
                if (selectedRows[i] - selectedRows[i - 1] != 1) {
                    // 選択行が連続していない場合は処理を終了
                    isContinuous = false;
                    break;
                }
            }

            // 貼り付け開始位置～貼り付け終了個所がグリッド個数より大きくなる場合場合エラー
            if (0 < copyDatas.Count
            && this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed + copyDatas.Count > deviceDataIndices.Length) {
                // Reached when the copied block, placed from the top selected row, would run past
                // the index array. For example, 3 entries pasted at data index 126 of a
                // 128-element array give 126 + 3 = 129 > 128.
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.DataPasteOverError).ShowMessageBox();
                return;
            }

            // 切り取りした場合、貼り付けデータを格納するindexを空ける
            if (0 < copyDatas.Count && this.isCutSetting) {
                // When isCutSetting is true, the source rows listed in RowList are emptied first
                // so that their slots can take the pasted entries.
                for (int i = 0; i < copyDataInfo.RowList.Count; i++) {
                    // 先頭行数をindexに変換
                    int deviceIndex = copyDataInfo.RowList[i] - this.grdLoggingData.Rows.Fixed;
                    int deviceDataIndex = deviceDataIndices[deviceIndex];

                    // 設定がない場合
                    if (deviceDataIndex > -1) {
                        deviceDataArray[deviceDataIndex] = null;
                        deviceDataIndices[deviceIndex] = -1;
                    }
                }
            }

            // ペーストエリアにデバイスデータを上書きする
            List<int> newSelectRows = new List<int>();
            int startRow = this.grdLoggingData.Rows.Fixed;

            // 選択行がフリック可能な場合、貼付件数は選択行数、データが複数行ある場合はコピー行数または選択行数で、どちらか大きい方
            // 選択行がフリック不可能な場合、貼付件数は選択行数
            int finalPasteCount = 0;
            // Paste count: a cut pastes exactly the copied count. A contiguous selection takes the
            // larger of the copied count and the selected count, for example 2 copied over 5
            // selected pastes 5 rows by cycling copy 0, 1, 0, 1, 0. A scattered selection pastes
            // one entry per selected row.
            if (this.isCutSetting) {
                finalPasteCount = copyDatas.Count;
            }
            else {
                if (isContinuous) {
                    finalPasteCount = Math.Max(copyDatas.Count, selectedRows.Count);
                }
                else {
                    finalPasteCount = selectedRows.Count;
                }
            }
            // Only the first target row that already holds an entry triggers the question. Yes
            // overwrites all targets without asking again; No restores the backup arrays and
            // stops.
            for (int finalPasteRowCount = 0; finalPasteRowCount < finalPasteCount; finalPasteRowCount++) {
                // セルあるかチェック
                int gridRow = ((this.isCutSetting || isContinuous) ? (selectedRows[0] + finalPasteRowCount) : selectedRows[finalPasteRowCount]) - startRow;
                if (gridRow < deviceDataIndices.Length && deviceDataIndices[gridRow] != -1) {
                    DialogResult result = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.SummaryPasteOverWriteMsg).ShowMessageBox(this, MessageBoxButtons.YesNo);

                    if (result == DialogResult.No) {
                        // 戻しておく
                        dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray = tmpIDeviceDataIndices;
                        dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray = tmpDeviceDataArray;
                        return;
                    }
                    else {
                        break;
                    }
                }
            }

            string exceptionMessage = string.Empty;

            try {
                // From here on, the finally block puts the cursor back and shows any error message
                // collected in exceptionMessage, however the block exits.
                this.ChangeCursolWait();
                for (int finalPasteRowCount = 0; finalPasteRowCount < finalPasteCount; finalPasteRowCount++) {
                    // Target rows are consecutive from the top selection for cuts and contiguous
                    // selections, and are the selected rows themselves otherwise; the same rule as
                    // in the confirmation loop.
                    newSelectRows.Add((this.isCutSetting || isContinuous) ? (selectedRows[0] + finalPasteRowCount) : selectedRows[finalPasteRowCount]);
                    int gridRow = newSelectRows[finalPasteRowCount] - startRow;
                    // Targets past the last data row end the paste; with a contiguous selection of
                    // 3 rows ending at the last row and 5 copies, only 3 are written.
                    if (gridRow >= deviceDataIndices.Length) {
                        // ペーストサイズが行表示エリア以上になった場合breakする
                        break;
                    }
                    int deviceDataIndex = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[gridRow];
                    // An index beyond the slot array is skipped, which leaves that row untouched.
                    if (deviceDataIndex >= deviceDataArray.Length) {
                        // 総数を超える場合はcontinue
                        continue;
                    }
                    //ペースト情報のコピーが無い場合
                    if (copyDatas[finalPasteRowCount % copyDatas.Count] == null) {
                        // コピー情報が無くて、登録されている場合
                        if (deviceDataIndex != -1) {
                            // A null copy, from an empty source row or a blank text line, clears
                            // the target row's entry.
                            deviceDataIndices[gridRow] = -1;
                            deviceDataArray[deviceDataIndex] = null;
                        }
                    }
                    // ペースト情報のコピーがある場合
                    else {
                        // The first copy flagged by GetCopyDataInfoFromClipboardData as invalid
                        // stops the paste. If nothing was pasted yet the copy error is reported,
                        // otherwise the interrupt message is reported, and the rows already
                        // written stay.
                        if (copyDatas[finalPasteRowCount % copyDatas.Count].ErrorDataFlg) {
                            newSelectRows.RemoveAt(newSelectRows.Count - 1);

                            if (finalPasteRowCount == 0) {
                                exceptionMessage = Properties.Resources.DeviceDataCopyErrorMessage;
                            }
                            else {
                                exceptionMessage = Properties.Resources.DeviceDataCopyInterruptMessage;
                            }
                            break;
                        }
                        if (deviceDataIndex == -1) {
                            // 一行ごとに判定を行えるようにチェックを作成
                            AppCheckResult checkResult = DataManager.CheckAddDeviceDataCount(SettingType.Logging, index, ref deviceDataIndex);
                            // Free slots are allocated one row at a time, so the limit can be hit
                            // partway through. The backup arrays are then restored, which undoes
                            // every row pasted so far.
                            if (checkResult.IsError) {
                                this.BackCursolDefault();
                                checkResult.ShowMessageBox(CLASS_CODE, 0);
                                // 上限を超えた場合は元に戻す
                                dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray = tmpIDeviceDataIndices;
                                dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray = tmpDeviceDataArray;
                                return;
                            }

                        }
                        // 新しいKeyを登録する
                        deviceDataIndices[gridRow] = deviceDataIndex;
                        // Each target gets its own clone, so pasting one copy into several rows,
                        // or pasting twice, does not share entry objects.
                        deviceDataArray[deviceDataIndex] = (DeviceData)copyDatas[finalPasteRowCount % copyDatas.Count].Clone();
                    }
                    // 格納する。
                    dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray = deviceDataIndices;
                    // deviceDataIndices and deviceDataArray are the arrays already stored in the
                    // setting, so these assignments store the same references back.
                    dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray = deviceDataArray;
                }
                // The selection is set to exactly the rows written, without an invalid entry that
                // stopped the loop.
                this.grdLoggingData.SelectedRows = newSelectRows;

                // When the pasted block overlaps the copy's source rows, the application's copy
                // data is dropped, so pasting at the source position works only once.
                for (int i = 0; i < copyDatas.Count; i++) {
                    int copyRow = i + this.grdLoggingData.SelectedTopRow;
                    if (copyDataInfo.RowList.Contains(copyRow)) {
                        // 貼り付け成功した場合同じ箇所から貼り付けするとき、削除する
                        copyDataInfo.CopyData = null;
                        break;
                    }
                }
                // After a cut the copy data is always dropped, so a cut can be pasted only once;
                // isCutSetting then returns to false.
                if (this.isCutSetting) {
                    copyDataInfo.CopyData = null;
                }
                this.isCutSetting = false;

                // Stored data changed directly, so the whole grid is rebuilt from the arrays;
                // RedrawGrid also shows the point warning when needed.
                this.RedrawGrid();
                this._isChanged = true;
                this.RedrawButtons();

                AppManager.GetInstance().RedrawToolBar();
            }
            finally {
                this.BackCursolDefault();
                if (!string.IsNullOrEmpty(exceptionMessage)) {
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, exceptionMessage).ShowMessageBox();
                }
            }
        }

        /// <summary>
        /// 切り取り設定で設定情報をクリップボードへコピーする。
        /// </summary>
        public override void MenuCutSetting() {
            // Cut is a copy followed by a silent delete: DeleteSetting(false) shows neither the
            // empty-selection message nor the confirmation.
            if (!this.IsMenuCutSettingEnabled()) { return; }
            this.CopySetting();
            this.DeleteSetting(false);
        }

        /// <summary>
        /// 行をコピーして挿入で指定行を切り取ったデータを挿入する。
        /// </summary>
        public override void MenuCopyInsertSetting() {
            // クリップボードから情報を取得
            CopyDataInfo copyDataInfo = this.GetCopyDataInfoFromClipboardData();
            // Inserts the clipboard entries before the top selected row and pushes the rows below
            // down. Invalid clipboard data gives the same copy error as paste.
            if (copyDataInfo == null || !(copyDataInfo.CopyData is List<DeviceData>)) {
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.DeviceDataCopyErrorMessage).ShowMessageBox();
                return;
            }
            List<DeviceData> copyDatas = (List<DeviceData>)copyDataInfo.CopyData;
            DataManager dataManager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;
            int[] deviceDataIndices = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray;

            // 貼り付けエラー時のためコピーしておく
            int[] tmpIDeviceDataIndices = new int[deviceDataIndices.Length];
            Array.Copy(deviceDataIndices, tmpIDeviceDataIndices, deviceDataIndices.Length);

            DeviceData[] tmpDeviceDataArray = new DeviceData[deviceDataArray.Length];
            Array.Copy(deviceDataArray, tmpDeviceDataArray, deviceDataArray.Length);

            // 切り取りした場合、貼り付けデータを格納するindexを空ける
            if (0 < copyDatas.Count && this.isCutSetting) {
                // When isCutSetting is true, the source rows are emptied first, as in
                // MenuPasteSetting.
                for (int i = 0; i < copyDataInfo.RowList.Count; i++) {
                    // 先頭行数をindexに変換
                    int deviceIndex = copyDataInfo.RowList[i] - this.grdLoggingData.Rows.Fixed;
                    int deviceDataIndex = deviceDataIndices[deviceIndex];

                    // 設定がない場合
                    if (deviceDataIndex > -1) {
                        deviceDataArray[deviceDataIndex] = null;
                        deviceDataIndices[deviceIndex] = -1;
                    }
                }
            }

            // 挿入行の取得
            // 最終行を取得
            // 開始行を取得
            int pasteStartRow = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;

            // 貼り付けた後の行数がRow数以上の場合エラー
            int pasteIndex = 0;
            bool isPasteOver = false;
            // Insert fails when the block itself would pass the end of the array, or when any of
            // the last copyDatas.Count positions holds an entry that would be pushed out. For
            // example, with 3 copies, positions 125 to 127 of a 128-element array must be empty.
            if (pasteStartRow + copyDatas.Count > deviceDataIndices.Length) {
                isPasteOver = true;
            }
            else {

                // 貼り付け開始後の終了行数がRow数より確実に多いかチェック(まだある場合エラー)
                pasteIndex = copyDatas.Count;
                for (int i = deviceDataIndices.Length - pasteIndex; i < deviceDataIndices.Length; i++) {
                    if (deviceDataIndices[i] != -1) {
                        isPasteOver = true;
                        break;
                    }
                }
            }
            if (isPasteOver) {
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.DataInsertOverError).ShowMessageBox();
                return;
            }

            //行のコピー値がnullの場合
            pasteIndex = 0;
            // pasteIndex counts the copies before the first invalid one; null copies count too.
            // Only that many rows are opened up for the insert.
            foreach (DeviceData copyData in copyDatas) {
                if (copyData != null && copyData.ErrorDataFlg) { break; }
                pasteIndex++;
            }

            string exceptionMessage = string.Empty;

            try {
                this.ChangeCursolWait();
                // 切り取りした場合、切り取ったデータを貼り付けデータを格納するindexを空ける
                // 切り取りした場合、切り取ったデータをCopyInsertしたindex分後ろに詰める
                if (0 < pasteIndex) {
                    // Every entry from the insert point to the end is lifted out into two
                    // temporary lists, and its positions are emptied, before being written back
                    // lower down.
                    List<DeviceData> tmpDeviceDataArray2 = new List<DeviceData>();
                    List<int> tmpDeviceDataIndices2 = new List<int>();

                    // 切り取りしたデータをコピー
                    int copyIndex = 0;
                    for (int i = pasteStartRow; i < deviceDataIndices.Length; i++) {
                        // 切り取りしたデータをコピー
                        tmpDeviceDataIndices2.Add(deviceDataIndices[i]);
                        copyIndex = deviceDataIndices[i];
                        if (copyIndex == -1) {
                            tmpDeviceDataArray2.Add(null);
                        }
                        else {
                            tmpDeviceDataArray2.Add(deviceDataArray[copyIndex]);
                            deviceDataArray[copyIndex] = null;
                        }
                        // 切り取りしたデータを消去
                        deviceDataIndices[i] = -1;
                    }
                    // The lifted entries are written back pasteIndex rows lower. For example, with
                    // an insert at 3 and pasteIndex 2, the entry lifted from 3 goes to 5 and the
                    // entry from 4 goes to 6; positions 3 and 4 stay empty for the inserted
                    // entries.
                    int writeIndex = 0;
                    // 切り取りしたデータの配置をずらして詰める
                    for (int i = pasteStartRow + pasteIndex; i < deviceDataIndices.Length; i++) {
                        // 切り取ってない時の処理
                        if (tmpDeviceDataIndices2[writeIndex] == -1) {
                            // An empty lifted position clears the target, which was already
                            // emptied during the lifting.
                            copyIndex = deviceDataIndices[i];
                            if (copyIndex != -1) {
                                deviceDataIndices[i] = -1;
                                deviceDataArray[copyIndex] = null;
                            }
                        }
                        // 切り取った時の処理
                        else {
                            // 実体をコピー
                            DeviceData copyTmp = (DeviceData)tmpDeviceDataArray2[writeIndex].Clone();
                            // Moved entries keep their original slot number and get a clone of
                            // their original content.
                            copyIndex = tmpDeviceDataIndices2[writeIndex];
                            deviceDataIndices[i] = copyIndex;
                            deviceDataArray[copyIndex] = copyTmp;
                        }
                        writeIndex++;
                    }
                }

                // The insert then writes the copies into the opened positions with the same null,
                // invalid-entry and limit rules as MenuPasteSetting.
                for (int i = 0; i < copyDatas.Count; i++) {
                    // セルあるかチェック
                    int deviceDataIndex = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[pasteStartRow + i];
                    // An index beyond the slot array is skipped, which leaves that row untouched.
                    if (deviceDataIndex >= deviceDataArray.Length) {
                        // 総数を超える場合はcontinue
                        continue;
                    }
                    //ペースト情報のコピーが無い場合
                    if (copyDatas[i] == null) {
                        // コピー情報が無くて、登録されている場合
                        if (deviceDataIndex != -1) {
                            deviceDataIndices[pasteStartRow + i] = -1;
                            deviceDataArray[deviceDataIndex] = null;
                        }
                    }
                    //ペースト情報のコピーがある場合
                    else {
                        // An invalid copy stops writing. Its row and any later opened rows stay
                        // empty, and the message chosen here is shown in finally.
                        if (copyDatas[i].ErrorDataFlg) {
                            if (i == 0) {
                                exceptionMessage = Properties.Resources.DeviceDataCopyErrorMessage;
                            }
                            else {
                                exceptionMessage = Properties.Resources.DeviceDataCopyInterruptMessage;
                            }
                            break;
                        }
                        if (deviceDataIndex == -1) {
                            // 一行ごとに判定を行えるようにチェックを作成
                            AppCheckResult checkResult = DataManager.CheckAddDeviceDataCount(SettingType.Logging, index, ref deviceDataIndex);
                            // Hitting the entry limit restores the backup arrays, which also
                            // undoes the shifting above.
                            if (checkResult.IsError) {
                                this.BackCursolDefault();
                                checkResult.ShowMessageBox(CLASS_CODE, 0);
                                // 上限を超えた場合は元に戻す
                                dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray = tmpIDeviceDataIndices;
                                dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray = tmpDeviceDataArray;
                                return;
                            }

                        }
                        // 新しいKeyを登録する
                        deviceDataIndices[pasteStartRow + i] = deviceDataIndex;
                        deviceDataArray[deviceDataIndex] = (DeviceData)copyDatas[i].Clone();
                    }
                    // 格納する
                    dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray = deviceDataIndices;
                    dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray = deviceDataArray;
                }

                // If the inserted block covers a row listed in the copy's RowList, the application
                // copy data is dropped.
                for (int i = 0; i < copyDatas.Count; i++) {
                    int copyRow = i + this.grdLoggingData.SelectedTopRow;
                    if (copyDataInfo.RowList.Contains(copyRow)) {
                        copyDataInfo.CopyData = null;
                    }
                }
                if (this.isCutSetting) {
                    copyDataInfo.CopyData = null;
                }
                this.isCutSetting = false;

                this.RedrawGrid();
                this._isChanged = true;
                List<int> newSelectRows = new List<int>();
                // Only the rows before the first invalid copy are selected, matching the rows that
                // were actually written.
                for (int i = 0; i < copyDatas.Count; i++) {
                    if (copyDatas[i] != null && copyDatas[i].ErrorDataFlg) { break; }
                    int gridRow = i + this.grdLoggingData.SelectedTopRow;
                    newSelectRows.Add(gridRow);
                }
                this.grdLoggingData.SelectedRows = newSelectRows;
                this.RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();
            }
            finally {
                this.BackCursolDefault();
                if (!string.IsNullOrEmpty(exceptionMessage)) {
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, exceptionMessage).ShowMessageBox();
                }
            }


        }

        /// <summary>
        /// 切り取りをして挿入で指定行を切り取ったデータを挿入する。
        /// </summary>
        public override void MenuCutInsertSetting() {

            // Moves the rows of a previous cut from their old place to the selection, taking them
            // from AppManager's CopyDataInfo rather than the clipboard. Nothing happens when the
            // cut holds no entries.
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<DeviceData> copyDatas = (List<DeviceData>)copyDataInfo.CopyData;
            // Needs the shared CopyDataInfo to exist and to hold a DeviceData list;
            // IsMenuCutInsertSettingEnabled gates the menu route to this method.
            if (0 == copyDatas.Count) { return; }

            int topRow = -1;

            // 初期情報を保存
            DataManager dataManager = DataManager.GetInstance();
            int index = this._settingControl.SettingIndex;
            int[] deviceDataIndices = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray;

            // 貼り付けエラー時のためコピーしておく
            int[] tmpIDeviceDataIndices = new int[deviceDataIndices.Length];
            Array.Copy(deviceDataIndices, tmpIDeviceDataIndices, deviceDataIndices.Length);

            DeviceData[] tmpDeviceDataArray = new DeviceData[deviceDataArray.Length];
            Array.Copy(deviceDataArray, tmpDeviceDataArray, deviceDataArray.Length);

            // topRow is the data index of the first cut row and selectRow the data index of the
            // insert point; both are grid rows minus Rows.Fixed.
            topRow = copyDataInfo.RowList[0] - this.grdLoggingData.Rows.Fixed;
            // The block between the insert point and the cut rows is shifted by the number of cut
            // rows, down when the insert point is above the cut and up when it is below.
            int selectRow = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;

            try {
                this.ChangeCursolWait();
                int pasteCount = copyDatas.Count;
                if (0 < pasteCount) {

                    int topRow2 = -1;
                    int lastRow2 = -1;
                    int pasteInsTopRow2 = -1;
                    int pastInsLastRow2 = -1;

                    // 挿入するより上にあった場合、挿入箇所以下をPasteInsertした行分下にずらす
                    if (selectRow <= topRow) {
                        // 上にあった場合
                        topRow2 = selectRow;
                        // Insert above the cut. For example, 3 rows cut at 5 to 7 with an insert
                        // at 1: rows 1 to 4 move to 4 to 7, and the cut entries later go to 1 to
                        // 3.
                        lastRow2 = topRow - 1;
                        pasteInsTopRow2 = topRow2 + pasteCount;
                        pastInsLastRow2 = lastRow2 + pasteCount;
                    }
                    else {
                        // 下にあった場合
                        topRow2 = topRow + pasteCount;
                        // Insert below the cut. For example, 2 rows cut at 1 to 2 with an insert
                        // at 6: rows 3 to 5 move up to 1 to 3, and the cut entries later go to 4
                        // and 5.
                        lastRow2 = selectRow - 1;
                        pasteInsTopRow2 = topRow2 - pasteCount;
                        pastInsLastRow2 = lastRow2 - pasteCount;
                    }

                    // 挿入するより上にあった場合、挿入箇所以下をPasteInsertした行分下にずらす
                    List<DeviceData> tmpDeviceDataArray2 = new List<DeviceData>();
                    List<int> tmpDeviceDataIndices2 = new List<int>();

                    // 切り取りしたデータをコピー
                    int copyIndex = 0;
                    // The block being shifted is lifted out and emptied first, so that overlapping
                    // source and target ranges do not overwrite each other.
                    for (int i = topRow2; i <= lastRow2; i++) {
                        // 切り取りしたデータをコピー
                        tmpDeviceDataIndices2.Add(deviceDataIndices[i]);
                        copyIndex = deviceDataIndices[i];
                        if (copyIndex == -1) {
                            tmpDeviceDataArray2.Add(null);
                        }
                        else {
                            tmpDeviceDataArray2.Add(deviceDataArray[copyIndex]);
                            deviceDataArray[copyIndex] = null;
                        }
                        // 切り取りしたデータを消去
                        deviceDataIndices[i] = -1;
                    }
                    // Targets that hold an entry are freed before the moved entry is stored, so a
                    // slot is never left referenced by two rows.
                    int writeIndex = 0;
                    // 切り取りしたデータの配置をずらして詰める
                    for (int i = pasteInsTopRow2; i <= pastInsLastRow2; i++) {
                        // 切り取ってない時の処理
                        if (tmpDeviceDataIndices2[writeIndex] == -1) {
                            copyIndex = deviceDataIndices[i];
                            if (copyIndex != -1) {
                                deviceDataIndices[i] = -1;
                                deviceDataArray[copyIndex] = null;
                            }
                        }
                        // 切り取った時の処理
                        else {
                            // 実体をコピー
                            DeviceData copyTmp = (DeviceData)tmpDeviceDataArray2[writeIndex].Clone();
                            copyIndex = tmpDeviceDataIndices2[writeIndex];
                            // A slot still held by a target row is released before that row takes
                            // the moved entry's slot.
                            if (deviceDataIndices[i] != -1) {
                                deviceDataArray[deviceDataIndices[i]] = null;
                            }
                            deviceDataIndices[i] = copyIndex;
                            deviceDataArray[copyIndex] = copyTmp;
                        }
                        writeIndex++;
                    }
                }
                //後続の行を削除したコピーがある分を繰り上げる
                if (selectRow > topRow) {
                    // For an insert below the cut, the insert point moves up by the cut size. For
                    // example, an insert at 6 after cutting 2 rows at 1 becomes 4. An insert point
                    // inside or just after the cut falls back to the cut's own start.
                    if ((selectRow - topRow) > pasteCount) {
                        selectRow = selectRow - pasteCount;
                    }
                    else {
                        // When the insert point is within the cut size of the cut start (for
                        // example cut 3 at 1, insert at 3), the shift range is empty and the
                        // entries go back to where they were cut from.
                        selectRow = topRow;
                    }
                }

                // The cut entries are written from the adjusted insert point with the same null
                // and limit rules as the paste paths, but without checking the invalid-data flag.
                for (int i = 0; i < copyDatas.Count; i++) {
                    // セルあるかチェック
                    int deviceDataIndex = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[selectRow + i];

                    if (deviceDataIndex >= deviceDataArray.Length) {
                        // 総数を超える場合はcontinue
                        continue;
                    }
                    //ペースト情報のコピーが無い場合
                    if (copyDatas[i] == null) {
                        // コピー情報が無くて、登録されている場合
                        if (deviceDataIndex != -1) {
                            deviceDataIndices[selectRow + i] = -1;
                            deviceDataArray[deviceDataIndex] = null;
                        }
                    }
                    //ペースト情報のコピーがある場合
                    else {
                        if (deviceDataIndex == -1) {
                            // 一行ごとに判定を行えるようにチェックを作成
                            AppCheckResult checkResult = DataManager.CheckAddDeviceDataCount(SettingType.Logging, index, ref deviceDataIndex);
                            if (checkResult.IsError) {
                                this.BackCursolDefault();
                                checkResult.ShowMessageBox(CLASS_CODE, 0);
                                // 上限を超えた場合は元に戻す
                                dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray = tmpIDeviceDataIndices;
                                dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray = tmpDeviceDataArray;
                                return;
                            }

                        }
                        // 新しいKeyを登録する
                        deviceDataIndices[selectRow + i] = deviceDataIndex;
                        deviceDataArray[deviceDataIndex] = (DeviceData)copyDatas[i].Clone();
                    }
                    // 格納する。
                    dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray = deviceDataIndices;
                    dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray = deviceDataArray;
                }

                // Overlap with the source rows drops the shared copy data, and after a cut it is
                // always dropped, so the moved rows cannot be inserted twice.
                for (int i = 0; i < copyDatas.Count; i++) {
                    int copyRow = i + this.grdLoggingData.SelectedTopRow;
                    if (copyDataInfo.RowList.Contains(copyRow)) {
                        copyDataInfo.CopyData = null;
                    }
                }
                if (this.isCutSetting) {
                    copyDataInfo.CopyData = null;
                }
                this.isCutSetting = false;

                this.RedrawGrid();
                this._isChanged = true;
                List<int> newSelectRows = new List<int>();
                for (int i = 0; i < copyDatas.Count; i++) {
                    // The new selection covers the inserted rows at the adjusted insert point,
                    // converted back to grid rows.
                    int gridRow = i + (selectRow + this.grdLoggingData.Rows.Fixed);
                    newSelectRows.Add(gridRow);
                }
                this.grdLoggingData.SelectedRows = newSelectRows;
                this.RedrawButtons();
                AppManager.GetInstance().RedrawToolBar();
            }
            finally {
                this.BackCursolDefault();
            }
        }

        /// <summary>
        /// 削除設定で指定行を削除する。
        /// </summary>
        public override void MenuDeleteSetting() {
            // Same path as the Delete key, including the Yes/No confirmation.
            if (!this.IsMenuDeleteSettingEnabled()) { return; }
            this.btnDelete_Click(null, null);
        }

        /// <summary>
        /// 画面を再描画する場合
        /// </summary>
        public override void MenuRedraw() {
            // A redraw rebuilds every row from stored data and may show the point warning again.
            this.RedrawGrid();
        }

        /// <summary>
        /// データグリッドでキーが押された時のメソッド
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void grdLoggingData_KeyDown(object sender, KeyEventArgs e) {
            // Delete removes entries only when a selection is deletable; a text editor open in a
            // cell handles the key itself.
            if (e.KeyCode == Keys.Delete) {
                // DELキーが押された時
                if (this.IsMenuDeleteSettingEnabled())
                    this.btnDelete_Click(sender, e);
            }
        }

        /// <summary>
        /// The grid is focused first because every enabled check below requires it to be the
        /// ActiveControl; opening the menu elsewhere would otherwise disable all items.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            this.grdLoggingData.Focus();
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled = this.IsMenuDeleteSettingEnabled();
            this.contextMenuCutSetting.Enabled = this.IsMenuCutSettingEnabled();
            this.contextMenuBatchInsertSetting.Enabled = this.IsMenuDeviceDataBatchSettingEnabled();
            this.contextMenuCopyInsertSetting.Enabled = this.IsMenuCopyInsertSettingEnabled();
            this.contextMenuUpSetting.Enabled = this.IsMenuUpSettingEnabled();
            this.contextMenuDownSetting.Enabled = this.IsMenuDownSettingEnabled();
            this.contextMenuPasteClipboardData.Enabled = this.IsMenuPasteClipboardDataEnabled();
            this.contextMenuInsertClipboardData.Enabled = this.IsMenuInsertClipboardDataEnabled();
        }

        /// <summary>
        /// 右クリックメニュー「コピー設定」をクリックした際の動作
        /// </summary>
        private void contextMenuCopySetting_Click(object sender, EventArgs e) {
            // The enabled state is checked again on click, because it may have changed since the
            // menu opened.
            if (this.IsMenuCopySettingEnabled())
                this.MenuCopySetting();
        }

        /// <summary>
        /// 右クリックメニュー「貼り付け設定」をクリックした際の動作
        /// </summary>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e) {
            if (this.IsMenuPasteSettingEnabled())
                this.MenuPasteSetting();
        }

        /// <summary>
        /// 右クリックメニュー「削除」をクリックした際の動作
        /// </summary>
        private void contextMenuDelete_Click(object sender, EventArgs e) {
            // Uses isDelete directly; the grid is already active because the menu's Opening
            // handler focused it.
            if (this.isDelete)
                this.btnDelete_Click(sender, e);
        }

        /// <summary>
        /// 置換ダイアログを表示する際に、フォーカスを編集コントロールから外すための準備を行う。
        /// （これによって、編集中で未確定の状態でダイアログを表示したとしても、確定されて置き換えに含まれる。）
        /// </summary>
        public override void MenuReplaceDevicePreProcess() {
            // Moving focus back to the grid ends an open cell edit, so a label still being typed
            // is committed before the replace dialog runs.
            if (this.grdLoggingData.Editor != null) {
                this.grdLoggingData.Focus();
            }
        }

        /// <summary>
        /// コピーしてクリップボードへ格納する
        /// </summary>
        private void CopySetting() {
            // Builds a CopyDataInfo naming this control and grid, holding the stored entries of
            // the selected rows and the selected grid rows as RowList.
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = this.grdLoggingData.Name;
            List<DeviceData> copyDatas = new List<DeviceData>();
            DataManager dataManager = DataManager.GetInstance();
            int index = _settingControl.SettingIndex;
            DeviceData[] deviceDataArray = dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray;
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            for (int i = 0; i < selectedRows.Count; i++) {
                // Selected grid rows are converted to array positions; an empty row (index -1)
                // adds null, so the copied list keeps one element per selected row.
                int deviceIndex = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int deviceDataIndex = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[deviceIndex];
                if (deviceDataIndex == -1) {
                    copyDatas.Add(null);
                }
                else {
                    // The list holds the stored entry objects themselves; clones are made only
                    // when pasting or inserting.
                    copyDatas.Add(deviceDataArray[deviceDataIndex]);
                }
            }
            copyDataInfo.CopyData = copyDatas;
            copyDataInfo.RowList = selectedRows;
            try {
                string strDeviceDatas = this.GetClipboardStringFromCopyDataInfo(copyDataInfo);
                DataObject iData = new DataObject();
                // The text form is added only when it is non-empty, so the clipboard can hold text
                // for other programs next to the CopyDataInfo object this page reads back.
                if (!string.IsNullOrEmpty(strDeviceDatas)) {
                    iData.SetData(strDeviceDatas);
                }
                iData.SetData(copyDataInfo);
                // Passing true keeps the data on the clipboard after the application exits. Any
                // clipboard exception ends the copy before the toolbar refresh.
                Clipboard.SetDataObject(iData, true);
            }
            catch (Exception) { return; }
            this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// 右クリックメニュー切り取り設定をクリックした際の動作
        /// </summary>
        private void contextMenuCutSetting_Click(object sender, EventArgs e) {
            // Cut runs only while the grid is active and no editor is open, the same rule as copy.
            if (this.IsMenuCutSettingEnabled())
                this.MenuCutSetting();
        }

        /// <summary>
        /// 右クリックメニューをコピーして挿入をクリックした際の動作
        /// </summary>
        private void contextMenuCopyInsertSetting_Click(object sender, EventArgs e) {
            // The toolbar is refreshed after the insert so its menu states follow the new
            // selection and copy data.
            if (this.IsMenuCopyInsertSettingEnabled()) {
                this.MenuCopyInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// 右クリックメニュー切り取りをして挿入をクリックした際の動作
        /// </summary>
        private void contextMenuCutInsertSetting_Click(object sender, EventArgs e) {
            // Cut-insert is offered only while isCutSetting is true; see
            // IsMenuCutInsertSettingEnabled.
            if (this.IsMenuCutInsertSettingEnabled()) {
                this.MenuCutInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// 上へ移動メニューの使用可能状態を取得する。
        /// </summary>
        /// <return>上へ移動メニューを使用できる場合はtrue。</return>
        public override bool IsMenuUpSettingEnabled() {
            bool ret = false;
            if (this.ActiveControl == grdLoggingData) {
                List<int> selectedRows = this.grdLoggingData.SelectedRows;
                // Up is refused when any selected row is the first data row (START_ROW_INDEX, 2),
                // since it has no row above.
                ret = selectedRows.Count > 0 && !selectedRows.Contains(START_ROW_INDEX);  //選択位置が先頭でなければ選択行を上へ移動可能
            }
            return ret;
        }

        /// <summary>
        /// 下へ移動メニューの使用可能状態を取得する。
        /// </summary>
        /// <return>下へ移動メニューを使用できる場合はtrue。</return>
        public override bool IsMenuDownSettingEnabled() {
            bool ret = false;
            if (this.ActiveControl == grdLoggingData) {
                List<int> selectedRows = this.grdLoggingData.SelectedRows;
                // Down is refused when any selected row is the last grid row (129 here).
                ret = selectedRows.Count > 0 && !selectedRows.Contains(this.grdLoggingData.Rows.Count - 1);   //選択行が最終行でなければ選択行を下へ移動可能
            }
            return ret;
        }

        /// <summary>
        /// 選択行を上へ移動する。
        /// </summary>
        public override void MenuMoveUp() {
            // The base move runs first, then the same handler as the context menu item.
            base.MenuMoveUp();
            this.contextMenuUpSetting_Click(null, null);
        }

        /// <summary>
        /// 選択行を下へ移動する。
        /// </summary>
        public override void MenuMoveDown() {
            base.MenuMoveDown();
            this.contextMenuDownSetting_Click(null, null);
        }

        /// <summary>
        /// 右クリックメニュー上の設定を移動をクリックした際の動作
        /// </summary>
        private void contextMenuUpSetting_Click(object sender, EventArgs e) {
            DataManager dataManager = DataManager.GetInstance();
            if (!this.IsMenuUpSettingEnabled()) { return; }
            List<int> selectedRows = this.grdLoggingData.SelectedRows;

            // 選択行がなかったら何もしない
            if (0 == selectedRows.Count) {
                return;
            }

            for (int i = 0; i < selectedRows.Count; i++) {
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int[] indiceArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
                // Rows are processed top to bottom, each swapping its index with the one above, so
                // a contiguous block moves up as a whole. For example, [a, b, c] with b and c
                // selected becomes [b, a, c] and then [b, c, a]. Only the index array changes; the
                // slots keep their entries.
                AppUtil.Swap(ref indiceArray[row], ref indiceArray[row - 1]);
                selectedRows[i] = selectedRows[i] - 1;
            }
            // A move invalidates any pending copy, because RowList would point at rows that now
            // hold other entries.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            this.RedrawGrid();
            this._isChanged = true;
            this.grdLoggingData.SelectedRows = selectedRows;
            this.RedrawButtons();
        }

        /// <summary>
        /// 右クリックメニュー下の設定を移動をクリックした際の動作
        /// </summary>
        private void contextMenuDownSetting_Click(object sender, EventArgs e) {
            DataManager dataManager = DataManager.GetInstance();
            if (!this.IsMenuDownSettingEnabled()) { return; }
            List<int> selectedRows = this.grdLoggingData.SelectedRows;

            // 選択行がなかったら何もしない
            if (0 == selectedRows.Count) {
                return;
            }

            // Rows are processed bottom to top for moving down, the mirror of the up case, so the
            // lowest selected row moves first and does not overtake the others.
            for (int i = selectedRows.Count - 1; i >= 0; i--) {
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int[] indiceArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
                AppUtil.Swap(ref indiceArray[row], ref indiceArray[row + 1]);
                selectedRows[i] = selectedRows[i] + 1;
            }
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            this.RedrawGrid();
            this._isChanged = true;
            this.grdLoggingData.SelectedRows = selectedRows;
            this.RedrawButtons();
        }

        /// <summary>
        /// コントロールのサイズと位置を変更する。
        /// </summary>
        /// <param name="size">画面サイズ。</param>
        public override void SetControlPos(Size size) {
            // The grid fills the page minus 40 pixels in width and 90 in height; Size, DataPoint
            // and the button column get fixed widths.
            this.Size = size;
            Size tmpSize = this.grdLoggingData.Size;

            tmpSize.Width = size.Width - 40;
            tmpSize.Height = size.Height - 90;
            this.grdLoggingData.Size = tmpSize;

            //ｻｲｽﾞ変更可能なﾃﾞｰﾀﾘｽﾄ列
            //列幅の絶対値を更新する
            int colNOLength = 44;
            int colpointLength = 44;
            int colBtnLength = 18;

            this.grdLoggingData.Cols[(int)ColumnIndex.Size].Width = colNOLength;
            this.grdLoggingData.Cols[(int)ColumnIndex.DataPoint].Width = colpointLength;
            this.grdLoggingData.Cols[(int)ColumnIndex.OutputTypeButton].Width = colBtnLength;

            //データリストのサイズから固定長列幅の数値を引いた結果、余白が生じた場合は空白を埋めるため可変長列の幅をデータリストの幅合わせる
            int totalWidthSum = this.grdLoggingData.Cols[(int)ColumnIndex.No].Width + colNOLength + colpointLength + colBtnLength;

            // サイズを変更する
            int totalWidthVariableSum = (tmpSize.Width - totalWidthSum) / 5;

            // The space left after the No column and the fixed columns is divided by 5 and given
            // to four columns. For example, with a grid 960 wide and No 40 wide: (960 - 146) / 5 =
            // 162 per column.
            this.grdLoggingData.Cols[(int)ColumnIndex.Label].Width = totalWidthVariableSum;          //ユーザー定義ラベル
            this.grdLoggingData.Cols[(int)ColumnIndex.DeviceStart].Width = totalWidthVariableSum;    //開始デバイス
            this.grdLoggingData.Cols[(int)ColumnIndex.DeviceEnd].Width = totalWidthVariableSum;      //終了デバイス
            // OutputType takes what remains, minus 22 pixels for the vertical scroll bar. In the
            // example, 960 - (40 + 4 × 162 + 44 + 44 + 18) - 22 = 144.
            this.grdLoggingData.Cols[(int)ColumnIndex.DataType].Width = totalWidthVariableSum;       //データタイプ

            // ここで勘定にいれる幅はVScrollBarの幅になる
            this.grdLoggingData.Cols[(int)ColumnIndex.OutputType].Width = tmpSize.Width - (
                this.grdLoggingData.Cols[(int)ColumnIndex.No].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.Label].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.DeviceStart].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.DeviceEnd].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.DataType].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.Size].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.DataPoint].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.OutputTypeButton].Width) - 22;   //デバイスアサイン  余りは縦スクロールバー分

        }

        /// <summary>
        /// 必須項目チェックを行う。
        /// </summary>
        /// <returns>必須項目チェック結果。</returns>
        public override bool CheckPageRequired() {
            // Runs the same check as LeavePage without showing a message; the result is true when
            // at least one entry exists or the check does not apply.
            AppCheckResult result = this.CheckRequired();
            return !result.IsError;
        }

        /// <summary>
        /// データリストのフォーカスエリアが移り変わるイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_Enter(object sender, EventArgs e) {
            // Entering and leaving the grid both ask the parent form to update its toolbar, then
            // redraw the row buttons.
            if (this.ParentForm is Ctrl.Frm.Common.BaseForm) {
                ((Ctrl.Frm.Common.BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
            // The selection images in the button column are set again each time focus enters or
            // leaves.
            this.DispGridBtn();
        }

        /// <summary>
        /// データリストのフォーカスエリアが移り変わるイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_Leave(object sender, EventArgs e) {
            if (this.ParentForm is Ctrl.Frm.Common.BaseForm) {
                ((Ctrl.Frm.Common.BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
            this.DispGridBtn();

        }

        /// <summary>
        /// TextChangeになったタイミングで行われる処理を判定処理中に行った場合に正しい結果が得られないため
        /// このイベント内でtrueをフラグに持たせて、TextChangeの判定を行っている
        /// ValidateEdit()にて、変更した値が正しいか判定を行うイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e) {
            // Rejects bad labels before they are committed; e.Cancel keeps the editor open and
            // RollbackText restores the text it started with.
            this._bleavePage = true;
            Control editor = grdLoggingData.Editor;

            // どのタイミングでもコントロール側でキャンセルするのを前提にしている。
            var form = this.ParentForm as Frm.Common.BaseForm;
            // While the parent form is switching pages, edits are not validated here.
            if (form != null && form.IsChangeForm()) { return; }

            // When focus has moved to the owning control's cancel button, the edit is rolled back
            // rather than validated, so canceling never raises a label error.
            if (this.ActiveControl == null && ((Ctrl.FrmCtrl.Unique.LHCPU.LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(this.grdLoggingData)) {
                // キャンセルボタンにフォーカスするのでキャンセルを行う
                Ctrl.Component.CustomTextBox objTextBox = editor as Component.CustomTextBox;
                if (objTextBox != null) {
                    objTextBox.RollbackText();
                }
                return;
            }

            //現在アクティブなコントロールがグリッドなら最終混に移動時セルが選択された状態になりエラーが発生するためその列へ移る
            if (this.ActiveControl == this.grdLoggingData)
                this.ProcessTabKey(true);

            // The Tab step above may already have closed the editor; with no editor there is
            // nothing to validate.
            if (editor == null) { return; }
            if (grdLoggingData.Col == (int)ColumnIndex.Label) {
                Component.CustomLabelLevelMidTextBox txtBox = editor as Component.CustomLabelLevelMidTextBox;
                if (txtBox != null && !(txtBox.Text == string.Empty)) {
                    // A non-empty label cannot be checked without a connected project, so it is
                    // rolled back and the edit is canceled.
                    if (!DataManager.GetInstance().GXW3ProjectConnected) {
                        MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtBox.RollbackText();
                        e.Cancel = true;
                        // The cancel button is focused through BeginInvoke, after this event has
                        // finished, because focus cannot move while the grid is still validating
                        // the edit.
                        this._bleavePage = false;

                        // キャンセルボタンにフォーカスしてからキャンセルしたい。
                        this.BeginInvoke((MethodInvoker)delegate () {
                            ((Ctrl.FrmCtrl.Unique.LHCPU.LoggingControl_LHCPU)this._settingControl).FocusCancelButton();
                        });
                        return;
                    }
                    // CheckLabel decides whether the label is valid; the first error's type picks
                    // the message. A LabelCheckError means the label is invalid, a LabelFatalError
                    // that it could not be analyzed.
                    DataManagerCheckResult checkResult = DataManager.CheckLabel(txtBox.Text, DeviceCheckMode.Check);
                    if (checkResult.IsError) {
                        DataManagerError error = checkResult.ErrorList[0] as DataManagerError;
                        if (error is LabelCheckError) {
                            new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.LabelInvalidDataSettingErrorMessage_RCPU).ShowMessageBox();
                        }
                        else if (error is LabelFatalError) {
                            new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU).ShowMessageBox();
                        }
                        txtBox.RollbackText();
                        this._bleavePage = false;
                        e.Cancel = true;
                        return;
                    }
                    // ラベルのチェックを行う
                    if (!this.CheckProgramBlockName(txtBox.Text)) {
                        // A label naming a program block before "/" is refused when that block is
                        // not usable in this setting (see CheckProgramBlockName).
                        new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.LabelInvalidDataSettingErrorMessage_RCPU).ShowMessageBox();
                        txtBox.RollbackText();
                        this._bleavePage = false;
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 全てのラベルについてエラーが無いかどうかを調べる。
        /// </summary>
        /// <param name="invalidNos">エラーのあるデバイスデータNoリスト</param>
        /// <returns>エラーが有る場合はfalse; それ以外はtrue</returns>
        private bool CheckAllLabel(out List<int> invalidNos) {

            // Validates every data row's label and shows one message listing the 1-based No values
            // of all invalid rows. A LabelFatalError ends the check at once with its own message.
            LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];

            invalidNos = new List<int>();

            for (int row = START_ROW_INDEX; row < this.grdLoggingData.Rows.Count; row++) {
                string labelName = string.Empty;
                DataType dataType = DataType.None;

                // そのセルを編集中の場合はエディタ、そうでない場合はグリッドの値を参照
                if (this.grdLoggingData.IsCellSelected(row, (int)ColumnIndex.Label) && this.grdLoggingData.Editor != null) {
                    // The cell being edited is checked using the editor's text, so an uncommitted
                    // label counts; the data type stays None for that row.
                    labelName = this.grdLoggingData.Editor.Text;
                }
                else {
                    labelName = this.grdLoggingData.GetValue(row, (int)ColumnIndex.Label) as string;
                    // Committed rows pass the grid's data type cell into the consistency check.
                    dataType = (DataType)this.grdLoggingData.GetValue(row, (int)ColumnIndex.DataType);
                }

                if (!string.IsNullOrEmpty(labelName)) {
                    // ラベルのチェック
                    DataManagerCheckResult checkResult = DataManager.CheckLabel(labelName, DeviceCheckMode.Check);
                    if (checkResult.IsError) {
                        DataManagerError error = checkResult.ErrorList[0] as DataManagerError;
                        if (error is LabelCheckError) {
                            // The row's No cell is parsed back to an integer, so the collected
                            // numbers match what the user sees in the No column.
                            invalidNos.Add(Int32.Parse(this.grdLoggingData.GetValue(row, (int)ColumnIndex.No).ToString()));
                        }
                        else if (error is LabelFatalError) {
                            new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU).ShowMessageBox();
                            return false;
                        }
                        // A row with a label error skips the program block and consistency checks,
                        // so each invalid row is listed once.
                        continue;
                    }
                    // ラベルのチェックを行う
                    if (!this.CheckProgramBlockName(labelName)) {
                        invalidNos.Add(Int32.Parse(this.grdLoggingData.GetValue(row, (int)ColumnIndex.No).ToString()));
                        continue;
                    }
                    // 整合性チェック
                    else if (!DataManager.CheckConsistencyLabel(settingData, labelName, dataType, DeviceCheckMode.Check)) {
                        // CheckConsistencyLabel compares the label with the setting and the row's
                        // data type, for example after the project's label definitions changed.
                        invalidNos.Add(Int32.Parse(this.grdLoggingData.GetValue(row, (int)ColumnIndex.No).ToString()));
                    }
                }
            }

            if (invalidNos.Count > 0) {
                string baseMessage = Properties.Resources.LabelInvalidDataSettingErrorMessageWithNo_RCPU;
                string invalidNosMessage = string.Empty;

                invalidNos.ForEach(delegate (int invalidNo) {
                    // Each number is padded to three digits and the list is comma-joined. For
                    // example, rows 5 and 12 give "No.005,No.012" inside the resource message.
                    invalidNosMessage += string.Format("No.{0}", invalidNo.ToString("000")) + ",";
                });

                invalidNosMessage = invalidNosMessage.TrimEnd(',');

                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(baseMessage, invalidNosMessage)).ShowMessageBox();

                return false;
            }

            return true;
        }

        /// <summary>
        /// データリストの変更が発生したときの動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // Starting an edit clears the application-wide copy data, so a copy made before the
            // edit cannot be pasted over changed rows, and it lowers _bleavePage until
            // ValidateEdit runs.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            this._bleavePage = false;
        }

        /// <summary>
        /// 編集が終了したタイミングで動くイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            // The toolbar is refreshed after every edit so that menu states match the new row
            // contents.
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// 編集が終了したタイミングで動くイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            AppManager.GetInstance().RedrawToolBar();  // ポップアップメニューが表示されてフォーカスを失ったとき用
        }

        /// <summary>
        /// ユーザアプリラベルのボタンをクリックすると、データ型が"数値"の場合に形式指定画面を出すイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_MouseClick(object sender, MouseEventArgs e) {

            // Handles left clicks on the button column (OutputTypeButton), whose images
            // DispGridBtn sets, and opens the numeric output format dialog for that row.
            if (e.Button == MouseButtons.Left) {
                int col = this.grdLoggingData.MouseCol;
                int row = this.grdLoggingData.MouseRow;

                // Clicks on header rows or on other columns are ignored.
                if (col == (int)ColumnIndex.OutputTypeButton && row >= this.grdLoggingData.Rows.Fixed) {

                    DataManager dataManager = DataManager.GetInstance();
                    int index = this._settingControl.SettingIndex;
                    int deviceDataIndex = row - this.grdLoggingData.Rows.Fixed;
                    DataType dataType = (DataType)this.grdLoggingData[row, (int)ColumnIndex.DataType];
                    int key = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[deviceDataIndex];
                    // Empty rows have no entry, so clicking their button does nothing.
                    if (key == -1) { return; }
                    OutputTypeData outputData = dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key].OutputTypeData;

                    // データタイプが数値場合は、数値書式以下のダイヤログを表示する
                    if (CtrlUtil.GetOutputFormType(dataType) == OutputFormType.Number) {
                        // Unlike grdDeviceData_CellButtonClick, this path opens the dialog without
                        // first checking the end device.
                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();

                        using (OutputTypeNumberForm_RCPU dialog = new OutputTypeNumberForm_RCPU()) {
                            dialog.FileType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                            dialog.DeviceType = DataManager.GetDeviceTypeFromDataType((DataType)this.grdLoggingData[row, (int)ColumnIndex.DataType]);
                            dialog.SettingType = this._settingControl.SettingType;
                            dialog.SettingIndex = this._settingControl.SettingIndex;
                            dialog.DataType = (DataType)this.grdLoggingData[row, (int)ColumnIndex.DataType];
                            dialog.OutputTypeData = outputData;
                            if (dialog.ShowDialog() == DialogResult.OK) {
                                this._isChanged = true;

                                outputData = dialog.OutputTypeData;
                                FileType fileType = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                                this.grdLoggingData[row, (int)ColumnIndex.OutputType] = DataManager.GetOutputTypeData2(dataType, outputData, fileType);

                                // 入力値の受け入れのため。
                                dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key].OutputTypeData = outputData;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 横スクロール及びサイズ変更時に動くイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_AfterResizeColumn(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            //詳細設定のグリッドのサイズを更新します
            int totalSumWidth = 0;
            // Any space left after all columns are summed goes to OutputType, minus the button
            // column width and 5 pixels. For example, a grid 960 wide with columns summing to 900
            // and an 18-pixel button column gives OutputType 60 - 23 = 37 extra pixels.
            for (int i = 0; this.grdLoggingData.Cols.Count > i; i++) {
                totalSumWidth += this.grdLoggingData.Cols[i].Width;
            }

            // データリストのサイズから列幅の合計値を引いた余白を求める
            int colSpaceWidth = this.grdLoggingData.Width - totalSumWidth;

            // 余白が生じていたら、各列の間に埋める
            if (colSpaceWidth > 0) {
                // 余白が生じている場合は、余白をデバイスアサイン列に埋める
                this.grdLoggingData.Cols[(int)ColumnIndex.OutputType].Width += colSpaceWidth - (this.grdLoggingData.Cols[(int)ColumnIndex.OutputTypeButton].Width + 5);
            }  // 横スクロールバー分を考慮しない
               // 縦スクロールバー幅を引くため5の数は調整で決めた           

        }

        /// <summary>
        /// データリストの各設定ボタンが動的に表示される処理
        /// </summary>
        private void DispGridBtn() {
            // データリストボタンを表示
            int rowCount = this.grdLoggingData.Rows.Count;
            // Every data row gets the same selection image, whether or not the row holds an entry;
            // clicks on empty rows are ignored in the MouseClick handler.
            for (int i = START_ROW_INDEX; i < rowCount; i++) {
                // 既存ボタンを表示する
                this.grdLoggingData.SetCellImage(i, (int)ColumnIndex.OutputTypeButton, Properties.Resources.btnEnableSel);
            }
        }

        #region CtrlContextMenuメニューのイベントの処理

        /// <summary>
        /// 文字列貼り付けメニューが選択された場合の動作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuPasteClipboardData_Click(object sender, EventArgs e) {
            // The enabled state is checked inside MenuPasteClipboardData.
            this.MenuPasteClipboardData();
        }

        /// <summary>
        /// クリップボードの文字列を貼り付ける。
        /// </summary>
        public override void MenuPasteClipboardData() {
            // Pastes clipboard text lines as labels over the selected rows. Each label is written
            // into a Label cell, and the CellChanged handler turns that write into a stored entry.
            if (!this.IsMenuPasteClipboardDataEnabled()) { return; }
            // テキストボックスへ貼り付けの場合
            if (this.grdLoggingData.Editor != null) { this.grdLoggingData.Focus(); }

            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            // 列の選択がない場合
            if (selectedRows.Count == 0) { return; }

            // Labels cannot be resolved without a connected project, so the paste stops with a
            // message.
            if (!DataManager.GetInstance().GXW3ProjectConnected) {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            int[] indexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
            DeviceData[] dataArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray;
            // Only the first tab-separated field of each line is used; see
            // GetPasteStringsFromClipboardData.
            List<string> strLabels = this.GetPasteStringsFromClipboardData();

            // 内容がなかったら処理を抜ける
            if (strLabels.Count <= 0) { return; }

            // 貼り付けた後の行数がRow数以上の場合エラー
            int startRow = this.grdLoggingData.SelectedTopRow;
            int endRow = 0;
            // The paste covers the larger of the line count and the selected count from the top
            // selected row. For example, 2 lines over 5 selected rows fill 5 rows, and 4 lines
            // over 1 selected row fill 4 rows.
            endRow = (strLabels.Count > this.grdLoggingData.SelectedRows.Count) ? startRow + strLabels.Count : startRow + this.grdLoggingData.SelectedRows.Count;

            bool isOverWrite = false;
            // Only the first occupied target row raises the overwrite question; No stops before
            // anything changes, and Yes sets isOverWrite.
            for (int row = startRow; row < endRow; row++) {
                if ((row - this.grdLoggingData.Rows.Fixed) >= indexArray.Length) { break; }
                if (indexArray[row - this.grdLoggingData.Rows.Fixed] != -1) {
                    DialogResult _result = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.SummaryPasteOverWriteMsg).ShowMessageBox(this, MessageBoxButtons.YesNo);
                    if (_result == DialogResult.No) {
                        return;
                    }
                    isOverWrite = true;
                    break;
                }
            }

            // The end check runs after the question, so a paste that is too long is refused even
            // after the user agreed to overwrite.
            if ((endRow - this.grdLoggingData.Rows.Fixed) > indexArray.Length) {
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.DataPasteOverError).ShowMessageBox();
                return;
            }

            // ラベル編集用のエディタを設定
            Ctrl.Component.CustomLabelLevelMidTextBox labelEditor = new Component.CustomLabelLevelMidTextBox();
            // 項目名を指定
            labelEditor.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;

            // Every line is validated before any row changes, so one line that is too long or
            // invalid cancels the whole paste.
            foreach (string strTmp in strLabels) {
                int intLength = strTmp.Length;
                int intMaxLength = 256;
                if (intLength > intMaxLength) {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.TextBoxPastErrMsg2, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                labelEditor.StringValue = strTmp;

                // TextBoxValidating is given the messages to show for each failure kind and
                // returns false after showing one of them.
                if (!labelEditor.TextBoxValidating("", GuiIconIdType.Information, Properties.Resources.DataLabelClipboardDataPasteError_RCPU, GuiIconIdType.Error, "", GuiIconIdType.Information, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Error)) {
                    return;
                }
                if (!this.CheckProgramBlockName(strTmp)) {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.DataLabelClipboardDataPasteError_RCPU, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
            }

            // Undo用にエラー時戻りデータを取得しておく
            CopyDataInfo beforeChangeCopyInfo = new CopyDataInfo();
            // A deep copy of the application copy data is taken here, before the cell writes. It
            // is put back afterwards only when no existing row was overwritten.
            this.CopyCopyDataInfo(AppManager.GetInstance().CopyDataInfo, beforeChangeCopyInfo);

            // リスト更新タイミングをできるだけ減らすためRedraw無効化
            try {
                // Painting and layout are suspended during the cell writes; the finally block
                // turns them back on even if a write throws.
                this.ChangeCursolWait();
                this.grdLoggingData.Redraw = false;
                this.grdLoggingData.SuspendLayout();

                int labelCount = 0;

                // ペースト先を更新
                for (int row = startRow; row < endRow; row++) {
                    // Lines repeat when there are more target rows than lines. For example, labels
                    // A and B over 5 rows give A, B, A, B, A.
                    if (labelCount >= strLabels.Count) { labelCount = 0; }
                    // 設定がある場合
                    int tmpIndex = indexArray[row - this.grdLoggingData.Rows.Fixed];
                    // An existing entry is removed, and its cells are blanked, before the new
                    // label is written, so CellChanged sees an empty row and allocates a fresh
                    // slot.
                    if (tmpIndex != -1) {
                        // 設定を削除する
                        indexArray[row - this.grdLoggingData.Rows.Fixed] = -1;
                        dataArray[tmpIndex] = null;
                        // 画面も更新する
                        this.grdLoggingData[row, (int)ColumnIndex.Label] = string.Empty;       //ラベル名
                        this.grdLoggingData[row, (int)ColumnIndex.DeviceStart] = string.Empty; //開始デバイス
                        this.grdLoggingData[row, (int)ColumnIndex.DeviceEnd] = string.Empty;   //終了デバイス
                        this.grdLoggingData[row, (int)ColumnIndex.DataType] = 0;               //データタイプ
                        this.grdLoggingData[row, (int)ColumnIndex.Size] = null;                // 添字
                        this.grdLoggingData[row, (int)ColumnIndex.DataPoint] = null;           //データ点数
                        this.grdLoggingData[row, (int)ColumnIndex.OutputType] = string.Empty;  //出力形式
                    }
                    // ペーストを実施
                    this.grdLoggingData[row, (int)ColumnIndex.Label] = strLabels[labelCount];
                    // Each Label write raises CellChanged with the grid unlocked, which allocates
                    // a slot, resolves the label and redraws the row.
                    labelCount++;
                }

                // メインフォームへデータが変更したことを通知する
                if (!isOverWrite) {
                    // With no overwrite, the snapshot taken before the writes becomes the
                    // application copy data again.
                    AppManager.GetInstance().CopyDataInfo = beforeChangeCopyInfo;
                }

                // Redraw処理を有効化
                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();
                // Painting is turned back on before RedrawGrid, which rebuilds every row and may
                // show the point warning.
                this.RedrawGrid();
                this.grdLoggingData.SelectedRows = selectedRows;
                this._isChanged = true;
                this.RedrawButtons();

                AppManager.GetInstance().RedrawToolBar();
            }
            finally {
                // Resuming layout and redraw twice on success is harmless, and it guarantees the
                // grid paints again when the try block throws.
                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();
                this.BackCursolDefault();
            }
        }

        /// <summary>
        /// コントロールで貼り付け機能が使用できるかを取得する。
        /// </summary>
        /// <returns>機能が使用ができればtrue; それ以外はfalse</returns>
        public override bool IsMenuPasteClipboardDataEnabled() {
            // Clipboard paste needs the grid active, no editor open, a selection that includes the
            // Label column, and at least one text line on the clipboard.
            if (this.ActiveControl != grdLoggingData) { return false; }
            // テキストボックスへ貼り付けの場合
            if (this.grdLoggingData.Editor != null) { return false; }
            // ラベルを選択していない場合
            if (!this.grdLoggingData.Selection.ContainsCol((int)ColumnIndex.Label)) { return false; }

            // クリップボードから情報をチェック
            List<string> strLabels = this.GetPasteStringsFromClipboardData();
            // A null list means the clipboard had no text or could not be read.
            if (strLabels == null || strLabels.Count <= 0) { return false; }

            return true;
        }

        /// <summary>
        /// クリップボードの予約変数を挿入する。
        /// </summary>
        private void contextMenuInsertClipboardData_Click(object sender, EventArgs e) {
            this.MenuInsertClipboardData();
        }

        /// <summary>
        /// クリップボードの文字列を挿入する。
        /// </summary>
        public override void MenuInsertClipboardData() {
            // Inserts clipboard lines as labels before the top selected row, pushing the existing
            // rows down by the number of lines.
            if (!this.IsMenuInsertClipboardDataEnabled()) { return; }
            // テキストボックスへ貼り付けの場合
            if (this.grdLoggingData.Editor != null) { this.grdLoggingData.Focus(); }

            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            // 列の選択がない場合
            if (selectedRows.Count == 0) { return; }

            if (!DataManager.GetInstance().GXW3ProjectConnected) {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            // topRow is a grid row; subtract Rows.Fixed to get its array position.
            int topRow = this.grdLoggingData.SelectedTopRow;
            DataManager dataManager = DataManager.GetInstance();
            int[] indexArray = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;
            List<string> strLabels = this.GetPasteStringsFromClipboardData();

            // 貼り付けた後の行数がRow数以上の場合エラー
            if (topRow - this.grdLoggingData.Rows.Fixed + strLabels.Count > indexArray.Length) {
                // The inserted block alone would run past the end of the array.
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.DataInsertOverError).ShowMessageBox();
                return;
            }

            // 貼り付け開始後の終了行数がRow数より確実に多いかチェック(まだある場合エラー)
            for (int i = indexArray.Length - 1; i >= 0; i--) {
                // The last occupied position must still fit after the shift. For example, with 128
                // positions and 2 lines, an entry at 126 would land at 128, which is past the end,
                // while one at 125 fits at 127.
                if (indexArray[i] != -1) {
                    if (i + strLabels.Count >= indexArray.Length) {
                        new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.DataInsertOverError).ShowMessageBox();
                        return;
                    }
                    break;
                }
            }

            // ラベル編集用のエディタを設定
            Ctrl.Component.CustomLabelLevelMidTextBox labelEditor = new Component.CustomLabelLevelMidTextBox();
            // 項目名を指定
            labelEditor.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;

            // All lines are validated before the shift, so a refused line leaves the list
            // unchanged.
            foreach (string strTmp in strLabels) {
                int intLength = strTmp.Length;
                int intMaxLength = 256;
                if (intLength > intMaxLength) {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.TextBoxPastErrMsg2, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                labelEditor.StringValue = strTmp;

                if (!labelEditor.TextBoxValidating("", GuiIconIdType.Information, Properties.Resources.DataLabelClipboardDataInsertError_RCPU, GuiIconIdType.Error, "", GuiIconIdType.Information, Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Error)) {
                    return;
                }
                if (!this.CheckProgramBlockName(strTmp)) {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.DataLabelClipboardDataInsertError_RCPU, Properties.Resources.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
            }

            // Undo用にエラー時戻りデータを取得しておく
            CopyDataInfo beforeChangeCopyInfo = new CopyDataInfo();
            // Deep copy of the application copy data, whose RowList is shifted below so that it
            // keeps pointing at the moved rows.
            this.CopyCopyDataInfo(AppManager.GetInstance().CopyDataInfo, beforeChangeCopyInfo);

            // 行挿入後の位置を算出
            // 一つずつずらしながら格納する
            for (int i = indexArray.Length - 1 - strLabels.Count; i >= topRow - this.grdLoggingData.Rows.Fixed; i--) {
                // 格納する。
                // テキストも格納する
                indexArray[i + strLabels.Count] = indexArray[i];
                // Indices move down by the line count, from the end back to the insert point, so
                // that no index is overwritten before it is copied. For example, 2 lines at
                // position 3 move 125 to 127, and so on down to 3 to 5, leaving positions 3 and 4
                // empty. Slots keep their entries.
                indexArray[i] = -1;
                // Blanking cells of already emptied positions makes CellChanged see an empty label
                // with index -1, so nothing is stored or deleted.
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.Label] = string.Empty;       //ラベル名
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.DeviceStart] = string.Empty; //開始デバイス
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.DeviceEnd] = string.Empty;   //終了デバイス
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.DataType] = 0;               //データタイプ
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.Size] = null;                // 添字
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.DataPoint] = null;           //データ点数
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.OutputType] = string.Empty;  //出力形式

            }

            // リスト更新タイミングをできるだけ減らすためRedraw無効化
            try {
                this.ChangeCursolWait();
                this.grdLoggingData.Redraw = false;
                this.grdLoggingData.SuspendLayout();

                // ペースト先を更新
                for (int row = topRow; row < topRow + strLabels.Count; row++) {
                    // ペーストを実施
                    this.grdLoggingData[row, (int)ColumnIndex.Label] = strLabels[row - topRow];
                }

                // Undo用CopyInfoをダーティにする
                for (int i = 0; i < beforeChangeCopyInfo.RowList.Count; i++) {
                    // Copied rows at or below the insert point moved down with the shift, so their
                    // RowList entries are raised by the same line count.
                    if (topRow <= beforeChangeCopyInfo.RowList[i]) {
                        beforeChangeCopyInfo.RowList[i] += strLabels.Count;
                    }
                }

                // メインフォームへデータが変更したことを通知する
                AppManager.GetInstance().CopyDataInfo = beforeChangeCopyInfo;

                // Redraw処理を有効化
                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();
                this.RedrawGrid();
                this._isChanged = true;
                selectedRows.Clear();
                for (int i = 0; i < strLabels.Count; i++) {
                    selectedRows.Add(topRow + i);
                }
                // The selection is rebuilt to cover exactly the inserted rows.
                this.grdLoggingData.SelectedRows = selectedRows;
                this.RedrawButtons();

                AppManager.GetInstance().RedrawToolBar();
            }
            finally {
                // As in MenuPasteClipboardData, painting is turned back on in finally as well, in
                // case of an exception.
                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();
                this.BackCursolDefault();
            }
        }

        /// <summary>
        /// コントロールで挿入機能が使用できるかを取得する。
        /// </summary>
        /// <returns>機能が使用ができればtrue; それ以外はfalse</returns>
        public override bool IsMenuInsertClipboardDataEnabled() {
            // Insert uses the same conditions as clipboard paste.
            if (!this.IsMenuPasteClipboardDataEnabled()) { return false; }
            return true;
        }

        #endregion

        /// <summary>
        /// クリップボードから貼り付け文字列を取得する。
        /// </summary>
        /// <returns>クリップボードにデータがあればTEXTの文字列のリスト。無ければnull。</returns>
        private List<string> GetPasteStringsFromClipboardData() {
            // Splits the clipboard text on "\r\n", then on lone "\r", then on lone "\n", and keeps
            // the trimmed first tab field of each line. For example, "A\tx\r\nB\n" gives ["A",
            // "B"]: the trailing empty line is dropped.
            List<string> list = new List<string>();
            try {
                string text = Clipboard.GetText();

                if (string.IsNullOrEmpty(text)) {
                    return null;
                }

                // 貼り付け文字列を行で分割
                List<string> rows = new List<string>();
                // Blank lines in the middle are kept as empty strings; only an empty last line is
                // dropped.
                rows.AddRange(text.Split(new string[] { "\r\n" }, StringSplitOptions.None));

                // 貼り付け文字列を行で分割(\rも分割対象の改行コードにする)
                List<string> rows2 = new List<string>();
                foreach (string row in rows) {
                    rows2.AddRange(row.Split(new string[] { "\r" }, StringSplitOptions.None));
                }

                // 貼り付け文字列を行で分割(\nも分割対象の改行コードにする)
                List<string> rows3 = new List<string>();
                foreach (string row in rows2) {
                    rows3.AddRange(row.Split(new string[] { "\n" }, StringSplitOptions.None));
                }

                // Only the final element is tested, so a text of one empty line gives an empty
                // list rather than null.
                for (int i = 0; i < rows3.Count; i++) {
                    // 最終行か
                    if (i == rows3.Count - 1) {
                        // 最終行の文字列が空欄
                        if (string.IsNullOrEmpty(rows3[i])) {
                            // 以降は無視する。
                            break;
                        }
                    }
                    // １行分のタブ区切りの文字列を格納
                    list.Add(rows3[i].Split(new string[] { "\t" }, StringSplitOptions.None)[0].Trim());
                }
            }
            catch (Exception) { return null; }
            // Returns null for empty text or any exception, and otherwise a list that may be
            // empty.
            return list;
        }

        /// <summary>
        /// コピー情報をコピーする。
        /// </summary>
        /// <param name="sourceCopyDataInfo">コピー元。</param>
        /// <param name="destinationCopyDataInfo">コピー先。</param>
        public void CopyCopyDataInfo(CopyDataInfo sourceCopyDataInfo, CopyDataInfo destinationCopyDataInfo) {
            // Deep-copies one CopyDataInfo into another: the row list is rebuilt as a new list and
            // each DeviceData is cloned, so later edits to the source do not reach the copy. With
            // either argument null, the destination is left unchanged.
            if (sourceCopyDataInfo == null || destinationCopyDataInfo == null) {
                destinationCopyDataInfo = null;
                return;
            }

            destinationCopyDataInfo.ClassName = sourceCopyDataInfo.ClassName;
            destinationCopyDataInfo.GridName = sourceCopyDataInfo.GridName;
            destinationCopyDataInfo.Col = sourceCopyDataInfo.Col;
            if (sourceCopyDataInfo.RowList != null) {
                // RowList is a new list, so shifting its values, as MenuInsertClipboardData does,
                // leaves the source unchanged.
                destinationCopyDataInfo.RowList = new List<int>(sourceCopyDataInfo.RowList.ToArray());
            }

            if (sourceCopyDataInfo.CopyData != null) {
                List<DeviceData> deviceDataList = new List<DeviceData>();
                foreach (DeviceData deviceData in (List<DeviceData>)sourceCopyDataInfo.CopyData) {
                    if (deviceData != null) {
                        // Null entries stay null, so the copy keeps empty rows in the same
                        // positions.
                        deviceDataList.Add((DeviceData)deviceData.Clone());
                    }
                    else {
                        deviceDataList.Add(null);
                    }
                }
                destinationCopyDataInfo.CopyData = deviceDataList;
            }
        }

        //カーソルを砂時計へ変更
        private void ChangeCursolWait() {
            // The current cursor is saved so that BackCursolDefault can restore it.
            cursorBk = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
        }

        //カーソルを元に戻す
        private void BackCursolDefault() {
            // If the saved cursor was itself the wait cursor, as after a nested call, the Default
            // cursor is used so the wait cursor never stays up.
            this.Cursor = cursorBk;
            //念のための処理
            if (this.Cursor == Cursors.WaitCursor) {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ラベルに経由するプログラム指定があった場合にユーザー保存先に登録がされているかどうかを確認する。
        /// </summary>
        /// <param name="labelName">確認対象となるラベル。</param>
        /// <returns>経由するプログラムの指定が無い場合はtrue。確認をして登録がされていない場合はfalse。登録されている場合はtrue。</returns>
        private bool CheckProgramBlockName(string labelName) {
            // ユーザークラウドラベルの指定がされている場合は、ラベルの種類を判定する
            // 経由するプログラム指定がある可能性がある
            if (labelName.Contains("/")) {
                // Only the text before the first "/" is taken as the program block name. For
                // example, "Prog1/Data" checks "Prog1"; labels without "/" always pass, and a
                // missing setting also passes.
                LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
                if (settingData == null) { return true; }
                return settingData.IsUsableProgramBlock(labelName.Split('/')[0]);
            }
            else {
                return true;
            }
        }

        #region Publicメソッド

        /// <summary>
        /// 編集途中のラベルがGXW3への反映済みのデータか確認を行う。
        /// </summary>
        /// <returns>編集中のラベル；GXW3に登録済みの場合はtrue、登録されていない場合はfalse。</returns>
        public bool CheckEditingLabelGXW3Loaded() {
            // Returns false at the first non-empty label that fails the consistency check against
            // the current project. Without a connected project, or without a setting, it returns
            // true.
            DataManager dataManager = DataManager.GetInstance();
            if (!dataManager.GXW3ProjectConnected) {
                // GXW3プロジェクトが読み込まれていない場合は確認を行わない
                return true;
            }
            LoggingSettingData settingData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (settingData == null) { return true; }

            for (int row = START_ROW_INDEX; row < this.grdLoggingData.Rows.Count; row++) {
                string labelName = string.Empty;
                DataType dataType = DataType.None;

                // そのセルを編集中の場合はエディタ、そうでない場合はグリッドの値を参照
                if (this.grdLoggingData.IsCellSelected(row, (int)ColumnIndex.Label) && this.grdLoggingData.Editor != null) {
                    labelName = this.grdLoggingData.Editor.Text;
                }
                else {
                    labelName = this.grdLoggingData.GetValue(row, (int)ColumnIndex.Label) as string;
                    dataType = (DataType)this.grdLoggingData.GetValue(row, (int)ColumnIndex.DataType);
                }

                // The label being edited is checked from the editor text with data type None;
                // committed rows use their stored type cell.
                if (!string.IsNullOrEmpty(labelName)
                && !DataManager.CheckConsistencyLabel(settingData, labelName, dataType, DeviceCheckMode.Check)) {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region コピー、切り取り、貼り付け処理

        /// <summary>
        /// クリップボードから取得した情報を返す。
        /// </summary>
        /// <returns>クリップボードから取得した情報。</returns>
        private CopyDataInfo GetCopyDataInfoFromClipboardData() {
            // A CopyDataInfo object on the clipboard is preferred; otherwise the text is parsed.
            // Any exception yields null, which the callers report as a copy error.
            try {
                CopyDataInfo copyDataInfo = null;
                IDataObject iData = Clipboard.GetDataObject();

                if (iData == null) { return null; }
                if (iData.GetDataPresent(typeof(Ctrl.Detail.CopyDataInfo))) {
                    copyDataInfo = iData.GetData(typeof(Ctrl.Detail.CopyDataInfo)) as Ctrl.Detail.CopyDataInfo;
                }
                else {
                    copyDataInfo = this.ConvertClipboardStringToCopyDataInfo();
                }

                //  貼付時だけ貼付不可判定を行うのでフラグをリセットする。
                if (copyDataInfo != null && copyDataInfo.CopyData is List<DeviceData>) {
                    // Each non-null entry that fails CheckDeviceData gets ErrorDataFlg set. Paste
                    // and insert stop at the first flagged entry; null entries pass the check
                    // untouched.
                    foreach (DeviceData deviceData in (List<DeviceData>)copyDataInfo.CopyData) {
                        if (!this.CheckDeviceData(deviceData)) {
                            deviceData.ErrorDataFlg = true;
                        }
                    }
                }
                return copyDataInfo;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// TEXT形式の文字列をコピー情報に変換する。
        /// </summary>
        /// <returns>貼り付け文字列からコピー情報へ変換する。</returns>
        private CopyDataInfo ConvertClipboardStringToCopyDataInfo() {
            try {
                // Parses clipboard text into a DeviceData list, one element per line, using the
                // same line split as GetPasteStringsFromClipboardData. A line whose first five tab
                // fields are all empty becomes null.
                string text = Clipboard.GetText();
                if (string.IsNullOrEmpty(text)) {
                    return null;
                }

                // 貼り付け文字列を行で分割
                List<string> rows = new List<string>();
                rows.AddRange(text.Split(new string[] { "\r\n" }, StringSplitOptions.None));

                // 貼り付け文字列を行で分割(\rも分割対象の改行コードにする)
                List<string> rows2 = new List<string>();
                foreach (string row in rows) {
                    rows2.AddRange(row.Split(new string[] { "\r" }, StringSplitOptions.None));
                }

                // 貼り付け文字列を行で分割(\nも分割対象の改行コードにする)
                List<string> rows3 = new List<string>();
                foreach (string row in rows2) {
                    rows3.AddRange(row.Split(new string[] { "\n" }, StringSplitOptions.None));
                }

                List<DeviceData> list = new List<DeviceData>();

                for (int i = 0; i < rows3.Count; i++) {
                    // 最終行か
                    if (i == rows3.Count - 1) {
                        // 最終行の文字列が空欄
                        if (string.IsNullOrEmpty(rows3[i])) {
                            // 以降は無視する。
                            break;
                        }
                    }

                    // １行分のタブ区切りの文字列を格納
                    List<string> columns = new List<string>();
                    columns.AddRange(rows3[i].Split(new string[] { "\t" }, StringSplitOptions.None));

                    // 全てカラムが空欄かチェック
                    bool isAllEmpty = true;
                    // Only the first five fields are tested and trimmed; later fields are passed
                    // to SetDeviceDataFromString unchanged.
                    for (int j = 0; j < columns.Count; j++) {
                        // 配列エラーは無視
                        if (5 <= j) { break; }
                        if (!string.IsNullOrEmpty(columns[j])) {
                            isAllEmpty = false;
                            // 前後の空白はTrim
                            columns[j] = columns[j].Trim();
                        }
                    }

                    // 全てカラムが空欄なら他はチェックしない。
                    if (isAllEmpty) {
                        // A null element keeps the empty row's position, so copying three rows
                        // with an empty middle row and pasting them again restores the gap.
                        list.Add(null);
                    }
                    else {
                        DeviceData deviceData = new DeviceData();

                        // The field list is handed to the DeviceData itself, which fills its
                        // members from the tab fields.
                        deviceData.SetDeviceDataFromString(columns, true);
                        list.Add(deviceData);
                    }
                }
                // The result names this control and grid, matching what CopySetting writes for
                // copies made on this page.
                return new CopyDataInfo() {
                    ClassName = this.Name,
                    GridName = this.grdLoggingData.Name,
                    CopyData = list
                };
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// コピー情報を文字列に変換する。
        /// </summary>
        /// <param name="copyDataInfo"></param>
        /// <returns>変換結果。</returns>
        private string GetClipboardStringFromCopyDataInfo(CopyDataInfo copyDataInfo) {
            // Builds the text form of a copy: each entry becomes one line from
            // GetStringFromDeviceData for the setting's file type, and null entries become empty
            // lines.
            string outString = string.Empty;
            List<string> stringLists = new List<string>();
            FileType fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
            foreach (DeviceData data in (List<DeviceData>)copyDataInfo.CopyData) {
                if (data == null) {
                    stringLists.Add("");
                }
                else {
                    stringLists.Add(data.GetStringFromDeviceData(fileType));
                }
            }
            // Lines are joined with "\r\n". For example, entries A, null, C give "A\r\n\r\nC",
            // which ConvertClipboardStringToCopyDataInfo reads back as A, null, C.
            if (0 < stringLists.Count) {
                // 取得したすべての行を改行でつなげて文字列にする
                outString = string.Join("\r\n", stringLists.ToArray());
            }
            return outString;
        }

        #endregion

        /// <summary>
        /// 削除を行う。
        /// </summary>
        private void DeleteSetting(bool isShowMessage) {
            // ロック
            this.isGridLocked = true;

            // The lock is held through the whole method so that selection and cell changes do not
            // reach CellChanged; every early return releases it.
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            int index = this._settingControl.SettingIndex;
            DataManager dataManager = DataManager.GetInstance();
            int dataCount = 0;
            // Only selected rows that hold an entry are counted; a selection of empty rows counts
            // as nothing to delete.
            for (int i = 0; i < selectedRows.Count; i++) {
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                if (dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[row] != -1) {
                    dataCount++;
                }
            }
            // 選択行がなかったら何もしない
            if (dataCount == 0) {
                // The empty-selection message appears only on the user-driven path; a cut of empty
                // rows just returns.
                if (isShowMessage) {
                    CtrlError checkResult = new DeleteDataNoneError(CLASS_CODE, 0);
                    checkResult.ShowMessageBox();
                }
                // アンロック
                this.isGridLocked = false;
                return;
            }

            // 確認メッセージボックスに「はい」を押されたら削除処理実行
            if (isShowMessage && new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.DeleteDataConfirmMessage).ShowMessageBox(this, MessageBoxButtons.YesNo) != DialogResult.Yes) {
                // アンロック
                this.isGridLocked = false;
                // Answering anything but Yes to the confirmation releases the lock and leaves all
                // entries as they were.
                return;

            }

            // Each selected row's slot is set to null and its index to -1, so the slot can be
            // reused by CheckAddDeviceDataCount.
            for (int i = 0; i < selectedRows.Count; i++) {
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int key = dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[row];

                if (key != -1) {
                    // KeyをNullに戻す
                    dataManager.SettingData.LoggingSettingDataArray[index].IDeviceDataIndexArray[row] = -1;
                    dataManager.SettingData.LoggingSettingDataArray[index].DeviceDataArray[key] = null;
                }
            }
            // Deleting clears the application-wide copy data, so a pending cut or copy that
            // referred to these rows cannot be pasted.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            this._isChanged = true;

            this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;

            // アンロック
            this.isGridLocked = false;

            // The grid is rebuilt after the lock is released; RedrawGrid takes its own lock while
            // it writes cells.
            this.RedrawGrid();
        }

        /// <summary>
        /// デバイスデータの内容をチェックする。
        /// </summary>
        /// <param name="deviceData">デバイスデータ。</param>
        private bool CheckDeviceData(DeviceData deviceData) {
            // Checks one clipboard entry before it is pasted: the label must pass the editor and
            // label checks and resolve through GetLabelInfo, the output format must fit the data
            // type and file type, and OutputTypeData.IDigit must be between 0 and 14. A null entry
            // is always valid.
            if (deviceData == null) { return true; }

            // check edit text
            if (!this.CheckLabelName(deviceData))
                return false;

            // output-format 
            if (!this.CheckOutputTypeData(deviceData))
                return false;

            // iDigit（出力形式->行前後にスペース）
            if (0 > deviceData.OutputTypeData.IDigit || 14 < deviceData.OutputTypeData.IDigit)
                return false;

            return true;
        }

        /// <summary>
        /// ユーザー定義のラベル名のチェックを行う。
        /// </summary>
        /// <param name="deviceData">ラベルデータ。</param>
        private bool CheckLabelName(DeviceData deviceData) {
            // Validates the stored label the same way a typed one would be, with a fresh editor
            // limited to 256 characters.
            Ctrl.Component.CustomLabelLevelMidTextBox labelEditor = new Component.CustomLabelLevelMidTextBox();

            // 最大文字数
            labelEditor.MaxLength = 256;
            // 項目名を指定
            labelEditor.ItemName = Properties.Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;

            labelEditor.StringValue = deviceData.StrLabelName;
            // TextBoxValidating without arguments returns 0 on success; any other value fails the
            // entry.
            if (((Component.CustomTextBox)labelEditor).TextBoxValidating() != 0) { return false; }

            if (DataManager.CheckLabel(deviceData.StrLabelName, DeviceCheckMode.Check).IsError) { return false; }

            // ラベルのチェックを行う
            if (!this.CheckProgramBlockName(deviceData.StrLabelName)) { return false; }

            string head = string.Empty;
            DataType type = DataType.None;
            int iSize = 0;
            // Besides checking, this re-resolves the label and overwrites the entry's start
            // device, data type and, for String, its size, so a pasted entry follows the current
            // label definitions.
            if (!DataManager.GetInstance().GetLabelInfo(deviceData.StrLabelName, ref head, ref type, ref iSize).IsError) {
                deviceData.StrDeviceStart = head;
                deviceData.DataType = type;
                if (type == DataType.String) {
                    deviceData.ISize = iSize;
                }
            }
            else {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 出力形式のチェックを行う。
        /// </summary>
        /// <param name="deviceData">デバイスデータ。</param>
        private bool CheckOutputTypeData(DeviceData deviceData) {


            // String, Binary, Time and Bit entries skip the format rules and get
            // NumberBinOutputType set to Short. Every other type must match one of the rules below
            // for the setting's file type.
            if (DataType.String != deviceData.DataType && DataType.Binary != deviceData.DataType && DataType.Time != deviceData.DataType && DataType.Bit != deviceData.DataType) {
                FileType fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;

                // CSVチェック
                if (FileType.CharacterStringFormat == fileType) {
                    //Dataがdata型の場合
                    if (DataType.Short == deviceData.DataType || DataType.Int == deviceData.DataType || DataType.Float == deviceData.DataType || DataType.Double == deviceData.DataType) {
                        // With the CharacterStringFormat file type, NumberBinOutputType must be
                        // one of the six numeric types: Short, Int, UShort, UInt, Float or Double.
                        if (DataType.Short != deviceData.OutputTypeData.NumberBinOutputType && DataType.Int != deviceData.OutputTypeData.NumberBinOutputType
                        && DataType.UShort != deviceData.OutputTypeData.NumberBinOutputType && DataType.UInt != deviceData.OutputTypeData.NumberBinOutputType
                        && DataType.Float != deviceData.OutputTypeData.NumberBinOutputType && DataType.Double != deviceData.OutputTypeData.NumberBinOutputType) {
                            return false;
                        }

                    }
                    //Dataが16進数の場合            
                    else if (DataType.UShort == deviceData.DataType || DataType.UInt == deviceData.DataType) {
                        // Unsigned types accept the same six NumberBinOutputType values as the
                        // signed and floating types.
                        if (DataType.Short != deviceData.OutputTypeData.NumberBinOutputType && DataType.Int != deviceData.OutputTypeData.NumberBinOutputType
                        && DataType.UShort != deviceData.OutputTypeData.NumberBinOutputType && DataType.UInt != deviceData.OutputTypeData.NumberBinOutputType
                        && DataType.Float != deviceData.OutputTypeData.NumberBinOutputType && DataType.Double != deviceData.OutputTypeData.NumberBinOutputType) {
                            return false;
                        }
                    }
                    //Data不正の場合
                    else {
                        // Any other data type, including None, is rejected for this file type.
                        return false;
                    }
                }
                //バイナリーチェック
                else {
                    // For other file types, NumberBinOutputType must be set, and
                    // NumberCsvOutputType must be CurDataType, Dec or Oct for signed and floating
                    // types.
                    if (deviceData.OutputTypeData.NumberBinOutputType == DataType.None) {
                        return false;
                    }
                    //Dataがdata型の場合
                    if (DataType.Short == deviceData.DataType || DataType.Int == deviceData.DataType || DataType.Float == deviceData.DataType || DataType.Double == deviceData.DataType) {
                        if (NumberCsvOutputType.CurDataType != deviceData.OutputTypeData.NumberCsvOutputType && NumberCsvOutputType.Dec != deviceData.OutputTypeData.NumberCsvOutputType
                        && NumberCsvOutputType.Oct != deviceData.OutputTypeData.NumberCsvOutputType) {
                            return false;
                        }
                    }
                    //Dataが16進数の場合            
                    else if (DataType.UShort == deviceData.DataType || DataType.UInt == deviceData.DataType) {
                        // Unsigned types additionally accept Hex.
                        if (NumberCsvOutputType.CurDataType != deviceData.OutputTypeData.NumberCsvOutputType && NumberCsvOutputType.Dec != deviceData.OutputTypeData.NumberCsvOutputType
                        && NumberCsvOutputType.Oct != deviceData.OutputTypeData.NumberCsvOutputType && NumberCsvOutputType.Hex != deviceData.OutputTypeData.NumberCsvOutputType) {
                            return false;
                        }
                    }
                    //Data不正の場合
                    else {
                        return false;
                    }
                }
            }
            else {
                // Types handled without a numeric format get Short written into
                // NumberBinOutputType, so the entry holds a defined value after the check.
                deviceData.OutputTypeData.NumberBinOutputType = (DataType)DataType.Short;
            }
            return true;
        }

        #region Componentデザイナで生成されたコード

        /// <summary>
        /// リソースをクリーンアップする。
        /// </summary>
        /// <param name="disposing">リソースが破棄される場合true。破棄されない場合は、false<./param>
        protected override void Dispose(bool disposing) {
            // Releases the component container, which owns the context menu and the grid, before
            // the base class disposes the control.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingDataLabelControl_LHCPU));
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblLoggingDataTitle = new System.Windows.Forms.Label();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuUpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuInsertClipboardData = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDownSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuBatchInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopyInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuCutSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteClipboardData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.grdLoggingData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.labelDescription = new System.Windows.Forms.Label();
            this.lblTargetProgram = new System.Windows.Forms.Label();
            this.txtTargetProgram = new System.Windows.Forms.TextBox();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // lblLoggingDataTitle
            // 
            resources.ApplyResources(this.lblLoggingDataTitle, "lblLoggingDataTitle");
            this.lblLoggingDataTitle.Name = "lblLoggingDataTitle";
            // 
            // contextMenuDelete
            // 
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // contextMenuUpSetting
            // 
            resources.ApplyResources(this.contextMenuUpSetting, "contextMenuUpSetting");
            this.contextMenuUpSetting.Name = "contextMenuUpSetting";
            this.contextMenuUpSetting.Click += new System.EventHandler(this.contextMenuUpSetting_Click);
            // 
            // contextMenuInsertClipboardData
            // 
            resources.ApplyResources(this.contextMenuInsertClipboardData, "contextMenuInsertClipboardData");
            this.contextMenuInsertClipboardData.Name = "contextMenuInsertClipboardData";
            this.contextMenuInsertClipboardData.Click += new System.EventHandler(this.contextMenuInsertClipboardData_Click);
            // 
            // contextMenuDownSetting
            // 
            resources.ApplyResources(this.contextMenuDownSetting, "contextMenuDownSetting");
            this.contextMenuDownSetting.Name = "contextMenuDownSetting";
            this.contextMenuDownSetting.Click += new System.EventHandler(this.contextMenuDownSetting_Click);
            // 
            // contextMenuBatchInsertSetting
            // 
            resources.ApplyResources(this.contextMenuBatchInsertSetting, "contextMenuBatchInsertSetting");
            this.contextMenuBatchInsertSetting.Name = "contextMenuBatchInsertSetting";
            // 
            // contextMenuCopyInsertSetting
            // 
            resources.ApplyResources(this.contextMenuCopyInsertSetting, "contextMenuCopyInsertSetting");
            this.contextMenuCopyInsertSetting.Name = "contextMenuCopyInsertSetting";
            this.contextMenuCopyInsertSetting.Click += new System.EventHandler(this.contextMenuCopyInsertSetting_Click);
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
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // contextMenuCutSetting
            // 
            resources.ApplyResources(this.contextMenuCutSetting, "contextMenuCutSetting");
            this.contextMenuCutSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_cut;
            this.contextMenuCutSetting.Name = "contextMenuCutSetting";
            this.contextMenuCutSetting.Click += new System.EventHandler(this.contextMenuCutSetting_Click);
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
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
            // grdLoggingData
            // 
            resources.ApplyResources(this.grdLoggingData, "grdLoggingData");
            this.grdLoggingData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdLoggingData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdLoggingData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdLoggingData.ContextMenuStrip = this.contextMenuStrip;
            this.grdLoggingData.ExtendLastCol = true;
            this.grdLoggingData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdLoggingData.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.grdLoggingData.Name = "grdLoggingData";
            this.grdLoggingData.Rows.Count = 130;
            this.grdLoggingData.Rows.DefaultSize = 20;
            this.grdLoggingData.Rows.Fixed = 2;
            this.grdLoggingData.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingData.SelectedRows")));
            this.grdLoggingData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grdLoggingData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Never;
            this.grdLoggingData.ShowCellLabels = true;
            this.grdLoggingData.StyleInfo = resources.GetString("grdLoggingData.StyleInfo");
            this.grdLoggingData.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_AfterResizeColumn);
            this.grdLoggingData.SelChange += new System.EventHandler(this.grdLoggingData_SelChange);
            this.grdLoggingData.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_StartEdit);
            this.grdLoggingData.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_AfterEdit);
            this.grdLoggingData.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_LeaveEdit);
            this.grdLoggingData.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDeviceData_CellButtonClick);
            this.grdLoggingData.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdLoggingData_ValidateEdit);
            this.grdLoggingData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdLoggingData.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdLoggingData_CellChanged);
            this.grdLoggingData.Enter += new System.EventHandler(this.grdLoggingData_Enter);
            this.grdLoggingData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLoggingData_KeyDown);
            this.grdLoggingData.Leave += new System.EventHandler(this.grdLoggingData_Leave);
            this.grdLoggingData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdLoggingData_MouseClick);
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.ForeColor = System.Drawing.Color.CadetBlue;
            this.labelDescription.Name = "labelDescription";
            // 
            // lblTargetProgram
            // 
            resources.ApplyResources(this.lblTargetProgram, "lblTargetProgram");
            this.lblTargetProgram.Name = "lblTargetProgram";
            // 
            // txtTargetProgram
            // 
            resources.ApplyResources(this.txtTargetProgram, "txtTargetProgram");
            this.txtTargetProgram.Name = "txtTargetProgram";
            this.txtTargetProgram.ReadOnly = true;
            this.txtTargetProgram.TabStop = false;
            // 
            // LoggingDataLabelControl_LHCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtTargetProgram);
            this.Controls.Add(this.lblTargetProgram);
            this.Controls.Add(this.lblLoggingDataTitle);
            this.Controls.Add(this.grdLoggingData);
            this.Controls.Add(this.labelDescription);
            this.Name = "LoggingDataLabelControl_LHCPU";
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        #region 列
        /// <summary>
        /// Grid column positions used for every cell access. Columns 0 to 8 run from No to the
        /// output type button column; the constructor merges the two header rows per column, except
        /// the DeviceStart/DeviceEnd pair and the OutputType/OutputTypeButton pair, which share one
        /// heading.
        /// </summary>
        private enum ColumnIndex {
            /// <summary>
            /// No 固定値 左詰め
            /// </summary>
            No = 0,
            
            /// <summary>
            /// ユーザ定義ラベル 固定値 中央揃え
            /// </summary>
            Label = 1,

            /// <summary>
            /// 開始デバイス 固定値 中央揃え
            /// </summary>
            DeviceStart = 2,

            /// <summary>
            /// 終了デバイス 固定値 中央揃え
            /// </summary>
            DeviceEnd = 3,

            /// <summary>
            /// データタイプ 固定値 中央揃え
            /// </summary>
            DataType = 4,

            /// <summary>
            /// 添字
            /// </summary>
            Size = 5,

            /// <summary>
            /// データ点数 固定値 左詰め
            /// </summary>
            DataPoint = 6,

            /// <summary>
            /// 出力形式
            /// </summary>
            OutputType = 7,

            /// <summary>
            /// 出力形式ボタン
            /// </summary>
            OutputTypeButton = 8
        }
        #endregion
    }
}
