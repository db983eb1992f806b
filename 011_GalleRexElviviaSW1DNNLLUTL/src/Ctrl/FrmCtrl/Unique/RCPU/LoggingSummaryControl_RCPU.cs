/*
 * Shows the logging settings held in DataManager.GetInstance().SettingData.LoggingSettingDataArray
 * as a grid with one row per array slot, where grid row equals slot index plus Rows.Fixed (2, set
 * in InitializeComponent). It also lets the user edit, delete, copy, cut, paste, insert and
 * reorder those slots. EnterForm opens a change on DataManager with StartChange, and LeaveForm
 * closes it with Commit. Every mutating action writes the array in place, then calls RedrawGrid to
 * rebuild all rows and RedrawButtons to recompute _isDelete and the Edit button. Copy and cut
 * store a CopyDataInfo in the shared AppManager instance, and the paste, insert and menu-enable
 * checks read it back from there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.Library.GUIResource;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Core.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.CommonData;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU
{
    /// <summary>
    /// ロギング設定一覧の画面コントロールです
    /// </summary>
    public class LoggingSummaryControl_RCPU : FormControl
    {
        /// <summary>
        /// 削除押下可否
        /// </summary>
        private bool _isDelete = false;

        /// <summary>
        /// コピーしている設定が切り取りの場合はtrue、切り取り以外の場合はfalseを返します
        /// </summary>
        private bool _isCutSetting = false;

        
         #region グリッド列番号定義

         /// <summary>
        /// ロギング設定グリッドの番号列の列番号
        /// </summary>
        public const int m_iGColNo = 0;
        /// <summary>
        /// ロギング設定グリッドの名称列の列番号
        /// </summary>
        public const int m_iGCoLogName = 1;
        /// <summary>
        /// ロギング設定グリッドの種別列の列番号
        /// </summary>
        public const int m_iGColLogKind = 2;
        /// <summary>
        /// ロギング設定グリッドのファイル形式列の列番号
        /// </summary>
        public const int m_iGColFileType = 3;
        /// <summary>
        /// ロギング設定グリッドの格納先メモリ
        /// </summary>
        public const int m_iGColMemory = 4;
        /// <summary>
        /// ロギング設定グリッドの取り込み間隔列の列番号
        /// </summary>
        public const int m_iGColInterval = 5;
        /// <summary>
        /// ロギング設定グリッドのトリガ列の列番号
        /// </summary>
        public const int m_iGColTrig = 6;
        /// <summary>
        /// ロギング設定グリッドのトリガ前取込点数列の列番号
        /// </summary>
        public const int m_iGColBeRec = 7;
        /// <summary>
        /// ロギング設定グリッドのトリガ後取込点数列の列番号
        /// </summary>
        public const int m_iGColAfRec = 8;
        /// <summary>
        /// ロギング設定グリッドのCSV出力日付形式列の列番号
        /// </summary>
        public const int m_iGColCsvDate = 9;
        /// <summary>
        /// ロギング設定グリッドのCSVトリガ出力方式列の列番号
        /// </summary>
        public const int m_iGColCsvTrig = 10;
        /// <summary>
        /// ロギング設定グリッドの保存先フォルダ列の列番号
        /// </summary>
        public const int m_iGColSaveDir = 11;
        /// <summary>
        /// ロギング設定グリッドの付加形式列の列番号
        /// </summary>
        public const int m_iGColSaveFile = 12;
        /// <summary>
        /// ロギング設定グリッドのファイルの最大ファイル数列の列番号
        /// </summary>
        public const int m_iGColSaveNum = 13;
        /// <summary>
        /// ロギング設定グリッドのファイルの最大ファイルサイズ列の列番号
        /// </summary>
        public const int m_iGColSaveChange = 14;
        /// <summary>
        /// ロギング設定グリッドの転送有効設定列の列番号
        /// </summary>
        public const int m_iGColForward = 15;
        /// <summary>
        /// ロギング設定グリッドの動作状態列の列番号
        /// </summary>
        public const int m_iGColMovement = 16;
        /// <summary>
        /// ロギング設定グリッドの総レコード数列の列番号
        /// </summary>
        public const int m_iGColTotalSize = 17;
        #endregion

         /// <summary>
         /// Container for designer components; Dispose releases it when disposing is true.
         /// </summary>
         private System.ComponentModel.IContainer components = null;
         /// <summary>
         /// Grid whose data rows map one-to-one onto array slots, offset by the two fixed header
         /// rows.
         /// </summary>
         private CustomFlexGrid grdLoggingSummary;
         private Button btnEdit;
         private Label lblLoggingSetting;
         /// <summary>
         /// Context menu attached to the grid in InitializeComponent; contextMenuStrip_Opening
         /// recomputes every item's Enabled state each time it opens.
         /// </summary>
         private ContextMenuStrip contextMenuStrip;
         private ToolStripMenuItem contextMenuCopySetting;
         private ToolStripMenuItem contextMenuPasteSetting;
         private ToolStripSeparator toolStripSeparator;
         private ToolStripMenuItem contextMenuDelete;
         private ToolStripMenuItem contextMenuCutSetting;
         private ToolStripMenuItem contextMenuCopyInsertSetting;
         private ToolStripMenuItem contextMenuCutInsertSetting;
         private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem contextMenuUpSetting;
        private ToolStripMenuItem contextMenuDownSetting;


        /// <summary>
        /// グリッド選択状態から抜ける時にfocusを外すか
        /// </summary>
        /// <value>true=外す /false=外さない</value>
        public bool BLeaveGrid
        {
            // Only grdLoggingSummary_Leave reads the backing field. When it is false, that handler
            // moves focus to this control and sets it back to true, so a false value lasts for a
            // single focus leave.
            get { return m_bLeaveGrid; }
            set { m_bLeaveGrid = value; }
        }

        /// <summary>
        /// 初期状態で一覧表示用選択ロギング設定インデックスです
        /// </summary>
        private int _initSettingIndex = -1;

        /// <summary>
        /// グリッド選択状態から抜ける時にfocusを外すか
        /// </summary>
        private bool m_bLeaveGrid = true;
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public LoggingSummaryControl_RCPU()
        {
            // Must run first: it creates the grid and sets Rows.Count = 12 and Rows.Fixed = 2, and
            // the merges and header texts below address rows 0 and 1 of that grid.
            InitializeComponent();
            //項目名設定
            grdLoggingSummary.ItemName = Resources.LoggingSummaryControlGrdLoggingSummaryItemName;

            #region セル結合設定
            // 列結合を前提としているため注意
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0,m_iGColNo,1,m_iGColNo));
            // Each of these ranges joins rows 0 and 1 of a single column, so that column's title
            // spans both header rows.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGCoLogName, 1, m_iGCoLogName));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColLogKind, 1, m_iGColLogKind));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColFileType, 1, m_iGColFileType));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColMemory, 1, m_iGColMemory));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColInterval, 1, m_iGColInterval));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColTrig, 1, m_iGColTrig));
            // Columns 7 and 8 (the values of m_iGColBeRec and m_iGColAfRec) share one group title
            // merged across row 0, while row 1 keeps a separate sub-title for each of them.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, 7, 0, 8));
            this.grdLoggingSummary[1, 7] = Resources.LoggingSummaryGridBeforeTriggerText;
            this.grdLoggingSummary[1, 8] = Resources.LoggingSummaryGridAfterTirggerText;
            // Same two-level header for the CSV columns 9 and 10: one merged title in row 0 and
            // two sub-titles in row 1.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColCsvDate, 0, m_iGColCsvTrig));
            this.grdLoggingSummary[1, m_iGColCsvDate] = Resources.LoggingSummaryGridCsvDateOutputText;
            this.grdLoggingSummary[1, m_iGColCsvTrig] = Resources.LoggingSummaryGridCsvTriggerOutputText;
            // Columns 11 through 14 share one group title in row 0, with four sub-titles written
            // into row 1 below.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColSaveDir, 0, m_iGColSaveChange));
            this.grdLoggingSummary[1, m_iGColSaveDir] = Resources.LoggingSummaryGridFileNameText;
            this.grdLoggingSummary[1, m_iGColSaveFile] = Resources.LoggingSummaryGridFileAddText;
            this.grdLoggingSummary[1, m_iGColSaveNum] = Resources.LoggingSummaryGridFileCountText;
            this.grdLoggingSummary[1, m_iGColSaveChange] = Resources.LoggingSummaryGridFileSizeText;
            // The last three columns return to single-column titles spanning both header rows.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColForward, 1, m_iGColForward));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColMovement, 1, m_iGColMovement));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColTotalSize, 1, m_iGColTotalSize));
            #endregion

            #region 行色設定
            //データ行に交互に色を設定
            this.grdLoggingSummary.Rows[2].Style = this.grdLoggingSummary.Styles["ColumnColor1"];
            // Rows 2 to 11 are the ten data rows left by Rows.Count = 12 minus two fixed rows.
            // Even rows get ColumnColor1 and odd rows ColumnColor2. Rows 10 and 11 are addressed
            // through constants whose values are 10 and 11.
            this.grdLoggingSummary.Rows[3].Style = this.grdLoggingSummary.Styles["ColumnColor2"];
            this.grdLoggingSummary.Rows[4].Style = this.grdLoggingSummary.Styles["ColumnColor1"];
            this.grdLoggingSummary.Rows[5].Style = this.grdLoggingSummary.Styles["ColumnColor2"];
            this.grdLoggingSummary.Rows[6].Style = this.grdLoggingSummary.Styles["ColumnColor1"];
            this.grdLoggingSummary.Rows[7].Style = this.grdLoggingSummary.Styles["ColumnColor2"];
            this.grdLoggingSummary.Rows[8].Style = this.grdLoggingSummary.Styles["ColumnColor1"];
            this.grdLoggingSummary.Rows[9].Style = this.grdLoggingSummary.Styles["ColumnColor2"];
            this.grdLoggingSummary.Rows[m_iGColCsvTrig].Style = this.grdLoggingSummary.Styles["ColumnColor1"];
            this.grdLoggingSummary.Rows[m_iGColSaveDir].Style = this.grdLoggingSummary.Styles["ColumnColor2"];
            #endregion
            // Scroll position is reset to the top-left corner after the header and style setup.
            this.grdLoggingSummary.ScrollPosition = new Point(0, 0);
        }

        #region フォーム共通処理の定義

        #region 初期化処理

        /// <summary>
        /// フォームに入るときに呼び出されます
        /// </summary>
        public override void EnterForm()
        {
            // Base processing runs before the change session is started and the grid filled.
            base.EnterForm ();
            DataManager dm = DataManager.GetInstance();
            // Starts the DataManager change that LeaveForm later finishes with Commit.
            dm.StartChange();

            // The grid must hold current data before a row is selected, because RedrawGrid also
            // recomputes button state.
            RedrawGrid();
            // -1 means InitSettingIndex was never set, so the first data row (grid row Rows.Fixed)
            // is selected.
            if (_initSettingIndex == -1)
            {
                grdLoggingSummary.Row = grdLoggingSummary.Rows.Fixed;
            }
            else
            {
                // For example, an initial index of 3 selects grid row 5.
                grdLoggingSummary.Row = _initSettingIndex + grdLoggingSummary.Rows.Fixed;
            }
            // Sizing runs after the grid is filled so the layout uses the final content.
            SetControlPos();
            // Filling the grid is not a user change, so the flag is cleared last.
            _isChanged = false;
        }

        /// <summary>
        /// 画面をはなれるときに呼び出されます。
        /// </summary>
        /// <param name="isCanceled">(out)キャンセルの場合は真を設定する。</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // Base leave logic runs first. If Commit then throws AppException, the message is
            // shown and isCanceled is set true so the caller stays on this form.
            base.LeaveForm(ref isCanceled);
            try{
                DataManager dm = DataManager.GetInstance();
                dm.Commit();
            }catch(AppException appE){
                appE.ShowMessageBox(0, 0);
                isCanceled = true;
            }
        }
        /// <summary>
        /// 設定の個数の整合性チェック
        /// </summary>
        /// <returns>true:整合性OK/false:整合NG</returns>
        private bool CheckConsistency()
        {
            // Checks the total number of settings through the static
            // DataManager.CheckSettingCount. On error it shows the result's message and returns
            // false; MenuPasteSetting uses the false result to roll back a paste.
            AppCheckResult ac = DataManager.CheckSettingCount();
            if (ac.IsError)
            {
                ac.ShowMessageBox(0, 0);
                return false;
            }
            return true;
        }
        #endregion
        #region 編集処理
        /// <summary>
        /// 編集ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Clearing the shared copy buffer disables paste, because IsMenuPasteSettingEnabled
            // returns false when CopyDataInfo is null.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            // Array index of the top selected row; for example, SelectedTopRow 4 gives slot 2.
            // RedrawButtons enables this button only for a single selected row inside the array.
            int index = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;
            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] logSets = dm.SettingData.LoggingSettingDataArray;
            // An empty slot means a new setting will be created, so CheckAddSettingCount must
            // allow one more. If it does not, its message is shown and nothing else happens.
            if (logSets[index] == null)
            {
                int freeSets;
                AppCheckResult cc = DataManager.CheckAddSettingCount(SettingType.Logging, out freeSets);
                if (cc.IsError)
                {
                    cc.ShowMessageBox(0, 0);
                    return;
                }
            }

            // The previous cursor is restored in finally, so it comes back even if ChangeForm
            // throws.
            Cursor oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // ロギング設定編集へ
                bool isCanceled = false;
                // An empty slot opens the setting form with only the slot index; an existing
                // setting passes an extra 0 argument to FormTypeData.
                if (dm.SettingData.LoggingSettingDataArray[index] == null)
                {
                    AppManager.GetInstance().
                        ChangeForm(new FormTypeData(FormType.LoggingSetting, index), ref isCanceled);
                }
                else
                {
                    AppManager.GetInstance().
                        ChangeForm(new FormTypeData(FormType.LoggingSetting, index, 0), ref isCanceled);
                }
            }
            finally
            {
                this.Cursor = oldCursor;
            }
        }
        #endregion
        #region 削除処理

        /// <summary>
        /// 削除ボタンが押下された時の処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //選択されたグリッドのロギング設定を消す
            DataManager dm = DataManager.GetInstance();
            // First pass only counts selected slots that hold a setting, so a selection of only
            // empty rows is rejected before any confirmation is shown.
            List<int> selectedRows = grdLoggingSummary.SelectedRows;
            int hitCount = 0;
            for (int p = 0; p < selectedRows.Count; p++)
            {
                int index = selectedRows[p] - grdLoggingSummary.Rows.Fixed;

                LoggingSettingData ld = dm.SettingData.LoggingSettingDataArray[index];
                if (ld != null)
                {
                    hitCount++;
                }
            }
            // No real setting was selected: an error message is shown and the array is left
            // untouched.
            if (hitCount == 0)
            {
                CtrlError ce = new CtrlError(GuiIconIdType.ERROR, 0, 0,
                    Resources.SummaryDeleteUnselectError);
                ce.ShowMessageBox();
                return;
            }

            // Yes/No confirmation; any answer other than Yes aborts the delete with nothing
            // changed.
            CtrlError ce1 = new CtrlError(GuiIconIdType.WARNING, 0, 0,
                Resources.DeleteConfirmMessage);
            DialogResult rs = ce1.ShowMessageBox(this, MessageBoxButtons.YesNo);
            if (rs != DialogResult.Yes)
            {
                return;
            }

            // Second pass empties every selected slot, including ones that were already empty. It
            // clears the total-size cell at slot + 2 (the fixed-row count) because RedrawGrid
            // never writes that column for an empty slot.
            for (int p = 0; p < selectedRows.Count; p++)
            {
                int index = selectedRows[p] - grdLoggingSummary.Rows.Fixed;

                dm.SettingData.LoggingSettingDataArray[index] = null;
                grdLoggingSummary.SetValue(index + 2,
                    m_iGColTotalSize, null);
            }
            // The copy buffer is dropped after a delete, which disables the paste and insert menus
            // until the next copy or cut.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            _isChanged = true;

            // Grid rebuild first, then the parent BaseForm's tree panel is reshown for the logging
            // summary, then the status bar is refreshed.
            RedrawGrid();
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm)
                    .ShowTreePanel(new FormTypeData(FormType.LoggingSummary));
            }
            AppManager.GetInstance().RedrawStatusBar();
        }
        #endregion
        #endregion

        #region 描画処理
        /// <summary>
        /// グリッドを再描画する
        /// </summary>
        private void RedrawGrid()
        {
            // Rebuilds every data row from the array, so callers only need to change the array and
            // then call this method.
            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dm.SettingData.LoggingSettingDataArray;
            for (int pos = 0; pos < loggingSettingDataArray.Length; pos++)
            {
                // Slot pos is drawn on grid row pos + Rows.Fixed; for example, slot 0 goes to row
                // 2.
                int posRow = pos + grdLoggingSummary.Rows.Fixed;
                // An empty slot still shows its 1-based number formatted through
                // SettingDataNoFormat (slot 0 shows 1). Every column from 1 to Cols.Count - 1 is
                // blanked, which also clears the total-size column.
                if (loggingSettingDataArray[pos] == null)
                {
                    //未設定の時はNoのみ設定し、
                    //他のセルは空にしておく
                    string so = string.Format(Resources.SettingDataNoFormat, pos + 1);
                    grdLoggingSummary.SetValue(posRow, m_iGColNo, so);
                    for (int p = 1; p < grdLoggingSummary.Cols.Count; p++)
                    {
                        grdLoggingSummary.SetValue(posRow, p, "");
                    }
                }
                else
                {
                    // The number column is filled the same way as for an empty slot; the other
                    // text columns come from the setting's string properties.
                    string so = string.Format(Resources.SettingDataNoFormat, pos + 1);
                    grdLoggingSummary.SetValue(posRow, m_iGColNo, so);
                    grdLoggingSummary.SetValue(posRow, m_iGCoLogName,
                        loggingSettingDataArray[pos].StrLoggingName);
                    grdLoggingSummary.SetValue(posRow, m_iGColLogKind,
                        loggingSettingDataArray[pos].StrLoggingType);
                    grdLoggingSummary.SetValue(posRow, m_iGColFileType,
                        loggingSettingDataArray[pos].StrLoggingFileType);
                    grdLoggingSummary.SetValue(posRow, m_iGColInterval,
                        loggingSettingDataArray[pos].StrLoggingIntervalType);
                    grdLoggingSummary.SetValue(posRow, m_iGColMemory,
                        loggingSettingDataArray[pos].StrMemoryType);
                    grdLoggingSummary.SetValue(posRow, m_iGColTrig,
                        loggingSettingDataArray[pos].StrLoggingTriggerType);
                    grdLoggingSummary.SetValue(posRow, m_iGColBeRec,
                        loggingSettingDataArray[pos].StrBeforeTrigger);
                    grdLoggingSummary.SetValue(posRow, m_iGColAfRec,
                        loggingSettingDataArray[pos].StrAfterTirgger);
                    grdLoggingSummary.SetValue(posRow, m_iGColCsvDate,
                        loggingSettingDataArray[pos].StrCsvDateOutput);
                    grdLoggingSummary.SetValue(posRow, m_iGColCsvTrig,
                        loggingSettingDataArray[pos].StrCsvTriggerOutput);
                    grdLoggingSummary.SetValue(posRow, m_iGColSaveDir,
                        loggingSettingDataArray[pos].StrFileName);
                    grdLoggingSummary.SetValue(posRow, m_iGColSaveFile,
                        loggingSettingDataArray[pos].StrFileAdd);
                    grdLoggingSummary.SetValue(posRow, m_iGColSaveNum,
                        loggingSettingDataArray[pos].StrFileCount);
                    grdLoggingSummary.SetValue(posRow, m_iGColSaveChange,
                        loggingSettingDataArray[pos].StrFileSize);
                    grdLoggingSummary.SetValue(posRow, m_iGColForward,
                        loggingSettingDataArray[pos].StrBTransferEnable);

                    // The movement column shows the run text when
                    // LoggingIntervalData.BloggingIntervalStart is true, and the stop text
                    // otherwise.
                    if (loggingSettingDataArray[pos].LoggingIntervalData.BloggingIntervalStart)
                    {
                        grdLoggingSummary.SetValue(posRow, m_iGColMovement,
                           Resources.LoggingSummaryControlTxtRun);
                    }
                    else
                    {
                        grdLoggingSummary.SetValue(posRow, m_iGColMovement,
                            Resources.LoggingSummaryControlTxtStop);
                    }

                    // A negative capacity from GetSDCapacityValue leaves the total-size cell
                    // untouched. Because of this, the delete, paste and move paths clear that cell
                    // themselves before redrawing.
                    int size = DataManager.GetSDCapacityValue(pos);
                    if (size >= 0)
                    {
                        grdLoggingSummary.SetValue(posRow, m_iGColTotalSize, size);
                    }
                    else
                    {
                        //集計エラーの場合は、表示しない。
                    }
                }
            }
            // Columns are resized to the new content, then button and delete state are recomputed
            // from the current selection.
            grdLoggingSummary.AutoSizeCols();
            RedrawButtons();
        }

        /// <summary>
        /// ボタンの表示を再描画する
        /// </summary>
        private void RedrawButtons()
        {
            // Recomputes the Edit button and the _isDelete flag that the Delete key, menu and
            // context menu read.
            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dm.SettingData.LoggingSettingDataArray;
            int index = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;
             //編集ボタンと削除ボタンのEnabledを設定するためにグリッドの選択行を取得
            List<int> selectedRows = grdLoggingSummary.SelectedRows;

            // Edit is enabled only for exactly one selected row whose index falls inside the
            // array, so a selected header row (negative index) disables it.
            btnEdit.Enabled = (selectedRows.Count == 1
                && index >= 0 && index < loggingSettingDataArray.Length);

            // _isDelete starts true for any non-empty selection and turns false if any selected
            // row falls outside the array. For example, rows {1, 3} give index -1 for row 1, so
            // delete is disabled.
            _isDelete = selectedRows.Count > 0;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int curIndex = selectedRows[i] - grdLoggingSummary.Rows.Fixed;
                if (curIndex < 0 || curIndex >= loggingSettingDataArray.Length)
                {
                    _isDelete = false;
                }
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// グリッド選択変更時処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void grdLoggingSummary_SelChange(object sender, EventArgs e)
        {
            // After button state is updated, the parent tree selection is moved to the current
            // row's slot (row 2 maps to slot 0) and the toolbar is refreshed.
            RedrawButtons();
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelect(
                    grdLoggingSummary.Row - grdLoggingSummary.Rows.Fixed);

                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }
        #endregion

        #region グリッド左真下のコンテキストメニュー関連
        #region 左下コンテキストメニュー押下可否判定
        /// <summary>
        /// 「コピー」押下可否判定
        /// </summary>
        /// <returns>「コピー」押下可否判定</returns>
        /// <remarks>
        /// 名前の設定と、機能を追加するごとに選択条件を追加するのみです。
        /// </remarks>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy needs the grid to be the active control and at least one selected row. Empty
            // slots may be selected and are copied as null entries.
            bool isEnabled = false;
            if (this.ActiveControl == grdLoggingSummary)
            {
                List<int> indexRows = grdLoggingSummary.SelectedRows;
                isEnabled = indexRows.Count >= 1;
            }
            return isEnabled;
        }

        /// <summary>
        /// 「貼り付け」押下可否判定
        /// </summary>
        /// <returns>「貼り付け」押下可否判定</returns>
        /// <remarks>
        /// 名前の設定と、機能を追加するごとに選択条件を追加するのみです。
        /// </remarks>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Paste needs all of the following: the grid is active, at least one row is selected,
            // the shared CopyDataInfo exists, it was recorded under this control's Name and this
            // grid's Name (as CopySetting sets them), and it still holds data.
            if (this.ActiveControl != grdLoggingSummary)
            {
                return false;
            }
            List<int> indexRows = grdLoggingSummary.SelectedRows;
            if (indexRows.Count == 0)
            {
                return false;
            }

            CopyDataInfo info = AppManager.GetInstance().CopyDataInfo;
            if (info == null)
            {
                return false;
            }

            if (info.ClassName != this.Name)
            {
                return false;
            }
            if (info.GridName != grdLoggingSummary.Name)
            {
                return false;
            }

            if (info.CopyData == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 「切り取り」押下可否判定
        /// </summary>
        /// <returns>「切り取り」押下可否判定</returns>
        /// <remarks>
        /// 名前の設定と、機能を追加するごとに選択条件を追加するのみです。
        /// </remarks>
        public override bool IsMenuCutSettingEnabled()
        {
            // Cut is allowed under exactly the same conditions as copy.
            return IsMenuCopySettingEnabled();
        }

        /// <summary>
        /// 「コピー貼り付け」押下可否判定
        /// </summary>
        /// <returns>「コピー貼り付け」押下可否判定</returns>
        /// <remarks>
        /// 名前の設定と、機能を追加するごとに選択条件を追加するのみです。
        /// </remarks>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            // Copy-insert needs paste to be possible and the buffer to come from a copy rather
            // than a cut. _isCutSetting is set by MenuCopySetting and MenuCutSetting.
            if (!IsMenuPasteSettingEnabled() || _isCutSetting)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 「切り取り貼り付け」押下可否判定
        /// </summary>
        /// <returns>「切り取り貼り付け」押下可否判定</returns>
        /// <remarks>
        /// 名前の設定と、機能を追加するごとに選択条件を追加するのみです。
        /// </remarks>
        public override bool IsMenuCutInsertSettingEnabled()
        {
            // Cut-insert is the reverse of copy-insert: the buffer must come from a cut.
            if (!IsMenuPasteSettingEnabled() || !_isCutSetting)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 「削除」押下可否判定
        /// </summary>
        /// <returns>「削除」押下可否判定</returns>
        /// <remarks>
        /// 名前の設定と、機能を追加するごとに選択条件を追加するのみです。
        /// </remarks>
        public override bool IsMenuDeleteSettingEnabled()
        {
            // Combines the _isDelete flag computed in RedrawButtons with the grid being the active
            // control.
            return (_isDelete && this.ActiveControl == grdLoggingSummary);
        }
        #endregion

        #region 「コピー」押下時の処理
        /// <summary>
        /// 「コピー」押下時の処理
        /// </summary>
        public override void MenuCopySetting()
        {
            // The buffer is filled first; the flag then marks it as a copy, which makes
            // copy-insert available and cut-insert unavailable.
            if (!IsMenuCopySettingEnabled())
            {
                return;
            }
            CopySetting();
            _isCutSetting = false;
        }
        #endregion

        #region 「貼り付け」押下時の処理

        /// <summary>
        /// 「貼り付け」押下時の処理
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }
            //貼り付け前の一覧表にする全データを保存
            DataManager dm = DataManager.GetInstance();
            // The snapshot copies the array's element references before anything changes.
            // Assigning it back later restores the slots emptied by a cut as well as overwritten
            // slots.
            LoggingSettingData[] loggingSettingDataArray = dm.SettingData.LoggingSettingDataArray;
            LoggingSettingData[] oldSetting = new LoggingSettingData[loggingSettingDataArray.Length];
            Array.Copy(loggingSettingDataArray, oldSetting, loggingSettingDataArray.Length);

            //コピー状態を取得
            CopyDataInfo cpInfo = AppManager.GetInstance().CopyDataInfo;
            // The cast relies on CopySetting having stored a List<LoggingSettingData>.
            List<LoggingSettingData> copyData = (List<LoggingSettingData>)cpInfo.CopyData;

            List<int> rowIndex = grdLoggingSummary.SelectedRows;
            if (rowIndex.Count == 0)
            {
                return;
            }
            if (copyData.Count <= 0)
            {
                return ;
            }
            //選択行が連続しているか
            bool isContinuous = true;
            // The selection counts as continuous when each row follows the previous one by exactly
            // 1. For example, {3, 4, 5} is continuous and {3, 5} is not.
            for (int r = 1; r < rowIndex.Count; r++)
            {
                if (rowIndex[r] - rowIndex[r - 1] != 1)
                {
                    isContinuous = false;
                    break;
                }
            }
            //貼り付けのオーバーフローがあれば、エラー
            if (copyData.Count > 0)
            {
                // Only cut pastes and continuous pastes run downward from the top selected row, so
                // only they are checked for running past the end. For example, with 10 slots, top
                // row 9 (slot 7) and 4 items, the sum 11 exceeds 10 and an error naming the
                // maximum count is shown.
                if (_isCutSetting || isContinuous)
                {
                    int selectRowLast = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed
                        + copyData.Count;
                    if (selectRowLast > loggingSettingDataArray.Length)
                    {
                        CtrlError ce = new CtrlError(GuiIconIdType.ERROR, 0, 0,
                            string.Format(Resources.SummaryPasteOverError,
                                dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount().ToString()));
                        ce.ShowMessageBox();
                        return;
                    }
                }
            }

            //切り取りの場合初めに元の行は削除
            if (copyData.Count > 0)
            {
                // For a cut, the source slots (grid rows stored in RowList) are emptied before
                // pasting, so a target that overlaps a source receives the pasted data rather than
                // the old entry.
                if (_isCutSetting)
                {
                    for (int i = 0; i < cpInfo.RowList.Count; i++)
                    {
                        int index = cpInfo.RowList[i] - grdLoggingSummary.Rows.Fixed;
                        loggingSettingDataArray[index] = null;
                        grdLoggingSummary.SetValue(index + 2,
                            m_iGColTotalSize, null);
                    }
                }
            }
            //貼り付けずる前に全行に上書きの警告を表示
            List<int> pasteRowIndex = new List<int>();
            int firstIndex = grdLoggingSummary.Rows.Fixed;
            // Number of target slots. A cut pastes its item count. A continuous paste uses the
            // larger of item count and selection size: 2 items onto 5 selected rows fill 5 slots
            // as A, B, A, B, A through i % copyData.Count. A non-continuous selection gets one
            // item per selected row.
            int loopCount = _isCutSetting ? copyData.Count
                : (isContinuous ? Math.Max(copyData.Count, rowIndex.Count) : rowIndex.Count);
            for (int i = 0; i < loopCount; i++)
            {
                // Cut and continuous pastes target consecutive slots from the first selected row;
                // otherwise each selected row is a target on its own.
                int index = ((_isCutSetting || isContinuous) ? rowIndex[0] + i : rowIndex[i]) - firstIndex;
                // Only the first occupied target inside the array triggers the overwrite question;
                // targets past the end are ignored.
                if ((index < loggingSettingDataArray.Length) && (loggingSettingDataArray[index] != null))
                {
                    CtrlError ce = new CtrlError(GuiIconIdType.WARNING, 0, 0,
                        Resources.SummaryPasteOverWriteMsg);
                    // Any answer other than No breaks out of the loop and goes on to paste. No
                    // hands the pre-paste snapshot back to SettingData and returns.
                    DialogResult rs = ce.ShowMessageBox(this, MessageBoxButtons.YesNo);
                    if (rs != DialogResult.No)
                    {
                        break;
                    }
                    dm.SettingData.LoggingSettingDataArray = oldSetting;
                    return;
                }
            }
            //貼り付け
            for (int i = 0; i < loopCount; i++)
            {
                // The grid row of each target is recorded so the pasted rows can be reselected
                // afterwards.
                pasteRowIndex.Add((_isCutSetting || isContinuous) ? rowIndex[0] + i : rowIndex[i]);

                int index = pasteRowIndex[i] - firstIndex;
                // A target past the array end is skipped, while its row number stays in
                // pasteRowIndex.
                if (index < loggingSettingDataArray.Length)
                {
                    if (copyData[i % copyData.Count] == null)
                    {
                        loggingSettingDataArray[index] = null;
                    }
                    else
                    {
                        // The slot is emptied before the name helpers run, so its previous setting
                        // is not in the array while they are called. The pasted object is a clone,
                        // so pasting the same buffer twice gives separate objects.
                        loggingSettingDataArray[index] = null;
                        LoggingSettingData logSettingData
                            = (LoggingSettingData)copyData[i % copyData.Count].Clone();
                        //ファイル名だけを修正する。
                        string oldBase = logSettingData.LoggingSaveData.StrFileName;
                        logSettingData.LoggingSaveData.StrFileName
                            = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, oldBase, logSettingData);
                        string oldName = logSettingData.StrLoggingName;
                        logSettingData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, oldName);

                        loggingSettingDataArray[index] = logSettingData;
                    }
                    // The array, already changed in place, is assigned back to SettingData after
                    // each written slot.
                    dm.SettingData.LoggingSettingDataArray = loggingSettingDataArray;
                }
            }
            //貼り付けた行を再選択する
            grdLoggingSummary.SelectedRows = pasteRowIndex;
            

            //振り替え処理を実施した後で様式の設定数をチェックしてエラーがある場合は処理をキャンセルして以前の設定の状態に戻す
            if (!CheckConsistency())
            {
                //以前の設定の状態に戻す
                dm.SettingData.LoggingSettingDataArray = oldSetting;
                // On a failed count check, the snapshot is already back in place. The copy buffer
                // and the cut flag are left as they were, and no redraw happens.
                return;
            }

            //要素を空にする
            for (int i = 0; i < copyData.Count; i++)
            {
                // cindex is a grid row, like the entries of RowList. If any of the copyData.Count
                // rows starting at the top selected row was a source row, the buffer's data is
                // dropped. For example, copying rows {3, 4} and pasting at top row 4 hits 4, which
                // disables further pastes.
                int cindex = i + grdLoggingSummary.SelectedTopRow;
                if (cpInfo.RowList.Contains(cindex))
                {
                    cpInfo.CopyData = null;
                }
            }
            // A cut buffer is always emptied after its paste, so cut data can be pasted once only.
            if (_isCutSetting)
            {
                //切り取り貼り付けの場合は、切り取り元の情報を空にする
                cpInfo.CopyData = null;
            }

            // The flag is reset whichever branch ran above.
            _isCutSetting = false;

            //再描画実施
            RedrawGrid();
            // Marks the form changed after the grid rebuild, then refreshes the buttons, the tree,
            // the status bar and the toolbar.
            _isChanged = true;
            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion

        #region 「切り取り」押下時の処理

        /// <summary>
        /// 「切り取り」押下時の処理
        /// </summary>
        public override void MenuCutSetting()
        {
            // Cut fills the same buffer as copy and only sets the flag. The source rows stay in
            // place until a paste or cut-insert removes them.
            if (!IsMenuCutSettingEnabled())
            {
                return;
            }
            CopySetting();
            _isCutSetting = true;
        }
        #endregion

        #region 「コピー貼り付け」押下時の処理

        /// <summary>
        /// 「コピー貼り付け」押下時の処理
        /// </summary>
        private void CopyInsertSetting()
        {
            // Inserts the copied items at the top selected row and shifts that row and everything
            // below it down by the item count.
            if (!IsMenuCopyInsertSettingEnabled())
            {
                return;
            }

            //コピー状態を取得
            CopyDataInfo cpInfo = AppManager.GetInstance().CopyDataInfo;
            List<LoggingSettingData> copyData = (List<LoggingSettingData>)cpInfo.CopyData;
            if (copyData.Count == 0)
            {
                return;
            }
            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dm.SettingData.LoggingSettingDataArray;

            // Insert position: array index of the top selected row.
            int index = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;
            //貼り付けのオーバーフローがあれば、エラー
            //挿入した後にはみ出す行に設定がある場合はオーバーフロー

            int blankCount = 0;
            bool isOver = false;
            // Overflow happens when the items themselves would pass the end, or when any of the
            // last n slots (which get pushed out) holds a setting. For example, with 10 slots,
            // index 3 and 2 items: 3 + 2 = 5 fits, but a setting in slot 8 or 9 still gives an
            // error.
            if(index + copyData.Count > loggingSettingDataArray.Length)
            {
                isOver = true;
            }
            else
            {
                // The shift distance equals the number of inserted items.
                blankCount = copyData.Count;
            for (int i = loggingSettingDataArray.Length - blankCount; i < loggingSettingDataArray.Length; i++)
                {
                    //はみ出す行にデータがある場合
                    if(loggingSettingDataArray[i] != null)
                    {
                        isOver = true;
                        break;
                    }
                }
            }
            if (isOver)
            {
                CtrlError ce = new CtrlError(GuiIconIdType.ERROR, 0, 0,
                    string.Format(Resources.SummaryInsertOverError,
                        dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount().ToString()));
                ce.ShowMessageBox();
                return;
            }



            //切り取りの場合初めに元の行は削除
            if (copyData.Count > 0)
            {
                if (_isCutSetting)
                {
                    for (int i = 0; i < cpInfo.RowList.Count; i++)
                    {
                        int cindex = cpInfo.RowList[i] - grdLoggingSummary.Rows.Fixed;
                        loggingSettingDataArray[cindex] = null;
                        grdLoggingSummary.SetValue(index + 2,
                            m_iGColTotalSize, null);
                    }
                }
            }

            //選択行以降の設定を挿入する行数分だけ後ろへずらす
            if (blankCount > 0)
            {
                // Slots from index to the end are collected and emptied. They are then written
                // back, cloned, starting at index + blankCount. For example, with index 3, shift 2
                // and 10 slots, slots 3 to 9 are collected and list items 0 to 4 land in slots 5
                // to 9; the last two items came from slots 8 and 9, which the overflow check
                // proved empty.
                List<LoggingSettingData> loggingSettingList = new List<LoggingSettingData>();
                for (int i = index; i < loggingSettingDataArray.Length; i++)
                {
                    loggingSettingList.Add(loggingSettingDataArray[i]);
                    loggingSettingDataArray[i] = null;
                    //現在のすべてのデータを空に
                    grdLoggingSummary.SetValue(index + 2,
                        m_iGColTotalSize, null);
                }
                int startIndex = 0;
                for (int i = index + blankCount; i < loggingSettingDataArray.Length; i++)
                {
                    // A collected null stays null in its new slot; only real settings are cloned.
                    if (loggingSettingList[startIndex] == null)
                    {
                        loggingSettingDataArray[i] = null;
                    }
                    else
                    {
                        LoggingSettingData logSettingData
                            = (LoggingSettingData)loggingSettingList[startIndex].Clone();
                        loggingSettingDataArray[i] = logSettingData;
                    }
                    startIndex++;
                }
            }

            //貼り付け
            for (int i = 0; i < copyData.Count; i++)
            {
                // Items are written to index through index + n - 1. A null item leaves its slot
                // empty, as the shift left it. Names get the same deduplication as in a normal
                // paste.
                if (copyData[i] != null)
                {
                    LoggingSettingData logSettingData
                        = (LoggingSettingData)copyData[i].Clone();
                    //ファイル名だけを修正する。
                    string oldBase = logSettingData.LoggingSaveData.StrFileName;
                    logSettingData.LoggingSaveData.StrFileName
                        = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, oldBase, logSettingData);
                    string oldSetting = logSettingData.StrLoggingName;
                    logSettingData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, oldSetting);

                    loggingSettingDataArray[index + i] = logSettingData;
                }
            }

            if (copyData.Count > 0)
            {
                if (_isCutSetting)
                {
                    //切り取りの場合は、切り取り元の情報を空にする
                    AppManager.GetInstance().CopyDataInfo = null;
                }
            }
            // The shared buffer is kept after a copy-insert, so the same items can be inserted
            // again.
            AppManager.GetInstance().RedrawToolBar();

            //再描画実施
            RedrawGrid();
            _isChanged = true;

            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion

        #region 「切り取り貼り付け」押下時の処理

        /// <summary>
        /// 「切り取り貼り付け」押下時の処理
        /// </summary>
        private void CutInsertSetting()
        {
            // Moves the cut rows to just before the top selected row. Only the slot range that
            // covers both the sources and the destination is rewritten.
            if (!IsMenuCutInsertSettingEnabled())
            {
                return;
            }
            int blankCount = 0; //貼り付けた時に生じる空行
            // min starts at the maximum setting count and max at 0, so the first cut row sets
            // both.
            int min = DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            int max = 0;
            CopyDataInfo cpInfo = AppManager.GetInstance().CopyDataInfo;
            List<LoggingSettingData> copyData = (List<LoggingSettingData>)cpInfo.CopyData;
            if (copyData.Count == 0)
            {
                return;
            }
            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dm.SettingData.LoggingSettingDataArray;
            //切り取りされた行を調べて、入れ替えの範囲を求める

            int index = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;
            // blankCount counts the cut rows above the insert point, which will disappear from
            // above it. min and max track the span of the cut rows.
            for (int i = 0; i < cpInfo.RowList.Count; i++)
            {
                int cutIndex = cpInfo.RowList[i] - grdLoggingSummary.Rows.Fixed;
                if (cutIndex < index)
                {
                    blankCount++;
                }
                if (cutIndex < min)
                {
                    min = cutIndex;
                }
                if (cutIndex > max)
                {
                    max = cutIndex;
                }
            }
            // Start of the destination after those rows are removed, clamped at slot 0, which
            // widens the range downward if needed.
            int nowMin = index - blankCount;
            if (nowMin < 0)
            {
                nowMin = 0;
            }
            if (nowMin < min)
            {
                min = nowMin;
            }
            // Last destination slot (start + n - 1), which widens the range upward if needed.
            nowMin = index - blankCount + (copyData.Count - 1);
            if (nowMin > max)
            {
                max = nowMin;
            }
            // The range [min, max] is rebuilt in order. At i == index the cut items are added as
            // clones, and each non-cut slot adds its own entry. For example, with cut slots {5, 6}
            // and insert at 2, the range is 2..6 and the result is c5, c6, a2, a3, a4.
            List<LoggingSettingData> newrow = new List<LoggingSettingData>();
            for (int i = min; i <= max; i++)
            {
                bool notCheck = false;
                for (int n = 0; n < cpInfo.RowList.Count; n++)
                {
                    int ind = cpInfo.RowList[n] - grdLoggingSummary.Rows.Fixed;
                    if (ind == i)
                    {
                        notCheck = true;
                        break;
                    }
                }
                if (i == index)
                {
                    for (int ii = 0; ii < copyData.Count; ii++)
                    {
                        LoggingSettingData logSettingData = null;
                        if (copyData[ii] != null)
                        {
                            logSettingData = (LoggingSettingData)copyData[ii].Clone();
                        }
                        newrow.Add(logSettingData);
                    }
                }
                if (!notCheck)
                {
                    newrow.Add(loggingSettingDataArray[i]);
                }
            }
            // If index lies beyond max, the loop never reached it and the cut items go at the end.
            // For example, with cut {0, 1} and insert at 5, the range is 0..4 and the result is
            // a2, a3, a4, c0, c1.
            if (newrow.Count < max - min + 1)
            {
                for (int ii = 0; ii < copyData.Count; ii++)
                {
                    LoggingSettingData logSettingData = null;
                    if (copyData[ii] != null)
                    {
                        logSettingData = (LoggingSettingData)copyData[ii].Clone();
                    }
                    newrow.Add(logSettingData);
                }
            }
            int jj = 0;
            
            // Each range slot gets its rebuilt entry as a new clone. Empty slots are also blanked
            // in the total-size column at row i + 2.
            for (int i = min; i <= max; i++)
            {
                if (newrow[jj] == null)
                {
                    loggingSettingDataArray[i] = null;
                    grdLoggingSummary.SetValue(i + 2,
                        m_iGColTotalSize, null);
                }
                else
                {
                    LoggingSettingData logSettingData = (LoggingSettingData)newrow[jj].Clone();
                    loggingSettingDataArray[i] = logSettingData;
                }
                jj++;
            }
            // The cut buffer is always discarded after a cut-insert.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            //再描画実施
            RedrawGrid();
            _isChanged = true;

            RedrawButtons();
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion

        #region 「削除」押下時の処理

        /// <summary>
        /// 「削除」押下時の処理
        /// </summary>
        public override void MenuDeleteSetting()
        {
            // btnDelete_Click ignores its sender and event arguments, so passing null reuses the
            // full confirm-and-delete path.
            if(_isDelete)
            {
                btnDelete_Click(null, null);
            }
        }
        //グリッド領域外から削除を行うためにそのまま呼び出せるよう
        public void MenuDeleteItem(int settingIndex)
        {
            // Empties the given slot directly, with no confirmation or count check. settingIndex
            // must be within the array. Unlike btnDelete_Click, it leaves the shared copy buffer
            // as it is.
            LoggingSettingData[] loggingSettingDataArray = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
            loggingSettingDataArray[settingIndex] = null;
            _isChanged = true;

            RedrawGrid();
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(FormType.LoggingSummary));
            }
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion
        #endregion

        #region 初期一覧表選択行処理
        /// <summary>
        /// 初期状態で一覧画面に表示する選択ロギング設定インデックスを設定します
        /// </summary>
        public int InitSettingIndex
        {
            set
            {
                // The stored index is applied on the next EnterForm (an index of 4 selects row 6).
                // Row is set to -1 so the grid has no current row until then.
                _initSettingIndex = value;
                grdLoggingSummary.Row = -1;
            }
        }

        /// <summary>
        /// ロギング設定グリッドのダブルクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void grdLoggingSummary_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the row header is ignored, which is decided from the mouse Y
            // position.
            if (e is MouseEventArgs && grdLoggingSummary.IsRowHeader(((MouseEventArgs)e).Y))
            {
                return;
            }
            //編集ボタンを押したときと同じ動作に切り替え
            if (btnEdit.Visible && btnEdit.Enabled)
            {
                // Acts exactly like the Edit button, so the single-row rule from RedrawButtons
                // applies here too.
                btnEdit_Click(sender, e);
            }
        }
        #endregion
      
        #region キープレス
        /// <summary>
        /// 変数名一覧グリッドのキー押下
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void grdLoggingSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key goes through the same confirmed delete as the button, but only when
            // RedrawButtons left _isDelete true.
            if (e.KeyCode == Keys.Delete && _isDelete)
            {
                btnDelete_Click(sender, e);
            }
        }
        #endregion

        #region 左下コンテキストメニュー関連
        #region 左下コンテキストメニュー表示
        /// <summary>
        /// 左下コンテキストメニュー表示処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The grid gets focus first because every enable check below requires ActiveControl to
            // be the grid.
            this.grdLoggingSummary.Focus();
            contextMenuCutSetting.Enabled = IsMenuCutSettingEnabled();
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            contextMenuCopyInsertSetting.Enabled = IsMenuCopyInsertSettingEnabled();
            contextMenuCutInsertSetting.Enabled = IsMenuCutInsertSettingEnabled();
            contextMenuDelete.Enabled = IsMenuDeleteSettingEnabled();

            contextMenuUpSetting.Enabled = IsMenuUpSettingEnabled();
            contextMenuDownSetting.Enabled = IsMenuDownSettingEnabled();
        }
        #endregion
        #region 左下コンテキストメニュー動作
        #region 「コピー」
        /// <summary>
        /// The toolbar is redrawn so its paste state reflects the new buffer.
        /// </summary>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopySettingEnabled())
            {
                MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }
        #endregion
        #region 「貼り付け」
        /// <summary>
        /// MenuPasteSetting refreshes the toolbar itself.
        /// </summary>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                MenuPasteSetting();
            }
        }
        #endregion
        #region 削除
        /// <summary>
        /// Uses the same _isDelete gate as the Delete key.
        /// </summary>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            //左下コンテキストメニュー上で「削除」押下
            if (_isDelete)
            {
                btnDelete_Click(sender, e);
            }
        }
        #endregion
        #region 「切り取り」
        /// <summary>
        /// The toolbar is redrawn so paste and cut-insert become available.
        /// </summary>
        private void contextMenuCutSetting_Click(object sender, EventArgs e)
        {
            //左下コンテキストメニュー上で「切り取り」押下
            if (IsMenuCutSettingEnabled())
            {
                MenuCutSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }
        #endregion
        #region 「コピー貼り付け」
        /// <summary>
        /// Runs only while the buffer comes from a copy.
        /// </summary>
        private void contextMenuCopyInsertSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopyInsertSettingEnabled())
            {
                CopyInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }
        #endregion
        #region コピー
        /// <summary>
        /// ロギング設定一覧コピー
        /// </summary>
        private void CopySetting()
        {
            // The control and grid Names recorded here are what IsMenuPasteSettingEnabled compares
            // against.
            CopyDataInfo cpInfo = new CopyDataInfo();
            cpInfo.ClassName = this.Name;
            cpInfo.GridName = grdLoggingSummary.Name;
            List<LoggingSettingData> list = new List<LoggingSettingData>();

            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] loggingSettingDataArray = dm.SettingData.LoggingSettingDataArray;
            
            List<int> rows = grdLoggingSummary.SelectedRows;
            for (int i = 0; i < rows.Count; i++)
            {
                // Each selected row contributes the array's own object, or null for an empty slot.
                // Cloning happens only when pasting or inserting.
                int index = rows[i] - grdLoggingSummary.Rows.Fixed;
                list.Add(loggingSettingDataArray[index]);
            }

            cpInfo.CopyData = list;
            // RowList keeps grid row numbers (slot + 2), not array indexes. The cut, insert and
            // overlap logic subtract Rows.Fixed or compare against grid rows to match.
            cpInfo.RowList = rows;
        
            AppManager.GetInstance().CopyDataInfo = cpInfo;
            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion
        #region 「切り取り貼り付け」
        private void contextMenuCutInsertSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCutInsertSettingEnabled())
            {
                CutInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }
        #endregion
        #region 「上げる」押下可否判定
        /// <summary>
        /// 「上げる」押下可否判定
        /// </summary>
        /// <returns>「上げる」押下可否判定</returns>
        /// <remarks>
        /// 名前の設定と、機能を追加するごとに選択条件を追加するのみです。
        /// </remarks>
        public override bool IsMenuUpSettingEnabled()
        {
            // Enabled only when the grid is active, at least one row is selected and no selected
            // row is slot 0. The loop stops at the first slot 0 with a result of false.
            bool isEnabled = false;
            if (this.ActiveControl == grdLoggingSummary)
            {
                List<int> indexRows = grdLoggingSummary.SelectedRows;
                if (indexRows.Count > 0)
                {
                    for (int i = 0; i < indexRows.Count; i++)
                    {
                        int index = indexRows[i] - grdLoggingSummary.Rows.Fixed;
                        if (index == 0)
                        {
                            isEnabled = false;
                            break;
                        }
                        else
                        {
                            isEnabled = true;
                        }
                    }
                }
            }
            return isEnabled;
        }
        #endregion

        #region 「下げる」押下可否判定
        /// <summary>
        /// 「下げる」押下可否判定
        /// </summary>
        /// <returns>「下げる」押下可否判定</returns>
        /// <remarks>
        /// 名前の設定と、機能を追加するごとに選択条件を追加するのみです。
        /// </remarks>
        public override bool IsMenuDownSettingEnabled()
        {
            // Enabled only when the grid is active, at least one row is selected and no selected
            // row is the last slot.
            bool isEnabled = false;
            if (this.ActiveControl == grdLoggingSummary)
            {
                DataManager dm = DataManager.GetInstance();
                LoggingSettingData[] loggingSettingDataArray = dm.SettingData.LoggingSettingDataArray;
                List<int> indexRows = grdLoggingSummary.SelectedRows;
                if (indexRows.Count > 0)
                {
                    for (int i = 0; i < indexRows.Count; i++)
                        {
                            int index = indexRows[i] - grdLoggingSummary.Rows.Fixed;
                            if (index == (loggingSettingDataArray.Length - 1))
                            {
                                isEnabled = false;
                                break;
                            }
                            else
                            {
                                isEnabled = true;
                            }
                        }
                }
            }
            return isEnabled;
        }
        #endregion
        #region 「上げる」押下処理
        /// <summary>
        /// 「上げる」押下処理
        /// </summary>
        private void contextMenuUpSetting_Click(object sender, EventArgs e)
        {
            List<int> indexRows = grdLoggingSummary.SelectedRows;
            if (indexRows.Count <= 0)
            {
                return;
            }
            
            // Rows are swapped upward from the first selected to the last, so a block such as
            // slots 1 and 2 moves intact. Slot 1 swaps with 0 first, then slot 2 with 1.
            for (int i = 0; i < indexRows.Count; i++)
            {
                int index = indexRows[i] - grdLoggingSummary.Rows.Fixed;
                DataManager dm = DataManager.GetInstance();
                LoggingSettingData[] settingList = dm.SettingData.LoggingSettingDataArray;
                AppUtil.Swap<LoggingSettingData>(ref settingList[index], ref settingList[index - 1]);
                // The total-size cell of the old row is blanked because RedrawGrid does not
                // overwrite that column when the count fails.
                grdLoggingSummary.SetValue(index + 2, m_iGColTotalSize, null);

                // Each selected grid row is moved up one so the moved settings can be selected
                // again.
                indexRows[i]--;
            }
            //切り取り貼り付けはない
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            _isChanged = true;
            grdLoggingSummary.SelectedRows = indexRows;
            RedrawButtons();
            
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }
        #endregion

        #region 「下げる」押下処理
        /// <summary>
        /// 「下げる」押下処理
        /// </summary>
        private void contextMenuDownSetting_Click(object sender, EventArgs e)
        {
            List<int> indexRows = grdLoggingSummary.SelectedRows;
            if (indexRows.Count <= 0)
            {
                return;
            }

            // Rows are swapped downward from the last selected to the first, so a block such as
            // slots 1 and 2 moves intact. Slot 2 swaps with 3 first, then slot 1 with 2.
            for (int i = indexRows.Count -1; i >= 0; i--)
            {
                int index = indexRows[i] - grdLoggingSummary.Rows.Fixed;
                DataManager dm = DataManager.GetInstance();
                LoggingSettingData[] settingList = dm.SettingData.LoggingSettingDataArray;
                AppUtil.Swap<LoggingSettingData>(ref settingList[index], ref settingList[index + 1]);
                grdLoggingSummary.SetValue(index + 2, m_iGColTotalSize, null);

                // Each selected grid row is moved down one so the moved settings can be selected
                // again.
                indexRows[i]++;
            }
            //切り取り貼り付けはない。

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            _isChanged = true;
            grdLoggingSummary.SelectedRows = indexRows;
            RedrawButtons();

            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }
        #endregion
        #endregion

        #region 左下コンテキストメニュー以外のメニュー動作時実行
        #region メニュータブの「上げる」押下時の処理
        /// <summary>
        /// 「上げる」押下時の処理
        /// </summary>
        public override void MenuMoveUp()
        {
            // The menu-tab action reuses the context-menu handler after base processing.
            base.MenuMoveUp();
            // Arguments are null because the handler reads only the grid selection.
            contextMenuUpSetting_Click(null, null);
        }
        #endregion
        #region メニュータブの「下げる」押下時の処理
        /// <summary>
        /// 「下げる」押下時の処理
        /// </summary>
        public override void MenuMoveDown()
        {
            base.MenuMoveDown();
            contextMenuDownSetting_Click(null, null);
        }
        #endregion
        #region メニュータブの「コピー貼り付け」押下時の処理

        public override void MenuCopyInsertSetting()
        {
           // Goes through the context handler, which checks IsMenuCopyInsertSettingEnabled before
           // inserting.
           base.MenuCopyInsertSetting();
           contextMenuCopyInsertSetting_Click(null, null);
        }

        #endregion
        #region メニュータブの「切り取り貼り付け」押下時の処理

        public override void MenuCutInsertSetting()
        {
            // Goes through the context handler, which checks IsMenuCutInsertSettingEnabled before
            // moving the rows.
            base.MenuCutInsertSetting();
            contextMenuCutInsertSetting_Click(null, null);
        }


        #endregion
        #endregion 
        #endregion

        #region コントロール位置調整
        /// <summary>
        /// コントロール位置調整
        /// </summary>
        public override void SetControlPos()
        {
            // 表示幅計算
            Size pane2Size = ((BaseForm)this.ParentForm).GetSplitPane2Size();
            // Only the widths and the control height are recalculated; the grid height keeps its
            // designer value.
            Size thisSize = this.Size;
            Size grdSize = grdLoggingSummary.Size;
            
            #region グリッドの大きさ調整
            //横幅

            //スクロールなし　操作幅に大きさを合わせる
            if (788 < pane2Size.Width)
            {
                // A pane wider than 788 stretches the control to pane - 10 and the grid to pane -
                // 48. For example, a 1000-wide pane gives 990 and 952; narrower panes fall back to
                // 780 and 740.
                thisSize.Width = pane2Size.Width - 10;
                grdSize.Width = pane2Size.Width - 48;

            }
            //本来グリッド描画が可能な値に戻す
            else
            {
                thisSize.Width = 780;
                grdSize.Width = 740;
            }
            //縦幅
            Point p = btnEdit.Location;
            // The control fills pane height - 10 when the Edit button's bottom edge plus 10 fits
            // in the pane. Otherwise it grows to exactly that bottom edge plus 10 (button at Y 300
            // with height 23 gives 333).
            if ((p.Y + btnEdit.Size.Height + 10) < pane2Size.Height)
            {
                thisSize.Height = pane2Size.Height - 10;
            }
            else
            {
                thisSize.Height = btnEdit.Location.Y + btnEdit.Size.Height + 10;
            }

            this.Size = thisSize;
            grdLoggingSummary.Size = grdSize;
            #endregion
        }
        #endregion

        #region フォーカスイベント
        /// <summary>
        /// ロギングサマリのグリッドGotFocus時
        /// </summary>
        private void grdLoggingSummary_Enter(object sender, EventArgs e)
        {
            // Entering the grid syncs the tree selection and toolbar the same way a selection
            // change does.
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelect(
                    grdLoggingSummary.Row - grdLoggingSummary.Rows.Fixed);

                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// ロギングサマリのグリッドフォーカスLeave時
        /// </summary>
        private void grdLoggingSummary_Leave(object sender, EventArgs e)
        {
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
            // When BLeaveGrid was set false, focus moves to this control and the flag is restored
            // to true.
            if (!m_bLeaveGrid)
            {
                //画面ではグリッドにFoucusがあるように見えるが
                //本当は親にあるように調整
                this.Focus();
                m_bLeaveGrid = true;
            }
        
        }

        /// <summary>
        /// 編集ボタンのEnter時
        /// </summary>
        private void btnEdit_Enter(object sender, EventArgs e)
        {
            // Keeps the selection highlighted while the Edit button has focus, so the row it will
            // edit stays visible.
            grdLoggingSummary.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
        }

        /// <summary>
        /// 編集ボタンのLeave時
        /// </summary>
        private void btnEdit_Leave(object sender, EventArgs e)
        {
            // Returns the grid to highlighting only while it has focus.
            grdLoggingSummary.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
        }
        #endregion

        #region 一覧への追加
        /// <summary>
        /// 一覧に項目を追加可能か判定する
        /// </summary>
        /// <returns>追加可能であれば真</returns>
        public override bool IsMenuAddItemEnabled()
        {
            // Adding to the list is always allowed from this screen.
            return true;
        }
        #endregion

        #region 選択ロギング設定インデックス取得
        /// <summary>
        /// 選択行のうち最初の設定済みロギング設定のインデックスを取得する
        /// </summary>
        /// <returns>ロギング設定インデックス（見つからない場合は-1）</returns>
        public int GetSelectLoggingSettingDataIndex()
        {
            // Scans the selected rows in the order SelectedRows returns them and stops at the
            // first slot holding a setting. It returns -1 for an empty selection or when only
            // empty slots are selected.
            int index = -1;
            DataManager dm = DataManager.GetInstance();
            List<int> selectedRows = grdLoggingSummary.SelectedRows;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int curIndex = selectedRows[i] - grdLoggingSummary.Rows.Fixed;

                LoggingSettingData ld = dm.SettingData.LoggingSettingDataArray[curIndex];
                if (ld != null)
                {
                    index = curIndex; //見つかれば抜ける

                    break;
                }
            }
            return index;
        }
        #endregion

         /// <summary>
        /// グリッドの選択行数値一覧を取得する
        /// </summary>
        /// <returns>グリッドの選択行数値一覧</returns>
        public  List<int> GetGridSelectRowIndexs()
        {
            DataManager dm = DataManager.GetInstance();
            List<int> selectedRows = grdLoggingSummary.SelectedRows;

            // Collects the array indexes of selected rows that hold a setting; selected empty
            // slots are left out.
            List<int> rets = new List<int>(0);
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int index = selectedRows[i] - grdLoggingSummary.Rows.Fixed;

                LoggingSettingData ld = dm.SettingData.LoggingSettingDataArray[index];
                if (ld != null)
                {
                    rets.Add(index);
                }
            }
            return rets;
        }



        /// <summary>
        /// 「コピー」が押下可能かを判断する
        /// </summary>
        /// <returns>コピー」が押下可能であれば真</returns>
        public override bool IsMenuCopyItemEnabled()
        {
            // Item copy is always disabled here; this screen copies whole settings through the
            // setting copy path instead.
            return false;
        }

       

         #region グリッド初期位置の表示
        /// <summary>
        /// 指定行からグリッドの選択行を行う
        /// </summary>
        /// <param name="index">0開始の選択行</param>
        /// <param name="bFocus">フォーカスを設定する</param>
        public override void SelectGridRow(int index, bool bFocus)
        {
            // Row is cleared first so the following assignment starts from no current row, even
            // when index targets the row already current.
            grdLoggingSummary.Row = -1;
            //0開始の行番号から固定行を加算して、グリッドの行を取得
            grdLoggingSummary.Row = index + grdLoggingSummary.Rows.Fixed;
            // index 0 selects grid row 2. Focus is given to the grid only when requested.
            if (bFocus)
            {
                grdLoggingSummary.Focus();
            }
        }
         #endregion


        /// <summary>
        /// クリーンアップ
        /// </summary>
        /// <param name="disposing">マネージド オブジェクトを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, never during finalization, and
            // base disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// コード エディタで変更しないでください
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSummaryControl_RCPU));
            this.grdLoggingSummary = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCutSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuCopyInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCutInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuUpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDownSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblLoggingSetting = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingSummary)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdLoggingSummary
            // 
            resources.ApplyResources(this.grdLoggingSummary, "grdLoggingSummary");
            this.grdLoggingSummary.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdLoggingSummary.AllowEditing = false;
            this.grdLoggingSummary.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdLoggingSummary.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdLoggingSummary.BackColor = System.Drawing.Color.AliceBlue;
            this.grdLoggingSummary.ContextMenuStrip = this.contextMenuStrip;
            this.grdLoggingSummary.ExtendLastCol = true;
            this.grdLoggingSummary.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdLoggingSummary.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdLoggingSummary.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.grdLoggingSummary.Name = "grdLoggingSummary";
            this.grdLoggingSummary.Rows.Count = 12;
            this.grdLoggingSummary.Rows.DefaultSize = 16;
            this.grdLoggingSummary.Rows.Fixed = 2;
            this.grdLoggingSummary.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdLoggingSummary.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.grdLoggingSummary.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingSummary.SelectedRows")));
            this.grdLoggingSummary.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdLoggingSummary.ShowCellLabels = true;
            this.grdLoggingSummary.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Columns;
            this.grdLoggingSummary.StyleInfo = resources.GetString("grdLoggingSummary.StyleInfo");
            this.grdLoggingSummary.SelChange += new System.EventHandler(this.grdLoggingSummary_SelChange);
            this.grdLoggingSummary.DoubleClick += new System.EventHandler(this.grdLoggingSummary_DoubleClick);
            this.grdLoggingSummary.Enter += new System.EventHandler(this.grdLoggingSummary_Enter);
            this.grdLoggingSummary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLoggingSummary_KeyDown);
            this.grdLoggingSummary.Leave += new System.EventHandler(this.grdLoggingSummary_Leave);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCutSetting,
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuCopyInsertSetting,
            this.contextMenuCutInsertSetting,
            this.contextMenuDelete,
            this.toolStripSeparator1,
            this.contextMenuUpSetting,
            this.contextMenuDownSetting});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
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
            // contextMenuCutInsertSetting
            // 
            resources.ApplyResources(this.contextMenuCutInsertSetting, "contextMenuCutInsertSetting");
            this.contextMenuCutInsertSetting.Name = "contextMenuCutInsertSetting";
            this.contextMenuCutInsertSetting.Click += new System.EventHandler(this.contextMenuCutInsertSetting_Click);
            // 
            // contextMenuDelete
            // 
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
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
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Enter += new System.EventHandler(this.btnEdit_Enter);
            this.btnEdit.Leave += new System.EventHandler(this.btnEdit_Leave);
            // 
            // lblLoggingSetting
            // 
            resources.ApplyResources(this.lblLoggingSetting, "lblLoggingSetting");
            this.lblLoggingSetting.Name = "lblLoggingSetting";
            // 
            // LoggingSummaryControl_RCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLoggingSetting);
            this.Controls.Add(this.grdLoggingSummary);
            this.Controls.Add(this.btnEdit);
            this.Name = "LoggingSummaryControl_RCPU";
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingSummary)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
