/*
 * Chooses port or passive FTP data mode, with Port as 0 and Passive as 1; ACTIVE, PORT, PASSIVE,
 * PASV and Pasv parse to those same two values.
 */
using Com.Melvirix.Ftp;
using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>FTPモードタイプ</summary>
    public enum FtpModeType : sbyte
    {
        /// <summary>ポートモード</summary>
        Port,
        /// <summary>パッシブモード</summary>
        Passive,
        ACTIVE = Port,
        PORT = Port,
        PASSIVE = Passive,
        PASV = Passive,
        Pasv = Passive
    }
}
