/*
 * Edits the date format string of one logging setting's CSV data, picked by SettingIndex, and
 * shows a read-only example of that format. Load opens a change session on the DataManager
 * singleton, fills the format box and computes the example. Each text change in the format box
 * refreshes the example and marks the dialog changed. Validating checks the box when focus leaves
 * it, unless focus goes to Cancel by mouse. On OK the same checks run again and the value is
 * stored and committed; on Cancel, a confirmation can keep the dialog open or the session is
 * rolled back.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    /// <summary>日時の設定画面を表示するクラスです。
    /// </summary>
    public class OutputDateForm_FX5CPU : DialogForm
    {
        /// <summary>
        /// Win32 key-state query used by txtDateFormat_Validating; bit 0x8000 of its result is set
        /// while the key is held down, so the form can tell a mouse click on Cancel apart from
        /// tabbing onto it.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// 設定のインデックスを取得、設定します。
        /// </summary>
        public int SettingIndex { private get; set; }

        /// <summary>データに変更があるかどうか
        /// </summary>
        private bool isChanged = false;

        /// <summary>書式入力時に値が妥当ではない場合、カーソルを入力ボックスへ戻すため
        /// 入力ボックスの参照を格納しておく変数
        /// </summary>
        private Control m_InpuCtrl = null;

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Editable date format box, limited to 32 characters by the constructor; its TextChanged
        /// drives the example refresh and its Validating runs the format checks.
        /// </summary>
        private CustomDateFormatTextBox txtDateFormat;
        /// <summary>
        /// Read-only preview filled from DataManager.GetDateTimeExample; an empty preview is what
        /// every check here treats as an unusable format.
        /// </summary>
        private CustomCharTextBox txtExample;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Label lblDate;
        #region コンストラクタ

        /// <summary>
        /// OutputDateForm_FX5CPUクラスのコンストラクタです。
        /// </summary>
        public OutputDateForm_FX5CPU()
        {
            // Designer setup runs first, so the item name and length limit set below replace the
            // values InitializeComponent gave the box.
            InitializeComponent();
            this.txtDateFormat.ItemName = Resources.LoggingCsvControlTxtDateFormatItemName;
            this.txtDateFormat.MaxLength = 32;
        }
        #endregion
        #region イベントメソッド

        /// <summary>画面を表示します。
        /// </summary>
        /// <param name="sender">イベント引数。</param>
        /// <param name="e">イベント引数。</param>
        private void OutputDateForm_FX5CPU_Load(object sender, EventArgs e)
        {
            // StartChange opens the edit session that FormClosing ends with Commit on OK or
            // Rollback on Cancel.
            DataManager _dataManager = DataManager.GetInstance();

            // 変更開始
            _dataManager.StartChange();

            // SettingIndex must be set to a valid index into LoggingSettingDataArray before the
            // form is shown, since this lookup uses it directly.
            LoggingCsvData _loggingCsvData = _dataManager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingCsvData;

            // DateFormatの設定
            txtDateFormat.StringValue = _loggingCsvData.StrDateFormat;

            // A null sender stands for all controls, which here fills the example box from the
            // loaded format.
            RedrawControls(null);

            // Filling the box above may raise TextChanged, whose handler sets the flag; clearing
            // it last means only user edits count as changes.
            isChanged = false;

        }

        /// <summary>日時の設定の値を設定するメソッドです。
        /// </summary>
        /// <param name="sender">イベント引数。</param>
        /// <param name="e">イベント引数。</param>
        private void OutputDateForm_FX5CPU_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On OK the input is checked, stored and committed; any failure sets e.Cancel so the
            // dialog stays open with the edit session still active.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                #region エラーチェック

                // CheckRequired shows its own messages and focuses or rolls back the box, so only
                // the close is cancelled here.
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                // When the format box still holds focus, for example when Enter activates the
                // accept button, its Validating handler may not have run for the current text, so
                // the format and preview checks are repeated here.
                if (this.ActiveControl == this.txtDateFormat)
                {
                    // Validatingで制御できている場合、
                    // 必須チェックはここでは行わない
                    if (!CustomDateFormatTextBox.DateFormatCheck(this.txtDateFormat.Text))
                    {
                        new CtrlError(IconManager.IconId.Error, 0, 0, Resources.CsvOutputDateFormatErrorMessage).ShowMessageBox();     // 文字列を正しく入力してください。
                        this.txtDateFormat.RollbackText();
                        e.Cancel = true;
                        return;
                    }
                    // An empty preview means GetDateTimeExample produced nothing for this format,
                    // which is rejected the same way as a failed format check.
                    if (string.IsNullOrEmpty(this.txtExample.Text))
                    {
                        new CtrlError(IconManager.IconId.Error, 0, 0, Resources.CsvOutputDateFormatErrorMessage).ShowMessageBox();     // 文字列を正しく入力してください。
                        this.txtDateFormat.RollbackText();
                        e.Cancel = true;
                        return;
                    }
                }
                #endregion

                // The value goes into the shared setting data before the consistency check and
                // commit; if either fails, the close is cancelled and the value stays pending in
                // the open session.
                DataManager _dataManager = DataManager.GetInstance();
                // DateFormatの設定
                _dataManager.SettingData.LoggingSettingDataArray[SettingIndex].LoggingCsvData.StrDateFormat = txtDateFormat.StringValue;
                #region 整合性チェック

                // CheckConsistency only looks at the preview text, so it fails when the format
                // yields no example.
                if (!this.CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }
                #endregion

                // A failing Commit reports its AppException and keeps the dialog open, so the user
                // can correct the value or cancel.
                try
                {
                    // 変更終了しコミットします。
                    _dataManager.Commit();
                }
                catch (AppException exception)
                {
                    exception.ShowMessageBox();
                    e.Cancel = true;
                }

            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Without edits Cancel closes at once; with edits the user must confirm discarding
                // them.
                if (this.isChanged == true)
                {
                    if (new CtrlError(IconManager.IconId.Question, 0, 0
                        , Resources.DialogCancelConfirmMessage).ShowMessageBox(
                        MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        // m_InpuCtrl is set only when Validating skipped its checks because Cancel
                        // was clicked, so focus goes back to that box.
                        if (m_InpuCtrl != null)
                        {
                            //カーソルをフォーカスを戻すとき入力中だったデータを退避しておく
                            string inputString = "";

                            // The typed text is saved, the box is rolled back, focus is returned,
                            // and then the saved text is put back and fully selected, so the user
                            // continues from what they typed.
                            if (m_InpuCtrl is CustomTextBox)
                            {
                                inputString = ((CustomTextBox)m_InpuCtrl).Text;
                                ((CustomTextBox)m_InpuCtrl).RollbackText();
                            }

                            m_InpuCtrl.Focus();

                            if (m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)m_InpuCtrl).Text = inputString;
                                ((CustomTextBox)m_InpuCtrl).Select(0, inputString.Length);
                            }

                            // Cleared so a later Cancel does not reuse a stale control.
                            m_InpuCtrl = null;
                        }

                        // Any answer but Yes keeps the dialog open and the edit session unchanged.
                        e.Cancel = true;
                        return;
                    }
                }
                // Confirmed or unedited cancel: forget the pending control and discard everything
                // changed since StartChange.
                m_InpuCtrl = null;
                DataManager.GetInstance().Rollback();
            }

        }
        #endregion

        #region プライベートメソッド

        /// <summary>必須チェックを行います。
        /// </summary>
        /// <returns>true=正常/false=異常</returns>
        private bool CheckRequired()
        {
            // Runs the box's own validation with empty message texts; on failure focus returns to
            // the box before the format and preview checks are tried.
            if (!this.txtDateFormat.TextBoxValidating("",
                                                      IconManager.IconId.Error,
                                                      "",
                                                      IconManager.IconId.Error,
                                                      "",
                                                      IconManager.IconId.Error))
            {
                this.txtDateFormat.Focus();
                return false;
            }
            else
            {
                // After that, the text must pass DateFormatCheck and produce a non-empty preview;
                // each failure shows the same error and rolls the box back.
                if (!CustomDateFormatTextBox.DateFormatCheck(this.txtDateFormat.Text))
                {
                    new CtrlError(IconManager.IconId.Error, 0, 0, Resources.CsvOutputDateFormatErrorMessage).ShowMessageBox();    // 文字列を正しく入力してください。
                    this.txtDateFormat.RollbackText();
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtExample.Text))
                {
                    new CtrlError(IconManager.IconId.Error, 0, 0, Resources.CsvOutputDateFormatErrorMessage).ShowMessageBox();     // 文字列を正しく入力してください。
                    this.txtDateFormat.RollbackText();
                    return false;
                }
            }
            return true;
        }

        /// <summary>整合性チェックを行ないます。
        /// </summary>
        /// <returns>true=正常/false=異常</returns>
        private bool CheckConsistency()
        {
            // Repeats the preview check of CheckRequired; it runs after the new format is stored,
            // just before Commit.
            if (string.IsNullOrEmpty(this.txtExample.Text))
            {
                new CtrlError(IconManager.IconId.Error, 0, 0, Resources.CsvOutputDateFormatErrorMessage).ShowMessageBox();     // 文字列を正しく入力してください。
                return false;
            }
            return true;
        }

        /// <summary>マップが変更された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataChanged(object sender, System.EventArgs e)
        {
            // TextChanged of the format box arrives here, so every text change refreshes the
            // preview before the dialog is marked as changed.
            RedrawControls(sender);

            //	データを変更したフラグを設定する
            isChanged = true;
        }
        /// <summary>
        /// Dispatches redraws by sender: null recurses once with the format box, the format box
        /// refreshes the preview, and any other sender does nothing. Example: Load passes null,
        /// which leads to RedrawControls(txtDateFormat) and then RedrawLabels.
        /// </summary>
        void RedrawControls(object sender)
        {
            if (sender == null)
            {
                RedrawControls(this.txtDateFormat);
            }

            if (sender == this.txtDateFormat)
            {
                RedrawLabels();
            }
        }
        void RedrawLabels()
        {
            // The preview is computed from the raw Text, not StringValue; an empty result later
            // blocks OK.
            this.txtExample.Text = DataManager.GetDateTimeExample(this.txtDateFormat.Text);
        }
        #endregion

        #region JX_D65_512_日時の設置の検証のイベントメソッド
        /// <summary>
        /// "日時の書式"を検証する
        /// </summary>
        /// <param name="sender">イベント引数。</param>
        /// <param name="e">イベント引数。</param>
        private void txtDateFormat_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == this.txtDateFormat)
            {
                // キャンセルボタンフォーカスを取っていく(TABキーじゃない)ときには
                // フォーカスを戻すけどデータチェックを行わない
                if (this.ActiveControl == this.btnCancel
                        && (GetKeyState((int)Keys.Tab) & 0x8000) == 0)
                {
                    // Focus is moving to Cancel by mouse (Tab not held), so the checks are skipped
                    // and the box is remembered; FormClosing uses it to restore focus if the user
                    // declines to discard changes.
                    m_InpuCtrl = this.txtDateFormat;
                }
                else
                {


                    // Otherwise the same three checks as CheckRequired run, but a failure sets
                    // e.Cancel so focus stays in the box instead of moving on.
                    if (!this.txtDateFormat.TextBoxValidating("",
                                                              IconManager.IconId.Error,
                                                              "",
                                                              IconManager.IconId.Error,
                                                              "",
                                                              IconManager.IconId.Error))
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        if (!CustomDateFormatTextBox.DateFormatCheck(this.txtDateFormat.Text))
                        {
                            new CtrlError(IconManager.IconId.Error, 0, 0, Resources.CsvOutputDateFormatErrorMessage).ShowMessageBox();     // 文字列を正しく入力してください。
                            this.txtDateFormat.RollbackText();
                            e.Cancel = true;
                            return;
                        }
                        if (string.IsNullOrEmpty(this.txtExample.Text))
                        {
                            new CtrlError(IconManager.IconId.Error, 0, 0, Resources.CsvOutputDateFormatErrorMessage).ShowMessageBox();     // 文字列を正しく入力してください。
                            this.txtDateFormat.RollbackText();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputDateForm_FX5CPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtDateFormat = new CustomDateFormatTextBox();
            this.txtExample = new CustomCharTextBox();
            this.lblExample = new System.Windows.Forms.Label();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageKey = Resources.OpenProjectNoSupportOSErrMsg;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageKey = Resources.OpenProjectNoSupportOSErrMsg;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtDateFormat
            // 
            resources.ApplyResources(this.txtDateFormat, "txtDateFormat");
            this.txtDateFormat.BaseWndPrcFlg = false;
            this.txtDateFormat.InputKanaFlg = false;
            this.txtDateFormat.IsRequired = true;
            this.txtDateFormat.ItemName = Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.StringValue = Resources.OpenProjectNoSupportOSErrMsg;
            this.txtDateFormat.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDateFormat.Validating += new System.ComponentModel.CancelEventHandler(this.txtDateFormat_Validating);
            // 
            // txtExample
            // 
            resources.ApplyResources(this.txtExample, "txtExample");
            this.txtExample.BaseWndPrcFlg = false;
            this.txtExample.InputKanaFlg = false;
            this.txtExample.IsRequired = false;
            this.txtExample.ItemName = Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtExample.Name = "txtExample";
            this.txtExample.ReadOnly = true;
            this.txtExample.StringValue = Resources.OpenProjectNoSupportOSErrMsg;
            this.txtExample.TabStop = false;
            // 
            // lblExample
            // 
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.ImageKey = Resources.OpenProjectNoSupportOSErrMsg;
            this.lblExample.Name = "lblExample";
            // 
            // lblDateFormat
            // 
            resources.ApplyResources(this.lblDateFormat, "lblDateFormat");
            this.lblDateFormat.ImageKey = Resources.OpenProjectNoSupportOSErrMsg;
            this.lblDateFormat.Name = "lblDateFormat";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.ImageKey = Resources.OpenProjectNoSupportOSErrMsg;
            this.lblDate.Name = "lblDate";
            // 
            // OutputDateForm_FX5CPU
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtDateFormat);
            this.Controls.Add(this.txtExample);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.lblDateFormat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputDateForm_FX5CPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputDateForm_FX5CPU_FormClosing);
            this.Load += new System.EventHandler(this.OutputDateForm_FX5CPU_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
