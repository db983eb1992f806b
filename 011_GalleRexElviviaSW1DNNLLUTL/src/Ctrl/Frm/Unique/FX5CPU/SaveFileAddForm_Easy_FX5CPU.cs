/*
 * Dialog for choosing which parts (name, date, time) are added to a save file name and which date
 * the name uses, with a live preview of the result. The caller sets the properties before showing
 * it. Load copies them into the check boxes and radio buttons and builds the preview. Each toggle
 * goes through DataChanged, which rebuilds the preview and marks the dialog as changed. On close,
 * the control values are written back to the properties only for OK, and Cancel asks for
 * confirmation when something changed.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using System;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
    /// <summary>
    /// データ保存 設定　簡易モード用のファイル名入れ替え文字列の追加画面クラス
    /// </summary>
    public partial class SaveFileAddForm_Easy_FX5CPU : DialogForm
    {
        /// <summary>
        /// 変更があったか
        /// </summary>
        private bool _isChanged = false;

        #region プロパティ

        /// <summary>
        /// ラジオボタン設定種類
        /// </summary>
        public SettingType SettingType
        {
            // The caller sets this value and only RedrawLabels reads it, as an input to the
            // preview.
            set;
            private get;
        }
        /// <summary>
        /// ラジオボタン設定Index
        /// </summary>
        public int SettingIndex
        {
            set;
            private get;
        }
        /// <summary>
        /// 入力ファイル名
        /// </summary>
        public string StrFileName
        {
            set;
            private get;
        }
        /// <summary>
        /// ファイル名を使用するかどうか
        /// </summary>
        public bool BFileAddName
        {
            // Load reads this into its check box, and it is written back only when the dialog
            // closes with OK, so after Cancel the caller still sees the value it set.
            set;
            get;
        }
        /// <summary>
        /// 日付を使用するかどうか
        /// </summary>
        public bool BFileAddDate
        {
            set;
            get;
        }
        /// <summary>
        /// 時刻を使用するかどうか
        /// </summary>
        public bool BFileAddTime
        {
            set;
            get;
        }
        /// <summary>
        /// 日付の使い方
        /// </summary>
        public SaveFileNameDateType SaveFileNameDateType
        {
            set;
            get;
        }
        #endregion
        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveFileAddForm_Easy_FX5CPU()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so it replaces the ItemName set by the designer.
            this.txtSaveFileExample.ItemName = Resources.LoggingSaveControlTxtSaveFileExampleItemName;
            // Gives every property a default, so the dialog still works if the caller assigns
            // nothing before showing it.
            Clear();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            SettingType = SettingType.File;
            SettingIndex = -1;
            StrFileName = string.Empty;
            BFileAddName = false;
            BFileAddDate = false;
            BFileAddTime = false;
            SaveFileNameDateType = SaveFileNameDateType.Condition;
            // Placeholder preview; RedrawControls(null) in Load replaces it with the computed
            // example.
            this.txtSaveFileExample.Text = "00000001.BIN";
        }
        /// <summary>
        /// コントロールの読み込みイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SaveFileAddForm_Easy_FX5CPU_Load(object sender, EventArgs e)
        {
            this.chkFileAddName.BoolValue = BFileAddName;
            this.chkFileAddDate.BoolValue = BFileAddDate;
            this.chkFileAddTime.BoolValue = BFileAddTime;
            // If the value matches neither enum member, both radio buttons stay unchecked.
            this.rdoSaveFileNameDateTypeCondition.BoolValue = (SaveFileNameDateType == SaveFileNameDateType.Condition);
            this.rdoSaveFileNameDateTypeFileCreate.BoolValue = (SaveFileNameDateType == SaveFileNameDateType.FileCreate);
            // A null sender rebuilds the preview and the date-type group's enabled state without
            // any user action.
            RedrawControls(null);

            // Reset last, in case the assignments above raised CheckedChanged and DataChanged set
            // the flag.
            this._isChanged = false;//値の変更を未変更に
        }
        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SaveFileAddForm_Easy_FX5CPU_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form formSaveFileAdd = (Form)sender;
            // Close results other than OK or Cancel neither save values nor ask for confirmation.
            if (formSaveFileAdd.DialogResult == DialogResult.OK)
            {
                //OKボタンが押されたらパラメータを入力オブジェクトにセット
                BFileAddName = chkFileAddName.BoolValue;
                BFileAddDate = chkFileAddDate.BoolValue;
                BFileAddTime = chkFileAddTime.BoolValue;
                // When both radio buttons are unchecked, the previous date type is kept. If both
                // were checked, FileCreate would win because it is tested second.
                if (rdoSaveFileNameDateTypeCondition.BoolValue)
                {
                    SaveFileNameDateType = SaveFileNameDateType.Condition;
                }
                if (rdoSaveFileNameDateTypeFileCreate.BoolValue)
                {
                    SaveFileNameDateType = SaveFileNameDateType.FileCreate;
                }
            }
            else if (formSaveFileAdd.DialogResult == DialogResult.Cancel)
            {
                //キャンセルボタンが押されたら値の変更確認
                if (_isChanged)
                {
                    CtrlError cerr = new CtrlError(GuiIconIdType.Warning, (ushort)0, (ushort)0, Resources.DialogCancelConfirmMessage);
                    // Any answer but Yes sets e.Cancel and keeps the dialog open. Yes lets it
                    // close with the properties unchanged.
                    if (cerr.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            this.ActiveControl = null;
        }
        #endregion

        #region コントロールの状態制御
        #region コントロールイベント
        /// <summary>
        /// コントロール値変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DataChanged(object sender, EventArgs e)
        {
            RedrawControls(sender);
            this._isChanged = true;//値が変更されたか
        }
        #endregion

        /// <summary>
        /// コントロールの状態を変更する
        /// </summary>
        /// <param name="sender">sender</param>
        private void RedrawControls(object sender)
        {
            if (sender == null)
            {
                // Recursing with the name check box as sender reuses the check box branch below.
                // The outer call then matches nothing further.
                RedrawControls(this.chkFileAddName);
            }
            if (sender == this.chkFileAddName || sender == this.chkFileAddDate || sender == this.chkFileAddTime)
            {
                // Must run before RedrawLabels overwrites Text.
                txtSaveFileExample.BackupText();//ラベルの変更の前に退避しておく
                RedrawLabels();
                // The date-type choice only matters when a date or time is added. For example,
                // with only the name checked, the group is disabled.
                grpSaveFileNameDateType.Enabled = (this.chkFileAddDate.Checked || this.chkFileAddTime.Checked);
                // If the new preview is longer than MaxLength, the check box that caused it is
                // unchecked. That raises CheckedChanged again, which rebuilds a shorter preview.
                if (txtSaveFileExample.TextLength > txtSaveFileExample.MaxLength)
                {
                    CtrlError err = new CtrlError(GuiIconIdType.WarningExclamation, (ushort)0, (ushort)0,
                            string.Format(Resources.LoggingSaveLengthErrMsg, txtSaveFileExample.MaxLength));
                    err.ShowMessageBox();
                    ((CheckBox)sender).Checked = false;
                    ((CheckBox)sender).Focus();
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// ラベルの描画
        /// </summary>
        private void RedrawLabels()
        {
            // Built from the check box states rather than the properties, so it shows edits that
            // have not yet been confirmed with OK.
            this.txtSaveFileExample.Text = DataManager.GetSaveFileExample(this.SettingType, this.SettingIndex,
                this.StrFileName, this.chkFileAddName.BoolValue,
                this.chkFileAddDate.BoolValue, this.chkFileAddTime.BoolValue);
        }
    }
}
