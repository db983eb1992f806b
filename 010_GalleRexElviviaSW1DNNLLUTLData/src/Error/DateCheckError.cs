using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 日付チェックエラー
    /// </summary>
    public class DateCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        public DateCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.DateCheckErrorMessage)
        {
            // 処理なし
        }
    }
}
