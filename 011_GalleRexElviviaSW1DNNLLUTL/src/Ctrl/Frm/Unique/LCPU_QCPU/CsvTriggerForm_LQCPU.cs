/*
 * A modal dialog that edits one text setting, the trigger occurrence value, in the CSV logging
 * settings held by the shared DataManager instance. The caller must set SettingIndex before the
 * form loads, since Load and FormClosing both use it to pick the logging entry. Load opens a
 * change with StartChange and fills the text box. Closing with OK validates, writes the text back
 * and calls Commit, while closing with Cancel calls Rollback, after asking first if the text was
 * edited. The Validating handler and the cancel path share m_InpuCtrl so that clicking Cancel can
 * skip validation and still return focus to the box.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

    /// <summary>
    /// Csvトリガー動作設定画面
    /// </summary>
    public class CsvTriggerForm_LQCPU : DialogForm
    {
        #region フィールド
        #region 定数
        #endregion

        #region プライベート変数
        /// <summary>設定項目インデックス</summary>
        private int _settingIndex = -1;

        /// <summary>入力判定</summary>
        private bool isChanged = false;

        /// <summary>設定タイプ</summary>
        Data.Common.SettingType _settingType;

        /// <summary>変更入力コントロール</summary>
        private Control m_InpuCtrl = null;

        /// <summary>Get access to GetKeyState API</summary>
        /// <param name="nVirtKey">key</param>
        /// <returns>Pressed state</returns>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);
        #endregion
        #endregion

        #region メソッド
        #region 公開メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CsvTriggerForm_LQCPU()
        {
            // The designer sets ItemName to another resource, so the assignment below must follow
            // InitializeComponent to replace it.
            InitializeComponent();

            this.txtTriggerOccurrence.ItemName =
                GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingCsvControlTxtTriggerOccurrenceItemName;
            // Limits the trigger occurrence text to 32 characters.
            this.txtTriggerOccurrence.MaxLength = 32;

        }

        /// <summary>
        /// Csvトリガー動作設定画面_ロード
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void OutputTypeNumberForm_Load(object sender, EventArgs e)
        {
            // StartChange opens the change that FormClosing later ends with either Commit or
            // Rollback.
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager dataManager =
                GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance();
            dataManager.StartChange();

            // With the default index of -1 this lookup has no valid entry, so SettingIndex must be
            // set before the form is shown.
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingCsvData logSettingData =
                dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData;

            this.txtTriggerOccurrence.StringValue = logSettingData.StrTriggerOccurrence;

            //入力制限
            RedrawControls(null);

            // Resets the flag after the initial fill, so any change events raised while loading do
            // not count as user edits for the cancel prompt.
            isChanged = false;
        }

        /// <summary>
        /// OutputNumberForm_ FormClosing
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void OutputNumberForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnOk and btnCancel carry DialogResult OK and Cancel, which select between these two
            // branches.
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // Runs before the value is written, so text that fails the checks never reaches
                // the shared data.
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager dataManager =
                GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance();

                GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingCsvData logSettingData =
                    dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData;

                // The value is written into the data before Commit, so if Commit throws, the text
                // stays in the open change and the form stays open.
                logSettingData.StrTriggerOccurrence = this.txtTriggerOccurrence.StringValue;

                //入力チェック
                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    // An AppException from Commit is shown to the user and cancels the close.
                    dataManager.Commit();
                }
                catch (AppException aexc)
                {
                    aexc.ShowMessageBox(0, 0);
                    e.Cancel = true;
                    return;
                }
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // The prompt appears only when TextChanged has fired since Load. With no edits the
                // dialog rolls back and closes without asking.
                if (isChanged)
                {
                    Ctrl.Common.CtrlError error = new Ctrl.Common.CtrlError(
                                                    GuiIconIdType.Question,
                                                    0,
                                                    0,
                                                    GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.DialogCancelConfirmMessage);

                    DialogResult result = error.ShowMessageBox(
                                                MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        // Clears the control recorded by the Validating handler, because the
                        // dialog is closing.
                        this.m_InpuCtrl = null;

                        GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager dataManager =
                            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance();

                        dataManager.Rollback();
                    }
                    else
                    {
                        // m_InpuCtrl is set only when validation was skipped because focus was
                        // moving to Cancel without Tab, so the box can be returned to here.
                        if (this.m_InpuCtrl != null)
                        {
                            // The current text is saved before RollbackText and written back after
                            // Focus, so the user's typing survives and ends fully selected.
                            string strValue = "";

                            if (this.m_InpuCtrl is Ctrl.Component.CustomTextBox)
                            {
                                strValue = ((Ctrl.Component.CustomTextBox)this.m_InpuCtrl).Text;
                                ((Ctrl.Component.CustomTextBox)this.m_InpuCtrl).RollbackText();
                            }

                            this.m_InpuCtrl.Focus();

                            if (this.m_InpuCtrl is Ctrl.Component.CustomTextBox)
                            {
                                ((Ctrl.Component.CustomTextBox)this.m_InpuCtrl).Text = strValue;
                                ((Ctrl.Component.CustomTextBox)this.m_InpuCtrl).Select(0, strValue.Length);
                            }

                            this.m_InpuCtrl = null;
                        }

                        // Answering No keeps the dialog open with the change still pending.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    this.m_InpuCtrl = null;

                    GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager dataManager =
                        GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance();

                    dataManager.Rollback();
                }
            }
        }

        /// <summary>
        /// 必須項目チェック
        /// </summary>
        private bool CheckRequired()
        {
            // Uses the same validation call as the Validating handler, so OK rechecks the text
            // even when focus never left the box.
            if (!this.txtTriggerOccurrence.TextBoxValidating(
                    "",
                    GuiIconIdType.Warning,
                    GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CsvTriggerFormErrMsg,
                    GuiIconIdType.Warning,
                    "",
                    GuiIconIdType.Warning))
            {
                this.txtTriggerOccurrence.Focus();
                return false;
            }

            // A double quote, a comma or a semicolon anywhere in the text rejects it. For example,
            // "a,b" fails on the comma.
            char[] arg = { '"', ',', ';' };

            foreach (char a in arg)
            {
                //Check if the character is include
                if (this.txtTriggerOccurrence.Text.IndexOf(a) != -1)
                {
                    MessageBox.Show(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CsvTriggerFormErrMsg,
                    GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    this.txtTriggerOccurrence.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        private bool CheckConsistency()
        {
            // The consistency check has no rules and always passes.
            return true;
        }

        /// <summary>
        /// データ変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void DataChanged(object sender, EventArgs e)
        {
            //入力制限
            RedrawControls(sender);

            // Hooked to TextChanged, so any edit marks the form as changed for the cancel prompt.
            isChanged = true;

        }

        /// <summary>
        /// コントールの再描画
        /// </summary>
        /// <param name="sender">sender</param>
        private void RedrawControls(object sender)
        {
        }

        /// <summary>
        /// 設定項目タイプ
        /// </summary>
        public Data.Common.SettingType SettingType
        {
            set
            {
                this._settingType = value;
            }
        }

        /// <summary>
        /// 設定項目インデックス
        /// </summary>
        public int SettingIndex
        {
            set
            {
                // The index into LoggingSettingDataArray that Load and FormClosing both use.
                this._settingIndex = value;
            }
        }
        #endregion

        #region 非公開メソッド
        #endregion

        /// <summary>
        /// データロギング名称_Csvトリガー動作設定_発生条件_Validating
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CancelEventArgs</param>
        private void txtTriggerOccurrence_Validating(object sender, CancelEventArgs e)
        {
            short state;

            // When focus is going to Cancel without Tab held, which is typically a mouse click,
            // validation is skipped so the user can cancel with invalid text.
            if (this.ActiveControl == btnCancel)
            {
                state = GetKeyState((int)Keys.Tab);

                // The high-order bit 0x8000 of GetKeyState is set while the key is down, so zero
                // means Tab is not pressed.
                if ((state & 0x8000) == 0)
                {
                    // Records the box so that, if the user declines to discard changes, the cancel
                    // path can restore focus to it.
                    this.m_InpuCtrl = this.txtTriggerOccurrence;
                    return;
                }
            }

            if (!this.txtTriggerOccurrence.TextBoxValidating(
                    "",
                    GuiIconIdType.Warning,
                    GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CsvTriggerFormErrMsg,
                    GuiIconIdType.Warning,
                    "",
                    GuiIconIdType.Warning))
            {
                // Cancelling Validating keeps focus in the text box until its content is valid.
                e.Cancel = true;
                return;
            }

            char[] arg = { '"', ',', ';' };

            foreach (char a in arg)
            {
                //Check if the character is include
                if (this.txtTriggerOccurrence.Text.IndexOf(a) != -1)
                {
                    MessageBox.Show(GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.CsvTriggerFormErrMsg,
                    GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Unlike the OK path, this path also calls RollbackText on the box before
                    // keeping focus there.
                    this.txtTriggerOccurrence.RollbackText();

                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion

        #region Designerで生成したメソッド
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private Ctrl.Component.CustomTextBox txtTriggerOccurrence;
        private System.Windows.Forms.Label lblTriggerOccurrence;
        private System.Windows.Forms.Label lblTrigger;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose call, not
            // from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the controls from the form's resources and wires TextChanged, Validating, Load
        /// and FormClosing to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsvTriggerForm_LQCPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtTriggerOccurrence = new Ctrl.Component.CustomTextBox();
            this.lblTriggerOccurrence = new System.Windows.Forms.Label();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtTriggerOccurrence
            // 
            this.txtTriggerOccurrence.AccessibleDescription = null;
            this.txtTriggerOccurrence.AccessibleName = null;
            resources.ApplyResources(this.txtTriggerOccurrence, "txtTriggerOccurrence");
            this.txtTriggerOccurrence.BackgroundImage = null;
            this.txtTriggerOccurrence.InputKanaFlg = true;
            this.txtTriggerOccurrence.IsRequired = true;
            this.txtTriggerOccurrence.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
            this.txtTriggerOccurrence.Name = "txtTriggerOccurrence";
            this.txtTriggerOccurrence.StringValue = "";
            this.txtTriggerOccurrence.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTriggerOccurrence.Validating += new System.ComponentModel.CancelEventHandler(this.txtTriggerOccurrence_Validating);
            // 
            // lblTriggerOccurrence
            // 
            this.lblTriggerOccurrence.AccessibleDescription = null;
            this.lblTriggerOccurrence.AccessibleName = null;
            resources.ApplyResources(this.lblTriggerOccurrence, "lblTriggerOccurrence");
            this.lblTriggerOccurrence.Name = "lblTriggerOccurrence";
            // 
            // lblTrigger
            // 
            this.lblTrigger.AccessibleDescription = null;
            this.lblTrigger.AccessibleName = null;
            resources.ApplyResources(this.lblTrigger, "lblTrigger");
            this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTrigger.Name = "lblTrigger";
            // 
            // CsvTriggerForm_LQCPU
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.txtTriggerOccurrence);
            this.Controls.Add(this.lblTriggerOccurrence);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CsvTriggerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OutputTypeNumberForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputNumberForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}
