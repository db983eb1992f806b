/*
 * Lets a caller choose whether a name, date and time are appended to a save file name, and which
 * date source is used, while showing a preview of the result. The caller sets the properties
 * before showing the dialog. Load copies them into the controls, and every checkbox or radio
 * change then rebuilds the preview through DataManager.GetSaveFileExample and marks the data as
 * edited. Closing with OK copies the control states back into the properties. Closing with Cancel
 * after edits asks for Yes/No confirmation and keeps the dialog open unless Yes is chosen.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// 保存ファイル名設定画面<Rseries/>
    /// </summary>
    public partial class SaveFileAddForm_Easy_RCPU : DialogForm
    {
        /// <summary>データの変更チェックフラグ</summary>
        private bool _isChanged;

        #region プロパティ
        /// <summary>設定種別</summary>
        public SettingType SettingType { private get; set; }
        /// <summary>設定種別インデックス</summary>
        public int SettingIndex { private get; set; }
        /// <summary>保存ファイル格納フォルダ</summary>
        public string StrFileName { private get; set; }
        /// <summary>ファイル名に付加フラグ</summary>
        public bool BFileAddName  { get; set; }
        /// <summary>日に付加フラグ</summary>
        public bool BFileAddDate  { get; set; }
        /// <summary>時刻に付加フラグ</summary>
        public bool BFileAddTime  { get; set; }
        /// <summary>ファイル名の日付の種類<Rseries/></summary>
        public SaveFileNameDateType SaveFileNameDateType { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveFileAddForm_Easy_RCPU()
        {
            this.InitializeComponent();

            // Replaces the item name assigned in InitializeComponent with the logging-specific
            // resource text.
            this.txtSaveFileExample.ItemName = Properties.Resources.LoggingSaveControlTxtSaveFileExampleItemName;

            // Runs Clear so that a caller who sets no properties still gets the default settings.
            this.Clear();
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 表示項目の初期化
        /// </summary>
        public void Clear()
        {
            // 引数は既定
            this.SettingType  = SettingType.FileNameSetting;
            // The value -1 is the default index; it is passed unchanged to DataManager when the
            // preview is built.
            this.SettingIndex = -1;

            this.StrFileName  = String.Empty;

            this.BFileAddName = false;
            this.BFileAddDate = false;
            this.BFileAddTime = false;
            // Condition is the default date type, so Load checks the Condition radio unless the
            // caller sets another value.
            this.SaveFileNameDateType = SaveFileNameDateType.Condition;

            // This placeholder is visible only until Load, because Load's RedrawControls(null)
            // regenerates the preview text.
            this.txtSaveFileExample.Text = "00000001.BIN";
        }
        #endregion

        #region イベント
        /// <summary>
        /// ロードイベント
        /// </summary>
        private void SaveFileAddForm_Easy_RCPU_Load( object sender , EventArgs e )
        {
            this.chkFileAddName.BoolValue = this.BFileAddName;
            this.chkFileAddDate.BoolValue = this.BFileAddDate;
            this.chkFileAddTime.BoolValue = this.BFileAddTime;

            // Each radio is checked only when its enum value matches, so an enum value other than
            // these two leaves both radios unchecked.
            this.rdoSaveFileNameDateTypeCondition.BoolValue = (this.SaveFileNameDateType == SaveFileNameDateType.Condition);
            this.rdoSaveFileNameDateTypeFileCreate.BoolValue = (this.SaveFileNameDateType == SaveFileNameDateType.FileCreateTime);
            
            // Passing null runs the chkFileAddName branch, which builds the first preview and sets
            // the date-type group's enabled state.
            this.RedrawControls(null);
            // Reset after the initial state is applied so that loading values does not count as an
            // edit.
            this._isChanged = false;
        }

        /// <summary>
        /// クローズイベント
        /// </summary>
        private void SaveFileAddForm_Easy_RCPU_FormClosing( object sender , FormClosingEventArgs e )
        {
            Form form = (Form)sender;
            if( form.DialogResult == DialogResult.OK )
            {
                this.BFileAddName = this.chkFileAddName.BoolValue;
                this.BFileAddDate = this.chkFileAddDate.BoolValue;
                this.BFileAddTime = this.chkFileAddTime.BoolValue;
                // If neither radio is checked, both tests fail and SaveFileNameDateType keeps its
                // previous value.
                if (this.rdoSaveFileNameDateTypeCondition.BoolValue == true)
                {
                    this.SaveFileNameDateType = SaveFileNameDateType.Condition;
                }
                if (this.rdoSaveFileNameDateTypeFileCreate.BoolValue == true)
                {
                    this.SaveFileNameDateType = SaveFileNameDateType.FileCreateTime;
                }
            }
            else if( form.DialogResult == DialogResult.Cancel )
            {
                if( this._isChanged )
                {
                    CtrlError error = new CtrlError( GuiIconIdType.Question , 0 , 0 , Properties.Resources.DialogCancelConfirmMessage );
                    DialogResult result = error.ShowMessageBox( MessageBoxButtons.YesNo );
                    if( result != DialogResult.Yes )
                    {
                        // Cancelling the close event keeps the dialog open with the user's edits
                        // intact.
                        e.Cancel = true;
                        return;
                    }
                }
            }

            this.ActiveControl = null;

        }

        /// <summary>
        /// データ変更通知を受けて画面を描画し直す
        /// </summary>
        private void DataChanged( object sender , EventArgs e )
        {
            // The radio buttons also raise this event; they match no branch in RedrawControls, so
            // for them it only sets the change flag.
            this.RedrawControls( sender );
            this._isChanged = true;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// コントロールの描画
        /// </summary>
        /// <param name="sender">イベント発生したコントロールの送信元</param>
        private void RedrawControls( Object sender )
        {
            // The null path is used only once, by Load, to draw the initial state.
            if( sender == null )
            {

                this.RedrawControls( this.chkFileAddName );

            }
            else
            {

                // ファイル名のチェック
                if (sender == this.chkFileAddName || sender == this.chkFileAddDate || sender == this.chkFileAddTime)
                {

                    // The preview is computed before the length check, so an overlong name is
                    // shown briefly before it is rejected.
                    this.txtSaveFileExample.BackupText();

                    // ファイル名反映のチェック状態に合わせてラベルを描画
                    this.RedrawLabels();

                    //日付変更種類指定
                    this.grpSaveFileNameDateType.Enabled = (this.chkFileAddDate.Checked || this.chkFileAddTime.Checked);
                    // 長さのチェック
                    if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
                    {
                        CtrlError error = new CtrlError(GuiIconIdType.Stop, 0, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength));
                        error.ShowMessageBox();

                        // Unchecking the sender raises CheckedChanged again, which rebuilds the
                        // preview without that part and re-runs this check.
                        CheckBox senderCheckBox = ( CheckBox )sender; 
                        senderCheckBox.Checked = false;
                        senderCheckBox.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// ファイル名反映のチェック状態に合わせてラベルを描画
        /// </summary>
        private void RedrawLabels()
        {
            // The preview uses the live checkbox states rather than the BFile properties, which
            // stay unchanged until the dialog closes with OK.
            this.txtSaveFileExample.Text = DataManager.GetSaveFileExample( this.SettingType , this.SettingIndex , this.StrFileName , this.chkFileAddName.BoolValue , this.chkFileAddDate.BoolValue , this.chkFileAddTime.BoolValue );
        }
        #endregion
    }
}
