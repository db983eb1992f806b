/*
 * Shows the logging settings held in DataManager's LoggingSettingDataArray as a grid and lets the
 * user edit, delete, copy, cut, paste, insert and reorder them; slot i of the array appears in
 * grid row i + Rows.Fixed, below two fixed header rows. Each action reads or writes the shared
 * array directly and then calls RedrawGrid, which rebuilds every row and calls RedrawButtons to
 * recompute the Edit button and the _isDelete flag from the current selection. Copy and cut store
 * the selected settings as a CopyDataInfo in AppManager, and _isCutSetting records which of the
 * two it was. Paste, copy-insert and cut-insert read that object back, clone its entries and,
 * after a cut, empty the source slots. Changes set _isChanged and refresh the tree panel, status
 * bar and toolbar; EnterForm calls StartChange on the DataManager and LeaveForm calls Commit,
 * cancelling the leave if Commit throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// ロギング設定一覧グリッドの実装クラスです。
    /// </summary>
    public class LoggingSummaryControl_LQCPU : FormControl
    {
        #region 定数
        /// <summary>
        /// データログ設定(ロギング設定順)列NO
        /// </summary>
        public const int m_iGColNo = 0;
        /// <summary>
        /// データログ設定(ロギング設定順)列ロギング名
        /// </summary>
        public const int m_iGCoLogName = 1;
        /// <summary>
        /// データログ設定(ロギング設定順)列種類
        /// </summary>
        public const int m_iGColLogKind = 2;
        /// <summary>
        /// データログ設定(ロギング設定順)列周期
        /// </summary>
        public const int m_iGColInterval = 3;
        /// <summary>
        /// データログ設定(ロギング設定順)列条件
        /// </summary>
        public const int m_iGColTrig = 4;
        /// <summary>
        /// データログ設定(ロギング設定順)列トリガ前
        /// </summary>
        public const int m_iGColBeRec = 5;
        /// <summary>
        /// データログ設定(ロギング設定順)列トリガ後
        /// </summary>
        public const int m_iGColAfRec = 6;
        /// <summary>
        /// データログ設定(ロギング設定順)列一括バイナリ
        /// </summary>
        public const int m_iGColCsvDate = 7;
        /// <summary>
        /// データログ設定(ロギング設定順)列トリガ
        /// </summary>
        public const int m_iGColCsvTrig = 8;
        /// <summary>
        /// データログ設定(ロギング設定順)列ファイル名
        /// </summary>
        public const int m_iGColSaveDir = 9;
        /// <summary>
        /// データログ設定(ロギング設定順)列コメント行
        /// </summary>
        public const int m_iGColSaveFile = 10;
        /// <summary>
        /// データログ設定(ロギング設定順)列ファイル数
        /// </summary>
        public const int m_iGColSaveNum = 11;
        /// <summary>
        /// データログ設定(ロギング設定順)列区切り記号
        /// </summary>
        public const int m_iGColSaveChange = 12;
        /// <summary>
        /// データログ設定(ロギング設定順)列転送有無
        /// </summary>
        public const int m_iGColForward = 13;
        /// <summary>
        /// データログ設定(ロギング設定順)列動作状況
        /// </summary>
        public const int m_iGColMovement = 14;
        /// <summary>
        /// データログ設定(ロギング設定順)列合計ファイルサイズ
        /// </summary>
        public const int m_iGColTotalSize = 15;
        #endregion

        #region フィールド
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid with two fixed header rows; every index conversion in this class subtracts or adds
        /// Rows.Fixed (or the literal 2) to move between grid rows and array slots.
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

        /// <summary>
        /// Contextメニューヘルプで選択したロギング設定Index
        /// </summary>
        private int _initSettingIndex = -1;

        /// <summary>
        /// 削除可能かどうか
        /// </summary>
        private bool _isDelete;
        /// <summary>
        /// カットかどうか
        /// </summary>
        private bool _isCutSetting;

        /// <summary>
        /// ﾒﾝﾊﾞｰ変数:ｸﾞﾘｯﾄﾞから抜けるかどうかのﾌﾗｸﾞ
        /// </summary>
        private bool m_bLeaveGrid = true;
        #endregion
        #region プロパティ
        /// <summary>
        /// グリッドから離れるかどうか  true:離れる、false:離れない
        /// </summary>
        /// <value></value>
        public bool BLeaveGrid
        {
            get
            {
                return m_bLeaveGrid;
            }
            set
            {
                // A false value is used once by grdLoggingSummary_Leave, which pulls focus back to
                // this control and sets the flag to true again.
                m_bLeaveGrid = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// ロギング設定一覧グリッドのコンストラクタです。
        /// </summary>
        public LoggingSummaryControl_LQCPU()
        {
            // InitializeComponent must run first, because it creates the grid with 12 rows, 2 of
            // them fixed, which the merges and row styles below index into.
            InitializeComponent();

            // Replaces the ItemName the designer code assigned to the grid.
            grdLoggingSummary.ItemName = Resources.LoggingSummaryControlGrdLoggingSummaryItemName;

            // Columns without sub-headings merge header rows 0 and 1 vertically into one cell;
            // column 0 holds the setting number.
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, 0, 1, 0));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGCoLogName, 1, m_iGCoLogName));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColLogKind, 1, m_iGColLogKind));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColInterval, 1, m_iGColInterval));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColTrig, 1, m_iGColTrig));
            // The before-trigger and after-trigger columns share one heading cell across row 0,
            // and row 1 carries their own labels.
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColBeRec, 0, m_iGColAfRec));
            grdLoggingSummary[1, m_iGColBeRec] = Resources.LoggingSummaryGridBeforeTriggerText;
            grdLoggingSummary[1, m_iGColAfRec] = Resources.LoggingSummaryGridAfterTirggerText;

            // The two CSV output columns are grouped the same way: one shared heading in row 0 and
            // a label for each in row 1.
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColCsvDate, 0, m_iGColCsvTrig));
            grdLoggingSummary[1, m_iGColCsvDate] = Resources.LoggingSummaryGridCsvDateOutputText;
            grdLoggingSummary[1, m_iGColCsvTrig] = Resources.LoggingSummaryGridCsvTriggerOutputText;

            // Columns 9 to 12 share one heading in row 0, and each gets its own label in row 1.
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColSaveDir, 0, m_iGColSaveChange));
            grdLoggingSummary[1, m_iGColSaveDir] = Resources.LoggingSummaryGridFileNameText;
            grdLoggingSummary[1, m_iGColSaveFile] = Resources.LoggingSummaryGridFileAddText;
            grdLoggingSummary[1, m_iGColSaveNum] = Resources.LoggingSummaryGridFileCountText;
            grdLoggingSummary[1, m_iGColSaveChange] = Resources.LoggingSummaryGridFileSizeText;

            // The transfer, status and total-size columns again span both header rows.
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColForward, 1, m_iGColForward));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColMovement, 1, m_iGColMovement));
            grdLoggingSummary.MergedRanges.Add(grdLoggingSummary.GetCellRange(0, m_iGColTotalSize, 1, m_iGColTotalSize));

            // 背景色
            grdLoggingSummary.Rows[2].Style = grdLoggingSummary.Styles["ColumnColor1"];
            // Data rows alternate ColumnColor1 and ColumnColor2. Only rows 2 to 11 are styled,
            // which are the designer's 12 rows minus the 2 fixed ones.
            grdLoggingSummary.Rows[3].Style = grdLoggingSummary.Styles["ColumnColor2"];
            grdLoggingSummary.Rows[4].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[5].Style = grdLoggingSummary.Styles["ColumnColor2"];
            grdLoggingSummary.Rows[6].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[7].Style = grdLoggingSummary.Styles["ColumnColor2"];
            grdLoggingSummary.Rows[8].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[9].Style = grdLoggingSummary.Styles["ColumnColor2"];
            grdLoggingSummary.Rows[10].Style = grdLoggingSummary.Styles["ColumnColor1"];
            grdLoggingSummary.Rows[11].Style = grdLoggingSummary.Styles["ColumnColor2"];

            // 横スクロール位置
            grdLoggingSummary.ScrollPosition = new Point();
        }
        #endregion

        #region デザイナ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the grid and the context menu created in InitializeComponent, so
            // disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSummaryControl_LQCPU));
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
            this.grdLoggingSummary.AllowDragging = AllowDraggingEnum.None;
            this.grdLoggingSummary.AllowEditing = false;
            this.grdLoggingSummary.AllowMerging = AllowMergingEnum.Custom;
            this.grdLoggingSummary.AllowSorting = AllowSortingEnum.None;
            resources.ApplyResources(this.grdLoggingSummary, "grdLoggingSummary");
            this.grdLoggingSummary.BackColor = System.Drawing.Color.AliceBlue;
            this.grdLoggingSummary.BackgroundImage = null;
            this.grdLoggingSummary.ContextMenuStrip = this.contextMenuStrip;
            this.grdLoggingSummary.ExtendLastCol = true;
            this.grdLoggingSummary.FocusRect = FocusRectEnum.None;
            this.grdLoggingSummary.HighLight = HighLightEnum.WithFocus;
            this.grdLoggingSummary.ItemName = Resources.FileBrowseErrMsg;
            this.grdLoggingSummary.Name = "grdLoggingSummary";
            this.grdLoggingSummary.Rows.Count = 12;
            this.grdLoggingSummary.Rows.DefaultSize = 16;
            this.grdLoggingSummary.Rows.Fixed = 2;
            this.grdLoggingSummary.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.grdLoggingSummary.ScrollOptions = ScrollFlags.DelayedScroll;
            this.grdLoggingSummary.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdLoggingSummary.SelectedRows")));
            this.grdLoggingSummary.SelectionMode = SelectionModeEnum.ListBox;
            this.grdLoggingSummary.ShowCellLabels = true;
            this.grdLoggingSummary.ShowThemedHeaders = ShowThemedHeadersEnum.Columns;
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
            this.contextMenuCutSetting.Image = Resources.toolbar_cut;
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
            this.contextMenuCopySetting.Image = Resources.toolbar_copy;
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
            this.contextMenuPasteSetting.Image = Resources.toolbar_paste;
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
            // LoggingSummaryControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblLoggingSetting);
            this.Controls.Add(this.grdLoggingSummary);
            this.Controls.Add(this.btnEdit);
            this.Name = "LoggingSummaryControl_LQCPU";
            ((System.ComponentModel.ISupportInitialize)(this.grdLoggingSummary)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region イベント
        /// <summary>
        /// 当該種別の画面が表示される時に<see cref="FormList"/>から呼ばれます。
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            // StartChange here pairs with the Commit call in LeaveForm; the grid is then rebuilt
            // from the current array.
            DataManager _dataManager = DataManager.GetInstance();
            _dataManager.StartChange();
            RedrawGrid();

            // With no slot requested from help (-1), the first data row, grid row 2, is selected.
            // Otherwise slot n maps to grid row n + 2; for example, slot 3 selects row 5.
            if (_initSettingIndex == -1)
            {
                this.grdLoggingSummary.Row = grdLoggingSummary.Rows.Fixed;
            }
            else
            {
                this.grdLoggingSummary.Row = _initSettingIndex + grdLoggingSummary.Rows.Fixed;
            }
            // SetControlPos casts ParentForm to BaseForm without checking, so this control must be
            // hosted in a BaseForm when entered.
            SetControlPos();
            // The redraw above is not a user change, so the flag is cleared after it.
            _isChanged = false;
        }

        /// <summary>
        /// 当該種別の画面から離れる時に<see cref="FormList"/>から呼ばれます。
        /// </summary>
        /// <param name="isCanceled">
        /// 離れるのがキャンセルされたかどうかを返します。
        /// trueが返された場合はキャンセルできないパラメータがあったことを
        /// 意味し、キャンセルは行われません。</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // If Commit throws AppException, its message is shown and isCanceled is set to true,
            // so the caller stays on this form.
            try
            {
                DataManager dataManager = DataManager.GetInstance();
                dataManager.Commit();
            }
            catch (AppException e)
            {
                e.ShowMessageBox(0, 0);

                // 変更をキャンセルする。(TreeViewの選択がロールバックされる)
                isCanceled = true;
            }
        }

        /// <summary>
        /// 入力値のチェックを行い、
        /// 入力値に問題があった場合はメッセージボックスを表示して、
        /// 入力可能な状態にフォーカスを移動します。
        /// </summary>
        /// <returns>入力値に問題がない場合はtrue、問題がある場合はfalse</returns>
        private bool CheckConsistency()
        {
            AppCheckResult result;

            // Only the total number of settings is checked. On error the message is shown and
            // false is returned, and the paste path then restores its backup.
            result = DataManager.CheckSettingCount();
            if (result.IsError)
            {
                result.ShowMessageBox(0, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集ボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing drops any pending copy or cut data, so the paste checks find no source
            // afterwards; the toolbar is redrawn to reflect that.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // SelectedTopRow minus the fixed rows is the slot to edit. RedrawButtons enables this
            // button only when exactly one selected row maps inside the array, so the index is in
            // range here.
            int selectedRowIndex = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;

            DataManager dataMgr = DataManager.GetInstance();
            LoggingSettingData[] settingDataArray = dataMgr.SettingData.LoggingSettingDataArray;

            // An empty slot means a new setting would be created, so the addable count is checked
            // first; an existing setting skips the check.
            if (settingDataArray[selectedRowIndex] == null)
            {
                int addableCount;
                AppCheckResult result = DataManager.CheckAddSettingCount(SettingType.Logging, out addableCount);
                if (result.IsError)
                {
                    result.ShowMessageBox(0, 0);
                    return;
                }
            }

            // The previous cursor is restored in finally even if ChangeForm throws.
            Cursor oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool isCanceled = false;
                // Empty slots open the setting form with only the slot index; existing settings
                // pass an extra 0 argument.
                if (dataMgr.SettingData.LoggingSettingDataArray[selectedRowIndex] == null)
                {
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, selectedRowIndex), ref isCanceled);
                }
                else
                {
                    AppManager.GetInstance().ChangeForm(new FormTypeData(FormType.LoggingSetting, selectedRowIndex, 0), ref isCanceled);
                }
            }
            finally
            {
                this.Cursor = oldCursor;
            }
        }
        /// <summary>
        /// 削除ボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Counts the selected rows that hold a setting. If none do, a warning is shown and
            // nothing is deleted or asked.
            DataManager dataMgr = DataManager.GetInstance();
            List<int> selectedRows = grdLoggingSummary.SelectedRows;
            int selectLoggingSettingCount = 0;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int selectedRowIndex = selectedRows[i] - grdLoggingSummary.Rows.Fixed;
                LoggingSettingData settingData = dataMgr.SettingData.LoggingSettingDataArray[selectedRowIndex];

                if (settingData != null)
                {
                    selectLoggingSettingCount++;
                }
            }

            if (selectLoggingSettingCount == 0)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Warn, 0, 0, Resources.SummaryDeleteUnselectError);
                error.ShowMessageBox();
                return;
            }

            // Any answer other than Yes leaves the data unchanged.
            CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, 0, 0, Resources.DeleteConfirmMessage);
            DialogResult dialogResult = ctrlError.ShowMessageBox(this, MessageBoxButtons.YesNo);
            if (dialogResult != DialogResult.Yes)
            {
                return;
            }
            // Every selected slot is set to null, including slots that were already empty.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int selectedRowIndex = selectedRows[i] - grdLoggingSummary.Rows.Fixed;
                dataMgr.SettingData.LoggingSettingDataArray[selectedRowIndex] = null;
                // selectedRowIndex + 2 converts back to the grid row, since Rows.Fixed is 2.
                grdLoggingSummary.SetValue(selectedRowIndex + 2, m_iGColTotalSize, null);
            }
            

            // Pending copy or cut data is dropped, because its RowList refers to rows of the
            // layout before the delete.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // 変更フラグをONにする
            _isChanged = true;

            // Rebuilds the rows and button state, then switches the parent's tree panel back to
            // the summary view.
            RedrawGrid();
            if (this.ParentForm is BaseForm)
            {
                // 設定グリッド表示
                ((BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(FormType.LoggingSummary));
            }
            // ステータスバーの再描画
            AppManager.GetInstance().RedrawStatusBar();
        }
        /// <summary>
        /// ロギング設定一覧グリッドを再描画します。
        /// </summary>
        private void RedrawGrid()
        {
            DataManager dataMgr = DataManager.GetInstance();

            LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;
            // Every slot gets the grid row i + 2, so the grid must have at least Length + 2 rows;
            // the designer sets 12.
            for (int i = 0; i < dataArray.Length; i ++)
            {
                int gridIndex = i + grdLoggingSummary.Rows.Fixed;
                if (dataArray[i] == null)
                {
                    // Empty slots still show their number, formatted from i + 1 so that slot 0
                    // shows as 1. Every other column is blanked, including total size.
                    string no = string.Format(Resources.SettingDataNoFormat, (i + 1));
                    grdLoggingSummary.SetValue(gridIndex, m_iGColNo, no);
                    for (int j = 1; j < grdLoggingSummary.Cols.Count; j++)
                    {
                        grdLoggingSummary.SetValue(gridIndex, j, "");
                    }
                }
                else
                {
                    string no = string.Format(Resources.SettingDataNoFormat, (i + 1));
                    grdLoggingSummary.SetValue(gridIndex, m_iGColNo, no);
                    grdLoggingSummary.SetValue(gridIndex, m_iGCoLogName, dataArray[i].StrLoggingName);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColLogKind, dataArray[i].StrLoggingType);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColInterval, dataArray[i].StrLoggingIntervalType);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColTrig, dataArray[i].StrLoggingTriggerType);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColBeRec, dataArray[i].StrBeforeTrigger);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColAfRec, dataArray[i].StrAfterTirgger);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColCsvDate, dataArray[i].StrCsvDateOutput);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColCsvTrig, dataArray[i].StrCsvTriggerOutput);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColSaveDir, dataArray[i].StrFileName);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColSaveFile, dataArray[i].StrFileAdd);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColSaveNum, dataArray[i].StrFileCount);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColSaveChange, dataArray[i].StrFileSize);
                    grdLoggingSummary.SetValue(gridIndex, m_iGColForward, dataArray[i].StrBTransferEnable);

                    // The status column shows the run or stop text depending on the start flag of
                    // the setting's interval data.
                    if (dataArray[i].LoggingIntervalData.BloggingIntervalStart)
                    {
                        grdLoggingSummary.SetValue(gridIndex, m_iGColMovement, Resources.LoggingSummaryControlTxtRun);
                    }
                    else
                    {
                        grdLoggingSummary.SetValue(gridIndex, m_iGColMovement, Resources.LoggingSummaryControlTxtStop);
                    }

                    // The size is queried for each slot. A negative result leaves the total-size
                    // cell as it was, which is why the move, delete and insert paths clear that
                    // cell before redrawing.
                    int totalSize = DataManager.GetSDCapacityValue(i);
                    if (totalSize >= 0)
                    {
                        grdLoggingSummary.SetValue(gridIndex, m_iGColTotalSize, totalSize);
                    }
                }
            }
            // Column widths are refit to the new texts, and the button state is recomputed from
            // the current selection.
            grdLoggingSummary.AutoSizeCols();

            RedrawButtons();
        }

        /// <summary>
        /// ボタンの表示内容を更新します。
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataMgr = DataManager.GetInstance();
            LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;

            int pointedRowIndex = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;

            List<int> selectedRows = grdLoggingSummary.SelectedRows;

            // Edit is allowed only for a single selected row whose slot lies in 0 to Length - 1.
            // With 10 slots, that means grid rows 2 to 11.
            btnEdit.Enabled = (selectedRows.Count == 1)
                           && (pointedRowIndex >= 0 && pointedRowIndex < dataArray.Length);

            // _isDelete starts true when anything is selected and turns false if any selected row
            // maps outside the array. The Delete key, the delete menu item and MenuDeleteSetting
            // read it, so they see the state from the last call here.
            _isDelete = (selectedRows.Count > 0);
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int selectRowIndex = selectedRows[i] - grdLoggingSummary.Rows.Fixed;
                if ( selectRowIndex < 0 || selectRowIndex >= dataArray.Length)
                {
                    _isDelete = false;
                }
            }
        }

        /// <summary>
        /// 設定値変更時の処理を実行します。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void grdLoggingSummary_SelChange(object sender, EventArgs e)
        {
            // Each selection change refreshes the button state and points the parent's tree at the
            // slot of the grid's current row.
            RedrawButtons();
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelect(grdLoggingSummary.Row - grdLoggingSummary.Rows.Fixed);
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }


        }
        #endregion

        #region パブリック関数
        /// <summary>
        /// Contextメニュー[設定のコピー]有効状態
        /// </summary>
        /// <returns>設定のコピーが可能な状態か(true：可能、false:不可)</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            bool bEnabled = false;

            // Copy needs the grid to be the active control and at least one selected row. Empty
            // slots may be part of the selection and are copied as null.
            if (ActiveControl == grdLoggingSummary)
            {
                List<int> selectedRows = grdLoggingSummary.SelectedRows;

                bEnabled = (selectedRows.Count >= 1);
            }

            return bEnabled;
        }

        /// <summary>
        /// Contextメニュー[設定のペースト]有効状態
        /// </summary>
        /// <returns>設定のペーストが可能な状態か(true：可能、false:不可)</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Each check returns false on its own. Paste needs a focused grid, a selection, and a
            // pending CopyDataInfo made by a control and grid with the same Names as these, still
            // holding data.
            if (ActiveControl != grdLoggingSummary)
            {
                return false;
            }

            List<int> selectedRows = grdLoggingSummary.SelectedRows;
            if (selectedRows.Count == 0)
            {
                return false;
            }

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            if (copyDataInfo == null)
            {
                return false;
            }

            if (copyDataInfo.ClassName != this.Name)
            {
                return false;
            }
            if (copyDataInfo.GridName != grdLoggingSummary.Name)
            {
                return false;
            }
            // MenuPasteSetting sets CopyData to null after a cut is pasted, or when a paste covers
            // a source row. That blocks later pastes of the same data.
            if (copyDataInfo.CopyData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Contextメニュー[設定のカット]有効状態
        /// </summary>
        /// <returns>設定のカットが可能な状態か(true：可能、false:不可)</returns>
        public override bool IsMenuCutSettingEnabled()
        {
            // Cut uses exactly the same conditions as copy.
            return IsMenuCopySettingEnabled();
        }

        /// <summary>
        /// Contextメニュー[設定の挿入（コピー）]有効状態
        /// </summary>
        /// <returns>設定の挿入（コピー）が可能な状態か(true：可能、false:不可)</returns>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            // _isCutSetting decides which insert is offered: after MenuCopySetting only
            // copy-insert, after MenuCutSetting only cut-insert.
            if (!IsMenuPasteSettingEnabled() || _isCutSetting)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Contextメニュー[設定の挿入（カット）]有効状態
        /// </summary>
        /// <returns>設定の挿入（カット）が可能な状態か(true：可能、false:不可)</returns>
        public override bool IsMenuCutInsertSettingEnabled()
        {
            if (!IsMenuPasteSettingEnabled() || !_isCutSetting)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Contextメニュー[設定の削除]有効状態
        /// </summary>
        /// <returns>設定の削除が可能な状態か(true：可能、false:不可)</returns>
        public override bool IsMenuDeleteSettingEnabled()
        {
            // Combines the flag from the last RedrawButtons call with the grid being the active
            // control.
            return _isDelete && (ActiveControl == grdLoggingSummary);
        }

        /// <summary>
        /// Contextメニュー[設定のコピー]処理
        /// </summary>
        public override void MenuCopySetting()
        {
            if (!IsMenuCopySettingEnabled())
            {
                return;
            }
            // CopySetting stores the selected slots in AppManager. Clearing _isCutSetting marks
            // this as a copy, so pasting leaves the source slots alone.
            CopySetting();
            _isCutSetting = false;
        }

        /// <summary>
        /// Contextメニュー[設定のペースト]処理
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;
            // Keeps a copy of the slot references, not of the settings, so the array can be put
            // back if the user declines to overwrite or the count check fails.
            LoggingSettingData[] backupData = new LoggingSettingData[dataArray.Length];
            Array.Copy(dataArray, backupData, dataArray.Length);

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            // The cast relies on CopyData having been set by CopySetting in this class; the paste
            // check has already matched the class and grid names.
            List<LoggingSettingData> copyList = (List<LoggingSettingData>)copyDataInfo.CopyData;

            List<int> selectRowList = this.grdLoggingSummary.SelectedRows;
            if (selectRowList.Count == 0)
            {
                return;
            }
            if (copyList.Count <= 0)
            {
                return;
            }
            // isSerial is true when the selected rows are consecutive in list order, such as rows
            // 3, 4, 5; a single row also counts. A list such as 3, 5, or one in descending order,
            // is not serial.
            bool isSerial = true;
            for (int i = 1; i < selectRowList.Count; i++)
            {
                if (selectRowList[i] - selectRowList[i - 1] != 1)
                {
                    isSerial = false;
                    break;
                }
            }

            if (copyList.Count > 0)
            {
                if (_isCutSetting || isSerial)
                {
                    // For a cut or a consecutive selection, the copied block is laid down from the
                    // top selected slot, so it must fit. Top slot 8 with 3 items gives 11, which
                    // is more than Length 10, so the paste is rejected and the message names the
                    // maximum count.
                    int pasteMaxIndex = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed + copyList.Count;
                    if (pasteMaxIndex > dataArray.Length)
                    {
                        CtrlError error =
                            new CtrlError(GuiIconIdType.Warn, 0, 0,
                                string.Format(Resources.SummaryPasteOverError, dataMgr.ProjectData.ProjectFileData.GetLogginSettingMaxCount().ToString()));
                        error.ShowMessageBox();
                        return;
                    }
                }
            }
            if (copyList.Count > 0)
            {
                // A cut empties its source slots before anything is written, so pasting onto the
                // cut rows does not trigger the overwrite question. A later No restores them from
                // the backup.
                if (_isCutSetting)
                {
                    for (int i = 0; i < copyDataInfo.RowList.Count; i++)
                    {
                        int copyIndex = copyDataInfo.RowList[i] - this.grdLoggingSummary.Rows.Fixed;
                        dataArray[copyIndex] = null;
                        grdLoggingSummary.SetValue(copyIndex + 2, m_iGColTotalSize, null);
                    }
                }
            }

            List<int> newSelectRowList = new List<int>();
            int fixedRowCount = this.grdLoggingSummary.Rows.Fixed;
            int count;
            // Number of slots to write: a cut writes exactly the copied count; a consecutive
            // selection writes the larger of the copied and selected counts; a scattered selection
            // writes one per selected row. For example, 2 items pasted over 5 consecutive rows
            // writes A, B, A, B, A through i % copyList.Count below.
            if (_isCutSetting)
            {
                count = copyList.Count;
            }
            else if (isSerial)
            {
                count = Math.Max(copyList.Count, selectRowList.Count);
            }
            else
            {
                count = selectRowList.Count;
            }
            // Only the first occupied target slot triggers a question. Any answer other than No
            // goes on to write every target; No restores the backup and stops. Targets past the
            // array end are not checked.
            for (int i = 0; i < count; i++)
            {
                int index = (_isCutSetting || isSerial) ? selectRowList[0] + i : selectRowList[i];
                index = index - fixedRowCount;
                if ((index < dataArray.Length) && (dataArray[index] != null))
                {
                    CtrlError error = new CtrlError(GuiIconIdType.Question, 0, 0, Resources.SummaryPasteOverWriteMsg);
                    DialogResult dialogResult = error.ShowMessageBox(this, MessageBoxButtons.YesNo);
                    if (dialogResult != DialogResult.No)
                    {
                        break;
                    }
                    else
                    {
                        dataMgr.SettingData.LoggingSettingDataArray = backupData;
                        return;
                    }
                }
            }
            // Targets past the array end are skipped. Each non-null source is cloned, then its
            // file name and setting name are replaced by the values DataManager's NotDuplicate
            // helpers return.
            for (int i = 0; i < count; i++)
            {
                newSelectRowList.Add((_isCutSetting || isSerial) ? selectRowList[0] + i : selectRowList[i]);
                int index = newSelectRowList[i] - fixedRowCount;
                if (index < dataArray.Length)
                {
                    // A null source clears the target, so copying an empty slot and pasting it
                    // empties the destination.
                    if (copyList[i % copyList.Count] == null)
                    {
                        dataArray[index] = null;
                    }
                    else
                    {
                        dataArray[index] = null;
                        LoggingSettingData copyData = (LoggingSettingData)copyList[i % copyList.Count].Clone();
                        String fileName = copyData.LoggingSaveData.StrFileName;
                        copyData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, fileName, copyData);
                        string settingName = copyData.StrLoggingName;
                        copyData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, settingName);
                        dataArray[index] = copyData;
                    }

                    dataMgr.SettingData.LoggingSettingDataArray = dataArray;
                }
            }
            // The grid selection moves to the rows that were written.
            grdLoggingSummary.SelectedRows = newSelectRowList;

            // If the setting count check fails, the array reference is set back to the backup
            // taken before the paste.
            if (!CheckConsistency())
            {
                dataMgr.SettingData.LoggingSettingDataArray = backupData;
                return;
            }

            // The clipboard is dropped when the pasted block, counted from the top selected row,
            // covers a source row. For example, copying rows 3 and 4 and pasting at row 4 checks
            // rows 4 and 5, finds 4, and clears CopyData.
            for (int i = 0; i < copyList.Count; i++)
            {
                int copyIndex = i + grdLoggingSummary.SelectedTopRow;
                if (copyDataInfo.RowList.Contains(copyIndex))
                {
                    copyDataInfo.CopyData = null;
                }
            }
            // Cut data can be pasted only once.
            if (_isCutSetting)
            {
                copyDataInfo.CopyData = null;
            }

            // The cut mode is reset, then the grid, change flag, buttons, tree panel, status bar
            // and toolbar are refreshed.
            _isCutSetting = false;
            RedrawGrid();
            // 変更フラグをONにする
            _isChanged = true;

            RedrawButtons();

            // ツリーグリッド、ステータスバーの再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// Contextメニュー[設定のカット]処理
        /// </summary>
        public override void MenuCutSetting()
        {
            if (!IsMenuCutSettingEnabled())
            {
                return;
            }
            // Takes the same snapshot as copy. The source slots stay unchanged until the cut is
            // pasted or inserted.
            CopySetting();
            _isCutSetting = true;
        }

        /// <summary>
        /// Contextメニュー[設定の挿入（コピー）]処理
        /// </summary>
        private void CopyInsertSetting()
        {
            if (!IsMenuCopyInsertSettingEnabled())
            {
                return;
            }

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<LoggingSettingData> copyList = (List<LoggingSettingData>)copyDataInfo.CopyData;

            if (copyList.Count == 0)
            {
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;
            // rowNumber is the slot at the top of the selection. The copied block is inserted
            // there, pushing later settings down.
            int rowNumber = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;

            // The block must fit from rowNumber, and the last copyList.Count slots must be empty,
            // because they are pushed off the end. With 10 slots, inserting 2 at slot 4 needs
            // slots 8 and 9 to be empty.
            int copyBackCount = 0;
            bool error = false;
            if (rowNumber + copyList.Count > dataArray.Length)
            {
                error = true;
            }
            else
            {
                copyBackCount = copyList.Count;
                for (int i = dataArray.Length - copyBackCount; i < dataArray.Length; i++)
                {
                    if (dataArray[i] != null)
                    {
                        error = true;
                        break;
                    }
                }
            }
            if (error)
            {
                CtrlError ctrlError = new CtrlError(GuiIconIdType.Warn,0,0,
                    string.Format(Resources.SummaryInsertOverError, dataMgr.ProjectData.ProjectFileData.GetLogginSettingMaxCount().ToString()));
                ctrlError.ShowMessageBox();
                return;
            }

            if (copyList.Count > 0)
            {
                if (_isCutSetting)
                {
                    for (int i = 0; i < copyDataInfo.RowList.Count; i++)
                    {
                        int copyIndex = copyDataInfo.RowList[i] - this.grdLoggingSummary.Rows.Fixed;
                        dataArray[copyIndex] = null;
                        grdLoggingSummary.SetValue(rowNumber + 2, m_iGColTotalSize, null);
                    }
                }
            }


            // Every slot from rowNumber to the end is taken out into copyBackList and nulled, then
            // written back copyBackCount slots later as clones. For example, with 2 inserted, slot
            // 4 moves to slot 6. The entries that fall past the end were checked above to be
            // empty.
            if (copyBackCount > 0)
            {
                List<LoggingSettingData> copyBackList = new List<LoggingSettingData>();
                for (int i = rowNumber; i < dataArray.Length; i++)
                {
                    copyBackList.Add(dataArray[i]);
                    dataArray[i] = null;
                    grdLoggingSummary.SetValue(rowNumber + 2, m_iGColTotalSize, null);
                }
                int backIndex = 0;
                for (int i = rowNumber + copyBackCount; i < dataArray.Length; i++)
                {
                    if (copyBackList[backIndex] == null)
                    {
                        dataArray[i] = null;
                    }
                    else
                    {
                        LoggingSettingData backLoggingSettingData = (LoggingSettingData)copyBackList[backIndex].Clone();
                        dataArray[i] = backLoggingSettingData;
                    }
                    backIndex++;
                }
            }

            // The copied items fill slots rowNumber to rowNumber + Count - 1. Each item is cloned
            // and given a file name and setting name from DataManager's NotDuplicate helpers; null
            // items leave empty slots.
            for (int i = 0; i < copyList.Count; i++)
            {
                LoggingSettingData settingData;
                if (copyList[i] == null)
                {
                    settingData = null;
                }
                else
                {
                    settingData = (LoggingSettingData)copyList[i].Clone();
                    String fileName = settingData.LoggingSaveData.StrFileName;
                    settingData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, fileName, settingData);
                    string settingName = settingData.StrLoggingName;
                    settingData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, settingName);
                }
                dataArray[rowNumber + i] = settingData;
            }

            if (copyList.Count > 0)
            {
                if (_isCutSetting)
                {
                    AppManager.GetInstance().CopyDataInfo = null;
                }
            }

            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            // 変更フラグをONにする
            _isChanged = true;

            RedrawButtons();

            // ツリーグリッド、ステータスバーの再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// Contextメニュー[設定の挿入（カット）]処理
        /// </summary>
        private void CutInsertSetting()
        {
            if (!IsMenuCutInsertSettingEnabled())
            {
                return;
            }
            // removeCount counts cut sources above the insertion slot. minIndex starts at the
            // maximum setting count and maxIndex at 0, so the first source sets both; together
            // they bound the slots that change.
            int removeCount = 0;
            int minIndex = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            int maxIndex = 0;

            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<LoggingSettingData> copyList = (List<LoggingSettingData>)copyDataInfo.CopyData;

            if (copyList.Count == 0)
            {
                return;
            }
            DataManager dataMgr = DataManager.GetInstance();
            LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;
            int rowNumber = grdLoggingSummary.SelectedTopRow - grdLoggingSummary.Rows.Fixed;

            for (int i = 0; i < copyDataInfo.RowList.Count; i++)
            {
                int index = copyDataInfo.RowList[i] - this.grdLoggingSummary.Rows.Fixed;
                if (index < rowNumber)
                {
                    removeCount++;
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
            // Once the sources are taken out, the insertion slot shifts up by removeCount. The
            // range is widened to include where the moved block will start, clamped at 0.
            int moveStartIndex = rowNumber - (removeCount);
            if (moveStartIndex < 0)
            {
                moveStartIndex = 0;
            }
            if (moveStartIndex < minIndex)
            {
                minIndex = moveStartIndex;
            }

            // This is the block's last slot after the shift: rowNumber - removeCount + Count - 1.
            moveStartIndex = rowNumber - (removeCount) + (copyList.Count - 1);
            if (moveStartIndex > maxIndex)
            {
                maxIndex = moveStartIndex;
            }
            // Rebuilds the changed range without the sources, inserting clones of the block just
            // before slot rowNumber. Example with 10 slots: cut slots 1 and 2 (A, B) and insert at
            // slot 5. removeCount is 2 and the range is 1 to 4, so the loop collects C and D from
            // slots 3 and 4.
            List<LoggingSettingData> overSettingDataList = new List<LoggingSettingData>();
            for (int i = minIndex; i <= maxIndex; i++)
            {
                bool isCutSetting = false;
                for (int j = 0; j < copyDataInfo.RowList.Count; j++)
                {
                    int index = copyDataInfo.RowList[j] - this.grdLoggingSummary.Rows.Fixed;
                    if (index == i)
                    {
                        isCutSetting = true;
                        break;
                    }
                }
                if (i == rowNumber)
                {
                    for (int j = 0; j < copyList.Count; j++)
                    {
                        LoggingSettingData copyData = null;
                        if (copyList[j] != null)
                        {
                            copyData = (LoggingSettingData)copyList[j].Clone();
                        }
                        overSettingDataList.Add(copyData);
                    }
                }
                if (!isCutSetting)
                {
                    overSettingDataList.Add(dataArray[i]);
                }
            }
            // When the insertion slot lies past maxIndex, the loop never added the block, so it is
            // appended. The example gives C, D, A, B, and writing slots 1 to 4 puts A and B just
            // before the setting at slot 5.
            if (overSettingDataList.Count < (maxIndex - minIndex) + 1)
            {
                for (int i = 0; i < copyList.Count; i++)
                {
                    LoggingSettingData copyData = null;
                    if (copyList[i] != null)
                    {
                        copyData = (LoggingSettingData)copyList[i].Clone();
                    }
                    overSettingDataList.Add(copyData);
                }
            }
            // Writes the list back over minIndex to maxIndex as clones. The list length equals the
            // range, since the block has as many entries as sources were removed. Null entries
            // clear both the slot and its total-size cell.
            int index2 = 0;
            for (int i = minIndex; i <= maxIndex; i++)
            {
                if (overSettingDataList[index2] == null)
                {
                    dataArray[i] = null;
                    grdLoggingSummary.SetValue(i + 2, m_iGColTotalSize, null);
                }
                else
                {
                    LoggingSettingData settingData = (LoggingSettingData)overSettingDataList[index2].Clone();
                    dataArray[i] = settingData;
                }
                index2++;
            }

            // Cut data is used up by one insert.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            // 変更フラグをONにする
            _isChanged = true;

            RedrawButtons();

            // ツリーグリッド、ステータスバーの再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }
        /// <summary>
        /// Contextメニュー[設定の削除]処理
        /// </summary>
        public override void MenuDeleteSetting()
        {
            // Uses the same guard as the Delete key; btnDelete_Click still asks for confirmation.
            if (_isDelete)
            {
                btnDelete_Click(null, null);
            }
        }

        /// <summary>
        /// Contextメニュー[アイテムの削除]処理
        /// </summary>
        public void MenuDeleteItem(int settingIndex)
        {
            // Clears the given slot directly, without the confirmation btnDelete_Click asks for,
            // and leaves CopyDataInfo as it is.
            DataManager dataMgr = DataManager.GetInstance();
            dataMgr.SettingData.LoggingSettingDataArray[settingIndex] = null;

            // 変更フラグをONにする
            _isChanged = true;

            RedrawGrid();
            if (this.ParentForm is BaseForm)
            {
                // 設定グリッド表示
                ((BaseForm)this.ParentForm).ShowTreePanel(new FormTypeData(FormType.LoggingSummary));
            }
            // ステータスバーの再描画
            AppManager.GetInstance().RedrawStatusBar();
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// 入力画面のHelpからの遷移時に指定された設定Indexを指定します。
        /// </summary>
        public int InitSettingIndex
        {
            set
            {
                // The index is stored for the next EnterForm, which selects slot value + 2. The
                // current row is cleared meanwhile, as SelectGridRow also does before selecting.
                _initSettingIndex = value;
                this.grdLoggingSummary.Row = -1;
            }
        }

        /// <summary>
        /// グリッドのダブルクリック処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元</param>
        /// <param name="e">ｲﾍﾞﾝﾄ引数</param>
        private void grdLoggingSummary_DoubleClick(object sender, EventArgs e)
        {
            //ﾍｯﾀﾞ著ｸﾘｯｸ時
            if (e is MouseEventArgs && this.grdLoggingSummary.IsRowHeader(((MouseEventArgs)e).Y))
            {
                return;
            }

            // Double-clicks on the header are ignored. Elsewhere, a double-click acts as the Edit
            // button only while it is visible and enabled, so the single-selection rule from
            // RedrawButtons applies here too.
            if (this.btnEdit.Visible == true && this.btnEdit.Enabled == true)
            {
                btnEdit_Click(sender, e);
            }
        }

        private void grdLoggingSummary_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The Delete key deletes only when the last RedrawButtons call found every selected
            // row inside the array.
            if (e.KeyCode == Keys.Delete && _isDelete)
            {
                btnDelete_Click(sender, e);
            }
        }


        /// <summary>
        /// 設定Grid、共通設定Gridのコンテキストメニュー表示可否を制御する
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Focusing the grid first lets the ActiveControl tests in the Is...Enabled checks see
            // the grid, so each item is enabled by the same rules the overrides report.
            grdLoggingSummary.Focus();
            contextMenuCutSetting.Enabled = IsMenuCutSettingEnabled();
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            contextMenuCopyInsertSetting.Enabled = IsMenuCopyInsertSettingEnabled();
            contextMenuCutInsertSetting.Enabled = IsMenuCutInsertSettingEnabled();
            contextMenuDelete.Enabled = IsMenuDeleteSettingEnabled();
            contextMenuUpSetting.Enabled = IsMenuUpSettingEnabled();
            contextMenuDownSetting.Enabled = IsMenuDownSettingEnabled();
        }

        /// <summary>
        /// Contextメニュー[設定のコピー]処理
        /// </summary>
        private void contextMenuCopySetting_Click(object sender, System.EventArgs e)
        {
            // Each handler checks its enabled state again before acting.
            if (IsMenuCopySettingEnabled())
            {
                MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// Contextメニュー[設定のペースト]処理
        /// </summary>
        private void contextMenuPasteSetting_Click(object sender, System.EventArgs e)
        {
            if (IsMenuPasteSettingEnabled())
            {
                MenuPasteSetting();
            }
        }

        /// <summary>
        /// Contextメニュー[設定の削除]処理
        /// </summary>
        private void contextMenuDelete_Click(object sender, System.EventArgs e)
        {
            if (_isDelete)
            {
                btnDelete_Click(sender, e);
            }
        }
        /// <summary>
        /// Contextメニュー[設定のカット]処理
        /// </summary>
        private void contextMenuCutSetting_Click(object sender, System.EventArgs e)
        {
            if (IsMenuCutSettingEnabled())
            {
                MenuCutSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// Contextメニュー[設定の挿入(コピー)]処理
        /// </summary>
        private void contextMenuCopyInsertSetting_Click(object sender, System.EventArgs e)
        {
            if (IsMenuCopyInsertSettingEnabled())
            {
                CopyInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// 指定した設定をコピー用情報に格納
        /// </summary>
        private void CopySetting()
        {
            // ClassName and GridName tag the data with this control's and grid's Name, so
            // IsMenuPasteSettingEnabled refuses data from another grid.
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = grdLoggingSummary.Name;
            List<LoggingSettingData> copyList = new List<LoggingSettingData>();
            DataManager dataMgr = DataManager.GetInstance();
            LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;
            // References to the settings, with null for empty slots, are stored without cloning;
            // cloning happens only on paste or insert. RowList keeps grid row numbers, which the
            // cut paths convert back by subtracting Rows.Fixed.
            List<int> rowList = grdLoggingSummary.SelectedRows;
            for (int i = 0; i < rowList.Count; i++)
            {
                int settingIndex = rowList[i] - grdLoggingSummary.Rows.Fixed;
                copyList.Add(dataArray[settingIndex]);
            }

            copyDataInfo.CopyData = copyList;
            copyDataInfo.RowList = rowList;
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// Contextメニュー[設定の挿入(カット)]処理
        /// </summary>
        private void contextMenuCutInsertSetting_Click(object sender, System.EventArgs e)
        {
            if (IsMenuCutInsertSettingEnabled())
            {
                CutInsertSetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// Contextメニュー[設定を上へ]有効状態
        /// </summary>
        /// <returns>設定を上への有効状態(true：有効、false:無効)</returns>
        public override bool IsMenuUpSettingEnabled()
        {
            bool enabled = false;

            // Moving up is blocked if any selected row is slot 0, because every selected row moves
            // one step and slot 0 has nothing above it.
            if (ActiveControl == this.grdLoggingSummary)
            {
                List<int> selectedRows = this.grdLoggingSummary.SelectedRows;
                if (selectedRows.Count > 0)
                {
                    enabled = true;
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        int selectIndex = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;
                        if (selectIndex == 0)
                        {
                            enabled = false;
                            break;
                        }
                    }
                }
            }
            return enabled;
        }

        /// <summary>
        /// Contextメニュー[設定を下へ]有効状態
        /// </summary>
        /// <returns>設定を下への有効状態(true：有効、false:無効)</returns>
        public override bool IsMenuDownSettingEnabled()
        {
            bool enabled = false;

            // Moving down is blocked if any selected row is the last slot, Length - 1.
            if (ActiveControl == this.grdLoggingSummary)
            {
                DataManager dataMgr = DataManager.GetInstance();
                LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;
                List<int> selectedRows = this.grdLoggingSummary.SelectedRows;
                if (selectedRows.Count > 0)
                {
                    enabled = true;
                    for (int i = 0; i < selectedRows.Count; i++)
                    {
                        int selectIndex = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;
                        if (selectIndex == dataArray.Length - 1)
                        {
                            enabled = false;
                            break;
                        }
                    }
                }
            }
            return enabled;
        }

        /// <summary>
        /// Contextメニュー[設定を上へ]処理
        /// </summary>
        private void contextMenuUpSetting_Click(object sender, System.EventArgs e)
        {
            List<int> selectedRows = this.grdLoggingSummary.SelectedRows;

            if (selectedRows.Count == 0)
            {
                return;
            }

            // Each selected slot is swapped with the one above it, in list order. For an ascending
            // selection such as slots 4 and 5, it swaps 4 with 3, then 5 with 4, so the block
            // lands on slots 3 and 4 in the same order.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int setting = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;
                DataManager dataMgr = DataManager.GetInstance();
                LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;
                AppUtil.Swap(ref dataArray[setting], ref dataArray[setting - 1]);
                // The total-size cell of the original row is cleared, because RedrawGrid keeps the
                // old value when the slot now there reports a negative size.
                grdLoggingSummary.SetValue(setting + 2, m_iGColTotalSize, null);
                selectedRows[i] = selectedRows[i] - 1;
            }


            // コピー情報を破棄
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            // 変更フラグをONにする
            _isChanged = true;
            // The selection is moved after RedrawGrid, whose RedrawButtons still saw the old
            // selection, so the buttons are recomputed again.
            this.grdLoggingSummary.SelectedRows = selectedRows;
            RedrawButtons();
            // ツリーグリッド、ステータスバーの再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }

        /// <summary>
        /// Contextメニュー[設定を下へ]処理
        /// </summary>
        private void contextMenuDownSetting_Click(object sender, System.EventArgs e)
        {
            List<int> selectedRows = this.grdLoggingSummary.SelectedRows;
            if (selectedRows.Count == 0)
            {
                return;
            }
            // Walks the selection from the end so a block moves without overtaking itself. Slots 4
            // and 5 swap 5 with 6 first, then 4 with 5, ending on 5 and 6 in the same order.
            for (int i = selectedRows.Count - 1; i >= 0; i--)
            {
                int setting = selectedRows[i] - this.grdLoggingSummary.Rows.Fixed;
                DataManager dataMgr = DataManager.GetInstance();
                LoggingSettingData[] dataArray = dataMgr.SettingData.LoggingSettingDataArray;
                AppUtil.Swap(ref dataArray[setting], ref dataArray[setting + 1]);
                grdLoggingSummary.SetValue(setting + 2, m_iGColTotalSize, null);
                selectedRows[i] = selectedRows[i] + 1;
            }


            // コピー情報を破棄
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            // 変更フラグをONにする
            _isChanged = true;
            this.grdLoggingSummary.SelectedRows = selectedRows;
            RedrawButtons();
            // ツリーグリッド、ステータスバーの再描画
            AppManager.GetInstance().RedrawTreePanel();
            AppManager.GetInstance().RedrawStatusBar();
        }
        /// <summary>
        /// MenuMoveUp処理
        /// </summary>
        public override void MenuMoveUp()
        {
            // The handler is called with null sender and arguments; it does not read either.
            base.MenuMoveUp();
            contextMenuUpSetting_Click(null, null);
        }
        /// <summary>
        /// MenuMoveDown処理
        /// </summary>
        public override void MenuMoveDown()
        {
            base.MenuMoveDown();
            contextMenuDownSetting_Click(null, null);
        }
        /// <summary>
        /// MenuCopyInsertSetting処理
        /// </summary>
        public override void MenuCopyInsertSetting()
        {
            // The click handler checks whether copy-insert is enabled before inserting.
            base.MenuCopyInsertSetting();
            contextMenuCopyInsertSetting_Click(null, null);
        }
        /// <summary>
        /// MenuCutInsertSetting処理
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            base.MenuCutInsertSetting();
            contextMenuCutInsertSetting_Click(null, null);
        }
        /// <summary>
        /// コントロールの座標設定を行ないます。<br/>
        /// Formのサイズ変更時に使用します。<br/>
        /// </summary>
        public override void SetControlPos()
        {
            // Sizes come from the parent's second split pane. Above 788 wide, the control follows
            // the pane minus 10 and the grid minus 48; a 1000-wide pane gives 990 and 952. At 788
            // or less, fixed widths of 780 and 740 are used.
            Size size = ((BaseForm)this.ParentForm).GetSplitPane2Size();

            Size thisSize = this.Size;
            Size gridSize = this.grdLoggingSummary.Size;
            if (788 < size.Width) // 788が標準サイズ
            {
                thisSize.Width = size.Width - m_iGColSaveFile;
                gridSize.Width = size.Width - 48;
            }
            else
            {
                thisSize.Width = 780;
                gridSize.Width = 740;
            }

            // Height follows the pane minus 10 when the Edit button plus 10 fits. Otherwise the
            // control ends 10 below the button.
            Point location = this.btnEdit.Location;
            if (location.Y + this.btnEdit.Size.Height + m_iGColSaveFile < size.Height)
            {
                thisSize.Height = size.Height - m_iGColSaveFile;
            }
            else
            {
                thisSize.Height = this.btnEdit.Location.Y + this.btnEdit.Size.Height + m_iGColSaveFile;   // 膨らませてみる＝垂直スクロールバー対応
            }
            this.Size = thisSize;

            // Only the grid's width changes; its height stays as set by the designer resources.
            this.grdLoggingSummary.Size = gridSize;
        }
        #endregion


        /// <summary>
        /// ロギング設定一覧グリッド enter時の処理を行います
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ引数</param>
        private void grdLoggingSummary_Enter(object sender, System.EventArgs e)
        {
            // Entering the grid points the parent's tree at the current row's slot, as SelChange
            // does, and refreshes the parent's toolbar.
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelect(grdLoggingSummary.Row - grdLoggingSummary.Rows.Fixed);
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// ロギング設定一覧グリッド Leave時の処理を行います
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ引数</param>
        private void grdLoggingSummary_Leave(object sender, System.EventArgs e)
        {
            if (this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
            // When BLeaveGrid was set to false, focus is pulled back to this control once and the
            // flag is reset, so the next leave goes through.
            if (!m_bLeaveGrid)
            {
                this.Focus();
                m_bLeaveGrid = true;
            }
        }

        /// <summary>
        /// [編集]ボタン Enter時の処理を行います
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ引数</param>
        private void btnEdit_Enter(object sender, System.EventArgs e)
        {
            // Keeps the selected rows highlighted while the Edit button has focus; btnEdit_Leave
            // restores highlighting only with focus.
            this.grdLoggingSummary.HighLight = HighLightEnum.Always;
        }

        /// <summary>
        /// [編集]ボタン Leave時の処理を行います
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生元ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ引数</param>
        private void btnEdit_Leave(object sender, System.EventArgs e)
        {
            this.grdLoggingSummary.HighLight = HighLightEnum.WithFocus;
        }

        /// <summary>
        /// Contextメニュー[アイテムの追加]有効状態
        /// </summary>
        /// <returns>アイテムのペーストが可能な状態か(true：可能、false:不可)</returns>
        public override bool IsMenuAddItemEnabled()
        {
            // Item addition is reported as enabled whatever the selection.
            return true;
        }
        /// <summary>
        /// 選択したロギング設定の設定Indexを返却します
        /// </summary>
        /// <returns>選択したロギング設定の設定Index(共通設定データの配列上)を返却します</returns>
        public int GetSelectLoggingSettingDataIndex()
        {
            // Returns the first slot, in SelectedRows order, that holds a setting; returns -1 when
            // nothing is selected or every selected slot is empty.
            int settingDataIndex = -1;
            DataManager dataManager = DataManager.GetInstance();
            List<int> selectedRows = grdLoggingSummary.SelectedRows;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int selectedRowIndex = selectedRows[i] - grdLoggingSummary.Rows.Fixed;
                LoggingSettingData settingData = dataManager.SettingData.LoggingSettingDataArray[selectedRowIndex];
                if (settingData != null)
                {
                    settingDataIndex = selectedRowIndex;
                    break;
                }
            }
            return settingDataIndex;
        }
        /// <summary>
        /// Gridで選択したRowIndexの一覧を返却します
        /// </summary>
        /// <returns>Gridで選択したRowIndexの一覧を返却する</returns>
        public List<int> GetGridSelectRowIndexs()
        {
            // Returns slot indices, not grid rows, of selected rows that hold a setting. Empty
            // slots are left out, so the list can be empty even with a selection.
            DataManager dataManager = DataManager.GetInstance();
            List<int> selectedRows = grdLoggingSummary.SelectedRows;
            List<int> selectedItems = new List<int>(0);

            for (int i = 0; i < selectedRows.Count; i++)
            {
                int selectedRowIndex = selectedRows[i] - grdLoggingSummary.Rows.Fixed;
                LoggingSettingData settingData = dataManager.SettingData.LoggingSettingDataArray[selectedRowIndex];
                if (settingData != null)
                {
                    selectedItems.Add(selectedRowIndex);
                }
            }

            return selectedItems;
        }

        /// <summary>
        /// Contextメニュー[アイテムのコピー]有効状態
        /// </summary>
        /// <returns>アイテムのコピーが可能な状態か(true：可能、false:不可)</returns>
        public override bool IsMenuCopyItemEnabled()
        {
            return false;
        }

        /// <summary>
        /// 選択項目を初期化します
        /// </summary>
        /// <param name="index">選択項目を指定する(0-Max)</param>
        /// <param name="bFocus">Focusを指定するかどうか</param>
        public override void SelectGridRow(int index, bool bFocus)
        {
            //選択を初期化
            this.grdLoggingSummary.Row = -1;
            // index is a slot; adding Rows.Fixed gives the grid row, so slot 0 becomes row 2. Row
            // was reset to -1 above so the previous choice is cleared first.
            this.grdLoggingSummary.Row = index + grdLoggingSummary.Rows.Fixed;
            if (bFocus)
            {
                this.grdLoggingSummary.Focus();
            }
        }

    }

}
