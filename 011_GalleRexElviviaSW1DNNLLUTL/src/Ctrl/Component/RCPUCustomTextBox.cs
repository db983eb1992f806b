/*
 * Filters text box input against a virtual CheckKey, both for typed characters in KeyPress and for
 * pasted text on WM_PASTE. The base rule allows printable ASCII 0x20 to 0x7E except the double
 * quote. Unlike the all-or-nothing check elsewhere, pasting silently drops refused characters: the
 * clipboard is briefly replaced with the filtered text, the default paste runs, and the original
 * text is put back. CustomNumericRangeTextBox narrows CheckKey to digits, disables the IME and
 * holds Number, Minimum and Maximum, with the Number setter writing the decimal text into the box.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 機能テキストボックスの基本クラス
    /// </summary>
    public class RCPUCustomTextBox : TextBox
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナーにより生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// RCPU専用の文字指定を入力可能化
        /// 指定可能なプログラムファイル名の文字のみ使用可能。
        /// </summary>
        /// <param name="c">文字 char</param>
        /// <returns>使用可能かどうか</returns>
        protected virtual bool CheckKey(char c)
        {
            // For example, 'a' (0x61) passes, while a tab (0x09) and 'é' (above 0x7E) are refused.
            if (c < 0x20 || c > 0x7E)
            {
                // ASCIIコードの 0x20-0x7E (20h-7Eh)以外
                return false;
            }
            if (c == 0x22)
            {
                // " 
                return false;
            }
            return true;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RCPUCustomTextBox()
            : base()
        {
            //
            // Windows フォーム デザイナのサポートに必要です。
            //
            InitializeComponent();

            // Typed characters are filtered as they arrive; pastes go through WndProc instead,
            // because they do not raise KeyPress.
            this.KeyPress += new KeyPressEventHandler(CustomTextBox_KeyPress);
        }

        #region プロパティ
        /// <summary>
        /// ウィンドプロシージャ
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only WM_PASTE is diverted; every other message goes to the default handling.
            if (m.Msg == (int)WindowMessage.WM_PASTE)
            {
                // CTRL + V
                this.WndProcOfPaste(ref m);
            }
            else
            {
                base.WndProc(ref m);
            }
        }


        /// <summary>
        /// ペースト時の処理
        /// </summary>
        /// <param name="m">メッセージゲイトウェイ</param>
        private void WndProcOfPaste(ref System.Windows.Forms.Message m)
        {

            // If the clipboard holds no Text format, the message is never passed on, so nothing is
            // pasted.
            IDataObject ClipBoard = Clipboard.GetDataObject();
            if (ClipBoard.GetDataPresent(DataFormats.Text))
            {
                string text = (string)ClipBoard.GetData(DataFormats.Text);
                StringBuilder charBuilder = new StringBuilder();
                foreach (char rChar in text.ToCharArray())
                {
                    if (this.CheckKey(rChar))
                    {
                        charBuilder.Append(rChar.ToString());
                    }
                }
                // The paste reads the filtered clipboard text, and the original text is restored
                // right after. For example, "AB\"C" pastes as "ABC"; in the numeric subclass
                // "12a3" pastes as "123".
                Clipboard.SetData(DataFormats.Text, charBuilder.ToString());
                base.WndProc(ref m);
                Clipboard.SetData(DataFormats.Text, text);
            }
        }
        /// <summary>
        /// キープレスイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CustomTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Exactly Ctrl alone, or the VK_BACK code, bypasses the filter so shortcuts and
            // deletion still work; Ctrl+Shift combinations are filtered.
            if (ModifierKeys == Keys.Control || e.KeyChar == (int)KeyCodeOfMisc.VK_BACK)
            {
                return;
            }

            if (!CheckKey(e.KeyChar))
            {
                // Marking the event handled stops the refused character from being inserted.
                e.Handled = true;

            }
        }
        #endregion
    }
    /// <summary>
    /// レンジ有りのテキストボックス（3byte文字対応）
    /// </summary>
    public class CustomNumericRangeTextBox : RCPUCustomTextBox
    {
        #region メンバー

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナーにより生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// The upper bound starts at CommonConst.U32_MAX and the lower bound at 0, until the
        /// properties are set.
        /// </summary>
        private uint maximum = CommonConst.U32_MAX;
        #endregion

        #region プロパティ
        /// <summary>
        /// 数値を取得、設定します。
        /// </summary>
        public uint Number
        {
            get { return number; }
            set
            {
                // The getter returns only the value last assigned here; typing into the box does
                // not update it in this class.
                number = value;       // 数値
                this.Text = number.ToString();      // 数値をテキストボックスへ文字列として表示
            }
        }
        private uint number;        // 数値

        /// <summary>
        /// 最大値を取得、設定します。
        /// </summary>
        public uint Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        /// <summary>
        /// 最小値を取得、設定します。
        /// </summary>
        public uint Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }
        private uint minimum = 0;        // 最小値
        #endregion

        #region イベントメソッド
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CustomNumericRangeTextBox()
        {
            //
            // Windows フォーム デザイナのサポートに必要です。
            //
            InitializeComponent();

            // With the IME disabled, characters reach KeyPress directly, where the digit-only
            // CheckKey applies.
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;

            this.Leave += new EventHandler(CustomNumericRangeTextBox_Leave);
        }

        /// <summary>
        /// 入力文字が有効かどうかチェックします。
        /// </summary>
        /// <param name="c">入力文字</param>
        /// <returns>入力文字が有効の場合true</returns>
        protected override bool CheckKey(char c)
        {
            // Only '0' to '9' pass, so signs and separators are refused, and a pasted "1,000"
            // arrives as "1000".
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            return false;
        }
        private void CustomNumericRangeTextBox_Leave(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
