/*
 * Names the storage destination for records as explicit signed-byte values from 2 to 11, plus
 * aliases of SDMemoryCard, StandardRamFile, FunctionMemory and FORWARD_MEMORY.
 */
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
        FunctionMemory = 5,
        /// <summary>
        /// No member is 0, so default(MemoryType), including an unassigned field, matches no name,
        /// and Enum.IsDefined returns false for it.
        /// </summary>
        StandardRamFile = 3,
        NetworkDrive = 6,
        FORWARD_MEMORY = 7,
        CHI = 8,
        BackgroundExtending = 9,
        FileComparison = 10,
        EIndexDataRegister = 11,
        StandardRamFileRegister = StandardRamFile,
        SDCard = SDMemoryCard,
        SDCardMemory = SDMemoryCard,
        SecureDigital = SDMemoryCard,
        DataMemory = FunctionMemory,
        FunctionRegister = FunctionMemory,
        FunctionMemoryRead = FunctionMemory,
        MENU = FORWARD_MEMORY,
        MemoryFtp = FORWARD_MEMORY
       
    }
}
