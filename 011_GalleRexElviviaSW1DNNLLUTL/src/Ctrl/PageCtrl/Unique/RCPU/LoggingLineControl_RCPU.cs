using System;
using System.ComponentModel;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    /// <summary>
    /// RCPU ロギング行数（トリガ前後の記録行数）設定画面
    /// </summary>
    public partial class LoggingLineControl_RCPU : PageControl
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x0500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingLineControl_RCPU()
        {
            InitializeComponent();

            txtBeforeTriggerRecordValue.ItemName = Resources.LoggingLineControlTxtBeforeTriggerRecordValue;
            // The range message is built from each box's Min and Max: 0 to 99999 before, 1 to
            // 100000 after. It must follow any change to those limits.
            txtBeforeTriggerRecordValue.StrNumberCheckErrMsg = GetRangeMessage(txtBeforeTriggerRecordValue);
            txtAfterTriggerRecordValue.ItemName = Resources.LoggingLineControlTxtAfterTriggerRecordValue;
            txtAfterTriggerRecordValue.StrNumberCheckErrMsg = GetRangeMessage(txtAfterTriggerRecordValue);
        }

        /// <summary>
        /// ページ表示時：設定データを画面へ読み込む
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            LoggingLineData lineData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingLineData;
            txtBeforeTriggerRecordValue.IntValue = lineData.IBeforeTriggerRecordLineValue;
            txtAfterTriggerRecordValue.IntValue = lineData.IAfterTriggerRecordLineValue;
            RedrawLabels();

            // 読み込みによる変更は変更扱いにしない
            _isChanged = false;
        }

        /// <summary>
        /// ページ離脱時：入力チェックののち設定データへ書き込み確定する
        /// </summary>
        /// <param name="isCanceled">処理キャンセルフラグ</param>
        /// <param name="isRequiredCheck">必須チェックフラグ</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            // If the base class cancels, nothing is checked or written.
            if (isCanceled)
            {
                return;
            }

            // The before box is checked first, and the first failure stops the loop. The after box
            // is then not checked until the before box passes.
            foreach (CustomIntegerTextBox box in new CustomIntegerTextBox[] { txtBeforeTriggerRecordValue, txtAfterTriggerRecordValue })
            {
                if (!CheckRecordValue(box))
                {
                    box.Focus();
                    isCanceled = true;
                    return;
                }
            }

            // Values reach the setting data only after both boxes pass.
            DataManager dataManager = DataManager.GetInstance();
            LoggingLineData lineData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingLineData;
            lineData.IBeforeTriggerRecordLineValue = txtBeforeTriggerRecordValue.IntValue;
            lineData.IAfterTriggerRecordLineValue = txtAfterTriggerRecordValue.IntValue;
            try
            {
                dataManager.Commit();
            }
            catch (AppException exc)
            {
                exc.ShowMessageBox(CLASS_CODE, 0x0000);
                // If the commit fails, the user stays on this page with the entered values kept.
                isCanceled = true;
            }
        }

        /// <summary>
        /// 範囲外時のメッセージ（事前・事後で書式が異なる）
        /// </summary>
        private string GetRangeMessage(CustomIntegerTextBox box)
        {
            string format = (box == txtBeforeTriggerRecordValue) ? Resources.LoggingLineBeforeErrMsg : Resources.LoggingLineAfterErrMsg;
            return string.Format(format, box.Min, box.Max);
        }

        /// <summary>
        /// 行数の入力チェック：数値・範囲と、事前＋事後の合計が合計欄の上限以下であること
        /// </summary>
        /// <param name="box">チェックする行数欄</param>
        /// <returns>エラー無：True、エラー有：False（合計超過時は入力値を戻す）</returns>
        private bool CheckRecordValue(CustomIntegerTextBox box)
        {
            string message = GetRangeMessage(box);
            if (!box.TextBoxValidating("", GuiIconIdType.Warr, message, GuiIconIdType.Warr, message, GuiIconIdType.Warr))
            {
                return false;
            }
            // Each box is range-checked alone, so the sum is checked here against the total box's
            // Max (100000). For example, 99999 before and 2 after are both in range but give
            // 100001 and are rejected.
            if (txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue > txtTotalRecordValue.Max)
            {
                new CtrlError(GuiIconIdType.Warr, CLASS_CODE, 0x0000, string.Format(Resources.LoggingLineTotalErrMsg, txtTotalRecordValue.Max)).ShowMessageBox();
                // Only the box being checked goes back to its earlier text; the other box keeps
                // its value.
                box.RollbackText();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力変更時
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            RedrawLabels();
            _isChanged = true;
        }

        /// <summary>
        /// 入力チェック完了時
        /// </summary>
        private void ControlValidated(object sender, EventArgs e)
        {
            RedrawLabels();
        }

        /// <summary>
        /// 合計欄を事前＋事後の行数にする
        /// </summary>
        private void RedrawLabels()
        {
            // The total box is read-only and only ever filled from this sum, so it always shows
            // before plus after.
            txtTotalRecordValue.IntValue = txtBeforeTriggerRecordValue.IntValue + txtAfterTriggerRecordValue.IntValue;
        }

        /// <summary>
        /// 行数欄の入力チェック（Validating）時
        /// </summary>
        private void RecordValue_Validating(object sender, CancelEventArgs e)
        {
            // This stays true unless the check below fails.
            _bleavePage = true;
            CustomIntegerTextBox box = (CustomIntegerTextBox)sender;
            // キャンセルボタン押下時、フォーム切り替え中はチェックしない
            if ((this.ActiveControl == null) && ((LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(box))
            {
                return;
            }
            if ((this.ParentForm is BaseForm) && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }
            if (!CheckRecordValue(box))
            {
                e.Cancel = true;
                _bleavePage = false;
            }
        }
    }
}
