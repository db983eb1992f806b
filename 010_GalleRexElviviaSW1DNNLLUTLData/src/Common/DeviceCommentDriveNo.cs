/*
 * Drive numbers for the device comment file. Each value equals its drive number (0, 2 or 4), and
 * the remaining names are aliases, so casting a drive number gives the matching member.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// デバイスコメントファイルのドライブ
    /// </summary>
    public enum DeviceCommentDriveNo : sbyte
    {
        Drive0 = 0,  // プログラムメモリ
        Drive2 = 2,  // メモリカード
        Drive4 = 4,  // 標準ROM(データメモリ)
        C = Drive0,
        PROGRAM_MEMORY = Drive0,
        MemoryCard = Drive2,
        MEMORY_CARD_A = Drive2,
        DRIVENO2 = Drive2,
        DataMemory = Drive4,
        DATA_MEMORY = Drive4,
        DRIVENO4 = Drive4
    }
}
