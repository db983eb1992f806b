using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 通信エラー: 通信ライブラリの終了コードを詳細に持つ
    /// </summary>
    [Serializable]
    public class CommunicationError : AppError
    {
        private uint _uiErrorCode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommunicationError(AppErrorCode _errorCode, string errorTitle, uint uiErrorCode)
            : base(_errorCode, errorTitle, string.Format(Properties.Resources.CommunicationErrorCodeFormat, uiErrorCode), null)
        {
            _uiErrorCode = uiErrorCode;
        }

        /// <summary>
        /// 通信ライブラリの終了コード
        /// </summary>
        public uint UiErrorCode
        {
            get { return _uiErrorCode; }
        }
    }
}
