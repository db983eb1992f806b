/*
 * Lets the user edit the number of records logged before and after a trigger for one logging
 * setting, and shows their sum in a read-only box. EnterPage starts a change on the DataManager
 * singleton, loads the two counts, and sets the upper limits from the memory type through
 * SetSettingDataToScreen; it then recomputes the total. Every text change recomputes the total and
 * sets _isChanged. The two Validating handlers check the range, the sum and the file-transfer
 * effect as focus leaves a box. LeavePage repeats the range and sum checks, writes both counts
 * back and commits, and _settingControl.SettingIndex picks the setting entry throughout.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// [機 能 概 要]  ロギングライン設定部品クラス
    /// </summary>
    public partial class LoggingLineControl_M2GCPU: PageControl
    {

        #region Publicメソッド

        /// <summary>
        /// [機 能 概 要]  コンストラクタ
        /// </summary>
        public LoggingLineControl_M2GCPU()
        {
            // Must run first: the text boxes assigned below stay null until the designer code
            // creates them.
            InitializeComponent();


            // Replaces the null ItemName that the designer code assigns to both input boxes; the
            // total box keeps null.
            txtBeforeTriggerRecordValue.ItemName = Properties.Resources.LoggingLineControlTxtBeforeTriggerRecordValue;
            txtAfterTriggerRecordValue.ItemName = Properties.Resources.LoggingLineControlTxtAfterTriggerRecordValue;
        }


        /// <summary>
        /// [機 能 概 要]  ページ制御開始
        /// </summary>
        public override void EnterPage()
        {
            // 親のメソッドをコール
            base.EnterPage();

            // 変更開始
            DataManager.GetInstance().StartChange();

            // 計算値など、データとして持っていない値はコントロールにセット
            this.SetSettingDataToScreen();

            // 情報入れ替え
            RedrawControls(null);

            // ページに値変更フラグを設定
            // 更新時にサーバーに再送信が行われてしまう為、初期表示時には行わず、
            // データ更新ボタンが押されたときにのみ行う
            _isChanged = false;
        }

        /// <summary>
        /// [機 能 概 要]  ページ制御終了
        /// </summary>
        /// <param name="isCanceled"></param>
        /// <param name="isRequiredCheck"></param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // 親のメソッドをコール
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // キャンセルされたら後続処理をしない
            if (isCanceled)
            {
                // When the base class has already cancelled, nothing is checked, written back or
                // committed.
                return;
            }

            // テキストボックス入力値チェック
            {
                // The message is built from the box's current Min and Max, so it shows the limits
                // chosen in SetSettingDataToScreen, e.g. 0 and 49999 for function memory.
                string err = string.Format(Properties.Resources.LoggingLineBeforeErrMsg, this.txtBeforeTriggerRecordValue.Min, this.txtBeforeTriggerRecordValue.Max);
                if (!this.txtBeforeTriggerRecordValue.TextBoxValidating("", GuiIconIdType.Error, err, GuiIconIdType.Error, err, GuiIconIdType.Error))
                {
                    // Focus goes back to the failing box, and setting isCanceled keeps the user on
                    // this page.
                    this.txtBeforeTriggerRecordValue.Focus();
                    isCanceled = true;
                    return;
                }
            }
            {
                string err = string.Format(Properties.Resources.LoggingLineAfterErrMsg, this.txtAfterTriggerRecordValue.Min, this.txtAfterTriggerRecordValue.Max);
                if (!this.txtAfterTriggerRecordValue.TextBoxValidating("", GuiIconIdType.Error, err, GuiIconIdType.Error, err, GuiIconIdType.Error))
                {
                    this.txtAfterTriggerRecordValue.Focus();
                    isCanceled = true;
                    return;
                }
            }
            // Each box can pass its own range yet the pair can still overflow: with function
            // memory, 49999 before plus 2 after is 50001, above the total Max of 50000.
            if (this.txtBeforeTriggerRecordValue.IntValue + this.txtAfterTriggerRecordValue.IntValue > this.txtTotalRecordValue.Max)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingLineTotalErrMsg, this.txtTotalRecordValue.Max));
                err.ShowMessageBox();

                // 値を戻す
                this.txtAfterTriggerRecordValue.RollbackText();

                // The after box is rolled back and focused whichever box made the sum too large.
                this.txtAfterTriggerRecordValue.Focus();
                isCanceled = true;
                return;
            }

            // コントロールの値をデータマネージャにセットする
            SetSettingDataToDataManager();

            // データ変更内容をコミットする
            try
            {
                // Runs only once both counts are written into the setting data; an AppException is
                // shown and cancels leaving, and other exceptions pass to the caller.
                DataManager.GetInstance().Commit();
            }
            catch (AppException except)
            {
                except.ShowMessageBox(CLASS_CODE, 0);
                isCanceled =  true;
            }
        }


        #endregion

        #region イベントハンドラメソッド

        /// <summary>
        /// Handles TextChanged of both input boxes. EnterPage resets the flag afterwards, so values
        /// loaded on entry do not count as edits.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);

            this._isChanged = true;
        }

        /// <summary>
        /// [機 能 概 要]  コントロールが画面上に再描画された時の処理
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(object sender)
        {
            // The sender is not used; the only redraw step is recomputing the total.
            RedrawLabels();
        }

        /// <summary>
        /// [機 能 概 要]  コントロールの入力検証が終了した場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlValidated(object sender, EventArgs e)
        {
            // Validated fires only when the Validating handler did not cancel, so the total is
            // recomputed from values that passed the checks.
            this.RedrawLabels();
        }

        #endregion

        #region Privateメソッド

        /// <summary>
        /// Whether the focus left the input box for the setting control's cancel button.
        /// </summary>
        protected virtual bool IsCancelBtmFocused(Control ctrl)
        {
            // The cast throws InvalidCastException if _settingControl is not a
            // LoggingControl_M2GCPU.
            return ((LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(ctrl);
        }

        // ラベルを描画する
        private void RedrawLabels()
        {
            // The total is derived here and never read from the data, e.g. 100 before plus 400
            // after gives 500 in the read-only total box.
            int before = this.txtBeforeTriggerRecordValue.IntValue;
            int after = this.txtAfterTriggerRecordValue.IntValue;
            int total = before + after;

            // 抽出回数
            this.txtTotalRecordValue.IntValue = total;
        }

        // コントロールに値をセットする
        private void SetSettingDataToScreen()
        {
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = (this._settingControl).SettingIndex;
            // SettingIndex selects the same array entry that SetSettingDataToDataManager later
            // writes to.
            LoggingLineData data = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData;

            // トリガ前
            this.txtBeforeTriggerRecordValue.IntValue = data.IBeforeTriggerRecordLineValue;

            // トリガ後
            this.txtAfterTriggerRecordValue.IntValue = data.IAfterTriggerRecordLineValue;

            // SDカード、ファンクションメモリで値域を切り替える
            LoggingTypeData loggingTypeData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData;
            int beforeMax;
            int afterMax;
            int totalMax;
            // Only these two memory types get the smaller function-memory limits; any other memory
            // type gets the SD-card limits.
            if (MemoryType.FunctionMemory == loggingTypeData.MemoryType ||
                MemoryType.FunctionMemoryRead == loggingTypeData.MemoryType )
            {
                // ファンクションメモリ
                beforeMax = FUNCTION_MEMORY_BEFORE_RECORD_MAX_COUNT;
                afterMax = FUNCTION_MEMORY_AFTER_RECORD_MAX_COUNT;
                totalMax = FUNCTION_MEMORY_TOTAL_RECORD_MAX_COUNT;

            }
            else
            {
                // SDカード
                beforeMax = SD_MEMORY_BEFORE_RECORD_MAX_COUNT;
                afterMax = SD_MEMORY_AFTER_RECORD_MAX_COUNT;
                totalMax = SD_MEMORY_TOTAL_RECORD_MAX_COUNT;
            }

            // These override the designer's Max values, which equal the SD-card limits, so SD-card
            // is also the range used before EnterPage runs.
            this.txtBeforeTriggerRecordValue.Max = beforeMax;
            this.txtAfterTriggerRecordValue.Max = afterMax;
            this.txtTotalRecordValue.Max = totalMax;


            // ログ数の値域は動的に変更可能になったに、備えて最大文字数を変更できるようにしておく
            this.txtBeforeTriggerRecordValue.MaxLength = beforeMax.ToString().Length;
            // MaxLength is the digit count of the limit, e.g. 999999 gives 6 and 1000000 gives 7
            // for SD-card, while 49999 and 50000 both give 5.
            this.txtAfterTriggerRecordValue.MaxLength = afterMax.ToString().Length;

            // The labels pair the minimum constants with the chosen maximum, e.g. "(0～49999)". Min
            // on the boxes is not changed here; the designer sets the same values, 0 and 1.
            this.lblBeforeTriggerRecordUnitMinMax.Text = string.Format("({0}～{1})", BEFORE_RECORD_MIN_COUNT, beforeMax);
            this.lblAfterTriggerRecordUnitMinMax.Text = string.Format("({0}～{1})", AFTER_RECORD_MIN_COUNT, afterMax);
            this.lblTotalRecordUnitMinMax.Text = string.Format("({0}～{1})", TOTAL_RECORD_MIN_COUNT, totalMax);
            // Rebuilt so that the error text for a bad number matches the Max that was just set.
            this.txtBeforeTriggerRecordValue.StrNumberCheckErrMsg = string.Format(Properties.Resources.LoggingLineBeforeErrMsg, this.txtBeforeTriggerRecordValue.Min, this.txtBeforeTriggerRecordValue.Max);
            this.txtAfterTriggerRecordValue.StrNumberCheckErrMsg = string.Format(Properties.Resources.LoggingLineAfterErrMsg, this.txtAfterTriggerRecordValue.Min, this.txtAfterTriggerRecordValue.Max);
        }

        // コントロールの値をデータマネージャにセットする
        private void SetSettingDataToDataManager()
        {
            // Mirrors SetSettingDataToScreen for the same entry. Only the before and after counts
            // are stored; the total is not written.
            DataManager dataManager = DataManager.GetInstance();
            int settingIndex = (this._settingControl).SettingIndex;
            LoggingLineData data = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData;

            // トリガ前
            data.IBeforeTriggerRecordLineValue = this.txtBeforeTriggerRecordValue.IntValue;

            // トリガ後

            data.IAfterTriggerRecordLineValue = this.txtAfterTriggerRecordValue.IntValue;
        }

        /// <summary>
        /// Validating handler for the before box. _bleavePage starts true and is set false on each
        /// path that cancels.
        /// </summary>
        private void txtBeforeTriggerRecordValue_Validating(object sender, CancelEventArgs e)
        {
            _bleavePage = true;

            // 戻る、進むボタンへのフォーカスの移動だった場合はバリデートはスルーで。
            if (this.ActiveControl == null &&
                this.IsCancelBtmFocused(txtBeforeTriggerRecordValue))
            {
                // Skips all checks when no child control is active and the setting control's
                // IsCancelBtmFocused returns true for this box.
                return;
            }
            // 画面遷移処理中はバリデートスルーで
            if (this.ParentForm is BaseForm &&
                ((BaseForm)this.ParentForm).IsChangeForm())
            {
                // Skips all checks while the parent BaseForm reports IsChangeForm.
                return;
            }
            {
                string err = string.Format(Properties.Resources.LoggingLineBeforeErrMsg, this.txtBeforeTriggerRecordValue.Min, this.txtBeforeTriggerRecordValue.Max);
                if (!this.txtBeforeTriggerRecordValue.TextBoxValidating("", GuiIconIdType.Error, err, GuiIconIdType.Error, err, GuiIconIdType.Error))
                {
                    // Cancelling keeps focus in the box until its text passes the range check.
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
            }

            // This branch does not return, so the device-count check below still runs after the
            // rollback, using the rolled-back value.
            if (this.txtBeforeTriggerRecordValue.IntValue + this.txtAfterTriggerRecordValue.IntValue > this.txtTotalRecordValue.Max)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingLineTotalErrMsg, this.txtTotalRecordValue.Max));
                err.ShowMessageBox();

                // 値を戻す
                this.txtBeforeTriggerRecordValue.RollbackText();

                e.Cancel = true;
                _bleavePage = false;
            }

            // 抽出回数に応じて他の制御ラインに影響を及ぼすかどうかチェック
            int nTotalRecordCount = this.txtBeforeTriggerRecordValue.IntValue + this.txtAfterTriggerRecordValue.IntValue;
            // 全デバイスに指定された値を取得するデバイスの数を取得
            int targetIndex = _settingControl.SettingIndex;
            // Counts only the non-null slots, e.g. an array of eight entries with three filled
            // gives 3.
            int nDevNum = DataManager.GetInstance().SettingData.LoggingSettingDataArray[targetIndex].DeviceDataArray.Where(x => x != null).Count();
            // The sum and the device count go to DataManager's static check; if it returns true, a
            // message is shown and validation is cancelled.
            if (DataManager.isTotalRecordOverAffectFileTransfertRecordCount(nTotalRecordCount,nDevNum))
            {
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingLineAffectTransferMsg, this.txtTotalRecordValue.Max));
                err.ShowMessageBox();

                // 値を戻す
                this.txtAfterTriggerRecordValue.RollbackText();

                e.Cancel = true;
                _bleavePage = false;
                return;
            }

        }

        /// <summary>
        /// Validating handler for the after box; it follows the same order of steps as the before
        /// handler, and every rollback acts on the after box.
        /// </summary>
        private void txtAfterTriggerRecordValue_Validating(object sender, CancelEventArgs e)
        {
            _bleavePage = true;

            // 戻る、進むボタンへのフォーカスの移動だった場合はバリデートはスルーで。
            if (this.ActiveControl == null &&
                this.IsCancelBtmFocused(txtAfterTriggerRecordValue))
            {
                return;
            }
            // 画面遷移処理中はバリデートスルーで
            if (this.ParentForm is BaseForm &&
                ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            {
                string err = string.Format(Properties.Resources.LoggingLineAfterErrMsg, this.txtAfterTriggerRecordValue.Min, this.txtAfterTriggerRecordValue.Max);
                if (!this.txtAfterTriggerRecordValue.TextBoxValidating("", GuiIconIdType.Error, err, GuiIconIdType.Error, err, GuiIconIdType.Error))
                {
                    e.Cancel = true;
                    _bleavePage = false;
                    return;
                }
            }
            // Uses the same sum rule as LeavePage, so an invalid pair is caught here while focus
            // leaves the after box.
            if (this.txtBeforeTriggerRecordValue.IntValue + this.txtAfterTriggerRecordValue.IntValue > this.txtTotalRecordValue.Max)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingLineTotalErrMsg, this.txtTotalRecordValue.Max));
                err.ShowMessageBox();

                // 値を戻す
                this.txtAfterTriggerRecordValue.RollbackText();

                e.Cancel = true;
                _bleavePage = false;
            }

            // 抽出回数に応じて他の制御ラインに影響を及ぼすかどうかチェック
            int nTotalRecordCount = this.txtBeforeTriggerRecordValue.IntValue + this.txtAfterTriggerRecordValue.IntValue;
            // 全デバイスに指定された値を取得するデバイスの数を取得
            int targetIndex = _settingControl.SettingIndex;
            // The device count is read fresh from the shared setting data each time the box is
            // validated.
            int nDevNum = DataManager.GetInstance().SettingData.LoggingSettingDataArray[targetIndex].DeviceDataArray.Where(x => x != null).Count(); 
            if (DataManager.isTotalRecordOverAffectFileTransfertRecordCount(nTotalRecordCount,nDevNum))
            {
                CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingLineAffectTransferMsg, this.txtTotalRecordValue.Max));
                err.ShowMessageBox();

                // 値を戻す
                this.txtAfterTriggerRecordValue.RollbackText();

                e.Cancel = true;
                _bleavePage = false;
                return;
            }
        }

        #endregion
    }
}
