/*
 * Short constant names for the Error and Question icon kinds. Each is the GuiIconIdType value
 * itself, so it can be passed anywhere that enum is expected.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// メッセージに付けるアイコンの名前
    /// </summary>
    public static class IconManager
    {
        /// <summary>
        /// アイコンID(GUIアイコンの種別に対応)
        /// </summary>
        public static class IconId
        {
            public const GuiIconIdType Error = GuiIconIdType.Error;
            public const GuiIconIdType Question = GuiIconIdType.Question;
        }
    }
}
