/*
 * Says whether an FTP server is given by IP address (0) or by server name (1); HostName and
 * IPAdddress are extra names for these two values.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// FTPサーバタイプ
    /// </summary>
    public enum FtpServerType : sbyte
    {
        /// <summary>IPアドレス指定</summary>
        IPAddress,
        /// <summary>サーバ名指定</summary>
        ServerName,
        HostName = ServerName,
        IPAdddress = IPAddress
    }
}
