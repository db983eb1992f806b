/*
 * Serializable FTP server settings: how the server is named, its name, the port (21 by default),
 * the login, the directory, the transfer mode and the PLC series they were set for. GetIpAry
 * splits the server name for dotted-address entry, and IsDefault tests whether the connection
 * fields still hold their initial values.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// FTPサーバの設定データ
    /// </summary>
    [Serializable]
    public class FtpData : ICloneable
    {
        /// <summary>サーバの指定方法(IPアドレス/ホスト名)</summary>
        public FtpServerType FtpServerType { get; set; }

        /// <summary>サーバ名(IPアドレス)</summary>
        public string StrFtpServerName { get; set; } = "";

        /// <summary>ポート番号</summary>
        public int IPortNumber { get; set; } = 21;

        /// <summary>ログインユーザ名</summary>
        public string StrLoginUserName { get; set; } = "";

        /// <summary>ログインパスワード</summary>
        public string StrLoginPassword { get; set; } = "";

        /// <summary>転送先ディレクトリ</summary>
        public string StrDirectry { get; set; } = "";

        /// <summary>転送モード</summary>
        public FtpModeType FtpModeType { get; set; }

        /// <summary>設定したPLCシリーズ</summary>
        public ProjectPLCSeriesNo PLCSeries { get; set; } = ProjectPLCSeriesNo.ePLCSeries_NONE;

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Shallow copy; the string members are immutable, so changing a copy's strings does
            // not affect the original.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// サーバのIPアドレスを4つの数値文字列に分ける
        /// </summary>
        /// <returns>IPアドレスの各部(足りない部分は空文字列)</returns>
        public string[] GetIpAry()
        {
            // A null name becomes empty. The result always has four entries: a name with two
            // dot-separated parts fills the first two and leaves two empty strings, and a fifth or
            // later part is dropped. Parts are not checked to be numeric.
            string[] parts = (this.StrFtpServerName ?? "").Split('.');
            string[] ipAry = new string[4] { "", "", "", "" };
            for (int i = 0; i < ipAry.Length && i < parts.Length; i++)
            {
                ipAry[i] = parts[i];
            }
            return ipAry;
        }

        /// <summary>
        /// サーバ・ログイン情報が未設定(初期値のまま)か
        /// </summary>
        /// <returns>true：未設定</returns>
        public bool IsDefault()
        {
            // Compares against a freshly constructed instance, so the defaults live only in the
            // property initialisers. PLCSeries is not compared, so a record whose only change is
            // its series still counts as default.
            FtpData init = new FtpData();
            return this.FtpServerType == init.FtpServerType && this.StrFtpServerName == init.StrFtpServerName
                && this.IPortNumber == init.IPortNumber && this.StrLoginUserName == init.StrLoginUserName
                && this.StrLoginPassword == init.StrLoginPassword && this.StrDirectry == init.StrDirectry
                && this.FtpModeType == init.FtpModeType;
        }
    }
}
