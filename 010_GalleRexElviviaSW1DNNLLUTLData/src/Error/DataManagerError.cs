using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// データ管理で検出したエラー
    /// </summary>
    [Serializable]
    public class DataManagerError : AppError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataManagerError(AppErrorCode _errorCode, string errorTitle)
            : base(_errorCode, errorTitle)
        {
        }
    }
}
