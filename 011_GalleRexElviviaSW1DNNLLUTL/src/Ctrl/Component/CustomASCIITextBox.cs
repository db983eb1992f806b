/*
 * A TextBox that accepts only characters matching a one-character regex class. By default that
 * class is printable ASCII plus tab, newline, vertical tab, form feed and carriage return. Typed
 * characters are tested in the KeyPress handler, which discards any that do not match. WM_PASTE is
 * caught in WndProc, where GetPasteString keeps only the matching characters of the clipboard
 * text. The clipboard is then swapped to that filtered text while the base control pastes, and the
 * original text is put back afterwards. IME is disabled so that input arrives as single key
 * characters.
 */
using System;
using System.Text.RegularExpressions;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// ASCII文字列のみ入力を受け付けるTextBox
    /// </summary>
    public class CustomASCIITextBox : TextBox
    {
        #region コンポーネントデザイナー変数
        /// <summary>
        /// デザイナー変数。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion //コンポーネントデザイナー変数
        #region プロパティ

        /// <summary>
        /// 入力可能文字パターン
        /// デフォルト値：半角英数文字、半角空白、半角記号 
        /// </summary>
        public string InputablePatternStr
        {
            // KeyPress and GetPasteString both build a new Regex from this string each time, so a
            // changed value applies to the next key or paste. An invalid pattern throws
            // ArgumentException in KeyPress. In the paste path that exception is caught and
            // nothing is pasted.
            get { return this.inputablePatternStr; }
            set { this.inputablePatternStr = value; }
        }
        /// <summary>
        /// The class spans every printable character from space to '~'. Inside it, ",-." forms a
        /// range from ',' to '.', which covers only those three characters.
        /// </summary>
        string inputablePatternStr = "[ \\t\\n\\v\\f\\r!\"#$%&'()\\[\\]*+,-./0-9:;<=>?@A-Z\\\\^_`a-z{|}~]";

        #endregion //プロパティ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomASCIITextBox()
        {
            InitializeComponent();

            //IMEを無効にする
            this.ImeMode = ImeMode.Disable;

            //入力キーチェックイベントの追加
            this.KeyPress += new KeyPressEventHandler(CustomASCIITextBox_KeyPress);
        }

        #endregion //コンストラクタ

        #region メソッド
        /// <summary>
        /// Windowsメッセージハンドラ
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Only WM_PASTE is rerouted; every other message takes the default path.
            if ((int)Win32.WM.PASTE == m.Msg)
            {
                //クリップボードからTextBoxに貼り付け時のイベント処理
                WndProcOfPaste(ref m);
            }
            else
            {
                //上記以外は規定のメソッドを呼出
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// [貼り付け]メニューのメソッドのオーバライド
        /// </summary>
        /// <param name="m"></param>
        private void WndProcOfPaste(ref Message m)
        {
            try
            {
                // This keeps the original clipboard text for the restore step. It stays empty when
                // the clipboard has no text, but then pastingStr is also empty and no swap takes
                // place.
                string strRecoveryString = string.Empty;

                //まずはクリップボードの文字列を取得
                string pastingStr = GetPasteString(ref strRecoveryString);

                // When nothing allowed survives (for example a clipboard holding only "あい"), the
                // base handler is never called, so the paste is dropped entirely.
                if (!string.IsNullOrEmpty(pastingStr))
                {
                    // The order matters: the filtered text goes in first, the base paste reads it
                    // from the clipboard, and then the user's original clipboard text is restored.
                    Clipboard.SetData(DataFormats.Text, pastingStr);

                    //規定のメソッドを呼出
                    base.WndProc(ref m);

                    // クリップボードの文字列元に戻す
                    Clipboard.SetData(DataFormats.Text, strRecoveryString);
                }
            }
            catch (System.Exception)
            {
                // Any exception, from the clipboard or the regex, ends the paste without inserting
                // anything.
                return;
            }
        }


        #region "キーイベント"

        /// <summary>
        /// 入力キーチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomASCIITextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //[Ctrl]キー入力中の場合か[BackSpace]の場合はスルー
            if (Control.ModifierKeys == Keys.Control || (int)e.KeyChar == (int)Keys.Back)
            {
                // Backspace arrives as char 8, and Ctrl shortcuts arrive as control chars such as
                // 1 for Ctrl+A; neither is in the default class, so they are exempted here to keep
                // deletion and shortcuts working. Only Ctrl held alone counts, so Ctrl+Shift is
                // still checked.
                return;
            }

            Regex inputablePattern = new Regex(this.inputablePatternStr, RegexOptions.None);

            if (!inputablePattern.IsMatch(e.KeyChar.ToString()))
            {
                // Setting Handled stops the TextBox from inserting the character.
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// KeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomASCIITextBox_KeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl+V
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                // 処理をスルーして独自処理を行う

                string strRecoveryString = string.Empty;
                //まずはクリップボードの文字列を取得
                string pastingStr = GetPasteString(ref strRecoveryString);

                if (!string.IsNullOrEmpty(pastingStr))
                {
                    Clipboard.SetData(DataFormats.Text, pastingStr);

                    // 貼り付け
                    this.Paste();

                    // クリップボードの文字列元に戻す
                    Clipboard.SetData(DataFormats.Text, strRecoveryString);
                }
            }
            
            //Ctrl+C
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                // コピー
                this.Copy();
            }

        }

        #endregion //キーイベント

        /// <summary>
        /// クリップボードから入力可能な文字列を取得
        /// </summary>
        /// <returns></returns>
        private string GetPasteString(ref string clipboardStr)
        {
            string pasteString = string.Empty;

            try
            {
                IDataObject clipboardData = Clipboard.GetDataObject();

                if (clipboardData.GetDataPresent(DataFormats.Text))
                {
                    clipboardStr = Clipboard.GetText();
                    Regex allPattern = new Regex(this.inputablePatternStr, RegexOptions.None);

                    // Each match is one allowed character, so joining the matches drops the rest
                    // in order; for example "aあb\r\n" becomes "ab\r\n".
                    MatchCollection matches = allPattern.Matches(clipboardStr);

                    StringBuilder sb = new StringBuilder();
                    foreach (Match iMatch in matches)
                    {
                        sb.Append(iMatch.Value);
                    }
                    pasteString = sb.ToString();
                }
            }
            catch
            {
                // pasteString is assigned only after the loop, so a failure returns an empty
                // string and no paste happens.
                return pasteString;
            }

            return pasteString;
        }

        #endregion

        #region [dispose]       -2014.12.08
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, and the null check covers disposal
            // when it was never assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region [Windows フォーム デザイナで生成されたコード] -2014.12.08
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
