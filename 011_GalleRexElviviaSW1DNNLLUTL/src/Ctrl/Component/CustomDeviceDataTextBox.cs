/*
 * A device-name text box. It filters keystrokes to ASCII letters, digits and \ . # @, and
 * validates the whole text through DataManager.CheckDevice at the level given by the virtual
 * CheckMode, which subclasses override. When IsAllowLocalDevice is set, a failed check is retried
 * in AllowLocalDevice mode. Check is the hook that the base validation calls, and
 * TextBoxValidating turns that outcome into an icon kind without showing a message.
 */
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// デバイス名を入力するテキストボックス。
    /// 英数字と \ . # @ のみ入力でき、検証時にデバイスとして正しいかをチェックする。
    /// </summary>
    public class CustomDeviceDataTextBox : CustomCharTextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomDeviceDataTextBox()
        {
            this.ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// ローカルデバイスを許可するか
        /// </summary>
        public bool IsAllowLocalDevice { get; set; }

        /// <summary>
        /// デバイスチェックのレベル
        /// </summary>
        protected virtual DeviceCheckMode CheckMode
        {
            get { return DeviceCheckMode.Low; }
        }

        /// <summary>
        /// キーチェック処理
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>true:許可, false:禁止</returns>
        protected override bool KeyCheck(char c)
        {
            // The c < 0x80 test excludes letters and digits outside ASCII, such as full-width
            // ones, which char.IsLetterOrDigit accepts. For example, 'D' and '0' pass, but a
            // full-width 'Ｄ' is refused.
            return (char.IsLetterOrDigit(c) && c < 0x80) || c == '\\' || c == '.' || c == '#' || c == '@';
        }

        /// <summary>
        /// デバイスチェック(空欄は必須チェックに任せる)
        /// </summary>
        /// <param name="text">入力文字列</param>
        /// <returns>チェック結果</returns>
        protected override AppCheckResult Check(string text)
        {
            // Null or empty text returns a newly constructed result without calling CheckDevice.
            if (string.IsNullOrEmpty(text))
            {
                return new DataManagerCheckResult();
            }
            DataManagerCheckResult result = DataManager.CheckDevice(text, this.CheckMode);
            // The retry runs only after the first check fails, so text that passes at CheckMode
            // keeps that result. The retry's result replaces the first one whether or not it
            // passes.
            if (result.IsError && this.IsAllowLocalDevice)
            {
                result = DataManager.CheckDevice(text, DeviceCheckMode.AllowLocalDevice);
            }
            return result;
        }

        /// <summary>
        /// メッセージを出さずに検証します。
        /// </summary>
        /// <returns>エラーなしは None、エラーは Error</returns>
        public new GuiIconIdType TextBoxValidating()
        {
            ErrCheckNum result = base.TextBoxValidating();
            // EncordErr is treated as no error here, so only NoErr and EncordErr map to None and
            // every other result maps to Error. Because this method is declared with new, a caller
            // that holds the box as its base type gets the base method instead.
            return (result == ErrCheckNum.NoErr || result == ErrCheckNum.EncordErr) ? GuiIconIdType.None : GuiIconIdType.Error;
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
