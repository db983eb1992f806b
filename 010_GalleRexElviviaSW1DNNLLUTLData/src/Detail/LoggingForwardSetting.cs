/*
 * Holds the FTP transfer options for finished logging files: whether to transfer, the server,
 * timeout and retry seconds, deletion after transfer, folder mirroring and an extended-logging
 * byte. Clone and IsDefault both handle the nested FtpData separately from the other members.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// ロギングファイルの転送(FTP)設定データ
    /// </summary>
    [Serializable]
    public class LoggingForwardSetting : ICloneable
    {
        /// <summary>転送する</summary>
        public bool BTransferEnable { get; set; }

        /// <summary>転送先FTPサーバ</summary>
        public FtpData FtpSetting { get; set; } = new FtpData();

        /// <summary>タイムアウト時間(秒)</summary>
        public int ITimeOut { get; set; }

        /// <summary>再試行時間(秒)</summary>
        public int IRetryTime { get; set; }

        /// <summary>転送後にファイルを削除する</summary>
        public bool BDeleteFileEnable { get; set; }

        /// <summary>フォルダ構成を合わせる</summary>
        public bool BMatchDirectoryConfigurationEnable { get; set; }

        /// <summary>拡張ロギングの転送設定</summary>
        public byte BExtendForwardSetting { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            LoggingForwardSetting clone = (LoggingForwardSetting)this.MemberwiseClone();
            // MemberwiseClone already copies the bool, int and byte members. FtpSetting is the
            // only reference, so it is cloned to keep edits on the copy away from the original,
            // and a null stays null.
            clone.FtpSetting = this.FtpSetting == null ? null : (FtpData)this.FtpSetting.Clone();
            return clone;
        }

        /// <summary>
        /// 初期値のままか
        /// </summary>
        /// <returns>true：初期値</returns>
        public bool IsDefault()
        {
            // A fresh instance supplies the defaults to compare against, so changing a property
            // initializer changes what counts as default. A null FtpSetting is also treated as
            // default.
            LoggingForwardSetting init = new LoggingForwardSetting();
            return this.BTransferEnable == init.BTransferEnable && this.ITimeOut == init.ITimeOut && this.IRetryTime == init.IRetryTime
                && this.BDeleteFileEnable == init.BDeleteFileEnable && this.BMatchDirectoryConfigurationEnable == init.BMatchDirectoryConfigurationEnable
                && this.BExtendForwardSetting == init.BExtendForwardSetting && (this.FtpSetting == null || this.FtpSetting.IsDefault());
        }
    }
}
