using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 日付の出力形式を入力するテキストボックス。
    /// 形式は YYYY, YY, MM, DD, hh, mm, ss, sss と区切り文字(英字・数字以外の記号と空白)からなる。
    /// </summary>
    public class CustomDateFormatTextBox : CustomCharTextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomDateFormatTextBox()
        {
            this.ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// キーチェック処理(書式の文字 Y M D h m s と区切り文字のみ)
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>true:許可, false:禁止</returns>
        protected override bool KeyCheck(char c)
        {
            if (char.IsLetterOrDigit(c))
            {
                return "YMDhms".IndexOf(c) >= 0;
            }
            return base.KeyCheck(c);
        }

        /// <summary>
        /// 日付形式の文字列として正しいかをチェックします。
        /// 英字は書式(YYYY, YY, MM, DD, hh, mm, ss, sss)としてのみ使え、書式を1つ以上含むこと。
        /// </summary>
        /// <param name="format">日付形式</param>
        /// <returns>true:正常</returns>
        public static bool DateFormatCheck(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return false;
            }
            bool hasField = false;
            int i = 0;
            while (i < format.Length)
            {
                char c = format[i];
                int run = 1;
                while (i + run < format.Length && format[i + run] == c)
                {
                    run++;
                }
                if (char.IsLetterOrDigit(c))
                {
                    bool valid = (c == 'Y' && (run == 2 || run == 4)) || (c == 's' && (run == 2 || run == 3))
                        || ("MDhm".IndexOf(c) >= 0 && run == 2);
                    if (!valid)
                    {
                        return false;
                    }
                    hasField = true;
                }
                else if (c < 0x20 || c > 0x7e || c == '"' || c == ',' || c == ';')
                {
                    return false;
                }
                i += run;
            }
            return hasField;
        }

        /// <summary>
        /// 入力できない文字は入力時に捨てる(Ctrl との組み合わせと制御文字は除く)
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && (Control.ModifierKeys & Keys.Control) == 0)
            {
                e.Handled = !this.KeyCheck(e.KeyChar);
            }
        }
    }
}
