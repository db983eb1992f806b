/*
 * A wizard page that edits the name of one logging setting, picked by the setting control's
 * SettingIndex in the shared DataManager, and shows read-only buffer and SD capacity values.
 * EnterPage starts a change and loads the name. Each edit writes the name straight back to
 * DataManager. The Validating handler and LeavePage both run the trailing-space trim, the
 * required-input check and the duplicate-name check. LeavePage then commits, and any failure
 * cancels the page change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.MonitorData;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>ログ設定のログ完了画面のクラスを表現します。</summary>
    public partial class LoggingCompleteControl_FX5CPU : PageControl
    {
        /// <summary>コンストラクタ</summary>
        public LoggingCompleteControl_FX5CPU()
        {
            // These settings must follow InitializeComponent, which creates the box; the resource
            // text replaces the designer's ItemName and MaxLength caps the name at 32 characters.
            InitializeComponent();
            txtLoggingName.ItemName = Properties.Resources.LoggingCompleteControlTxtLoggingNameItemName;
            txtLoggingName.MaxLength = 32;
        }

        /// <summary>ページ表示後に呼ばれます。</summary>
        public override void EnterPage()
        {
            base.EnterPage();

            DataManager manager = DataManager.GetInstance();
            // Opens a change on the shared manager, which LeavePage's Commit completes once all
            // checks pass.
            manager.StartChange();

            int settingIndex = _settingControl.SettingIndex;
            txtLoggingName.StringValue = manager.SettingData.LoggingSettingDataArray[settingIndex].StrLoggingName;

            // A null sender is the only case in which RedrawControls refreshes the capacity
            // values; _isChanged is cleared afterwards so loading the page does not count as an
            // edit.
            RedrawControls(null);
            _isChanged = false;

            txtLoggingName.SetText(txtLoggingName.StringValue);
        }

        /// <summary>ページから離れる前に呼ばれます。</summary>
        /// <param name="isCanceled">フォームを閉じない場合は、ビット値で「true」を指定します。</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // The base class may already have cancelled, so the checks are skipped.
            if (isCanceled)
            {
                return;
            }

            DataManager manager = DataManager.GetInstance();

            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }

            int settingIndex = _settingControl.SettingIndex;
            // The name is stored before the consistency check because the duplicate check receives
            // only the setting type and reads names from DataManager.
            manager.SettingData.LoggingSettingDataArray[settingIndex].StrLoggingName = txtLoggingName.StringValue;

            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            try
            {
                // A failed commit raises AppException; its message is shown and the page stays
                // open.
                manager.Commit();
            }
            catch (AppException appe)
            {
                appe.ShowMessageBox(0, 0);
                isCanceled = true;
                return;
            }
        }

        /// <summary>[必須入力チェック]を行います。</summary>
        private bool CheckRequired()
        {
            if (txtLoggingName.Enabled)
            {
                // [必須入力チェック ]
                string strTrimData = txtLoggingName.Text;
                // Only trailing half-width spaces are removed; for example "Log1  " becomes
                // "Log1".
                txtLoggingName.Text = strTrimData.TrimEnd( new char[] { ' ' } );
                // The three message and icon pairs go to TextBoxValidating; on failure the text is
                // rolled back and focus returns to the box.
                if (!txtLoggingName.TextBoxValidating(Properties.Resources.LoggingEndNameErrMsg, GuiIconIdType.Error,
                   Properties.Resources.LoggingDataNameErr_RCPU, GuiIconIdType.Error,
                   Properties.Resources.LoggingEndNameErrMsg, GuiIconIdType.Error))
                {
                    txtLoggingName.RollbackText();
                    txtLoggingName.Focus();
                    return false;
                }

                // [整合性チェック]
                if (!CheckConsistency())
                {
                    txtLoggingName.RollbackText();
                    txtLoggingName.Focus();
                    return false;
                }
            }

            // A disabled name box passes without any check.
            return true;
        }

        /// <summary>整合性チェックを行います。</summary>
        private bool CheckConsistency()
        {
            AppCheckResult result;
            // Collects errors from every consistency check so they appear in a single message box;
            // only the duplicate-name check feeds it.
            List<AppError> list = new List<AppError>();

            DataManager manager = DataManager.GetInstance();

            int settingIndex = _settingControl.SettingIndex;

            // [整合性チェック ] (1) [設定名の重複チェック]
            result = DataManager.CheckSettingNameDuplicate(_settingControl.SettingType);
            if (result.IsError)
            {
                list.AddRange(result.ErrorList);
            }

            // エラー情報　リスト結合
            result = new AppCheckResult(list);
            if (result.IsError)
            {
                result.ShowMessageBox(0, 0);
                return false;
            }

            return true;
        }

        /// <summary>データ変更時に呼ばれます。</summary>
        private void DataChanged(object sender, System.EventArgs e)
        {
            // With a non-null sender RedrawControls does nothing, so the capacity values refresh
            // only in EnterPage.
            RedrawControls(sender);
            _isChanged = true;

            if (sender == txtLoggingName)
            {
                DataManager manager = DataManager.GetInstance();
                int settingIndex = _settingControl.SettingIndex;

                // Storing each edit at once lets the duplicate check see the current text.
                manager.SettingData.LoggingSettingDataArray[settingIndex].StrLoggingName = txtLoggingName.StringValue;
            }
        }

        /// <summary>コントロールを再描画します。</summary>
        /// <param name="sender">変更を行った対象のコントロール<see cref="System.Windows.Forms.Control"/></param>
        private void RedrawControls(object sender)
        {
            if (sender == null)
            {
                RedrawLabels();
            }
        }

        /// <summary>データ値を更新します。</summary>
        private void RedrawLabels()
        {
            DataManager manager = DataManager.GetInstance();
            SettingType settingType = _settingControl.SettingType;

            int settingIndex = _settingControl.SettingIndex;

            // バッファ容量必要値（バッファ容量）
            int dataBufferCapacity = DataManager.GetTotalBufferCapacityValue_Unicode(settingType, settingIndex);
            txtBufferCapacityRequired.IntValue = dataBufferCapacity;
            
            // SDカード容量
            int SDCapacity = DataManager.GetSDCapacityValue(settingIndex);
            if (SDCapacity >= 0)
            {
                txtSDCapacity.Text = SDCapacity.ToString();
            }
        }

        private void txtLoggingName_Validating(object sender, CancelEventArgs e)
        {
            // バリデーションがキャンセットされても、必ずページは変更される。
            _bleavePage = true;
            
            //ページ変更時の処理(ActiveControlがnullで、[戻る]か[次へ]かもしくはメッセージボックスで[OK]を押された場合はスルー)
            if ((this.ActiveControl == null) && ((FrmCtrl.Unique.FX5CPU.LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(txtLoggingName))
            {
                // With no active control, validation is skipped when IsCancelBtmFocused returns
                // true for the name box.
                return;
            }

            // メッセージボックスで「ＯＫ」が押された場合はスルー
            if (this.ParentForm is Frm.Common.BaseForm && ((Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Also skipped when the parent BaseForm reports IsChangeForm.
                return;
            }

            // [必須入力チェック ]
            string strTrimData = txtLoggingName.Text;
            txtLoggingName.Text = strTrimData.TrimEnd(new char[] { ' ' });
            if (!txtLoggingName.TextBoxValidating(Properties.Resources.LoggingEndNameErrMsg, GuiIconIdType.Error,
               Properties.Resources.LoggingDataNameErr_RCPU, GuiIconIdType.Error,
               Properties.Resources.LoggingEndNameErrMsg, GuiIconIdType.Error))
            {
                // On a required-input failure the typed text is kept; only a consistency failure
                // rolls it back.
                e.Cancel = true;
                _bleavePage = false;
                return;
            }

            // [整合性チェック]
            if (!CheckConsistency())
            {
                txtLoggingName.RollbackText();
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        // ログ設定で[戻る] / [次へ]を押下したら、設定画面が閉じてしまうことを修正。
        /// <summary>[戻る][次へ]ボタン用に[必須入力チェック]を行います。</summary>
        public override bool CheckPageRequired()
        {
            // Back and Next use the same path as LeavePage's first check, including its rollback
            // and focus on failure.
            return CheckRequired();
        }
    }
}
