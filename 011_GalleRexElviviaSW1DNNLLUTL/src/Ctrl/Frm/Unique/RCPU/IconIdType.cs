using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// RCPU画面のメッセージアイコン種別（値はGuiIconIdTypeと同じ）
    /// </summary>
    public enum IconIdType : ushort
    {
        /// <summary>情報</summary>
        InformationIconType = GuiIconIdType.Information,

        /// <summary>問い合わせ</summary>
        QuestionIconType = GuiIconIdType.Question,
    }
}
