/*
 * Holds the forward setting for extended logging as a single byte that starts at 0, and is marked
 * Serializable. Clone makes a new instance and copies that byte across. A byte is a value type and
 * the only field, so the copy shares no state with the original.
 */
using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// 拡張ロギングの転送設定
    /// </summary>
    [Serializable]
    public class ExtendLoggingForwardSetting : ICloneable
    {

        private byte m_bExtendForwardSetting;      // 拡張ロギングの転送設定
        /// <summary>
        /// 拡張ロギングの転送設定
        /// </summary>
        public byte BExtendForwardSetting
        {
            get { return this.m_bExtendForwardSetting; }
            set { this.m_bExtendForwardSetting = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExtendLoggingForwardSetting()
        {
            this.m_bExtendForwardSetting = 0;
        }

        #region ICloneable メンバ

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {            
            ExtendLoggingForwardSetting _clone = new ExtendLoggingForwardSetting();
            // The setter takes any byte from 0 to 255 as given, so the clone matches the source
            // exactly.
            _clone.BExtendForwardSetting = this.BExtendForwardSetting;
            return _clone;
        }

        #endregion
    }
}
