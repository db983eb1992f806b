/*
 * Shows the shared array of logging settings as a grid and edits it in place. Each slot of
 * DataManager's LoggingSettingDataArray is one grid row, placed after the two fixed header rows,
 * so slot index = grid row − Rows.Fixed. Every edit changes that array directly: move up or down,
 * copy, cut, paste, insert and delete. After an edit, RedrawGrid rewrites every row's text and
 * then calls RedrawButtons, which recomputes the button states and the _isDelete flag that the
 * menu checks read. Copy data travels on the clipboard as a CopyDataInfo. It holds cloned
 * settings, their source grid rows and the project's series, and paste accepts it only when this
 * control and grid match. The real-time monitor button turns the selected setting into a settings
 * object. It serializes that object to XML, gzips it into a randomly named file and starts an
 * external viewer with that file on its command line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;

using C1.Win.C1FlexGrid;

using GalleRex.Elvivia.LCPULUTL.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU
{
    /// <summary>
    /// ロギング一覧画面を定義します。
    /// </summary>
    public class LoggingSummaryControl_M2GCPU : FormControl
    {
        #region WriteResult Enum
        /// <summary>
        /// ファイル書き込み時の診断結果を表す列挙体です。<br />
        ///- No_Error : エラーなし<br />
        ///- Unknown_Error : 不明なエラー<br />
        ///- DiskFull_Error : ディスクがいっぱい<br />
        ///- FilePath_Error ：ファイルパス異常<br />
        /// </summary>
        public enum WriteResult : int
        {
            /// <summary>
            /// エラーなし
            /// </summary>
            No_Error = 0,
            /// <summary>
            /// 不明なエラー
            /// </summary>
            Unknown_Error = 1,
            /// <summary>
            /// ディスクがいっぱい
            /// </summary>
            DiskFull_Error = 2,
            /// <summary>
            /// ファイルパス異常
            /// </summary>
            FilePath_Error = 3
        }
#endregion

        #region 列索引定義
        /// <summary>
        /// 番号
        /// </summary>
        public const int m_iGColNo = 0;
        
        /// <summary>
        /// ロギング名
        /// </summary>
        public const int m_iGColLogName = 1;

        /// <summary>
        /// ロギング設定
        /// </summary>
        public const int m_iGColLogKind = 2;

        /// <summary>
        /// ファイル種類
        /// </summary>
        public const int m_iGColFileType = 3;

        /// <summary>
        /// メモリ
        /// </summary>
        public const int m_iGColMemory = 4;

        /// <summary>
        /// 対象プログラム
        /// </summary>
        public const int m_iGColTargetProgram = 5;

        /// <summary>
        /// 取得間隔
        /// </summary>
        public const int m_iGColInterval = 6;
	
        /// <summary>
        /// トリガ
        /// </summary>
        public const int m_iGColTrig = 7;

        /// <summary>
        /// トリガより以前の記録
        /// </summary>
        public const int m_iGColBeRec = 8;

        /// <summary>
        /// トリガより以後の記録
        /// </summary>
        public const int m_iGColAfRec = 9;
        
        /// <summary>
        /// CSV出力（CSV日付の付加）
        /// </summary>
        public const int m_iGColCsvDate = 10;

        /// <summary>
        /// CSV出力（トリガ発生箇所の記入）
        /// </summary>
        public const int m_iGColCsvTrig = 11;

        /// <summary>
        /// 保存先（ファイル名）
        /// </summary>
        public const int m_iGColSaveDir = 12;

        /// <summary>
        /// 保存先（ファイル追加位置）
        /// </summary>
        public const int m_iGColSaveFile = 13;
		
        /// <summary>
        /// 保存先（個数）
        /// </summary>
        public const int m_iGColSaveNum = 14;

        /// <summary>
        /// 保存先（サイズ変更）
        /// </summary>
        public const int m_iGColSaveChange = 15;

        /// <summary>
        /// 移行時の記録
        /// </summary>
        public const int m_iGColMovementStart = 16;

        /// <summary>
        /// 停止時の記録
        /// </summary>
        public const int m_iGColMovementStop = 17;

        /// <summary>
        /// 全体サイズ
        /// </summary>
        public const int m_iGColTotalSize = 18;
        #endregion

        #region コントロール イベント

        #region SelChange
        /// <summary>
        /// Keeps the buttons and the parent form's tree in step with the grid. The tree index is
        /// the grid row minus the fixed rows, so the first data row selects tree item 0.
        /// </summary>
        private void grdLoggingSummary_SelChange(object sender, EventArgs e)
        {
            RedrawButtons();
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelect(grdLoggingSummary.Row - grdLoggingSummary.Rows.Fixed);
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }
        #endregion

        #region DoubleClick
        /// <summary>
        /// Treats a double-click on a data row like pressing the edit button, so it goes through
        /// the same slot-count check and form switch. A click whose Y position falls in the header
        /// rows is ignored.
        /// </summary>
        private void grdLoggingSummary_DoubleClick(object sender, EventArgs e)
        {
            // 選択行がロギング設定一覧行の場合
            if (e is MouseEventArgs)
            {
                if (grdLoggingSummary.IsRowHeader(((MouseEventArgs)e).Y))
                {
                    return;
                }
            }

            // 詳細ボタンが表示中かつ有効
            if (btnEdit.Visible && btnEdit.Enabled)
            {
                btnEdit_Click(sender, e);
            }
        }
        #endregion

        #region KeyDown
        /// <summary>
        /// The Delete key only acts when _isDelete is set. RedrawButtons sets it only when at least
        /// one row is selected and every selected row maps to a slot inside the array.
        /// </summary>
        private void grdLoggingSummary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (_isDelete)
                {
                    btnDelete_Click(sender, e);
                }
            }
        }
        #endregion

        #region Opening
        /// <summary>
        /// Focuses the grid first. Every enablement check below requires ActiveControl to be the
        /// grid, so opening the menu while focus is elsewhere would otherwise disable every item.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            grdLoggingSummary.Focus();

            contextMenuCutSetting.Enabled = IsMenuCutSettingEnabled();
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            contextMenuCopyInsertSetting.Enabled = IsMenuCopyInsertSettingEnabled();
            contextMenuDelete.Enabled = IsMenuDeleteSettingEnabled();
            contextMenuUpSetting.Enabled = IsMenuUpSettingEnabled();
            contextMenuDownSetting.Enabled = IsMenuDownSettingEnabled();
        }
        #endregion
        
        #region Click
        /// <summary>
        /// Repeats the enablement test because the item's state was fixed when the menu opened, and
        /// the clipboard or selection may have changed since.
        /// </summary>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopySettingEnabled())
            {
                MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// Paste re-reads the clipboard through IsMenuPasteSettingEnabled, so stale clipboard
        /// contents are rejected at click time.
        /// </summary>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                MenuPasteSetting();
            }
        }

        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            if (_isDelete)
            {
                btnDelete_Click(sender, e);
            }
        }

        /// <summary>
        /// Cut copies the selection to the clipboard and then empties the source slots without
        /// asking for confirmation (see MenuCutSetting).
        /// </summary>
        private void contextMenuCutSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCutSettingEnabled())
            {
                MenuCutSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// Inserts the clipboard settings at the top selected slot and shifts the later slots down,
        /// rather than overwriting them.
        /// </summary>
        private void contextMenuCopyInsertSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCopyInsertSettingEnabled())
            {
                CopyInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        private void contextMenuCutInsertSetting_Click(object sender, EventArgs e)
        {
            if (IsMenuCutInsertSettingEnabled())
            {
                CutInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// Swaps each selected setting with the slot above it, working from the top selection
        /// downward so that a block moves as one. Example: grid rows 4 and 5 (slots 2 and 3): slot
        /// 2 swaps with 1, then slot 3 swaps with 2, so the block ends at slots 1–2. The handler
        /// relies on IsMenuUpSettingEnabled having excluded slot 0 from the selection.
        /// </summary>
        private void contextMenuUpSetting_Click(object sender, EventArgs e)
        {
            List<int> rowIndexs = grdLoggingSummary.SelectedRows;
            if (rowIndexs.Count == 0)
            {
                return;
            }
            //選択行数文繰返しをする
            for (int j = 0; j < rowIndexs.Count; j++)
            {
                int iIndex = rowIndexs[j] - grdLoggingSummary.Rows.Fixed;
                // The total-size cell is cleared before the redraw because RedrawGrid leaves that
                // cell untouched when the capacity lookup returns a negative value. Adding 2 turns
                // a slot index into a grid row, matching the two fixed rows.
                LoggingSettingData[] settings = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
                //選択行を１行上に移動する
                AppUtil.Swap<LoggingSettingData>(ref settings[iIndex], ref settings[iIndex-1]);
                //全体サイズの設定値はクリアする
                grdLoggingSummary.SetValue(iIndex + 2, m_iGColTotalSize, null);

                //移動した先の行位置を更新する
                rowIndexs[j] = rowIndexs[j] - 1;
            }
            // Drops the app-wide copy info, whose RowList holds grid rows from before the move and
            // no longer points at the same settings.
            AppManager.GetInstance().CopyDataInfo = null;

            AppManager.GetInstance().RedrawToolBar();
            RedrawGrid();

            _isChanged = true;

            //選択していた行を選択する
            grdLoggingSummary.SelectedRows = rowIndexs;
            // Runs after SelectedRows is set to the shifted positions, so the enabled buttons
            // reflect the rows that stay selected.
            RedrawButtons();

            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// Mirror of the upward move. It walks the selection from the bottom up so that a block
        /// shifts without one element overwriting another. Example: slots 2 and 3: slot 3 swaps
        /// with 4, then slot 2 swaps with 3. It relies on IsMenuDownSettingEnabled having excluded
        /// the last slot.
        /// </summary>
        private void contextMenuDownSetting_Click(object sender, EventArgs e)
        {
            List<int> rowIndexs = grdLoggingSummary.SelectedRows;
            if (rowIndexs.Count == 0)
            {
                return;
            }
            //選択行数文繰返しをする
            for (int j = rowIndexs.Count - 1; j >= 0 ; j--)
            {
                int iIndex = rowIndexs[j] - grdLoggingSummary.Rows.Fixed;
                LoggingSettingData[] settings = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
                //選択行を１行下に移動する
                AppUtil.Swap<LoggingSettingData>(ref settings[iIndex], ref settings[iIndex + 1]);
                //全体サイズの設定値はクリアする
                grdLoggingSummary.SetValue(iIndex + 2, m_iGColTotalSize, null);

                //移動した先の行位置を更新する
                rowIndexs[j] = rowIndexs[j] + 1;
            }
            // Same reason as the upward move: the stored RowList positions are stale after a
            // reorder.
            AppManager.GetInstance().CopyDataInfo = null;

            AppManager.GetInstance().RedrawToolBar();
            RedrawGrid();

            _isChanged = true;

            //選択していた行を選択する
            grdLoggingSummary.SelectedRows = rowIndexs;
            RedrawButtons();

            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        #endregion

        /// <summary>
        /// Keeps the selected row highlighted while the edit button has focus, so the user can
        /// still see which row the button will open.
        /// </summary>
        private void btnEdit_Enter(object sender, EventArgs e)
        {
            grdLoggingSummary.HighLight = HighLightEnum.Always;
        }

        private void btnEdit_Leave(object sender, EventArgs e)
        {
            grdLoggingSummary.HighLight = HighLightEnum.WithFocus;
        }

        #region Enter / Leave
        /// <summary>
        /// Re-syncs the tree selection and the toolbar whenever the grid gains focus, since menu
        /// enablement depends on the grid being the active control.
        /// </summary>
        private void grdLoggingSummary_Enter(object sender, EventArgs e)
        {
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelect(grdLoggingSummary.Row - grdLoggingSummary.Rows.Fixed);
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// Refreshes the toolbar when focus leaves the grid, because the grid-only menu checks now
        /// return false.
        /// </summary>
        private void grdLoggingSummary_Leave(object sender, EventArgs e)
        {
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }

            if (!m_bLeaveGrid)
            {
                this.Focus();
                m_bLeaveGrid = true;
            }
        }
        #endregion

        #endregion

        #region プロパティー フィールド

        /// <summary>
        /// Written only by RedrawButtons. It gates the Delete key, the context-menu delete,
        /// MenuDeleteSetting and IsMenuDeleteSettingEnabled.
        /// </summary>
        bool _isDelete;

        /// <summary>
        /// Chooses between the cut and copy branches of paste and insert. MenuCopySetting and
        /// MenuPasteSetting reset it to false.
        /// </summary>
        bool _isCutSetting;

        /// <summary>
        /// Slot index to select when the form is entered; -1 selects the first data row. It is set
        /// through InitSettingIndex.
        /// </summary>
        int _initSettingIndex = -1;

        bool m_bLeaveGrid = true;

        #endregion

        #region 公開メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingSummaryControl_M2GCPU()
            : base()
        {
            // Builds the two-row header. Single columns merge rows 0–1 vertically. The grouped
            // columns (trigger, CSV, save destination, recording) get one merged band in row 0 and
            // their own labels in row 1.
            InitializeComponent();
            grdLoggingSummary.ItemName = Resources.LoggingSummaryControlGrdLoggingSummaryItemName;

            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColNo, 1, m_iGColNo));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColLogName, 1, m_iGColLogName));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColLogKind, 1, m_iGColLogKind));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColFileType, 1, m_iGColFileType));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColMemory, 1, m_iGColMemory));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColTargetProgram, 1, m_iGColTargetProgram));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColInterval, 1, m_iGColInterval));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColTrig, 1, m_iGColTrig));

            // トリガ枠
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColBeRec, 0, m_iGColAfRec));
            grdLoggingSummary[1, m_iGColBeRec] = Resources.LoggingSummaryGridBeforeTriggerText;
            grdLoggingSummary[1, m_iGColAfRec] = Resources.LoggingSummaryGridAfterTirggerText;

            // CSV出力枠
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColCsvDate, 0, m_iGColCsvTrig));
            grdLoggingSummary[1, m_iGColCsvDate] = Resources.LoggingSummaryGridCsvDateOutputText;
            grdLoggingSummary[1, m_iGColCsvTrig] = Resources.LoggingSummaryGridCsvTriggerOutputText;

            // 保存先枠
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColSaveDir, 0, m_iGColSaveChange));
            grdLoggingSummary[1, m_iGColSaveDir] = Resources.LoggingSummaryGridFileNameText;
            grdLoggingSummary[1, m_iGColSaveFile] = Resources.LoggingSummaryGridFileAddText;
            grdLoggingSummary[1, m_iGColSaveNum] = Resources.LoggingSummaryGridFileCountText;
            grdLoggingSummary[1, m_iGColSaveChange] = Resources.LoggingSummaryGridFileSizeText;

            // 記録枠
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColMovementStart, 0, m_iGColMovementStop));
            grdLoggingSummary[1, m_iGColMovementStart] = Resources.LoggingSummaryGridMovementStartText;
            grdLoggingSummary[1, m_iGColMovementStop] = Resources.LoggingSummaryGridMovementStopText;

            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColTotalSize, 1, m_iGColTotalSize));

            // Alternates two styles over grid rows 2–11. These are the ten rows that follow the
            // two fixed rows of the twelve created in InitializeComponent.
            grdLoggingSummary.Rows[2].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[3].Style = grdLoggingSummary.Styles["ColumnColor2"];
            grdLoggingSummary.Rows[4].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[5].Style = grdLoggingSummary.Styles["ColumnColor2"];
            grdLoggingSummary.Rows[6].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[7].Style = grdLoggingSummary.Styles["ColumnColor2"];
            grdLoggingSummary.Rows[8].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[9].Style = grdLoggingSummary.Styles["ColumnColor2"];
            grdLoggingSummary.Rows[10].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[11].Style = grdLoggingSummary.Styles["ColumnColor2"];



            // Starts the view at the left edge and top row, since the grid only has a horizontal
            // scroll bar.
            grdLoggingSummary.ScrollPosition = new Point(0, 0);
        }
#endregion

        #region （Override:FormControl）

        /// <summary>
        /// フォームを開くときの処理を行います。
        /// </summary>
        /// <remarks>ユーザーヘルプ作成対象外</remarks>
        public override void EnterForm()
        {
            // Runs base setup, opens a change session on the shared DataManager (LeaveForm later
            // calls Commit), fills the grid and then places the selection.
            base.EnterForm();

            DataManager.GetInstance().StartChange();

            // 画面を再描画する
            RedrawGrid();

            // With no requested slot the first data row is selected; otherwise the requested slot
            // is offset by the fixed rows. Example: _initSettingIndex 3 selects grid row 5.
            if (_initSettingIndex == -1)
            {
                grdLoggingSummary.Row = grdLoggingSummary.Rows.Fixed;
            }
            else
            {
                grdLoggingSummary.Row = _initSettingIndex + grdLoggingSummary.Rows.Fixed;
            }

            SetControlPos();
            // Reset after the initial fill so that drawing the grid does not count as an edit.
            _isChanged = false;
        }

        /// <summary>
        /// フォームを閉じるときの処理を行います。
        /// </summary>
        /// <param name="isCanceled">閉じるのが取り消された場合はtrue。</param>
        /// <remarks>ユーザーヘルプ作成対象外</remarks>
        public override void LeaveForm(ref bool isCanceled)
        {
            // An AppException from Commit is shown to the user and sets isCanceled, which keeps
            // the form open. Exceptions of any other type propagate to the caller.
            base.LeaveForm(ref isCanceled);

            //ロギング設定数と関連機能の設定が矛盾していないかのチェック
            try
            {
                // キャンセル不能なので、Commitを呼び出しExceptionが発生する場合メッセージを表示して処理終了
                DataManager.GetInstance().Commit();
            }
            catch (AppException e)
            {
                e.ShowMessageBox();
                isCanceled = true;
            }
 
        }

        /// <summary>
        /// コントロールの位置とサイズを調整します。
        /// </summary>
        public override void SetControlPos()
        {
            // Casts ParentForm to BaseForm without a check, so it may only be called while the
            // control is hosted in a BaseForm.
            Size paneSize = ((BaseForm)this.ParentForm).GetSplitPane2Size();
            Size controlSize = this.Size;
            Size gridSize = grdLoggingSummary.Size;

            // Above 788 px, the control fills the pane minus 10 and the grid minus 48; otherwise
            // they stay at a minimum of 780 and 740. Example: pane 1000 gives control 990 and grid
            // 952; pane 700 gives 780 and 740, so the pane has to scroll.
            if (788 < paneSize.Width)
            {
                controlSize.Width = paneSize.Width - 10;
                gridSize.Width = paneSize.Width - 48;
            }
            else
            {
                controlSize.Width = 780;
                gridSize.Width = 740;
            }

            // The height fills the pane minus 10 unless that would cut off the edit button. In
            // that case the control grows to the button's bottom edge plus 10.
            if ((btnEdit.Location.Y + btnEdit.Size.Height + 10) < paneSize.Height)
            {
                controlSize.Height = paneSize.Height - 10;
            }
            else
            {
                controlSize.Height = btnEdit.Location.Y + btnEdit.Size.Height + 10;
            }

            this.Size = controlSize;
            grdLoggingSummary.Size = gridSize;
        }
        #endregion

        #region プライベート メソッド

        /// <summary>
        /// ロギング数のチェックを行います。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            // Used by MenuPasteSetting after the array has changed. False means the message was
            // already shown and the caller must restore its backup.
            AppCheckResult settingCountResult = DataManager.CheckSettingCount();
            if (settingCountResult.IsError)
            {
                settingCountResult.ShowMessageBox();
                return false;
            }

            return true;
        }
        #endregion

        #region 編集イベントハンドラ
        /// <summary>
        /// Opens the detail form for the top selected slot. Clearing the copy info first means no
        /// paste can target positions that the detail form may change.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // 共通処理
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            int rowIndex = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;

            // 設定未作成で登録可能数をオーバーした場合はエラー
            DataManager dm = DataManager.GetInstance();
            // An empty slot would become a new setting, so the global add-count limit is checked
            // first. If the limit is reached, the error is shown and no form opens.
            if (dm.SettingData.LoggingSettingDataArray[rowIndex] == null)
            {
                int settingCount = 0;
                AppCheckResult checkResult = DataManager.CheckAddSettingCount(SettingType.Logging, out settingCount);
                if (checkResult.IsError)
                {
                    checkResult.ShowMessageBox();
                    return;
                }
            }

            // The cursor is restored in finally, so it comes back even if ChangeForm throws.
            Cursor Backup_cursor = Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool isCanceled = false;
                // An empty slot opens the setting form with only the slot index. An existing
                // setting is opened with an extra argument of 0.
                if (dm.SettingData.LoggingSettingDataArray[rowIndex] == null)
                {
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, rowIndex), ref isCanceled);
                }
                else
                {
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, rowIndex, 0), ref isCanceled);
                }

            }
            finally
            {
                this.Cursor = Backup_cursor;
            }

        }
        /// <summary>
        /// The user-facing delete path always confirms; MenuCutSetting calls DeleteSetting(false)
        /// to skip the prompts.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSetting(true);
        }
        #endregion

        #region 画面描画メソッド

        /// <summary>
        /// 項目の表示を行います。
        /// </summary>
        private void RedrawGrid()
        {
            // Rewrites every slot's row in the grid from the shared array. Rows for empty slots
            // are blanked so that text left from a moved or deleted setting does not remain.
            LoggingSettingData[] settings = DataManager.GetInstance().SettingData.LoggingSettingDataArray;

            for (int i = 0; i < settings.Length; i++)
            {
                int row = i + grdLoggingSummary.Rows.Fixed;

                // ロギング設定未作成
                if (settings[i] == null)
                {
                    // Numbers are 1-based: slot 0 shows SettingDataNoFormat applied to 1. Every
                    // other column of an empty slot is set to an empty string.
                    string strNo = string.Format(Resources.SettingDataNoFormat, i+1);
                    grdLoggingSummary.SetValue(row, m_iGColNo, strNo);
                    for (int j = 1; j < grdLoggingSummary.Cols.Count; j++)
                    {
                        grdLoggingSummary.SetValue(row, j, "");
                    }
                    continue;
                }

                // 番号
                string strNo2 = string.Format(Resources.SettingDataNoFormat, i+1);
                grdLoggingSummary.SetValue(row, m_iGColNo, strNo2);

                // ロギング名
                grdLoggingSummary.SetValue(row, m_iGColLogName, settings[i].StrLoggingName);

                // ロギング設定
                grdLoggingSummary.SetValue(row, m_iGColLogKind, settings[i].StrLoggingType);

                // ファイル種類
                grdLoggingSummary.SetValue(row, m_iGColFileType, settings[i].StrLoggingFileType);

                // 取得間隔
                grdLoggingSummary.SetValue(row, m_iGColInterval, settings[i].StrLoggingIntervalType);

                // メモリ
                grdLoggingSummary.SetValue(row, m_iGColMemory, settings[i].StrMemoryType);

                // 対象プログラム
                grdLoggingSummary.SetValue(row, m_iGColTargetProgram, settings[i].StrTargetProgram);

                // トリガ
                grdLoggingSummary.SetValue(row, m_iGColTrig, settings[i].StrLoggingTriggerType);

                // トリガより以前の記録
                grdLoggingSummary.SetValue(row, m_iGColBeRec, settings[i].StrBeforeTrigger);

                // トリガより以後の記録
                grdLoggingSummary.SetValue(row, m_iGColAfRec, settings[i].StrAfterTirgger);

                // CSV出力
                grdLoggingSummary.SetValue(row, m_iGColCsvDate, settings[i].StrCsvDateOutput);
                grdLoggingSummary.SetValue(row, m_iGColCsvTrig, settings[i].StrCsvTriggerOutput);

                // 保存先（ファイル名）
                grdLoggingSummary.SetValue(row, m_iGColSaveDir, settings[i].StrFileName);

                // 保存先（ファイル追加位置）
                grdLoggingSummary.SetValue(row, m_iGColSaveFile, settings[i].StrFileAdd);

                // 保存先（個数）
                grdLoggingSummary.SetValue(row, m_iGColSaveNum, settings[i].StrFileCount);

                // 保存先（サイズ・個数変更）
                grdLoggingSummary.SetValue(row, m_iGColSaveChange, settings[i].StrFileSize);

                // 移行時の記録
                switch (settings[i].LoggingIntervalData.LoggingMovementStart)
                {
                    // Any MovementStart value other than STOP or RUN, including STARTINIT, shows
                    // the start-initialisation text.
                    case Data.Common.LoggingMovementStart.STOP:        // 停止
                        grdLoggingSummary.SetValue(row, m_iGColMovementStart,
                            Resources.LoggingSummaryControlTxtStop);
                        break;

                    case Data.Common.LoggingMovementStart.RUN:         // ロギング開始
                        grdLoggingSummary.SetValue(row, m_iGColMovementStart,
                            Resources.LoggingSummaryControlTxtRunMigration);
                        break;

                    case Data.Common.LoggingMovementStart.STARTINIT:   // 開始前初期化実行
                    default:
                        grdLoggingSummary.SetValue(row, m_iGColMovementStart,
                            Resources.LoggingSummaryControlTxtStartInitComplete);
                        break;
                }

                // 停止時の記録
                switch (settings[i].LoggingIntervalData.LoggingMovementStop)
                {
                    // Any MovementStop value other than USER, including MIGRATION, shows the
                    // migration text.
                    case Data.Common.LoggingMovementStop.MIGRATION:  // ロギング移行時
                    default:
                        grdLoggingSummary.SetValue(row, m_iGColMovementStop,
                            Resources.LoggingSummaryControlTxtStopStatusMigration);
                        break;

                    case Data.Common.LoggingMovementStop.USER:       // ユーザ命令で停止
                        grdLoggingSummary.SetValue(row, m_iGColMovementStop,
                            Resources.LoggingSummaryControlTxtStopUser);
                        break;
                }

                // 全体サイズ
                if (settings[i].StrFileCount == "-")
                {
                    // A file count of "-" carries "-" into the total size. Otherwise the capacity
                    // lookup is written only when it is 0 or more, and a negative result leaves
                    // the cell as it was.
                    grdLoggingSummary.SetValue(row, m_iGColTotalSize, "-");
                }
                else
                {
                    int value = DataManager.GetSDCapacityValue(i);
                    if (value >= 0)
                    {
                        grdLoggingSummary.SetValue(row, m_iGColTotalSize, value);
                    }
                }
            }
            // Column widths are recomputed only after all values are written, so the widths fit
            // the new contents.
            grdLoggingSummary.AutoSizeCols();

            RedrawButtons();
        }

        /// <summary>
        /// ボタンの表示を更新します。
        /// </summary>
        private void RedrawButtons()
        {
            // Recomputes button enablement from the selection. rowIndex is the top selected row as
            // a slot index.
            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] settings = dm.SettingData.LoggingSettingDataArray;

            int rowIndex = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;

            List<int> rowIndexs = grdLoggingSummary.SelectedRows;

            // 詳細ボタン
            btnEdit.Enabled = (rowIndexs.Count == 1)
                && ((rowIndex >= 0) && (rowIndex < settings.Length));

            // リアルタイムモニタボタン
            btnRealTimeMonitor.Enabled = (rowIndexs.Count == 1)
                && ((rowIndex >= 0) && (rowIndex < settings.Length))
                && (settings[rowIndex] != null);


            // 削除の有効判定
            _isDelete = (rowIndexs.Count > 0);
            // One selected row outside the array is enough to disable delete for the whole
            // selection.
            for (int i = 0; i < rowIndexs.Count; i++)
            {
                int rowIndex2 = rowIndexs[i] - grdLoggingSummary.Rows.Fixed;
                if ((rowIndex2 < 0) || (rowIndex2 >= settings.Length))
                {
                    _isDelete = false;
                }
            }
        }

        #endregion

        #region メニュー
        /// <summary>
        /// Copy needs grid focus and at least one selected row. Empty slots may be copied and
        /// travel as null entries.
        /// </summary>
        public override bool IsMenuCopySettingEnabled()
        {
            bool bEnable = false;

            if (this.ActiveControl == grdLoggingSummary)
            {
                bEnable = (grdLoggingSummary.SelectedRows.Count >= 1);
            }

            return bEnable;
        }

        /// <summary>
        /// Paste is accepted only for clipboard data made by a control and grid with the same
        /// names, with non-null copy data and with the same series as the open project. The checks
        /// run in order and the first failure returns false.
        /// </summary>
        public override bool IsMenuPasteSettingEnabled()
        {
            if (this.ActiveControl != grdLoggingSummary)
            {
                return false;
            }

            if (grdLoggingSummary.SelectedRows.Count == 0)
            {
                return false;
            }

            // The clipboard is read on every call, including each time the context menu opens.
            CopyDataInfo info = this.GetCopyDataInfoFromClipboardData();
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

            if (DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData != info.PLCSeries)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cut has the same preconditions as copy, because it starts with CopySetting.
        /// </summary>
        public override bool IsMenuCutSettingEnabled()
        {
            return this.IsMenuCopySettingEnabled();
        }

        /// <summary>
        /// Copy-insert needs paste to be valid and a copy (not a cut) to be pending; cut-insert
        /// below is the reverse.
        /// </summary>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            if (!this.IsMenuPasteSettingEnabled() || _isCutSetting)
            {
                return false;
            }

            return true;
        }

        public override bool IsMenuCutInsertSettingEnabled()
        {
            if (!this.IsMenuPasteSettingEnabled() || !_isCutSetting)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Delete needs the range-checked _isDelete flag and grid focus.
        /// </summary>
        public override bool IsMenuDeleteSettingEnabled()
        {
            return (_isDelete
                && (this.ActiveControl == grdLoggingSummary));
        }

        /// <summary>
        /// Disabled as soon as any selected row is slot 0, because the move handler swaps with the
        /// slot before it.
        /// </summary>
        public override bool IsMenuUpSettingEnabled()
        {
            bool bEnable = false;

            if (this.ActiveControl == grdLoggingSummary)
            {
                List<int> rowIndexs = grdLoggingSummary.SelectedRows;
                if (rowIndexs.Count > 0)
                {
                    bEnable = true;
                    // 先頭行が選択されている場合は上に移動できない
                    for (int i = 0; i < rowIndexs.Count; i++)
                    {
                        if ((rowIndexs[i] - grdLoggingSummary.Rows.Fixed) == 0)
                        {
                            bEnable = false;
                            break;
                        }
                    }
                }
            }

            return bEnable;
        }

        /// <summary>
        /// Disabled as soon as any selected row is the last slot (settings.Length − 1), because the
        /// move handler swaps with the slot after it.
        /// </summary>
        public override bool IsMenuDownSettingEnabled()
        {
            bool bEnable = false;

            if (this.ActiveControl == grdLoggingSummary)
            {
                LoggingSettingData[] settings = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
                List<int> rowIndexs = grdLoggingSummary.SelectedRows;
                if (rowIndexs.Count > 0)
                {
                    bEnable = true;
                    // 最終行が選択されている場合は下に移動できない
                    for (int i = 0; i < rowIndexs.Count; i++)
                    {
                        if ((rowIndexs[i] - grdLoggingSummary.Rows.Fixed) == (settings.Length - 1))
                        {
                            bEnable = false;
                            break;
                        }
                    }
                }
            }

            return bEnable;
        }

        /// <summary>
        /// The toolbar and menu entry points run the base behaviour and then reuse the context-menu
        /// handlers, which ignore sender and e, so passing null is fine.
        /// </summary>
        public override void MenuMoveUp()
        {
            base.MenuMoveUp();
            contextMenuUpSetting_Click(null, null);
        }

        public override void MenuMoveDown()
        {
            base.MenuMoveDown();
            contextMenuDownSetting_Click(null, null);
        }

        public override void MenuCopyInsertSetting()
        {
            base.MenuCopyInsertSetting();
            contextMenuCopyInsertSetting_Click(null, null);
        }

        public override void MenuCutInsertSetting()
        {
            base.MenuCutInsertSetting();
            contextMenuCutInsertSetting_Click(null, null);
        }

        /// <summary>
        /// A copy clears _isCutSetting, so a later paste or insert takes the copy branch.
        /// </summary>
        public override void MenuCopySetting()
        {
            if (!this.IsMenuCopySettingEnabled())
            {
                return;
            }

            CopySetting();

            _isCutSetting = false;
        }

        /// <summary>
        /// Writes the clipboard settings over the selected slots. A shallow backup of the array is
        /// taken first. Every exit after a partial change assigns the backup back to DataManager,
        /// which restores the original setting references.
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!this.IsMenuPasteSettingEnabled())
            {
                return;
            }

            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] settings = dm.SettingData.LoggingSettingDataArray;
            // Only the array of references is copied. Pasted slots receive new clones, so the
            // settings held by the backup are not altered by the paste.
            LoggingSettingData[] backup = new LoggingSettingData[settings.Length];
            Array.Copy(settings, backup, settings.Length);

            CopyDataInfo info = this.GetCopyDataInfoFromClipboardData();
            if (info == null)
            {
                return;
            }

            List<LoggingSettingData> copyDatas = (List<LoggingSettingData>)info.CopyData;
            List<int> rowIndexs = grdLoggingSummary.SelectedRows;

            // 選択行がない場合
            if (rowIndexs.Count == 0)
            {
                return;
            }
            // 貼り付けデータが存在しない場合
            if (copyDatas.Count <= 0)
            {
                return;
            }

            // Serial means the selected rows are consecutive. Example: rows [3,4,5] are serial,
            // rows [3,5] are not. The check assumes SelectedRows lists rows in ascending order.
            bool IsSerialRow = true;
            for (int j = 1; j < rowIndexs.Count; j++)
            {
                if ((rowIndexs[j] - rowIndexs[j - 1]) != 1)
                {
                    IsSerialRow = false;
                    break;
                }
            }

            // For a cut or a serial selection, the paste starts at the top selected slot and needs
            // copyDatas.Count slots. Example: 10 slots, top slot 8, three copies: 8 + 3 = 11 > 10,
            // so the error is shown.
            if ((copyDatas.Count > 0) && (_isCutSetting || IsSerialRow) && ((grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed + copyDatas.Count) > settings.Length))
            {
                new CtrlError(GuiIconIdType.Error,0,0, String.Format(Resources.SummaryPasteOverError, dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount().ToString())).ShowMessageBox();
                return;
            }

            // 切り取りの場合、切り取り元のロギング設定を削除する
            if ((copyDatas.Count > 0) && _isCutSetting)
            {
                // On a cut, the source slots are emptied before writing, so a cut source that
                // overlaps the target is replaced rather than duplicated.
                for (int j = 0; j < info.RowList.Count; j++)
                {
                    int rowIndex = info.RowList[j] - grdLoggingSummary.Rows.Fixed;
                    settings[rowIndex] = null;

                    // 全体サイズを空白にする
                    grdLoggingSummary.SetValue((rowIndex + 2), m_iGColTotalSize, null);
                }
            }

            List<int> pasteList = new List<int>();
            // 切り取り後のロギング設定に上書きする
            int gridFixed = grdLoggingSummary.Rows.Fixed;

            // 切り取りの場合 または 単一行/複数行の選択の場合
            int roopCount = _isCutSetting ? copyDatas.Count : IsSerialRow ?
                    Math.Max(copyDatas.Count, rowIndexs.Count) : rowIndexs.Count;

            // Asks once, at the first non-empty target, whether to overwrite. No restores the
            // backup and stops; Yes leaves the loop so the question is not repeated.
            for (int j = 0; j < roopCount; j++)
            {
                int rowIndex = _isCutSetting || IsSerialRow ? rowIndexs[0] + j : rowIndexs[j];
                int rowIndexCheck = rowIndex - gridFixed;
                if (rowIndexCheck < settings.Length)
                {
                    if (settings[rowIndexCheck] != null)
                    {
                        if ((new CtrlError(GuiIconIdType.Question, 0, 0, Resources.SummaryPasteOverWriteMsg).ShowMessageBox(this, MessageBoxButtons.YesNo)) == DialogResult.No)
                        {
                            dm.SettingData.LoggingSettingDataArray = backup;
                            return;
                        }
                        break;
                    }
                }
            }

            // Targets beyond the array are skipped, which is possible when a serial selection
            // extends past the last slot.
            for (int j = 0; j < roopCount; j++)
            {
                pasteList.Add(_isCutSetting || IsSerialRow ? rowIndexs[0] + j : rowIndexs[j]);
                int rowIndex = pasteList[j] - gridFixed;
                if (rowIndex < settings.Length)
                {
                    // A null entry (a copied empty slot) empties the target.
                    if (copyDatas[j % copyDatas.Count] == null)
                    {
                        settings[rowIndex] = null;
                    }
                    else
                    {
                        // The target is emptied before the unique file and logging names are
                        // chosen, so the overwritten setting is no longer in the array during that
                        // step. The clone leaves the clipboard list reusable for later pastes.
                        settings[rowIndex] = null;
                        LoggingSettingData copyData = (LoggingSettingData)copyDatas[j % copyDatas.Count].Clone();

                        // ファイル名重複チェック
                        string oldFileName = copyData.LoggingSaveData.StrFileName;
                        copyData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, oldFileName, copyData);

                        // ロギング名重複チェック
                        string oldLoggingName = copyData.StrLoggingName;
                        copyData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, oldLoggingName);
                        // CopySetting stores FTP passwords encrypted with the login user name, so
                        // they are decrypted here before the clone goes into the array.
                        if (copyData.LoggingForwardSetting != null)
                        {
                            // 暗号化を解除した状態でパスワードを設定する
                            copyData.LoggingForwardSetting.FtpSetting.StrLoginPassword = dm.DecryptString(copyData.LoggingForwardSetting.FtpSetting.StrLoginPassword, copyData.LoggingForwardSetting.FtpSetting.StrLoginUserName);
                        }

                        // 貼り付け先のロギングを設定する
                        settings[rowIndex] = copyData;
                    }

                    dm.SettingData.LoggingSettingDataArray = settings;
                }
            }

            #region ロギング設定数と関連機能の設定が矛盾していないかのチェック

            // The pasted rows are selected before the consistency check. If the check fails, the
            // original array is restored.
            grdLoggingSummary.SelectedRows = pasteList;
            if (!this.CheckConsistency())
            {
                dm.SettingData.LoggingSettingDataArray = backup;
                return;
            }

            // 切り取り・貼り付けの場合
            for (int i = 0; i < copyDatas.Count; i++)
            {
                int rowIndex = i + grdLoggingSummary.SelectedTopRow;
                if (info.RowList.Contains(rowIndex))
                {
                    info.CopyData = null;
                }
            }

            // 切り取りの場合
            if (_isCutSetting)
            {
                info.CopyData = null;
            }

            #endregion

            // After a paste the state returns to copy mode.
            _isCutSetting = false;

            // The grid is redrawn before the buttons, tree, status bar and toolbar, which all read
            // from the updated array.
            RedrawGrid();

            _isChanged = true;

            RedrawButtons();

            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// A cut is a copy to the clipboard followed by a delete without prompts. If the selection
        /// holds only empty slots, the delete step does nothing.
        /// </summary>
        public override void MenuCutSetting()
        {
            if (!this.IsMenuCutSettingEnabled())
            {
                return;
            }

            this.CopySetting();
            this.DeleteSetting(false);
        }

        /// <summary>
        /// Puts the selected slots on the clipboard. Each non-empty slot is cloned; each empty slot
        /// adds a null entry, so entry positions match RowList.
        /// </summary>
        private void CopySetting()
        {
            CopyDataInfo info = new CopyDataInfo();
            info.ClassName = this.Name;
            info.GridName = grdLoggingSummary.Name;

            List<LoggingSettingData> copyDatas = new List<LoggingSettingData>();
            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] settings = dm.SettingData.LoggingSettingDataArray;
            List<int> rowIndexs = grdLoggingSummary.SelectedRows;

            for (int i = 0; i < rowIndexs.Count; i++)
            {
                int rowIndex = rowIndexs[i] - grdLoggingSummary.Rows.Fixed;
                LoggingSettingData copyData = null;
                if (settings[rowIndex] != null)
                {
                    copyData = (LoggingSettingData)settings[rowIndex].Clone();
                }

                // クリップボードにはパスワードを暗号化した状態で格納する
                if ((copyData != null) && (copyData.LoggingForwardSetting != null))
                {
                    // Only the clipboard clone's FTP password is encrypted, using the login user
                    // name as key input; the setting in the array is unchanged.
                    copyData.LoggingForwardSetting.FtpSetting.StrLoginPassword = dm.EncryptString(copyData.LoggingForwardSetting.FtpSetting.StrLoginPassword, copyData.LoggingForwardSetting.FtpSetting.StrLoginUserName);
                }

                copyDatas.Add(copyData);
            }

            info.CopyData = copyDatas;
            // RowList holds grid rows, not slot indices; consumers subtract Rows.Fixed.
            info.RowList = rowIndexs;
            info.PLCSeries = dm.ProjectData.ProjectFileData.PCSeriesData;

            try
            {
                // The second argument keeps the data on the clipboard after the application exits.
                // If the clipboard can't be set, the method returns quietly and skips the toolbar
                // refresh.
                Clipboard.SetDataObject(info, true);
            }
            catch (Exception)
            {
                return;
            }

            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// Inserts the copies at the top selected slot and shifts the following slots down by the
        /// number of copies.
        /// </summary>
        private void CopyInsertSetting()
        {
            if (!this.IsMenuCopyInsertSettingEnabled())
            {
                return;
            }

            CopyDataInfo info = this.GetCopyDataInfoFromClipboardData();
            if (info == null)
            {
                return;
            }

            List<LoggingSettingData> copyDatas = (List<LoggingSettingData>)info.CopyData;
            if (copyDatas.Count == 0)
            {
                return;
            }
 
            DataManager dm = DataManager.GetInstance();
            LoggingSettingData[] settings = dm.SettingData.LoggingSettingDataArray;
            int rowIndex = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;
            int restCount = 0;
            bool isError = false;

            #region 貼り付け処理(Validate)
            // The insert must fit: top slot + count ≤ length, and the last count slots must be
            // empty so no setting is pushed off the end. Example: 10 slots, insert two at slot 3:
            // slots 8 and 9 must be empty.
            if ((rowIndex + copyDatas.Count) > settings.Length)
            {
                isError = true;
            }
            else
            {
                restCount = copyDatas.Count;
                for (int i = settings.Length - restCount; i < settings.Length; i++)
                {
                    if (settings[i] != null)
                    {
                        isError = true;
                        break;
                    }
                }
            }
            
            if (isError)
            {
                new CtrlError(GuiIconIdType.Error,0,0, String.Format(Resources.SummaryInsertOverError,dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount().ToString())).ShowMessageBox();
                return;
            }

            // 切り取りの場合                    
            if ((copyDatas.Count > 0) && _isCutSetting)
            {
                for (int i = 0; i < info.RowList.Count; i++)
                {
                    int rowIndex2 = info.RowList[i] - grdLoggingSummary.Rows.Fixed;
                    settings[rowIndex2] = null;

                    // 全体サイズを空白にする
                    grdLoggingSummary.SetValue((rowIndex + 2), m_iGColTotalSize, null);

                }
            }

            // 挿入前のロギング設定を残り順に並び変える
            if (restCount > 0)
            {
                // Saves slots from rowIndex to the end and empties them. The saved settings are
                // then re-cloned into place from rowIndex + restCount. Example: inserting two at
                // slot 3 moves the old slots 3..7 to slots 5..9.
                List<LoggingSettingData> restLoggingSettingDatas = new List<LoggingSettingData>();

                // 挿入前にロギング設定を退避する
                for (int i = rowIndex; i < settings.Length; i++)
                {
                    restLoggingSettingDatas.Add(settings[i]);
                    settings[i] = null;

                    // 全体サイズを空白にする
                    grdLoggingSummary.SetValue((rowIndex + 2), m_iGColTotalSize, null);
                }

                int count = 0;
                // 挿入後からロギング設定を挿入する
                for (int i = rowIndex + restCount; i < settings.Length; i++)
                {
                    if (restLoggingSettingDatas[count] == null)
                    {
                        settings[i] = null;
                    }
                    else
                    {
                        LoggingSettingData copyData = (LoggingSettingData)restLoggingSettingDatas[count].Clone();

                        settings[i] = copyData;
                    }

                    count++;
                }
            }

            // コピー先のロギング設定に上書きする
            for (int i = 0; i < copyDatas.Count; i++)
            {
                if (copyDatas[i] != null)
                {
                    LoggingSettingData copyData = (LoggingSettingData)copyDatas[i].Clone();

                    #region ファイル名・ロギング名重複チェック

                    // ファイル名重複チェック
                    string oldFileName = copyData.LoggingSaveData.StrFileName;
                    copyData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, oldFileName, copyData);

                    // ロギング名重複チェック
                    string oldLoggingName = copyData.StrLoggingName;
                    copyData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, oldLoggingName);

                    #endregion

                    settings[rowIndex + i] = copyData;
                }
            }

            // 切り取りの場合
            if ((copyDatas.Count > 0) && _isCutSetting)
            {
                AppManager.GetInstance().CopyDataInfo = null;
            }
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            _isChanged = true;

            RedrawButtons();

            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();

            #endregion
        }

        /// <summary>
        /// Moves the cut settings recorded in AppManager's CopyDataInfo to the top selected slot.
        /// It rebuilds a window of slots that spans both the cut sources and the insertion range,
        /// with the cut settings placed at the insertion point and the other settings closing up
        /// around them.
        /// </summary>
        private void CutInsertSetting()
        {
            if (!this.IsMenuCutInsertSettingEnabled())
            {
                return;
            }

            int selectedRowIndex = 0;
            int maxCount = DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            int lastRowIndex = 0;

            CopyDataInfo info = AppManager.GetInstance().CopyDataInfo;
            List<LoggingSettingData> copyDatas = (List<LoggingSettingData>)info.CopyData;
            if (copyDatas.Count == 0)
            {
                return;
            }
 
            LoggingSettingData[] settings = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
            int rowIndex = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;
 
            #region 貼り付け処理(Validate)
            // selectedRowIndex counts the cut sources above the insertion slot, because those
            // slots close up before the insert. maxCount starts at the setting limit and is
            // lowered to the smallest cut slot; lastRowIndex becomes the largest cut slot.
            for (int i = 0; i < info.RowList.Count; i++)
            {
                int infoRow = info.RowList[i] - grdLoggingSummary.Rows.Fixed;

                // 切り取り元が挿入先以前の場合は、選択番号から切り取りした件数分上に詰める計算を行う
                if (infoRow < rowIndex)
                {
                    selectedRowIndex++;
                }

                // 貼り付け範囲の最初の番号を求める
                if (infoRow < maxCount)
                {
                    maxCount = infoRow;
                }

                // 貼り付け範囲の最後の番号を求める
                if (infoRow > lastRowIndex)
                {
                    lastRowIndex = infoRow;
                }
            }

            // 貼り付け開始・終了番号を求める
            int minCutBeforeIndex = rowIndex - selectedRowIndex;
            if (minCutBeforeIndex < 0)
            {
                minCutBeforeIndex = 0;
            }
            if (minCutBeforeIndex < maxCount)
            {
                maxCount = minCutBeforeIndex;
            }
            int maxCutAfterIndex = (rowIndex - selectedRowIndex) + (copyDatas.Count - 1);
            if (maxCutAfterIndex > lastRowIndex)
            {
                lastRowIndex = maxCutAfterIndex;
            }

            // 貼り付け範囲からロギング設定を退避し、コピー元で上書き設定を行う
            List<LoggingSettingData> cutDatas = new List<LoggingSettingData>();
            // Builds the window's new contents. Cut slots are left out, non-cut slots are kept in
            // order, and the copies are added just before the original insertion slot when that
            // slot lies inside the window.
            for (int i = maxCount; i <= lastRowIndex; i++)
            {
                // 切り取り範囲内の場合
                bool IsCutRow = false;
                for (int j = 0; j < info.RowList.Count; j++)
                {
                    if ((info.RowList[j] - grdLoggingSummary.Rows.Fixed) == i)
                    {
                        IsCutRow = true;
                        break;
                    }
                }

                if (i == rowIndex)
                {
                    // 挿入開始位置以降をロギング設定の挿入後に挿入する為退避
                    for (int j = 0; j < copyDatas.Count; j++)
                    {
                        LoggingSettingData copySetting = null;
                        if (copyDatas[j] != null)
                        {
                            copySetting = (LoggingSettingData)copyDatas[j].Clone();
                        }
                        cutDatas.Add(copySetting);
                    }
                }

                // 切り取り元のロギング設定は挿入後に行うのでここでは退避の必要はない
                if (!IsCutRow)
                {
                    cutDatas.Add(settings[i]);
                }
            }

            // コピー先のロギング設定を上書きし、切り取り元のロギング設定を挿入する
            if (cutDatas.Count < (lastRowIndex - maxCount + 1))
            {
                for (int j = 0; j < copyDatas.Count; j++)
                {
                    LoggingSettingData copySetting = null;
                    if (copyDatas[j] != null)
                    {
                        copySetting = (LoggingSettingData)copyDatas[j].Clone();
                    }
                    cutDatas.Add(copySetting);
                }
            }
            int addIndex = 0;
            // Writes the window back slot by slot. Null entries empty the slot and its total-size
            // cell; other entries are cloned.
            for (int i = maxCount; i <= lastRowIndex; i++)
            {
                if (cutDatas[addIndex] == null)
                {
                    settings[i] = null;

                    // 全体サイズを空白にする
                    grdLoggingSummary.SetValue((i + 2), m_iGColTotalSize, null);
                }
                else
                {
                    LoggingSettingData copyData = (LoggingSettingData)cutDatas[addIndex].Clone();
                    settings[i] = copyData;
                }
                addIndex++;


            }
            #endregion

            // The recorded cut positions are now stale, so the copy info is dropped.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            _isChanged = true;

            RedrawButtons();

            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        public override void MenuDeleteSetting()
        {
            if (_isDelete)
            {
                this.btnDelete_Click(null, null);
            }
        }

        /// <summary>
        /// Empties one slot by its slot index (not its grid row) without confirmation, then redraws
        /// and rebuilds the tree for the summary form.
        /// </summary>
        public void MenuDeleteItem(int settingIndex)
        {
            LoggingSettingData[] lsds = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
            lsds[settingIndex] = null;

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

        /// <summary>
        /// Stores the slot to select on the next EnterForm and clears the grid's current row until
        /// then.
        /// </summary>
        public int InitSettingIndex
        {
            set
            {
                _initSettingIndex = value;
                grdLoggingSummary.Row = -1;
            }
        }

        #region メニュー独自追加
        public override bool IsMenuAddItemEnabled()
        {
            return true;
        }

        /// <summary>
        /// Returns the slot indices of the selected rows whose slot holds a setting; empty slots
        /// are left out.
        /// </summary>
        public List<int> GetGridSelectRowIndexs()
        {
            DataManager dm = DataManager.GetInstance();
            List<int> rows = grdLoggingSummary.SelectedRows;
            List<int> addRowIndexs = new List<int>(0);

            for (int i = 0; i < rows.Count; i++)
            {
                int iIndex = rows[i] - grdLoggingSummary.Rows.Fixed;

                //dm　LoggingSettingDataArrayがnullの行以ではないかチェックを行う
                if (dm.SettingData.LoggingSettingDataArray[iIndex] != null)
                {
                    addRowIndexs.Add(iIndex);

                }

            }
            return addRowIndexs;

        }
        public override bool IsMenuCopyItemEnabled()
        {
            return false;
        }
        /// <summary>
        /// index is a slot index. The current row is cleared before the grid moves to index +
        /// Fixed.
        /// </summary>
        public override void SelectGridRow(int index, bool bFocus)
        {
            grdLoggingSummary.Row = -1;
            grdLoggingSummary.Row = index + grdLoggingSummary.Rows.Fixed;
            if (bFocus)
            {
               grdLoggingSummary.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Returns null when the clipboard is empty, holds no CopyDataInfo, or throws while being
        /// read, so callers only have to test for null.
        /// </summary>
        private CopyDataInfo GetCopyDataInfoFromClipboardData()
        {
            try
            {
                CopyDataInfo info = null;
                IDataObject clipboardData = Clipboard.GetDataObject();
                if (clipboardData == null)
                {
                    return null;
                }

                if (clipboardData.GetDataPresent(typeof(CopyDataInfo)))
                {
                    info = clipboardData.GetData(typeof(CopyDataInfo)) as CopyDataInfo;
                }

                return info;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region ロギング設定一覧 メソッド
        /// <summary>
        /// Empties the selected slots. If none of them holds a setting, nothing changes, and the
        /// error message is shown only when isShowMessage is true. The confirmation prompt is also
        /// shown only in that case.
        /// </summary>
        private void DeleteSetting(bool isShowMessage)
        {
            DataManager dm = DataManager.GetInstance();
            List<int> rowIndexs = grdLoggingSummary.SelectedRows;

            int validCount = 0;
            for (int i = 0; i < rowIndexs.Count; i++)
            {
                int rowIndex = rowIndexs[i] - grdLoggingSummary.Rows.Fixed;
                if (dm.SettingData.LoggingSettingDataArray[rowIndex] != null)
                {
                    validCount++;
                }
            }
            if (validCount == 0)
            {
                if (isShowMessage)
                {
                    new CtrlError(GuiIconIdType.Error, 0, 0, Resources.SummaryDeleteUnselectError).ShowMessageBox();
                }
                return;
            }

            if (isShowMessage)
            {
                if ((new CtrlError(GuiIconIdType.Question,0,0, Resources.DeleteConfirmMessage).ShowMessageBox(this, MessageBoxButtons.YesNo)) != DialogResult.Yes)
                {
                    return;
                }
            }

            for (int i = 0; i < rowIndexs.Count; i++)
            {
                int rowIndex = rowIndexs[i] - grdLoggingSummary.Rows.Fixed;

                
                // Every selected slot is cleared, including ones that were already empty, and its
                // total-size cell is blanked, since RedrawGrid may not overwrite that cell.
                dm.SettingData.LoggingSettingDataArray[rowIndex] = null;

                // 全体サイズを空白にする
                grdLoggingSummary.SetValue((rowIndex + 2), m_iGColTotalSize, null);

            }

            // Slots have changed, so any recorded copy positions are dropped.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();


            _isChanged = true;
            RedrawGrid();

            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(FormType.LoggingSummary));
            }

            AppManager.GetInstance().RedrawStatusBar();

        }
        #endregion ロギング設定一覧 メソッド


#region リアルタイムモニタ

        #region イベントハンドラー

        /// <summary>
        /// Starts the real-time monitor. It checks that the viewer executable registered in the
        /// registry exists and is a recent enough version, and that the project connection is in
        /// place. It then writes the selected setting to a temporary file and launches the viewer
        /// with it.
        /// </summary>
        private void btnRealTimeMonitor_Click(object sender, EventArgs e)
        {
            // SWnDN-VIEWERのインストール確認
            string viewerPath = RegistryAccessor.GetViewerPath();
            if (string.IsNullOrEmpty(viewerPath) || !File.Exists(viewerPath) || !this.CheckGXLVVersion())
            {
                MessageBoxEx.Show(this,
                                    Resources.VIEWER_VIEWER_NOT_INSTALLED_REALTIMEMONITOR,
                                    Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                return;
            }

            DataManager dm = DataManager.GetInstance();
            // GXW3プロジェクトの疎通確認
            if (!dm.GXW3ProjectConnected)
            {
                MessageBoxEx.Show(this,
                                    Resources.RealtimemonitorLinkupNotReadGXW3Project,
                                    Resources.HSDL_UTL_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                return;
            }
            // 選択行を取得
            int rowIndex = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;

            //ファイルを一時フォルダに作成
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                                @"\MITSUBISHI\SWnDN-VIEWER\ExAppOutput\";

            // If MakeFileName fails, it returns an empty string, which CheckPathLength rejects.
            // The write then returns FilePath_Error and no process is started.
            string fileName = MakeFileName(filePath);

            if (WriteResult.No_Error == WriteFileRealtimeMonitor(fileName, DataSetRealtimeMonitor(dm, rowIndex)))
            {
                // SWnDN-VIEWERを起動
                ProcessStartUp(viewerPath, MakeCmdLineArg(fileName, dm.ProjectData.ProjectFileData.GetM2GControllerModelName()));
            }

        }
        #endregion
        #region プライベート メソッド
        /// <summary>
        /// 指定したパスのexeファイルを起動する
        /// </summary>
        /// <param name="exePath">実行するexeファイルの絶対パス</param>
        /// <param name="startArg">実行ファイルの引数</param>
        private void ProcessStartUp(string exePath, string startArg)
        {
            // ErrorDialog asks the system to show a dialog if the process cannot be started. The
            // working directory is this application's current directory.
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = exePath;
            psi.Arguments = startArg;
            psi.WorkingDirectory = Environment.CurrentDirectory;
            psi.ErrorDialog = true;

            Process ps = new Process();
            ps.StartInfo = psi;
            ps.Start();
        }

        /// <summary>
        /// ファイル名に乱数をつけた任意のファイルパスを作成する
        /// </summary>
        /// <param name="filePath">保存先のファイルが格納されているフォルダ</param>
        /// <returns>格納されているフォルダと拡張子を足した、任意のファイルパス</returns>
        private string MakeFileName(string filePath)
        {
            // Creates the folder, then builds eight random hex digits from 0–F plus ".rms".
            // Example: "3A0F9C21.rms" appended to filePath. An existing file with the same name is
            // not checked for; CompressZip opens with FileMode.Create.
            try
            {
                string fileName = "";
                Directory.CreateDirectory(filePath);
                //[0-9 A-F]08ケタランダム
                Random rndm = new Random();
                for (int i = 0; i < 8; i++)
                {
                    fileName += string.Format("{0:X}", rndm.Next(0, 16));
                }

                fileName = filePath + fileName + ".rms";
                return fileName;
            }
            catch (Exception rndmException)
            {
                // Any failure, such as being unable to create the directory, yields an empty
                // string rather than an exception.
                string fileName = "";
                Console.WriteLine("Exception -> " + rndmException);
                return fileName;
            }
        }

        /// <summary>
        /// プロジェクトからリアルタイムモニタデータ取得時に必要な情報を取得する
        /// </summary>
        /// <param name="dm">データ管理</param>
        /// <param name="settingIndex">選択行の設定番号</param>
        /// <returns>リアルタイムモニタデータ</returns>
        private RealTimeMonitorSettingData DataSetRealtimeMonitor(DataManager dm, int settingIndex)
        {
            // Builds the monitor settings object from one slot. settingIndex must point at a
            // non-empty slot, which RedrawButtons enforces for the button. Any exception returns
            // null, which the writer turns into Unknown_Error.
            if (dm == null)
            {
                return null;
            }

            try
            {
                // リアルタイムモニタ用データ
                RealTimeMonitorSettingData realTimeMonitorSettingData = new RealTimeMonitorSettingData();

                LoggingSettingData selectSetting = dm.SettingData.LoggingSettingDataArray[settingIndex];

                int UnitType = 0;
                int ProtcolType = 0;
                string HostAddress = "";
                int IONumber = 0;
                int Timeout = 0;
                ushort RetryCount = 0;
                int MultiCpuNo = 0;
                int PortNumber = 0;
                int BaudRate = 0;
                int DestinationPortNumber = 0;
                int Reserved1 = 0;
                int Reserved2 = 0;
                int Reserved3 = 0;
                int Reserved4 = 0;

                // ファイルバージョン
                // SWnDN-LLUTL：4.01L以降
                realTimeMonitorSettingData.FileVersion = 401;

                // トレースするデバイス
                for (int i = 0; i < selectSetting.DeviceDataArray.Length; i++)
                {
                    // Null device entries are skipped. Each remaining device keeps its label and
                    // start device name, and its DataType is mapped to the fixed type strings
                    // below. NONE and unlisted types become "Empty".
                    if (selectSetting.DeviceDataArray[i] != null)
                    {
                        Device addDevice = new Device();
                        addDevice.LabelName = selectSetting.DeviceDataArray[i].StrLabelName;
                        addDevice.DeviceName = selectSetting.DeviceDataArray[i].StrDeviceStart;
                        switch (selectSetting.DeviceDataArray[i].DataType)
                        {
                            case Data.Common.DataType.BOOL:
                                addDevice.DeviceType = "BoolType";
                                break;

                            case Data.Common.DataType.INT16:
                                addDevice.DeviceType = "WordType";
                                break;

                            case Data.Common.DataType.INT32:
                                addDevice.DeviceType = "DWordType";
                                break;

                            case Data.Common.DataType.UINT16:
                                addDevice.DeviceType = "IntType";
                                break;

                            case Data.Common.DataType.UINT32:
                                addDevice.DeviceType = "DIntType";
                                break;

                            case Data.Common.DataType.FLOAT:
                                addDevice.DeviceType = "FloatType";
                                break;

                            case Data.Common.DataType.DOUBLE:
                                addDevice.DeviceType = "DoubleType";
                                break;

                            case Data.Common.DataType.NONE:
                            default:
                                addDevice.DeviceType = "Empty";
                                break;
                        }

                        realTimeMonitorSettingData.DeviceSetting.DeviceList.Add(addDevice);
                    }
                }

                // 接続情報
                dm.GetCnctInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref IONumber, ref Timeout,
                               ref RetryCount, ref MultiCpuNo, ref PortNumber,
                               ref BaudRate, ref DestinationPortNumber,
                               ref Reserved1, ref Reserved2, ref Reserved3, ref Reserved4);

                //取得した値を指定された書式へ変換
                string OpenParam = makeOpenParamString(UnitType, ProtcolType, HostAddress, IONumber, Timeout, RetryCount, MultiCpuNo, PortNumber, BaudRate, DestinationPortNumber, dm.ProjectData.ProjectFileData.GetM2GControllerModelName());

                // The retry count and CPU number are stored as their own fields as well as going
                // to makeOpenParamString.
                realTimeMonitorSettingData.ConnectInfoFromExternal.ConnectInfo = OpenParam;
                realTimeMonitorSettingData.ConnectInfoFromExternal.RetryCount = RetryCount;
                realTimeMonitorSettingData.ConnectInfoFromExternal.MultiCpuInfo = MultiCpuNo;
                realTimeMonitorSettingData.ConnectInfoFromExternal.GXW3ProjectPath = dm.ProjectData.GXW3ProjectData.GXW3ProjectPath;

                return realTimeMonitorSettingData;
            }
            catch (Exception preDataException)
            {
                Console.WriteLine("Exception -> " + preDataException);
                return null;
            }
        }

        /// <summary>
        /// リアルタイムモニタへのプロセス起動コマンドラインを作成する
        /// </summary>
        /// <param name="fileName">起動するファイル名</param>
        /// <param name="M2GModel">M2Gの機種情報</param>
        /// <returns>起動に必要な引数</returns>
        private string MakeCmdLineArg(string fileName,string M2GModel)
        {
            // Builds five arguments, each wrapped in double quotes and followed by a space, so the
            // line ends with a trailing space. The arguments are the device name ("MX-R" selects
            // one fixed name, any other model the other), the application name, the language tag,
            // the mode and the file path.
            string cmdLine = "";
            string[] cmdArgs = new string[5];

            // 第１引数：制御機器名
            if ("MX-R" == M2GModel)
            {
                cmdArgs[0] = "MXR500-256";
            }
            else
            {
                cmdArgs[0] = "MXF100-8";
            }


            // 第２引数：アプリケーション名
            cmdArgs[1] = "SWnDN-LLUTL";

            // 第３引数：言語設定
            switch (AppManager.GetLanguageIDForReg())
            {
                // Registry language ID 1041 gives "ja-JP", 2052 gives "zh-CN", and any other ID
                // falls back to "en-US".
                case 1041:
                    cmdArgs[2] = "ja-JP";
                    break;
                case 2052:
                    cmdArgs[2] = "zh-CN";
                    break;
                default:
                    cmdArgs[2] = "en-US";
                    break;
            }

            // 第４引数："RealtimeMonitor"
            cmdArgs[3] = "RealtimeMonitor";

            // 第５引数：設定ファイルパス
            cmdArgs[4] = fileName;

            for (int i = 0; i < cmdArgs.Length; i++)
            {
                cmdLine += "\"" + cmdArgs[i] + "\" ";
            }

            return cmdLine;
        }

        /// <summary>
        /// リアルタイムモニタデータを書き出す
        /// </summary>
        /// <param name="filePath">書き込み先のファイルパス</param>
        /// <param name="realTimeMonitorSettingData">リアルタイムモニタデータ</param>
        /// <returns>書き込み結果</returns>
        private WriteResult WriteFileRealtimeMonitor(string filePath, RealTimeMonitorSettingData realTimeMonitorSettingData)
        {
            // Returns the first failing stage: no data gives Unknown_Error, a rejected path gives
            // FilePath_Error, then serialization and compression errors are passed through as
            // returned. Unexpected exceptions give Unknown_Error.
            if (null == realTimeMonitorSettingData)
            {
                return WriteResult.Unknown_Error;
            }

            if (this.CheckPathLength(filePath))
            {
                // パス文字数エラー
                return WriteResult.FilePath_Error;
            }

            try
            {
                byte[] buffers = null;
                //シリアライズし、XMLファイルを作成
                WriteResult retResult = this.WriteSettingToBuffers(realTimeMonitorSettingData, out buffers);
                if (WriteResult.No_Error != retResult)
                {
                    return retResult;
                }

                // The serialized bytes are copied into a fresh stream and rewound to position 0
                // before compression.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    memoryStream.Write(buffers, 0, buffers.Length);
                    memoryStream.Position = 0;

                    //ファイル圧縮フェーズ
                    retResult = this.CompressZip(filePath, memoryStream);
                }

                return retResult;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception -> " + exception);
                return WriteResult.Unknown_Error;
            }
        }

        /// <summary>
        /// リアルタイムモニタファイルのパスが長すぎるか判定する
        /// </summary>
        /// <param name="fullPathName">ファイルパス</param>
        /// <returns>true：パスが長い　false：パスは妥当
        /// なお、GetDirectoryNameとGetPathRootでそもそも例外発生してしまうので
        /// そのような入力が与えられた場合も、Trueを返却するようにしている。</returns>
        private bool CheckPathLength(string fullPathName)
        {
            // True means reject. Rejected cases are an empty path or one of 256+ characters, an
            // empty directory part or one of 244+ characters, a path with no root, and any
            // exception while parsing. Example: a bare "a.rms" has no directory part, so it is
            // rejected.
            try
            {
                if ((0 == fullPathName.Length) || (256 <= fullPathName.Length))
                {
                    return true;
                }

                string result = Path.GetDirectoryName(fullPathName);
                string root = Path.GetPathRoot(fullPathName);

                if (string.IsNullOrEmpty(result) || (244 <= result.Length))
                {
                    return true;
                }
                if (string.IsNullOrEmpty(root))
                {
                    return true;
                }
                 
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception -> " + exception);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 設定情報をXMLにシリアライズし、バッファに書き込む。
        /// </summary>
        /// <param name="realTimeMonitorSettingData">リアルタイムモニタデータ</param>
        /// <param name="buffers">書き込み先のバッファ</param>
        /// <returns>書き込みの成否</returns>
        private WriteResult WriteSettingToBuffers(RealTimeMonitorSettingData realTimeMonitorSettingData, out byte[] buffers)
        {
            // Serializes to UTF-16 XML with the root element "RealTimeMonitorSetting". The single
            // empty prefix/namespace pair stops xmlns declarations from being written.
            buffers = null;
            try
            {
                // ネームスペースの指定をしないように一つ空のネームスペースを作っておく
                XmlSerializerNamespaces emptyNamepsaces = new XmlSerializerNamespaces();

                XmlSerializer serializer = new XmlSerializer(typeof(RealTimeMonitorSettingData), new XmlRootAttribute("RealTimeMonitorSetting"));

                using (MemoryStream writer = new MemoryStream())
                using (StreamWriter sw = new StreamWriter(writer, System.Text.Encoding.GetEncoding(System.Text.Encoding.Unicode.CodePage)))
                {
                    //_serializerの各項目を指定したストリームに書き込ませることで、XMLとして出力可能とする。
                    emptyNamepsaces.Add("", "");
                    serializer.Serialize(sw, realTimeMonitorSettingData, emptyNamepsaces);

                    // Setting Capacity to the stream's length resizes the internal buffer, so
                    // GetBuffer returns an array exactly as long as the written data instead of a
                    // padded one.
                    writer.Capacity = (int)sw.BaseStream.Length;
                    buffers = writer.GetBuffer();
                }
                return WriteResult.No_Error;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception -> " + exception);
                return WriteResult.Unknown_Error;
            }
        }

        /// <summary>
        /// GZip圧縮でストリームを圧縮しファイルに書き出す
        /// </summary>
        /// <param name="filePath">圧縮後の保存先</param>
        /// <param name="memoryStream">圧縮するストリーム</param>
        /// <returns>書き込み結果</returns>
        private WriteResult CompressZip(string filePath, MemoryStream memoryStream)
        {
            try
            {
                // Only the first memoryStream.Length bytes of the buffer are compressed, because
                // GetBuffer can return a larger array. The file is created or overwritten.
                byte[] buffers = memoryStream.GetBuffer();
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
                using (GZipStream gzipStream = new GZipStream(fileStream, CompressionMode.Compress))
                {
                    gzipStream.Write(buffers, 0, (int)memoryStream.Length);
                }

                return WriteResult.No_Error;
            }
            catch (System.IO.IOException ioException)
            {
                // Every IOException is reported as DiskFull_Error; any other exception is reported
                // as Unknown_Error.
                Console.WriteLine("Exception -> " + ioException);
                return WriteResult.DiskFull_Error;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception -> " + exception);
                return WriteResult.Unknown_Error;
            }

        }

        /// <summary>
        /// 指定された書式に従った接続パラメータ文字列を作る
        /// </summary>
        /// <param name="unitType">ユニットタイプ</param>
        /// <param name="protcolType">プロトコルタイプ</param>
        /// <param name="hostAddress">ホストアドレス</param>
        /// <param name="IONumber">IO番号</param>
        /// <param name="timeout">通信タイムアウト時間</param>
        /// <param name="retryCount">接続時のタイムアウト時のリトライ回数</param>
        /// <param name="multiSetting">マルチCPU情報の取得のCPU番号</param>
        /// <param name="portNumber">ポート番号</param>
        /// <param name="baudRate">ボーレート</param>
        /// <param name="destinationPortNumber">自局ポート番号</param>
        /// <param name="m2GModel">M2Gの機種情報</param>
        /// <returns>接続パラメータ文字列</returns>
        private string makeOpenParamString(int unitType, int protcolType, string hostAddress,
            int IONumber, int timeout, ushort retryCount, int multiSetting, int portNumber,
            int baudRate, int destinationPortNumber,string m2GModel)
        {
            //NonsecureIndexとsecureIndexはM2GCPUデフォルト値
            long nonsecureIndex = 0x1e0aL;
            // Builds 32 colon-separated fields. The secure index defaults to 0x1E0A and uses
            // 0x1E33 only for "MX-F".
            if ("MX-F" == m2GModel)
            {
                nonsecureIndex = 0x1E33;            
            }
            long secureIndex = 0x50;
            long cnctType = 0x0;

            string IONumberString = "ff";

            long baudType = 0x0;
            long lineNo = 0x0;

            // Field formats differ: IO number, unit type, protocol, port, baud rate and
            // destination port use lowercase hex. The secure index uses uppercase hex, and the
            // long fields and the timeout use decimal. Example: port 5007 gives "138f", and
            // secureIndex 0x50 gives "80".
            string strIONumber = IONumber.ToString("x");
            string strNonsecureIndex = nonsecureIndex.ToString("X");
            string strUnitType = unitType.ToString("x");
            long indexCount = 0x1;
            string strProtcolType = protcolType.ToString("x");
            string strPortNumber = portNumber.ToString("x");
            string strBaudRate = baudRate.ToString("x");

            long mExRetryCount = 0x0;
            long linkMax = 0x0;
            long ethCommType = 0x0;
            long retryType = 0x0;
            string sHostAddress = hostAddress;
            long subnetType = 0x0;
            long timeoutValue = timeout;

            long commUseType = 0x0;
            long mRetryCount = 0x0;
            long bKeepAliveUse = 0x0;
            long keepAliveTime = 0x0;
            long mCpuNo = 0x0;
            long rSerial = 0x0;

            string strDestinationPortNumber = destinationPortNumber.ToString("x");
            long bFixedBufSend = 0;
            long intelligentPreferenceConnectDirect = 0x0;
            // ユニットタイプが0x1004、0x2200、0x2202の場合は0、それ以外は1
            long dllUseType = ((0x1004 == unitType) || (0x2200 == unitType) || (0x2202 == unitType)) ? 0x0 : 0x1;
            long cnctNo = 0x0;
            long networkNumber = 0x1;
            long stationNumber = 0x1;
            return
                secureIndex.ToString() + ":" +
                cnctType.ToString() + ":" +
                IONumberString + ":" +
                baudType.ToString() + ":" +
                lineNo.ToString() + ":" +
                strIONumber + ":" +
                strNonsecureIndex + ":" +
                strUnitType + ":" +
                indexCount.ToString() + ":" +
                strProtcolType + ":" +
                strPortNumber + ":" +
                strBaudRate + ":" +
                mExRetryCount.ToString() + ":" +
                linkMax.ToString() + ":" +
                ethCommType.ToString() + ":" +
                retryType.ToString() + ":" +
                sHostAddress + ":" +
                subnetType.ToString() + ":" +
                timeoutValue.ToString() + ":" +
                commUseType.ToString() + ":" +
                mRetryCount.ToString() + ":" +
                bKeepAliveUse.ToString() + ":" +
                keepAliveTime.ToString() + ":" +
                mCpuNo.ToString() + ":" +
                strDestinationPortNumber + ":" +
                rSerial.ToString() + ":" +
                bFixedBufSend.ToString() + ":" +
                intelligentPreferenceConnectDirect.ToString() + ":" +
                dllUseType.ToString() + ":" +
                cnctNo.ToString() + ":" +
                networkNumber.ToString() + ":" +
                stationNumber.ToString();
        }

        /// <summary>
        /// SWnDN-VIEWERのGXLV.exe のバージョンを確認し、連携に必要なバージョンか確認する
        /// M2GCPUのプロジェクトでない場合は、バージョン確認は行わない。
        /// </summary>
        /// <returns>
        /// true : GXLVのバージョンが適合する場合
        /// false : GXLVのバージョンが適さない場合
        /// </returns>
        private bool CheckGXLVVersion()
        {

            // Reads the version from the registry and fails if it is absent. tmpint takes the
            // leading digits of the version string. Example: "166A" gives 166 and "160" gives 160,
            // while an empty string leaves 0.
            int VersionInt;
            string VersionStr;
            if (!AppUtil.GetRegistryGXLVVersion(out VersionInt, out VersionStr))
            {
                return false;
            }

            int tmpint = 0;
            for (int i = 0; i < VersionStr.Length; i++)
            {
                if (!char.IsNumber(VersionStr, i))
                {
                    tmpint = int.Parse(VersionStr.Substring(0, i));
                    break;
                }
                else if ((VersionStr.Length - 1) == i)
                {
                    tmpint = int.Parse(VersionStr);
                    break;
                }
            }

            // GXLV確認バージョン情報格納
            DataManager dm = DataManager.GetInstance();
            // The version is checked only for projects where IsM2GCPU is true. Those need a major
            // version above 1, or major 1 with at least 160 for "MX-F" and 166 for other models.
            // Example: 1 and "165" passes for "MX-F" and fails otherwise.
            if (dm.ProjectData.ProjectFileData.IsM2GCPU())
            {
                //リアルタイムモニタ機能に対応したSWnDN-VIEWERのバージョン以上か確認する
                if ("MX-F" == dm.ProjectData.ProjectFileData.GetM2GControllerModelName())
                {
                    if ((1 > VersionInt) || ((1 == VersionInt) && (160 > tmpint)))
                    {
                        return false;
                    }
                }
                else
                {
                    if ((1 > VersionInt) || ((1 == VersionInt) && (166 > tmpint)))
                    {
                        return false;
                    }
                }
            }

            return true;
        }



#endregion

#endregion

        #region コンポーネント デザイナーで生成されたコード

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblLoggingSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCutSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyInsertSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuUpSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDownSetting;
        private CustomFlexGrid grdLoggingSummary;
        private System.Windows.Forms.Button btnRealTimeMonitor;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu and the grid created
            // with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid gets 12 rows with 2 fixed, which leaves ten data rows. It is
        /// read-only, unsorted, uses custom merging and ListBox selection, which permits multiple
        /// rows in SelectedRows. All context-menu and grid events are wired here to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSummaryControl_M2GCPU));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCutSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuCopyInsertSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuUpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDownSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblLoggingSetting = new System.Windows.Forms.Label();
            this.grdLoggingSummary = new CustomFlexGrid(this.components);
            this.btnRealTimeMonitor = new System.Windows.Forms.Button();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingSummary)).BeginInit();
            this.SuspendLayout();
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
            this.grdLoggingSummary.ItemName = Resources.FileBrowseErrMsg;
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
            // btnRealTimeMonitor
            // 
            resources.ApplyResources(this.btnRealTimeMonitor, "btnRealTimeMonitor");
            this.btnRealTimeMonitor.Name = "btnRealTimeMonitor";
            this.btnRealTimeMonitor.UseVisualStyleBackColor = true;
            this.btnRealTimeMonitor.Click += new System.EventHandler(this.btnRealTimeMonitor_Click);
            // 
            // LoggingSummaryControl_M2GCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnRealTimeMonitor);
            this.Controls.Add(this.lblLoggingSetting);
            this.Controls.Add(this.grdLoggingSummary);
            this.Controls.Add(this.btnEdit);
            this.Name = "LoggingSummaryControl_M2GCPU";
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
