/*
 * Edits the trigger settings of one logging setting: a choice between triggering by point count or
 * by save-file number, an AND/OR join condition, and a grid listing the trigger conditions. The
 * setting is picked by the inherited setting control's SettingIndex in the data manager's
 * LoggingSettingDataArray. Its ITriggerDataIndexArray maps each grid data row to a slot of
 * LoggingTriggerDataArray, and -1 marks an empty row. Entering the page starts a data-manager
 * change, converts device names, fills the controls and redraws. Leaving it validates, writes the
 * screen values back and commits only when every check passes. Edit, paste and delete change the
 * two arrays in place and then rebuild the grid with RedrawGrid, which also refreshes the count
 * label that the required check reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.M2GCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using System.ComponentModel;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// Relies on inherited state. _settingControl.SettingIndex selects the LoggingSettingDataArray
    /// entry that every method reads and writes, and _isChanged marks unsaved edits. _isValidateErr
    /// and _bleavePage are flags this page resets or sets. All data goes through the DataManager
    /// singleton, so the screen and the data agree only after SetSettingDataToScreen or
    /// SetSettingDataToDataManager has run.
    /// </summary>
    public class LoggingTriggerControl_M2GCPU : PageControl
    {

        #region 定数

        /// <summary>
        /// オブジェクトコード
        /// </summary>
        private const ushort CLASS_CODE = 0x050D;

        /// <summary>
        /// Unique codes of the messages of this page (the second part of a message code).
        /// </summary>
        private enum ObjectCodeBase : ushort
        {
            /// <summary> A message of the page itself </summary>
            PAGE_CONTROL = 0
        }

        /// <summary>
        /// トリガーデータの画面上の開始行番号
        /// </summary>
        private const int START_ROW_INDEX = 1;

        #endregion

        #region コントロール
        /// <summary>
        /// Container for the custom controls created with it in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Point-count input, which the designer limits to 1..32767 and marks as required.
        /// RedrawControlTriggerType enables it only while the count radio button is checked, and
        /// CheckRequired validates it only in that state.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtLoggingTriggerTypeCount;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTriggerTypeCount;
        private System.Windows.Forms.Label lblLoggingTriggerTypeCount;
        private System.Windows.Forms.Label lblLoggingTriggerTypeSaveFile;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTriggerTypeSaveFile;
        private System.Windows.Forms.Label lblLoggingTriggerTypeCountUnitMinMax;
        private System.Windows.Forms.Label lblLoggingTriggerJoinCondition;
        private System.Windows.Forms.Label lblLoggingTriggerCondition;
        private System.Windows.Forms.Label lblLoggingTrigger;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAllDelete;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblLoggingTriggerConditionPointMax;
        /// <summary>
        /// Shows how many trigger rows are filled; RedrawGrid writes it. CheckRequired parses this
        /// text rather than counting the data, so the label must be refreshed after any change to
        /// ITriggerDataIndexArray before the required check means anything.
        /// </summary>
        private System.Windows.Forms.Label lblLoggingTriggerConditionPointCurrent;
        private System.Windows.Forms.Label lblLoggingTriggerConditionPoint;
        /// <summary>
        /// Join-condition selector. SetSettingDataToScreen rebuilds its DataMap, and every reader
        /// casts its IntValue through sbyte to JoinConditionType.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbLoggingTriggerJoinCond;
        /// <summary>
        /// Trigger list. Each data row (grid row minus Rows.Fixed) indexes ITriggerDataIndexArray,
        /// and the No column holds the number text that CheckAllLabel parses back.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid grdTriggerData;
        /// <summary>
        /// Attached to the grid; its Opening handler recomputes which items are enabled each time
        /// it opens.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem contextMenuCopySetting;
        private ToolStripMenuItem contextMenuPasteSetting;
        private ToolStripMenuItem contextMenuDeleteSetting;
        #endregion

        /// <summary>
        /// トリガーデータ行の列名
        /// </summary>
        private enum ColumnIndex
        {
            /// <summary>
            /// トリガーデータNo.列
            /// </summary>
            No = 0,
            /// <summary>
            /// トリガータイプ列
            /// </summary>
            Type = 1,
            /// <summary>
            /// 内容列
            /// </summary>
            Content = 2
        }

        /// <summary>
        /// カーソル(WaitCursor用)
        /// </summary>
        private Cursor cursorBk = Cursors.Default;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingTriggerControl_M2GCPU()
            : base()
        {
            // Creates and wires all controls. The striping loop below needs the grid rows and its
            // named styles to exist already.
            InitializeComponent();

            // Replaces the null ItemName that the designer assigned with a resource string.
            this.txtLoggingTriggerTypeCount.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerTypeCount;

            // Stripes the rows from row 1 downward: odd rows get CustomStyle1 and even rows
            // CustomStyle2, so rows 1, 2 and 3 get styles 1, 2 and 1. Row 0 keeps its own style.
            for (int rowIndex = 1; rowIndex < this.grdTriggerData.Rows.Count; rowIndex++)
            {
                if (rowIndex % 2 == 0)
                {
                    this.grdTriggerData.Rows[rowIndex].Style = this.grdTriggerData.Styles["CustomStyle2"];
                }
                else
                {
                    this.grdTriggerData.Rows[rowIndex].Style = this.grdTriggerData.Styles["CustomStyle1"];
                }
            }
        }

        #region 共通メソッド
        /// <summary>
        /// 他のページから当該ページに来た時に、このメソッドが呼ばれます。
        /// </summary>
        public override void EnterPage()
        {
            // The steps run in a fixed order. The change session starts before any data is
            // touched, and device names are converted before the grid shows them. _isChanged is
            // cleared only after the controls are filled, because the values set there can raise
            // the change handlers that set it to true.
            base.EnterPage();

            // フォーカスが外れるタイミングでエラーがどうか判定するフラグを初期化する
            this._isValidateErr = false;

            // データマネージャの開始
            DataManager.GetInstance().StartChange();

            // デバイス名の変換
            ConvDeviceStart();

            //●設定値を各コントロールに表示する
            SetSettingDataToScreen();

            // 画面描画処理(引数：イベントが呼ばれたコントロール(再描画したくない箇所は設定しない))
            RedrawControls(null);

            // 変更フラグの初期化
            this._isChanged = false;

            // 整合チェック
            if (!CheckConsistency())
            {
                // 整合処理がエラーの場合,トリガーデータ欄にフォーカスを当てる
                this.grdTriggerData.Focus();
                // The method ends here either way. A failed check on entry does not block the
                // page; it only leaves CheckRequired's messages shown and puts focus on the grid.
                return;
            }
        }

        /// <summary>
        /// 当該ページから他のページに行く時に、このメソッドが呼ばれます。
        /// </summary>
        ///
        /// <param name="isCanceled">処理分岐ダイアログで中止が選択されたか(true:中止)</param>
        /// <param name="isRequiredCheck">必須項目チェック確認が必要か(true:必須項目チェック確認が必要)</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // A cancel from the base class ends the method before anything is written, so neither
            // the data manager nor Commit is touched.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            if (isCanceled)
            {
                return;
            }

            // データマネージャ取得
            DataManager dataManager = DataManager.GetInstance();

            // 必須項目チェック
            if (isRequiredCheck)
            {
                // Runs only when the caller asks for it. A failure keeps the user on the page
                // through isCanceled and skips both the write-back and Commit.
                if (!CheckRequired(true))
                {
                    isCanceled = true;
                    return;
                }
            }

            // データマネージャにデータセット
            SetSettingDataToDataManager();

            //整合チェック
            if (!CheckConsistency())
            {
                // By this point the screen values are already written into the data manager. A
                // consistency failure cancels the leave but does not undo that write, and Commit
                // is not called.
                isCanceled = true;
                return;
            }

            // データマネージャのコミット
            dataManager.Commit();
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns>結果</returns>
        /// <param name="bShowErrMsg">エラーメッセージ</param>
        private bool CheckRequired(bool bShowErrMsg)
        {
            // トリガー条件データが0個の場合はエラー
            if (Convert.ToInt32(this.lblLoggingTriggerConditionPointCurrent.Text) <= 0)
            {
                // An empty list returns false in both branches; bShowErrMsg only decides whether
                // the information box is shown first.
                if (bShowErrMsg)
                {
                    MessageBox.Show(this, Properties.Resources.LoggingTriggerControlErrMsgTriggerDataEmpty,
                                       Properties.Resources.MessageBoxCaption,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return false;
                }
                else
                {
                    return false;
                }
            }

            // GXW3接続時
            if (DataManager.GetInstance().GXW3ProjectConnected)
            {
                // 編集中のラベルがGXW3に読み込まれているか判定
                List<int> invalidNos = new List<int>();
                // CheckAllLabel shows its own error message whatever bShowErrMsg is. It fills
                // invalidNos with the No values of the rows whose label failed.
                if (!CheckAllLabel(out invalidNos))
                {
                    if (invalidNos.Count > 0)
                    {
                        this.grdTriggerData.Focus();
                        // カーソル位置の移動はgridの列、行、画面移動の順に行う
                        this.grdTriggerData.Col = (int)ColumnIndex.Type;
                        // Only the first invalid No is used. With START_ROW_INDEX 1, No 5 maps to
                        // grid row 1 + (5 - 1) = 5, and TopRow then scrolls that row to the top.
                        this.grdTriggerData.Row = START_ROW_INDEX + (invalidNos[0] - 1);
                        this.grdTriggerData.TopRow = this.grdTriggerData.Row;
                    }

                    return false;
                }
            }

            // ログ点数
            if (((true == rdoLoggingTriggerTypeCount.BoolValue) && txtLoggingTriggerTypeCount.Enabled))
            {
                // The count box is checked only when the count radio button is selected and the
                // box is enabled. With messages on, a failed validation restores the previous text
                // and keeps focus in the box. Without messages, any nonzero result from the
                // parameterless TextBoxValidating counts as a failure.
                if (bShowErrMsg)
                {
                    if (!txtLoggingTriggerTypeCount.TextBoxValidating("", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR, "", GuiIconIdType.ERROR))
                    {
                        txtLoggingTriggerTypeCount.RollbackText();
                        txtLoggingTriggerTypeCount.Focus();
                        return false;
                    }
                }
                else
                {
                    if (txtLoggingTriggerTypeCount.TextBoxValidating() != 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 整合チェック
        /// </summary>
        /// <returns>結果</returns>
        private bool CheckConsistency()
        {
            // Checks the data, not the screen. From EnterPage it sees the loaded values; from
            // LeavePage it sees the values SetSettingDataToDataManager has just written.
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            Boolean bTrigger = false;

            // Looks for any non-null entry in the first 32 slots of LoggingTriggerDataArray. The
            // loop needs the array to hold at least 32 elements.
            for (int ii = 0; ii < 32; ++ii)
            {
                if (dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerDataArray[ii] != null)
                {
                    bTrigger = true;
                    break;
                }
            }
            LoggingTriggerData loggingTriggerData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;
            // A freshly constructed LoggingTriggerData supplies the default radio flags to compare
            // against.
            LoggingTriggerData defaultLoggingTriggerData = new LoggingTriggerData();

            // If both radio flags still match the defaults and no slot is filled, CheckRequired is
            // skipped and the result is true, so an untouched setting passes with an empty list.
            // Otherwise CheckRequired runs with messages on, and its result decides.
            if (
                ((loggingTriggerData.BTriggerCount != defaultLoggingTriggerData.BTriggerCount) || (loggingTriggerData.BSaveFileNum != defaultLoggingTriggerData.BSaveFileNum) || (true == bTrigger))
                && !CheckRequired(true)   //初期値から変更有り、またはトリガー条件データ有り、かつ、必須項目がエラーの場合
               )
            {
                return false;
            }

            return true;
        }
        #endregion

        #region 変更イベント

        /// <summary>
        /// Shared handler for the combo's SelectedIndexChanged, the grid's ChangeEdit and the count
        /// box's TextChanged. It redraws the dependent controls and then marks the page changed.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {

            this.RedrawControls(sender);

            this._isChanged = true;
        }
        #endregion

        #region 画面描画処理

        /// <summary>
        /// 各コントロールを再描画する
        /// </summary>
        /// <param name="sender">イベントが呼ばれたコントロール(再描画しない場合はnullを設定する)</param>
        private void RedrawControls(object sender)
        {
            // Refreshes both dependent parts from the current control values: the condition label
            // follows the join selector, and the count box's enabled state follows the count radio
            // button.
            RedrawControlJoinCond((JoinConditionType)(sbyte)cmbLoggingTriggerJoinCond.IntValue);
            RedrawControlTriggerType(rdoLoggingTriggerTypeCount.Checked);
        }

        /// <summary>
        /// 条件一致時ログの結合条件コントロールを再描画します
        /// </summary>
        /// <param name="joinConditionType">結合条件</param>
        private void RedrawControlJoinCond(JoinConditionType joinConditionType)
        {
            // Only AND selects the AND text; OR and any other value get the OR text.
            if (JoinConditionType.AND == joinConditionType)
            {
                this.lblLoggingTriggerCondition.Text = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerConditionAnd;
            }
            else
            {
                this.lblLoggingTriggerCondition.Text = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerConditionOr;
            }
        }

        /// <summary>
        /// 条件一致時ログのトリガータイプコントロールを再描画します
        /// </summary>
        /// <param name="isEnabled">トリガータイプの点数を有効にするか</param>
        private void RedrawControlTriggerType(bool isEnabled)
        {
            // Disabling the box also excludes it from CheckRequired's count validation and from
            // the Validating check.
            this.txtLoggingTriggerTypeCount.Enabled = isEnabled;
        }

        #endregion

        #region ハンドラ

        /// <summary>
        /// Redraws so that checking the count button enables the count box and unchecking it
        /// disables the box, then marks the page changed.
        /// </summary>
        private void rdoLoggingTriggerTypeCount_CheckedChanged(object sender, EventArgs e)
        {
            // 画面描画処理(引数：イベントが呼ばれたコントロール(再描画したくない箇所は設定しない))
            RedrawControls(sender);

            this._isChanged = true;
        }

        /// <summary>
        /// Goes through the same redraw, so selecting the save-file option leaves the count box
        /// disabled once the count button is unchecked.
        /// </summary>
        private void rdoLoggingTriggerTypeSaveFile_CheckedChanged(object sender, EventArgs e)
        {
            // 画面描画処理(引数：イベントが呼ばれたコントロール(再描画したくない箇所は設定しない))
            RedrawControls(sender);

            this._isChanged = true;
        }
        #endregion

        #region メニューバー処理

        /// <summary>
        /// デバイス置換の前処理として呼ばれます。
        /// 画面の値をデータマネージャに反映します。
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // Flushes the screen values into the data manager so the replace operation works on
            // what the user currently sees.
            SetSettingDataToDataManager();
        }

        /// <summary>
        /// 再描画が要求された時に呼ばれます。
        /// データマネージャの値を画面に反映します。
        /// </summary>
        public override void MenuRedraw()
        {
            // Reloads every control and the grid from the data manager, which replaces any screen
            // edits not yet written back.
            SetSettingDataToScreen();
        }
        #endregion

        #region データ設定用メソッド

        /// <summary>
        /// データマネージャから取得した値を設定する
        /// </summary>
        private void SetSettingDataToScreen()
        {
            //●各コントロールに値を設定する
            // データマネージャ取得
            DataManager dataManager = DataManager.GetInstance();
            // Every data method reads the setting at this index again instead of holding a
            // reference between calls.
            int settingIndex = this._settingControl.SettingIndex;

            // This LoggingTriggerData is the page-level object that holds the radio flags, the
            // count and the join condition. It is separate from the per-row entries in
            // LoggingTriggerDataArray, which have the same type.
            LoggingTriggerData loggingTriggerData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

            //　ログ点数
            this.rdoLoggingTriggerTypeCount.BoolValue = loggingTriggerData.BTriggerCount;
            this.rdoLoggingTriggerTypeSaveFile.BoolValue = loggingTriggerData.BSaveFileNum;
            // The count is loaded even when the save-file option is selected, so the box shows the
            // last stored value while disabled.
            this.txtLoggingTriggerTypeCount.IntValue = loggingTriggerData.ITriggerCount;

            // 結合条件のコンボボックスの値を作る
            SortedList<int, string> joiConds = new SortedList<int, string>();
            // The map is keyed by the enum's integer values, so setting IntValue selects the
            // matching text. SortedList orders the entries by those keys.
            joiConds.Add((int)JoinConditionType.OR, Properties.Resources.JoinConditionOr);
            joiConds.Add((int)JoinConditionType.AND, Properties.Resources.JoinConditionAnd);
            this.cmbLoggingTriggerJoinCond.DataMap = joiConds;

            //　結合条件
            //　タイプ時（0:未検出（初期値）はOR扱いとする。)
            if (loggingTriggerData.JoinCondition == JoinConditionType.NONE_DETECTED)  // 0:未検出
            {
                // A stored NONE_DETECTED is shown as OR. Because SetSettingDataToDataManager
                // writes the combo value back, leaving the page stores OR in its place.
                this.cmbLoggingTriggerJoinCond.IntValue = (int)JoinConditionType.OR;
            }
            else
            {
                this.cmbLoggingTriggerJoinCond.IntValue = (int)loggingTriggerData.JoinCondition;
            }

            // トリガー条件一覧の表示
            RedrawGrid();
        }

        /// <summary>
        /// データマネージャにセットする
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            //●データマネージャに値をセットする
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            // Writes into the same object that SetSettingDataToScreen read, so the two methods
            // round-trip the radio flags, the count and the join condition.
            LoggingTriggerData loggingTriggerData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData;

            // ログ点数
            loggingTriggerData.BTriggerCount = this.rdoLoggingTriggerTypeCount.BoolValue;
            loggingTriggerData.BSaveFileNum = this.rdoLoggingTriggerTypeSaveFile.BoolValue;
            // The count is stored even when the save-file option is selected and the box is
            // disabled, so the last entered count is kept.
            loggingTriggerData.ITriggerCount = this.txtLoggingTriggerTypeCount.IntValue;

            // 結合条件
            loggingTriggerData.JoinCondition = (JoinConditionType)(sbyte)(this.cmbLoggingTriggerJoinCond.IntValue);
        }

        #endregion

        #region グリッド表示メソッド

        /// <summary>
        /// トリガーデータのグリッドを表示する
        /// </summary>
        private void RedrawGrid()
        {
            // データマネージャ取得
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[settingIndex];

            // 点数情報チェック
            if (null == loggingSettingData)
            {
                // A missing setting leaves the grid and the count label unchanged from their
                // previous state.
                return;
            }

            // トリガーデータのグリッドに値を表示
            int[] triggerIndexArray = loggingSettingData.ITriggerDataIndexArray;
            int currentCount = 0;
            // Every mapping entry gets a row whether it is filled or empty, so RedrawTriggerRow
            // clears text left from deleted entries. currentCount counts only the entries that are
            // not -1.
            for (int loopCnt = 0; loopCnt < triggerIndexArray.Length; loopCnt++)
            {
                // トリガーデータが有る場合はカウントする
                if (triggerIndexArray[loopCnt] != -1)
                {
                    currentCount++;
                }

                // Data row i is grid row i + Rows.Fixed, and its No text shows i + 1, so the first
                // data row is formatted as No 1 by DeviceDataNoFormat.
                int row = loopCnt + this.grdTriggerData.Rows.Fixed;

                // No
                string number = string.Format(Properties.Resources.DeviceDataNoFormat, loopCnt + 1);
                this.grdTriggerData.SetValue(row, (int)ColumnIndex.No, number);
                // 行データ
                RedrawTriggerRow(row);
            }

            // 現在値を表示する
            this.lblLoggingTriggerConditionPointCurrent.Text = currentCount.ToString();
        }

        /// <summary>
        /// トリガーデータの１行を再描画します
        /// </summary>
        /// <param name="row">対象となる行番号</param>
        private void RedrawTriggerRow(int row)
        {
            DataManager dataManager = DataManager.GetInstance();
            int convPageIndex = this._settingControl.SettingIndex;

            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[convPageIndex];

            // 点数情報チェック
            if (null == loggingSettingData)
            {
                return;
            }

            // Turns the grid row back into a mapping index. Rows outside the mapping, such as
            // fixed rows, are ignored.
            int dataIndex = row - this.grdTriggerData.Rows.Fixed;
            int[] triggerIndexArray = loggingSettingData.ITriggerDataIndexArray;

            // トリガーデータ行が存在しない場合はスキップ
            if ((dataIndex < 0) || (dataIndex >= triggerIndexArray.Length))
            {
                return;
            }

            int triggerIndex = triggerIndexArray[dataIndex];

            // トリガーデータが無い場合は空文字を設定
            if (triggerIndex == -1)
            {
                // An empty row clears Type and Content but keeps its No text.
                this.grdTriggerData.SetValue(row, (int)ColumnIndex.Type, string.Empty);
                this.grdTriggerData.SetValue(row, (int)ColumnIndex.Content, string.Empty);
                return;
            }

            //トリガーデータ
            LoggingTriggerData triggerData = loggingSettingData.LoggingTriggerDataArray[triggerIndex];

            //タイプ
            SetValueTriggerType(row, triggerData);
            //内容
            SetValueContent(row, triggerData);
        }

        /// <summary>
        /// 指定行のトリガータイプ列に対応した値を設定します
        /// </summary>
        /// <param name="row">対象となる行番号</param>
        /// <param name="triggerData">トリガーデータ</param>
        private void SetValueTriggerType(int row, LoggingTriggerData triggerData)
        {
            if (null == triggerData)
            {
                return;
            }

            // 以下タイプ列

            if (true == triggerData.BDeviceChanging)
            {
                // The flags are tested in the order BDeviceChanging, BCycle, BEvent, and the first
                // true one decides the text. If none is true, the Type cell is not written and
                // keeps its previous text.
                switch (triggerData.TriggerConditionType)
                {
                    // OFF→ON
                    case ConditionalExpression2.OFF_ON:
                    // default shares the OFF→ON branch, so any condition type not listed is shown
                    // as OFF→ON.
                    default:
                        this.grdTriggerData.SetValue(row, (int)ColumnIndex.Type, Properties.Resources.TriggerConditionalExpressionOffOn);
                        break;

                    // ON→OFF
                    case ConditionalExpression2.ON_OFF:
                        this.grdTriggerData.SetValue(row, (int)ColumnIndex.Type, Properties.Resources.TriggerConditionalExpressionOnOff);
                        break;

                    // 変化
                    case ConditionalExpression2.CHANGE:
                        this.grdTriggerData.SetValue(row, (int)ColumnIndex.Type, Properties.Resources.TriggerConditionalExpressionChanging);
                        break;

                    // 条件指定
                    case ConditionalExpression2.CONDITION:
                        this.grdTriggerData.SetValue(row, (int)ColumnIndex.Type, Properties.Resources.TriggerConditionalExpressionConditionSpecification);
                        break;
                }
            }
            else if (true == triggerData.BCycle)
            {
                // 周期
                this.grdTriggerData.SetValue(row, (int)ColumnIndex.Type, Properties.Resources.TriggerConditionalExpressionCycle);
            }
            else if (true == triggerData.BEvent)
            {
                // イベント
                this.grdTriggerData.SetValue(row, (int)ColumnIndex.Type, Properties.Resources.TriggerConditionalExpressionEvent);
            }
        }

        /// <summary>
        /// 指定行の内容列に対応した値を設定します
        /// </summary>
        /// <param name="row">対象となる行番号</param>
        /// <param name="triggerData">トリガーデータ</param>
        private void SetValueContent(int row, LoggingTriggerData triggerData)
        {
            if (null == triggerData)
            {
                return;
            }

            // 以下内容列

            if (true == triggerData.BDeviceChanging)
            {
                // Only CONDITION builds a comparison string. Every other condition type, UNKNOWN
                // and default included, shows just the device or label name. If
                // SelectionDeviceLabel is neither DEVICE nor LABEL, the cell is not written.
                switch (triggerData.TriggerConditionType)
                {
                    // OFF→ON
                    case ConditionalExpression2.OFF_ON:
                    // ON→OFF
                    case ConditionalExpression2.ON_OFF:
                    // 変化
                    case ConditionalExpression2.CHANGE:
                    // 不明
                    case ConditionalExpression2.UNKNOWN:
                    default:
                        //デバイス
                        if (TriggerDataType.DEVICE == triggerData.SelectionDeviceLabel)
                        {
                            this.grdTriggerData.SetValue(row, (int)ColumnIndex.Content, triggerData.StrDeviceName);
                        }
                        //ラベル
                        else if (TriggerDataType.LABEL == triggerData.SelectionDeviceLabel)
                        {
                            this.grdTriggerData.SetValue(row, (int)ColumnIndex.Content, triggerData.StrLabelName);
                        }
                        break;
                    // 条件指定
                    case ConditionalExpression2.CONDITION:
                        String content = CreateStringContent(triggerData);
                        this.grdTriggerData.SetValue(row, (int)ColumnIndex.Content, content);
                        break;
                }
            }
            else if (true == triggerData.BCycle)
            {
                // 周期
                this.grdTriggerData.SetValue(row, (int)ColumnIndex.Content, triggerData.ICycleValue);
            }
            else if (true == triggerData.BEvent)
            {
                // イベント
                this.grdTriggerData.SetValue(row, (int)ColumnIndex.Content, triggerData.GetEventCodeText());
            }
        }

        /// <summary>
        /// Builds "subject operator target". The subject is the device or label name, and the
        /// operator is a resource text. The target is a device, a label or, for any other
        /// SpecificationCompData value, the constant text. The first two parts are each followed by
        /// one space only when present. Example: device D100, GREATER_THAN and constant 10 give
        /// "D100 " + the greater-than text + " 10".
        /// </summary>
        private String CreateStringContent(LoggingTriggerData triggerData)
        {
            String content = string.Empty;

            if (TriggerDataType.DEVICE == triggerData.SelectionDeviceLabel)
            {
                content += triggerData.StrDeviceName + " ";
            }
            else if (TriggerDataType.LABEL == triggerData.SelectionDeviceLabel)
            {
                content += triggerData.StrLabelName + " ";
            }
            if ((ConditionalExpression2.EQUAL_TO == triggerData.DeviceConditionalExpression2))
            {
                content += Properties.Resources.ConditionalExpressionEqual2 + " ";
            }
            else if ((ConditionalExpression2.NOT_EQUAL_TO == triggerData.DeviceConditionalExpression2))
            {
                content += Properties.Resources.ConditionalExpressionNotEqual + " ";
            }
            else if ((ConditionalExpression2.GREATER_THAN_OR_EQUAL_TO == triggerData.DeviceConditionalExpression2))
            {
                content += Properties.Resources.ConditionalExpressionGreaterThanOrEqaul + " ";
            }
            else if ((ConditionalExpression2.GREATER_THAN == triggerData.DeviceConditionalExpression2))
            {
                content += Properties.Resources.ConditionalExpressionGreaterThan + " ";
            }
            else if ((ConditionalExpression2.LESS_THAN_OR_EQUAL_TO == triggerData.DeviceConditionalExpression2))
            {
                content += Properties.Resources.ConditionalExpressionLessThanOrEqaul + " ";
            }
            else if ((ConditionalExpression2.LESS_THAN == triggerData.DeviceConditionalExpression2))
            {
                content += Properties.Resources.ConditionalExpressionLessThan + " ";
            }

            if (TriggerDataType.DEVICE == triggerData.SpecificationCompData)          //デバイス
            {
                content += triggerData.StrConditionDevice;
            }
            else if (TriggerDataType.LABEL == triggerData.SpecificationCompData)      //ラベル
            {
                content += triggerData.StrConditionLabel;
            }
            else   //定数
            {
                content += triggerData.StrConditionValue;
            }
            return content;
        }

        #endregion

        /// <summary>
        /// ログ点数バリデーティング処理
        /// </summary>
        /// <param name="sender">イベントを呼び出したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txtLoggingTriggerTypeCount_Validating(object sender, CancelEventArgs e)
        {
            // Set to true on entry and to false only on a failed validation, so it reports whether
            // the last validation let focus leave.
            this._bleavePage = true;

            //キャンセルボタンにフォーカスがある場合は入力チェックを行わない
            if (this.ActiveControl == null
                && (this._settingControl as LoggingControl_M2GCPU).IsCancelBtmFocused(this.txtLoggingTriggerTypeCount))
            {
                // When no control is active and the cancel button of the parent
                // LoggingControl_M2GCPU holds focus, the value is not checked, so a bad count does
                // not block cancelling.
                return;
            }

            //参照ダイアログからのフォーカス移動を判定
            if (this.ParentForm is GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm &&
                ((GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Focus moving to a reference dialog on the parent form also skips the check.
                return;
            }

            //保存ファイル数のラジオボタンへのフォーカス移動を判定
            if(this.ActiveControl != rdoLoggingTriggerTypeSaveFile
                && sender == this.txtLoggingTriggerTypeCount )
            {
                // Moving to the save-file radio button skips the check, because choosing that
                // option disables the count box. On failure, e.Cancel keeps focus in the box.
                if(!this.txtLoggingTriggerTypeCount.TextBoxValidating("",GuiIconIdType.ERROR,"",GuiIconIdType.ERROR,Properties.Resources.LoggingTriggerTypeCountErrMsg,GuiIconIdType.ERROR))
                {
                    e.Cancel = true;
                    this._bleavePage = false;
                    return;
                }
            }
        }

        /// <summary>
        /// PageControlのCheckPageRequiredを実装する
        /// </summary>
        /// <returns>チェック結果(true：OK、false：NG)</returns>
        public override bool CheckPageRequired()
        {
            // Runs the required check with bShowErrMsg false. This suppresses the empty-list box
            // and uses the quiet count validation, but CheckAllLabel can still show its message
            // when a project is connected.
            return this.CheckRequired(false);
        }   

        /// <summary>
        /// LCPU2 スタート処理時のデータ変換を行います
        /// </summary>
        private void ConvDeviceStart()
        {
            DataManager dataManager = DataManager.GetInstance();

            // Each level is null-checked before the next one is dereferenced. A missing level ends
            // the method without changing anything.
            if (dataManager == null)
            {
                return;
            }

            if (dataManager.SettingData == null)
            {
                return;
            }

            // ロギング設定がnullならば処理をスキップ
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null)
            {
                return;
            }

            // ロギングトリガー設定がnullならば処理をスキップ
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerDataArray == null)
            {
                return;
            }

            // トリガー条件データ配列数分ループ
            LoggingTriggerData[] triggerArray = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingTriggerDataArray;

            int count = triggerArray.Length;

            for (int i = 0; i < count; i++)
            {
                // Device names are replaced in place through DataManager.GetDeviceText, and empty
                // slots are skipped. EnterPage calls this before filling the grid, so the grid
                // shows the converted names.
                if (triggerArray[i] != null)
                {
                    // 変換処理を行います
                    triggerArray[i].StrDeviceName = DataManager.GetDeviceText(triggerArray[i].StrDeviceName);
                }
            }
        }

        /// <summary>
        /// ラベルの検索してエラーが0件のときだけtrueを返す
        /// </summary>
        /// <returns></returns>
        public bool CheckEditingLabelGXW3Loaded()
        {
            DataManager dataManager = DataManager.GetInstance();

            //GXW3と未連接時
            if (!dataManager.GXW3ProjectConnected)
            {
                // With no project connected there is nothing to check, so the result is true, as
                // it is for a missing setting.
                return true;
            }

            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
            if(loggingSettingData == null)
            {
                return true;
            }

            // Runs the same two label checks as CheckAllLabel but stops at the first failure and
            // shows nothing. It walks every slot of LoggingTriggerDataArray instead of following
            // the grid rows through the mapping.
            foreach (LoggingTriggerData data in loggingSettingData.LoggingTriggerDataArray)
            {
                if (data == null)
                {
                    continue;
                }
                // デバイス条件 かつ ラベル選択時のみラベル名のチェックを行う
                if (data.BDeviceCondition && (TriggerDataType.LABEL == data.SelectionDeviceLabel)
                    && !DataManager.CheckConsistencyLabel(loggingSettingData, data.StrLabelName, data.DataType, DeviceCheckMode.RCpu))
                {
                    return false;
                }
                // デバイス条件 かつ 条件指定 かつ 比較対象がラベルの場合はラベル名のチェックを行う
                if (data.BDeviceCondition && data.TriggerConditionType == ConditionalExpression2.CONDITION
                    && TriggerDataType.LABEL == data.SpecificationCompData
                    && !DataManager.CheckConsistencyLabel(loggingSettingData, data.StrConditionLabel, data.DataType, DeviceCheckMode.RCpu))
                {
                    return false;
                }
            }

            return true;
        }


        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditTriggerData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The Delete button shares MenuDeleteSetting with the context menu and the menu bar,
            // including its confirmation dialog.
            MenuDeleteSetting();
        }

        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            // Clears every filled row, not just the selection, after one confirmation.
            AllDeleteSetting();
        }

        /// <summary>
        /// グリッドダブルクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを呼び出したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void grdTriggerData_DoubleClick(object sender, EventArgs e)
        {
            // A double-click edits the top row of the current selection, the same as the Edit
            // button.
            EditTriggerData();
        }

        /// <summary>
        /// トリガーデータの編集
        /// </summary>
        private void EditTriggerData()
        {
            DataManager dataManager = DataManager.GetInstance();
            int convPageIndex = this._settingControl.SettingIndex;

            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[convPageIndex];
            if (null == loggingSettingData)
            {
                return;
            }

            // Only the top row of the selection is edited. SelChange disables the Edit button for
            // multi-row selections, but a double-click still reaches this code.
            int dataIndex = this.grdTriggerData.Selection.TopRow - this.grdTriggerData.Rows.Fixed;
            int[] triggerIndexArray = loggingSettingData.ITriggerDataIndexArray;

            // トリガーデータ行が存在しない場合はスキップ
            if ((dataIndex < 0) || dataIndex >= triggerIndexArray.Length)
            {
                return;
            }

            int triggerIndex = triggerIndexArray[dataIndex];
            // The using block disposes the dialog only after AfterEditTriggerData has read its
            // TriggerData.
            using (TriggerCondForm_M2GCPU dialog = new TriggerCondForm_M2GCPU())
            {
                dialog.JoinCondition = (JoinConditionType)(sbyte)(this.cmbLoggingTriggerJoinCond.IntValue);
                // ITriggerRow carries the grid row into the dialog and back out, so
                // AfterEditTriggerData writes to the row that was selected when the dialog opened.
                dialog.ITriggerRow = this.grdTriggerData.Selection.TopRow;
                // トリガーデータが存在する場合のみ設定する
                if (triggerIndex != -1)
                {
                    // For an empty row TriggerData is not assigned, and the dialog keeps its own
                    // initial value.
                    dialog.TriggerData = loggingSettingData.LoggingTriggerDataArray[triggerIndex];
                }
                // 設定インデックス渡し
                dialog.SettingIndex = this._settingControl.SettingIndex;

                // Cancel or any other result leaves the data untouched.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AfterEditTriggerData(dialog);
                }
            }
        }

        /// <summary>
        /// トリガーデータ編集後の処理
        /// </summary>
        /// <param name="dialog">トリガー条件設定画面</param>
        private void AfterEditTriggerData(TriggerCondForm_M2GCPU dialog)
        {
            DataManager dataManager = DataManager.GetInstance();
            int convPageIndex = this._settingControl.SettingIndex;
            if (null == dataManager.SettingData.LoggingSettingDataArray[convPageIndex])
            {
                return;
            }

            int dataIndex = dialog.ITriggerRow - this.grdTriggerData.Rows.Fixed;
            int[] triggerIndexArray = dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray;

            // トリガーデータ行が存在しない場合はスキップ
            if ((dataIndex < 0) || (dataIndex >= triggerIndexArray.Length))
            {
                return;
            }

            int triggerIndex = triggerIndexArray[dataIndex];

            //初期値-1の場合
            if (-1 == triggerIndex)
            {
                // 点数設定
                AppCheckResult triggerResult = DataManager.CheckAddTriggerDataCount(
                    SettingType.LCPU_LOGGING_SELECT, this._settingControl.SettingIndex, ref triggerIndex);
                // For an empty row, CheckAddTriggerDataCount returns a free slot through the ref
                // argument. On error its message is shown, nothing is stored, and the row stays
                // empty.
                if (triggerResult.IsError)
                {
                    triggerResult.ShowMessageBox(CLASS_CODE, (ushort)ObjectCodeBase.PAGE_CONTROL);
                    return;
                }

                // index設定
                triggerIndexArray[dataIndex] = triggerIndex;
            }
            // 編集後のトリガーデータを設定
            dataManager.SettingData.LoggingSettingDataArray[convPageIndex].LoggingTriggerDataArray[triggerIndex] = dialog.TriggerData;

            // The slot now holds the dialog's own TriggerData object. The rebuild also refreshes
            // the count label that CheckRequired reads.
            RedrawGrid();
            this._isChanged = true;
        }
        #region メニュメソッド処理

        /// <summary>
        /// contextMenuStripが開いたときの処理
        /// </summary>
        /// <param name="sender">イベントを呼び出したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Focusing the grid first makes it the ActiveControl, which all three enable checks
            // below require.
            this.grdTriggerData.Focus();
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuDeleteSetting.Enabled = this.IsMenuDeleteSettingEnabled();
        }

        /// <summary>
        /// 【メニューバーの編集】⇒【設定のコピー】が有効かどうかを判定する
        ///   有効⇒true
        ///   無効⇒false
        /// </summary>
        /// <returns>true:有効、false:無効</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy is available whenever the grid has focus, even when only empty rows are
            // selected; copying those rows yields null entries.
            return (this.grdTriggerData == this.ActiveControl);
        }

        /// <summary>
        /// 【メニューバーの編集】⇒【設定の貼り付け】が有効かどうかを判定する
        ///   有効⇒true
        ///   無効⇒false
        /// </summary>
        /// <returns>true:有効、false:無効</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Paste also needs clipboard data in the CopyDataInfo format, which CopySetting places
            // there. Any other clipboard content disables it.
            if (this.grdTriggerData != this.ActiveControl)
            {
                return false;
            }

            // クリップボードからデータ取得
            IDataObject clipboardData = Clipboard.GetDataObject();
            if (null == clipboardData)
            {
                return false;
            }

            // クリップボードの形式がCopyDataInfoでない場合
            if (!clipboardData.GetDataPresent(typeof(CopyDataInfo)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 【メニューバーの編集】⇒【設定の削除】が有効かどうかを判定する
        ///   有効⇒true
        ///   無効⇒false
        /// </summary>
        /// <returns>true:有効、false:無効</returns>
        public override bool IsMenuDeleteSettingEnabled()
        {
            // Delete is enabled whenever the grid has focus; when only empty rows are selected,
            // MenuDeleteSetting finds nothing to delete and returns without asking.
            return (this.grdTriggerData == this.ActiveControl);
        }

        /// <summary>
        /// ContextMenuStripの「設定のコピー」が押された場合の処理
        /// </summary>
        /// <param name="sender">イベントを呼び出したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            this.MenuCopySetting();
        }
        /// <summary>
        /// ContextMenuStripの「設定の貼り付け」が押された場合の処理
        /// </summary>
        /// <param name="sender">イベントを呼び出したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            this.MenuPasteSetting();
        }
        /// <summary>
        /// ContextMenuStripの「設定の削除」が押された場合の処理
        /// </summary>
        /// <param name="sender">イベントを呼び出したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuDeleteSetting_Click(object sender, EventArgs e)
        {
            this.MenuDeleteSetting();
        }

        /// <summary>
        /// MenuBarの【設定のコピー】クリック時の動作
        /// </summary>
        public override void MenuCopySetting()
        {
            // Applies the same focus rule as the context menu when the command comes from the menu
            // bar.
            if (!this.IsMenuCopySettingEnabled())
            {
                return;
            }

            //　コピー処理
            this.CopySetting();
        }
        /// <summary>
        /// トリガーデータ行の設定値をコピーする
        /// </summary>
        private void CopySetting()
        {
            // コピー情報生成
            CopyDataInfo copyInfo = new CopyDataInfo();
            // The source page and grid names travel with the copied data.
            copyInfo.ClassName = this.Name;
            copyInfo.GridName = grdTriggerData.Name;

            List<LoggingTriggerData> copyTriggerData = new List<LoggingTriggerData>();
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = this._settingControl.SettingIndex;

            // リストでコピーデータの作成を行う
            LoggingTriggerData[] triggerArray = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerDataArray;
            // Selected rows are copied in selection order. An empty row contributes null, so a
            // later paste clears the matching target row.
            List<int> selectedIndexList = this.grdTriggerData.SelectedRows;
            for (int i = 0; i < selectedIndexList.Count; i++)
            {
                int dataIndex = selectedIndexList[i] - this.grdTriggerData.Rows.Fixed;
                // The selected rows must be data rows. A fixed row would give a negative index
                // into the mapping.
                int triggerIndex = dataManager.SettingData.LoggingSettingDataArray[settingIndex].ITriggerDataIndexArray[dataIndex];

                // トリガーデータ行が存在しない場合
                if (triggerIndex == -1)
                {
                    // nullを設定する
                    copyTriggerData.Add(null);
                }
                else
                {
                    // トリガーデータをコピーする
                    copyTriggerData.Add(triggerArray[triggerIndex]);
                }
            }

            // The list holds references to the live trigger objects. MenuPasteSetting clones each
            // one, so pasted rows never share objects with the source.
            copyInfo.CopyData = copyTriggerData;
            copyInfo.RowList = selectedIndexList;

            // コピー
            DataObject excelData = new DataObject();
            excelData.SetData(copyInfo);
            // SetData with an object registers it under its type's name, which matches the
            // typeof(CopyDataInfo) checks. The true argument keeps the data on the clipboard after
            // the application exits.
            Clipboard.SetDataObject(excelData, true);
            // Refreshes the toolbar so the paste command's state reflects the new clipboard
            // content.
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニューバーの【設定の貼り付け】クリック時の動作
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!this.IsMenuPasteSettingEnabled())
            {
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            int convPageIndex = this._settingControl.SettingIndex;

            int[] tirggerArray = dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray;
            LoggingTriggerData[] triggerDataArray = dataManager.SettingData.LoggingSettingDataArray[convPageIndex].LoggingTriggerDataArray;

            // エラー時に元に戻すためのバックアップを作成する
            int[] cachedTriggerArray = new int[tirggerArray.Length];
            // The backups are shallow copies of both arrays, taken before anything changes. If a
            // slot allocation fails midway, the original contents can be put back.
            Array.Copy(tirggerArray, cachedTriggerArray, tirggerArray.Length);
            LoggingTriggerData[] cachedTriggerDataArray = new LoggingTriggerData[triggerDataArray.Length];
            Array.Copy(triggerDataArray, cachedTriggerDataArray, triggerDataArray.Length);

            // クリップボードからデータ取得
            CopyDataInfo copyInfo = this.GetCopyDataInfoFromClipboardData();

            // copyInfoがnullならばreturn
            if (null == copyInfo)
            {
                return;
            }

            // Any CopyData type other than a list of LoggingTriggerData ends the paste without
            // change.
            if (!(copyInfo.CopyData is List<LoggingTriggerData>))
            {
                // 貼り付け対応外のデータならば処理を行わない
                return;
            }

            List<LoggingTriggerData> copyTriggerData = copyInfo.CopyData as List<LoggingTriggerData>;

            // コピー元のデータが無い場合は貼り付ける内容が無いため処理を終了する
            if (0 == copyTriggerData.Count)
            {
                return;
            }

            // 貼り付け先行のリストを作成する
            List<int> selectedIndexList = this.grdTriggerData.SelectedRows;

            // 選択しているノードが無い場合は処理を終了する
            if (0 == selectedIndexList.Count)
            {
                return;
            }

            // 選択行が連続しているか判定する
            bool isRepeated = true;
            // Rows 4, 5, 6 are contiguous; rows 4 and 6 are not. Contiguity decides how many rows
            // are filled below.
            for (int loopCnt = 1; loopCnt < selectedIndexList.Count; loopCnt++)
            {
                if (selectedIndexList[loopCnt] - selectedIndexList[loopCnt - 1] != 1)
                {
                    isRepeated = false;
                    break;
                }
            }

            bool isOverCount = false;
            // コピー元のデータ件数が0件の場合はデータ件数判定をスキップする
            if ((copyTriggerData.Count > 0)
                && ((this.grdTriggerData.SelectedTopRow - this.grdTriggerData.Rows.Fixed + copyTriggerData.Count) > tirggerArray.Length))
            {
                isOverCount = true;
            }

            // データ件数オーバーの場合は処理を行わない
            if (isOverCount)
            {

                new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)ObjectCodeBase.PAGE_CONTROL, Properties.Resources.TriggerPasteOverError).ShowMessageBox();
                return;
            }

            List<int> copiedIndexList = new List<int>();
            int gridFixedCount = this.grdTriggerData.Rows.Fixed;
            // A contiguous selection is filled to the longer of the copy list and the selection,
            // cycling the copies. Two copies A, B into rows 5..9 give A, B, A, B, A, and three
            // copies into row 5 alone fill rows 5, 6, 7. A non-contiguous selection fills only the
            // selected rows.
            int loopCount = isRepeated ? Math.Max(copyTriggerData.Count, selectedIndexList.Count) : selectedIndexList.Count;

            // 上書きの確認を行う
            for (int loopCnt = 0; loopCnt < loopCount; loopCnt++)
            {
                // Only the first occupied target brings up a single Yes/No prompt. No ends the
                // paste before any change; Yes covers all remaining rows.
                int dataIndex = (isRepeated ? selectedIndexList[0] + loopCnt : selectedIndexList[loopCnt]) - gridFixedCount;
                if ((dataIndex < tirggerArray.Length)
                    && (tirggerArray[dataIndex] != -1))
                {
                    // 上書きしても良いか確認するダイアログを表示する
                    if (new CtrlError(GuiIconIdType.WARNING, CLASS_CODE, (ushort)ObjectCodeBase.PAGE_CONTROL, Properties.Resources.SummaryPasteOverWriteMsg).ShowMessageBox(this, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    // 上書きしても良いと判定されたのでループを外に出す
                    break;
                }
            }

            try
            {
                // 貼り付け処理
                this.cursorBk = this.Cursor;
                // The previous cursor is saved so that both the error path and the finally block
                // can restore it.
                this.Cursor = Cursors.WaitCursor;

                for (int loopCnt = 0; loopCnt < loopCount; loopCnt++)
                {
                    // copiedIndexList collects the target grid rows so they can be selected again
                    // after the paste.
                    copiedIndexList.Add(isRepeated ? selectedIndexList[0] + loopCnt : selectedIndexList[loopCnt]);
                    int dataIndex = copiedIndexList[loopCnt] - gridFixedCount;

                    if (dataIndex < tirggerArray.Length)
                    {
                        int triggerIndex = dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray[dataIndex];
                        if (triggerIndex < triggerDataArray.Length)
                        {
                            // コピー対象になるデータがnullのとき
                            if (null == copyTriggerData[loopCnt % copyTriggerData.Count])
                            {
                                // 空白貼り付けの場合
                                if (triggerIndex != -1)
                                {
                                    // 貼り付け先のトリガーデータをクリアする
                                    tirggerArray[dataIndex] = -1;
                                    // A null source entry empties the target: its mapping is set
                                    // to -1 and its slot to null. A target that is already empty
                                    // stays as it is.
                                    triggerDataArray[triggerIndex] = null;
                                }
                            }
                            else
                            {
                                // 点数設定（点数が無い場合のコピー含む）
                                if (triggerIndex == -1)
                                {
                                    // An empty target needs a new slot before data can be stored,
                                    // and the ref argument returns that slot.
                                    AppCheckResult triggerResult = DataManager.CheckAddTriggerDataCount(
                                        SettingType.LCPU_LOGGING_SELECT, convPageIndex, ref triggerIndex);
                                    if (triggerResult.IsError)
                                    {
                                        this.Cursor = this.cursorBk;
                                        if (this.Cursor == Cursors.WaitCursor)
                                        {
                                            this.Cursor = Cursors.Default;
                                        }

                                        triggerResult.ShowMessageBox(CLASS_CODE, (ushort)ObjectCodeBase.PAGE_CONTROL);

                                        // Puts back the arrays saved before the loop, which undoes
                                        // rows already pasted in this call. The finally block then
                                        // resets the cursor again.
                                        dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray = cachedTriggerArray;
                                        dataManager.SettingData.LoggingSettingDataArray[convPageIndex].LoggingTriggerDataArray = cachedTriggerDataArray;
                                        return;
                                    }
                                }

                                tirggerArray[dataIndex] = triggerIndex;
                                // Each row stores a Clone, so one source entry pasted several
                                // times through the cycling gives independent objects.
                                triggerDataArray[triggerIndex] = (LoggingTriggerData)copyTriggerData[loopCnt % copyTriggerData.Count].Clone();
                            }

                            // These assignments put back the same arrays that were already changed
                            // in place above.
                            dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray = tirggerArray;
                            dataManager.SettingData.LoggingSettingDataArray[convPageIndex].LoggingTriggerDataArray = triggerDataArray;
                        }
                    }
                }

                // Selects the pasted rows, then rebuilds the grid and count label and refreshes
                // the toolbar.
                this.grdTriggerData.SelectedRows = copiedIndexList;
                this.RedrawGrid();
                this._isChanged = true;
                AppManager.GetInstance().RedrawToolBar();
            }
            finally
            {
                // Runs on every exit. If the saved cursor was itself WaitCursor, Default is used
                // so the wait cursor is not left showing.
                this.Cursor = this.cursorBk;
                if (this.Cursor == Cursors.WaitCursor)
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// メニューバーの【設定の削除】クリック時の動作
        /// </summary>
        public override void MenuDeleteSetting()
        {
            List<int> selectedIndexList = this.grdTriggerData.SelectedRows;

            int settingType = (int)this._settingControl.SettingType;
            int convPageIndex = this._settingControl.SettingIndex;

            DataManager dataManager = DataManager.GetInstance();

            // Counting first lets the method return quietly, without a prompt, when only empty
            // rows are selected.
            int deleteTriggerDataCount = 0;
            // 削除するデータ件数を取得する
            for (int loopCnt = 0; loopCnt < selectedIndexList.Count; loopCnt++)
            {
                int dataIndex = selectedIndexList[loopCnt] - this.grdTriggerData.Rows.Fixed;
                int triggerIndex = dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray[dataIndex];
                if (triggerIndex != -1)
                {
                    deleteTriggerDataCount++;
                }
            }

            // 削除対象が存在しない場合は処理を行わない
            if (deleteTriggerDataCount == 0)
            {
                return;
            }

            // 削除して良いか確認するダイアログを表示する
            if (new CtrlError(GuiIconIdType.WARNING, CLASS_CODE, (ushort)ObjectCodeBase.PAGE_CONTROL, Properties.Resources.DeleteDataConfirmMessage).ShowMessageBox(this, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                // Any answer other than Yes cancels the delete.
                return;
            }

            // トリガーデータの値を削除する
            for (int loopCnt = 0; loopCnt < selectedIndexList.Count; loopCnt++)
            {
                int dataIndex = selectedIndexList[loopCnt] - this.grdTriggerData.Rows.Fixed;
                int triggerIndex = dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray[dataIndex];
                if (triggerIndex != -1)
                {

                    // The mapping entry and its slot are cleared together, so no row points at a
                    // null slot.
                    dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray[dataIndex] = -1;
                    dataManager.SettingData.LoggingSettingDataArray[convPageIndex].LoggingTriggerDataArray[triggerIndex] = null;
                }
            }

            AppManager.GetInstance().RedrawToolBar();
            this._isChanged = true;
            // The grid rebuild also refreshes the count label that CheckRequired reads.
            this.RedrawGrid();
        }

        /// <summary>
        /// トリガーデータを全て削除する
        /// </summary>
        private void AllDeleteSetting()
        {
            int settingType = (int)this._settingControl.SettingType;
            int convPageIndex = this._settingControl.SettingIndex;

            DataManager dataManager = DataManager.GetInstance();

            int[] tirggerArray = dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray;

            // Counts over the whole mapping, not the selection, so an all-empty list returns
            // without asking.
            int deleteTriggerDataCount = 0;
            // 削除するデータ件数を取得する
            for (int loopCnt = 0; loopCnt < tirggerArray.Length; loopCnt++)
            {
                if (tirggerArray[loopCnt] != -1)
                {
                    deleteTriggerDataCount++;
                }
            }

            // 削除対象が存在しない場合は処理を行わない
            if (deleteTriggerDataCount == 0)
            {
                return;
            }

            // 削除して良いか確認するダイアログを表示する
            if (new CtrlError(GuiIconIdType.WARNING, CLASS_CODE, (ushort)ObjectCodeBase.PAGE_CONTROL, Properties.Resources.DeleteAllDataConfirmMessage).ShowMessageBox(this, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // トリガーデータの値を削除する
            for (int loopCnt = 0; loopCnt < tirggerArray.Length; loopCnt++)
            {
                // Each slot is freed through the index taken from the mapping before that entry is
                // set to -1.
                int triggerIndex = tirggerArray[loopCnt];
                if (triggerIndex != -1)
                {
                    dataManager.SettingData.LoggingSettingDataArray[convPageIndex].ITriggerDataIndexArray[loopCnt] = -1;
                    dataManager.SettingData.LoggingSettingDataArray[convPageIndex].LoggingTriggerDataArray[triggerIndex] = null;
                }
            }

            AppManager.GetInstance().RedrawToolBar();
            this._isChanged = true;
            this.RedrawGrid();
        }
        /// <summary>
        /// クリップボードのデータをCopyDataInfo型で取得できるならば取得する
        /// </summary>
        /// <returns>クリップボードのCopyDataInfoデータ</returns>
        private CopyDataInfo GetCopyDataInfoFromClipboardData()
        {
            CopyDataInfo copyInfo = null;

            // クリップボードからデータ取得
            IDataObject clipboardData = Clipboard.GetDataObject();
            if (null == clipboardData)
            {
                return null;
            }

            if (clipboardData.GetDataPresent(typeof(CopyDataInfo)))
            {
                // The as cast gives null when the stored object is not a CopyDataInfo, so callers
                // need only the null check.
                copyInfo = clipboardData.GetData(typeof(CopyDataInfo)) as CopyDataInfo;
            }
            return copyInfo;
        }
        #endregion

        private void grdTriggerData_SelChange(object sender, EventArgs e)
        {
            // Two or more selected rows disable Edit, because EditTriggerData works on the top row
            // only.
            if (this.grdTriggerData.SelectedRows.Count >= 2)
            {
                btnEdit.Enabled = false;
            }
            else
            {
                btnEdit.Enabled = true;
            }
        }

        /// <summary>
        /// 編集しているラベルのグローバル状態にて設定されているすべてのラベルをチェックして
        /// エラーがあればリストに返します。
        /// </summary>
        /// <param name="invalidNos">No（ユーザーに見えているトリガーのNoと必ずしも一致しない）リスト</param>
        /// <returns></returns>
        private bool CheckAllLabel(out List<int> invalidNos)
        {
            // データマネージャ取得
            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];

            // The out list always starts empty, so a caller sees an empty list whenever nothing
            // failed.
            invalidNos = new List<int>();


            // グリッドに表示されている行数分のループ()
            for (int row = 1; row < this.grdTriggerData.Rows.Count; row++)
            {
                // Grid row r reads mapping entry r - 1. This needs one fixed row and a mapping at
                // least Rows.Count - 1 entries long.
                int trgrIndex = loggingSettingData.ITriggerDataIndexArray[row - 1];
                // 空行処理をスキップ
                if (-1 != trgrIndex)
                {
                    LoggingTriggerData data = loggingSettingData.LoggingTriggerDataArray[trgrIndex];
                    if (data != null)
                    {
                        // デバイス条件 かつ ラベル選択時のみラベル名のチェックを行う
                        if (data.BDeviceCondition && (TriggerDataType.LABEL == data.SelectionDeviceLabel)
                            && !DataManager.CheckConsistencyLabel(loggingSettingData, data.StrLabelName, data.DataType, DeviceCheckMode.RCpu))
                        { // エラー
                            // The reported number is parsed from the No cell, not computed from r,
                            // so RedrawGrid must have filled that column with text int.Parse
                            // accepts.
                            invalidNos.Add(int.Parse(this.grdTriggerData.GetValue(row, (int)ColumnIndex.No).ToString()));
                        }
                        // デバイス条件 かつ 条件指定 かつ 比較対象がラベルの場合はラベル名のチェックを行う
                        else if (data.BDeviceCondition && data.TriggerConditionType == ConditionalExpression2.CONDITION
                            && TriggerDataType.LABEL == data.SpecificationCompData
                            && !DataManager.CheckConsistencyLabel(loggingSettingData, data.StrConditionLabel, data.DataType, DeviceCheckMode.RCpu))
                        { // エラー
                            invalidNos.Add(int.Parse(this.grdTriggerData.GetValue(row, (int)ColumnIndex.No).ToString()));
                        }
                    }
                }
            }

            if (invalidNos.Count > 0)
            {
                string invalidStr = Properties.Resources.LabelInvalidDataSettingErrorMessageWithNo_RCPU;   // {0}:No
                string invalidNosMessage = string.Empty;
                // Numbers 5 and 12 produce "No.005,No.012". TrimEnd removes the trailing comma
                // before the text fills {0} of the resource message.
                invalidNos.ForEach(invalidNo => { invalidNosMessage += string.Format("No.{0}", invalidNo.ToString("000")) + ","; });
                invalidNosMessage = invalidNosMessage.TrimEnd(',');
                new CtrlError(GuiIconIdType.ERROR, CLASS_CODE, (ushort)ObjectCodeBase.PAGE_CONTROL,
                   string.Format(invalidStr, invalidNosMessage)).ShowMessageBox();
                // The message has already been shown here, so callers only react to the false
                // result and the list.
                return false;
            }

            return true;
        }

        /// <summary>
        /// コントロールを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTriggerControl_M2GCPU));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbLoggingTriggerJoinCond = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.grdTriggerData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomFlexGrid(this.components);
            this.btnAllDelete = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblLoggingTriggerConditionPointMax = new System.Windows.Forms.Label();
            this.lblLoggingTriggerConditionPointCurrent = new System.Windows.Forms.Label();
            this.lblLoggingTriggerConditionPoint = new System.Windows.Forms.Label();
            this.lblLoggingTriggerCondition = new System.Windows.Forms.Label();
            this.lblLoggingTriggerJoinCondition = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblLoggingTriggerTypeSaveFile = new System.Windows.Forms.Label();
            this.rdoLoggingTriggerTypeSaveFile = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingTriggerTypeCountUnitMinMax = new System.Windows.Forms.Label();
            this.txtLoggingTriggerTypeCount = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.rdoLoggingTriggerTypeCount = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingTriggerTypeCount = new System.Windows.Forms.Label();
            this.lblLoggingTrigger = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDeleteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTriggerData)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbLoggingTriggerJoinCond);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.lblLoggingTriggerCondition);
            this.groupBox1.Controls.Add(this.lblLoggingTriggerJoinCondition);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbLoggingTriggerJoinCond
            // 
            this.cmbLoggingTriggerJoinCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbLoggingTriggerJoinCond, "cmbLoggingTriggerJoinCond");
            this.cmbLoggingTriggerJoinCond.FormattingEnabled = true;
            this.cmbLoggingTriggerJoinCond.IntValue = 0;
            this.cmbLoggingTriggerJoinCond.IsEscape = true;
            this.cmbLoggingTriggerJoinCond.ItemName = null;
            this.cmbLoggingTriggerJoinCond.Name = "cmbLoggingTriggerJoinCond";
            this.cmbLoggingTriggerJoinCond.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.grdTriggerData);
            this.groupBox3.Controls.Add(this.btnAllDelete);
            this.groupBox3.Controls.Add(this.btnDelete);
            this.groupBox3.Controls.Add(this.btnEdit);
            this.groupBox3.Controls.Add(this.lblLoggingTriggerConditionPointMax);
            this.groupBox3.Controls.Add(this.lblLoggingTriggerConditionPointCurrent);
            this.groupBox3.Controls.Add(this.lblLoggingTriggerConditionPoint);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // grdTriggerData
            // 
            this.grdTriggerData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdTriggerData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdTriggerData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdTriggerData, "grdTriggerData");
            this.grdTriggerData.ContextMenuStrip = this.contextMenuStrip;
            this.grdTriggerData.ExtendLastCol = true;
            this.grdTriggerData.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.grdTriggerData.Name = "grdTriggerData";
            this.grdTriggerData.Rows.Count = 33;
            this.grdTriggerData.Rows.DefaultSize = 20;
            this.grdTriggerData.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdTriggerData.SelectedRows")));
            this.grdTriggerData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grdTriggerData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.grdTriggerData.ShowCellLabels = true;
            this.grdTriggerData.StyleInfo = resources.GetString("grdTriggerData.StyleInfo");
            this.grdTriggerData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdTriggerData.DoubleClick += new System.EventHandler(this.grdTriggerData_DoubleClick);
            this.grdTriggerData.SelChange += new System.EventHandler(this.grdTriggerData_SelChange);
            // 
            // btnAllDelete
            // 
            resources.ApplyResources(this.btnAllDelete, "btnAllDelete");
            this.btnAllDelete.Name = "btnAllDelete";
            this.btnAllDelete.UseVisualStyleBackColor = true;
            this.btnAllDelete.Click += new System.EventHandler(this.btnAllDelete_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblLoggingTriggerConditionPointMax
            // 
            resources.ApplyResources(this.lblLoggingTriggerConditionPointMax, "lblLoggingTriggerConditionPointMax");
            this.lblLoggingTriggerConditionPointMax.Name = "lblLoggingTriggerConditionPointMax";
            // 
            // lblLoggingTriggerConditionPointCurrent
            // 
            resources.ApplyResources(this.lblLoggingTriggerConditionPointCurrent, "lblLoggingTriggerConditionPointCurrent");
            this.lblLoggingTriggerConditionPointCurrent.Name = "lblLoggingTriggerConditionPointCurrent";
            // 
            // lblLoggingTriggerConditionPoint
            // 
            resources.ApplyResources(this.lblLoggingTriggerConditionPoint, "lblLoggingTriggerConditionPoint");
            this.lblLoggingTriggerConditionPoint.Name = "lblLoggingTriggerConditionPoint";
            // 
            // lblLoggingTriggerCondition
            // 
            resources.ApplyResources(this.lblLoggingTriggerCondition, "lblLoggingTriggerCondition");
            this.lblLoggingTriggerCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTriggerCondition.Name = "lblLoggingTriggerCondition";
            // 
            // lblLoggingTriggerJoinCondition
            // 
            resources.ApplyResources(this.lblLoggingTriggerJoinCondition, "lblLoggingTriggerJoinCondition");
            this.lblLoggingTriggerJoinCondition.Name = "lblLoggingTriggerJoinCondition";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblLoggingTriggerTypeSaveFile);
            this.groupBox2.Controls.Add(this.rdoLoggingTriggerTypeSaveFile);
            this.groupBox2.Controls.Add(this.lblLoggingTriggerTypeCountUnitMinMax);
            this.groupBox2.Controls.Add(this.txtLoggingTriggerTypeCount);
            this.groupBox2.Controls.Add(this.rdoLoggingTriggerTypeCount);
            this.groupBox2.Controls.Add(this.lblLoggingTriggerTypeCount);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblLoggingTriggerTypeSaveFile
            // 
            resources.ApplyResources(this.lblLoggingTriggerTypeSaveFile, "lblLoggingTriggerTypeSaveFile");
            this.lblLoggingTriggerTypeSaveFile.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTriggerTypeSaveFile.Name = "lblLoggingTriggerTypeSaveFile";
            // 
            // rdoLoggingTriggerTypeSaveFile
            // 
            resources.ApplyResources(this.rdoLoggingTriggerTypeSaveFile, "rdoLoggingTriggerTypeSaveFile");
            this.rdoLoggingTriggerTypeSaveFile.BoolValue = false;
            this.rdoLoggingTriggerTypeSaveFile.Name = "rdoLoggingTriggerTypeSaveFile";
            this.rdoLoggingTriggerTypeSaveFile.TabStop = true;
            this.rdoLoggingTriggerTypeSaveFile.UseVisualStyleBackColor = true;
            this.rdoLoggingTriggerTypeSaveFile.CheckedChanged += new System.EventHandler(this.rdoLoggingTriggerTypeSaveFile_CheckedChanged);
            // 
            // lblLoggingTriggerTypeCountUnitMinMax
            // 
            resources.ApplyResources(this.lblLoggingTriggerTypeCountUnitMinMax, "lblLoggingTriggerTypeCountUnitMinMax");
            this.lblLoggingTriggerTypeCountUnitMinMax.Name = "lblLoggingTriggerTypeCountUnitMinMax";
            // 
            // txtLoggingTriggerTypeCount
            // 
            this.txtLoggingTriggerTypeCount.BaseWndPrcFlg = false;
            resources.ApplyResources(this.txtLoggingTriggerTypeCount, "txtLoggingTriggerTypeCount");
            this.txtLoggingTriggerTypeCount.InputKanaFlg = false;
            this.txtLoggingTriggerTypeCount.IntValue = 1;
            this.txtLoggingTriggerTypeCount.IsRequired = true;
            this.txtLoggingTriggerTypeCount.ItemName = null;
            this.txtLoggingTriggerTypeCount.Max = 32767;
            this.txtLoggingTriggerTypeCount.Min = 1;
            this.txtLoggingTriggerTypeCount.Name = "txtLoggingTriggerTypeCount";
            this.txtLoggingTriggerTypeCount.StringValue = "1";
            this.txtLoggingTriggerTypeCount.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtLoggingTriggerTypeCount.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingTriggerTypeCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingTriggerTypeCount_Validating);
            // 
            // rdoLoggingTriggerTypeCount
            // 
            resources.ApplyResources(this.rdoLoggingTriggerTypeCount, "rdoLoggingTriggerTypeCount");
            this.rdoLoggingTriggerTypeCount.BoolValue = false;
            this.rdoLoggingTriggerTypeCount.Name = "rdoLoggingTriggerTypeCount";
            this.rdoLoggingTriggerTypeCount.TabStop = true;
            this.rdoLoggingTriggerTypeCount.UseVisualStyleBackColor = true;
            this.rdoLoggingTriggerTypeCount.CheckedChanged += new System.EventHandler(this.rdoLoggingTriggerTypeCount_CheckedChanged);
            // 
            // lblLoggingTriggerTypeCount
            // 
            resources.ApplyResources(this.lblLoggingTriggerTypeCount, "lblLoggingTriggerTypeCount");
            this.lblLoggingTriggerTypeCount.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTriggerTypeCount.Name = "lblLoggingTriggerTypeCount";
            // 
            // lblLoggingTrigger
            // 
            resources.ApplyResources(this.lblLoggingTrigger, "lblLoggingTrigger");
            this.lblLoggingTrigger.Name = "lblLoggingTrigger";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.contextMenuDeleteSetting});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // contextMenuDeleteSetting
            // 
            this.contextMenuDeleteSetting.Name = "contextMenuDeleteSetting";
            resources.ApplyResources(this.contextMenuDeleteSetting, "contextMenuDeleteSetting");
            this.contextMenuDeleteSetting.Click += new System.EventHandler(this.contextMenuDeleteSetting_Click);
            // 
            // LoggingTriggerControl_M2GCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLoggingTrigger);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingTriggerControl_M2GCPU";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTriggerData)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposes the designer container and the components registered with it before the base
        /// class disposes the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
