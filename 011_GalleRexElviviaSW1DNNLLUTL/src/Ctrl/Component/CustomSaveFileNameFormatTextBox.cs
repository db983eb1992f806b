/*
 * Edits a save-file-name format in a text box. KeyCheck adds path, wildcard, dot, comma and space
 * rejections on top of the parent's ASCII rule, but lets the double quote through. A KeyPress
 * handler separately blocks characters outside the space-to-DEL range. It also blocks any
 * keystroke that would push the text's byte length, as measured by AppUtil.GetTextBytesLength,
 * past MaxLength. Whole-text validation is handed to DataManager.CheckSaveFileNameFormat.
 */
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 保存ファイル名テキスト(保存ファイル名書式入力対応)
    /// </summary>
    public class CustomSaveFileNameFormatTextBox : CustomCharTextBox
    {
        /// <summary>
        /// |コンポーネント
        /// </summary>
        private IContainer components;

        #region "破棄"

        /// <summary>
        /// |使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">|マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the explicit Dispose path and only when it exists;
            // base disposal follows in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // 破棄

        #region "コンポーネント デザイナで生成されたコード"

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomSaveFileNameFormatTextBox
            // 
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CustomTextBox_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion // コンポーネント デザイナで生成されたコード

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomSaveFileNameFormatTextBox()
        {
            // Wires the KeyPress handler, so the ASCII and length limits apply to every typed
            // character in this box.
            InitializeComponent();
        }

        /// <summary>
        /// WM_PAINT送信時に呼ばれる処理(ユーザコントロールが再描画されるとき)
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // 親クラス描画処理
            base.OnPaint(e);
        }

        /// <summary>
        /// キーチェック処理
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>成否</returns>
        protected override bool KeyCheck(char c)
        {
            // チェック
            switch (c)
            {
                    // 「"」（文字列）はOKとする
                case '"':
                    // Returning here skips base.KeyCheck, which would reject the double quote, so
                    // this box accepts it even though the parent forbids it.
                    return true;
                    // 「\\」（ディレクトリの区切り文字）
                    // 「/」（ディレクトリの区切り文字）
                    // 「:」（ドライブ名の後に使われる）
                    // 「?」（ワイルドカード）
                    // 「*」（ワイルドカード）
                    // 「|」（パイプ）
                    // 「;」（ファイル名の区切り文字）
                    // 「.」（ファイル名の拡張子識別子）
                    // 「,」（リストビューに文字列を送るときに使われる）
                    // 「 」（半角スペース）
                    // 以上はNGとする
                case '\\':
                case '/':
                case ':':
                case '?':
                case '*':
                case '|':
                case ';':
                case '.':
                case ',':
                case ' ':
                    // Each listed character is refused before the parent's range test is reached.
                    return false;
                default:
                    break;
            }
            // Everything else must still pass the parent's test, which rejects control characters,
            // anything above 0x7E, the comma and the semicolon.
            return base.KeyCheck(c);
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <param name="text">入力文字列</param>
        /// <returns>チェック結果</returns>
        protected override AppCheckResult Check(string text)
        {
            // チェック(保存ファイル名)
            DataManagerCheckResult result = DataManager.CheckSaveFileNameFormat(text);
            // The DataManagerCheckResult is returned as the AppCheckResult; whether the format is
            // valid is decided entirely inside DataManager.CheckSaveFileNameFormat.
            return result;
        }

        #region "KeyPress処理"

        /// <summary>
        /// このコントロールのキャプションの内容を、マルチバイト文字を考慮して制限します。
        /// </summary>
        /// <remarks>
        /// MaxLengthプロパティと半角全角の処理に対して各々対応しきれていなかったので、
        /// 下記処理を実施しています。
        /// ・自コントロールのKeyPressイベント時に本メソッドを呼び出し、キー押下時に制御を行います。
        /// ・文字数チェック共通メソッドでの全角、半角の判定を利用することで
        /// 　マルチバイト文字の制御を考慮した制御を実装しています。
        /// ・編集判定で、文字数を全角は1文字、半角は0.5文字の要領でカウントし、MaxLengthプロパティまでの編集を可能とならしめています。
        /// </remarks>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void CustomTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // <CTRL>押下時およびBackSpaceはチェック対象外とする
            if (Control.ModifierKeys == System.Windows.Forms.Keys.Control || e.KeyChar == '\b')
            {
                // Returning without setting Handled lets Ctrl shortcuts and backspace through. The
                // comparison is equality, so Ctrl held with another modifier is still checked.
                return;
            }


            // 許可された入力文字のみ許可する
            if (!KeyCheckASCII(e.KeyChar))
            {
                // Setting Handled to true stops the character from being inserted.
                e.Handled = true;
                return;
            }

            // テキストボックスのテキスト全文を取得
            string oldText = this.Text;
            // 選択開始位置から選択長分文字列を取得
            string oldSelText = this.Text.Substring(this.SelectionStart, this.SelectionLength);
            // 全文から選択文字列分を除外し押下されたキーの文字列長分加えたものが制限を超過するかをチェック
            int nBytes = AppUtil.GetTextBytesLength(oldText) - AppUtil.GetTextBytesLength(oldSelText) + AppUtil.GetTextBytesLength(e.KeyChar.ToString());
            // The new length is the current text, minus the selection the key will replace, plus
            // the typed key. For example, if the lengths are 5 for the text, 2 for the selection
            // and 1 for the key, nBytes is 4. That keystroke is refused only when MaxLength is
            // below 4, since equality is allowed.
            if (nBytes > this.MaxLength)
            {
                e.Handled = true;
                return;
            }
        }
        #endregion

        /// <summary>
        /// <para type="description">キーがASCII文字かチェックする</para>
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>
        /// <para>true:ASCII文字，false:ASCII文字以外</para>
        /// </returns>
        private bool KeyCheckASCII(char c)
        {
            bool result = true;
            // The class spans space (0x20) through DEL (0x7F), one code wider than the KeyCheck
            // range ending at 0x7E. A new Regex is built on every keypress.
            Regex reg = new Regex(@"[ -\u007F]");
            Match m = reg.Match(c.ToString());
            if (!m.Success)
            {
                result = false;
            }

            // Non-ASCII characters, such as full-width input, and control characters below space
            // produce false.
            return result;
        }
    }
}
