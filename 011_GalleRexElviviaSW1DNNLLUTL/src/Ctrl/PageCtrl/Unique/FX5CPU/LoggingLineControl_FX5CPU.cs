/*
 * Edits the before-trigger and after-trigger logging line counts for one logging setting, keeping
 * a read-only total box equal to their sum. EnterPage opens a change session on the shared
 * DataManager singleton and copies the values of the entry at _settingControl.SettingIndex into
 * the boxes. Each edit box's Validating handler checks its own box for emptiness, a non-number,
 * its Min/Max range and a sum above the total box's Max, and cancels the focus change on failure.
 * LeavePage repeats all of these checks on both boxes, then writes both values back to the same
 * entry and commits the whole change set. The page is switched only when every step succeeds.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Constant;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Utility;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Utility.FX5CPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>
    /// データログ機能（デバイスサンプリング）設定-ロギング行数リンク設定画面
    /// </summary>
    public partial class LoggingLineControl_FX5CPU : PageControl
    {
        #region 定数
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x0500;
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingLineControl_FX5CPU()
        {
            // The designer gives the boxes their ranges: before-trigger 0 to 99999, after-trigger
            // 1 to 100000, and a total capped at 100000.
            InitializeComponent();

            // IME制御初期化
            txtBeforeTriggerRecordValue .ItemName = Properties.Resources.LoggingLineControlTxtBeforeTriggerRecordValue;
            // The range message is built from the box's own Min and Max after InitializeComponent
            // has set them, so changing the limits in the designer also changes the text shown to
            // the user.
            txtBeforeTriggerRecordValue .StrNumberCheckErrMsg = string.Format(Properties.Resources.LoggingLineBeforeErrMsg, txtBeforeTriggerRecordValue.Min, txtBeforeTriggerRecordValue.Max);
            txtAfterTriggerRecordValue  .ItemName = Properties.Resources.LoggingLineControlTxtAfterTriggerRecordValue;
            txtAfterTriggerRecordValue  .StrNumberCheckErrMsg = string.Format(Properties.Resources.LoggingLineAfterErrMsg, txtAfterTriggerRecordValue.Min, txtAfterTriggerRecordValue.Max);
        }
        #endregion

        #region ページコントロールをフォーカス時にオーバーライドするメソッド
        /// <summary>
        /// ページコントロールをフォーカス時
        /// </summary>
        public override void EnterPage()
        {
            // StartChange must run before values are loaded, so that the LeavePage Commit or a
            // cancel applies to one session opened here.
            base.EnterPage();


            //--------------------------------
            // DataManagerインスタンス取得
            //--------------------------------
            DataManager dataManager = DataManager.GetInstance();


            //--------------------------------
            // データ保持開始
            //--------------------------------
            dataManager.StartChange();


            //--------------------------------
            // マネージャから画面表示
            //--------------------------------
            this.SetSettingDataToScreen();
            // The total is recomputed right after loading because it is never stored; it is always
            // derived from the two edit boxes.
            this.RedrawControls(null);

            // 変更フラグを戻す
            _isChanged = false;
        }
        #endregion

        #region ページコントロールをフォーカスアウト時にオーバーライドするメソッド
        /// <summary>
        /// ページコントロールをフォーカスアウト時
        /// </summary>
        /// <param name="isCanceled">処理キャンセルフラグ[INPUT-OUTPUT]</param>
        /// <param name="isRequiredCheck">必須チェックフラグ[INPUT]</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class may already have cancelled the page switch, and in that case no
            // validation or saving is done.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // Checks run in a fixed order: before-trigger box, after-trigger box, then the sum.
            // The first failure focuses the offending box and stops, so only one warning is shown
            // at a time.
            if (isCanceled == true)
            {
                return;
            }


            //-------------------
            // ロギング行数(事前)
            //-------------------
            // IME制御
            //   カスタムテキストボックスチェック(空:WARN, 数値:WARN)
            string strNocheckErrMsg = string.Format(Properties.Resources.LoggingLineBeforeErrMsg, txtBeforeTriggerRecordValue.Min, txtBeforeTriggerRecordValue.Max);
            // This repeats the Validating check here because leaving the page can skip Validating,
            // for example when the handlers return early during a form change.
            bool  bResult           = this.txtBeforeTriggerRecordValue.TextBoxValidating(
                                          "",                                 // 空時警告文
                                          GuiIconIdType.Warr,                 // 空時アイコン
                                          strNocheckErrMsg,                   // 非数値時メッセージ
                                          GuiIconIdType.Warr,                 // 非数値時アイコン
                                          strNocheckErrMsg,                   // 範囲外値時メッセージ
                                          GuiIconIdType.Warr);                // 範囲外値時アイコン
            // A failed check sets isCanceled, which keeps the user on this page with the invalid
            // box focused.
            if (bResult == false)
            {   // IME制御NG
                this.txtBeforeTriggerRecordValue.Focus();
                isCanceled = true;
                return;
            }


            //-------------------
            // ロギング行数(事後)
            //-------------------
            // IME制御
            //   カスタムテキストボックスチェック(空:WARN, 数値:WARN)
            strNocheckErrMsg = string.Format(Properties.Resources.LoggingLineAfterErrMsg, txtAfterTriggerRecordValue.Min, txtAfterTriggerRecordValue.Max);
            bResult          = this.txtAfterTriggerRecordValue.TextBoxValidating(
                                    "",                                 // 空時警告文
                                    GuiIconIdType.Warr,                 // 空時アイコン
                                    strNocheckErrMsg,                   // 非数値時メッセージ
                                    GuiIconIdType.Warr,                 // 非数値時アイコン
                                    strNocheckErrMsg,                   // 範囲外値時メッセージ
                                    GuiIconIdType.Warr);                // 範囲外値時アイコン
            if (bResult == false)
            {   // IME制御NG
                this.txtAfterTriggerRecordValue.Focus();
                isCanceled = true;
                return;
            }

            //-------------------
            // 各値の合計
            //-------------------
            if ((txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue) > txtTotalRecordValue.Max)
            {
                // Both values can each be in range while their sum is too large. For example,
                // 60000 before plus 50000 after gives 110000, which is above the total Max of
                // 100000.
                CtrlError cError = new CtrlError(GuiIconIdType.Warr, (ushort)CLASS_CODE, 0x0000, string.Format(Properties.Resources.LoggingLineTotalErrMsg, txtTotalRecordValue.Max));
                cError.ShowMessageBox();    // メッセージ表示

                // On leaving the page, the after-trigger box is always the one rolled back and
                // focused, whichever box caused the overflow.
                this.txtAfterTriggerRecordValue.RollbackText();     // 入力値を元に戻す
                this.txtAfterTriggerRecordValue.Focus();            // カーソルをロギング行数(事後)に移動する
                isCanceled = true;                                  // 設定画面切り替えキャンセル
                return;
            }
            //-------------------
            // マネージャに設定値反映
            //-------------------
            this.SetSettingDataToDataManager();

            //-------------------
            // 設定値確定処理
            //-------------------
            try
            {
                // Commit is reached only after every check has passed and both values have been
                // written to the manager, so a rejected page writes nothing.
                DataManager dataManager = DataManager.GetInstance();
                dataManager.Commit();       // 全設定値確定
            }
            catch (AppException exc)
            {   // アプリケーション固有の例外
                // A commit failure keeps the user on the page; the values already written to the
                // manager stay in the open change session.
                exc.ShowMessageBox(CLASS_CODE, 0x0000);
                isCanceled = true;
            }
        }
        #endregion


        #region イベント
        /// <summary>
        /// テキスト変更 イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // TextChanged fires on every keystroke, so the total follows the input live. It uses
            // IntValue, which may still hold the last valid number while the text is invalid.
            this.RedrawControls(sender);    // 画面状態を再描画

            // データ変更フラグを立てる
            _isChanged = true;
        }

        /// <summary>
        /// コントロールを再描画
        /// </summary>
        private void RedrawControls(object sender)
        {
            // sender is not used; the only redraw step is recomputing the total.
            this.RedrawLabels();
        }

        /// <summary>
        /// コントロールの入力チェック イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlValidated(object sender, EventArgs e)
        {
            this.RedrawLabels();
        }
        #endregion

        #region IME制御管理
        /// <summary>
        /// ラベル更新
        /// </summary>
        private void RedrawLabels()
        {
            //-------------------
            // IME制御
            //-------------------
            // 合計数更新
            int intTotal             = txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue;
            // For example, before 100 and after 200 give a total of 300. The total box is
            // read-only and has no tab stop, so it changes only through this assignment.
            this.txtTotalRecordValue.IntValue = intTotal;
        }

        #endregion

        #region 設定データ交換
        /// <summary>
        /// 各設定データを自身のメンバから画面へ設定する
        /// </summary>
        private void SetSettingDataToScreen()
        {
            //-----------------------------
            // DataManager経由で自身のメンバに設定
            //-----------------------------
            DataManager dataManager = DataManager.GetInstance();                 // DataManagerインスタンス取得
            // The selected setting index comes from the parent setting control, so this page
            // always edits the array entry that control has chosen. The same index is read again
            // when saving.
            int         iIndex      = _settingControl.SettingIndex;              // ロギング設定選択番号
            LoggingLineData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[iIndex].LoggingLineData; // 設定データ取得

            // Assigning these values may raise TextChanged and run DataChanged, which sets
            // _isChanged. EnterPage clears that flag afterwards, so loaded values do not count as
            // user edits.
            txtBeforeTriggerRecordValue.IntValue = loggingSettingData.IBeforeTriggerRecordLineValue;
            txtAfterTriggerRecordValue .IntValue = loggingSettingData.IAfterTriggerRecordLineValue;
        }

        /// <summary>
        /// 各設定データを自身のメンバからDataManagerへ設定する
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            //-----------------------------
            // DataManager経由で自身のメンバを設定
            //-----------------------------
            DataManager dataManager = DataManager.GetInstance();                 // DataManagerインスタンス取得
            int         iIndex      = _settingControl.SettingIndex;              // ロギング設定選択番号
            LoggingLineData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[iIndex].LoggingLineData;  // 設定データ取得

            // Only the two edited counts are stored; the total is not written to the manager.
            loggingSettingData.IBeforeTriggerRecordLineValue = txtBeforeTriggerRecordValue.IntValue; // ロギング行数(事前)
            loggingSettingData.IAfterTriggerRecordLineValue  = txtAfterTriggerRecordValue .IntValue; // ロギング行数(事後)
        }

        #endregion


        /// <summary>
        /// txtBeforeTriggerRecordValue項目の入力チェック完了(Validating)時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBeforeTriggerRecordValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region フォーカス移動変更対応
            // _bleavePage is set to true before any early return, so skipped validation still
            // allows the focus to leave; it goes back to false only when validation fails.
            _bleavePage = true;
            // ToolBarでキャンセルボタンが押された場合は処理を飛ばす!!
            if ((this.ActiveControl == null) && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(this.txtBeforeTriggerRecordValue) == true)
            {
                return;
            }

            // Validation is also skipped while the parent BaseForm reports a form change;
            // LeavePage then performs the same checks.
            if ((this.ParentForm is BaseForm) && (((BaseForm)this.ParentForm).IsChangeForm() == true))
            {
                return;
            }
            #endregion

            // IME制御
            //   カスタムテキストボックスチェック(空:WARN, 数値:WARN)
            string strNocheckErrMsg = string.Format(Properties.Resources.LoggingLineBeforeErrMsg, txtBeforeTriggerRecordValue.Min, txtBeforeTriggerRecordValue.Max);
            // Empty, non-numeric and out-of-range input all produce warning icons. The empty case
            // passes an empty message, while the other two use the range text with this box's Min
            // and Max.
            bool   bResult          = this.txtBeforeTriggerRecordValue.TextBoxValidating(
                                          "",                           // 空時警告文
                                          GuiIconIdType.Warr,           // 空時アイコン
                                          strNocheckErrMsg,             // 非数値時メッセージ
                                          GuiIconIdType.Warr,           // 非数値時アイコン
                                          strNocheckErrMsg,             // 範囲外値時メッセージ
                                          GuiIconIdType.Warr);          // 範囲外値時アイコン
            if (bResult == false)
            {   // IME制御NG
                // Cancelling Validating keeps the focus in this box until the value is corrected.
                e.Cancel = true;
                _bleavePage = false;
                return;
            }

            //-------------------
            // 各値の合計
            //-------------------
            if ((txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue) > txtTotalRecordValue.Max)
            {
                // The sum check runs in both Validating handlers, because an edit to either box
                // can push the total over the total box's Max.
                CtrlError cError = new CtrlError(GuiIconIdType.Warr, (ushort)CLASS_CODE, 0x0000, string.Format(Properties.Resources.LoggingLineTotalErrMsg, txtTotalRecordValue.Max));
                cError.ShowMessageBox();    // メッセージ表示

                // Here the box being validated, the before-trigger box, is rolled back. LeavePage
                // instead always rolls back the after-trigger box.
                this.txtBeforeTriggerRecordValue.RollbackText();     // 入力値を元に戻す
                e.Cancel = true;                                  // 設定画面切り替えキャンセル
                _bleavePage = false;
                return;
            }
        }
        /// <summary>
        /// txtAfterTriggerRecordValue項目の入力チェック完了(Validating)時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAfterTriggerRecordValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region フォーカス移動変更対応
            // This mirrors the before-trigger handler, with the same skip rules and _bleavePage
            // handling, but checks and rolls back the after-trigger box.
            _bleavePage = true;
            // ToolBarでキャンセルボタンが押された場合は処理を飛ばす!!
            if ((this.ActiveControl == null) && ((LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(this.txtAfterTriggerRecordValue) == true)
            {
                return;
            }

            if ((this.ParentForm is BaseForm) && (((BaseForm)this.ParentForm).IsChangeForm() == true))
            {
                return;
            }
            #endregion

            // IME制御
            //   カスタムテキストボックスチェック(空:WARN, 数値:WARN)
            string strNocheckErrMsg = string.Format(Properties.Resources.LoggingLineAfterErrMsg, txtAfterTriggerRecordValue.Min, txtAfterTriggerRecordValue.Max);
            bool   bResult          = this.txtAfterTriggerRecordValue.TextBoxValidating(
                                          "",                           // 空時警告文
                                          GuiIconIdType.Warr,           // 空時アイコン
                                          strNocheckErrMsg,             // 非数値時メッセージ
                                          GuiIconIdType.Warr,           // 非数値時アイコン
                                          strNocheckErrMsg,             // 範囲外値時メッセージ
                                          GuiIconIdType.Warr);          // 範囲外値時アイコン
            if (bResult == false)
            {   // IME制御NG
                e.Cancel = true;
                _bleavePage = false;
                return;
            }

            //-------------------
            // 各値の合計
            //-------------------
            if ((txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue) > txtTotalRecordValue.Max)
            {
                CtrlError cError = new CtrlError(GuiIconIdType.Warr, (ushort)CLASS_CODE, 0x0000, string.Format(Properties.Resources.LoggingLineTotalErrMsg, txtTotalRecordValue.Max));
                cError.ShowMessageBox();    // メッセージ表示

                // The after-trigger box is restored to its previous text, and the before-trigger
                // value is left as it is.
                this.txtAfterTriggerRecordValue.RollbackText();     // 入力値を元に戻す
                e.Cancel = true;                                  // 設定画面切り替えキャンセル
                _bleavePage = false;
                return;
            }
        }
    }
}
