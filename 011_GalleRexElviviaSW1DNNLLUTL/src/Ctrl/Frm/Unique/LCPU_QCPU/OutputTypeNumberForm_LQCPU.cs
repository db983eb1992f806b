/*
 * Dialog that edits how numeric values are written to CSV: decimal, index or hex, plus a digit
 * value from 0 to 14 that can be edited only in index mode. The caller sets DataType and
 * OutputTypeData before showing it, and after an OK close reads OutputTypeData back. Load copies
 * the data into the controls, and RedrawControls then disables hex unless the data type is
 * WORD_UNSIGNED or DWORD_UNSIGNED. Every radio or text change goes through DataChanged, which sets
 * isChanged. FormClosing checks the input and builds a new OutputTypeData on OK; on Cancel with
 * pending changes it asks for confirmation and can keep the dialog open, restoring the text box
 * whose validation was skipped.
 */
using System;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    /// <summary>
    /// 数値出力形式設定画面
    /// LCPU,QCPU共有
    /// </summary>
    public class OutputTypeNumberForm_LQCPU : DialogForm
    {
        #region フィールド定数
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 774;

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDigitUnit;
        private CustomIntegerTextBox txtDigit;
        private System.Windows.Forms.Label lblDigit;
        private CustomRadioButton rdoNumberCsvOutputTypeIndex;
        private CustomRadioButton rdoNumberCsvOutputTypeDecimal;
        private CustomRadioButton rdoNumberCsvOutputTypeHex;

        #region フィールド

        /// <summary>
        /// ダイアログ変更フラグ
        /// </summary>
        private bool isChanged = false;

        private int _settingIndex = -1;

        /// <summary>
        /// 設定タイプ
        /// </summary>
        private SettingType _settingType;

        /// <summary>
        /// データタイプ
        /// </summary>
        private DataType _dataType;

        /// <summary>
        /// スケール変換フラグ
        /// </summary>
        private bool _isScaleTransform;

        /// <summary>
        /// 捜査対象
        /// </summary>
        private OutputTypeData _outputTypeData = null;

        #endregion

        /// <summary>
        /// 非表示項目ロギング用の入力コントロール
        /// </summary>
        private Control m_InpuCtrl = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk and btnCancel carry DialogResult values, so clicking either one closes the form
        /// and runs OutputNumberForm_FormClosing. All three radios and txtDigit.TextChanged feed
        /// DataChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTypeNumberForm_LQCPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rdoNumberCsvOutputTypeHex = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblDigitUnit = new System.Windows.Forms.Label();
            this.txtDigit = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblDigit = new System.Windows.Forms.Label();
            this.rdoNumberCsvOutputTypeIndex = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoNumberCsvOutputTypeDecimal = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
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
            // rdoNumberCsvOutputTypeHex
            // 
            this.rdoNumberCsvOutputTypeHex.AccessibleDescription = null;
            this.rdoNumberCsvOutputTypeHex.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberCsvOutputTypeHex, "rdoNumberCsvOutputTypeHex");
            this.rdoNumberCsvOutputTypeHex.BackgroundImage = null;
            this.rdoNumberCsvOutputTypeHex.BoolValue = false;
            this.rdoNumberCsvOutputTypeHex.Name = "rdoNumberCsvOutputTypeHex";
            this.rdoNumberCsvOutputTypeHex.TabStop = true;
            this.rdoNumberCsvOutputTypeHex.UseVisualStyleBackColor = true;
            this.rdoNumberCsvOutputTypeHex.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDigitUnit
            // 
            this.lblDigitUnit.AccessibleDescription = null;
            this.lblDigitUnit.AccessibleName = null;
            resources.ApplyResources(this.lblDigitUnit, "lblDigitUnit");
            this.lblDigitUnit.Font = null;
            this.lblDigitUnit.Name = "lblDigitUnit";
            // 
            // txtDigit
            // 
            this.txtDigit.AccessibleDescription = null;
            this.txtDigit.AccessibleName = null;
            resources.ApplyResources(this.txtDigit, "txtDigit");
            this.txtDigit.BackgroundImage = null;
            this.txtDigit.BaseWndPrcFlg = false;
            this.txtDigit.InputKanaFlg = false;
            this.txtDigit.IntValue = 0;
            this.txtDigit.IsRequired = true;
            this.txtDigit.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            this.txtDigit.Max = 14;
            this.txtDigit.Min = 0;
            this.txtDigit.Name = "txtDigit";
            this.txtDigit.StringValue = "";
            this.txtDigit.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            this.txtDigit.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDigit.Validating += new System.ComponentModel.CancelEventHandler(this.txtDigit_Validating);
            // 
            // lblDigit
            // 
            this.lblDigit.AccessibleDescription = null;
            this.lblDigit.AccessibleName = null;
            resources.ApplyResources(this.lblDigit, "lblDigit");
            this.lblDigit.Name = "lblDigit";
            // 
            // rdoNumberCsvOutputTypeIndex
            // 
            this.rdoNumberCsvOutputTypeIndex.AccessibleDescription = null;
            this.rdoNumberCsvOutputTypeIndex.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberCsvOutputTypeIndex, "rdoNumberCsvOutputTypeIndex");
            this.rdoNumberCsvOutputTypeIndex.BackgroundImage = null;
            this.rdoNumberCsvOutputTypeIndex.BoolValue = false;
            this.rdoNumberCsvOutputTypeIndex.Name = "rdoNumberCsvOutputTypeIndex";
            this.rdoNumberCsvOutputTypeIndex.TabStop = true;
            this.rdoNumberCsvOutputTypeIndex.UseVisualStyleBackColor = true;
            this.rdoNumberCsvOutputTypeIndex.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoNumberCsvOutputTypeDecimal
            // 
            this.rdoNumberCsvOutputTypeDecimal.AccessibleDescription = null;
            this.rdoNumberCsvOutputTypeDecimal.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberCsvOutputTypeDecimal, "rdoNumberCsvOutputTypeDecimal");
            this.rdoNumberCsvOutputTypeDecimal.BackgroundImage = null;
            this.rdoNumberCsvOutputTypeDecimal.BoolValue = false;
            this.rdoNumberCsvOutputTypeDecimal.Name = "rdoNumberCsvOutputTypeDecimal";
            this.rdoNumberCsvOutputTypeDecimal.TabStop = true;
            this.rdoNumberCsvOutputTypeDecimal.UseVisualStyleBackColor = true;
            this.rdoNumberCsvOutputTypeDecimal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // OutputTypeNumberForm_LQCPU
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.rdoNumberCsvOutputTypeDecimal);
            this.Controls.Add(this.rdoNumberCsvOutputTypeIndex);
            this.Controls.Add(this.lblDigit);
            this.Controls.Add(this.txtDigit);
            this.Controls.Add(this.lblDigitUnit);
            this.Controls.Add(this.rdoNumberCsvOutputTypeHex);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputTypeNumberForm_LQCPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputNumberForm_FormClosing);
            this.Load += new System.EventHandler(this.OutputTypeNumberForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutputTypeNumberForm_LQCPU()
        {
            InitializeComponent();

            // Replaces the ItemName that InitializeComponent assigned with this dialog's own
            // resource string.
            txtDigit.ItemName = Resources.OutputTypeNumberFormTxtDigitItemName;
            _isScaleTransform = false;
            this.isCheckActiveTextBox = false;
        }

        #endregion

        #region プロパティ
        public SettingType SettingType
        {
            set { _settingType = value; }
        }

        public int SettingIndex
        {
            set { _settingIndex = value; }
        }
        /// <summary>データタイプ</summary>
        public DataType DataType
        {
            set { _dataType = value; }
        }

        /// <summary>スケール変換フラグ</summary>
        public bool IsScaleTransform
        {
            set { _isScaleTransform = value; }
        }

        /// <summary>数値出力データ形式設定データ</summary>
        public OutputTypeData OutputTypeData
        {
            get { return _outputTypeData; }
            set { _outputTypeData = value; }
        }
        #endregion

        #region イベント

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベントデータ</param>
        private void OutputTypeNumberForm_Load(
            object sender,
            EventArgs e
        )
        {
            // データマネージャの初期化
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager dataManager = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance();

            // When the caller supplied no data, a default OutputTypeData is used, so the Load code
            // and the getter never see null after loading.
            if (_outputTypeData == null)
            {
                _outputTypeData = new OutputTypeData();
            }

            OutputTypeData tmpOutputTypeData = _outputTypeData;

            // Each radio is set true only if the stored type matches it, so a type outside these
            // three leaves all of them unset.
            this.rdoNumberCsvOutputTypeDecimal.BoolValue = (tmpOutputTypeData.NumberCsvOutputType == NumberCsvOutputType.DECIMAL);
            this.rdoNumberCsvOutputTypeIndex.BoolValue = (tmpOutputTypeData.NumberCsvOutputType == NumberCsvOutputType.INDEX);
            this.rdoNumberCsvOutputTypeHex.BoolValue = (tmpOutputTypeData.NumberCsvOutputType == NumberCsvOutputType.HEX);

            this.txtDigit.IntValue = tmpOutputTypeData.IDigit;

            // The digit box is editable only in index mode, which matches what RedrawControls does
            // later when the index radio is toggled.
            if (this.rdoNumberCsvOutputTypeIndex.BoolValue)
            {
                txtDigit.Enabled = true;
            }
            else
            {
                txtDigit.Enabled = false;
            }

            // A null sender selects the load-only branch that can disable hex. Any change events
            // raised while the controls were filled would have set isChanged, which is why it is
            // cleared afterwards.
            RedrawControls(null);

            // 初期化
            this.isChanged = false;
        }

        /// <summary>
        /// DataChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Redraws before marking the change, so the enabled state of the digit box follows the
            // control that just changed.
            RedrawControls(sender);

            isChanged = true;
        }

        /// <summary>
        /// 数値出力データ設定イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputNumberForm_FormClosing(
            Object sender,
            FormClosingEventArgs e
        )
        {
            // OKボタンの場合
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // A failed required check keeps the dialog open with focus already moved to
                // txtDigit.
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                // A new object is built rather than editing the one the caller passed in, so that
                // object is left untouched and _outputTypeData is replaced. If several radios were
                // true the last check wins (hex over index over decimal); if none is, the type
                // keeps its constructor value.
                OutputTypeData outputTypeData = new OutputTypeData();

                if (this.rdoNumberCsvOutputTypeDecimal.BoolValue)
                {
                    outputTypeData.NumberCsvOutputType = NumberCsvOutputType.DECIMAL;
                }

                if (this.rdoNumberCsvOutputTypeIndex.BoolValue)
                {
                    outputTypeData.NumberCsvOutputType = NumberCsvOutputType.INDEX;
                }

                if (this.rdoNumberCsvOutputTypeHex.BoolValue)
                {
                    outputTypeData.NumberCsvOutputType = NumberCsvOutputType.HEX;
                }

                // The digit is stored even when index mode is off.
                outputTypeData.IDigit = this.txtDigit.IntValue;

                _outputTypeData = outputTypeData;

                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }
            }
            // ダイアログのCancelボタンの場合
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // Without changes, Cancel closes immediately with no prompt.
                if (isChanged)
                {
                    // メッセージダイアログ表示
                    CtrlError confirmDialog = new CtrlError(
                        GuiIconIdType.QUESTION_ICON_ID,
                        CLASS_CODE,
                        (ushort)0,
                        Resources.DialogCancelConfirmMessage);

                    // Yes discards the edits and lets the close proceed, while any other answer
                    // keeps the dialog open.
                    System.Windows.Forms.DialogResult result = confirmDialog.ShowMessageBox(System.Windows.Forms.MessageBoxButtons.YesNo);

                    // [NO]が押されたら入力コンポーネントにフォーカスを戻す
                    if (result != System.Windows.Forms.DialogResult.Yes)
                    {
                        // コントロールをロールバック
                        if (null != m_InpuCtrl)
                        {
                            // コントロールが反映したテキストを退避( Rollback でセットされたテキストは反映処理が走らない )
                            string strText = "";
                            // Only CustomTextBox controls are rolled back; any other control
                            // stored in m_InpuCtrl is just focused.
                            if (m_InpuCtrl is CustomTextBox)
                            {
                                strText = ((CustomTextBox)m_InpuCtrl).Text;

                                // ロールバック
                                ((CustomTextBox)m_InpuCtrl).RollbackText();
                            }

                            // Focusでコントロールに反映処理を実施させ、値を戻す
                            m_InpuCtrl.Focus();
                            // Putting the saved text back and selecting all of it (for "12",
                            // Select(0, 2)) leaves the user's entry in place and highlighted for
                            // correction.
                            if (m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)m_InpuCtrl).Text = strText;
                                ((CustomTextBox)m_InpuCtrl).Select(0, strText.Length);
                            }
                        }

                        e.Cancel = true;
                        return;

                    }
                }

                // Cleared only when the cancel close actually proceeds; the rollback path above
                // keeps it.
                m_InpuCtrl = null;
            }

        }

        /// <summary>
        /// チェック処理（必須）
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckRequired()
        {
            bool result = true;

            // The digit box is checked only in index mode while it is enabled; in decimal or hex
            // mode any digit text passes.
            if (this.rdoNumberCsvOutputTypeIndex.BoolValue && txtDigit.Enabled)
            {
                result = this.txtDigit.TextBoxValidating("", GuiIconIdType.NO_ICON_ID, Resources.OutputTypNumErrMsg,
                                                                 GuiIconIdType.NO_ICON_ID, Resources.OutputTypNumErrMsg,
                                                                 GuiIconIdType.NO_ICON_ID);
                if (!result)
                {
                    this.txtDigit.Focus();
                }
            }

            return result;
        }

        /// <summary>
        /// チェック処理（整合性）
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckConsistency()
        {
            return true;
        }

        /// <summary>
        /// コントロールを再描画
        /// </summary>
        /// <param name="sender"></param>
        private void RedrawControls(object sender)
        {

            // Loadの場合
            if (sender == null)
            {
                // Hex出力を使用できないデータタイプの場合は無効化
                if (_dataType != DataType.WORD_UNSIGNED && _dataType != DataType.DWORD_UNSIGNED)
                {
                    // Once disabled at load, hex is never re-enabled by the other branches.
                    this.rdoNumberCsvOutputTypeHex.Enabled = false;
                }
            }

            // Only a change to the index radio toggles the digit box; changes to the other radios
            // just redraw nothing here.
            if (sender == this.rdoNumberCsvOutputTypeIndex)
            {
                if (rdoNumberCsvOutputTypeIndex.Checked)
                {
                    txtDigit.Enabled = true;
                }
                else
                {
                    // When index mode is left and this check returns a non-zero result, the value
                    // is reset to 0 before the box is disabled, so it is not left hidden in that
                    // state.
                    if (this.txtDigit.TextBoxValidating() != 0)
                    {
                        txtDigit.IntValue = 0;
                    }

                    txtDigit.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Called each time focus leaves txtDigit.
        /// </summary>
        private void txtDigit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // キャンセルボタンがアクティブの場合は、処理を抜ける
            if (this.ActiveControl == this.btnCancel)
            {
                // Validation is skipped so Cancel stays clickable, and the box is remembered so
                // FormClosing can roll back and restore it if the user declines to discard.
                m_InpuCtrl = this.txtDigit;
                return;
            }

            // Moving focus to the decimal or hex radio skips the check, because leaving index mode
            // disables the box anyway.
            if (this.ActiveControl != this.rdoNumberCsvOutputTypeDecimal &&
                this.ActiveControl != this.rdoNumberCsvOutputTypeHex &&
                !this.txtDigit.TextBoxValidating(string.Empty,
                    GuiIconIdType.NO_ICON_ID,
                    Resources.OutputTypNumErrMsg,
                    GuiIconIdType.NO_ICON_ID,
                    Resources.OutputTypNumErrMsg,
                    GuiIconIdType.NO_ICON_ID)
                )
            {
                // Cancelling validation keeps focus in txtDigit until the value passes.
                e.Cancel = true;
            }

        }



        #endregion
    }
}
