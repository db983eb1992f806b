/*
 * Limits a text box to printable ASCII from space through tilde, minus the double quote, comma and
 * semicolon, by overriding the KeyCheck hook of CustomTextBox. The Check override returns a
 * freshly constructed AppCheckResult for any text, so no whole-text rule is added here. The
 * subclass below narrows the character set further and falls back to this KeyCheck for the common
 * range.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// |入力文字チェック対応TextBox
    /// </summary>
    public class CustomCharTextBox : CustomTextBox
    {
        /// <summary>
        /// |コンポーネント
        /// </summary>
        private IContainer components;

        /// <summary>
        /// <para type="description">コンストラクタ</para>
        /// </summary>
        public CustomCharTextBox()
        {
            // Applies the "$this" resources stored for this type, so designer-set properties take
            // effect when the control is created.
            InitializeComponent();
        }

        /// <summary>
        /// <para type="description">WM_PAINT送信時に呼ばれる処理(ユーザコントロールが再描画されるとき)</para>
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
            // 共通チェック
            if ((c < 0x20) || (0x7e < c))
            {
                // 許容範囲外
                return false;
            }
            // Example: 'A' (0x41) passes the range test and this switch, so true. ';' (0x3B) is in
            // range but is rejected below. A tab (0x09) or any character above 0x7E has already
            // been rejected by the range test.
            switch (c)
            {
                    // 「"」（テキストの区切り文字）：ダブルクォーテーション
                    // 「,」（変数の区切り文字）：カンマ
                    // 「;」（コメント挿入文字）：セミコロン
                    // 以上はNGとする
                case '\"':
                case ',':
                case ';':
                    return false;
                default:
                    break;
            }
            // Any other character from space (0x20) through tilde (0x7E) is accepted.
            return true;
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <param name="text">入力文字列</param>
        /// <returns>チェック結果</returns>
        protected override AppCheckResult Check(string text)
        {
            // 共通結果
            return new AppCheckResult();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the explicit Dispose path, and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs on both the explicit and finalizer paths so the parent text box
            // releases its own resources.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCharTextBox));
            this.SuspendLayout();
            // 
            // CustomCharTextBox
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion
    }
}
