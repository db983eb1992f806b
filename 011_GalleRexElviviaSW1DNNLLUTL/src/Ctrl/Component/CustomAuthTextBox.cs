/*
 * A TextBox for authentication screens that checks pasted text before letting the base control
 * insert it. Each character must pass KeyCheck, and the resulting length must fit MaxLength;
 * otherwise a message box is shown and the paste is dropped. Ctrl combined with Tab, PageUp or
 * PageDown is swallowed at WM_KEYDOWN. Three text backups are kept: backupFocus (set on Enter or
 * by BackupText, restored by RollbackText), backupEnabled (holds the text while the box is
 * disabled and is used by StringValue), and backupChanged (the last text accepted by TextChanged).
 * TextChanged also mirrors the text into a tooltip, masked when PasswordChar is set. Subclasses
 * hook in through KeyCheck, Check, TextChanged and TextBoxValidatingPreprocess.
 */
using System;
using System.Globalization;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 認証画面用のカスタムテキストボックス
    /// </summary>
    public class CustomAuthTextBox : TextBox
    {
        #region 型

        /// <summary>
        /// エラーチェック結果
        /// </summary>
        public enum ErrCheckNum : sbyte
        {
            /// <summary>
            /// エラーなし
            /// </summary>
            NoErr = 0,
            /// <summary>
            /// Null/Emptyエラー
            /// </summary>
            NullorEmptyErr = 1,
            /// <summary>
            /// 未入力エラー
            /// </summary>
            NoInputErr = 2,
            /// <summary>
            /// 文字列長エラー
            /// </summary>
            OverLengthErr = 3,
            /// <summary>
            /// 文字チェックエラー
            /// </summary>
            CheckErr = 4,
            /// <summary>
            /// 禁則文字エラー
            /// </summary>
            GarbageChar = 5,
            /// <summary>
            /// エンコードエラー
            /// </summary>
            EncordErr = 6
        }

        #endregion

        #region フィールド

        #region [変数]

        /// <summary>
        /// コンポーネントデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 説明用ポップアップ
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        #endregion //変数

        #endregion //フィールド

        #region プロパティ

        /// <summary>
        /// カナ入力フラグを取得／設定
        /// </summary>
        public bool InputKanaFlg
        {
            // Passed together with each character to DataManager.IsKeyEnabled in KeyCheck, so it
            // changes which pasted characters are accepted.
            get { return this.m_InputKanaFlg; }
            set { this.m_InputKanaFlg = value; }
        }
        /// <summary>カナ入力可否</summary>
        private bool m_InputKanaFlg = false;

        /// <summary>
        /// 親のWndProc処理を実行するかのフラグ
        /// </summary>
        public bool BaseWndPrcFlg
        {
            // When true, WM_PASTE goes straight to the base handler, skipping both the character
            // check and the length check.
            get { return baseWndPrcFlg; }
            set { baseWndPrcFlg = value; }
        }
        //trueの場合、独自にWndProcを行わずに親のWndProc処理を実行する
        private bool baseWndPrcFlg = false;

        /// <summary>バックアップ用文字列</summary>
        protected string backupFocus = "";

        /// <summary>バックアップ用文字列（Disabled時）</summary>
        protected string backupEnabled = "";

        /// <summary>バックアップ用文字列（Change時に入力後）</summary>
        protected string backupChanged = "";

        /// <summary>
        /// 左上に表示用の入力フラグ
        /// </summary>
        protected bool _isRequired;

        /// <summary>
        /// 項目名称
        /// </summary>
        protected string _itemName;

        /// <summary>
        /// 入力チェック Validationフラグ
        /// </summary>
        /// <remarks>
        /// 2014/02/03 ADD STEP2ソフト改造（TTラッチトリガタブUI対応）
        /// ALT + F4 使用時のボタン押下時の TextBoxValidating 処理フラグ
        /// </remarks>
        protected bool m_ChkValidatingFlg = true;

        #endregion //プロパティ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomAuthTextBox()
        {
            // InitializeComponent creates toolTip and subscribes the TextChanged, ReadOnlyChanged,
            // Enter and EnabledChanged handlers; it must run first because TextChanged writes to
            // toolTip.
            InitializeComponent();
            
            //追加 - 2014.01.20 ソフトフレーム変更に伴いチェックフラグ追加
            this.m_ChkValidatingFlg = true;
        }
        #endregion //コンストラクタ

        #region メソッド
        #region protected

        /// <summary>
        /// 文字チェック
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>true:許可, false:禁止</returns>
        protected virtual bool KeyCheck(Char c)
        {
            //CTRLキー
            bool ret = Data.Common.DataManager.IsKeyEnabled(c, this.m_InputKanaFlg);
            // The paste handler calls this once per clipboard character, and the first false
            // cancels the whole paste.
            return ret;
        }

        /// <summary>
        /// 文字列のチェック
        /// </summary>
        /// <param name="text">設定文字列</param>
        /// <returns>エラーの種類</returns>
        protected virtual AppCheckResult Check(string text)
        {
            // This base version returns a fresh result object; derived boxes override it with real
            // checks.
            return new AppCheckResult();
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        #region 各種イベント
        /// <summary>
        /// Enter処理
        /// </summary>
        private void CustomTextBox_Enter(object sender, EventArgs e)
        {
            //次回比較用に文字列取得
            backupFocus = this.Text;

            //選択オブジェクトに到達すると文字列をすべて選択状態にしたい
            this.SelectAll();

        }
        #endregion

        #region public
        /// <summary>
        /// 戻り用文字列のバックアップ
        /// </summary>
        public void BackupText()
        {
            // Stores the restore point that RollbackText uses; entering the box sets the same
            // field.
            backupFocus = this.Text;
        }

        /// <summary>
        /// 文字列復帰
        /// </summary>
        public void RollbackText()
        {
            this.Text = backupFocus;

            //テキスト前方に移動
            this.SelectionStart = 0;
            // After a rollback the whole restored text is selected, starting at position 0.
            this.SelectionLength = this.Text.Length;
        }

        #endregion

        #region WndMethodOverride
        
        /// <summary>
        /// 関数名	: WndProc
        /// 機能		: Windowsメッセージハンドラを処理する
        /// 引数		: Message	Windowsメッセージ
        /// 戻り値	: none
        /// 機能説明	: Windowsメッセージを処理する。以下のメッセージを処理する
        ///			 WM_PASTE	：貼り付け処理
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_PASTE and WM_KEYDOWN get custom handling. A case that returns swallows the
            // message, while a break falls through to base.WndProc at the end.
            switch (m.Msg)
            {
                //WM_PASTEメッセージのハンドラ
                case (int)Win32.WM.PASTE:
                    try
                    {
                        if (baseWndPrcFlg)
                        {
                            base.WndProc(ref m);
                            return;
                        }
                        else
                        {
                            //クリップボードのデータ取得
                            IDataObject iData = Clipboard.GetDataObject();

                            //貼り付け可否フラグ
                            bool flg = true;

                            //判定する項目
                            //・クリップボード内文字列が禁則文字を含んでいるかのチェックを行う
                            //　含んでいる場合は、アラート表示し処理を終了する（WndProcは呼びこまず）
                            //・クリップボード内文字列 と TextBox内文字列の合計文字列がTextBoxの文字数制限を超える場合は、
                            //   アラート表示し処理を終了する（WndProcは呼びこまず）

                            if (iData.GetDataPresent(DataFormats.Text))
                            {
                                //クリップボードの文字列取得
                                string clipboardText = (string)iData.GetData(DataFormats.UnicodeText);

                                // コード上編集で念のためチェック
                                StringBuilder keyCheckStrBuilder = new StringBuilder();
                                // Text is read as UnicodeText. On the first character KeyCheck
                                // rejects, TextBoxPastErrMsg1 is shown and checking stops.
                                foreach (char workChar in clipboardText.ToCharArray())
                                {
                                    //文字が正規の文字か判定
                                    if (!KeyCheck(workChar))
                                    {
                                        MessageBox.Show(this, Resources.TextBoxPastErrMsg1, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        flg = false;
                                        break;
                                    }
                                    // When every character passes, the builder holds the same text
                                    // as clipboardText.
                                    keyCheckStrBuilder.Append(workChar.ToString());
                                }

                                // 文字数チェック
                                // 変換していない文字列でチェック。
                                if (flg)
                                {
                                    string workStr = keyCheckStrBuilder.ToString();

                                    StringBuilder pasteStringBuilder = new StringBuilder();   //貼り付け文字

                                    //文字配列を文字表示数計算する
                                    foreach (char workChar in workStr.ToCharArray())
                                    {
                                        // The selection will be replaced by the paste, so its
                                        // length is subtracted. Example: Text "abcd" with one
                                        // character selected and MaxLength 6 leaves room for
                                        // 6-(4-1)=3 characters. Pasting "xyz" passes, but "wxyz"
                                        // fails at its fourth character because (4-1)+3+1=7>6.
                                        // Current text is counted in text elements, while
                                        // selection and paste are counted in UTF-16 chars.
                                        string selectStr = this.Text.Substring(this.SelectionStart, this.SelectionLength);

                                        Encoding encoding = Encoding.GetEncoding(Encoding.Default.CodePage);

                                        //文字配列を文字表示数計算する
                                        StringInfo stringInfo = new StringInfo(this.Text);

                                        //TextBox値＋入力文字長＋貼り付けた文字長＞TextBox設定可能文字
                                        if ((stringInfo.LengthInTextElements - selectStr.Length)
                                            + pasteStringBuilder.ToString().Length + workChar.ToString().Length > this.MaxLength)
                                        {
                                            //最大入力文字数オーバーでエラーのメッセージ
                                            MessageBox.Show(this, Resources.TextBoxPastErrMsg2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            flg = false;
                                            break;
                                        }

                                        pasteStringBuilder.Append(workChar.ToString());
                                    }
                                }
                                //貼り付け可
                                if (flg)
                                {
                                    // Only after both checks pass does the base control insert the
                                    // clipboard text, which is left unchanged.
                                    base.WndProc(ref m);
                                }
                                // Returning here means a rejected paste never reaches the base
                                // handler.
                                return;
                            }
                        }
                    }
                    //シリアライズ可能でないオブジェクトを渡すと
                    //SerializationException例外が発生する場合がある。
                    //上記エラーが発生した場合でも、料理は継続させる。
                    catch (System.Exception)
                    {
                        // Any exception drops the paste without a message.
                        return;
                    }
                    // This is reached only when the clipboard has no text format; the message then
                    // goes to base.WndProc below.
                    break;

                //KeyDownメッセージのハンドラ
                case (int)Win32.WM.KEYDOWN:
                    {
                        // コントロールキーの状態取得
                        short shortCtrl = GetKeyState(0x11);

                        // タブキーの状態取得
                        short nVirtKeyTab = GetKeyState(0x09);

                        // PageUp
                        short nVirtKey_PageUp = GetKeyState(0x21);

                        // PageDown
                        short nVirtKey_PageDown = GetKeyState(0x22);

                        // コントロールキーがON
                        if ((shortCtrl & 0x8000) != 0)
                        {
                            //さらに、
                            //タブキーON または PageUp ON または PageDown ON
                            if (((nVirtKeyTab & 0x8000) != 0) || ((nVirtKey_PageUp & 0x8000) != 0) || ((nVirtKey_PageDown & 0x8000) != 0))
                            {
                                // GetKeyState sets the high bit 0x8000 while a key is down. With
                                // Ctrl down and any of Tab, PageUp or PageDown also down, the
                                // key-down is discarded rather than passed on.
                                return;
                            }
                        }
                    }
                    break;

                default:
                    break;
            }

            //デフォルションのメッセージ処理を呼ぶ
            base.WndProc(ref m);
        }
        
        /// <summary>コントロールキー、タブキーの状態取得</summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern short GetKeyState(int nVirtKey);

        #endregion

        #region イベント

        /// <summary>
        /// 文字が変わった時・ポップアップの変更・IMEの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            // workNameStr becomes the tooltip text; the IME branch below may replace it with the
            // previous accepted value.
            string workNameStr = this.Text;

            // 20041108 追加 ライティング時IMEエラー回避
            if (this.ImeMode != ImeMode.Disable)
            {

                StringBuilder sb = new StringBuilder();

                //文字配列を文字表示数計算する
                StringInfo strInfo = new StringInfo(workNameStr);

                // Length is counted in text elements. With MaxLength 8, typing a ninth element
                // puts backupChanged, the last accepted text, back into the box.
                if (strInfo.LengthInTextElements > this.MaxLength)
                {
                    // エラーだったら前回の値に変更
                    workNameStr = backupChanged;
                }

                this.Text = workNameStr;

                // backupChanged always follows the text that was kept, so the next overflow
                // reverts to it.
                backupChanged = workNameStr;

            }

            // Multiline boxes end here without setting a tooltip.
            if (this.Multiline)
            {
                // TextBoxがMultiline項目の場合、
                // ToolTipを表示してはならないので、ブレーク。
                return;
            }

            //マスク処理
            if (PasswordChar != '\0')
            {
                StringBuilder sb2 = new StringBuilder();

                //マスク処理
                for (int i = 0; i < Text.Length; i++)
                {
                    // The tooltip shows one Resources.PasswordChar per character of Text,
                    // revealing the length but not the content.
                    sb2.Append(Resources.PasswordChar);
                }

                workNameStr = sb2.ToString();
            }

            //ポップアップ表示
            toolTip.SetToolTip(this, workNameStr);
        }

        /// <summary>
        /// 有効・無効の切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomTextBox_EnabledChanged(object sender, EventArgs e)
        {

            //有効状態になったとき
            if (this.Enabled)
            {
                // Re-enabling puts back the text stashed when the box was disabled.
                this.Text = backupEnabled;
            }
            //無効状態になったとき
            else
            {
                backupEnabled = this.Text;
                // A disabled box shows nothing, while StringValue keeps returning the stashed
                // text.
                this.Text = "";
            }
        }

        /// <summary>
        /// IsRequired
        /// </summary>
        public bool IsRequired
        {
            get { return this._isRequired; }
            set { this._isRequired = value; }
        }

        /// <summary>
        /// ItemName
        /// </summary>
        public string ItemName
        {
            get { return this._itemName; }
            set { this._itemName = value; }
        }


        /// <summary>
        /// 文字列をStringで取得する処理
        /// </summary>
        public virtual string StringValue
        {
            get
            {
                // While disabled, Text is blank, so reads and writes go through backupEnabled and
                // appear once the box is enabled again.
                if (this.Enabled)
                {
                    return this.Text;
                }
                return backupEnabled;
            }
            set
            {
                if (this.Enabled)
                {
                    this.Text = value;
                }
                else
                {
                    backupEnabled = value;
                }
            }
        }

        /// <summary>
        /// Tabキー移動制御
        /// </summary>
        private void CustomTextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            // A read-only box is taken out of the Tab order, and clearing ReadOnly puts it back.
            if (this.ReadOnly)
            {
                // 読み取り専用なら、TabStop=false
                this.TabStop = false;
            }
            else
            {
                // 読み取り専用を解除した場合
                this.TabStop = true;
            }
        }

        /// <summary>
        ///	関数名	    : CustomTextBox_PreviewKeyDown
        ///	機能		: PreviewKeydownイベントハンドラ関数
        ///	引数		: object sender	        …
        ///		        : PreviewKeyDownEventArgs	…
        ///	戻り値	    : なし
        ///	機能説明	: キー押下のプレビューイベントが発生した場合呼び出される
        ///　　　　      保護対象なのでコピペ防止を再現できるよう制御追加
        ///             Altキー対応を追加
        /// </summary>
        private void CustomTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only an exact Ctrl with C, V or X, or Alt+F4, enters this branch.
            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.X)
                || (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4))
            {
                //親ウィンドウ内のコントロールを特定する
                Form parent = null;
                Control child = this;

                // Walks up Parent links to the first ancestor that is a Form. parent stays null
                // when there is none, and the type test below treats that as not a BaseForm.
                while (child.Parent != null)
                {
                    child = child.Parent;
                    //親がForm属性まで上り詰める
                    if (child is Form)
                    {
                        parent = (Form)child;
                        break;
                    }
                }

                //SoftDLGの場合のみ動作
                if (parent is Ctrl.Frm.Common.BaseForm)
                {
                    // Inside a BaseForm, each Ctrl shortcut runs only when the form reports the
                    // matching menu setting enabled. Alt+F4 does nothing here and leaves
                    // m_ChkValidatingFlg unchanged.
                    if (e.Modifiers == Keys.Control)
                    {
                        switch (e.KeyCode)
                        {
                            //Ctrl+Cの場合
                            case Keys.C:
                                if (((Ctrl.Frm.Common.BaseForm)parent).IsMenuCopySettingEnable())
                                {
                                    Copy(); //コピー処理
                                }
                                break;
                            //Ctrl+Vの場合
                            case Keys.V:
                                if (((Ctrl.Frm.Common.BaseForm)parent).IsMenuPastSettingEnable())
                                {
                                    Paste();//貼り付け処理
                                }
                                break;
                            //Ctrl+Xの場合
                            case Keys.X:
                                if (((Ctrl.Frm.Common.BaseForm)parent).IsMenuCutSettingEnable())
                                {
                                    Cut();//切り取り処理
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // 2014/02/03 ADD STEP2ソフト改造（TTラッチトリガタブUI対応）
                    // ALT + F4 使用時は Validating は行わない（ダイアログ閉じる時）
                    if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4)
                    {
                        // ALT + F4 はダイアログを閉じる場合なので、Validating はスルー
                        this.m_ChkValidatingFlg = false;
                    }
                    else
                    {
                        // Outside a BaseForm, Alt+F4 clears m_ChkValidatingFlg, while Ctrl+C,
                        // Ctrl+V and Ctrl+X set it.
                        this.m_ChkValidatingFlg = true;
                    }
                }
            }
            else
            {
                // Any other previewed key sets the flag again, so a cleared flag lasts only until
                // the next key.
                this.m_ChkValidatingFlg = true;
            }
        }

        #endregion

        /// <summary>
        /// テキストボックスチェックバリデーション事前処理
        /// </summary>
        /// <remarks>機能拡張対応 CustomLabelTextBox向けフック関数</remarks>
        protected virtual void TextBoxValidatingPreprocess()
        {
        }

        #endregion

        #endregion //メソッド

        #region [dispose]       -2014.12.08
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTextBox));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CustomTextBox
            // 
            resources.ApplyResources(this, "$this");
            this.TextChanged += new System.EventHandler(this.CustomTextBox_TextChanged);
            this.ReadOnlyChanged += new System.EventHandler(this.CustomTextBox_ReadOnlyChanged);
            this.Enter += new System.EventHandler(this.CustomTextBox_Enter);
            this.EnabledChanged += new System.EventHandler(this.CustomTextBox_EnabledChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
