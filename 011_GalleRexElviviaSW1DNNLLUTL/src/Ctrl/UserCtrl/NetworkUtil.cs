using System;
using System.Net;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.UserCtrl
{
    /// <summary>
    /// ネットワーク関連のユーティリティです。
    /// </summary>
    public static class NetworkUtil
    {
        /// <summary>
        /// 4 つのオクテット文字列から IPv4 アドレスを作成します。
        /// </summary>
        /// <exception cref="FormatException">数値でないオクテットがある場合</exception>
        /// <exception cref="OverflowException">0～255 の範囲外のオクテットがある場合</exception>
        public static IPAddress GetIPAddress(string address1, string address2, string address3, string address4)
        {
            return new IPAddress(new byte[] { byte.Parse(address1), byte.Parse(address2), byte.Parse(address3), byte.Parse(address4) });
        }
    }
}
