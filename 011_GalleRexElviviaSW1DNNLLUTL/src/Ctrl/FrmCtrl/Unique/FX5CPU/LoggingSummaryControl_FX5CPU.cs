/*
 * Shows every logging-setting slot of the shared DataManager setting array in a grid with two
 * header rows, and lets the user edit, delete, copy, cut, paste, insert and reorder those slots.
 * The array is the single source of truth, and a null slot means an empty setting. Each command
 * changes slots, then calls RedrawGrid, which rewrites the grid and refreshes button and delete
 * state through RedrawButtons. It then asks AppManager or the parent BaseForm to redraw the tree,
 * status bar and toolbar. Copy and cut store a CopyDataInfo on AppManager; paste and both insert
 * commands read it back, and _isCutSetting tells which kind it is.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using System.ComponentModel;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU
{
    /// <summary>
    /// Grid row r shows array slot r - Rows.Fixed. With the two fixed header rows set in
    /// InitializeComponent, slot 0 sits on grid row 2. The literal 2 used when clearing total-size
    /// cells matches that header count.
    /// </summary>
    public class LoggingSummaryControl_FX5CPU : FormControl
    {
        #region メンバ

        /// <summary>
        /// No
        /// </summary>
        public const int m_iGColNo = 0;

        /// <summary>
        /// ロギング名
        /// </summary>
        public const int m_iGCoLogName = 1;

        /// <summary>
        /// ロギングタイプ
        /// </summary>
        public const int m_iGColLogKind = 2;

        /// <summary>
        /// ロギング周期
        /// </summary>
        public const int m_iGColInterval = 3;

        /// <summary>
        /// トリガ条件
        /// </summary>
        public const int m_iGColTrig = 4;

        /// <summary>
        /// トリガ前回数
        /// </summary>
        public const int m_iGColBeRec = 5;

        /// <summary>
        /// トリガ後回数
        /// </summary>
        public const int m_iGColAfRec = 6;

        /// <summary>
        /// CSV出力日時
        /// </summary>
        public const int m_iGColCsvDate = 7;

        /// <summary>
        /// CSV出力トリガ条件
        /// </summary>
        public const int m_iGColCsvTrig = 8;

        /// <summary>
        /// ファイル名
        /// </summary>
        public const int m_iGColSaveDir = 9;

        /// <summary>
        /// ファイル追加書込み
        /// </summary>
        public const int m_iGColSaveFile = 10;

        /// <summary>
        /// ファイル数
        /// </summary>
        public const int m_iGColSaveNum = 11;

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        public const int m_iGColSaveChange = 12;

        /// <summary>
        /// ロギング動作状態
        /// </summary>
        public const int m_iGColMovement = 13;

        /// <summary>
        /// 総容量サイズ
        /// </summary>
        public const int m_iGColTotalSize = 14;

        /// <summary>
        /// True when at least one row is selected and every selected row maps to an index inside
        /// the setting array. Only RedrawButtons recomputes it, and the delete button, Delete key,
        /// edit menu and context menu all check it.
        /// </summary>
        bool _isDelete;
        /// <summary>
        /// Set true by MenuCutSetting, and false by MenuCopySetting or a finished paste. It decides
        /// whether paste empties the source slots and which of the two insert commands is enabled.
        /// </summary>
        bool _isCutSetting;

        /// <summary>
        /// ロギング設定一覧画面に初期表示する行インデックス
        /// 表示行数は固定行分を加算していない
        /// </summary>
        int _initSettingIndex = -1;

        /// <summary>
        /// グリッドのフォーカス解除時に自身へフォーカスを移動しない場合、true
        /// </summary>
        private bool m_bLeaveGrid = true;

        /// <summary>
        /// Designer container that owns the grid's and context menu's components; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read-only grid with ListBox-style multi-row selection; its data rows start after the two
        /// fixed header rows.
        /// </summary>
        private CustomFlexGrid grdLoggingSummary;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblLoggingSetting;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCutSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyInsertSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCutInsertSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuUpSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDownSetting;

        #endregion
        #region プロパティ

        /// <summary>
        /// グリッドのフォーカス解除時の動作を取得／設定
        /// Falseならグリッドのフォーカス解除時に自身へFocus移動
        /// </summary>
        public bool BLeaveGrid
        {
            get { return m_bLeaveGrid; }
            // Setting false makes the next grid Leave move focus back to this control once;
            // grdLoggingSummary_Leave then sets it back to true.
            set { m_bLeaveGrid = value; }
        }

        #endregion

        /// <summary>
        /// Builds the two-row header once InitializeComponent has created the grid. Columns without
        /// sub-captions merge rows 0 and 1 vertically. The trigger-count, CSV-output and file
        /// groups merge horizontally across row 0 and get their own captions in row 1.
        /// </summary>
        public LoggingSummaryControl_FX5CPU()
        {
            // Must run first, because everything below uses the grid, its Rows.Fixed and its named
            // Styles created here.
            InitializeComponent();

            // Replaces the ItemName value that InitializeComponent assigned.
            this.grdLoggingSummary.ItemName = Properties.Resources.LoggingSummaryControlGrdLoggingSummaryItemName;

            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColNo, 1, m_iGColNo));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGCoLogName, 1, m_iGCoLogName));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColLogKind, 1, m_iGColLogKind));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColInterval, 1, m_iGColInterval));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColTrig, 1, m_iGColTrig));
            // Trigger-before and trigger-after share one caption spanning both columns in row 0,
            // and row 1 holds each column's own caption.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColBeRec, 0, m_iGColAfRec));
            this.grdLoggingSummary[1, m_iGColBeRec] = Properties.Resources.LoggingSummaryGridBeforeTriggerText;
            this.grdLoggingSummary[1, m_iGColAfRec] = Properties.Resources.LoggingSummaryGridAfterTirggerText;
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColCsvDate, 0, m_iGColCsvTrig));
            this.grdLoggingSummary[1, m_iGColCsvDate] = Properties.Resources.LoggingSummaryGridCsvDateOutputText;
            this.grdLoggingSummary[1, m_iGColCsvTrig] = Properties.Resources.LoggingSummaryGridCsvTriggerOutputText;
            // The file group spans four columns in row 0, from file name through file size.
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColSaveDir, 0, m_iGColSaveChange));
            this.grdLoggingSummary[1, m_iGColSaveDir] = Properties.Resources.LoggingSummaryGridFileNameText;
            this.grdLoggingSummary[1, m_iGColSaveFile] = Properties.Resources.LoggingSummaryGridFileAddText;
            this.grdLoggingSummary[1, m_iGColSaveNum] = Properties.Resources.LoggingSummaryGridFileCountText;
            this.grdLoggingSummary[1, m_iGColSaveChange] = Properties.Resources.LoggingSummaryGridFileSizeText;
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColMovement, 1, m_iGColMovement));
            this.grdLoggingSummary.MergedRanges.Add(this.grdLoggingSummary.GetCellRange(0, m_iGColTotalSize, 1, m_iGColTotalSize));

            // Rows 2 to 5 are the four data rows left by the designer row count of 6 minus the 2
            // fixed rows; they alternate two named styles.
            this.grdLoggingSummary.Rows[2].Style = this.grdLoggingSummary.Styles["ColumnColor1"];
            this.grdLoggingSummary.Rows[3].Style = this.grdLoggingSummary.Styles["ColumnColor2"];
            this.grdLoggingSummary.Rows[4].Style = this.grdLoggingSummary.Styles["ColumnColor1"];
            this.grdLoggingSummary.Rows[5].Style = this.grdLoggingSummary.Styles["ColumnColor2"];

            // Starts scrolled to the top-left cell.
            this.grdLoggingSummary.ScrollPosition = new System.Drawing.Point(0, 0);
        }

        #region 内部処理
        /// <summary>
        /// フォーム表示処理
        /// </summary>
        public override void EnterForm()
        {
            // StartChange below opens the change bracket that the Commit in LeaveForm closes.
            base.EnterForm();

            // データ変更開始
            DataManager.GetInstance().StartChange();

            // グリッド初期化
            this.RedrawGrid();

            // ロギング設定一覧表示時の選択行
            if (_initSettingIndex == -1)
            {
                // 指定なし：先頭行を選択
                this.grdLoggingSummary.Row = this.grdLoggingSummary.Rows.Fixed;
            }
            else
            {
                // ロギング設定一覧参照までの選択行を選択
                this.grdLoggingSummary.Row = _initSettingIndex + this.grdLoggingSummary.Rows.Fixed;
            }

            // SetControlPos casts ParentForm to BaseForm, so this control must already be hosted
            // in a BaseForm when EnterForm runs.
            this.SetControlPos();

            // 変更状態を解除する
            this._isChanged = false;
        }

        /// <summary>
        /// フォーム非表示処理
        /// </summary>
        /// <param name="isCanceled">処理をキャンセル化しない場合、false</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // Base leave handling runs first. A failed commit shows its AppException and sets
            // isCanceled to true, so the caller is told to cancel leaving.
            base.LeaveForm(ref isCanceled);

            // 変更をコミット
            try
            {
                DataManager.GetInstance().Commit();
            }
            catch (AppException x)
            {
                x.ShowMessageBox(0, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// コンシステンシチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckConsistency()
        {
            // Validates the overall setting count. An error result is shown in a message box and
            // returned as false, which MenuPasteSetting uses to roll back to its snapshot.
            var checkResult = DataManager.CheckSettingCount();

            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(0, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ロギング設定登録・参照ボタンクリック
        /// </summary>
        /// <param name="sender">クリック対象のオブジェクト</param>
        /// <param name="e">クリック時のイベント情報</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Any pending copy or cut is discarded before changing forms, and the toolbar is
            // redrawn to match the empty clipboard.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // Uses the top selected row. RedrawButtons enables btnEdit only when exactly one row
            // is selected and it maps into the array; for example, grid row 3 gives slot 1.
            int index = this.grdLoggingSummary.SelectedTopRow - this.grdLoggingSummary.Rows.Fixed;

            DataManager manager = DataManager.GetInstance();
            LoggingSettingData[] dataArray = manager.SettingData.LoggingSettingDataArray;

            // An empty slot means a new setting will be created, so the add-count limit is checked
            // first. An error stops here without changing forms.
            if (dataArray[index] == null)
            {
                int count;
                AppCheckResult checkResult = DataManager.CheckAddSettingCount(SettingType.LoggingSetting, out count);

                if (checkResult.IsError)
                {
                    checkResult.ShowMessageBox(0, 0);
                    return;
                }
            }

            // The previous cursor is restored in finally even if ChangeForm throws.
            Cursor currentCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool isCanceled = false;
                // New-setting and edit modes differ only by the third FormTypeData argument;
                // isCanceled is not read afterwards.
                if (manager.SettingData.LoggingSettingDataArray[index] == null)
                {
                    // 新規作成
                    AppManager.GetInstance().ChangeForm(new FormTypeData(Ctrl.Common.FormType.LoggingSetting, index), ref isCanceled);
                }
                else
                {
                    // 編集
                    AppManager.GetInstance().ChangeForm(new FormTypeData(Ctrl.Common.FormType.LoggingSetting, index, 0), ref isCanceled);
                }
            }
            finally
            {
                this.Cursor = currentCursor;
            }

        }

        /// <summary>
        /// ロギング設定削除ボタンクリック
        /// </summary>
        /// <param name="sender">クリック対象のオブジェクト</param>
        /// <param name="e">クリック時のイベント情報</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes every selected slot after a single confirmation. The first pass only counts
            // selected rows that hold a setting, so a selection of empty rows alone gets an error
            // instead of the question.
            DataManager manager = DataManager.GetInstance();

            // 未設定または訂正不可の設定が含まれても強制的にすべて削除する
            List<int> selectRows = this.grdLoggingSummary.SelectedRows;
            int count = 0;
            for (int i = 0; i < selectRows.Count; i++)
            {
                // No range check here; the callers that test _isDelete rely on RedrawButtons
                // having confirmed that every selected row is inside the array.
                int index = selectRows[i] - this.grdLoggingSummary.Rows.Fixed;
                LoggingSettingData data = manager.SettingData.LoggingSettingDataArray[index];
                if (data == null)
                {
                    continue;
                }

                count++;
            }

            if (count == 0)
            {
                // Shown when every selected row is already empty; nothing is changed.
                CtrlError error = new CtrlError(GuiIconIdType.Error, 0, 0, Properties.Resources.SummaryDeleteUnselectError);
                error.ShowMessageBox();
                return;
            }

            CtrlError error1 = new CtrlError(GuiIconIdType.Question, 0, 0, Resources.DeleteConfirmMessage);
            DialogResult result = error1.ShowMessageBox(this, MessageBoxButtons.YesNo);
            if (result != DialogResult.Yes)
            {
                return;
            }

            // Empty slots in the selection are set to null again, which leaves them as they were.
            for (int i = 0; i < selectRows.Count; i++)
            {
                int index = selectRows[i] - this.grdLoggingSummary.Rows.Fixed;

                // ロギング設定削除
                manager.SettingData.LoggingSettingDataArray[index] = null;

                // index + 2 is the slot's grid row. The total-size cell is cleared because
                // RedrawGrid writes it only when the capacity is zero or more, so a stale value
                // would otherwise remain.
                grdLoggingSummary.SetValue(index + 2, m_iGColTotalSize, null);
            }
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            // _isChanged is reset by EnterForm and set by every command that edits the array.
            this._isChanged = true;

            // グリッド表示を更新する。
            this.RedrawGrid();

            // ツリーパネル再描画
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(Ctrl.Common.FormType.LoggingSummary));
            }
            // ステータスバー再描画
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// グリッドを設定内容で再描画する
        /// </summary>
        private void RedrawGrid()
        {
            // Rewrites every slot up to the project's maximum setting count, so callers can change
            // any number of slots and then call this once.
            DataManager manager = DataManager.GetInstance();
            LoggingSettingData[] dataArray = manager.SettingData.LoggingSettingDataArray;

            // ロギング設定数を取得する
            int iMaxSettingCount = manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            // Slot i goes to grid row i + Rows.Fixed and is labelled with i + 1 through
            // SettingDataNoFormat, so slot 0 shows number 1 on grid row 2.
            for (int i = 0; i < iMaxSettingCount; i++)
            {
                int index = i + this.grdLoggingSummary.Rows.Fixed;
                if (dataArray[i] == null)
                {
                    // ロギング無しの場合は、設定値No、他は、空欄で表示する。
                    string settingDataNo = string.Format(Properties.Resources.SettingDataNoFormat, i + 1);
                    this.grdLoggingSummary.SetValue(index, m_iGColNo, settingDataNo);
                    // An empty slot blanks every column after the number, including total size.
                    for (int j = 1; j < this.grdLoggingSummary.Cols.Count; j++)
                    {
                        this.grdLoggingSummary.SetValue(index, j, "");
                    }
                    continue;
                }

                // ロギング設定登録
                {
                    string settingDataNo = string.Format(Properties.Resources.SettingDataNoFormat, i + 1);
                    // The other columns are filled from the setting's preformatted string
                    // properties, one per column constant.
                    this.grdLoggingSummary.SetValue(index, m_iGColNo, settingDataNo);                                         // No.
                    this.grdLoggingSummary.SetValue(index, m_iGCoLogName, dataArray[i].StrLoggingName);                        // ロギング名
                    this.grdLoggingSummary.SetValue(index, m_iGColLogKind, dataArray[i].StrLoggingType);                        // ロギングタイプ
                    this.grdLoggingSummary.SetValue(index, m_iGColInterval, dataArray[i].StrLoggingIntervalType);               // ロギング周期
                    this.grdLoggingSummary.SetValue(index, m_iGColTrig, dataArray[i].StrLoggingTriggerType);                    // トリガ条件
                    this.grdLoggingSummary.SetValue(index, m_iGColBeRec, dataArray[i].StrBeforeTrigger);                        // トリガ 前n回
                    this.grdLoggingSummary.SetValue(index, m_iGColAfRec, dataArray[i].StrAfterTirgger);                         // トリガ 後n回
                    this.grdLoggingSummary.SetValue(index, m_iGColCsvDate, dataArray[i].StrCsvDateOutput);                      // CSV出力日時
                    this.grdLoggingSummary.SetValue(index, m_iGColCsvTrig, dataArray[i].StrCsvTriggerOutput);                   // CSV出力トリガ条件
                    this.grdLoggingSummary.SetValue(index, m_iGColSaveDir, dataArray[i].StrFileName);                           // ファイル名
                    this.grdLoggingSummary.SetValue(index, m_iGColSaveFile, dataArray[i].StrFileAdd);                           // ファイル追加書込み
                    this.grdLoggingSummary.SetValue(index, m_iGColSaveNum, dataArray[i].StrFileCount);                          // ファイル数
                    this.grdLoggingSummary.SetValue(index, m_iGColSaveChange, dataArray[i].StrFileSize);                        // ファイルサイズ変更

                    // ロギング動作状態
                    if (dataArray[i].LoggingIntervalData.BloggingIntervalStart)
                    {
                        this.grdLoggingSummary.SetValue(index, m_iGColMovement, Properties.Resources.LoggingSummaryControlTxtRun);
                    }
                    else
                    {
                        this.grdLoggingSummary.SetValue(index, m_iGColMovement, Properties.Resources.LoggingSummaryControlTxtStop);
                    }

                    // A negative capacity leaves the total-size cell untouched, which is why the
                    // editing commands clear that cell before redrawing.
                    int sdCapacitySize = DataManager.GetSDCapacityValue(i);
                    if (sdCapacitySize >= 0)
                    {
                        this.grdLoggingSummary.SetValue(index, m_iGColTotalSize, sdCapacitySize);//総容量サイズ
                    }
                }
            }

            // グリッドの列幅を調節する。
            this.grdLoggingSummary.AutoSizeCols();
            // ボタンの有効／無効を変更する。
            this.RedrawButtons();
        }

        /// <summary>
        /// ボタンを再描画する
        /// </summary>
        private void RedrawButtons()
        {
            // Recomputes btnEdit.Enabled and _isDelete from the current selection. It runs after
            // every redraw and on each selection change, and the delete entry points read the
            // cached _isDelete.
            DataManager manager = DataManager.GetInstance();
            LoggingSettingData[] dataArray = manager.SettingData.LoggingSettingDataArray;
            // Indexを算出する。
            int index = this.grdLoggingSummary.SelectedTopRow - this.grdLoggingSummary.Rows.Fixed;
            // 編集可能かどうか
            this.btnEdit.Enabled = (this.grdLoggingSummary.SelectedRows.Count == 1)
                && (0 <= index && index < dataArray.Length);

            // Starts as true for any non-empty selection, then drops to false if any selected row
            // falls outside the array, for example a row that would give index -1.
            _isDelete = this.grdLoggingSummary.SelectedRows.Count > 0;
            List<int> list = this.grdLoggingSummary.SelectedRows;
            for (int i = 0; i < list.Count; i++)
            {
                int selectIndex = list[i] - this.grdLoggingSummary.Rows.Fixed;
                if((selectIndex < 0 || dataArray.Length <= selectIndex))
                {
                    _isDelete = false;
                    break;
                }
            }
        }

        /// <summary>
        /// ロギング設定一覧ロギングサマリーグリッド SelChangedイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingSummary_SelChange(object sender, EventArgs e)
        {
            // Keeps the buttons, the parent's tree selection (given as the slot index of the
            // current row) and the toolbar in step with the grid selection.
            this.RedrawButtons();

            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelect(this.grdLoggingSummary.Row - this.grdLoggingSummary.Rows.Fixed);
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }
        #endregion


        #region 編集メニューの項目制御

        /// <summary>
        /// 設定のコピーが選択可能かどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy, and cut through IsMenuCutSettingEnabled, need the grid to be the active
            // control and at least one selected row. Empty slots may be copied; pasting them
            // empties the target slots.
            bool bIsEnabled = false;

            if (this.ActiveControl == this.grdLoggingSummary)
            {
                List<int> rowIndex = this.grdLoggingSummary.SelectedRows;
                bIsEnabled = rowIndex.Count >= 1;
            }

            return bIsEnabled;
        }

        /// <summary>
        /// 設定の貼り付けが選択可能かどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            // ロギング設定一覧以外にフォーカスがあった場合は処理を抜ける
            if (this.ActiveControl != this.grdLoggingSummary)
            {
                return false;
            }

            List<int> rowIndex = this.grdLoggingSummary.SelectedRows;
            if (rowIndex.Count == 0)
            {
                return false;
            }

            // コピー情報を取得
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            // Paste is offered only when the clipboard came from a control with this Name and this
            // grid's Name and still holds data. A finished cut-paste sets CopyData to null, which
            // turns paste off.
            if (copyDataInfo == null)
            {
                return false;
            }


            // クラス名を取得する
            if (copyDataInfo.ClassName != this.Name)
            {
                return false;
            }

            // グリッド名を取得する
            if (copyDataInfo.GridName != this.grdLoggingSummary.Name)
            {
                return false;
            }

            // コピーデータを取得する
            if (copyDataInfo.CopyData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定の切り取りが可能かどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuCutSettingEnabled()
        {
            // Cut has exactly the same preconditions as copy.
            return this.IsMenuCopySettingEnabled();
        }

        /// <summary>
        /// 設定の挿入（貼り付け）が選択可能かどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            // Copy-insert needs a pasteable clipboard that was filled by copy, not by cut.
            if (!this.IsMenuPasteSettingEnabled() || this._isCutSetting)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定の挿入（切り取り）が選択可能かどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuCutInsertSettingEnabled()
        {
            // Cut-insert is the mirror case: a pasteable clipboard that was filled by cut.
            if (!this.IsMenuPasteSettingEnabled() || !this._isCutSetting)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定の削除が選択可能かどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuDeleteSettingEnabled()
        {
            // Combines the cached _isDelete from RedrawButtons with the focus check.
            return this._isDelete && (this.ActiveControl == this.grdLoggingSummary);
        }


        /// <summary>
        /// [[編集]]－[[設定のコピー]]が選択された時の処理
        /// </summary>
        public override void MenuCopySetting()
        {
            if (!this.IsMenuCopySettingEnabled())
            {
                return;
            }

            this.CopySetting();
            // A copy replaces any earlier cut, so a later paste leaves the source slots in place.
            _isCutSetting = false;
        }

        /// <summary>
        /// [[編集]]－[[設定の貼り付け]] が選択された時の処理
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!this.IsMenuPasteSettingEnabled())
            {
                return;
            }

            var dataManager = DataManager.GetInstance();

            LoggingSettingData[] loggingSettingArray = dataManager.SettingData.LoggingSettingDataArray;
            // Array.Copy copies the slot references into a new array. Rolling back means assigning
            // this snapshot as LoggingSettingDataArray, which happens when the user declines an
            // overwrite or the count check fails.
            var oldDataArray = new LoggingSettingData[loggingSettingArray.Length]; //貼り付け失敗時に使用
            Array.Copy(loggingSettingArray, oldDataArray, loggingSettingArray.Length);

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            // CopyData is the List<LoggingSettingData> built by CopySetting; the class-name and
            // grid-name checks in IsMenuPasteSettingEnabled tie it to this control.
            List<LoggingSettingData> copyData = (List<LoggingSettingData>)copyDataInfo.CopyData;
            List<int> selectRows = this.grdLoggingSummary.SelectedRows;
            if (selectRows.Count == 0)
            // 選択されていない場合、貼り付けは行わない
            {
                return;
            }

            if (copyData.Count <= 0)
            {
                return;
            }

            //飛び飛びに選択されているか？
            bool noMultiIndex = true;
            // The selection counts as contiguous when each row is exactly one after the previous
            // one: rows 3, 4, 5 qualify, rows 3, 5 do not. Because list neighbours are compared,
            // this depends on SelectedRows being in ascending order.
            for (int i = 1; i < selectRows.Count; i++)
            {
                if (selectRows[i] - selectRows[i - 1] != 1)
                {//一つでも違ったら
                    noMultiIndex = false;
                    break;
                }
            }

            if (copyData.Count > 0)
            {
                if (this._isCutSetting || (noMultiIndex)) 
                {//切り取りだったら、コピー数で領域が決まる。
                    // For a cut or a contiguous selection, the paste starts at the top selected
                    // slot and needs copyData.Count slots. Top slot 3, 2 items and a maximum of 4
                    // give 5 > 4, so an error is shown before anything changes.
                    int PastSelectEndIndex = this.grdLoggingSummary.SelectedTopRow - this.grdLoggingSummary.Rows.Fixed + copyData.Count;
                    if (PastSelectEndIndex > dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                    {//貼り付け時の後ろ領域が領域外に出る
                        CtrlError error = new CtrlError(GuiIconIdType.Error, 0, 0, String.Format(Resources.SummaryPasteOverError, dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount().ToString()));
                        error.ShowMessageBox();
                        return;
                    }
                }
            }
            if (copyData.Count > 0 && this._isCutSetting)
            {//切り取りだったら
                // For a cut, the source slots are emptied before any target is written, so a
                // target that overlaps a source ends up holding the pasted copy.
                for (int i = 0; i < copyDataInfo.RowList.Count; i++)
                {//切り取り元を削除する。
                    int index = copyDataInfo.RowList[i] - this.grdLoggingSummary.Rows.Fixed;
                    loggingSettingArray[index] = null;

                    this.grdLoggingSummary.SetValue(index + 2, m_iGColTotalSize, null);//総容量クリア
                }
            }

            List<int> setIndexList = new List<int>();

            // rowCount is as follows. A cut pastes exactly the cut items. A contiguous copy fills
            // the larger of the item count and the selected count; one item onto three rows gives
            // 3. A scattered selection pastes onto each selected row.
            int defaultRowIndex = this.grdLoggingSummary.Rows.Fixed;
            // 行数の回数繰り返す
            int rowCount = this._isCutSetting ? copyData.Count : noMultiIndex ? Math.Max(copyData.Count, selectRows.Count) : selectRows.Count;
            // This first pass only asks about overwriting. The first in-range target that holds a
            // setting raises one Yes/No prompt. No restores the snapshot, which also undoes the
            // cut-source clearing. Yes breaks out, so any later occupied targets are overwritten
            // without asking.
            for (int i = 0; i < rowCount; i++)
            {
                int index = (this._isCutSetting || noMultiIndex ? selectRows[0] + i : selectRows[i]) - defaultRowIndex;

                if (index < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                {
                    if (loggingSettingArray[index] != null)
                    {
                        CtrlError error1 = new CtrlError(GuiIconIdType.Question, 0, 0, Resources.SummaryPasteOverWriteMsg);
                        DialogResult dialogResult = error1.ShowMessageBox(this, MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.No)
                        {
                            dataManager.SettingData.LoggingSettingDataArray = oldDataArray;
                            return;
                        }
                        break;
                    }
                }
            }

            for (int i = 0; i < rowCount; i++)
            {
                // For a cut or contiguous selection, targets run on consecutively from the first
                // selected row; otherwise they are the selected rows themselves. setIndexList
                // keeps grid row numbers for reselecting.
                setIndexList.Add((this._isCutSetting || noMultiIndex ? selectRows[0] + i : selectRows[i]));

                int index = setIndexList[i] - defaultRowIndex;

                // Targets at or beyond the maximum setting count are skipped.
                if (index < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                {
                    // i % copyData.Count cycles through the copied items: two items onto four
                    // target rows go A, B, A, B. A null item empties the target.
                    if (copyData[i % copyData.Count] == null)
                    {
                        loggingSettingArray[index] = null;
                    }
                    else
                    {
                        loggingSettingArray[index] = null;
                        // Each target gets its own clone, and that clone's file name and setting
                        // name pass through DataManager's de-duplication helpers before it is
                        // stored.
                        LoggingSettingData data = (LoggingSettingData)copyData[i % copyData.Count].Clone();

                        // ファイル名をチェックし、重複している場合は重複チェック回避を行う
                        string oldSaveFileName = data.LoggingSaveData.StrFileName;
                        data.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.LoggingSetting, oldSaveFileName, data);
                        // 設定名をチェックし、重複している場合は重複チェック回避を行う
                        string oldSaveSettingName = data.StrLoggingName;
                        data.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.LoggingSetting, oldSaveSettingName);

                        loggingSettingArray[index] = data;
                    }

                    dataManager.SettingData.LoggingSettingDataArray = loggingSettingArray;
                }
            }

            // The pasted rows are reselected before the count check, so they stay selected even if
            // the check restores the snapshot.
            this.grdLoggingSummary.SelectedRows = setIndexList;

            // A failed setting-count check rolls the array back to the snapshot and returns
            // without redrawing or changing the clipboard.
            if (!this.CheckConsistency())
            {
                dataManager.SettingData.LoggingSettingDataArray = oldDataArray;
                return;
            }

            // If any pasted grid row (top selected row + i) is also in the clipboard's source row
            // list, the clipboard data is dropped, which turns off further pastes.
            for (int i = 0; i < copyData.Count; i++)
            {
                int index = i + this.grdLoggingSummary.SelectedTopRow;
                if (copyDataInfo.RowList.Contains(index))
                {
                    //ロギング設定切り取りは、強制クリア
                    copyDataInfo.CopyData = null;
                }
            }

            // A cut can be pasted only once, because CopyData is cleared after every cut paste.
            if (this._isCutSetting)
            {
                copyDataInfo.CopyData = null;
            }

            this._isCutSetting = false;

            // グリッド表示更新
            this.RedrawGrid();

            this._isChanged = true;
            // ボタン状態
            this.RedrawButtons();

            // ツリーパネル、ステータスバー、再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// [[編集]]－[[設定の切り取り]]が選択された時の処理
        /// </summary>
        public override void MenuCutSetting()
        {
            if (!this.IsMenuCutSettingEnabled())
            {
                return;
            }

            this.CopySetting();
            // Cutting only records the selection; the source slots are emptied later, when a paste
            // or cut-insert runs.
            this._isCutSetting = true;
        }

        /// <summary>
        /// [[編集]]－[[設定の挿入（コピー）]]が選択された時の処理
        /// </summary>
        private void CopyInsertSetting()
        {
            // Inserts the copied items at the top selected slot and shifts the following slots
            // down by the item count. The insert is refused if it would run past the maximum count
            // or push an existing setting off the end.
            if (!this.IsMenuCopyInsertSettingEnabled())
            {
                return;
            }

            var copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<LoggingSettingData> copyData = (List<LoggingSettingData>)copyDataInfo.CopyData;

            if (copyData.Count == 0)
            {
                return;
            }

            DataManager manager = DataManager.GetInstance();
            LoggingSettingData[] dataArray = manager.SettingData.LoggingSettingDataArray;

            int index = this.grdLoggingSummary.SelectedTopRow - this.grdLoggingSummary.Rows.Fixed;

            int moveCount = 0;
            bool spaceCheck = false;
            // Example: maximum 4, top slot 1 and 2 items gives 1 + 2 = 3, which fits. Slots 2 and
            // 3, the last two, must then both be empty, because the shift would push them out.
            if (index + copyData.Count > manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
            {
                // 領域外となるため、空領域チェックは行わず、貼り付け不可とする、
                spaceCheck = true;
            }
            else
            {
                moveCount = copyData.Count;
                // 超えた領域に設定情報が無いかチェックを行う
                for (int i = manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount() - moveCount; i < manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    if (dataArray[i] != null)
                    {
                        // 設定情報が存在するため、空領域チェックは行わず、貼り付け不可とする、
                        spaceCheck = true;
                        break;
                    }
                }
            }

            if (spaceCheck)
            {
                // 「領域外の設定情報が存在するので、貼り付け不可」のエラーダイアログ表示
                CtrlError error = new CtrlError(GuiIconIdType.Error, 0, 0,
                        String.Format(Resources.SummaryInsertOverError, manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount().ToString()));
                error.ShowMessageBox();
                return;
            }

            if (moveCount > 0)
            {
                //末尾後ろを切り取って保存
                List<LoggingSettingData> cutData = new List<LoggingSettingData>();
                // Every slot from the top slot to the end is moved into cutData and then written
                // back moveCount slots later; the tail of cutData, already checked to be empty, is
                // dropped. Slots A, B, empty, empty with top slot 1 and one item give cutData B,
                // empty, empty, and A, empty, B, empty before the paste.
                for (int i = index; i < manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    cutData.Add(dataArray[i]);
                    dataArray[i] = null;
                    grdLoggingSummary.SetValue(index + 2, m_iGColTotalSize, null);
                }
                //保存しておいた領域を移動する
                int insertCopyIndex = 0;
                for (int i = index + moveCount; i < manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    if (cutData[insertCopyIndex] == null)
                    {
                        dataArray[i] = null;
                    }
                    else
                    {
                        // Shifted settings are stored as clones.
                        LoggingSettingData data = (LoggingSettingData)cutData[insertCopyIndex].Clone();
                        dataArray[i] = data;
                    }
                    insertCopyIndex++;
                }
            }

            //貼り付け
            for (int i = 0; i < copyData.Count; i++)
            {
                // Copied items fill slots index through index + count - 1 as de-duplicated clones.
                // A null item leaves its slot empty, because the shift has already emptied it.
                if (copyData[i] != null)
                {
                    LoggingSettingData data = (LoggingSettingData)copyData[i].Clone();

                    // ファイル名をチェックし、重複している場合は重複チェック回避を行う
                    string oldSaveFileName = data.LoggingSaveData.StrFileName;
                    data.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.LoggingSetting, oldSaveFileName, data);
                    // 設定名をチェックし、重複している場合は重複チェック回避を行う
                    string oldSaveSettingName = data.StrLoggingName;
                    data.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.LoggingSetting, oldSaveSettingName);

                    dataArray[index + i] = data;
                }
            }

            // Unlike a cut-insert, this keeps the clipboard, so the same copy can be inserted
            // again.
            AppManager.GetInstance().RedrawToolBar();
            this.RedrawGrid();

            this._isChanged = true;

            // ボタン状態
            this.RedrawButtons();

            // ツリーパネル、ステータスバー、再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// [[編集]]－[[設定の挿入（切り取り）]]が選択された時の処理
        /// </summary>
        private void CutInsertSetting()
        {
            // Moves the cut rows so they sit just before the top selected slot. Only the span from
            // the smallest affected slot to the largest is rebuilt, and slots outside it keep
            // their contents.
            if (!this.IsMenuCutInsertSettingEnabled())
            {
                return;
            }

            int rows = 0;
            // minIndex starts at the maximum count and maxIndex at 0, so the source loop below
            // narrows them to the actual source slots.
            int minIndex = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            int maxIndex = 0;

            var copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<LoggingSettingData> copyData = (List<LoggingSettingData>)copyDataInfo.CopyData;

            if (copyData.Count == 0)
            {
                // コピーデータが無い場合、貼り付けは行わない
                return;
            }

            DataManager manager = DataManager.GetInstance();
            LoggingSettingData[] dataArray = manager.SettingData.LoggingSettingDataArray;

            int selectTopRow = this.grdLoggingSummary.SelectedTopRow - this.grdLoggingSummary.Rows.Fixed;

            // rows counts cut sources above the insertion point, since removing them moves the
            // insertion point up by that many.
            for (int i = 0; i < copyDataInfo.RowList.Count; i++)
            {
                int index = copyDataInfo.RowList[i] - this.grdLoggingSummary.Rows.Fixed;

                if (index < selectTopRow)
                {
                    rows++;
                }

                if (index < minIndex)
                {
                    minIndex = index;
                }

                if (index > maxIndex)
                {
                    maxIndex = index;
                }
            }

            // beginIndex is the insertion slot after the sources are removed, clamped at 0; it can
            // lower minIndex.
            int beginIndex = selectTopRow - rows;
            if (beginIndex < 0)
            {
                beginIndex = 0;
            }

            if (beginIndex < minIndex)
            {
                minIndex = beginIndex;
            }

            // The last slot the moved items will occupy can raise maxIndex.
            beginIndex = selectTopRow - rows + (copyData.Count - 1);
            if (beginIndex > maxIndex)
            {
                maxIndex = beginIndex;
            }


            List<LoggingSettingData> dataList = new List<LoggingSettingData>();
            // Walks the span in order, skipping source slots and emitting the cut items just
            // before the slot at selectTopRow. With A, B, C, D, cut slot 2 (C) and top slot 0, the
            // span 0 to 2 yields C, A, B, which gives C, A, B, D.
            for (int i = minIndex; i <= maxIndex; i++)
            {
                bool isCopyNonDataRow = false;
                for (int j = 0; j < copyDataInfo.RowList.Count; j++)
                {
                    int rowCopy = copyDataInfo.RowList[j] - this.grdLoggingSummary.Rows.Fixed;
                    if (rowCopy == i)
                    {
                        isCopyNonDataRow = true;
                        break;
                    }
                }

                if (i == selectTopRow)
                {
                    for (int j = 0; j < copyData.Count; j++)
                    {
                        LoggingSettingData cutData = null;
                        if (copyData[j] != null)
                        {
                            cutData = (LoggingSettingData)copyData[j].Clone();
                        }
                        dataList.Add(cutData);
                    }
                }

                if (!isCopyNonDataRow)
                {
                    dataList.Add(dataArray[i]);
                }
            }

            // When selectTopRow lies beyond the span, the cut items were never emitted and are
            // appended. With cut slot 0 (A) and top slot 2, rows is 1 and the span 0 to 1 yields
            // only B; appending A gives B, A, C, D.
            if (dataList.Count < (maxIndex - minIndex + 1))
            {
                for (int i = 0; i < copyData.Count; i++)
                {
                    LoggingSettingData cutData = null;
                    if (copyData[i] != null)
                    {
                        cutData = (LoggingSettingData)copyData[i].Clone();
                    }
                    dataList.Add(cutData);
                }
            }

            // dataList now has one entry per slot in the span. Each entry is written back as a
            // clone, and slots that become empty also get their total-size cell cleared at grid
            // row i + 2.
            int copyIndex = 0;
            for (int i = minIndex; i <= maxIndex; i++)
            {
                if (dataList[copyIndex] == null)
                {
                    dataArray[i] = null;
                    grdLoggingSummary.SetValue(i + 2, m_iGColTotalSize, null);
                }
                else
                {
                    LoggingSettingData data = (LoggingSettingData)dataList[copyIndex].Clone();
                    dataArray[i] = data;
                }
                copyIndex++;
            }

            // The cut is used up: discarding the clipboard turns off paste and both inserts.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // グリッド表示更新
            this.RedrawGrid();

            this._isChanged = true;

            // ボタン状態
            this.RedrawButtons();

            // ツリーパネル、ステータスバー、再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// [[編集]]－[[設定の削除]]が選択された時の処理
        /// </summary>
        public override void MenuDeleteSetting()
        {
            if (!_isDelete)
            {
                return;
            }

            // sender and e are passed as null, which btnDelete_Click does not read.
            btnDelete_Click(null, null);
        }
        

        /// <summary>
        /// Empties one slot by array index without confirmation or the empty-selection check used
        /// by btnDelete_Click, then refreshes the grid, tree panel, status bar and toolbar.
        /// settingIndex must be a valid array index.
        /// </summary>
        public void MenuDeleteItem(int settingIndex)
        {
            // ロギング設定情報を取得
            var dataManager = DataManager.GetInstance();
            dataManager.SettingData.LoggingSettingDataArray[settingIndex] = null;
            this._isChanged = true;

            // グリッド表示を更新する。
            this.RedrawGrid();

            // ツリーパネル再描画
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(Ctrl.Common.FormType.LoggingSummary));
            }
            // ステータスバー再描画
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// ロギング設定一覧画面に最初に選択させる行のインデックスを設定する
        /// </summary>
        public int InitSettingIndex
        {
            // Stores a slot index, without the fixed-row offset, that EnterForm selects next (-1
            // there means the first data row), and clears the grid's current row.
            set
            {
                this._initSettingIndex = value;

                // 前回画面上での選択行の選択状態を解除する
                this.grdLoggingSummary.Row = -1;
            }
        }

        /// <summary>
        /// ロギング設定一覧ロギングサマリーグリッド DblClickイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingSummary_DoubleClick(object sender, EventArgs e)
        {
            // ダブルクリックされた座標を取得
            System.Windows.Forms.MouseEventArgs ev = e as System.Windows.Forms.MouseEventArgs;

            // 座標が行ヘッダー上の場合は何もしない
            if (ev != null && this.grdLoggingSummary.IsRowHeader(ev.Y))
            {
                return;
            }

            // 参照／編集ボタンが表示かつ有効な場合は行操作を行う。
            if (this.btnEdit.Visible == true && this.btnEdit.Enabled == true)
            {
                // A double-click edits only when btnEdit would accept a click, so it inherits the
                // rule from RedrawButtons: exactly one selected row, inside the array.
                btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// ロギング設定一覧ロギングサマリーグリッド　KeyDownイベント
        /// </summary>
        private void grdLoggingSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same guarded delete as the menus.
            if (e.KeyCode == Keys.Delete)
            {
                if (!_isDelete)
                {
                    return;
                }
                this.btnDelete_Click(sender, e);
            }
        }
        #endregion

        #region コンテキストメニュー

        /// <summary>
        /// コンテキストメニュー開始処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Focus moves to the grid first, because every enablement check below requires the
            // grid to be the ActiveControl.
            this.grdLoggingSummary.Focus();

            this.contextMenuCutSetting.Enabled = this.IsMenuCutSettingEnabled();
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuCopyInsertSetting.Enabled = this.IsMenuCopyInsertSettingEnabled();
            this.contextMenuCutInsertSetting.Enabled = this.IsMenuCutInsertSettingEnabled();
            this.contextMenuDelete.Enabled = this.IsMenuDeleteSettingEnabled();
            this.contextMenuUpSetting.Enabled = this.IsMenuUpSettingEnabled();
            this.contextMenuDownSetting.Enabled = this.IsMenuDownSettingEnabled();
        }

        /// <summary>
        /// コンテキストメニュー [設定のコピー] クリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCopySettingEnabled() == true)
            {
                this.MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニュー [設定を貼り付ける] クリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuPasteSettingEnabled() == true)
            {
                this.MenuPasteSetting();
            }
        }

        /// <summary>
        /// コンテキストメニュー [削除] クリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            if (!_isDelete)
            {
                return;
            }

            this.btnDelete_Click(sender, e);
        }

        /// <summary>
        /// コンテキストメニュー [設定の切り取り] クリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCutSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCutSettingEnabled() == true)
            {
                this.MenuCutSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニュー [設定の挿入（コピー）] クリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCopyInsertSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCopyInsertSettingEnabled() == true)
            {
                this.CopyInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// ロギング設定情報コピー
        /// 選択行のロギング設定を取得し、コピー情報に格納する。
        /// </summary>
        private void CopySetting()
        {
            // ClassName and GridName identify the source; IsMenuPasteSettingEnabled compares them
            // with this control's Name and the grid's Name before allowing a paste.
            CopyDataInfo copyDataInfo = new CopyDataInfo();

            // クラス名をコピー情報に格納する
            copyDataInfo.ClassName = this.Name;

            // グリッド名をコピー情報に格納する
            copyDataInfo.GridName = this.grdLoggingSummary.Name;

            // コピー情報を取得
            List<LoggingSettingData> listSetting = new List<LoggingSettingData>();
            DataManager manager = DataManager.GetInstance();
            LoggingSettingData[] dataArray = manager.SettingData.LoggingSettingDataArray;

            List<int> rows = this.grdLoggingSummary.SelectedRows;
            for (int i = 0; i < rows.Count; i++)
            {
                int index = rows[i] - this.grdLoggingSummary.Rows.Fixed;
                // The list stores references to the current settings, with null for empty slots,
                // not clones; paste and insert make the clones when writing.
                listSetting.Add(dataArray[index]);
            }

            // ロギング設定情報列に格納する
            copyDataInfo.CopyData = listSetting;

            // ロギング設定情報が格納されている選択中の行を格納する
            copyDataInfo.RowList = rows;

            // RowList holds grid row numbers, including the fixed-row offset.
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// コンテキストメニュー [設定の挿入（切り取り）] クリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCutInsertSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCutInsertSettingEnabled() == true)
            {
                this.CutInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// 前に移動が選択可能かどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuUpSettingEnabled()
        {
            // Moving up is offered when the grid is active, at least one row is selected and no
            // selected row is slot 0.
            bool Enabled = false;
            if (this.ActiveControl == this.grdLoggingSummary)
            {
                List<int> selectRows = this.grdLoggingSummary.SelectedRows;
                if (selectRows.Count > 0)
                {
                    Enabled = true;
                    for (int i = 0; i < selectRows.Count; i++)
                    {
                        int index = selectRows[i] - this.grdLoggingSummary.Rows.Fixed;
                        // 先頭ならFALSE
                        if (index == 0)
                        {
                            Enabled = false;
                            break;
                        }
                    }
                }
            }

            return Enabled;
        }

        /// <summary>
        /// 後に移動が選択可能かどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuDownSettingEnabled()
        {
            // Moving down is blocked if any selected row is the last slot, the maximum count minus
            // 1; with a maximum of 4, slot 3 blocks it.
            bool Enabled = false;
            if (this.ActiveControl == this.grdLoggingSummary)
            {
                var dataManager = DataManager.GetInstance();
                LoggingSettingData[] loggingDataArray = dataManager.SettingData.LoggingSettingDataArray;
                List<int> selectRows = this.grdLoggingSummary.SelectedRows;
                if (selectRows.Count > 0)
                {
                    Enabled = true;
                    for (int i = 0; i < selectRows.Count; i++)
                    {
                        int index = selectRows[i] - this.grdLoggingSummary.Rows.Fixed;
                        // 最後尾なら、FALSE
                        if (index == (dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount() - 1))
                        {
                            Enabled = false;
                            break;
                        }
                    }
                }
            }

            return Enabled;
        }

        /// <summary>
        /// コンテキストメニュー [前に移動] クリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuUpSetting_Click(object sender, EventArgs e)
        {

            // Swaps each selected slot with the one above it, in list order, and moves the
            // selection with it. For A, B, C with B and C selected: B swaps with A giving B, A, C,
            // then C swaps with A giving B, C, A. Precondition: no selected row is slot 0, which
            // IsMenuUpSettingEnabled checks.
            List<int> selectRows = this.grdLoggingSummary.SelectedRows;

            if (selectRows.Count == 0)
            {
                return;
            }

            for (int i = 0; i < selectRows.Count; i++)
            {
                int index = selectRows[i] - this.grdLoggingSummary.Rows.Fixed;

                DataManager manager = DataManager.GetInstance();
                LoggingSettingData[] dataArray = manager.SettingData.LoggingSettingDataArray;
                AppUtil.Swap<LoggingSettingData>(ref dataArray[index], ref dataArray[index - 1]);
                
                // Clears the total-size cell at the slot's original grid row (index + 2) before
                // RedrawGrid, which writes only capacities of zero or more.
                grdLoggingSummary.SetValue(index + 2, m_iGColTotalSize, null);//総容量クリア

                //選択行をずらす
                selectRows[i]--;
            }

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            // グリッド表示を更新する。
            this.RedrawGrid();
            this._isChanged = true;

            // Reselects the moved rows at their new grid positions.
            this.grdLoggingSummary.SelectedRows = selectRows;

            // ボタン状態
            this.RedrawButtons();

            // ツリーパネル、ステータスバー、再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// コンテキストメニュー [後に移動] クリックイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuDownSetting_Click(object sender, EventArgs e)
        {
            List<int> selectRows = this.grdLoggingSummary.SelectedRows;

            if (selectRows.Count == 0)
            {
                return;
            }

            // Walks the selection from the last entry backwards so a contiguous block moves as a
            // unit. For A, B, C with A and B selected: B swaps with C, then A swaps with C, giving
            // C, A, B. Precondition: no selected row is the last slot.
            for (int i = selectRows.Count - 1; i >= 0; i--)
            {
                int index = selectRows[i] - this.grdLoggingSummary.Rows.Fixed;

                DataManager manager = DataManager.GetInstance();
                LoggingSettingData[] dataArray = manager.SettingData.LoggingSettingDataArray;
                AppUtil.Swap<LoggingSettingData>(ref dataArray[index], ref dataArray[index + 1]);

                grdLoggingSummary.SetValue(index + 2, m_iGColTotalSize, null);//総容量クリア

                //選択行をずらす
                selectRows[i]++;
            }

            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();
            // グリッド表示を更新する。
            this.RedrawGrid();
            this._isChanged = true;

            this.grdLoggingSummary.SelectedRows = selectRows;

            // ボタン状態
            this.RedrawButtons();

            // ツリーパネル、ステータスバー、再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// [[編集]]－[[前に移動]]が選択された時の処理
        /// </summary>
        public override void MenuMoveUp()
        {
            // The edit-menu entry points delegate to the context-menu handlers after the base
            // call. The up and down handlers do not check enablement themselves, while the insert
            // handlers below do.
            base.MenuMoveUp();

            this.contextMenuUpSetting_Click(null, null);
        }

        /// <summary>
        /// [[編集]]－[[後に移動]]が選択された時の処理
        /// </summary>
        public override void MenuMoveDown()
        {
            base.MenuMoveDown();

            this.contextMenuDownSetting_Click(null, null);
        }

        /// <summary>
        /// [[編集]]－[[パラメータの挿入（コピー）]]が選択された時の処理
        /// </summary>
        public override void MenuCopyInsertSetting()
        {
            base.MenuCopyInsertSetting();

            this.contextMenuCopyInsertSetting_Click(null, null);
        }

        /// <summary>
        /// [[編集]]－[[パラメータの挿入（切り取り）]]が選択された時の処理
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            base.MenuCutInsertSetting();

            this.contextMenuCutInsertSetting_Click(null, null);
        }

        #endregion

        #region リサイズ
        /// <summary>
        /// フォームのサイズに合わせて内部のサイズを調整する
        /// </summary>
        public override void SetControlPos()
        {
            // Sizes the control to the parent's second split pane. Above a width of 788 pixels,
            // the control takes the pane width minus 10 and the grid minus 48, so 1000 gives 990
            // and 952; otherwise fixed widths of 780 and 740 are used.
            Size parentSize = ((BaseForm)this.ParentForm).GetSplitPane2Size();

            Size thisCtrlSize = this.Size;
            Size gridCtrlSize = this.grdLoggingSummary.Size;

            if (788 < parentSize.Width)
            {
                thisCtrlSize.Width = parentSize.Width - 10;
                gridCtrlSize.Width = parentSize.Width - 48;
            }
            else
            {
                thisCtrlSize.Width = 780;
                gridCtrlSize.Width = 740;
            }

            System.Drawing.Point point = this.btnEdit.Location;

            // The height fills the pane minus 10 unless that would cut off btnEdit; in that case
            // it ends 10 pixels below the button. The grid's height is left unchanged.
            if ((point.Y + this.btnEdit.Size.Height + 10) < parentSize.Height)
            {
                thisCtrlSize.Height = parentSize.Height - 10;
            }
            else
            {
                thisCtrlSize.Height = this.btnEdit.Location.Y + this.btnEdit.Size.Height + 10;
            }

            this.Size = thisCtrlSize;
            this.grdLoggingSummary.Size = gridCtrlSize;
        }
        #endregion

        #region フォーカスイベント

        /// <summary>
        /// グリッド取得フォーカス
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingSummary_Enter(object sender, EventArgs e)
        {
            // ツリーの選択状態を合わせる
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelect(this.grdLoggingSummary.Row - this.grdLoggingSummary.Rows.Fixed);
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// グリッドフォーカス解除
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingSummary_Leave(object sender, EventArgs e)
        {
            // ツールバー表示更新
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }

            // One-shot: when BLeaveGrid was set false, focus is pulled back to this control once
            // and the flag returns to true.
            if (!m_bLeaveGrid)
            {
                this.Focus();
                m_bLeaveGrid = true;
            }
        }

        /// <summary>
        /// ボタン取得フォーカス
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnEdit_Enter(object sender, EventArgs e)
        {
            // ハイライトの非表示を解除する。
            grdLoggingSummary.HighLight = HighLightEnum.Always;
        }

        /// <summary>
        /// ボタンフォーカス解除
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnEdit_Leave(object sender, EventArgs e)
        {
            // ハイライトをフォーカス時のみの表示に戻す。
            grdLoggingSummary.HighLight = HighLightEnum.WithFocus;
        }

        #endregion
        #region IItemControl メンバ

        //アイテムの新規作成
        /// <summary>
        /// 新規ロギング設定を追加できるかどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuAddItemEnabled()
        {
            // Adding is always offered here; btnEdit_Click runs the add-count check when an empty
            // slot is edited.
            return true;
        }


        //ロギング設定名設定、参照ボタンEdit_click() 参照
        /// <summary>
        /// 選択されているロギング設定情報のインデックスを取得する
        /// </summary>
        /// <returns>ロギング設定情報のインデックス</returns>
        public int GetSelectLoggingSettingDataIndex()
        {
            // Returns the slot index of the first selected row that holds a setting, skipping
            // empty ones, or -1 if none does. For example, selected slots 1 (empty) and 3 give 3.
            int index = -1;

            DataManager manager = DataManager.GetInstance();
            List<int> rows = this.grdLoggingSummary.SelectedRows;
            for (int i = 0; i < rows.Count; i++)
            {
                int iOffsetIndex = rows[i] - this.grdLoggingSummary.Rows.Fixed;
                LoggingSettingData data = manager.SettingData.LoggingSettingDataArray[iOffsetIndex];
                if (null == data)
                {
                    continue;
                }

                index = iOffsetIndex;
                break;
            }

            return index;
        }

        /// <summary>
        /// グリッドで選択されている行のインデックス一覧を取得する
        /// </summary>
        /// <returns>グリッドで選択されている行のインデックス一覧</returns>
        public List<int> GetGridSelectRowIndexs()
        {
            // ロギング設定情報取得
            DataManager manager = DataManager.GetInstance();

            // グリッドで選択されている行の一覧を取得する
            List<int> selectRows = this.grdLoggingSummary.SelectedRows;
            // Collects the slot indexes, not grid rows, of selected rows that hold a setting, in
            // selection order. Empty slots are left out, so the result may be empty.
            List<int> selectIndexs = new List<int>(0);
            
            for (int i = 0; i < selectRows.Count; i++)
            {
                int iOffsetIndex = selectRows[i] - this.grdLoggingSummary.Rows.Fixed;
                LoggingSettingData data = manager.SettingData.LoggingSettingDataArray[iOffsetIndex];
                if (null == data)
                {
                    continue;
                }

                selectIndexs.Add(iOffsetIndex);
            }

            return selectIndexs;
        }
        /// <summary>
        /// 設定項目をコピーできるかどうかを判断する
        /// </summary>
        /// <returns>選択可能な場合、TRUE</returns>
        public override bool IsMenuCopyItemEnabled()
        {
            // Item copy is never offered on this screen; setting copy goes through
            // IsMenuCopySettingEnabled instead.
            return false;
        }
        #endregion

        /// <summary>
        /// 指定されたインデックスの行を選択する
        /// </summary>
        /// <param name="index">ロギング設定情報のインデックス</param>
        /// <param name="bFocus">グリッドにフォーカスを移動する場合、true</param>
        public override void SelectGridRow(int index, bool bFocus)
        {
            // index is a slot index, and adding Rows.Fixed gives its grid row, so slot 0 maps to
            // row 2.
            int rowIndex = index + grdLoggingSummary.Rows.Fixed;

            // 一度選択を解除してから行を選択する
            grdLoggingSummary.Row = -1;
            grdLoggingSummary.Row = rowIndex;

            if (bFocus)
            {
                grdLoggingSummary.Focus();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Designer layout: two fixed header rows plus four data rows, read-only cells,
        /// ListBox-style multi-row selection, and merging only in fixed cells. The grid's Enter,
        /// KeyDown, SelChange, Leave and DoubleClick events are wired to this class's handlers.
        /// Texts, positions and style info come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSummaryControl_FX5CPU));
            this.grdLoggingSummary = new CustomFlexGrid(this.components);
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
            this.grdLoggingSummary.AccessibleDescription = null;
            this.grdLoggingSummary.AccessibleName = null;
            this.grdLoggingSummary.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdLoggingSummary.AllowEditing = false;
            this.grdLoggingSummary.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            this.grdLoggingSummary.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdLoggingSummary, "grdLoggingSummary");
            this.grdLoggingSummary.BackColor = System.Drawing.Color.AliceBlue;
            this.grdLoggingSummary.BackgroundImage = null;
            this.grdLoggingSummary.ContextMenuStrip = this.contextMenuStrip;
            this.grdLoggingSummary.ExtendLastCol = true;
            this.grdLoggingSummary.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdLoggingSummary.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdLoggingSummary.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.grdLoggingSummary.Name = "grdLoggingSummary";
            this.grdLoggingSummary.Rows.Count = 6;
            this.grdLoggingSummary.Rows.DefaultSize = 16;
            this.grdLoggingSummary.Rows.Fixed = 2;
            this.grdLoggingSummary.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdLoggingSummary.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdLoggingSummary.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingSummary.SelectedRows")));
            this.grdLoggingSummary.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdLoggingSummary.ShowCellLabels = true;
            this.grdLoggingSummary.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Columns;
            this.grdLoggingSummary.StyleInfo = resources.GetString("grdLoggingSummary.StyleInfo");
            this.grdLoggingSummary.Enter += new System.EventHandler(this.grdLoggingSummary_Enter);
            this.grdLoggingSummary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLoggingSummary_KeyDown);
            this.grdLoggingSummary.SelChange += new System.EventHandler(this.grdLoggingSummary_SelChange);
            this.grdLoggingSummary.Leave += new System.EventHandler(this.grdLoggingSummary_Leave);
            this.grdLoggingSummary.DoubleClick += new System.EventHandler(this.grdLoggingSummary_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.AccessibleDescription = null;
            this.contextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.BackgroundImage = null;
            this.contextMenuStrip.Font = null;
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
            this.contextMenuCutSetting.AccessibleDescription = null;
            this.contextMenuCutSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuCutSetting, "contextMenuCutSetting");
            this.contextMenuCutSetting.BackgroundImage = null;
            this.contextMenuCutSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_cut;
            this.contextMenuCutSetting.Name = "contextMenuCutSetting";
            this.contextMenuCutSetting.ShortcutKeyDisplayString = null;
            this.contextMenuCutSetting.Click += new System.EventHandler(this.contextMenuCutSetting_Click);
            // 
            // contextMenuCopySetting
            // 
            this.contextMenuCopySetting.AccessibleDescription = null;
            this.contextMenuCopySetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.BackgroundImage = null;
            this.contextMenuCopySetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_copy;
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.ShortcutKeyDisplayString = null;
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            this.contextMenuPasteSetting.AccessibleDescription = null;
            this.contextMenuPasteSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.BackgroundImage = null;
            this.contextMenuPasteSetting.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.toolbar_paste;
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.ShortcutKeyDisplayString = null;
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.AccessibleDescription = null;
            this.toolStripSeparator.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // contextMenuCopyInsertSetting
            // 
            this.contextMenuCopyInsertSetting.AccessibleDescription = null;
            this.contextMenuCopyInsertSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuCopyInsertSetting, "contextMenuCopyInsertSetting");
            this.contextMenuCopyInsertSetting.BackgroundImage = null;
            this.contextMenuCopyInsertSetting.Name = "contextMenuCopyInsertSetting";
            this.contextMenuCopyInsertSetting.ShortcutKeyDisplayString = null;
            this.contextMenuCopyInsertSetting.Click += new System.EventHandler(this.contextMenuCopyInsertSetting_Click);
            // 
            // contextMenuCutInsertSetting
            // 
            this.contextMenuCutInsertSetting.AccessibleDescription = null;
            this.contextMenuCutInsertSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuCutInsertSetting, "contextMenuCutInsertSetting");
            this.contextMenuCutInsertSetting.BackgroundImage = null;
            this.contextMenuCutInsertSetting.Name = "contextMenuCutInsertSetting";
            this.contextMenuCutInsertSetting.ShortcutKeyDisplayString = null;
            this.contextMenuCutInsertSetting.Click += new System.EventHandler(this.contextMenuCutInsertSetting_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.AccessibleDescription = null;
            this.contextMenuDelete.AccessibleName = null;
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.BackgroundImage = null;
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.ShortcutKeyDisplayString = null;
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // contextMenuUpSetting
            // 
            this.contextMenuUpSetting.AccessibleDescription = null;
            this.contextMenuUpSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuUpSetting, "contextMenuUpSetting");
            this.contextMenuUpSetting.BackgroundImage = null;
            this.contextMenuUpSetting.Name = "contextMenuUpSetting";
            this.contextMenuUpSetting.ShortcutKeyDisplayString = null;
            this.contextMenuUpSetting.Click += new System.EventHandler(this.contextMenuUpSetting_Click);
            // 
            // contextMenuDownSetting
            // 
            this.contextMenuDownSetting.AccessibleDescription = null;
            this.contextMenuDownSetting.AccessibleName = null;
            resources.ApplyResources(this.contextMenuDownSetting, "contextMenuDownSetting");
            this.contextMenuDownSetting.BackgroundImage = null;
            this.contextMenuDownSetting.Name = "contextMenuDownSetting";
            this.contextMenuDownSetting.ShortcutKeyDisplayString = null;
            this.contextMenuDownSetting.Click += new System.EventHandler(this.contextMenuDownSetting_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = null;
            this.btnEdit.AccessibleName = null;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.BackgroundImage = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Leave += new System.EventHandler(this.btnEdit_Leave);
            this.btnEdit.Enter += new System.EventHandler(this.btnEdit_Enter);
            // 
            // lblLoggingSetting
            // 
            this.lblLoggingSetting.AccessibleDescription = null;
            this.lblLoggingSetting.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingSetting, "lblLoggingSetting");
            this.lblLoggingSetting.Name = "lblLoggingSetting";
            // 
            // LoggingSummaryControl_FX5CPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblLoggingSetting);
            this.Controls.Add(this.grdLoggingSummary);
            this.Controls.Add(this.btnEdit);
            this.Name = "LoggingSummaryControl_FX5CPU";
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingSummary)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
