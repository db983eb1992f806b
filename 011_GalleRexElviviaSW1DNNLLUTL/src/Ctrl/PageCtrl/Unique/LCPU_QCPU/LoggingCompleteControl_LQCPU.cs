/*
 * Binds the logging name of the setting at the current setting index to a text box and shows the
 * required buffer capacity against the current one, plus the SD capacity. EnterPage calls
 * StartChange on the DataManager singleton, loads the name and redraws the capacity fields. Each
 * edit of the name is written straight back to the setting data by DataChanged. LeavePage checks
 * the input, then checks for duplicate setting names, then calls Commit; any failure cancels
 * leaving the page. StartChange in EnterPage is paired with Commit in LeavePage, so the two must
 * stay in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// ロギング完了ページのコントロールです。
    /// </summary>
    public partial class LoggingCompleteControl_LQCPU : PageControl
    {
        /// <summary>
        /// 新規にインスタンスを初期化します。
        /// </summary>
        public LoggingCompleteControl_LQCPU()
        {
            InitializeComponent();
            // InitializeComponent has already set ItemName, so this assignment must come after it
            // to replace that value. MaxLength then limits typed input to 32 characters.
            txtLoggingName.ItemName = Resources.LoggingCompleteControlTxtLoggingNameItemName;
            txtLoggingName.MaxLength = 32;
        }

        /// <summary>
        /// ページに入る際の処理を行います。
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();
            int settingIndex = _settingControl.SettingIndex;
            txtLoggingName.StringValue = dataManager.SettingData.LoggingSettingDataArray[settingIndex].StrLoggingName;
            // With a null sender, RedrawControls recomputes the capacity fields. Loading the name
            // can raise TextChanged and so run DataChanged, which sets the flag; that is why
            // _isChanged is cleared last.
            RedrawControls(null);
            _isChanged = false;
        }

        /// <summary>
        /// ページを離れる際の処理を行います。
        /// </summary>
        /// <param name="isCanceled">キャンセルされた場合 true</param>
        /// <param name="isRequiredCheck">必須チェックを行う場合 true</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                // The base class already cancelled leaving the page, so no check or commit runs.
                return;
            }
            DataManager dataManager = DataManager.GetInstance();
            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }
            int settingIndex = _settingControl.SettingIndex;
            // The name is stored before the duplicate check so that CheckConsistency sees the
            // current text. This matters even when the box is disabled, because CheckRequired then
            // skips its own checks.
            dataManager.SettingData.LoggingSettingDataArray[settingIndex].StrLoggingName = txtLoggingName.StringValue;
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }
            try
            {
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                // A failed Commit shows its message and keeps the user on the page.
                ex.ShowMessageBox(0, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 必須入力項目をチェックします。
        /// </summary>
        /// <returns>正常な場合 true</returns>
        private bool CheckRequired()
        {
            // A disabled name box is treated as valid without any check.
            if (txtLoggingName.Enabled)
            {
                // Only trailing half-width spaces are removed, so "Log1  " is validated as "Log1".
                txtLoggingName.Text = txtLoggingName.Text.TrimEnd(' ');
                if (!txtLoggingName.TextBoxValidating(Resources.LoggingEndNameErrMsg, GuiIconIdType.Error, Resources.LoggingDataNameErr, GuiIconIdType.Error, Resources.LoggingEndNameErrMsg, GuiIconIdType.Error))
                {
                    // On a format error the previous text is restored and focus returns to the
                    // box, so the user corrects it in place.
                    txtLoggingName.RollbackText();
                    txtLoggingName.Focus();
                    return false;
                }
                if (!CheckConsistency())
                {
                    txtLoggingName.RollbackText();
                    txtLoggingName.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 設定名の重複をチェックします。
        /// </summary>
        /// <returns>正常な場合 true</returns>
        private bool CheckConsistency()
        {
            AppCheckResult result;
            List<AppError> errorList = new List<AppError>();
            // Errors are gathered into a list and wrapped again, so one message box shows them.
            // The method returns true only when no duplicate error was found.
            result = DataManager.CheckSettingNameDuplicate(_settingControl.SettingType);
            if (result.IsError)
            {
                errorList.AddRange(result.ErrorList);
            }
            result = new AppCheckResult(errorList);
            if (result.IsError)
            {
                result.ShowMessageBox(0, 0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力データが変更された際の処理を行います。
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // A non-null sender makes RedrawControls do nothing, so typing does not recompute the
            // capacity fields.
            RedrawControls(sender);
            _isChanged = true;
            if (sender == txtLoggingName)
            {
                DataManager dataManager = DataManager.GetInstance();
                int settingIndex = _settingControl.SettingIndex;
                // The setting data follows every keystroke, before LeavePage stores the name
                // again.
                dataManager.SettingData.LoggingSettingDataArray[settingIndex].StrLoggingName = txtLoggingName.StringValue;
            }
        }

        /// <summary>
        /// コントロールを再描画します。
        /// </summary>
        /// <param name="sender">変更元のコントロール</param>
        private void RedrawControls(object sender)
        {
            if (sender == null)
            {
                RedrawLabels();
            }
        }

        /// <summary>
        /// バッファ容量とSDメモリカード容量の表示を更新します。
        /// </summary>
        private void RedrawLabels()
        {
            DataManager dataManager = DataManager.GetInstance();
            SettingType settingType = _settingControl.SettingType;
            int settingIndex = _settingControl.SettingIndex;
            int requiredCapacity = DataManager.GetTotalBufferCapacityValue(settingType, settingIndex);
            int currentCapacity = dataManager.SettingData.SystemSettingData.BufferCapacityDataArray[settingIndex].iBufferCapacity;
            txtBufferCapacityRequired.IntValue = requiredCapacity;
            txtBufferCapacityCurrent.IntValue = currentCapacity;
            // A requirement above the current buffer turns the text red; for example, required 40
            // against current 32. A requirement equal to the current buffer keeps the normal text
            // colour.
            if (requiredCapacity > currentCapacity)
            {
                txtBufferCapacityRequired.BackColor = SystemColors.Control;
                txtBufferCapacityRequired.ForeColor = Color.Red;
            }
            else
            {
                txtBufferCapacityRequired.BackColor = SystemColors.Control;
                txtBufferCapacityRequired.ForeColor = SystemColors.WindowText;
            }
            int sdCapacity = DataManager.GetSDCapacityValue(settingIndex);
            // A negative SD capacity is not shown, and the box keeps its earlier text.
            if (sdCapacity >= 0)
            {
                txtSDCapacity.Text = sdCapacity.ToString();
            }
        }

        /// <summary>
        /// バッファ容量設定画面を表示します。
        /// </summary>
        private void btnBufferCapacity_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog. Only an OK result marks the page changed,
            // redraws the capacities and shows the information message.
            using (BufferCapacityForm_LQCPU form = new BufferCapacityForm_LQCPU())
            {
                form.SettingType = _settingControl.SettingType;
                form.SettingIndex = _settingControl.SettingIndex;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _isChanged = true;
                    RedrawLabels();
                    MessageBox.Show(this, Resources.LoggingCompleteControlMsgBuff, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// ロギング名の入力値を検証します。
        /// </summary>
        private void txtLoggingName_Validating(object sender, CancelEventArgs e)
        {
            // The flag stays true unless a validation step below fails.
            _bleavePage = true;
            // When no control is active and the cancel button has focus, validation is skipped so
            // that cancelling is not blocked by a bad name.
            if (this.ActiveControl == null && ((LoggingControl_LQCPU)(object)_settingControl).IsCancelBtmFocused(txtLoggingName))
            {
                return;
            }
            BaseForm baseForm = this.ParentForm as BaseForm;
            // No validation runs while the parent form reports that it is changing forms.
            if (baseForm != null && baseForm.IsChangeForm())
            {
                return;
            }
            txtLoggingName.Text = txtLoggingName.Text.TrimEnd(' ');
            if (!txtLoggingName.TextBoxValidating(Resources.LoggingEndNameErrMsg, GuiIconIdType.Error, Resources.LoggingDataNameErr, GuiIconIdType.Error, Resources.LoggingEndNameErrMsg, GuiIconIdType.Error))
            {
                // Cancelling the event keeps focus in the box. Unlike a duplicate-name failure, a
                // format error keeps the typed text instead of rolling it back.
                e.Cancel = true;
                _bleavePage = false;
                return;
            }
            if (!CheckConsistency())
            {
                txtLoggingName.RollbackText();
                e.Cancel = true;
                _bleavePage = false;
            }
        }

        /// <summary>
        /// ページの必須入力項目をチェックします。
        /// </summary>
        /// <returns>正常な場合 true</returns>
        public override bool CheckPageRequired()
        {
            // The page-level check uses the same rules as LeavePage, including the duplicate-name
            // message.
            return CheckRequired();
        }
    }
}
