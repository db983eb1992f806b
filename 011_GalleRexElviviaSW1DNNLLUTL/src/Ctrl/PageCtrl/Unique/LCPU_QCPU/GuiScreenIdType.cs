namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// 画面ID（メッセージボックスのエラーコードに入る画面の番号）
    /// </summary>
    public enum GuiScreenIdType : ushort
    {
        /// <summary>特定の画面を指さない（GuiScreenId.Noneと同じ0）</summary>
        DefaultScreen = 0,
    }

    /// <summary>
    /// 画面内固有コード（メッセージボックスのエラーコードに入る個別の番号）
    /// </summary>
    public enum GuiUniqueCodeType : ushort
    {
        /// <summary>個別の番号を持たない</summary>
        UniqueDefault = 0,
    }
}
