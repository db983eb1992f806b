/*
 * Edits the trigger-occurrence string of one logging setting's CSV data in a modal dialog. Load
 * opens a change on the DataManager singleton and copies the stored string into the text box.
 * Closing with OK checks the text, writes it back and commits. Closing with Cancel asks for
 * confirmation if anything was edited, then rolls back. The caller must set SettingIndex before
 * showing the form, because Load and FormClosing both use it to pick the LoggingSettingDataArray
 * entry. The Validating handler repeats the empty and forbidden-character checks each time focus
 * leaves the text box, unless focus reaches Cancel without Tab held.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// RCPU CSV出力契機設定フォーム クラス．
    /// <para>onINmのトリガーコンディションの「カスタム条件成立時」と
    /// 「ライトスルー条件成立時」の文字列を設定する画面です．</para>
    /// </summary>
    public partial class OutputTriggerForm_RCPU : DialogForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>		
        public OutputTriggerForm_RCPU()
        {
            InitializeComponent();

            this.txtTriggerOccurrence.ItemName =
                Resources.LoggingCsvControlTxtTriggerOccurrenceItemName;
            // Caps input at 256 characters.
            this.txtTriggerOccurrence.MaxLength = 256;
        }

        /// <summary>
        /// Load イベントです．
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OutputTypeNumberForm_Load(object sender, EventArgs e)
        {
            DataManager man = DataManager.GetInstance();
            // Starts the change that FormClosing later ends, with Commit on OK or Rollback on
            // Cancel.
            man.StartChange();

            LoggingCsvData data =
                man.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData;

            this.txtTriggerOccurrence.StringValue = data.StrTriggerOccurrence;

            RedrawControls(null);

            // Cleared after the stored value is loaded, so that only later edits reported through
            // DataChanged mark the form as changed.
            this.isChanged = false;
        }

        /// <summary>
        /// フォームが閉じるときのイベントです．
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OutputNumberForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnOk and btnCancel set DialogResult to OK and Cancel, which chooses the branch
            // here.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                //必須チェック
                if (!CheckRequired())
                {
                    // Cancelling the close keeps the dialog open so the user can correct the text.
                    e.Cancel = true;
                    return;
                }

                // データ部品反映および整合性チェック
                DataManager man = DataManager.GetInstance();
                LoggingCsvData data =
                    man.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData;

                // The text is written into the data being edited before CheckConsistency and
                // Commit run.
                data.StrTriggerOccurrence = this.txtTriggerOccurrence.StringValue;

                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }

                // 反映
                try
                {
                    man.Commit();
                }
                catch (AppException ex)
                {
                    // A failed Commit shows its message and keeps the dialog open.
                    ex.ShowMessageBox(0, 0);
                    e.Cancel = true;
                    return;
                }
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Only an edited form asks for confirmation. An unchanged form goes straight to
                // the rollback below.
                if (this.isChanged)
                {
                    CtrlError error = new CtrlError(GuiIconIdType.Asterisk, 0, 0,
                        Resources.DialogCancelConfirmMessage);
                    DialogResult dlgResult = error.ShowMessageBox(MessageBoxButtons.YesNo);

                    if (dlgResult == DialogResult.Yes)
                    {
                        //処理続行
                    }
                    else
                    {
                        //クリック状態に戻す
                        if (this.m_InpuCtrl != null)
                        {
                            // The current text is saved, RollbackText runs, and focus returns to
                            // the box. The saved text is then put back and fully selected, so the
                            // user sees their own edit again.
                            string text = "";
                            if (this.m_InpuCtrl is CustomTextBox)
                            {
                                text = ((CustomTextBox)m_InpuCtrl).Text;
                                ((CustomTextBox)m_InpuCtrl).RollbackText();
                            }

                            m_InpuCtrl.Focus(); 
                            
                            if (this.m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)m_InpuCtrl).Text = text;
                                ((CustomTextBox)m_InpuCtrl).Select(0, text.Length);
                            }

                            // Cleared so that a later close does not repeat this restore.
                            this.m_InpuCtrl = null;

                        }
                        // Answering No keeps the dialog open and skips the rollback, so the change
                        // opened in Load stays open.
                        e.Cancel = true;
                        return;
                    }
                }
                //m_InpuCtrl は、ESC押下時にnullになります。
                this.m_InpuCtrl = null; 

                //取消時Rollback(編集数を戻す)
                DataManager man = DataManager.GetInstance();
                // Ends the change begun in Load without committing it.
                man.Rollback();
            }
        }


        /// <summary>
        /// 必須チェック処理です．
        /// </summary>
        /// <returns>保存可ならtrue</returns>
        private bool CheckRequired()
        {
            // テキストボックス空文字チェック
            if (!this.txtTriggerOccurrence.TextBoxValidating(string.Empty,
                GuiIconIdType.Critical, Resources.CsvTriggerFormErrMsg_RCPU, 
                 GuiIconIdType.Critical, string.Empty, GuiIconIdType.Critical))
            {
                // Returns focus to the box so the user can fix the text after the error.
                this.txtTriggerOccurrence.Focus();
                return false;
            }

            // 入力不可文字が含まれているかチェック
            foreach (char ch in new char[] { '"', ',', ';' })
            {
                // Quotes, commas and semicolons are rejected. For example, "a,b" stops at ',' and
                // shows the error message.
                if (this.txtTriggerOccurrence.Text.IndexOf(ch) != -1)
                {
                    System.Windows.Forms.MessageBox.Show(
                        Resources.CsvTriggerFormErrMsg_RCPU,
                        Resources.MessageBoxCaption,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                    this.txtTriggerOccurrence.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック処理です．
        /// <para>onINmのトリガーコンディションの「カスタム条件成立時」と
        /// 「ライトスルー条件成立時」の文字列を設定する画面であるため、
        /// 部品チェックで禁則文字チェックを行っているだけとのことで、
        /// 整合性チェックでは何も行わず、常にtrueを返します。</para>
        /// </summary>
        /// <returns>常にtrue</returns>
        private bool CheckConsistency()
        {
            return true;
        }

        #region 【サポート関数群】

        /// <summary>
        /// データ変更イベントです．
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DataChanged(object sender, EventArgs e)
        {
            RedrawControls(sender);
            // Any text change counts as an edit, even if the user later types the original value
            // back.
            this.isChanged = true;
        }

        /// <summary>
        /// 画面の各コンポーネントを再描画するメソッドです．
        /// </summary>
        /// <param name="sender">イベントを引き起こしたコンポーネント</param>
        private void RedrawControls(object sender)
        {
        }

        #endregion

        #region 【プロパティ】

        /// <summary>
        /// フォームタイプを設定します．
        /// </summary>
        public SettingType SettingType
        {
            set { this._settingType = value; }
        }

        /// <summary>
        /// Setting配列のインデックスを指定するインデックス
        /// </summary>
        public int SettingIndex
        {
            // Both Load and FormClosing read this to select the same LoggingSettingDataArray
            // entry.
            set { this._settingIndex = value; }
        }

        #endregion

        #region 編集済みフラグ

        /// <summary>
        /// 編集済みフラグ
        /// </summary>
        private bool isChanged;
        #endregion

        #region メンバー変数

        /// <summary>
        /// 設定データの種類
        /// </summary>
        private SettingType _settingType;

        /// <summary>
        /// 設定配列インデックス
        /// (初期値を -1 にしておくことで、コンストラクタで初期化し忘れた場合、
        /// LoggingSettingDataArray[_settingIndex] でエラーとなって判りやすいようにしている。)
        /// </summary>
        private int _settingIndex = -1;

        /// <summary>
        /// フォーカスを失った時にrollback用で利用するコントロール
        /// </summary>
        private System.Windows.Forms.Control m_InpuCtrl;
        #endregion

        #region Windows API wrapper

        /// <summary>
        /// Virtual-key code of Tab, passed to GetKeyState.
        /// </summary>
        private const int VK_TAB = 0x9;

        /// <summary>
        /// The high bit (0x8000) of the returned short is set while the key is held down.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);
        #endregion

        private void txtTriggerOccurrence_Validating(object sender, CancelEventArgs e)
        {
            //Cancelボタン押下時かつ、TabキーでCancelボタンにフォーカスを移動かを判定する。
            if (this.ActiveControl == this.btnCancel)
            {
                // If Cancel became active while Tab was not held, for example by a mouse click,
                // validation is skipped so the dialog can close. The text box is remembered for
                // the restore in FormClosing. Moving to Cancel with Tab still runs the checks
                // below.
                short ret = OutputTriggerForm_RCPU.GetKeyState(VK_TAB);
                if ((ret & 0x8000) == 0) 
                {
                    m_InpuCtrl = txtTriggerOccurrence; //Rollbackするためにコントロールを保持しておく
                    return;
                }

            }

            // テキストボックス空文字チェック
            if (!this.txtTriggerOccurrence.TextBoxValidating(string.Empty,
                GuiIconIdType.Critical, Resources.CsvTriggerFormErrMsg_RCPU,
                GuiIconIdType.Critical, string.Empty, GuiIconIdType.Critical))
            {
                // Cancelling Validating keeps focus in the text box.
                e.Cancel = true;
                return;
            }

            // 入力不可文字が含まれているかチェック
            foreach (char ch in new char[] { '"', ',', ';' })
            {
                if (this.txtTriggerOccurrence.Text.IndexOf(ch) != -1)
                {
                    System.Windows.Forms.MessageBox.Show(
                       Resources.CsvTriggerFormErrMsg_RCPU, 
                        Resources.MessageBoxCaption,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);

                    // Unlike CheckRequired, this path rolls back the text box before keeping focus
                    // there.
                    this.txtTriggerOccurrence.RollbackText();
                    e.Cancel = true;
                    return;
                }
            }

            return;

        }
    }
}
