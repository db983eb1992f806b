namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// エラーの分類(エラーコードのGUIアイコンIDの位置に入り、表示アイコンを決める)
    /// </summary>
    public enum ErrClassType : ushort
    {
        /// <summary>データ管理のエラー(エラーアイコンで表示)</summary>
        ERRCLASS_DATA_MANAGER = GuiIconIdType.Error,
    }
}
