namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary> 
    /// 記録先の設定
    /// </summary>
    public enum MemoryType : sbyte
    {
        // SDメモリカード
        SDMemoryCard = 2,
        // 機能メモリ(SD-RAM)
        FunctionMemory = 5
       
    }
}
