namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 設定ファイル処理のエラーに付けるGUIアイコンID
    /// </summary>
    public enum GuiIcon : ushort
    {
        /// <summary>エラー</summary>
        ERROR = GuiIconIdType.Error,
    }
}
