/*
 * Page where the name of one logging setting is entered and its required buffer capacity and SD
 * card capacity are shown. The setting is picked by _settingControl.SettingIndex from
 * DataManager's shared setting data. EnterPage opens a change, loads the name and capacities, and
 * saves the loaded name as the rollback value. Typing writes the name into the setting data at
 * once. Validating and LeavePage both run the same name check, which reverts the box on failure.
 * LeavePage commits only after that check passes.
 */
using System;
using System.ComponentModel;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    /// <summary>
    /// RCPU 「ロギング完了」画面（設定名の入力と必要容量の表示）
    /// </summary>
    public partial class LoggingCompleteControl_RCPU : PageControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingCompleteControl_RCPU()
        {
            InitializeComponent();

            // Set after InitializeComponent so that the resource text replaces the designer value;
            // names are limited to 32 characters.
            txtLoggingName.ItemName = Resources.LoggingCompleteControlTxtLoggingNameItemName;
            txtLoggingName.MaxLength = 32;
        }

        /// <summary>
        /// ページ表示時：設定名と必要容量を表示する
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            DataManager dataMgr = DataManager.GetInstance();
            // Paired with dataMgr.Commit in LeavePage, which runs only after the name check
            // passes.
            dataMgr.StartChange();
            txtLoggingName.StringValue = dataMgr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].StrLoggingName;
            RedrawLabels();

            // Cleared after loading so that the values just loaded do not count as a user edit.
            _isChanged = false;
            // チェックNG時はこの値に戻す
            txtLoggingName.SetText(txtLoggingName.StringValue);
        }

        /// <summary>
        /// ページ離脱時：設定名をチェックして確定する
        /// </summary>
        /// <param name="isCanceled">処理キャンセルフラグ</param>
        /// <param name="isRequiredCheck">必須チェックフラグ</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            // If the base class already cancelled, the name is neither checked nor committed.
            if (isCanceled)
            {
                return;
            }
            if (!CheckRequired())
            {
                // CheckRequired has already reverted and focused the box, so the page stays open
                // with the previous name.
                isCanceled = true;
                return;
            }

            DataManager dataMgr = DataManager.GetInstance();
            dataMgr.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].StrLoggingName = txtLoggingName.StringValue;
            try
            {
                // If the commit fails, its message is shown and leaving the page is cancelled.
                dataMgr.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox();
                isCanceled = true;
            }
        }

        /// <summary>
        /// [戻る][次へ]ボタン用の必須入力チェック
        /// </summary>
        public override bool CheckPageRequired()
        {
            return CheckRequired();
        }

        /// <summary>
        /// 設定名の必須入力・整合性チェック（NG時は入力値を戻してフォーカスする）
        /// </summary>
        private bool CheckRequired()
        {
            // A disabled name box counts as passing the check.
            if (!txtLoggingName.Enabled)
            {
                return true;
            }
            if (!CheckLoggingName())
            {
                txtLoggingName.RollbackText();
                txtLoggingName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定名のチェック：末尾の空白を除いて必須・文字種、他の設定との重複（重複時は入力値を戻す）
        /// </summary>
        private bool CheckLoggingName()
        {
            // Only half-width trailing spaces are removed: "Log1  " becomes "Log1", while trailing
            // full-width spaces stay.
            txtLoggingName.Text = txtLoggingName.Text.TrimEnd(' ');
            if (!txtLoggingName.TextBoxValidating(Resources.LoggingEndNameErrMsg, GuiIconIdType.Error,
                Resources.LoggingDataNameErr_RCPU, GuiIconIdType.Error, Resources.LoggingEndNameErrMsg, GuiIconIdType.Error))
            {
                // A failed text-box check returns before the duplicate check.
                return false;
            }

            // 重複チェックは設定データ上の名前で行う
            DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].StrLoggingName = txtLoggingName.StringValue;
            // Runs across the settings of the current SettingType. On error, the message is shown
            // and the box reverts to the text saved by SetText in EnterPage.
            AppCheckResult result = DataManager.CheckSettingNameDuplicate(_settingControl.SettingType);
            if (result.IsError)
            {
                result.ShowMessageBox();
                txtLoggingName.RollbackText();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力変更時：設定名は設定データへすぐ反映する
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            _isChanged = true;
            // Only the name box is wired to this handler; its text goes into the setting data as
            // it is typed.
            if (sender == txtLoggingName)
            {
                DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].StrLoggingName = txtLoggingName.StringValue;
            }
        }

        /// <summary>
        /// 必要なバッファ容量とSDカード容量を表示する
        /// </summary>
        private void RedrawLabels()
        {
            int index = _settingControl.SettingIndex;
            txtBufferCapacityRequired.IntValue = DataManager.GetTotalBufferCapacityValue_Unicode(_settingControl.SettingType, index);
            int sdCapacity = DataManager.GetSDCapacityValue(index);
            // A negative result leaves the SD capacity box showing its previous text.
            if (sdCapacity >= 0)
            {
                txtSDCapacity.Text = sdCapacity.ToString();
            }
        }

        /// <summary>
        /// 設定名の入力チェック（Validating）時
        /// </summary>
        private void txtLoggingName_Validating(object sender, CancelEventArgs e)
        {
            // The flag starts true and is cleared only when the name check fails.
            _bleavePage = true;
            // キャンセルボタン押下時、フォーム切り替え中はチェックしない
            if (ActiveControl == null && ((LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtLoggingName))
            {
                return;
            }
            if (ParentForm is BaseForm && ((BaseForm)ParentForm).IsChangeForm())
            {
                return;
            }
            if (!CheckLoggingName())
            {
                // Cancelling Validating keeps the focus in the name box.
                e.Cancel = true;
                _bleavePage = false;
            }
        }
    }
}
