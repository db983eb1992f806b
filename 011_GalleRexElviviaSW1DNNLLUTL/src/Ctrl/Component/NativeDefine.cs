/*
 * Win32 window-message, virtual-key and mask constants for the text boxes. Each message value is
 * defined once in WindowMessage and reused as int constants in Win32Wm and as the nested Win32.WM
 * enum, so the three spellings always carry the same number.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// テキストボックスが処理するウィンドウメッセージ
    /// </summary>
    internal enum WindowMessage
    {
        WM_KEYDOWN = 0x0100,
        WM_PASTE = 0x0302,
    }

    /// <summary>
    /// ウィンドウメッセージ(定数)
    /// </summary>
    internal static class Win32Wm
    {
        /// <summary>
        /// As int constants, these values can be compared with an int message id without a cast.
        /// </summary>
        public const int WM_KEYDOWN = (int)WindowMessage.WM_KEYDOWN;
        public const int WM_PASTE = (int)WindowMessage.WM_PASTE;
    }

    /// <summary>
    /// Win32定義
    /// </summary>
    internal static class Win32
    {
        /// <summary>
        /// ウィンドウメッセージ
        /// </summary>
        internal enum WM
        {
            KEYDOWN = WindowMessage.WM_KEYDOWN,
            PASTE = WindowMessage.WM_PASTE,
        }
    }

    /// <summary>
    /// 仮想キーコード
    /// </summary>
    internal enum VirtualKey
    {
        VK_TAB = 0x09,
        VK_CONTROL = 0x11,
        VK_PAGEUP = 0x21,
        VK_PAGEDOWN = 0x22,
    }

    /// <summary>
    /// 仮想キーコード(その他)
    /// </summary>
    internal enum KeyCodeOfMisc
    {
        /// <summary>
        /// The virtual-key code of the Backspace key.
        /// </summary>
        VK_BACK = 0x08,
    }

    /// <summary>
    /// マスク値(GetKeyStateの押下ビット)
    /// </summary>
    internal static class MaskValue
    {
        /// <summary>
        /// 0x8000 is the high bit of the 16-bit key state. GetKeyState sets this bit while the key
        /// is held down, so (state &amp; 0x8000) != 0 tests whether the key is pressed.
        /// </summary>
        public const int MASK_0X8000 = 0x8000;
    }

    /// <summary>
    /// 共通定数
    /// </summary>
    internal static class CommonConst
    {
        /// <summary>
        /// The largest uint value, 4294967295.
        /// </summary>
        public const uint U32_MAX = uint.MaxValue;
    }
}
