/*
 * Edits one logging setting's list of device rows in a C1 FlexGrid page. Each of the 128 data rows
 * shows a label, device start and end, data type, size, data-point count and output format. Data
 * row i, below the two fixed header rows, maps to slot i of the setting's IDeviceDataIndexArray,
 * which holds -1 for an unused row or an index into DeviceDataArray. Most edits change only those
 * two arrays in the DataManager singleton and then rebuild the view through RedrawGrid and
 * RedrawDeviceRow, while isGridLocked keeps CellChanged from reacting to those programmatic cell
 * writes. Typed or pasted labels pass through ValidateEdit or clipboard validation and then
 * CellChanged, which allocates a DeviceData and fills device, type and size from the label; copy,
 * cut, paste, insert, move and delete move rows through the clipboard as CopyDataInfo objects or
 * tab-separated text. EnterPage starts a DataManager change that LeavePage commits only after the
 * required and consistency checks pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    /// <summary>
    /// ラベル設定（ラベルタブ）のコントロールクラスです。
    /// </summary>
    public partial class LoggingDataControl_RCPU : PageControl, IAutoCompleteCallback
    {
        /// <summary>
        /// クラスコードです
        /// </summary>
        private const UInt16 CLASS_CODE = 1286;

        /// <summary>
        /// ヘッダ行の開始行（0始まり）です。
        /// </summary>
        private const int HEADER_START_ROW_INDEX = 0;

        /// <summary>
        /// グリッドの開始行（0始まり）です。
        /// </summary>
        private const int START_ROW_INDEX = HEADER_START_ROW_INDEX + 2;

        /// <summary>
        /// グリッドの表示を変更不可状態かどうか判定します
        /// </summary>
        private bool isGridLocked = false;

        /// <summary>
        /// セルスタイル：データタイプ
        /// </summary>
        private CellStyle cellStyleDataType;

        /// <summary>
        /// 指定データ点数チェック時にエラーが発見された行
        /// </summary>
        private int iFirstErrorRow;

        /// <summary>
        /// グリッドカット、グリッドペースト、挿入貼り付けのいずれかを実行済みかどうか判定します
        /// </summary>
        private bool isCutSetting = false;

        /// <summary>
        /// ラベル入力欄のテキストボックスです
        /// </summary>
        private CustomLabelLevelMidTextBox textEditCtrl = null;

        /// <summary>
        /// オートコンプリートのインターフェイスです。
        /// </summary>
        private IAutoCompleteController m_autoCompleteIF = null;
        /// <summary>
        /// Set to true by AutoCompleteDecided while it rewrites the editor text, so the ChangeEdit
        /// that rewrite raises in DataChanged does not reopen the suggestion list for the name just
        /// chosen.
        /// </summary>
        private bool flg_AutoComplete = false;

        /// <summary>
        /// データを削除可能かどうかのフラグです
        /// </summary>
        private bool isDelete = true;

        /// <summary>
        /// カーソルです
        /// </summary>
        private Cursor cursorBk = Cursors.Default;

        /// <summary>
        /// Grid列名称
        /// </summary>
        private enum ColumnIndex
        {
            /// <summary>
            /// No.
            /// </summary>
            No,

            /// <summary>
            /// ラベル
            /// </summary>
            Label,

            /// <summary>
            /// デバイス
            /// </summary>
            DeviceStart,

            /// <summary>
            /// デバイス終了
            /// </summary>
            DeviceEnd,

            /// <summary>
            /// データ型
            /// </summary>
            DataType,

            /// <summary>
            /// サイズ
            /// </summary>
            Size,

            /// <summary>
            /// データ点数
            /// </summary>
            DataPoint,

            /// <summary>
            /// 出力形式
            /// </summary>
            OutputType,

            /// <summary>
            /// 出力形式ボタン
            /// </summary>
            OutputTypeButton
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingDataControl_RCPU()
        {
            // The designer builds the grid with 130 rows of which the first 2 are fixed, so data
            // rows run from START_ROW_INDEX (2) to 129, giving 128 editable rows; the header
            // captions and merges below assume those two fixed rows.
            this.InitializeComponent();

            // Gridにコントロール名称を設定します
            this.grdLoggingData.ItemName = Resources.LoggingDataControlGrdLoggingDataItemName;

            // NoControl leaves the input-method state as it is instead of letting the grid switch
            // it on cell changes.
            this.grdLoggingData.ImeMode = ImeMode.NoControl;

            // ヘッダのマージ設定を実施
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange((int)HEADER_START_ROW_INDEX, (int)ColumnIndex.No, 1, (int)ColumnIndex.No));
            // Each merge spans header rows 0 and 1 of a single column, so No, Label and the later
            // single columns show one tall caption over both header rows.
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange((int)HEADER_START_ROW_INDEX, (int)ColumnIndex.Label, 1, (int)ColumnIndex.Label));
            // Row 0 of DeviceStart and DeviceEnd is merged into one caption, and row 1 underneath
            // gets separate start and end captions, giving a two-level header over the device
            // columns.
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange((int)HEADER_START_ROW_INDEX, (int)ColumnIndex.DeviceStart, (int)HEADER_START_ROW_INDEX, (int)ColumnIndex.DeviceEnd));
            // 2行目
            this.grdLoggingData[HEADER_START_ROW_INDEX + 1, (int)ColumnIndex.DeviceStart] = Resources.LoggingDataGridDeviceStartText;
            // Only the device columns have captions in header row 1; the other columns rely on the
            // vertical merges so row 1 does not show an empty cell.
            this.grdLoggingData[HEADER_START_ROW_INDEX + 1, (int)ColumnIndex.DeviceEnd] = Resources.LoggingDataGridDeviceEndText;
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange((int)HEADER_START_ROW_INDEX, (int)ColumnIndex.DataType, 1, (int)ColumnIndex.DataType));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange((int)HEADER_START_ROW_INDEX, (int)ColumnIndex.Size, 1, (int)ColumnIndex.Size));
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange((int)HEADER_START_ROW_INDEX, (int)ColumnIndex.DataPoint, 1, (int)ColumnIndex.DataPoint));
            // The output-type caption covers both the text column and the narrow button column to
            // its right, across both header rows.
            this.grdLoggingData.MergedRanges.Add(this.grdLoggingData.GetCellRange((int)HEADER_START_ROW_INDEX, (int)ColumnIndex.OutputType, 1, (int)ColumnIndex.OutputTypeButton));


            // ラベル入力欄のテキストボックス生成。
            this.textEditCtrl = new CustomLabelLevelMidTextBox();
            // 256 is the same limit MenuPasteClipboardData, MenuInsertClipboardData and
            // CheckLabelName apply, so typed, pasted and copied labels share one maximum length.
            this.textEditCtrl.MaxLength = 256;
            // ItemName and the grid's font are copied to the editor so it matches the cell it
            // overlays; the editor is attached to column 1, which is ColumnIndex.Label.
            this.textEditCtrl.ItemName = Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;
            this.textEditCtrl.Font = this.grdLoggingData.Font;
            // ラベル入力欄のデフォルトを設定
            this.grdLoggingData.Cols[1].Editor = this.textEditCtrl;


            //データ型設定
            this.cellStyleDataType = this.grdLoggingData.Styles.Add("DataType");
            // The SortedList is keyed by the enum's sbyte value, so the drop-down lists the types
            // in enum order no matter the order of the Add calls.
            SortedList<sbyte, String> ddlData = new SortedList<sbyte, String>();
            // NONE maps to empty text, which is how an unused row or a label not yet resolved
            // shows a blank data type.
            ddlData.Add((sbyte)DataType.NONE, "");                        //空文字
            ddlData.Add((sbyte)DataType.ONE_BIT, Resources.DataTypeBitText);   //ビット
            ddlData.Add((sbyte)DataType.SIXTEEN_BIT_SIGNED, Resources.DataTypeIntText);  //整数
            ddlData.Add((sbyte)DataType.THIRTY_TWO_BIT_SIGNED, Resources.DataTypeDIntText);  //整数2
            ddlData.Add((sbyte)DataType.SIXTEEN_BIT_UNSIGNED, Resources.DataTypeWordText); //ワード
            ddlData.Add((sbyte)DataType.THIRTY_TWO_BIT_UNSIGNED, Resources.DataTypeDWordText); //ワード
            ddlData.Add((sbyte)DataType.THIRTY_TWO_BIT_FLOAT, Resources.DataTypeRealText);      //実数
            ddlData.Add((sbyte)DataType.SIXTY_FOUR_BIT_DOUBLE, Resources.DataTypeDRealText);     //実数2
            ddlData.Add((sbyte)DataType.CHAR, Resources.DataTypeStringText);          //文字列
            ddlData.Add((sbyte)DataType.UNSIGNED_BIN32, Resources.DataTypeBinaryText);//2進数
            ddlData.Add((sbyte)DataType.TIME, Resources.DataTypeTimeText);            //時間型
            // The style's data type is sbyte to match the keys of the DataMap, so a cell value is
            // looked up as the key and displayed as its text.
            this.cellStyleDataType.DataType = typeof(sbyte);
            this.cellStyleDataType.DataMap = ddlData;

            // データタイプ列にプルダウンを設定
            for (int i = START_ROW_INDEX; i < this.grdLoggingData.Rows.Count; i++)
            {
                // The drop-down style is applied only from START_ROW_INDEX on, so the two header
                // rows keep their captions and are not given a map.
                this.grdLoggingData.SetCellStyle(i, (int)ColumnIndex.DataType, this.cellStyleDataType);
            }

            // 行毎に色を変える
            for (int i = START_ROW_INDEX; i < this.grdLoggingData.Rows.Count; i++)
            {
                // 偶数行にスタイル適用
                if ((i % 2) == 0)
                {
                    // Row 2, the first data row, is even and gets CustomStyle2, row 3 gets
                    // CustomStyle1, and so on; both styles are looked up by name from the grid's
                    // style collection.
                    this.grdLoggingData.Rows[i].Style = this.grdLoggingData.Styles["CustomStyle2"];
                }
                else
                {
                    this.grdLoggingData.Rows[i].Style = this.grdLoggingData.Styles["CustomStyle1"];
                }
            }
        }

        #region エレメント継承メソッド

        /// <summary>
        ///  ページの表示を行います。
        ///  <para>画面起動時、コントロール表示中の最大化で呼び出し。</para>
        /// </summary>
        public override void EnterPage()
        {
            // The base class runs first, then the page loads its data; the rest of this method
            // reads the setting chosen by the owning setting control.
            base.EnterPage();

            DataManager dataManager = DataManager.GetInstance();
            // StartChange opens a change on the shared DataManager; LeavePage calls Commit only
            // after its checks pass.
            dataManager.StartChange();

            // SettingIndex picks which entry of LoggingSettingDataArray this page shows, and every
            // other method uses the same index.
            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];

            txtTargetProgram.Text = loggingSettingData.StrTargetProgram;
            // RedrawGrid fills every row from the setting data and RedrawControls then recomputes
            // whether delete is available for the current selection.
            this.RedrawGrid();
            this.RedrawControls(null);
            // Reset after loading so the redraw is not counted as a user change; DataChanged and
            // the edit operations set it back to true.
            this._isChanged = false;
            // Creates the auto-complete controller only if none exists; LeavePage and CancelPage
            // drop it, so each entry after leaving gets a new one.
            this.InitializeAutoComplete();

            // With isLeavePage false the data-point check is skipped and only labels are checked,
            // and only when a project is connected; the check itself shows the message and moves
            // the cursor to the first invalid row.
            if (this.CheckConsistency(false) == false)
            {
                this.grdLoggingData.Focus();
                return;
            }
        }

        /// <summary>
        /// ページの非表示を行います。
        /// </summary>
        /// <param name="isCanceled">キャンセルしたかどうか</param>
        /// <param name="isRequiredCheck">必須チェック有無</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The leave flag is set only when no cell editor is open; during an edit it keeps the
            // value that StartEdit or ValidateEdit gave it.
            if (this.grdLoggingData.Editor == null)
            {
                this._bleavePage = true;
            }

            // The base class can cancel leaving; in that case nothing is checked or committed and
            // the change started in EnterPage stays open.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            if (isCanceled)
            {
                return;
            }

            // 必須チェック
            AppCheckResult result = this.CheckRequired();
            // CheckRequired runs on each leave but only blocks leaving when the caller asks for
            // required checks.
            if (isRequiredCheck && result.IsError)
            {
                this.grdLoggingData.Focus();
                result.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }

            // 不整合チェック
            if (this.CheckConsistency(true) == false)
            {
                // CheckConsistency(true) adds the data-point check and has already shown its
                // message, so only focus and the cancel flag are set here.
                this.grdLoggingData.Focus();
                isCanceled = true;
                return;
            }


            // The auto-complete window is closed and the controller released once the page is
            // about to be left, so no suggestion list stays open over another page.
            if (this.m_autoCompleteIF != null)
            {
                this.m_autoCompleteIF.CloseAutoComplete();
                this.m_autoCompleteIF = null;
            }

            // Reached only when no check cancelled leaving, so the change begun in EnterPage is
            // committed just once per successful leave.
            DataManager.GetInstance().Commit();
        }

        /// <summary>
        /// ページの変更をキャンセルします
        /// </summary>
        public override void CancelPage()
        {
            // After the base class handles the cancel, the auto-complete window is closed the same
            // way LeavePage closes it.
            base.CancelPage();

            if (this.m_autoCompleteIF != null)
            {
                this.m_autoCompleteIF.CloseAutoComplete();
                this.m_autoCompleteIF = null;
            }
        }
        #endregion

        #region チェック

        /// <summary>
        /// 必須項目のチェックを行います。
        /// </summary>
        /// <returns>必須チェック結果</returns>
        private AppCheckResult CheckRequired()
        {
            // エラーリスト
            List<AppError> errorList = new List<AppError>();

            // A disabled grid cannot be edited, so an empty list is returned and the required
            // check passes.
            if (this.grdLoggingData.Enabled == false)
            {
                return new AppCheckResult(errorList);
            }

            // The setting slot may be null when nothing has been configured, which also yields an
            // empty error list.
            LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if (null == loggingSettingData)
            {
                return new AppCheckResult(errorList);
            }

            int[] ids = loggingSettingData.IDeviceDataIndexArray;

            // 1行も設定されていない
            int dataCount = 0;
            bool isFocusRow = true;
            // Counts the slots that reference a DeviceData; a slot holding -1 is an unused row.
            for (int i = 0; i < ids.Length; i++)
            {
                // グリッドの行数 - 1(ヘッダ) < ids.Lengthは必ず成り立つ
                int targetRow = i + this.grdLoggingData.Rows.Fixed;
                // 削除フラグはfalseか？
                int id = ids[i];
                if (id != -1)
                {
                    dataCount++;
                }
            }
            // For example, if all 128 slots hold -1 then dataCount is 0 and exactly one error is
            // added, no matter how many rows are empty.
            if (dataCount == 0)
            {
                errorList.Add(new CtrlError(GuiIconIdType.Error,
                    CLASS_CODE, 0, Resources.LoggingControlErrMsgDataTab));
                if (isFocusRow)
                {
                    // The first data row (Rows.Fixed, which is 2) is recorded as the error row
                    // because no particular row is at fault.
                    this.iFirstErrorRow = this.grdLoggingData.Rows.Fixed;
                    isFocusRow = false;
                }
            }

            // AppCheckResult wraps the list; IsError is read by LeavePage and CheckPageRequired.
            return new AppCheckResult(errorList);
        }

        /// <summary>
        /// 不整合のチェックを行います。
        /// </summary>
        /// <param name="isLeavePage"> ページ非表示かどうか </param>
        /// <returns> チェック結果 </returns>
        private bool CheckConsistency(bool isLeavePage)
        {
            // 設定値がなにも無い場合は、なにもエラーは無い必要。判定の前にチェック
            if (DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null)
            {
                // With no setting data there is nothing to check, so the page counts as consistent
                // before any other test runs.
                return true;
            }

            // ページが非表示になる場合は、デバイス点数のチェックを行う。
            if (isLeavePage)
            {
                // メモリチェック
                AppCheckResult memoryResult = DataManager.CheckDeviceDataPoints(this._settingControl.SettingType, this._settingControl.SettingIndex);
                // DataManager.CheckDeviceDataPoints is run only when leaving; on error its message
                // is shown here and leaving is blocked.
                if (memoryResult.IsError)
                {
                    memoryResult.ShowMessageBox(CLASS_CODE, 0);
                    return false;
                }
            }
            // Label checks need a connected project, so without one the labels are not checked and
            // the page is treated as consistent.
            if (DataManager.GetInstance().GXW3ProjectConnected == false)
            {
                return true;
            }
            // 1項目でもエラーがあったら終了
            List<int> invalidNos = new List<int>();
            // CheckAllLabel shows its own message; it returns false either with a list of row
            // numbers or after a fatal label error.
            if (!this.CheckAllLabel(out invalidNos))
            {
                // The list can be empty when CheckAllLabel stopped on a fatal error, in which case
                // the cursor is not moved.
                if (invalidNos.Count > 0)
                {
                    this.grdLoggingData.Focus();

                    // The cursor is placed on the label cell of the first invalid row so the user
                    // can correct it at once.
                    this.grdLoggingData.Col = (int)ColumnIndex.Label;
                    // invalidNos holds the 1-based numbers from the No column, so row =
                    // START_ROW_INDEX + No - 1; for example No 5 maps to grid row 6.
                    this.grdLoggingData.Row = START_ROW_INDEX + (invalidNos[0] - 1);
                    // Scrolling the first invalid row to the top keeps it visible when it lies
                    // below the visible rows.
                    this.grdLoggingData.TopRow = this.grdLoggingData.Row;
                }
                // Any label error blocks leaving and also reports the page as inconsistent on
                // entry.
                return false;
            }

            // エラーなく終了
            return true;
        }
        #endregion

        #region Control Event

        /// <summary>
        /// 編集中の値が変更された時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Wired to the grid's ChangeEdit, so the sender is always the grid, and it fires on
            // each change of the editor text.
            CustomFlexGrid grid = (CustomFlexGrid)sender;
            // Suggestions are offered only while the label column is being edited; other columns
            // just refresh the delete state.
            if (grid.Col == (int)ColumnIndex.Label)
            {
                // エディタの直下にオートコンプリートを表示する
                int x = grid.Editor.Location.X;
                int y = grid.Editor.Location.Y + grid.Editor.Height;
                // The point just below the editor is converted to screen coordinates because the
                // suggestion list is placed by screen position.
                Point location = grid.PointToScreen(new Point(x, y));

                LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
                DataManager dataManager = DataManager.GetInstance();
                // Suggestions need a controller, a connected project with an ID, a setting that
                // logs by label, focus in the label editor, and no rewrite in progress from
                // AutoCompleteDecided.
                if (this.m_autoCompleteIF != null &&
                    dataManager.GXW3ProjectID != null &&
                    dataManager.GXW3ProjectConnected &&
                    LoggingTargetType.LABEL == loggingSettingData.LoggingTypeData.LoggingTargetType &&
                    this.textEditCtrl.Focused &&
                    !this.flg_AutoComplete)
                {
                    // The current editor text is passed as the text to complete, together with the
                    // screen point and the parent form as owner.
                    this.m_autoCompleteIF.ShowAutoComplete(dataManager.GXW3ProjectID, this.textEditCtrl.Text, location, 100u, this.ParentForm);
                }
            }

            // Each keystroke refreshes the delete state and marks the page as changed, even if the
            // edit is later rolled back.
            this.RedrawControls(sender);
            this._isChanged = true;
        }

        /// <summary>
        /// コントロールを再描画します。
        /// </summary>
        /// <param name="sender">送信元</param>
        private void RedrawControls(object sender)
        {
            // The sender is not used; only the delete state is recomputed.
            this.RedrawButtons();
        }

        /// <summary>
        /// グリッドを再描画します。
        /// </summary>
        private void RedrawGrid()
        {
            // Locking stops CellChanged from treating the SetValue calls below as user edits and
            // writing them back into the setting data.
            this.isGridLocked = true;

            LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            // With no setting data the grid is left as it is and nothing is redrawn.
            if (null == loggingSettingData)
            {
                return;
            }

            // Slot i is shown on grid row i + Rows.Fixed, so slot 0 is grid row 2.
            int[] ids = loggingSettingData.IDeviceDataIndexArray;

            // Sum of the data points shown in used rows; it feeds the 128-point warning below.
            int totalDataPoints = 0;
            for (int i = 0; i < ids.Length; i++)
            {
                // グリッドの行数 - 1(ヘッダ) < ids.Lengthは必ず成り立つ
                int targetRow = i + this.grdLoggingData.Rows.Fixed;
                int id = ids[i];

                // The No column shows the 1-based slot number through the DeviceDataNoFormat
                // resource; CheckAllLabel later parses this text back to an int.
                string no = string.Format(Resources.DeviceDataNoFormat, i + 1);
                this.grdLoggingData.SetValue(targetRow, (int)ColumnIndex.No, no);

                // 削除フラグがtrue。未使用状態
                if (id == -1)
                {
                    // An unused row is blanked cell by cell with a NONE type and its output cell
                    // disabled, without calling RedrawDeviceRow.
                    this.grdLoggingData.SetValue(targetRow, (int)ColumnIndex.Label, string.Empty);
                    this.grdLoggingData.SetValue(targetRow, (int)ColumnIndex.DeviceStart, string.Empty);
                    this.grdLoggingData.SetValue(targetRow, (int)ColumnIndex.DeviceEnd, string.Empty);
                    this.grdLoggingData.SetValue(targetRow, (int)ColumnIndex.DataType, DataType.NONE);
                    this.grdLoggingData.SetValue(targetRow, (int)ColumnIndex.Size, null);
                    this.grdLoggingData.SetValue(targetRow, (int)ColumnIndex.DataPoint, null);
                    this.grdLoggingData.SetValue(targetRow, (int)ColumnIndex.OutputType, string.Empty);
                    this.grdLoggingData.SetCellEnabled(targetRow, (int)ColumnIndex.OutputType, false);
                }
                // 使用している場合
                else
                {
                    // RedrawDeviceRow fills the row from its DeviceData, including the data-point
                    // cell read back on the next line.
                    this.RedrawDeviceRow(targetRow);

                    object outputTypeDataObj = this.grdLoggingData.GetValue(targetRow, (int)ColumnIndex.DataPoint);
                    // The value is taken from the cell RedrawDeviceRow just wrote; an empty cell
                    // counts as 0, so rows showing 2 and 4 points give a total of 6.
                    totalDataPoints += string.IsNullOrEmpty(outputTypeDataObj == null ? null : outputTypeDataObj.ToString()) ? 0 : int.Parse(outputTypeDataObj.ToString());
                }
            }
            // Unlocked before RedrawButtons and the message box so any later cell change is
            // handled normally.
            this.isGridLocked = false;


            // データ点数の上限チェック
            this.RedrawButtons();
            // More than 128 points only shows an information message after drawing; the grid and
            // data stay as they are.
            if (totalDataPoints > 128)
            {
                MessageBox.Show(this,
                                string.Format(Resources.DeviceDataPointsCheckErrMsg_RCPU, 128),
                                Resources.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// 選択行に応じて削除の使用可否を更新します。
        /// </summary>
        private void RedrawButtons()
        {
            // Each link of the chain to the current setting is checked, since this runs from
            // SelChange and can be reached before data is loaded.
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager == null || dataManager.SettingData == null || dataManager.SettingData.LoggingSettingDataArray == null || dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex] == null)
            {
                return;
            }

            int[] ids = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;

            // SelectedTopRow is turned into a slot index the same way as each selected row below.
            int row = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;

            // 選択行が範囲内かどうかを判定
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            // Delete is possible only when at least one row is selected and every selected row
            // maps to a slot inside the array.
            this.isDelete = selectedRows.Count > 0;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                // Grid row minus the fixed rows gives the slot; selecting header row 1, for
                // example, gives -1 and turns delete off.
                row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                // 範囲外は処理しない
                if (row < 0 || ids.Length <= row)
                {
                    this.isDelete = false;
                    break;
                }
            }

        }

        /// <summary>
        /// 桁指定のラベルかどうかを判定します。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <returns>桁指定ならtrue</returns>
        private bool IsDigitSpecification(string labelName)
        {
            // Matches a label that starts with K followed by one or more digits 1 to 9, ignoring
            // case, so "K4X" matches and "K0X" does not; only the start of the label is anchored.
            return Regex.IsMatch(labelName, "^K[1-9]+", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// デバイスデータのデータ点数を取得します。
        /// </summary>
        /// <param name="deviceData">デバイスデータ</param>
        /// <returns>データ点数</returns>
        private int GetDataPoint(DeviceData deviceData)
        {
            return DataManager.ConvertDataTypeToPoints2(DataManager.GetDeviceTypeFromDataType(deviceData.DataType), deviceData.DataType, deviceData.ISize);
        }

        /// <summary>
        /// グリッドの選択変更時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingData_SelChange(object sender, EventArgs e)
        {
            // A selection change can include or exclude header rows, so the delete state is
            // recomputed.
            this.RedrawButtons();
        }

        /// <summary>
        /// 削除処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Passes true so DeleteSetting asks for confirmation; the Delete key, the context menu
            // and MenuDeleteSetting all come through here.
            this.DeleteSetting(true);
        }

        /// <summary>
        /// セルの値が変更された時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingData_CellChanged(object sender, RowColEventArgs e)
        {
            // フォーム切り替え中は処理しない
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                // During a form switch no edits are stored.
                return;
            }
            // The owning setting control provides SettingIndex; without it the row cannot be
            // mapped to data.
            if (this._settingControl == null)
            {
                return;
            }
            // Programmatic writes from RedrawGrid, RedrawDeviceRow, DeleteSetting and the output
            // dialog set the lock, so only user and paste edits pass here.
            if (this.isGridLocked)
            {
                return;
            }

            int row = e.Row;
            int col = e.Col;
            DataManager dataManager = DataManager.GetInstance();
            int sIndex = this._settingControl.SettingIndex;
            // No setting data means nothing to update.
            if (dataManager.SettingData.LoggingSettingDataArray[sIndex] == null)
            {
                return;
            }

            // Converts the grid row to a slot index; header rows and rows past the array give an
            // out-of-range slot and are ignored.
            int targetRow = row - this.grdLoggingData.Rows.Fixed;
            // ids is the setting's own array, so writing ids[targetRow] later updates the setting
            // directly.
            int[] ids = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray;
            if (targetRow < 0 || ids.Length <= targetRow)
            {
                return;
            }

            // -1 means the row has no DeviceData yet.
            int id = ids[targetRow];

            // ラベルが空欄になった場合は未使用状態に戻す
            if (string.IsNullOrEmpty((string)this.grdLoggingData[row, (int)ColumnIndex.Label]))
            {
                // Clearing a label frees the row: the DeviceData is dropped and the slot set back
                // to -1; an already unused row changes nothing.
                if (id != -1)
                {
                    dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray[id] = null;
                    dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[targetRow] = -1;
                    // The row is redrawn under the lock so its blanked cells do not re-enter this
                    // handler.
                    this.isGridLocked = true;
                    this.RedrawDeviceRow(row);
                    this.isGridLocked = false;
                }
                // Returns for both used and unused rows once the label is empty, so no DeviceData
                // is created for a blank label.
                return;
            }

            // 未使用の行であればデバイスデータを追加する
            if (id == -1)
            {
                // CheckAddDeviceDataCount returns a free index in id through the ref parameter, or
                // an error when no more device data can be added.
                AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.NEW_SETTING, sIndex, ref id);
                if (result.IsError)
                {
                    // On error the message is shown and the slot stays -1, so the typed label is
                    // not stored.
                    result.ShowMessageBox(CLASS_CODE, 0);
                    return;
                }
                // A new DeviceData is placed at the allocated index and the slot points to it from
                // then on.
                dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray[id] = new DeviceData();
                ids[targetRow] = id;
            }

            // Read back from the array so that existing and new rows go through the same path
            // below.
            DeviceData device = dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray[id];
            if (device == null)
            {
                return;
            }

            // Only label edits are processed further; other columns stop here.
            if (col == (int)ColumnIndex.Label)
            {
                // A null cell value is replaced by an empty string so StrLabelName is never set to
                // null from here.
                this.grdLoggingData[row, (int)ColumnIndex.Label] = this.grdLoggingData[row, (int)ColumnIndex.Label] ?? string.Empty;
                device.StrLabelName = (string)this.grdLoggingData[row, (int)ColumnIndex.Label];

                // ラベル情報からデバイス、データ型、サイズを取得
                string strDeviceStart = string.Empty;
                DataType dType = DataType.NONE;
                int size = 0;
                // GetLabelInfo resolves the label into device start, data type and size; if it
                // fails the label is kept but device, type and size keep their old values.
                if (!DataManager.GetInstance().GetLabelInfo((string)this.grdLoggingData[row, (int)ColumnIndex.Label], ref strDeviceStart, ref dType, ref size).IsError)
                {
                    // Unless the device still has type NONE, as a fresh one does, its output
                    // settings are replaced by new defaults, so settings chosen for the old type
                    // are not carried to the new one.
                    if (device.DataType == DataType.ONE_BIT || device.DataType != DataType.NONE)
                    {
                        device.OutputTypeData = new OutputTypeData();
                    }
                    device.StrDeviceStart = strDeviceStart;
                    device.DataType = dType;
                    // The output settings are initialised to suit the newly resolved data type.
                    DataManager.SetNumberOutputTypeInit2(device.OutputTypeData, device.DataType);
                    // Size is taken from the label only for strings; other types keep their stored
                    // size.
                    if (dType == DataType.CHAR)
                    {
                        device.ISize = size;
                    }
                }
            }
            else
            {
                return;
            }

            // The same object is stored again at id, and the row is redrawn under the lock so the
            // derived cells do not trigger another CellChanged.
            dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray[id] = device;
            this.isGridLocked = true;
            this.RedrawDeviceRow(row);
            this.isGridLocked = false;
        }

        /// <summary>
        /// セルボタンがクリックされた時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdDeviceData_CellButtonClick(object sender, RowColEventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();
            int sIndex = this._settingControl.SettingIndex;
            int myRow = e.Row - this.grdLoggingData.Rows.Fixed;
            // The data-type cell holds the value RedrawDeviceRow wrote for the row.
            DataType dataType = (DataType)this.grdLoggingData[e.Row, (int)ColumnIndex.DataType];

            // Only the output-type column opens a dialog from the cell button.
            if (e.Col == (int)ColumnIndex.OutputType)
            {
                // An unused row has no output settings to edit, so the click is ignored.
                int id = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[myRow];
                if (id == -1)
                {
                    return;
                }
                OutputTypeData outputTypeData = dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray[id].OutputTypeData;

                // Only types whose output form is Number open the dialog; other types have nothing
                // to choose here.
                if (CtrlUtil.GetOutputFormType(dataType) == OutputFormType.Number)
                {
                    // デバイス範囲のチェック
                    string deviceStart = (string)this.grdLoggingData[e.Row, (int)ColumnIndex.DeviceStart];
                    // The size cell is null for every type but strings, in which case 0 is passed
                    // to the range check.
                    int size = 0;
                    if (this.grdLoggingData[e.Row, (int)ColumnIndex.Size] != null)
                    {
                        size = (int)this.grdLoggingData[e.Row, (int)ColumnIndex.Size];
                    }
                    string deviceEnd;
                    // When the row has a device, the range from its start with this type and size
                    // must be valid before the output format can be chosen; a row without a device
                    // skips this check.
                    if (deviceStart != string.Empty && DataManager.CheckDeviceEnd(deviceStart, dataType, size, out deviceEnd).IsError)
                    {
                        new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataDeviceTypeError).ShowMessageBox();
                        // Assigning SelectedRows to itself reapplies the current selection after
                        // the message box.
                        this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;
                        this.grdLoggingData.Select(e.Row, (int)ColumnIndex.OutputType);
                        // Cancelling the event stops the grid's own button handling after the
                        // error.
                        e.Cancel = true;
                        return;
                    }

                    // 形式に限らずコピー情報が格納されていたら削除
                    AppManager.GetInstance().CopyDataInfo = null;
                    // コピーツールバーの使用判定
                    AppManager.GetInstance().RedrawToolBar();

                    {
                        // The dialog returns the edited output settings on OK and null on any
                        // other result, so Cancel leaves the stored data untouched.
                        OutputTypeData formOutputTypeData = ShowOutputTypeNumberForm(dataType, outputTypeData);
                        if (formOutputTypeData != null)
                        {
                            this._isChanged = true;
                            outputTypeData = formOutputTypeData;
                            FileType fileType = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.FileType;
                            // The cell text is rebuilt from data type, output settings and the
                            // setting's file type before the settings are stored on the
                            // DeviceData.
                            grdLoggingData[e.Row, (int)ColumnIndex.OutputType] = DataManager.GetOutputTypeData2(dataType, outputTypeData, fileType);
                            dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray[id].OutputTypeData = outputTypeData;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 出力形式(数値)画面を開きます。FX5CPUの設定ではFX5CPU用の画面を使います。
        /// </summary>
        /// <returns>OKで閉じた場合は設定された出力形式、それ以外はnull</returns>
        private OutputTypeData ShowOutputTypeNumberForm(DataType dataType, OutputTypeData outputTypeData)
        {
            // The file type is passed so the dialog can offer the choices for that file type.
            FileType fileType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.FileType;
            // The dialog class depends on the owning setting control: an FX5CPU control gets its
            // own form, any other control the RCPU form.
            if (this._settingControl is LoggingControl_FX5CPU)
            {
                using (OutputTypeNumberForm_FX5CPU form = new OutputTypeNumberForm_FX5CPU())
                {
                    form.FileType = fileType;
                    form.DeviceType = DataManager.GetDeviceTypeFromDataType(dataType);
                    form.SettingType = _settingControl.SettingType;
                    form.SettingIndex = this._settingControl.SettingIndex;
                    form.DataType = dataType;
                    form.OutputTypeData = outputTypeData;
                    // The using block disposes the dialog on return, after its OutputTypeData has
                    // been read.
                    return form.ShowDialog() == DialogResult.OK ? form.OutputTypeData : null;
                }
            }
            using (OutputTypeNumberForm_RCPU form = new OutputTypeNumberForm_RCPU())
            {
                form.FileType = fileType;
                form.DeviceType = DataManager.GetDeviceTypeFromDataType(dataType);
                form.SettingType = _settingControl.SettingType;
                form.SettingIndex = this._settingControl.SettingIndex;
                form.DataType = dataType;
                form.OutputTypeData = outputTypeData;
                // Same inputs as the FX5CPU branch; only the dialog class differs.
                return form.ShowDialog() == DialogResult.OK ? form.OutputTypeData : null;
            }
        }

        /// <summary>
        /// 1行再描画
        /// </summary>
        /// <param name="row">対象行数</param>
        private void RedrawDeviceRow(int row)
        {
            // Settings are read from DataManager for the setting index owned by the setting
            // control.
            SettingType sType = this._settingControl.SettingType;
            int sIndex = this._settingControl.SettingIndex;

            LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[sIndex];
            if (null == loggingSettingData)
            {
                return;
            }

            // Grid row to slot index; a row outside the slot array is not drawn.
            int targetRow = row - this.grdLoggingData.Rows.Fixed;
            int[] ids = loggingSettingData.IDeviceDataIndexArray;
            if (targetRow < 0 || ids.Length <= targetRow)
            {
                return;
            }

            // An empty DeviceData stands in for an unused row, so the code below reads default
            // values instead of checking for null.
            DeviceData device = new DeviceData();

            int id = ids[targetRow];
            // 設定していない時は空データを入れておいて、初期値設定などはしない
            if (id != -1)
            {
                // A used slot shows its stored DeviceData.
                device = loggingSettingData.DeviceDataArray[id];
            }

            // ラベル
            this.grdLoggingData.SetValue(row, (int)ColumnIndex.Label, device.StrLabelName);
            // デバイス
            if (false == device.IsAutoAssignmentDevice())
            {
                // The device start is shown only for devices that are not auto-assigned;
                // auto-assigned ones show blank start and end.
                this.grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceStart, device.StrDeviceStart);
                CellStyle cellStyle = this.grdLoggingData.GetCellStyle(row, (int)ColumnIndex.DataType);
                // デバイスありで桁指定のラベルの場合はデバイス終了を表示しない
                if (device.StrDeviceStart != string.Empty && IsDigitSpecification(device.StrLabelName))
                {
                    // A digit-specified label such as one starting with K4 shows "-" as the end
                    // device instead of a computed range.
                    this.grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, "-");
                }
                else
                {
                    // GetDeviceEnd derives the end device from start, data type and size.
                    this.grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, DataManager.GetDeviceEnd(device.StrDeviceStart, device.DataType, device.ISize));
                }
            }
            else
            {
                // Auto-assigned devices show no device range at all.
                this.grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceStart, string.Empty);
                this.grdLoggingData.SetValue(row, (int)ColumnIndex.DeviceEnd, string.Empty);
            }

            // データタイプ
            // サイズ
            this.grdLoggingData.SetValue(row, (int)ColumnIndex.DataType, (int)device.DataType);
            // Size is shown only for used string rows; all other rows get an empty size cell.
            if (id != -1)
            {
                if (device.DataType == DataType.CHAR)
                {
                    this.grdLoggingData.SetValue(row, (int)ColumnIndex.Size, device.ISize);
                }
                else
                {
                    this.grdLoggingData.SetValue(row, (int)ColumnIndex.Size, null);
                }
            }
            else
            {
                this.grdLoggingData.SetValue(row, (int)ColumnIndex.Size, null);
            }

            // データ点数
            int dataPoint = this.GetDataPoint(device);
            // The point count from GetDataPoint is shown only for a used row whose type is not
            // NONE.
            if (id != -1 && device.DataType != DataType.NONE)
            {
                this.grdLoggingData.SetValue(row, (int)ColumnIndex.DataPoint, dataPoint);
            }
            else
            {
                this.grdLoggingData.SetValue(row, (int)ColumnIndex.DataPoint, null);
            }

            // 出力形式
            if (CtrlUtil.GetOutputFormType(device.DataType) == OutputFormType.No)
            {
                // Types without an output form get a disabled, empty output cell.
                this.grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, false);
                this.grdLoggingData.SetValue(row, (int)ColumnIndex.OutputType, string.Empty);
            }
            else
            {
                // The output settings come from the stored DeviceData of this row.
                OutputTypeData outputTypeData = loggingSettingData.DeviceDataArray[id].OutputTypeData;

                // The output cell is enabled, except for ONE_BIT rows.
                SetCellStyleOutputTypeData(row, device.DataType);

                FileType fileType = loggingSettingData.LoggingTypeData.FileType;
                // The text is built from data type, output settings and file type, the same way
                // the dialog handlers build it.
                this.grdLoggingData.SetValue(row, (int)ColumnIndex.OutputType, DataManager.GetOutputTypeData2(device.DataType, outputTypeData, fileType));
            }
        }

        /// <summary>
        /// 出力形式セルの使用可否を設定します
        /// </summary>
        /// <param name="row">行インデックス</param>
        /// <param name="datatype">データタイプ</param>
        private void SetCellStyleOutputTypeData(int row, DataType datatype)
        {
            // ONE_BIT rows keep their output cell disabled; every other type passed in gets it
            // enabled.
            if (datatype == DataType.ONE_BIT)
            {
                this.grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, false);
                return;
            }
            this.grdLoggingData.SetCellEnabled(row, (int)ColumnIndex.OutputType, true);

        }

        /// <summary>
        /// コピー設定メニュー項目の有効判定を行います
        /// </summary>
        /// <returns>判定結果</returns>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy needs focus on the grid and no open editor, so the keyboard copy inside a label
            // editor is not taken over; it does not require a selected row.
            if ((this.ActiveControl != this.grdLoggingData) || this.grdLoggingData.Editor != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 貼り付け設定メニュー項目の有効判定を行います
        /// </summary>
        /// <returns>判定結果</returns>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Clipboard access can throw when the clipboard is held elsewhere; any exception here
            // simply disables pasting.
            try
            {
                // アクティブでないときや、編集中は処理しない
                if (this.ActiveControl != this.grdLoggingData || this.grdLoggingData.Editor != null)
                {
                    // Paste needs focus on the grid and no open editor.
                    return false;
                }

                // GetDataObject can return null when nothing is on the clipboard.
                IDataObject data = Clipboard.GetDataObject();
                // nullの時は該当しない
                if (data == null)
                {
                    return false;
                }
                // 文字列でもコピー情報でもない場合は終了
                if (!data.GetDataPresent(typeof(CopyDataInfo)) && string.IsNullOrEmpty(Clipboard.GetText()))
                {
                    // Paste is offered for a serialised CopyDataInfo or for any non-empty text,
                    // which is parsed later into rows.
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
        /// グリッドカット設定メニュー項目の有効判定を行います
        /// </summary>
        /// <returns>判定結果</returns>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override bool IsMenuCutSettingEnabled()
        {
            if ((this.ActiveControl != this.grdLoggingData) || this.grdLoggingData.Editor != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイスデータ一括設定メニュー項目の有効判定を行います
        /// </summary>
        /// <returns>判定結果</returns>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override bool IsMenuDeviceDataBatchSettingEnabled()
        {
            // Batch setting of device data is not offered on this page.
            return false;
        }

        /// <summary>
        /// 削除メニュー項目の有効判定を行います
        /// </summary>
        /// <returns>判定結果</returns>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override bool IsMenuDeleteSettingEnabled()
        {
            // isDelete comes from RedrawButtons and is true only when every selected row maps to a
            // slot.
            return isDelete && (this.ActiveControl == this.grdLoggingData);
        }

        /// <summary>
        /// グリッドコピー挿入設定メニュー項目の有効判定を行います
        /// </summary>
        /// <returns>判定結果</returns>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            // Copy-insert is offered only when paste is possible and the last grid operation was
            // not a cut; a pending cut is offered as cut-insert instead.
            if (this.IsMenuPasteSettingEnabled() == false || this.isCutSetting == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// グリッド切取挿入設定メニュー項目の有効判定を行います
        /// </summary>
        /// <returns>判定結果</returns>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override bool IsMenuCutInsertSettingEnabled()
        {
            // Cut-insert needs both a possible paste and a pending cut from MenuCutSetting.
            if (this.IsMenuPasteSettingEnabled() == false || this.isCutSetting == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// コピー設定メニュー項目のクリックされた場合の処理を行います
        /// </summary>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override void MenuCopySetting()
        {
            // The menu item can be triggered from the toolbar, so the enabled state is checked
            // again here.
            if (this.IsMenuCopySettingEnabled() == false)
            {
                return;
            }

            this.CopySetting();
            // A copy replaces any pending cut, so later pastes leave the source rows as they are.
            isCutSetting = false;
        }

        /// <summary>
        /// 貼付け設定メニュー項目のクリックされた場合の処理を行います
        /// </summary>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override void MenuPasteSetting()
        {
            // Checked again because the toolbar can call this without the context menu.
            if (this.IsMenuPasteSettingEnabled() == false)
            {
                return;
            }

            if (this.grdLoggingData.Editor != null)
            {
                this.grdLoggingData.Focus();
            }

            // The setting type and index select the logging setting whose arrays are changed
            // below.
            DataManager dataManager = DataManager.GetInstance();

            SettingType sType = this._settingControl.SettingType;
            int sIndex = this._settingControl.SettingIndex;

            // もし失敗したら巻き戻せるように、コピーしておく。
            int[] deviceDataIndexes = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray;
            // Array.Copy copies only references, so the backups hold the same DeviceData objects;
            // rolling back restores which slot points to which object and which objects are kept.
            DeviceData[] deviceDatas = dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray;
            int[] oldDeviceDataIndexes = new int[deviceDataIndexes.Length];
            Array.Copy(deviceDataIndexes, oldDeviceDataIndexes, deviceDataIndexes.Length);
            DeviceData[] oldDeviceDatas = new DeviceData[deviceDatas.Length];
            Array.Copy(deviceDatas, oldDeviceDatas, deviceDatas.Length);

            // クリップボードからペースト用情報を取得
            CopyDataInfo copyDataInfo = this.GetCopyDataInfoFromClipboardData();
            // Clipboard data that is not a list of DeviceData cannot be pasted as rows.
            if (copyDataInfo == null || !(copyDataInfo.CopyData is List<DeviceData>))
            {
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DeviceDataCopyErrorMessage).ShowMessageBox();
                return;
            }
            // The list can hold null entries that stand for empty source rows.
            List<DeviceData> pasteDatas = (List<DeviceData>)copyDataInfo.CopyData;
            // コピー対象が無かったら解除
            List<int> rows = this.grdLoggingData.SelectedRows;
            // Without a selected row there is no place to paste.
            if (rows.Count == 0)
            {
                return;
            }
            // The selection counts as serial when each selected row is exactly one below the
            // previous, as in rows 4, 5, 6; rows 4 and 6 are not serial, and a single row is
            // serial.
            bool isPasteSerial = true;
            for (int i = 1; i < rows.Count; i++)
            {
                // SelectedRows is compared in list order, so this assumes it is ordered by row.
                if (rows[i] - rows[i - 1] != 1)
                {
                    isPasteSerial = false;
                    break;
                }
            }
            // ペースト後にペースト情報が貼り付け位置を超えるようであれば、エラーメッセージを出し処理を終了
            if (pasteDatas.Count > 0 && ((this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed) + pasteDatas.Count > deviceDataIndexes.Length))
            {
                // Pasting must fit below the top selected row; for example, top slot 125 with 5
                // rows gives 130, which exceeds 128 slots and is refused before anything changes.
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataPasteOverError).ShowMessageBox();
                return;
            }

            // カットの処理
            if (pasteDatas.Count > 0 && isCutSetting)
            {
                // For a cut, the source rows in RowList (grid row numbers) are freed now so the
                // pasted copies can reuse their slots.
                for (int i = 0; i < copyDataInfo.RowList.Count; i++)
                {
                    int targetNumber = copyDataInfo.RowList[i] - this.grdLoggingData.Rows.Fixed;
                    int targetId = deviceDataIndexes[targetNumber];
                    // Slots that are already unused are skipped.
                    if (targetId > -1)
                    {
                        deviceDatas[targetId] = null;
                        deviceDataIndexes[targetNumber] = -1;
                    }
                }
            }

            // もし、ペースト処理で何かエラーが発生したら、以下の変数を利用して選択状態を復元する。
            List<int> resultSelectedRows = new List<int>();

            // 貼り付けを行う行数（下方向への）を決定する
            // まず、固定行数
            int startRow = this.grdLoggingData.Rows.Fixed;
            // 次に、カットかどうかと選択行数を加味して下方向へペーストを行う数を算出
            int pasteCount;
            // The number of rows to paste: a cut pastes exactly its rows; a serial selection
            // pastes max(items, selected rows), repeating items, so 2 items over 5 selected rows
            // fills 5; a scattered selection pastes one item per selected row.
            if (isCutSetting)
            {
                // カットの場合は、コピー情報の数分。行選択は1行になっている可能性がある。
                pasteCount = pasteDatas.Count;
            }
            else if (isPasteSerial)
            {
                // 連続した行を選択している場合
                pasteCount = Math.Max(pasteDatas.Count, rows.Count);
            }
            else
            {
                // ペーストしようとした選択分
                pasteCount = rows.Count;
            }

            // 上書き確認
            for (int i = 0; i < pasteCount; i++)
            {
                // Cut and serial pastes fill consecutive rows from the first selected row; a
                // scattered paste fills the selected rows themselves.
                int myRow = isCutSetting || isPasteSerial ?
                    rows[0] + i :
                    rows[i];
                myRow = myRow - this.grdLoggingData.Rows.Fixed;

                // 対象行がデバイスデータ数を超えているとき、上書きとはみなさない
                if (myRow >= deviceDataIndexes.Length)
                {
                    // Rows past the last slot are not counted as overwrites.
                    continue;
                }

                // 上書きがあった場合は
                if (deviceDataIndexes[myRow] != -1)
                {
                    // 確認メッセージを表示し、「いいえ」押下ならペーストを行わない
                    DialogResult dr = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.SummaryPasteOverWriteMsg).ShowMessageBox(this, MessageBoxButtons.YesNo);
                    // The question is asked once, at the first occupied target; Yes accepts
                    // overwriting all later targets as well.
                    if (dr == DialogResult.No)
                    {
                        // 貼付けを行わない場合は、途中までペーストしていたかもしれないので、元に戻す
                        dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray = oldDeviceDataIndexes;
                        // On No, the backups are restored, which also undoes freeing the cut
                        // source rows above, and nothing is pasted.
                        dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray = oldDeviceDatas;
                        return;
                    }
                    // After one Yes no further targets are checked.
                    break;
                }
            }

            // An error message collected during the paste is shown in the finally block, after the
            // cursor is restored.
            string message = string.Empty;
            try
            {
                //ビジー状態のカーソルに変更
                ChangeCursolWait();

                // 貼り付け
                for (int i = 0; i < pasteCount; i++)
                {
                    // The target row is recorded first so the selection after pasting covers it;
                    // an error-flagged row removes it again below.
                    resultSelectedRows.Add(isCutSetting || isPasteSerial ?
                        rows[0] + i :
                        rows[i]);
                    // Converts the target grid row to a slot index.
                    int currentDeviceIndex = resultSelectedRows[i] - this.grdLoggingData.Rows.Fixed;

                    // 貼り付け位置がデバイスデータ数を超えている場合は、貼り付けを行わない
                    if (currentDeviceIndex >= deviceDataIndexes.Length)
                    {
                        // A target past the last slot is skipped and the loop carries on.
                        continue;
                    }
                    // The slot is read from the setting's array, which is the same array as
                    // deviceDataIndexes unless a rollback replaced it.
                    int id = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[currentDeviceIndex];
                    // 貼り付け位置が貼り付けるデバイスデータ数（リストの要素数）を超えていた場合は、貼り付けを行わない
                    if (id >= deviceDatas.Length)
                    {
                        // An index outside DeviceDataArray cannot be written.
                        continue;
                    }

                    //空データの場合
                    if (pasteDatas[i % pasteDatas.Count] == null)
                    {
                        //データがある場合
                        if (id != -1)
                        {
                            //空のデータをペースト
                            deviceDataIndexes[currentDeviceIndex] = -1;
                            // A null item, which is an empty source row, clears the target; an
                            // already empty target stays empty.
                            deviceDatas[id] = null;
                        }
                    }
                    //データを貼り付ける場合
                    else
                    {
                        // ペースト中のデータにデバイス変換エラーのものが含まれていた場合は、ペースト処理を打ち切る
                        if (pasteDatas[i % pasteDatas.Count].ErrorDataFlg)
                        {
                            // A row flagged by CheckDeviceData stops the paste; rows pasted before
                            // it stay pasted and are selected.
                            resultSelectedRows.RemoveAt(resultSelectedRows.Count - 1);
                            // The message depends on whether nothing or only part of the data was
                            // pasted.
                            if (i == 0)
                            {
                                // 一行目のペーストでエラーの場合
                                message = Resources.DeviceDataCopyErrorMessage;
                                break;
                            }
                            else
                            {
                                // 二行目以降のペーストでエラーの場合
                                message = Resources.DeviceDataCopyInterruptMessage;
                                break;
                            }
                        }

                        // ペーストを上書きする場合で、プログラム容量がオーバーするようであれば途中まで貼り付けて処理終了
                        if (id == -1)
                        {
                            // An unused target needs a new DeviceData index;
                            // CheckAddDeviceDataCount returns it through the ref parameter.
                            AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.NEW_SETTING, sIndex, ref id);
                            if (result.IsError)
                            {
                                // The cursor is restored before the message box so the dialog does
                                // not show a busy cursor.
                                this.BackCursolDefault();
                                result.ShowMessageBox(CLASS_CODE, 0);
                                // Running out of device data rolls back all rows pasted so far to
                                // the backups.
                                dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray = oldDeviceDataIndexes;
                                dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray = oldDeviceDatas;
                                return;
                            }
                        }

                        // The slot points to the index and the stored object is a clone, so the
                        // grid data does not share objects with the clipboard data or with other
                        // rows.
                        deviceDataIndexes[currentDeviceIndex] = id;
                        // i % pasteDatas.Count cycles through the items; for example 2 items over
                        // 5 rows pastes A, B, A, B, A.
                        deviceDatas[id] = (DeviceData)pasteDatas[i % pasteDatas.Count].Clone();
                    }
                    // Writes the working arrays back to the setting after each row.
                    dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray = deviceDataIndexes;
                    dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray = deviceDatas;
                }

                // 選択状態を貼り付けたとき状態に戻す
                this.grdLoggingData.SelectedRows = resultSelectedRows;

                // 貼り付け位置がコピー元の範囲に含まれていれば、クリップボードのデータを削除する
                for (int i = 0; i < pasteDatas.Count; i++)
                {
                    // RowList holds grid rows, so copyRowIndex is compared as a grid row; for
                    // example, source rows 4 and 5 with 2 items pasted at top row 5 finds 5 in
                    // RowList.
                    int copyRowIndex = i + this.grdLoggingData.SelectedTopRow;
                    // When the paste lands on the source rows, CopyData of this retrieved
                    // CopyDataInfo is set to null.
                    if (copyDataInfo.RowList.Contains(copyRowIndex))
                    {
                        // クリップボードのデータを空にする
                        copyDataInfo.CopyData = null;
                        // One match is enough.
                        break;
                    }
                }

                // カットしたのでデータを空にする
                if (isCutSetting)
                {
                    // A cut is pasted only once, so its data is cleared after pasting.
                    copyDataInfo.CopyData = null;
                }

                // 終了する
                this.isCutSetting = false;

                // 再描画と、設定変更フラグをON
                this.RedrawGrid();
                // Redraw happens before marking the change, then delete state and toolbar are
                // refreshed for the new rows.
                this._isChanged = true;

                // RedrawGrid does not restore the delete state for the new selection, so it is
                // recomputed here.
                this.RedrawButtons();

                // ツールバー情報再描画
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                //カーソル復元
                this.BackCursolDefault();
                //エラーを表示
                if (!String.IsNullOrEmpty(message))
                {
                    // Shown after the cursor is restored, for an error-flagged row found during
                    // pasting.
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message).ShowMessageBox();
                }
            }
        }

        /// <summary>
        /// グリッドカットのコピーの処理を行う。
        /// </summary>
        public override void MenuCutSetting()
        {
            // Also called from the toolbar, so the enabled state is checked again.
            if (this.IsMenuCutSettingEnabled() == false)
            {
                return;
            }

            // コピー処理
            this.CopySetting();
            // The copied rows are marked as cut, so the next paste or insert moves them.
            isCutSetting = true;

            // 削除処理
            // コピー処理でメッセージが表示されるので、ここではメッセージなしで削除処理を行う。
            DeleteSetting(false);
        }

        /// <summary>
        /// グリッドコピー挿入を行ないます
        /// </summary>
        public override void MenuCopyInsertSetting()
        {
            // クリップボードからペースト用情報を取得
            CopyDataInfo copyDataInfo = this.GetCopyDataInfoFromClipboardData();
            // The clipboard must hold a list of DeviceData; otherwise nothing is changed and an
            // error is shown.
            if (copyDataInfo == null || !(copyDataInfo.CopyData is List<DeviceData>))
            {
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DeviceDataCopyErrorMessage).ShowMessageBox();
                return;
            }
            // Null entries stand for empty source rows and are inserted as empty rows.
            List<DeviceData> pasteDeviceData = (List<DeviceData>)copyDataInfo.CopyData;

            // The same singleton and setting index are used as in MenuPasteSetting.
            DataManager dataManager = DataManager.GetInstance();

            SettingType sType = this._settingControl.SettingType;
            int sIndex = this._settingControl.SettingIndex;
            int[] deviceDataIndexes = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray;
            // Backups are shallow copies, as in MenuPasteSetting, so rolling back restores slot
            // mapping and object references.
            DeviceData[] deviceDatas = dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray;
            // もし失敗したら復旧させるためにバックアップしておく
            int[] oldDeviceDataIndexes = new int[deviceDataIndexes.Length];
            // System.Array.Copy copies the slot indexes one by one into the backup.
            System.Array.Copy(deviceDataIndexes, oldDeviceDataIndexes, deviceDataIndexes.Length);
            DeviceData[] oldDeviceDatas = new DeviceData[deviceDatas.Length];
            System.Array.Copy(deviceDatas, oldDeviceDatas, deviceDatas.Length);

            // カットの処理
            if (pasteDeviceData.Count > 0 && isCutSetting)
            {
                // For a cut, the source rows are freed first so their slots count as empty in the
                // overflow checks below.
                for (int i = 0; i < copyDataInfo.RowList.Count; i++)
                {
                    int targetNumber = copyDataInfo.RowList[i] - this.grdLoggingData.Rows.Fixed;
                    // RowList entries are grid rows, so Rows.Fixed is subtracted to get slots.
                    int targetId = deviceDataIndexes[targetNumber];
                    if (targetId != -1)
                    {
                        deviceDatas[targetId] = null;
                        deviceDataIndexes[targetNumber] = -1;
                    }
                }
            }

            //挿入貼り付けの場合
            int pasteRow = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;
            // Recounted below; here it first holds the full item count for the overflow check.
            int pasteCount = 0;
            //挿入するとデータがあふれる場合はエラーメッセージ表示
            bool isError = false;

            //選択行数がデータ数以上であった際にはエラーになるので除外
            if ((pasteRow + pasteDeviceData.Count) > deviceDataIndexes.Length)
            {
                // For example, inserting 3 items at slot 126 gives 129, past the 128 slots.
                isError = true;
            }
            else
            {
                pasteCount = pasteDeviceData.Count;
                // Inserting pushes rows down by the item count, so the last that many slots must
                // be empty; for 3 items slots 125 to 127 must hold -1.
                for (int i = deviceDataIndexes.Length - pasteCount; i < deviceDataIndexes.Length; i++)
                {
                    if (deviceDataIndexes[i] != -1)
                    {
                        isError = true;
                        break;
                    }
                }
            }
            if (isError)
            {
                // Restores the backups, which also undoes freeing the cut source rows, then
                // reports that the insert does not fit.
                dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray = oldDeviceDataIndexes;
                dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray = oldDeviceDatas;
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError).ShowMessageBox();

                return;
            }
            // The shift distance counts the items before the first error-flagged one; [A,
            // B(error), C] shifts rows by 1 and inserts only A.
            pasteCount = 0;
            foreach (DeviceData deviceData in pasteDeviceData)
            {
                // A null entry is an empty row and counts as insertable.
                if (deviceData != null && deviceData.ErrorDataFlg)
                {
                    break;
                }
                ++pasteCount;
            }

            //ペースト処理に時間がかかるためここでメッセージ空の文字列だったらエラー無し
            string message = string.Empty;
            // The finally block restores the cursor and shows any message even when an exception
            // leaves this block.
            try
            {
                //ビジー状態のカーソルに変更
                ChangeCursolWait();

                // When the first item is already flagged nothing is shifted, and the insert loop
                // below stops at that item.
                if (pasteCount > 0)
                {
                    List<DeviceData> moveData = new List<DeviceData>();
                    List<int> oldIndexes = new List<int>();
                    //挿入による影響の範囲の情報を格納
                    int targetId = 0;
                    // Every slot from the insertion point to the end is captured with its index
                    // and object, then cleared, so the rows can be placed again lower down.
                    for (int i = pasteRow; i < deviceDataIndexes.Length; i++)
                    {
                        oldIndexes.Add(deviceDataIndexes[i]);
                        targetId = deviceDataIndexes[i];
                        if (targetId == -1)
                        {
                            moveData.Add(null);
                        }
                        else
                        {
                            moveData.Add(deviceDatas[targetId]);
                            // The array entry is cleared here and set again when the captured row
                            // is placed.
                            deviceDatas[targetId] = null;
                        }
                        // All slots from pasteRow onward are -1 after this loop.
                        deviceDataIndexes[i] = -1;
                    }

                    //挿入前に格納したデータを下にずらして、配置し直す
                    int moveIndex = 0;
                    // Captured row k goes to slot pasteRow + pasteCount + k; the last pasteCount
                    // captured entries fall off the end, and the tail check above showed they are
                    // empty.
                    for (int i = pasteRow + pasteCount; i < deviceDataIndexes.Length; i++)
                    {
                        //Idが-1だったら何もしない
                        if (oldIndexes[moveIndex] == -1)
                        {
                            // An empty captured row leaves its new slot empty.
                            targetId = deviceDataIndexes[i];
                            if (targetId != -1)
                            {
                                deviceDataIndexes[i] = -1;
                                deviceDatas[targetId] = null;
                            }
                        }
                        else
                        {
                            // The moved row keeps its original index, so with pasteCount 2 a slot
                            // 5 holding index 9 becomes slot 7 holding index 9.
                            DeviceData device = (DeviceData)moveData[moveIndex].Clone();
                            targetId = oldIndexes[moveIndex];
                            deviceDataIndexes[i] = targetId;
                            deviceDatas[targetId] = device;
                        }
                        // moveIndex walks the captured lists in step with the new slots.
                        moveIndex++;
                    }
                }
                //空けた行に挿入データを入れる
                for (int i = 0; i < pasteDeviceData.Count; i++)
                {
                    // After the shift these slots are -1, so non-null items get new indexes below.
                    int id = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[pasteRow + i];
                    // An index outside DeviceDataArray is not written.
                    if (id < deviceDatas.Length)
                    {
                        if (pasteDeviceData[i] == null)
                        {
                            // A null item leaves the row empty, clearing it if it still had data.
                            if (id != -1)
                            {
                                deviceDataIndexes[pasteRow + i] = -1;
                                deviceDatas[id] = null;
                            }
                        }
                        else
                        {
                            // ペースト中のデータにデバイス変換エラーのものが含まれていた場合は、ペースト処理を打ち切る
                            if (pasteDeviceData[i].ErrorDataFlg)
                            {
                                // A flagged item stops inserting; items before it stay inserted
                                // and the message differs for the first item.
                                if (i == 0)
                                {
                                    // 一行目のペーストでエラーの場合
                                    message = Resources.DeviceDataCopyErrorMessage;
                                    break;
                                }
                                else
                                {
                                    // 二行目以降のペーストでエラーの場合
                                    message = Resources.DeviceDataCopyInterruptMessage;
                                    break;
                                }
                            }
                            // ペーストを上書きする場合で、プログラム容量がオーバーするようであれば途中まで貼り付けて処理終了
                            if (id == -1)
                            {
                                // A new index is allocated from DataManager; failure rolls back
                                // the shift and all inserted rows.
                                AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.NEW_SETTING, sIndex, ref id);
                                if (result.IsError)
                                {
                                    this.BackCursolDefault();
                                    result.ShowMessageBox(CLASS_CODE, 0);
                                    dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray = oldDeviceDataIndexes;
                                    dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray = oldDeviceDatas;
                                    return;
                                }
                            }
                            // The inserted row stores a clone of the clipboard entry so no object
                            // is shared.
                            deviceDataIndexes[pasteRow + i] = id;
                            deviceDatas[id] = (DeviceData)pasteDeviceData[i].Clone();
                        }
                        // The working arrays are written back after each inserted row.
                        dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray = deviceDataIndexes;
                        dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray = deviceDatas;
                    }
                }

                // カットの場合、クリップボードからデータを削除する
                if (pasteDeviceData.Count > 0 && isCutSetting)
                {
                    // copyRowIndex is the grid row below the current top selected row, compared
                    // against the cut source rows.
                    for (int i = 0; i < pasteDeviceData.Count; i++)
                    {
                        int copyRowIndex = i + this.grdLoggingData.SelectedTopRow;
                        if (copyDataInfo.RowList.Contains(copyRowIndex))
                        {
                            // クリップボードのデータを空にする
                            copyDataInfo.CopyData = null;
                        }
                    }
                    // カットしたのでデータを空にする
                    copyDataInfo.CopyData = null;

                    // 終了する
                    this.isCutSetting = false;
                }

                // The grid is rebuilt from the changed arrays before the selection is set.
                this.RedrawGrid();
                this._isChanged = true;

                //描画した後に行選択時のインデックスがうまくいかないので、行選択だけし直す
                List<int> rows = new List<int>();

                // The new selection covers the inserted rows, counted from the current top row, up
                // to the first flagged item.
                for (int i = 0; i < pasteDeviceData.Count; i++)
                {
                    if (pasteDeviceData[i] != null && pasteDeviceData[i].ErrorDataFlg)
                    {
                        break;
                    }
                    int row = i + this.grdLoggingData.SelectedTopRow;
                    rows.Add(row);
                }
                // Setting SelectedRows after RedrawGrid shows the inserted rows as selected.
                this.grdLoggingData.SelectedRows = rows;
                this.RedrawButtons();

                // ツールバー情報再描画
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                //カーソル復元
                this.BackCursolDefault();
                //エラーを表示
                if (!String.IsNullOrEmpty(message))
                {
                    // Shown after the cursor is restored, for a flagged item found while
                    // inserting.
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message).ShowMessageBox();
                }
            }
        }

        /// <summary>
        /// グリッド切取挿入を行ないます
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            // クリップボードからペースト用情報を取得
            CopyDataInfo copyDataInfo = this.GetCopyDataInfoFromClipboardData();
            // The cut rows are on the clipboard, as MenuCutSetting put them; this relies on
            // IsMenuCutInsertSettingEnabled having passed.
            List<DeviceData> pasteDeviceData = (List<DeviceData>)copyDataInfo.CopyData;
            // An empty cut list leaves everything as it is.
            if (pasteDeviceData.Count == 0)
            {
                return;
            }

            // The first row of the cut, as a slot index; RowList holds the grid rows selected when
            // MenuCutSetting copied them.
            int selectRowIndex = -1;

            DataManager dataManager = DataManager.GetInstance();

            SettingType sType = this._settingControl.SettingType;
            int sIndex = this._settingControl.SettingIndex;
            // The backups are shallow copies, used only when an index cannot be allocated.
            int[] deviceDataIndexes = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDatas = dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray;
            // もし失敗したら復旧させるためにバックアップしておく
            int[] oldDeviceDataIndexes = new int[deviceDataIndexes.Length];
            Array.Copy(deviceDataIndexes, oldDeviceDataIndexes, deviceDataIndexes.Length);
            DeviceData[] oldDeviceDatas = new DeviceData[deviceDatas.Length];
            Array.Copy(deviceDatas, oldDeviceDatas, deviceDatas.Length);


            //挿入元のデータ
            selectRowIndex = copyDataInfo.RowList[0] - this.grdLoggingData.Rows.Fixed;

            //挿入先のデータ
            int pasteRow = this.grdLoggingData.SelectedTopRow - this.grdLoggingData.Rows.Fixed;

            // pasteRow is the slot of the top selected row, where the cut rows will be inserted.
            try
            {
                //ビジー状態のカーソルに変更
                ChangeCursolWait();

                // For a cut every item is moved, so the count is the full list length, including
                // null placeholders.
                int pasteCount = pasteDeviceData.Count;
                if (pasteCount > 0)
                {
                    //挿入する状態に合わせて移動してくるデータを取得する開始位置の決定
                    int startCopyRow = -1;
                    int endCopyRow = -1;

                    int startInsertRow = -1;
                    int endInsertRow = -1;
                    // Inserting at or above the source: rows from the target up to the row before
                    // the source move down by the cut size; for example, 2 rows cut from slot 10
                    // and pasted at slot 4 move slots 4 to 9 to 6 to 11.
                    if (pasteRow <= selectRowIndex)
                    {
                        startCopyRow = pasteRow;
                        endCopyRow = selectRowIndex - 1;

                        startInsertRow = startCopyRow + pasteCount;
                        endInsertRow = endCopyRow + pasteCount;
                    }
                    else
                    {
                        // Inserting below the source: rows between the end of the cut block and
                        // the target move up into the freed slots; for example, 2 rows cut from
                        // slot 4 and pasted at slot 10 move slots 6 to 9 to 4 to 7.
                        startCopyRow = selectRowIndex + pasteCount;
                        endCopyRow = pasteRow - 1;

                        startInsertRow = startCopyRow - pasteCount;
                        endInsertRow = endCopyRow - pasteCount;
                    }

                    // When the target is inside or right after the cut block, endCopyRow is below
                    // startCopyRow and no rows move.
                    List<DeviceData> moveData = new List<DeviceData>();
                    List<int> oldIndexes = new List<int>();
                    //挿入による影響の範囲の情報を格納
                    int targetId = 0;
                    // Each affected slot's index and object are captured and the slot cleared
                    // before they are placed again.
                    for (int i = startCopyRow; i <= endCopyRow; i++)
                    {
                        oldIndexes.Add(deviceDataIndexes[i]);
                        targetId = deviceDataIndexes[i];
                        if (targetId == -1)
                        {
                            moveData.Add(null);
                        }
                        else
                        {
                            moveData.Add(deviceDatas[targetId]);
                            deviceDatas[targetId] = null;
                        }
                        deviceDataIndexes[i] = -1;
                    }

                    //挿入前に格納したデータをずらして、配置し直す
                    int moveIndex = 0;
                    // The captured rows are placed in the same order at their shifted position.
                    for (int i = startInsertRow; i <= endInsertRow; i++)
                    {
                        //Idが-1だったら何もしない
                        if (oldIndexes[moveIndex] == -1)
                        {
                            // An empty captured row clears its new slot.
                            targetId = deviceDataIndexes[i];
                            if (targetId != -1)
                            {
                                deviceDataIndexes[i] = -1;
                                deviceDatas[targetId] = null;
                            }
                        }
                        else
                        {
                            // The moved row is cloned and keeps its original index.
                            DeviceData device = (DeviceData)moveData[moveIndex].Clone();
                            targetId = oldIndexes[moveIndex];
                            // A target slot still holding an object drops it before the moved row
                            // takes the slot.
                            if (deviceDataIndexes[i] != -1)
                            {
                                deviceDatas[deviceDataIndexes[i]] = null;
                            }
                            deviceDataIndexes[i] = targetId;
                            deviceDatas[targetId] = device;
                        }
                        // Advances through the captured lists in step with the target slots.
                        moveIndex++;
                    }
                }

                //挿入先の行が挿入元の行より下にあった場合
                //貼り付ける行を調整
                if (pasteRow > selectRowIndex)
                {
                    // For the downward case the insertion point moves up by the cut size; in the
                    // example above slot 10 becomes 8, so the cut rows sit just above the row that
                    // was selected.
                    if (pasteRow - selectRowIndex > pasteCount)
                    {
                        pasteRow -= pasteCount;
                    }
                    else
                    {
                        // When the target was within the cut size below the source, the rows go
                        // back to where the cut started; for example, 2 rows cut from slot 4 and
                        // pasted at slot 5 return to slots 4 and 5.
                        pasteRow = selectRowIndex;
                    }
                }
                // Writes the cut rows into the freed range; unlike the copy insert, no items are
                // flagged out here.
                for (int i = 0; i < pasteDeviceData.Count; i++)
                {
                    int id = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[pasteRow + i];
                    // An index outside DeviceDataArray is not written.
                    if (id < deviceDatas.Length)
                    {
                        if (pasteDeviceData[i] == null)
                        {
                            if (id != -1)
                            {
                                deviceDataIndexes[pasteRow + i] = -1;
                                deviceDatas[id] = null;
                            }
                        }
                        else
                        {
                            // Empty target slots need a new index; failure rolls back every move
                            // and write.
                            if (id == -1)
                            {
                                AppCheckResult result = DataManager.CheckAddDeviceDataCount(SettingType.NEW_SETTING, sIndex, ref id);
                                if (result.IsError)
                                {
                                    this.BackCursolDefault();
                                    result.ShowMessageBox(CLASS_CODE, 0);
                                    dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray = oldDeviceDataIndexes;
                                    dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray = oldDeviceDatas;
                                    return;
                                }
                            }
                            // A clone is stored so the clipboard objects are not shared with the
                            // setting.
                            deviceDataIndexes[pasteRow + i] = id;
                            deviceDatas[id] = (DeviceData)pasteDeviceData[i].Clone();
                        }
                        dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray = deviceDataIndexes;
                        dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray = deviceDatas;
                    }
                }

                // カットの場合、クリップボードからデータを削除する
                if (pasteDeviceData.Count > 0 && isCutSetting)
                {
                    // Cut rows are placed only once, so the cut data is cleared and the pending
                    // cut ended.
                    for (int i = 0; i < pasteDeviceData.Count; i++)
                    {
                        int copyRowIndex = i + this.grdLoggingData.SelectedTopRow;
                        if (copyDataInfo.RowList.Contains(copyRowIndex))
                        {
                            // クリップボードのデータを空にする
                            copyDataInfo.CopyData = null;
                        }
                    }
                    // カットしたのでデータを空にする
                    copyDataInfo.CopyData = null;

                    this.isCutSetting = false;
                }

                // The grid is rebuilt before the selection is set.
                this.RedrawGrid();
                this._isChanged = true;

                //描画した後に行選択時のインデックスがうまくいかないので、行選択だけし直す
                List<int> rows = new List<int>();

                // Selects the rows now holding the cut data, starting from the adjusted insertion
                // slot.
                for (int i = 0; i < pasteDeviceData.Count; i++)
                {
                    int row = i + (pasteRow + this.grdLoggingData.Rows.Fixed);
                    rows.Add(row);
                }
                this.grdLoggingData.SelectedRows = rows;

                this.RedrawButtons();

                // ツールバー情報再描画
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                //カーソル復元
                this.BackCursolDefault();
            }
        }

        /// <summary>
        /// 削除設定メニュー項目のクリックされた場合の処理を行います
        /// </summary>
        /// <remarks>継承元はprotectedアクセスレベルだけど運用/ヘルプコントロールとの挙動統一のため対応</remarks>
        public override void MenuDeleteSetting()
        {
            // Checked again because the toolbar can call this.
            if (this.IsMenuDeleteSettingEnabled() == false)
            {
                return;
            }

            // Delegates to the same handler as the Delete key and the context menu, which asks for
            // confirmation.
            this.btnDelete_Click(null, null);
        }

        /// <summary>
        /// 再描画処理を行います
        /// </summary>
        public override void MenuRedraw()
        {
            // ページのメニューの再描画
            this.RedrawGrid();
        }
        #endregion

        /// <summary>
        /// グリッド上キー press イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingData_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key deletes selected rows only when the delete menu would be enabled.
            if (e.KeyCode == Keys.Delete && this.IsMenuDeleteSettingEnabled())
            {
                this.btnDelete_Click(sender, e);
            }
        }

        /// <summary>
        /// コンテキストメニューを開く時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ペーストできない事象を防止
            this.grdLoggingData.Focus();

            // コピー設定
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();

            // ペースト設定
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();

            // 削除
            this.contextMenuDelete.Enabled = this.IsMenuDeleteSettingEnabled();

            // カット設定
            this.contextMenuCutSetting.Enabled = this.IsMenuCutSettingEnabled();

            // デバイスデータ一括設定
            this.contextMenuBatchInsertSetting.Enabled = this.IsMenuDeviceDataBatchSettingEnabled();

            // コピー挿入
            this.contextMenuCopyInsertSetting.Enabled = this.IsMenuCopyInsertSettingEnabled();

            // 上に移動
            this.contextMenuUpSetting.Enabled = this.IsMenuUpSettingEnabled();

            // 下に移動
            this.contextMenuDownSetting.Enabled = this.IsMenuDownSettingEnabled();

            // クリップボードから貼り付け

            contextMenuPasteClipboardData.Enabled = IsMenuPasteClipboardDataEnabled();

            // Insert from the clipboard shares the conditions of paste from the clipboard.
            contextMenuInsertClipboardData.Enabled = IsMenuInsertClipboardDataEnabled();

        }

        /// <summary>
        /// グリッドコピーのイベントハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            // Click handlers check the enabled state again, since a click can arrive after the
            // state changed.
            if (this.IsMenuCopySettingEnabled())
            {
                this.MenuCopySetting();
            }
        }

        /// <summary>
        /// グリッド貼り付けのイベントハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            // Re-checks paste availability for the case where the clipboard changed after the menu
            // opened.
            if (this.IsMenuPasteSettingEnabled())
            {
                this.MenuPasteSetting();
            }
        }

        /// <summary>
        /// グリッド行削除のイベントハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            // Uses the delete flag from RedrawButtons; the menu item itself was enabled only while
            // the grid was active.
            if (this.isDelete)
            {
                this.btnDelete_Click(sender, e);
            }
        }

        /// <summary>
        /// デバイス一括置換前処理を行います
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // Focusing the grid ends an open editor before the device replacement runs.
            if (this.grdLoggingData.Editor != null)
            {
                this.grdLoggingData.Focus();
            }
        }

        #region オーバーライド処理

        /// <summary>
        /// 設定コピーを行います。
        /// </summary>
        private void CopySetting()
        {
            // クリップボードにセットするコピー情報を作成
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            // The class and grid names identify where the copied rows came from.
            copyDataInfo.ClassName = this.Name;            // コピー設定で必要なクラス名
            copyDataInfo.GridName = this.grdLoggingData.Name;    // コピー設定で必要なグリッド名
            List<DeviceData> dataList = new List<DeviceData>();
            DataManager dataManager = DataManager.GetInstance();
            int sIndex = this._settingControl.SettingIndex;
            // The stored DeviceData array of the current setting; only references are placed in
            // the copy list.
            DeviceData[] deviceDatas = dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray;

            // The list follows the grid's selection order and becomes RowList, which paste and
            // cut-insert read as grid rows.
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                // The slot's index into DeviceDataArray, or -1 for an unused row.
                int index = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[row];
                // データがない時は、NULLを入れておいて、クリップボードに積んでいる数を間違えないようにする。
                if (index == -1)
                {
                    dataList.Add(null);
                }
                else
                {
                    // The stored object itself is listed; paste and insert later store clones of
                    // the clipboard entries.
                    dataList.Add(deviceDatas[index]);
                }
            }
            copyDataInfo.CopyData = dataList;                    // コピー情報
            copyDataInfo.RowList = selectedRows;       // コピー設定で必要な選択行情報
            try
            {
                // Text built from the rows lets the data also be pasted outside the program or
                // back as text.
                string str = GetClipboardStringFromCopyDataInfo(copyDataInfo);
                DataObject data = new DataObject();
                // Text is added only when at least one row was copied.
                if (!string.IsNullOrEmpty(str))
                {
                    data.SetData(str);
                }
                // The CopyDataInfo is stored under its type so GetCopyDataInfoFromClipboardData
                // can read it back as an object.
                data.SetData(copyDataInfo);                            // クリップボードにセットするデータを格納
                // Passing true keeps the data on the clipboard after the program exits.
                Clipboard.SetDataObject(data, true);                         // クリップボードにデータをセット
            }
            catch (Exception)
            {
                // Any clipboard failure ends the copy silently, without refreshing the toolbar.
                return;
            }

            // Reapplies the current selection after the clipboard work.
            this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;

            // ツールバー情報再描画
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// グリッドカットのイベントハンドラです
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCutSetting_Click(object sender, EventArgs e)
        {
            // Re-checks the enabled state before cutting.
            if (this.IsMenuCutSettingEnabled())
            {
                this.MenuCutSetting();
            }
        }

        /// <summary>
        /// グリッドコピー挿入のイベントハンドラです
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCopyInsertSetting_Click(object sender, EventArgs e)
        {
            // Copy-insert is run only when allowed, and the toolbar is refreshed afterwards since
            // the clipboard state may have changed.
            if (this.IsMenuCopyInsertSettingEnabled())
            {
                this.MenuCopyInsertSetting();

                // ツールバー情報再描画
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// グリッド切取挿入のイベントハンドラです
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCutInsertSetting_Click(object sender, EventArgs e)
        {
            // Cut-insert is run only when a cut is pending and pasting is possible.
            if (this.IsMenuCutInsertSettingEnabled())
            {
                this.MenuCutInsertSetting();

                // ツールバー情報再描画
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// 複数の行を上に移動できるかどうかを判定します
        /// </summary>
        /// <returns>移動できる場合True　それ以外False</returns>
        public override bool IsMenuUpSettingEnabled()
        {
            bool isValid = false;
            if (this.ActiveControl == this.grdLoggingData)
            {
                List<int> selectRows = this.grdLoggingData.SelectedRows;
                // HEADER_START_ROW_INDEX + 2 is the first data row (2), which cannot move up; any
                // selection containing it disables moving up.
                isValid = selectRows.Count > 0 && selectRows.Contains(HEADER_START_ROW_INDEX + 2) == false;
            }
            return isValid;
        }

        /// <summary>
        /// 複数の行を下に移動できるかどうかを判定します
        /// </summary>
        /// <returns>移動できる場合True　それ以外False</returns>
        public override bool IsMenuDownSettingEnabled()
        {
            bool isValid = false;
            if (this.ActiveControl == this.grdLoggingData)
            {
                List<int> selectRows = this.grdLoggingData.SelectedRows;
                // The last grid row (129 with the designer's row count) cannot move down.
                isValid = selectRows.Count > 0 && selectRows.Contains(this.grdLoggingData.Rows.Count - 1) == false;
            }
            return isValid;
        }

        /// <summary>
        /// 上に移動するコンテキストメニューをクリックした時
        /// </summary>
        public override void MenuMoveUp()
        {
            base.MenuMoveUp();
            // The base handling runs first, then the same logic as the context menu item.
            this.contextMenuUpSetting_Click(null, null);
        }

        /// <summary>
        /// 下に移動するコンテキストメニューをクリックした時
        /// </summary>
        public override void MenuMoveDown()
        {
            base.MenuMoveDown();
            // The base handling runs first, then the same logic as the context menu item.
            this.contextMenuDownSetting_Click(null, null);
        }

        /// <summary>
        /// 上に移動する処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuUpSetting_Click(object sender, EventArgs e)
        {
            DataManager dataManager = DataManager.GetInstance();

            // Also reached from MenuMoveUp, so the enabled state is checked here too.
            if (!this.IsMenuUpSettingEnabled())
            {
                return;
            }

            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            if (selectedRows.Count == 0)
            {
                return;
            }

            // Walking top to bottom swaps each selected slot with the one above, so a block such
            // as rows 5 and 6 moves up as a whole: 5 with 4, then 6 with 5.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int[] ids = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;

                // Only slot indexes are swapped; the DeviceData objects stay at their indexes.
                AppUtil.Swap<int>(ref ids[row], ref ids[row - 1]);
                // The selection follows the moved rows.
                selectedRows[i] = selectedRows[i] - 1;
            }

            // ツールバー情報再描画
            AppManager.GetInstance().CopyDataInfo = null;
            // The stored copy information referred to rows by position and is cleared after
            // moving, then the toolbar is refreshed.
            AppManager.GetInstance().RedrawToolBar();

            // 再描画
            this.RedrawGrid();
            this._isChanged = true;
            // Selection is restored after RedrawGrid so the moved rows stay selected.
            this.grdLoggingData.SelectedRows = selectedRows;
            this.RedrawButtons();
        }

        /// <summary>
        /// 下に移動する処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuDownSetting_Click(object sender, EventArgs e)
        {
            // Same steps as moving up, in the other direction.
            DataManager dataManager = DataManager.GetInstance();

            // 移動できない状態ならば、終了する。
            if (!this.IsMenuDownSettingEnabled())
            {
                return;
            }

            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            if (selectedRows.Count == 0)
            {
                return;
            }

            // Walking bottom to top keeps a block together; rows 5 and 6 swap 6 with 7, then 5
            // with 6.
            for (int i = selectedRows.Count - 1; i >= 0; i--)
            {
                int row = selectedRows[i] - this.grdLoggingData.Rows.Fixed;
                int[] ids = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].IDeviceDataIndexArray;

                // Only slot indexes are swapped, as in moving up.
                AppUtil.Swap<int>(ref ids[row], ref ids[row + 1]);
                selectedRows[i] = selectedRows[i] + 1;
            }
            // ツールバー情報再描画
            AppManager.GetInstance().CopyDataInfo = null;
            // Copy information refers to row positions and is cleared after moving.
            AppManager.GetInstance().RedrawToolBar();


            // 再描画
            this.RedrawGrid();
            this._isChanged = true;

            // Restores the shifted selection after the redraw.
            this.grdLoggingData.SelectedRows = selectedRows;
            this.RedrawButtons();
        }

        /// <summary>
        /// コントロールを指定サイズで生成
        /// </summary>
        /// <param name="size">コントロールサイズ</param>
        public override void SetControlPos(Size size)
        {
            // コントロールサイズの調整
            this.Size = size;
            // The grid keeps a 40-pixel horizontal and 90-pixel vertical margin inside the
            // control.
            Size grid = this.grdLoggingData.Size;
            grid.Width = size.Width - 40;
            grid.Height = size.Height - 90;
            this.grdLoggingData.Size = grid;

            // サイズ・データ点数・出力形式ボタンの列は固定幅
            int sizeWidth = 44;
            int dataPointWidth = 44;
            int outputTypeButtonWidth = 18;
            // Size, data points and the button column have fixed widths; together with No they
            // form the base width, for example 40 + 44 + 44 + 18 = 146 when No is 40 wide.
            this.grdLoggingData.Cols[(int)ColumnIndex.Size].Width = sizeWidth;
            this.grdLoggingData.Cols[(int)ColumnIndex.DataPoint].Width = dataPointWidth;
            this.grdLoggingData.Cols[(int)ColumnIndex.OutputTypeButton].Width = outputTypeButtonWidth;

            // 固定幅の列を除外した幅を算出
            int totalBaseWidth = this.grdLoggingData.Cols[(int)ColumnIndex.No].Width + sizeWidth + dataPointWidth + outputTypeButtonWidth;


            // 残りの幅を5等分した幅を算出
            int tmpColumnWidth = (grid.Width - totalBaseWidth) / 5;

            // 4列を均等な幅に設定
            this.grdLoggingData.Cols[(int)ColumnIndex.Label].Width = tmpColumnWidth;
            // The remaining width is divided by 5 and four columns get one share each; for a grid
            // 800 wide and a base of 146 each gets (800 - 146) / 5 = 130.
            this.grdLoggingData.Cols[(int)ColumnIndex.DeviceStart].Width = tmpColumnWidth;
            this.grdLoggingData.Cols[(int)ColumnIndex.DeviceEnd].Width = tmpColumnWidth;
            // The output column then gets what is left minus 22; in the example 800 - (40 + 4 *
            // 130 + 44 + 44 + 18) - 22 = 112.
            this.grdLoggingData.Cols[(int)ColumnIndex.DataType].Width = tmpColumnWidth;

            // 出力形式で残りの幅を使用
            this.grdLoggingData.Cols[(int)ColumnIndex.OutputType].Width = grid.Width - (
                  this.grdLoggingData.Cols[(int)ColumnIndex.No].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.Label].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.DeviceStart].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.DeviceEnd].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.DataType].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.Size].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.DataPoint].Width
                + this.grdLoggingData.Cols[(int)ColumnIndex.OutputTypeButton].Width) - 22;
        }
        #endregion

        #region LoggingDataLabelControl_RCPU(A)を元に拡張ログ収集用に追加・変更

        /// <summary>
        /// Public form of CheckRequired: true when at least one row is used, when the grid is
        /// disabled or when no setting data exists.
        /// </summary>
        public override bool CheckPageRequired()
        {
            return (CheckRequired().IsError == false);
        }

        private void grdLoggingData_Enter(object sender, EventArgs e)
        {
            // The parent form refreshes its toolbar when focus enters the grid.
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }

            // Button images are set again each time the grid gains focus.
            DispGridBtn();
        }

        private void grdLoggingData_Leave(object sender, EventArgs e)
        {
            // Leaving the grid refreshes the toolbar and hides the suggestion list so it does not
            // stay above another control.
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
            if (this.m_autoCompleteIF != null)
            {
                this.m_autoCompleteIF.HideAutoComplete();
            }
            // Button images are set again on leaving as well.
            DispGridBtn();
        }

        private void grdLoggingData_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // The page is marked leavable first; each rejection below sets it back to false.
            this._bleavePage = true;

            // The editor is captured now because later focus changes may replace it.
            Control oldEditor = this.grdLoggingData.Editor;
            // 「キャンセル」ボタンにフォーカスするような処理を行っているのなら、
            // 入力値をリセットしてここで処理を抜ける
            if (this.ParentForm is BaseForm && ((BaseForm)this.ParentForm).IsChangeForm() == true)
            {
                // During a form switch the text is neither checked nor rolled back.
                return;
            }
            else if (this.ActiveControl == null && (this._settingControl is LoggingControl_FX5CPU ? ((LoggingControl_FX5CPU)this._settingControl).IsCancelBtmFocused(this.grdLoggingData) : ((LoggingControl_RCPU)this._settingControl).IsCancelBtmFocused(this.grdLoggingData)) == true)
            {
                // When focus went to the cancel button of the owning control, the edit is rolled
                // back and accepted without checks, so invalid input cannot block cancelling.
                CustomTextBox textbox = oldEditor as CustomTextBox;
                if (textbox != null)
                {
                    textbox.RollbackText();
                }
                return;
            }
            else
            {
                // Only when the grid itself is active is the tab handling run.
                if (this.ActiveControl == this.grdLoggingData)
                {
                    //ページ変更ではないので、タブ移動で良いかを必ず判定する。
                    this.ProcessTabKey(true);
                }
            }

            // Without an editor there is no text to validate.
            if (oldEditor == null)
            {
                return;
            }

            // Only the label column is validated here.
            if (this.grdLoggingData.Col == (int)ColumnIndex.Label)
            {
                CustomLabelLevelMidTextBox textBox = oldEditor as CustomLabelLevelMidTextBox;
                if (textBox != null)
                {
                    // ラベル項目の空欄は許容
                    if (textBox.Text == string.Empty)
                    {
                        // An empty label is accepted; CellChanged then frees the row.
                        return;
                    }

                    // GXW3ワークスペース未読込時は、不正値チェックが出来ないので、入力を確定させない。
                    if (DataManager.GetInstance().GXW3ProjectConnected == false)
                    {
                        // Without a connected project a label cannot be checked, so the edit is
                        // refused with an information message.
                        MessageBox.Show(Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                            Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        // The text is rolled back and the edit cancelled, so the cell keeps its
                        // previous label.
                        textBox.RollbackText();
                        e.Cancel = true;
                        this._bleavePage = false;
                        // BeginInvoke defers focusing the cancel button until this validation
                        // event has finished.
                        this.BeginInvoke(new MethodInvoker(() => { if (this._settingControl is LoggingControl_FX5CPU) ((LoggingControl_FX5CPU)this._settingControl).FocusCancelButton(); else ((LoggingControl_RCPU)this._settingControl).FocusCancelButton(); }));
                        return;
                    }

                    // CheckLabel checks the label text in D_CHECK_MODE.
                    DataManagerCheckResult result = DataManager.CheckLabel(
                        textBox.Text, DeviceCheckMode.D_CHECK_MODE);
                    if (result.IsError)
                    {
                        // The first error decides the message; other error types are rolled back
                        // without a message.
                        DataManagerError tmpErrorDataMgr = result.ErrorList[0] as DataManagerError;
                        if (tmpErrorDataMgr is LabelCheckError)
                        {
                            // A check error and a fatal analysis error have different messages.
                            new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.LabelInvalidDataSettingErrorMessage_RCPU).ShowMessageBox();
                        }
                        else if (tmpErrorDataMgr is LabelFatalError)
                        {
                            new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.LabelNoAnalyzeErrorMessage_RCPU).ShowMessageBox();
                        }
                        // Every failed label is rolled back and the edit cancelled.
                        textBox.RollbackText();
                        this._bleavePage = false;
                        e.Cancel = true;
                        return;
                    }

                    // プログラムブロック名のチェック
                    if (!CheckProgramBlockName(textBox.Text))
                    {
                        // A label whose part before "/" is not a usable program block is rejected
                        // like an invalid label.
                        new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.LabelInvalidDataSettingErrorMessage_RCPU).ShowMessageBox();
                        textBox.RollbackText();
                        this._bleavePage = false;
                        e.Cancel = true;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 全行のラベルチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckAllLabel(out List<int> invalidNos)
        {
            // チェック対象デバイスデータ取得
            LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            // The out list starts empty, so callers can read it after any return.
            invalidNos = new List<int>();
            // 1行毎にラベルチェック
            for (int i = START_ROW_INDEX; i < this.grdLoggingData.Rows.Count; ++i)
            {
                String labelName = String.Empty;
                DataType datatype = DataType.NONE;
                // The row being edited is checked using the editor's text, since the cell still
                // holds the old value.
                if (this.grdLoggingData.IsCellSelected(i, (int)ColumnIndex.Label) && this.grdLoggingData.Editor != null)
                {
                    // For that row the data type stays NONE, so the consistency check below gets
                    // NONE.
                    labelName = this.grdLoggingData.Editor.Text;
                }
                else
                {
                    // Other rows use the label and data type stored in their cells.
                    labelName = this.grdLoggingData.GetValue(i, (int)ColumnIndex.Label) as String;
                    datatype = (DataType)this.grdLoggingData.GetValue(i, (int)ColumnIndex.DataType);
                }

                // Empty labels are unused rows and are skipped.
                if (!string.IsNullOrEmpty(labelName))
                {
                    var checkLabelReslut = DataManager.CheckLabel(labelName, DeviceCheckMode.D_CHECK_MODE);
                    if (checkLabelReslut.IsError)
                    {
                        // Only the first error decides how the row is treated.
                        DataManagerError tmpErrorDataMgr = checkLabelReslut.ErrorList[0] as DataManagerError;
                        if (tmpErrorDataMgr is LabelCheckError)
                        {
                            // A check error collects the row's No value and the loop goes on to
                            // the next row.
                            invalidNos.Add(int.Parse(this.grdLoggingData.GetValue(i, (int)ColumnIndex.No).ToString()));
                        }
                        else if (tmpErrorDataMgr is LabelFatalError)
                        {
                            // A fatal error shows its own message and stops at once, leaving
                            // invalidNos with the rows found so far.
                            new CtrlError(GuiIconIdType.Error,
                                CLASS_CODE, 0, Resources.LabelNoAnalyzeErrorMessage_RCPU).ShowMessageBox();
                            return false;
                        }
                        // A row with a label error is not checked further.
                        continue;
                    }

                    // プログラムブロック名のチェック
                    if (!CheckProgramBlockName(labelName))
                    {
                        // A bad program block name also adds the row's number.
                        invalidNos.Add(int.Parse(this.grdLoggingData.GetValue(i, (int)ColumnIndex.No).ToString()));
                        continue;
                    }

                    // CheckConsistencyLabel compares the label and its data type with the setting;
                    // a mismatch adds the row's number.
                    if (!DataManager.CheckConsistencyLabel(loggingSettingData, labelName, datatype, DeviceCheckMode.D_CHECK_MODE))
                    {
                        invalidNos.Add(int.Parse(this.grdLoggingData.GetValue(i, (int)ColumnIndex.No).ToString()));
                        continue;
                    }
                }
            }

            //不正値がある場合
            if (invalidNos.Count > 0)
            {
                // One message lists all invalid rows.
                string errorMessageFormat = Resources.LabelInvalidDataSettingErrorMessageWithNo_RCPU;
                string invalidNosMessage = string.Empty;
                invalidNos.ForEach((invalidNo) =>
                {
                    // Each number is padded to three digits; invalidNos [3, 12] gives
                    // "No.003,No.012," before the trailing comma is removed.
                    invalidNosMessage += string.Format("No.{0}", invalidNo.ToString("000")) + ",";
                });
                invalidNosMessage = invalidNosMessage.TrimEnd(',');
                new CtrlError(GuiIconIdType.Error,
                      CLASS_CODE,
                      0,
                      string.Format(errorMessageFormat, invalidNosMessage)).ShowMessageBox();
                // Returning false tells CheckConsistency to move the cursor to the first listed
                // row.
                return false;
            }

            return true;
        }

        #region セルでのオートコンプリート動作


        /// <summary>
        /// 編集開始時イベントの処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingData_StartEdit(object sender, RowColEventArgs e)
        {
            // ツール側のコピー情報を格納。
            // 形式に限らずコピー情報が格納されていたら削除
            AppManager.GetInstance().CopyDataInfo = null;
            // コピーツールバーの使用判定
            AppManager.GetInstance().RedrawToolBar();
            // The page is marked not leavable while an edit runs; ValidateEdit sets the flag back
            // once the edit is accepted.
            this._bleavePage = false;
        }

        /// <summary>
        /// 編集終了後イベントの処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingData_AfterEdit(object sender, RowColEventArgs e)
        {
            // コピーツールバーの使用判定
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// セルから離れるイベントの処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingData_LeaveEdit(object sender, RowColEventArgs e)
        {
            // コピーツールバーの使用判定
            AppManager.GetInstance().RedrawToolBar();
            // Ending an edit hides the suggestion list so it does not remain after the editor
            // closes.
            if (this.m_autoCompleteIF != null)
            {
                this.m_autoCompleteIF.HideAutoComplete();
            }
        }

        private void grdLoggingData_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks open the output-format dialog from the button column.
            if (e.Button == MouseButtons.Left)
            {
                int col = grdLoggingData.MouseCol;
                int row = grdLoggingData.MouseRow;

                // The click must be on the button column and below the fixed header rows.
                if (col == (int)ColumnIndex.OutputTypeButton && row >= grdLoggingData.Rows.Fixed)
                {
                    DataManager dataManager = DataManager.GetInstance();

                    int sIndex = this._settingControl.SettingIndex;
                    // Grid row to slot index, as in the other handlers.
                    int myRow = row - this.grdLoggingData.Rows.Fixed;

                    DataType dataType = (DataType)grdLoggingData[row, (int)ColumnIndex.DataType];
                    int id = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[myRow];
                    // An unused row has no output settings and is ignored.
                    if (id == -1)
                    {
                        return;
                    }
                    OutputTypeData outputTypeData = dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray[id].OutputTypeData;


                    // Only Number output types open the dialog, as in the cell-button handler.
                    if (CtrlUtil.GetOutputFormType(dataType) == OutputFormType.Number)
                    {
                        // ツール側のコピー情報を格納。
                        // 形式に限らずコピー情報が格納されていたら削除
                        AppManager.GetInstance().CopyDataInfo = null;
                        // コピーツールバーの使用判定
                        AppManager.GetInstance().RedrawToolBar();

                        {
                            // The dialog returns null unless closed with OK.
                            OutputTypeData formOutputTypeData = ShowOutputTypeNumberForm(dataType, outputTypeData);
                            if (formOutputTypeData != null)
                            {
                                this._isChanged = true;
                                outputTypeData = formOutputTypeData;
                                FileType fileType = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTypeData.FileType;
                                // The lock keeps CellChanged from processing this output-cell
                                // write.
                                this.isGridLocked = true;
                                grdLoggingData[row, (int)ColumnIndex.OutputType] = DataManager.GetOutputTypeData2(dataType, outputTypeData, fileType);
                                this.isGridLocked = false;
                                // The chosen settings are stored on the row's DeviceData after the
                                // cell shows them.
                                dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].DeviceDataArray[id].OutputTypeData = outputTypeData;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Keeps the grid filled after a column is resized by giving any free width to the output
        /// column.
        /// </summary>
        private void grdLoggingData_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            int columnWidthTotal = 0;     // グリッドの各カラムの幅
            int lastColumnWidthDiff;      // 計算結果を代入する変数(グリッド幅と総列幅の差を表す)

            // Sums the widths of all columns, including the fixed ones.
            for (int i = 0; i < this.grdLoggingData.Cols.Count; i++)
            {
                columnWidthTotal += this.grdLoggingData.Cols[i].Width;
            }

            // 余白があれば出力形式の列を広げる
            lastColumnWidthDiff = this.grdLoggingData.Width - columnWidthTotal;
            if (lastColumnWidthDiff > 0)
            {
                // The output column grows by the free width minus the button width and 5 pixels;
                // for a grid 800 wide with columns totalling 760, it grows by 40 - (18 + 5) = 17.
                this.grdLoggingData.Cols[(int)ColumnIndex.OutputType].Width = this.grdLoggingData.Cols[(int)ColumnIndex.OutputType].Width + (lastColumnWidthDiff - (this.grdLoggingData.Cols[(int)ColumnIndex.OutputTypeButton].Width + 5));
            }
        }

        private void DispGridBtn()
        {
            int rows = this.grdLoggingData.Rows.Count;
            // Row 2 is the first data row; each data row gets the button image in the button
            // column.
            for(int i = 2; i < rows; ++i)
            {
                this.grdLoggingData.SetCellImage(i, (int)ColumnIndex.OutputTypeButton, Resources.btnEnableSel);
            }
        }


        #region グリッドへのクリップボードからの貼付け
        /// <summary>
        /// クリップボードから貼付けのイベントハンドラです
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuPasteClipboardData_Click(object sender, EventArgs e)
        {
            // Delegates to the menu method, which checks whether pasting is possible.
            this.MenuPasteClipboardData();
        }


        /// <summary>
        /// クリップボードから貼り付け
        /// </summary>
        public override void MenuPasteClipboardData()
        {

            // 貼り付けできない状態ならば、終了する。
            if (!this.IsMenuPasteClipboardDataEnabled())
            {
                // Also called from outside the context menu, so the enabled state is checked here.
                return;
            }

            if (this.grdLoggingData.Editor != null)
            {
                this.grdLoggingData.Focus();
            }
            //選択行がなかったら処理を終了する
            List<int> rows = this.grdLoggingData.SelectedRows;
            // Without a selected row there is no target.
            if (rows.Count == 0)
            {
                return;
            }

            // Labels cannot be resolved without a connected project, so the paste is refused
            // before anything changes.
            if (DataManager.GetInstance().GXW3ProjectConnected == false)
            {
                MessageBox.Show(Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                    Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // デバイスデータ情報を取得
            DataManager dataManager = DataManager.GetInstance();
            // These are the setting's own arrays, so writes below change the setting directly.
            int[] deviceDataIndexes = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDatas = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].DeviceDataArray;

            // クリップボードデータを取得
            List<string> inputCells = this.GetPasteStringsFromClipboardData();
            // Each string is the first tab-separated field of one clipboard line.
            if (inputCells.Count <= 0)
            {
                return;
            }

            //選択開始行から、貼り付け数と選択行数の多い方の行数分貼り付ける
            int startRow = this.grdLoggingData.SelectedTopRow;
            // endRow is exclusive and covers the larger of the item count and the selection; top
            // row 10 with 3 strings and 1 selected row gives 13, while 2 strings with 5 selected
            // rows gives 15, repeating the strings.
            int endRow = inputCells.Count > this.grdLoggingData.SelectedRows.Count ?
                         //貼り付け数が行数より多ければ貼り付け数で、行より少なければ行数
                         startRow + inputCells.Count :
                         startRow + this.grdLoggingData.SelectedRows.Count;

            //上書きが発生するかを判定するフラグ
            bool isOverWrite = false;
            // Asks once whether to overwrite, at the first occupied row in the range.
            for (int row = startRow; row < endRow; row++)
            {
                //デバイスの数を超えていたら内部で値を使用できないので処理しない
                if (row - this.grdLoggingData.Rows.Fixed >= deviceDataIndexes.Length)
                {
                    // Rows past the last slot have no data to overwrite.
                    break;
                }

                // 上書きがあった場合は
                if (deviceDataIndexes[row - this.grdLoggingData.Rows.Fixed] != -1)
                {
                    // 確認メッセージを表示し、「いいえ」押下ならペーストを行わない
                    DialogResult dr = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.SummaryPasteOverWriteMsg).ShowMessageBox(this, MessageBoxButtons.YesNo);
                    // On No nothing has changed yet, so simply returning is enough.
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                    isOverWrite = true;
                    // Remembered so the stored copy information is kept when rows were
                    // overwritten.
                    break;
                }
            }

            //貼り付け終端行がデバイスデータの数を超えていたらエラー表示して終了。
            if (endRow - this.grdLoggingData.Rows.Fixed > deviceDataIndexes.Length)
            {
                // A range running past the last slot is refused after the overwrite question and
                // before any change.
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataPasteOverError).ShowMessageBox();
                return;
            }

            //ラベル入力欄のテキストボックス生成。
            CustomLabelLevelMidTextBox pasteTextBox = new CustomLabelLevelMidTextBox();
            // A temporary text box runs the same validation as the label editor, one string at a
            // time.
            pasteTextBox.ItemName = Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;
            foreach (string paste in inputCells)
            {
                int beforecount = paste.Length;
                // Same 256 limit as the label editor; one overlong string cancels the whole paste.
                int maxLength = 256;
                if (beforecount > maxLength)
                {
                    MessageBox.Show(Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                pasteTextBox.StringValue = paste;
                // The messages passed in are used for an invalid label and for a label that cannot
                // be analysed; any failure cancels the whole paste.
                if (!pasteTextBox.TextBoxValidating("", GuiIconIdType.None, Resources.DataLabelClipboardDataPasteError_RCPU, GuiIconIdType.Error, "", GuiIconIdType.None, Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Error))
                {
                    return;
                }

                // プログラムブロック名のチェック
                if (!CheckProgramBlockName(paste))
                {
                    // A bad program block name before "/" also cancels the paste.
                    MessageBox.Show(Resources.DataLabelClipboardDataPasteError_RCPU, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            //貼り付け時のコピー情報を保持
            CopyDataInfo sourceCopyDataInfo = AppManager.GetInstance().CopyDataInfo;
            CopyDataInfo destinationCopyDataInfo = new CopyDataInfo();
            // CopyCopyDataInfo copies the current copy information into a new object; with a null
            // source it returns early and the new object stays empty.
            CopyCopyDataInfo(sourceCopyDataInfo, destinationCopyDataInfo);

            try
            {
                //ビジー状態のカーソルに変更
                ChangeCursolWait();

                // 画面の更新を一時停止
                this.grdLoggingData.Redraw = false;
                // Drawing is paused while many cells are written; the finally block resumes it
                // even if an exception occurs.
                this.grdLoggingData.SuspendLayout();

                //ペーストを行った行数を数える変数。配列のインデックスに使用する。
                int pasteIndex = 0;
                // pasteIndex restarts at 0 whenever the strings run out, so the strings repeat
                // over a larger selection.
                for (int row = startRow; row < endRow; row++)
                {
                    // クリップボードのデータ数を超えたらスタートに戻す。
                    if (pasteIndex >= inputCells.Count)
                    {
                        // Wraps back to the first string.
                        pasteIndex = 0;
                    }

                    //データ行の開始位置から行の位置を足して、ペーストを行う行の本当のインデックスを作る。
                    int id = deviceDataIndexes[row - this.grdLoggingData.Rows.Fixed];

                    // An occupied row is freed and its cells blanked before the new label is
                    // written, so the label is resolved from scratch.
                    if (id != -1)
                    {
                        deviceDataIndexes[row - this.grdLoggingData.Rows.Fixed] = -1;
                        deviceDatas[id] = null;
                        this.grdLoggingData[row, (int)ColumnIndex.Label] = string.Empty;
                        this.grdLoggingData[row, (int)ColumnIndex.DeviceStart] = string.Empty;
                        this.grdLoggingData[row, (int)ColumnIndex.DeviceEnd] = string.Empty;
                        this.grdLoggingData[row, (int)ColumnIndex.DataType] = (int)DataType.NONE;
                        this.grdLoggingData[row, (int)ColumnIndex.Size] = null;
                        this.grdLoggingData[row, (int)ColumnIndex.DataPoint] = null;
                        this.grdLoggingData[row, (int)ColumnIndex.OutputType] = string.Empty;
                    }
                    // Writing the label cell raises CellChanged, which allocates a DeviceData for
                    // the row and fills device, type and size from the label.
                    this.grdLoggingData[row, (int)ColumnIndex.Label] = inputCells[pasteIndex];
                    pasteIndex++;
                }

                //上書きが発生していなかったらコピー情報を更新する
                if (!isOverWrite)
                {
                    // Without overwrites the copy information stays as it was before the paste.
                    AppManager.GetInstance().CopyDataInfo = destinationCopyDataInfo;
                }

                // 画面の更新を再開
                this.grdLoggingData.ResumeLayout(true);
                // Drawing is resumed before RedrawGrid rebuilds the rows from the data.
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();

                // 再描画と、設定変更フラグをON
                this.RedrawGrid();
                // The original selection is restored after the redraw.
                this.grdLoggingData.SelectedRows = rows;
                // Marks the page as changed so leaving runs the checks and commit.
                this._isChanged = true;

                // ボタンの使用状態再描画
                this.RedrawButtons();

                // ツールバー情報再描画
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                // Resuming again in finally is harmless after the normal path and needed when an
                // exception skipped it.
                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();
                //カーソル復元
                this.BackCursolDefault();
            }
        }

        /// <summary>
        /// クリップボードから貼り付けるメニューが使用可能かどうかを返す
        /// </summary>
        /// <returns>貼り付け可能な場合Trueを返す</returns>
        public override bool IsMenuPasteClipboardDataEnabled()
        {

            // アクティブでないときや、編集中は処理しない
            if (this.ActiveControl != this.grdLoggingData)
            {
                // Pasting text into the grid needs the grid to be the active control.
                return false;
            }
            if (this.grdLoggingData.Editor != null)
            {
                // Pasting while an editor is open would clash with the editor's own paste.
                return false;
            }

            // Clipboard text is pasted into the label column only, so the selection must include
            // it.
            if (!this.grdLoggingData.Selection.ContainsCol((int)ColumnIndex.Label))
            {
                return false;
            }

            // クリップボードにラベル情報がない場合は終了
            List<string> inputCells = this.GetPasteStringsFromClipboardData();
            // GetPasteStringsFromClipboardData returns null for an empty clipboard or on an
            // exception.
            if (inputCells == null || inputCells.Count <= 0)
            {
                return false;
            }

            // Reaching here means there is at least one line to paste.
            return true;
        }
        #endregion

        #region 新規にクリップボード貼り付け時に行・列が増加する挙動を作る
        /// <summary>
        /// クリップボードから挿入するコンテキストメニューをクリックした時
        /// </summary>
        private void contextMenuInsertClipboardData_Click(object sender, EventArgs e)
        {
            // Delegates to the menu method, which checks whether inserting is possible.
            this.MenuInsertClipboardData();
        }

        /// <summary>
        /// クリップボードから挿入のメニュー処理を行います
        /// </summary>
        public override void MenuInsertClipboardData()
        {
            // Also called from outside the context menu.
            if (!this.IsMenuInsertClipboardDataEnabled())
            {
                return;
            }

            if (this.grdLoggingData.Editor != null)
            {
                // An open editor is closed by focusing the grid.
                this.grdLoggingData.Focus();
            }

            // 選択行がない場合は終了
            List<int> selectedRows = this.grdLoggingData.SelectedRows;
            // Without a selected row there is no insertion point.
            if (selectedRows.Count == 0)
            {
                return;
            }

            // Labels cannot be resolved without a connected project.
            if (DataManager.GetInstance().GXW3ProjectConnected == false)
            {
                MessageBox.Show(Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                    Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // 挿入位置を取得
            int startRow = this.grdLoggingData.SelectedTopRow;

            // デバイスデータ情報を取得
            DataManager dataManager = DataManager.GetInstance();
            // The setting's own arrays; the shift below changes them in place.
            int[] deviceDataIndexes = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].IDeviceDataIndexArray;
            DeviceData[] deviceDatas = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].DeviceDataArray;

            // クリップボードデータを取得
            List<string> inputCells = this.GetPasteStringsFromClipboardData();
            // Slot of the top selected row plus the number of lines; top row 10 (slot 8) with 3
            // lines gives 11.
            int deviceNum = startRow - this.grdLoggingData.Rows.Fixed + inputCells.Count;

            // デバイス数あふれ判定
            if (deviceNum > deviceDataIndexes.Length)
            {
                // Refused when the inserted lines would run past the last slot.
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError).ShowMessageBox();
                return;
            }

            // 2.最終列に削除フラグ立っていないものがあるか判定
            for (int i = deviceDataIndexes.Length - 1; i >= 0; i--)
            {
                // Finds the last used slot, searching from the end.
                if (deviceDataIndexes[i] != -1)
                {
                    // The last used row moves down by the line count and must still fit; a last
                    // used slot of 126 with 2 lines reaches 128 and is refused.
                    if (i + inputCells.Count >= deviceDataIndexes.Length)
                    {
                        new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError).ShowMessageBox();
                        return;
                    }
                    // Only the last used slot matters.
                    break;
                }
            }

            //ラベル入力欄のテキストボックス生成。
            CustomLabelLevelMidTextBox pasteTextBox = new CustomLabelLevelMidTextBox();
            // Same validation as MenuPasteClipboardData, with the insert messages.
            pasteTextBox.ItemName = Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;
            foreach (string paste in inputCells)
            {
                int beforecount = paste.Length;
                int maxLength = 256;
                if (beforecount > maxLength)
                {
                    MessageBox.Show(Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                pasteTextBox.StringValue = paste;
                // Any invalid line cancels the insert before the arrays change.
                if (!pasteTextBox.TextBoxValidating("", GuiIconIdType.None, Resources.DataLabelClipboardDataInsertError_RCPU, GuiIconIdType.Error, "", GuiIconIdType.None, Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.Error))
                {
                    return;
                }
                // プログラムブロック名のチェック
                if (!CheckProgramBlockName(paste))
                {
                    // A bad program block name also cancels the insert.
                    MessageBox.Show(Resources.DataLabelClipboardDataInsertError_RCPU, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            //貼り付け時のコピー情報を保持
            CopyDataInfo sourceCopyDataInfo = AppManager.GetInstance().CopyDataInfo;
            CopyDataInfo destinationCopyDataInfo = new CopyDataInfo();
            // A deep copy of the current copy information, so its row list can be shifted without
            // changing the original.
            CopyCopyDataInfo(sourceCopyDataInfo, destinationCopyDataInfo);

            // 持ち出し開始の起点となる位置
            int indexCnt = deviceDataIndexes.Length - 1;

            // 挿入数分手前の位置から持ち出しを開始する
            indexCnt -= inputCells.Count;

            // ４．行ずらし処理実施
            // indexCnt が挿入位置以上の時は処理を継続
            for (int i = indexCnt; i >= startRow - this.grdLoggingData.Rows.Fixed; i--)
            {
                // Walking from the end, each slot from indexCnt (last slot minus the line count)
                // down to the insertion slot moves down by the line count; with 128 slots, 3 lines
                // and insertion slot 8, slots 124 to 8 move to 127 to 11.
                deviceDataIndexes[i + inputCells.Count] = deviceDataIndexes[i];  // 次の行へずらす
                // The slot is reset to -1 before its cells are cleared, so the CellChanged raised
                // by clearing the label finds an unused row and changes no data.
                deviceDataIndexes[i] = -1;                  // 送った分はリセット
                // Only the slot indexes moved; RedrawGrid later redraws the moved rows from their
                // data.
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.Label] = string.Empty;                      // ラベル
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.DeviceStart] = string.Empty;                // デバイス
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.DeviceEnd] = string.Empty;                // デバイス終了
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.DataType] = (int)DataType.NONE;             // データタイプ
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.Size] = null;                     // サイズ
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.DataPoint] = null;                   // データ点数
                this.grdLoggingData[i + this.grdLoggingData.Rows.Fixed, (int)ColumnIndex.OutputType] = string.Empty;                         // 出力形式
            }

            // The lines are written inside try so drawing and the cursor are restored in finally.
            try
            {
                //ビジー状態のカーソルに変更
                ChangeCursolWait();

                // 画面の更新を一時停止
                this.grdLoggingData.Redraw = false;
                // With drawing paused, each line is written into the label cell of the freed rows,
                // and CellChanged resolves and stores it as with typing.
                this.grdLoggingData.SuspendLayout();
                //５．先頭行（挿入する箇所）から開始
                for (int i = startRow; i < startRow + inputCells.Count; i++)
                {
                    // 指定箇所へ設定
                    this.grdLoggingData[i, (int)ColumnIndex.Label] = inputCells[i - startRow];
                }

                // 新規挿入する場合は選択範囲より下のコピー情報をずらす
                for (int i = 0; i < destinationCopyDataInfo.RowList.Count; i++)
                {
                    // Copy rows at or below the insertion row moved down with the data; RowList
                    // [12] with insertion row 10 and 3 lines becomes [15].
                    if (startRow <= destinationCopyDataInfo.RowList[i])
                    {
                        destinationCopyDataInfo.RowList[i] += inputCells.Count;
                    }
                }

                // The shifted copy information replaces the stored one.
                AppManager.GetInstance().CopyDataInfo = destinationCopyDataInfo;

                // 画面の更新を再開
                this.grdLoggingData.ResumeLayout(true);
                // Drawing resumes before the rows are rebuilt from data.
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();

                // 再描画と、設定変更フラグをON
                this.RedrawGrid();
                this._isChanged = true;

                // 選択状態の再描画。
                selectedRows.Clear();
                // Selects the newly inserted rows, starting at the insertion row.
                for (int i = 0; i < inputCells.Count; i++)
                {
                    selectedRows.Add(startRow + i);
                }
                this.grdLoggingData.SelectedRows = selectedRows;

                // ボタンの使用状態再描画
                this.RedrawButtons();

                // ツールバー情報再描画
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                //画面の更新を再開
                this.grdLoggingData.ResumeLayout(true);
                this.grdLoggingData.Redraw = true;
                this.grdLoggingData.Invalidate();

                //カーソル復元
                this.BackCursolDefault();

            }
        }

        /// <summary>
        /// クリップボードから挿入のメニュー項目が使用可能かどうかを返す
        /// </summary>
        /// <returns>使用可能な場合Trueを返す</returns>
        public override bool IsMenuInsertClipboardDataEnabled()
        {
            //貼り付けが使用可能かの判定
            if (!this.IsMenuPasteClipboardDataEnabled())
            {
                // Insert follows the same conditions as paste from the clipboard.
                return false;
            }

            return true;
        }
        #endregion

        #region クリップボードから貼り付け or クリップボードから挿入で使用する外部データ整形メソッド

        /// <summary>
        /// クリップボードから貼り付け/挿入で使用する外部データを取得するメソッド
        /// </summary>
        /// <returns>クリップボードから貼り付け/挿入で使用する外部データ</returns>
        private List<string> GetPasteStringsFromClipboardData()
        {
            // One entry per clipboard line, holding its first field.
            List<string> strClipLines = new List<string>();

            try
            {
                // Text only; a CopyDataInfo object on the clipboard is not read here.
                string strClipAll = Clipboard.GetText();
                if (string.IsNullOrEmpty(strClipAll))
                {
                    // Callers treat null like an empty list.
                    return null;
                }

                // 改行で スプリットする文字配列 ("\r\n")
                List<string> cellsByLineFeed = new List<string>();

                // Splitting on CRLF, then CR, then LF accepts any line ending.
                cellsByLineFeed.AddRange(strClipAll.Split(new string[] { "\r\n" }, StringSplitOptions.None));

                // 行分割
                List<string> cellsByLF = new List<string>();
                foreach (string lineFeedByBreak in cellsByLineFeed)
                {
                    cellsByLF.AddRange(lineFeedByBreak.Split(new string[] { "\r" }, StringSplitOptions.None));
                }

                List<string> cellsByBreak = new List<string>();
                foreach (string lineFeed in cellsByLF)
                {
                    cellsByBreak.AddRange(lineFeed.Split(new string[] { "\n" }, StringSplitOptions.None));
                }


                // Each line keeps only its first tab-separated field, trimmed, so "Lbl\tD0" gives
                // "Lbl"; empty lines in the middle stay as empty strings.
                for (int i = 0; i < cellsByBreak.Count; i++)
                {
                    // A final newline leaves an empty last element, which is dropped; "A\r\nB\r\n"
                    // gives A and B.
                    if (i == cellsByBreak.Count - 1 && string.IsNullOrEmpty(cellsByBreak[i]))
                    {
                        break;
                    }

                    // 「\t」区切りで分割 それとトリム処理も含める
                    strClipLines.Add(cellsByBreak[i].Split(new string[] { "\t" }, StringSplitOptions.None)[0].Trim());
                }
            }
            catch (Exception)
            {
                // Any exception gives null, which disables the paste and insert items.
                return null;
            }

            return strClipLines;
        }


        #endregion

        #region コピーで使用するディープコピー処理

        /// <summary>
        /// CopyDataInfoをディープコピーします。
        /// </summary>
        /// <param name="sourceCopyDataInfo">コピー元のCopyDataInfo</param>
        /// <param name="destinationCopyDataInfo">コピー先のCopyDataInfo</param>
        public void CopyCopyDataInfo(CopyDataInfo sourceCopyDataInfo, CopyDataInfo destinationCopyDataInfo)
        {
            // With either argument null nothing is copied; assigning null to the parameter does
            // not reach the caller.
            if (sourceCopyDataInfo == null || destinationCopyDataInfo == null)
            {
                destinationCopyDataInfo = null;
                return;
            }

            //ClassNameとGridNameの情報をコピー
            destinationCopyDataInfo.ClassName = sourceCopyDataInfo.ClassName;
            destinationCopyDataInfo.GridName = sourceCopyDataInfo.GridName;
            // Names and column are copied as values.
            destinationCopyDataInfo.Col = sourceCopyDataInfo.Col;

            //ペーストする予定の行の配列のコピー
            if (sourceCopyDataInfo.RowList != null)
            {
                // A new list is built so shifting the copy's rows leaves the source list
                // unchanged.
                destinationCopyDataInfo.RowList = new List<int>(sourceCopyDataInfo.RowList.ToArray());
            }

            //デバイスデータの情報をコピー
            if (sourceCopyDataInfo.CopyData != null)
            {
                // The cast expects a list of DeviceData.
                List<DeviceData> deviceDatas = new List<DeviceData>();
                foreach (var data in (List<DeviceData>)sourceCopyDataInfo.CopyData)
                {
                    if (data != null)
                    {
                        // Each entry is cloned so the copy does not share DeviceData objects with
                        // the source.
                        deviceDatas.Add((DeviceData)data.Clone());
                    }
                    else
                    {
                        // Null placeholders keep their position, so empty rows stay empty in the
                        // copy.
                        deviceDatas.Add((DeviceData)null);
                    }
                }
                destinationCopyDataInfo.CopyData = deviceDatas;
            }
        }
        #endregion

        #region カーソル

        /// <summary>
        /// カーソルをビジー状態に変更します。
        /// </summary>
        private void ChangeCursolWait()
        {
            // The current cursor is saved and restored by BackCursolDefault.
            this.cursorBk = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// カーソル状態を戻します。
        /// </summary>
        private void BackCursolDefault()
        {
            this.Cursor = this.cursorBk;
            // If the saved cursor was already the wait cursor, as after two calls in a row, the
            // default cursor is used so the busy cursor does not stay.
            if (this.Cursor == Cursors.WaitCursor)
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// プログラムブロック名として正しいかどうか判定する。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <returns>正しいかどうか</returns>
        private bool CheckProgramBlockName(string labelName)
        {
            //「/」を含む場合は、区切った最初の要素をプログラムブロック名として判定する
            if (labelName.Contains("/"))
            {
                // For a label containing "/", the part before the first "/" must be a usable
                // program block of the setting.
                LoggingSettingData loggingSettingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
                if (loggingSettingData == null)
                {
                    // Without setting data there is nothing to check against.
                    return true;
                }

                // "Main/Var" checks "Main"; a label starting with "/" checks the empty string.
                return loggingSettingData.IsUsableProgramBlock((labelName.Split('/'))[0]);
            }
            // A label without "/" always passes this check.
            return true;
        }

        /// <summary>
        /// 編集中の<see cref="LoggingDataControl_RCPU.grdLoggingData"/>のラベルがGXW3の不整合チェックに引っかかる値であるかどうかを判定する
        /// </summary>
        /// <remarks>
        /// ラベル削除ボタンクリック時に呼び出すチェック用
        /// </remarks>
        /// <returns></returns>
        public bool CheckEditingLabelGXW3Loaded()
        {
            // 必要なデータ取得
            DataManager dataManager = DataManager.GetInstance();
            // Without a connected project there is nothing to check against.
            if (dataManager.GXW3ProjectConnected == false)
            {
                // GXW3が紐づいていないときは何もしない
                return true;
            }

            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            // No setting data means no label to check.
            if (null == loggingSettingData)
            {
                // 設定データがnullだとしても、何も処理することがないので一応true
                return true;
            }

            // Walks every data row the same way as CheckAllLabel but stops at the first
            // inconsistent label.
            for (int i = START_ROW_INDEX; i < this.grdLoggingData.Rows.Count; i++)
            {
                String labelName = String.Empty;
                DataType datatype = DataType.NONE;
                // The row being edited uses the editor's text and type NONE, as in CheckAllLabel.
                if (this.grdLoggingData.IsCellSelected(i, (int)ColumnIndex.Label) && this.grdLoggingData.Editor != null)
                {
                    labelName = this.grdLoggingData.Editor.Text;
                }
                else
                {
                    labelName = this.grdLoggingData.GetValue(i, (int)ColumnIndex.Label) as String;
                    datatype = (DataType)this.grdLoggingData.GetValue(i, (int)ColumnIndex.DataType);
                }

                if (!String.IsNullOrEmpty(labelName))
                {
                    //編集中のラベル名が不整合になっているならfalseで終了
                    var checkconsistencyLabelResult = DataManager.CheckConsistencyLabel(loggingSettingData, labelName, datatype, DeviceCheckMode.D_CHECK_MODE);
                    // CheckConsistencyLabel compares label and data type with the setting; the
                    // first mismatch returns false.
                    if (!checkconsistencyLabelResult)
                    {
                        return false;
                    }
                }
            }
            // Every non-empty label was consistent.
            return true;
        }
        #endregion

        #region CopyDataInfoのコピー時にはディープコピーしてほしいよね

        /// <summary>
        /// クリップボードからCopyDataInfoを取得する。
        /// </summary>
        /// <returns>CopyDataInfo</returns>
        private CopyDataInfo GetCopyDataInfoFromClipboardData()
        {
            // Any clipboard or conversion exception returns null, which callers report as a copy
            // error.
            try
            {
                CopyDataInfo copyDataInfo = null;
                // クリップボードのデータを取得
                IDataObject iData = Clipboard.GetDataObject();
                // An empty clipboard has no data object.
                if (iData == null)
                {
                    return null;
                }

                // A serialised CopyDataInfo from CopySetting is preferred; otherwise the clipboard
                // text is parsed into rows.
                if (iData.GetDataPresent(typeof(CopyDataInfo)))
                {
                    copyDataInfo = iData.GetData(typeof(CopyDataInfo)) as CopyDataInfo;
                }
                else
                {
                    copyDataInfo = ConvertClipboardStringToCopyDataInfo();
                }

                // Each entry is checked, and CheckDeviceData also rewrites device, type and output
                // defaults of the entries it checks; a null entry always passes.
                if (copyDataInfo != null && copyDataInfo.CopyData is List<DeviceData>)
                {
                    //データにデバイス変換が不可能な値がある場合は、エラーフラグをON
                    foreach (DeviceData deviceData in (List<DeviceData>)copyDataInfo.CopyData)
                    {
                        if (!CheckDeviceData(deviceData))
                        {
                            // Flagged entries are where paste and insert stop.
                            deviceData.ErrorDataFlg = true;
                        }
                    }
                }
                return copyDataInfo;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// クリップボードの文字列をCopyDataInfoに変換する。
        /// </summary>
        /// <returns>CopyDataInfo</returns>
        private CopyDataInfo ConvertClipboardStringToCopyDataInfo()
        {
            // Any exception while parsing returns null.
            try
            {
                string strClipAll = Clipboard.GetText();
                // Empty text cannot be turned into rows.
                if (string.IsNullOrEmpty(strClipAll))
                {
                    return null;
                }

                // 改行で スプリットする文字配列 ("\r\n")
                List<string> cellsByLineFeed = new List<string>();

                // Lines are split the same way as in GetPasteStringsFromClipboardData.
                cellsByLineFeed.AddRange(strClipAll.Split(new string[] { "\r\n" }, StringSplitOptions.None));

                // 行分割
                List<string> cellsByLF = new List<string>();
                foreach (string lineFeedByBreak in cellsByLineFeed)
                {
                    cellsByLF.AddRange(lineFeedByBreak.Split(new string[] { "\r" }, StringSplitOptions.None));
                }

                List<string> cellsByBreak = new List<string>();
                foreach (string lineFeed in cellsByLF)
                {
                    cellsByBreak.AddRange(lineFeed.Split(new string[] { "\n" }, StringSplitOptions.None));
                }

                //コピー情報。グリッドデータ格納
                List<DeviceData> copydata = new List<DeviceData>();

                // One DeviceData or null per line, in clipboard order.
                for (int i = 0; i < cellsByBreak.Count; i++)
                {
                    // A trailing empty element from a final newline is dropped.
                    if (i == cellsByBreak.Count - 1 && string.IsNullOrEmpty(cellsByBreak[i]))
                    {
                        break;
                    }

                    // 「\t」区切りで分割
                    List<string> cells = new List<string>();
                    // All tab-separated fields are kept for SetDeviceDataFromString.
                    cells.AddRange(cellsByBreak[i].Split(new string[] { "\t" }, StringSplitOptions.None));

                    //先頭５つの要素に値が入っているかどうか判定
                    bool isCopyNoneCell = true;
                    // Only the first five fields decide whether a line is empty, and only they are
                    // trimmed.
                    for (int j = 0; j < cells.Count; j++)
                    {
                        if (5 <= j)
                        {
                            break;
                        }
                        // A non-empty field marks the line as data.
                        if (!String.IsNullOrEmpty(cells[j]))
                        {
                            isCopyNoneCell = false;
                            //スペースが入らないように
                            cells[j] = cells[j].Trim();
                        }
                    }

                    //全ての値が空なら空データとする
                    if (isCopyNoneCell)
                    {
                        // A line whose first five fields are empty becomes a null placeholder;
                        // "\t\t\t\t\tX" is such a line.
                        copydata.Add(null);
                    }
                    else
                    {
                        // The new DeviceData is filled from the line's fields.
                        DeviceData deviceData = new DeviceData();

                        // デバイスデータを設定
                        deviceData.SetDeviceDataFromString(cells, true);

                        // コピー配列を設定。
                        copydata.Add(deviceData);
                    }
                }

                // クリップボードにセットするコピー情報を作成
                return new CopyDataInfo()
                {
                    ClassName = this.Name,
                    GridName = this.grdLoggingData.Name,
                    CopyData = copydata
                };
            }
            catch (Exception)
            {
                // Parsing failures return null like an empty clipboard.
                return null;
            }
        }

        /// <summary>
        /// クリップボードに格納するための文字列を返す。
        /// </summary>
        /// <param name="copyDataInfo">コピー情報</param>
        /// <returns>クリップボードに格納するための文字列</returns>
        private string GetClipboardStringFromCopyDataInfo(CopyDataInfo copyDataInfo)
        {
            // Stays empty when no rows were copied.
            string str = string.Empty;

            // コピー情報の各デバイスデータを文字列化する
            List<string> copyStrings = new List<string>();

            // The file type is passed so each row is written in the form for that file type.
            FileType sType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
            foreach (DeviceData deviceData in (List<DeviceData>)copyDataInfo.CopyData)
            {
                if (deviceData == null)
                {
                    // An empty row becomes an empty line, which
                    // ConvertClipboardStringToCopyDataInfo turns back into a null entry, so row
                    // positions survive the round trip.
                    copyStrings.Add("");
                }
                else
                {
                    copyStrings.Add(deviceData.GetStringFromDeviceData(sType));
                }
            }

            //クリップボードに格納するための文字列を作る
            if (0 < copyStrings.Count)
            {
                // Lines are joined with CRLF and no trailing newline; [A, null, B] gives three
                // lines with an empty middle line.
                str = string.Join("\r\n", copyStrings.ToArray());
            }

            return str;
        }

        /// <summary>
        /// 行の削除を行います。
        /// </summary>
        /// <param name="isShowMessage">削除メッセージを表示するならtrue、表示しないならfalse</param>
        private void DeleteSetting(bool isShowMessage)
        {
            // Locked so the redraw steps do not reach CellChanged while rows are cleared.
            this.isGridLocked = true;
            List<int> rows = this.grdLoggingData.SelectedRows;
            SettingType sType = this._settingControl.SettingType;
            int sIndex = this._settingControl.SettingIndex;
            DataManager dataManager = DataManager.GetInstance();

            //delete対象。
            //データが入っているかどうかの確認
            int deleteItemCount = 0;
            // Counts the selected rows that hold data, to decide between the "nothing to delete"
            // message and the confirmation.
            for (int i = 0; i < rows.Count; i++)
            {
                int row = rows[i] - this.grdLoggingData.Rows.Fixed;
                int index = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[row];
                if (index != -1)
                {
                    ++deleteItemCount;
                }
            }

            // Selecting only empty rows shows a message when asked for and unlocks the grid.
            if (deleteItemCount == 0)
            {
                // 削除対象がありません。
                if (isShowMessage)
                {
                    new DeleteDataNoneError(CLASS_CODE, 0).ShowMessageBox();
                }
                this.isGridLocked = false;
                return;
            }

            //データ入ってたら確認ダイアログ表示
            if (isShowMessage)
            {
                // 削除メッセージを表示
                if (new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteDataConfirmMessage).ShowMessageBox(this, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    // 「いいえ」押下時は削除処理を行わない。
                    this.isGridLocked = false;
                    // Answering anything but Yes unlocks the grid and leaves every slot as it was.
                    return;
                }
            }

            //入っていたら削除
            for (int i = 0; i < rows.Count; i++)
            {
                // Each used selected slot is freed: the slot becomes -1 and its DeviceData entry
                // null.
                int row = rows[i] - this.grdLoggingData.Rows.Fixed;
                int id = dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[row];

                // 削除フラグを立てる
                if (id != -1)
                {
                    dataManager.SettingData.LoggingSettingDataArray[sIndex].IDeviceDataIndexArray[row] = -1;
                    dataManager.SettingData.LoggingSettingDataArray[sIndex].DeviceDataArray[id] = null;
                }
            }

            // ツールバー情報のコピー情報を削除
            AppManager.GetInstance().CopyDataInfo = null;
            // ツールバー情報再描画
            AppManager.GetInstance().RedrawToolBar();

            // Marks the page as changed and clears stored copy information, since rows changed.
            this._isChanged = true;

            //行選択情報を保持
            this.grdLoggingData.SelectedRows = this.grdLoggingData.SelectedRows;

            // Unlocked before RedrawGrid, which sets and clears the lock itself.
            this.isGridLocked = false;
            //グリッド再描画
            this.RedrawGrid();
        }

        /// <summary>
        /// 指定したデバイスデータの整合性を確認し、エラーが無ければtrue、あればfalseを返す
        /// </summary>
        /// <param name="deviceData">確認するデバイスデータ</param>
        /// <returns>整合ならtrue</returns>
        private bool CheckDeviceData(DeviceData deviceData)
        {
            // A null entry is an empty row and always valid.
            if (null == deviceData)
            {
                return true;
            }

            // The label or device is checked first; a failure there skips the output check.
            if (!CheckLabelName(deviceData))
            {
                return false;
            }

            // Output settings are checked against the type found by the label check.
            if (!CheckOutputTypeData(deviceData))
            {
                return false;
            }

            // The digit setting must lie between 0 and 14 inclusive; 15 fails.
            if (0 > deviceData.OutputTypeData.IDigit || 14 < deviceData.OutputTypeData.IDigit)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ラベル名の整合性チェック
        /// </summary>
        /// <param name="deviceData">確認するデバイスデータ</param>
        /// <returns>整合かどうか</returns>
        private bool CheckLabelName(DeviceData deviceData)
        {
            // A row read from a file or the CPU has its device and no label: only the device is checked.
            DeviceInfo deviceInfo;
            // Only the device is checked when the row has no label.
            if (!deviceData.IsLabel())
            {
                // The row is valid when DataManager can find device information for its start
                // device.
                return !DataManager.GetDeviceInfo(deviceData.StrDeviceStart, out deviceInfo).IsError;
            }

            // A temporary text box runs the same checks as the label editor.
            CustomLabelLevelMidTextBox textBox = new CustomLabelLevelMidTextBox();
            textBox.MaxLength = 256;
            textBox.ItemName = Resources.LoggingDataControlGrdLoggingDataLabelEditorItemName;
            textBox.StringValue = deviceData.StrLabelName;

            //ラベル名の入力欄のテキストボックスの入力している文字の整合性
            if (textBox.TextBoxValidating() == false)
            {
                return false;
            }

            // Then the label itself is checked in D_CHECK_MODE.
            if (DataManager.CheckLabel(deviceData.StrLabelName, DeviceCheckMode.D_CHECK_MODE).IsError)
            {
                return false;
            }

            // プログラムブロック名のチェック
            if (!CheckProgramBlockName(deviceData.StrLabelName))
            {
                // A bad program block name also fails.
                return false;
            }

            string strDeviceStart = String.Empty;
            DataType dType = DataType.NONE;
            int size = 0;

            // GetLabelInfo must resolve the label; its device, data type and, for strings, size
            // are written into the checked entry.
            if (!DataManager.GetInstance().GetLabelInfo(deviceData.StrLabelName, ref strDeviceStart, ref dType, ref size).IsError)
            {
                deviceData.StrDeviceStart = strDeviceStart;
                deviceData.DataType = dType;
                if (dType == DataType.CHAR)
                {
                    deviceData.ISize = size;
                }
            }
            else
            {
                // A label that cannot be resolved fails the check.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 出力形式の整合性チェック
        /// </summary>
        /// <param name="deviceData">確認するデバイスデータ</param>
        /// <returns>整合ならtrue</returns>
        private bool CheckOutputTypeData(DeviceData deviceData)
        {
            // Strings, binary, time and bit rows have no number output format and go to the else
            // branch, which sets a default.
            if (DataType.CHAR != deviceData.DataType &&
                DataType.UNSIGNED_BIN32 != deviceData.DataType &&
                DataType.TIME != deviceData.DataType &&
                DataType.ONE_BIT != deviceData.DataType)
            {
                FileType fType = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.FileType;
                // LOG files check the binary output type, other files the CSV output type.
                if (FileType.LOG == fType)
                {
                    // Signed and floating types accept the same six binary output types as
                    // unsigned types.
                    if (DataType.SIXTEEN_BIT_SIGNED == deviceData.DataType ||
                        DataType.THIRTY_TWO_BIT_SIGNED == deviceData.DataType ||
                        DataType.THIRTY_TWO_BIT_FLOAT == deviceData.DataType ||
                        DataType.SIXTY_FOUR_BIT_DOUBLE == deviceData.DataType)
                    {
                        if (DataType.SIXTEEN_BIT_SIGNED != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.THIRTY_TWO_BIT_SIGNED != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.SIXTEEN_BIT_UNSIGNED != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.THIRTY_TWO_BIT_UNSIGNED != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.THIRTY_TWO_BIT_FLOAT != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.SIXTY_FOUR_BIT_DOUBLE != deviceData.OutputTypeData.NumberBinOutputType)
                        {
                            // Any other binary output type fails.
                            return false;
                        }
                    }
                    else if (DataType.SIXTEEN_BIT_UNSIGNED == deviceData.DataType ||
                             DataType.THIRTY_TWO_BIT_UNSIGNED == deviceData.DataType)
                    {
                        if (DataType.SIXTEEN_BIT_SIGNED != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.THIRTY_TWO_BIT_SIGNED != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.SIXTEEN_BIT_UNSIGNED != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.THIRTY_TWO_BIT_UNSIGNED != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.THIRTY_TWO_BIT_FLOAT != deviceData.OutputTypeData.NumberBinOutputType &&
                            DataType.SIXTY_FOUR_BIT_DOUBLE != deviceData.OutputTypeData.NumberBinOutputType)
                        {
                            // Same six allowed values for unsigned types.
                            return false;
                        }
                    }
                    else
                    {
                        // Any other data type, such as NONE, fails for LOG files.
                        return false;
                    }
                }
                else
                {
                    //Enumの0は値なし
                    if (0 == (int)deviceData.OutputTypeData.NumberBinOutputType)
                    {
                        return false;
                    }

                    // Signed and floating types accept signed 16-bit, signed 32-bit and float CSV
                    // formats.
                    if (DataType.SIXTEEN_BIT_SIGNED == deviceData.DataType ||
                              DataType.THIRTY_TWO_BIT_SIGNED == deviceData.DataType ||
                              DataType.THIRTY_TWO_BIT_FLOAT == deviceData.DataType ||
                              DataType.SIXTY_FOUR_BIT_DOUBLE == deviceData.DataType)
                    {
                        if (NumberCsvOutputType.STANDARD_SIGNED_16BIT != deviceData.OutputTypeData.NumberCsvOutputType &&
                            NumberCsvOutputType.STANDARD_SIGNED_32BIT != deviceData.OutputTypeData.NumberCsvOutputType &&
                            NumberCsvOutputType.STANDARD_FLOAT != deviceData.OutputTypeData.NumberCsvOutputType)
                        {
                            // Any other CSV format fails for these types.
                            return false;
                        }
                    }
                    else if (DataType.SIXTEEN_BIT_UNSIGNED == deviceData.DataType ||
                             DataType.THIRTY_TWO_BIT_UNSIGNED == deviceData.DataType)
                    {
                        // Unsigned types also accept STANDARD_UNSIGNED_16BIT, so an unsigned
                        // 16-bit row with that format passes while a signed 16-bit row with it
                        // fails.
                        if (NumberCsvOutputType.STANDARD_SIGNED_16BIT != deviceData.OutputTypeData.NumberCsvOutputType &&
                            NumberCsvOutputType.STANDARD_SIGNED_32BIT != deviceData.OutputTypeData.NumberCsvOutputType &&
                            NumberCsvOutputType.STANDARD_FLOAT != deviceData.OutputTypeData.NumberCsvOutputType &&
                            NumberCsvOutputType.STANDARD_UNSIGNED_16BIT != deviceData.OutputTypeData.NumberCsvOutputType)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Any other data type fails for non-LOG files.
                        return false;
                    }
                }
            }
            //文字列、2進数、時間型、ビットは出力形式を選択しないので、既定値を代入する
            else
            {
                // A fixed binary output type is written into these rows so they carry a defined
                // value.
                deviceData.OutputTypeData.NumberBinOutputType = DataType.SIXTEEN_BIT_SIGNED;
            }

            return true;
        }
        #endregion

        #region 2014年12月3日LoggingのGrid内ラベルオートコンプリート用の機能

        /// <summary>
        /// テキストボックスにフォーカスがあたった際に必要なオートコンプリートの初期化を行います。
        /// </summary>
        private void InitializeAutoComplete()
        {
            // Created once and kept until LeavePage or CancelPage release it.
            if (this.m_autoCompleteIF == null)
            {
                // The page passes itself so the controller can call AutoCompleteDecided.
                this.m_autoCompleteIF = new AutoCompleteController(this);
            }
        }

        /// <summary>
        /// インターフェース メソッド
        /// オートコンプリートで決定処理が走ったら、処理を行います。
        /// </summary>
        /// <param name="item">決定アイテム</param>
        public void AutoCompleteDecided(AutoCompleteDecidedEventArgs item)
        {
            // The flag keeps DataChanged from showing the list again while the text is replaced.
            this.flg_AutoComplete = true;
            // Focus moves to the page while the editor text is replaced.
            this.Focus();

            //"/"を含む場合は、最後の"/"の後ろを置き換える
            int lastSlashIndex;
            // Only the part after the last "/" is replaced; a "/" at position 0 is treated as no
            // slash, so the whole text is replaced.
            if (0 < (lastSlashIndex = this.textEditCtrl.Text.LastIndexOfAny(new char[] { '/' })))
            {
                lastSlashIndex = lastSlashIndex + 1;
            }
            else
            {
                // Without a slash the whole text is replaced by the chosen name; "Va" becomes
                // "Value", and "Prog/Va" becomes "Prog/Value".
                lastSlashIndex = 0;
            }

            //textEditCtrl.Textから"/"までのインデックス
            //それ+item.ItemName
            this.textEditCtrl.Text = this.textEditCtrl.Text.Substring(0, lastSlashIndex) + item.ItemName;

            // The flag is cleared after the text change has raised its events, and the caret moves
            // to the end of the text.
            this.flg_AutoComplete = false;
            this.textEditCtrl.SelectionStart = this.textEditCtrl.TextLength;
        }

        /// <summary>
        /// キー入力時に処理を行います。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingData_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            //エディタの作成前にAutoCompleteKeyDown()を呼ぶと
            //壊れるので、編集時だけ呼ばれるこのイベントでキー判定
            if (e.Col == (int)ColumnIndex.Label &&
                this.m_autoCompleteIF != null &&
                this.m_autoCompleteIF.AutoCompleteKeyDown(e.KeyCode))
            {
                // Marking the key handled stops the grid's editor from also processing a key the
                // controller consumed.
                e.Handled = true;
            }
        }

        /// <summary>
        /// フォームのプロシージャを処理します、Tabキーの挙動をオーバーライド
        /// </summary>
        /// <param name="msg">ウィンドウメッセージ</param>
        /// <param name="keyData">キーデータ</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While the list is visible, Tab picks the highlighted entry instead of moving focus.
            if (this.m_autoCompleteIF != null && this.m_autoCompleteIF.AutoCompleteIsVisible())
            {
                if (Keys.Tab == keyData)
                {
                    this.m_autoCompleteIF.DecideCurrentRow();
                    return true;
                }
                // Other keys are not treated as command keys while the list is shown and go on to
                // normal key handling.
                return false;
            }

            // With no visible list, keys are handled as usual.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// スクロール時に処理を行います。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingData_BeforeScroll(object sender, RangeEventArgs e)
        {
            if (this.m_autoCompleteIF != null)
            {
                // The list is placed by screen position, so it is hidden when the grid scrolls
                // instead of being left at the wrong place.
                this.m_autoCompleteIF.HideAutoComplete();
            }
        }
        #endregion

    }
}
