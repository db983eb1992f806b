/*
 * A settings page that edits the before-trigger and after-trigger record counts of one logging
 * entry and shows their sum in a read-only total box. On entering, it starts a change on the
 * shared DataManager instance, loads both counts from the entry at the setting control's
 * SettingIndex, recomputes the total and clears the changed flag. Each edit recomputes the total,
 * and each box's Validating handler checks its own range and the sum limit. On leaving, the same
 * checks run again before the counts are written back and Commit is called; any failure cancels
 * the page move.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.GUISetObj;
using GalleRex.Elvivia.SW1DNN_LLUTL.GUISetObj.Setting;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// [説明]ロギングライン設定ページ
    /// [ヘルプキーワード]LoggingLineControl_LQCPU
    /// [作成日]2011/03/31
    /// </summary>
    public partial class LoggingLineControl_LQCPU : PageControl
    {
        /// <summary>
        /// Screen code passed to CtrlError and to AppException.ShowMessageBox, always with unique
        /// code 0, for every error raised on this page.
        /// </summary>
        private const ushort CLASS_CODE = 0x500;

        #region コンストラクタ / デストラクタ

        /// <summary>
        /// [説明]コンストラクタ
        /// [引数]なし
        /// [戻り値]なし
        /// </summary>
        public LoggingLineControl_LQCPU()
            : base()
        {
            InitializeComponent();
            // Item names and range messages are set after InitializeComponent so the designer's
            // Min and Max are already in place; for the before box the message is formatted with 0
            // and 999999.
            txtBeforeTriggerRecordValue.ItemName = Properties.Resources.LoggingLineControlTxtBeforeTriggerRecordValue;
            txtBeforeTriggerRecordValue.StrNumberCheckErrMsg
                = String.Format(Properties.Resources.LoggingLineBeforeErrMsg,
                                txtBeforeTriggerRecordValue.Min, txtBeforeTriggerRecordValue.Max);
            // For the after box the range formatted into the message is 1 to 1000000.
            txtAfterTriggerRecordValue.ItemName = Properties.Resources.LoggingLineControlTxtAfterTriggerRecordValue;
            txtAfterTriggerRecordValue.StrNumberCheckErrMsg
                = String.Format(Properties.Resources.LoggingLineAfterErrMsg,
                                txtAfterTriggerRecordValue.Min, txtAfterTriggerRecordValue.Max);
            
        }

        /// <summary>
        /// [説明]デストラクタ
        /// [引数]なし
        /// [戻り値]なし
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IPageControl メンバ

        /// <summary>
        /// [説明]ページは親コントロールのSetPageCtrlから表示される際の処理
        /// [引数]なし
        /// [戻り値]なし
        /// </summary>
        public override void EnterPage()
        {
            // StartChange here pairs with the Commit in LeavePage; the screen is loaded before the
            // redraw so the total reflects the stored counts.
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();
            SetSettingDataToScreen();
            RedrawControls(null);
            // Cleared after loading and redrawing, so the page starts unchanged whatever those
            // steps set.
            _isChanged = false;
        }

        /// <summary>
        /// [説明]ページが変更され、親コントロールの設定が保存される際の処理
        /// [引数]isCanceled          : (O)　ページ移動が中止されたかどうか
        ///       isRequiredCheck     : (I)　入力チェック必須かどうか
        /// [戻り値]なし
        /// </summary>
        public override void LeavePage(ref Boolean isCanceled, Boolean isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            // If the base handling already cancelled the move, no checks run and nothing is
            // written.
            if (isCanceled)
            {
                return;
            }
            String msgStr = String.Format(Properties.Resources.LoggingLineBeforeErrMsg,
                                          txtBeforeTriggerRecordValue.Min, txtBeforeTriggerRecordValue.Max);
            // Range checks repeat here, independent of the Validating handlers; the first failing
            // box gets focus and the move is cancelled before anything is stored.
            if (!txtBeforeTriggerRecordValue.TextBoxValidating("", GuiIconIdType.Error,
                                                               msgStr, GuiIconIdType.Error, msgStr, GuiIconIdType.Error))
            {
                txtBeforeTriggerRecordValue.Focus();
                isCanceled = true;
                return;
            }
            msgStr = String.Format(Properties.Resources.LoggingLineAfterErrMsg,
                                   txtAfterTriggerRecordValue.Min, txtAfterTriggerRecordValue.Max);
            if (!txtAfterTriggerRecordValue.TextBoxValidating("", GuiIconIdType.Error,
                                                              msgStr, GuiIconIdType.Error, msgStr, GuiIconIdType.Error))
            {
                txtAfterTriggerRecordValue.Focus();
                isCanceled = true;
                return;
            }

            // The sum limit is the total box's Max, 1000000 from the designer: for example, 600000
            // before plus 500000 after gives 1100000, which is rejected, and the after box's text
            // is rolled back and focused.
            if(txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue > txtTotalRecordValue.Max)
            {
                CtrlError e = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                            String.Format(Properties.Resources.LoggingLineTotalErrMsg, txtTotalRecordValue.Max));
                e.ShowMessageBox();
                txtAfterTriggerRecordValue.RollbackText();
                txtAfterTriggerRecordValue.Focus();
                isCanceled = true;
                return;
            }
            // 　設定データ
            SetSettingDataToDataManager();
            // The values are already written to the entry before Commit; an AppException from
            // Commit shows a message and cancels the move, but the written values are not restored
            // here.
            try
            {
                DataManager dataManager = DataManager.GetInstance();
                dataManager.Commit();
            }
            catch (AppException appExcep)
            {
                appExcep.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// [説明]コントロールのテキストが変化する時の処理
        /// [引数] sender        : (I) 親コントロール
        ///        e             : (I) オブジェクトの状態
        /// [戻り値]なし
        /// </summary>
        private void DataChanged(Object sender, EventArgs e)
        {
            // Every text change in either editable box recomputes the total and marks the page
            // changed.
            RedrawControls(sender);
            _isChanged = true;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// [説明]コントロールを再描画
        /// [引数] sender : (I) 引き金となったオブジェクト。再描画前の検査などに用いる
        /// [戻り値]　なし
        /// </summary>
        private void RedrawControls(Object sender)
        {
            RedrawLabels();
        }

        /// <summary>
        /// [説明]コントロールの検査結果が変化した時、合計レコード数を再表示
        /// [引数]sender      : (I) 検査結果を保有するコントロール
        ///       e           : (I) オブジェクトの状態
        /// [戻り値]なし
        /// </summary>
        private void ControlValidated(object sender, EventArgs e)
        {
            // The total is also recomputed after a box passes validation, so it follows the value
            // the box holds once its Validating handler has finished.
            RedrawLabels();
        }

        /// <summary>
        /// [説明]テキストボックスの値から合計レコード数を再表示
        /// [引数]なし
        /// [戻り値]なし
        /// </summary>
        private void RedrawLabels()
        {
            // The total is derived and never stored: for example, 100 before and 200 after shows
            // 300. In this file, this assignment is the only place the read-only total box gets
            // its value.
            Int32 iTotalRecordValue = txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue;
            txtTotalRecordValue.IntValue = iTotalRecordValue;
        }

        /// <summary>
        /// [説明]設定データを画面に表示
        /// [引数]なし
        /// [戻り値]なし
        /// </summary>
        private void SetSettingDataToScreen()
        {
            DataManager dataManager = DataManager.GetInstance();
            // The entry is chosen by the setting control's SettingIndex; writing back uses the
            // same index, so both methods address the same LoggingLineData.
            int index = _settingControl.SettingIndex;
            LoggingLineData loggingLineData = dataManager.SettingData.LoggingSettingDataArray[index].LoggingLineData;

            txtBeforeTriggerRecordValue.IntValue = loggingLineData.IBeforeTriggerRecordLineValue;
            txtAfterTriggerRecordValue.IntValue = loggingLineData.IAfterTriggerRecordLineValue;
            
        }

        /// <summary>
        /// [説明]設定データをデータマネージャに反映
        /// [引数]なし
        /// [戻り値]なし
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            DataManager dataManager = DataManager.GetInstance();
            int index = _settingControl.SettingIndex;
            LoggingLineData loggingLineData = dataManager.SettingData.LoggingSettingDataArray[index].LoggingLineData;

            loggingLineData.IBeforeTriggerRecordLineValue = txtBeforeTriggerRecordValue.IntValue;
            loggingLineData.IAfterTriggerRecordLineValue = txtAfterTriggerRecordValue.IntValue;
        }
        private void txtBeforeTriggerRecordValue_Validating(object sender, CancelEventArgs e)
        {
            // Set true up front and reset to false only where a check fails and the event is
            // cancelled; the early returns leave it true.
            _bleavePage = true;
            // With no active control, a focused cancel button on the LoggingControl_LQCPU setting
            // control skips validation so the cancel can go ahead.
            if (this.ActiveControl == null)
            {
                if (((LoggingControl_LQCPU)(object)this._settingControl).IsCancelBtmFocused(txtBeforeTriggerRecordValue)) 
                {
                    return;
                }
            }// キャンセルボタンをクリックした時

            // Validation is also skipped while the parent BaseForm reports IsChangeForm.
            if (this.ParentForm is BaseForm)
            {
                if (((BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }// プロジェクト設定ダイアログのキャンセルボタンは押すと、バリデート処理不要。

            String msgStr = String.Format(Properties.Resources.LoggingLineBeforeErrMsg,
                                          txtBeforeTriggerRecordValue.Min, txtBeforeTriggerRecordValue.Max);
            if (!txtBeforeTriggerRecordValue.TextBoxValidating("", GuiIconIdType.Error,
                                                        msgStr, GuiIconIdType.Error, msgStr, GuiIconIdType.Error))
            {

                // Cancelling the Validating event keeps focus in this box with its invalid text.
                e.Cancel = true;
                _bleavePage = false;
                return;
            }

            // The sum uses this box's new value with the after box's current value; when it
            // exceeds the limit, this box's text is rolled back instead.
            if (txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue > txtTotalRecordValue.Max)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                            String.Format(Properties.Resources.LoggingLineTotalErrMsg, txtTotalRecordValue.Max));
                error.ShowMessageBox();
                txtBeforeTriggerRecordValue.RollbackText();
                e.Cancel = true;
                _bleavePage = false;
                return;
            }
        }

        private void txtAfterTriggerRecordValue_Validating(object sender, CancelEventArgs e)
        {
            // Same flow as the before-box handler, but with a range of 1 to 1000000, and it is the
            // after box's text that is rolled back when the sum is too large.
            _bleavePage = true;
            if (this.ActiveControl == null)
            {
                if (((LoggingControl_LQCPU)(object)this._settingControl).IsCancelBtmFocused(txtAfterTriggerRecordValue)) 
                {
                    return;
                }
            }// キャンセルボタンをクリックした時

            if (this.ParentForm is BaseForm)
            {
                if (((BaseForm)this.ParentForm).IsChangeForm())
                {
                    return;
                }
            }// プロジェクト設定ダイアログのキャンセルボタンは押すと、バリデート処理不要。

            String msgStr = String.Format(Properties.Resources.LoggingLineAfterErrMsg,
                                          txtAfterTriggerRecordValue.Min, txtAfterTriggerRecordValue.Max);
            if (!txtAfterTriggerRecordValue.TextBoxValidating("", GuiIconIdType.Error,
                                                        msgStr, GuiIconIdType.Error, msgStr, GuiIconIdType.Error))
            {

                e.Cancel = true;
                _bleavePage = false;
                return;
            }

            // For example, 999999 before and 2 after sums to 1000001, one over the limit, so the
            // after box is rolled back and focus stays there.
            if (txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue > txtTotalRecordValue.Max)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                            String.Format(Properties.Resources.LoggingLineTotalErrMsg, txtTotalRecordValue.Max));
                error.ShowMessageBox();
                txtAfterTriggerRecordValue.RollbackText();
                e.Cancel = true;
                _bleavePage = false;
                return;
            }
        }

        #endregion
    }
}
