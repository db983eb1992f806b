/*
 * Edits the trigger-occurrence text of one logging setting's CSV data, picked by SettingIndex.
 * Load opens a change session on the DataManager singleton, fills the box and clears the changed
 * flag. Text changes only mark the dialog changed. Validating checks the box when focus leaves it,
 * unless focus goes to Cancel by mouse, and rejects text holding a double quote, comma or
 * semicolon. On OK the checks run again and the text is stored and committed; on Cancel, a
 * confirmation can keep the dialog open or the session is rolled back.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Test;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Base.Inerface;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    /// <summary>
    /// トリガー出力の設定画面を表示するクラスです。
    /// </summary>
    public class OutputTriggerForm_FX5CPU : DialogForm
    {
        /// <summary>
        /// Win32 key-state query; bit 0x8000 of the result is set while the key is held, letting
        /// Validating tell a mouse click on Cancel apart from tabbing onto it.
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

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTriggerOccurrence;
        private System.Windows.Forms.Label lblTrigger;
        /// <summary>
        /// Trigger text box, limited to 256 characters by the constructor; its TextChanged only
        /// sets the changed flag, as this form has no preview to refresh.
        /// </summary>
        private CustomTriggerOccurrenceTextBoxRCPU txtTriggerOccurrence;

        /// <summary>OutputTriggerForm_FX5CPUクラスのコンストラクタです。
        /// </summary>
        public OutputTriggerForm_FX5CPU()
        {
            // Designer setup runs first, so the item name and length set after it replace the
            // designer's values.
            InitializeComponent();
            this.txtTriggerOccurrence.ItemName = Resources.LoggingCsvControlTxtTriggerOccurrenceItemName;
            this.txtTriggerOccurrence.MaxLength = 256;
        }

        /// <summary>画面が表示されたときに呼ばれるイベントです。
        /// </summary>
        /// <param name="sender">イベント引数。</param>
        /// <param name="e">イベント引数。</param>
        private void OutputTriggerForm_FX5CPU_Load(object sender, EventArgs e)
        {
            // Opens the edit session that FormClosing ends with Commit on OK or Rollback on
            // Cancel.
            DataManager _dataManager = DataManager.GetInstance();

            // 変更開始
            _dataManager.StartChange();

            // SettingIndex must be set to a valid index into LoggingSettingDataArray before the
            // form is shown.
            LoggingCsvData _loggingCsvData = _dataManager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingCsvData;

            // TriggerOccurrenceの設定
            this.txtTriggerOccurrence.StringValue = _loggingCsvData.StrTriggerOccurrence;

            // Filling the box may raise TextChanged and set the flag; clearing it afterwards keeps
            // the loaded value from counting as an edit.
            this.isChanged = false;
        }


        /// <summary>
        /// FormClosingのイベントです。
        /// </summary>
        /// <param name="sender">イベント引数。</param>
        /// <param name="e">イベント引数。</param>
        private void OutputTriggerForm_FX5CPU_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK path: check, store the text into the shared setting data, commit; any failure
            // sets e.Cancel and leaves the session open.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                #region エラーチェック

                // CheckRequired shows its own message and focuses the box on failure, so only the
                // close is cancelled here.
                if (!this.CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                #endregion

                // StringValue is stored only after the required and forbidden-character checks
                // pass.
                DataManager _dataManager = DataManager.GetInstance();

                // triggerOccurrencetextの設定
                _dataManager.SettingData.LoggingSettingDataArray[this.SettingIndex].LoggingCsvData.StrTriggerOccurrence = txtTriggerOccurrence.StringValue;

                // A failing Commit reports its AppException and keeps the dialog open.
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
                // Unchanged data closes at once; changed data needs a Yes to be discarded.
                if (this.isChanged == true)
                {
                    if (new CtrlError(IconManager.IconId.Question, 0, 0
                , Resources.DialogCancelConfirmMessage).ShowMessageBox(
                MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        // Set only when Validating skipped its checks for a mouse click on Cancel;
                        // focus then returns to the trigger box, whose typed text is saved, rolled
                        // back, put back and fully selected.
                        if (this.m_InpuCtrl != null)
                        {
                            //カーソルをフォーカスを戻すとき入力中だったデータを退避しておく
                            string inputString = "";
                            if (this.m_InpuCtrl is CustomTextBox)
                            {
                                inputString = ((CustomTextBox)this.m_InpuCtrl).Text;
                                ((CustomTextBox)this.m_InpuCtrl).RollbackText();
                            }

                            this.m_InpuCtrl.Focus();

                            if (this.m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)this.m_InpuCtrl).Text = inputString;
                                ((CustomTextBox)this.m_InpuCtrl).Select(0, inputString.Length);
                            }

                            this.m_InpuCtrl = null;
                        }

                        // Any answer but Yes keeps the dialog and its edit session open.
                        e.Cancel = true;
                        return;
                    }
                }
                // Confirmed or unedited cancel: forget the pending control and discard every
                // change made since StartChange in Load.
                this.m_InpuCtrl = null;
                DataManager.GetInstance().Rollback();
            }
        }

        #region プライベートメソッド


        /// <summary>
        /// 必須チェックを行います。
        /// </summary>
        /// <returns>true=正常/false=異常</returns>
        private bool CheckRequired()
        {
            // Passes CsvTriggerFormErrMsg_RCPU as the third argument to the box's own validation,
            // where the date form passes only empty texts.
            if (!this.txtTriggerOccurrence.TextBoxValidating(""
                                                    , IconManager.IconId.Error
                                                    , GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CsvTriggerFormErrMsg_RCPU

                                                    , IconManager.IconId.Error
                                                    , ""
                                                    , IconManager.IconId.Error))
            {
                this.txtTriggerOccurrence.Focus();
                return false;
            }
            //入力文字に禁止文字がある場合はエラーとする
            //CSV出力文字列の場合、仕様目標書での禁止文字は、「"」「,」「;」とします。
            foreach(char prohibitionChar in new char[] { '"', ',', ';' })
            {
                // Each of double quote, comma and semicolon is searched for, and the first found
                // fails the check. Example: the text a,b stops at the comma, shows the message and
                // refocuses the box.
                if(this.txtTriggerOccurrence.Text.IndexOf(prohibitionChar) != -1)
                {
                    // Reported through MessageBox.Show with the application caption and an
                    // Asterisk icon rather than through CtrlError.
                    MessageBox.Show(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CsvTriggerFormErrMsg_RCPU
                                    ,GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption
                                    ,MessageBoxButtons.OK
                                    ,MessageBoxIcon.Asterisk);
                    // Unlike Validating, this path leaves the offending text in place instead of
                    // rolling it back.
                    this.txtTriggerOccurrence.Focus();
                    return false;
                }
            }            

            return true;
        }


        /// <summary>
        /// マップが変更された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataChanged(object sender, System.EventArgs e)
        {
            //	データを変更したフラグを設定する
            this.isChanged = true;
        }
        #endregion

        #region イベントメソッド

        /// <summary>
        /// トリガー条件成立が検証したときの処理
        /// </summary>
        /// <param name="sender">イベント引数。</param>
        /// <param name="e">イベント引数。</param>
        private void txtTriggerOccurrence_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // キャンセルボタンフォーカスを取っていく(TABキーじゃない)ときには
            // フォーカスを戻すけどデータチェックを行わない
            if (this.ActiveControl == this.btnCancel
                    && (GetKeyState((int)Keys.Tab) & 0x8000) == 0)
            {
                // Focus is moving to Cancel without Tab held, so the checks are skipped and the
                // box is kept for FormClosing to refocus if discarding is declined.
                this.m_InpuCtrl = this.txtTriggerOccurrence;
            }
            else
            {
                // Same validation as CheckRequired, but a failure cancels the focus change so the
                // user stays in the box.
                if (!this.txtTriggerOccurrence.TextBoxValidating(""
                                                    , IconManager.IconId.Error
                                                    , GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CsvTriggerFormErrMsg_RCPU
                                                    , IconManager.IconId.Error
                                                    , ""
                                                    , IconManager.IconId.Error))
                {
                    e.Cancel = true;
                    return;
                }
                // 入力文字に禁止文字がある場合はエラーとする
                // CSV出力文字列の場合、仕様目標書での禁止文字は、「"」「,」「;」とします。
                foreach(char prohibitionChar in new char[] { '"', ',', ';' })
                {
                    if(this.txtTriggerOccurrence.Text.IndexOf(prohibitionChar) != -1)
                    {
                        MessageBox.Show(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CsvTriggerFormErrMsg_RCPU
                                        ,GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption
                                        ,MessageBoxButtons.OK
                                        ,MessageBoxIcon.Asterisk);
                        // Here the offending text is rolled back before focus is held in the box.
                        this.txtTriggerOccurrence.RollbackText();
                        e.Cancel = true;
                        return;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTriggerForm_FX5CPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTriggerOccurrence = new System.Windows.Forms.Label();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.txtTriggerOccurrence = new CustomTriggerOccurrenceTextBoxRCPU();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblTriggerOccurrence
            // 
            resources.ApplyResources(this.lblTriggerOccurrence, "lblTriggerOccurrence");
            this.lblTriggerOccurrence.Name = "lblTriggerOccurrence";
            // 
            // lblTrigger
            // 
            resources.ApplyResources(this.lblTrigger, "lblTrigger");
            this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTrigger.Name = "lblTrigger";
            // 
            // txtTriggerOccurrence
            // 
            resources.ApplyResources(this.txtTriggerOccurrence, "txtTriggerOccurrence");
            this.txtTriggerOccurrence.InputKanaFlg = true;
            this.txtTriggerOccurrence.IsRequired = true;
            this.txtTriggerOccurrence.ItemName = "- No.{0:d2}[{1}][{2}]";
            this.txtTriggerOccurrence.Name = "txtTriggerOccurrence";
            this.txtTriggerOccurrence.StringValue = Resources.OpenProjectNoSupportOSErrMsg;
            this.txtTriggerOccurrence.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTriggerOccurrence.Validating += new System.ComponentModel.CancelEventHandler(this.txtTriggerOccurrence_Validating);
            // 
            // OutputTriggerForm_FX5CPU
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtTriggerOccurrence);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.lblTriggerOccurrence);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputTriggerForm_FX5CPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputTriggerForm_FX5CPU_FormClosing);
            this.Load += new System.EventHandler(this.OutputTriggerForm_FX5CPU_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
