/*
 * A wizard page that shows and edits the logging name of the setting slot picked by
 * _settingControl.SettingIndex, alongside two read-only figures: the buffer capacity the setting
 * needs and the SD capacity. EnterPage calls StartChange on the shared DataManager, loads the name
 * into the text box and refreshes the figures. Each text change is copied straight into
 * LoggingSettingDataArray. Validating and LeavePage both trim trailing spaces, validate the name
 * and run the duplicate-name check. LeavePage then calls Commit on success, or sets isCanceled to
 * keep the user on the page.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// 「ロギング完了」コントロール用クラス
    /// </summary>
    /// <remarks>
    /// M2GCPU対応のためにLoggingCompleteControl_RCPU.csを元にM2GCPU用を作成
    /// </remarks>
    public partial class LoggingCompleteControl_M2GCPU : PageControl
    {
        #region コンストラクタ

        /// <summary>
        /// LoggingCompleteControlのコンストラクタです。
        /// </summary>
        public LoggingCompleteControl_M2GCPU()
        {
            // InitializeComponent must run first because it creates txtLoggingName; the item name
            // the designer gave it is then replaced by the resource string, and its length is
            // capped at 32 characters.
            InitializeComponent();

            // ロギング名，ロギング機能の設定項目名
            txtLoggingName.ItemName = Resources.LoggingCompleteControlTxtLoggingNameItemName;

            // 20091007 対応 -->
            // ロギング名の最大長を設定
            txtLoggingName.MaxLength = 32;
            // <-- 20091007 対応
        }

        #endregion

        #region 表示メソッド

        /// <summary>
        /// ページへの入場処理を行います。
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            DataManager dataMgr = DataManager.GetInstance();
            // The change opened here is closed by Commit in LeavePage.
            dataMgr.StartChange();
            // The index selects which LoggingSettingDataArray entry this page reads and writes.
            int currentIndex = this._settingControl.SettingIndex;

            // ロギング名
            txtLoggingName.StringValue = dataMgr.SettingData.LoggingSettingDataArray[currentIndex].StrLoggingName;

            // Passing null makes RedrawControls go on to RedrawLabels, so both capacity boxes are
            // refreshed for the current setting.
            RedrawControls(null);

            // 変更フラグ未設定
            this._isChanged = false;

            txtLoggingName.SetText(txtLoggingName.StringValue);

        }

        /// <summary>
        /// ページからの退場処理を行います。
        /// </summary>
        /// <param name="isCanceled">
        /// 退場処理に失敗したかどうか。
        /// 退場処理なら失敗すると、ページ内のコントロールにフォーカスがあたります。
        /// </param>
        /// <param name="isRequiredCheck">
        /// 必須チェックを行うかどうか。
        /// </param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // If the base class already cancelled the leave, nothing is stored or committed.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // キャンセル時には処理しない
            if (isCanceled) return;

            DataManager dataMgr = DataManager.GetInstance();

            // 2007/11/16　ロギング名最大文字数を16から32に拡大
            // Validatingイベントでエラーが発生しなかったか、
            // Shown(Enter)イベントが発生しない場合は、ここでチェックを行う

            // 必須入力チェック
            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }

            // The name is stored before CheckConsistency runs, because CheckSettingNameDuplicate
            // receives only the setting type and so can check only names already held in the data.
            int currentIndex = this._settingControl.SettingIndex;

            // ロギング名
            dataMgr.SettingData.LoggingSettingDataArray[currentIndex].StrLoggingName = txtLoggingName.StringValue;


            // 入力整合性チェック
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            // 最終処理
            try
            {
                // On an AppException the message is shown and the leave is cancelled, so the page
                // stays open with the uncommitted change.
                dataMgr.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox();
                // 処理中止はしないための処理
                isCanceled = true;
            }
        }

        /// <summary>
        /// ページ全体のデザインを更新します。
        /// </summary>
        /// <param name="sender">
        /// 変更イベント発生元オブジェクト(nullを指定すると
        /// イベント発生元に限らず更新処理を行う)
        /// </param>
        /// <param name="e">EventArgs</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // A non-null sender makes RedrawControls return at once, so typing never recomputes
            // the capacity figures.
            RedrawControls(sender);

            // データの変更状態をセットする。
            _isChanged = true;

            // ロギング名
            if (sender == this.txtLoggingName)
            {
                DataManager dataMgr = DataManager.GetInstance();
                int currentIndex = this._settingControl.SettingIndex;
                // Copying every edit into the settings keeps the stored name current, so the
                // duplicate check sees what is on screen.
                dataMgr.SettingData.LoggingSettingDataArray[currentIndex].StrLoggingName = txtLoggingName.StringValue;
            }
        }

        /// <summary>
        /// コントロールのデザインを更新します。
        /// </summary>
        /// <param name="sender">
        /// コントロールの変更イベント発生元オブジェクト (nullを指定すると
        /// イベント発生元に限らず更新処理を行う)
        /// </param>
        private void RedrawControls(object sender)
        {
            // イベント発生元を指定した場合は、
            // イベント発生元以外のコントロールは更新を行わない
            // (全コントロール更新命令を受け取ったときは、
            //  このメソッドから抜けない)
            if (sender != null) return;

            //
            // ラベルの更新
            //

            this.RedrawLabels();
        }

        /// <summary>
        /// 設定ファイル動的作成ページのラベルの表示を更新します。
        /// </summary>
        private void RedrawLabels()
        {
            DataManager dataMgr = DataManager.GetInstance();

            // 現在の設定種別を設定
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.SettingType type = _settingControl.SettingType;
            int index = _settingControl.SettingIndex;

            // The required total depends on both the setting type and the index, and the read-only
            // box shows it unchanged.
            int nRequirementTotalSize = DataManager.GetTotalBufferCapacityValue_Unicode(type, index);
            txtBufferCapacityRequired.IntValue = nRequirementTotalSize;

            // SDカードの容量は本来のドライブ容量を表示するようにした 2008/02/04
            int nSDCapacityValue = DataManager.GetSDCapacityValue(index);
            // A negative capacity leaves the box's previous text in place rather than showing a
            // negative number.
            if (nSDCapacityValue >= 0) txtSDCapacity.Text = nSDCapacityValue.ToString();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロギング名の入力チェックを行います。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">CancelEventArgs</param>
        private void txtLoggingName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 20090618 G24-ロギングの新規作成中に他の階層版ロギング設定を作成→プログラム復帰-->
            // ロギング-保存設定等の遷移メニューバーを使って別ページに移動できている場合のmessage box処理の起動を禁止
            _bleavePage = true;
            // <-- 20090618 G24-ロギングの新規作成中に他の階層版ロギング設定を作成→プログラム復帰

            // 20091007 対応 -->
            // ロギングコメント属性の削除により、ロギング名をtrimするように変更
            if (ActiveControl == null && ((LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(txtLoggingName))
            {
                // This early return and the one below skip validation and leave _bleavePage true.
                // It happens when nothing on the page is active and the cancel button holds focus,
                // or when the parent BaseForm reports a form change.
                return;
            }

            if (ParentForm is BaseForm)
            {
                if (((BaseForm)ParentForm).IsChangeForm())
                {
                    return;
                }
            }

            //
            // 入力文字のトリミング
            //

            string iName = (this.txtLoggingName.Text).TrimEnd(' ');
            // Only trailing spaces are removed, so "  Log1  " becomes "  Log1".
            this.txtLoggingName.Text = iName;

            // 必須入力＋論理名前＋エラーメッセージ
            if (!txtLoggingName.TextBoxValidating(Resources.LoggingEndNameErrMsg, GuiIconIdType.Error, Resources.LoggingDataNameErr_RCPU, GuiIconIdType.Error, Resources.LoggingEndNameErrMsg, GuiIconIdType.Error))
            {
                // Cancelling keeps focus in the name box, and _bleavePage is reset so leaving the
                // page is not treated as allowed.
                e.Cancel = true;
                _bleavePage = false;

                return;
            }

            // 入力整合性チェック
            if (!CheckConsistency())
            {
                // 整合性チェックエラー時はエラー画面から戻った時に入力値を元に戻す。
                txtLoggingName.RollbackText();

                // RollbackText has already restored the earlier text, so after the duplicate-name
                // message the box no longer holds the clashing name.
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        #endregion

        #region チェックメソッド

        /// <summary>
        /// 入力チェックを行います(ページ用)
        /// </summary>
        public override bool CheckPageRequired()
        {
            // This delegates to CheckRequired, so it carries the same side effects: it trims the
            // text, may show message boxes and moves focus on failure.
            return this.CheckRequired();
        }

        /// <summary>
        /// 必須入力チェックを行います。
        /// </summary>
        /// <returns>true:OK, false:NG</returns>
        private bool CheckRequired()
        {
            // 20091001 対応 -->
            // ロギング画面の呼出処理が失敗したときに発生する不具合の対応

            // 画面表示時にチェックするため無効の場合処理しない
            if (!txtLoggingName.Enabled)
            {
                // A disabled name box always passes, and its text is neither trimmed nor checked.
                return true;
            }

            // ロギング名
            string iName = (this.txtLoggingName.Text).TrimEnd(' ');
            this.txtLoggingName.Text = iName;

            // 対象のテキストがエラーの場合カーソルを移動しない
            if (!txtLoggingName.TextBoxValidating(Resources.LoggingEndNameErrMsg, GuiIconIdType.Error, Resources.LoggingDataNameErr_RCPU, GuiIconIdType.Error, Resources.LoggingEndNameErrMsg, GuiIconIdType.Error))
            {
                // 必須入力ERROR時は画面遷移を中断する
                this.txtLoggingName.RollbackText();

                // On failure the text is rolled back and focus moves to the name box, so the
                // caller only needs to cancel navigation.
                txtLoggingName.Focus();
                // LeavePage turns this false into isCanceled = true.
                return false;
            }

            // 入力整合性チェック
            if (!CheckConsistency())
            {
                // 整合性チェックエラー時はエラー画面から戻った時に入力値を元に戻す。
                txtLoggingName.RollbackText();

                // カレントコントロールの移動
                txtLoggingName.Focus();
                // CheckConsistency has already shown its message box, so callers only report
                // failure.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力整合性チェックを行います。
        /// </summary>
        /// <returns>true:OK, false:NG</returns>
        private bool CheckConsistency()
        {
            //G23-保存設定・転送設定のロギング設定コピー半角１文字追加時に同名ロギングが無いか確認の更新漏れ検索追加-->
            // 名称重複チェック
            AppCheckResult checkResult;
            // Errors are collected here and wrapped in a fresh AppCheckResult, so one message box
            // can show them all.
            List<AppError> errorList = new List<AppError>();

            DataManager dataMgr = DataManager.GetInstance();
            int currentIndex = _settingControl.SettingIndex;

            // ロギング名称重複チェック
            checkResult = DataManager.CheckSettingNameDuplicate(_settingControl.SettingType);

            if (checkResult.IsError)
            {
                errorList.AddRange(checkResult.ErrorList);
            }

            checkResult = new AppCheckResult(errorList);

            if (checkResult.IsError)
            {
                // The message box is shown here, and callers only cancel.
                checkResult.ShowMessageBox();
                // 処理中止はしないための処理
                return false;
            }
            //<-- G23-保存設定・転送設定のロギング設定コピー半角１文字追加時に同名ロギングが無いか確認の更新漏れ検索追加
            return true;
        }

        #endregion


    }
}
