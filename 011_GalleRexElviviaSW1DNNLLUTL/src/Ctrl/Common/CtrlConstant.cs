using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// 画面部品の共通定数
    /// </summary>
    public static class CtrlConstant
    {
        /// <summary>
        /// 入力欄の検証結果(CustomTextBox.TextBoxValidatingの戻り値)
        /// </summary>
        public static class CtrlErrorType
        {
            /// <summary>エラーなし</summary>
            public const CustomTextBox.ErrCheckNum NONE = CustomTextBox.ErrCheckNum.NoErr;
        }
    }
}
