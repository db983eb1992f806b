/*
 * Holds per-series feature bits as a uint. FTP_FUNCTIONMEMORY is Ftp | FUNCTIONMEMORY (1 | 4 = 5),
 * so HasFlag on it is true for both bits. Base is 0, so HasFlag(Base) is true for any value.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 対象のスペックを選択する際に利用する、シリーズ別の機能情報
    /// </summary>
    public enum UnitFunc : uint
    {
        /// <summary>基本のシリーズ</summary>
        Base = 0x00000000, //ビット操作
        /// <summary>Ftpを利用するシリーズ</summary>
        Ftp = 0x00000001,
        /// <summary>FTPサーバ転送記録と機能メモリ記録を利用するシリーズ</summary>
        ExSaveFtp = 0x00000002,
        /// <summary>機能メモリ記録を利用するシリーズ</summary>
        FUNCTIONMEMORY = 0x00000004,
        /// <summary>FTP記録、機能メモリ記録を利用するシリーズ</summary>
        FTP_FUNCTIONMEMORY = 0x00000005,
        File = Ftp,
        FileBrowse = Ftp,
        Format = ExSaveFtp,
        SD = FUNCTIONMEMORY
    }
}
