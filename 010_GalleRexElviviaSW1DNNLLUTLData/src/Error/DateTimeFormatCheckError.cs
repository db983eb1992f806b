/*
 * Reports a date-time format check failure by passing the given error code and the matching
 * resource message to DataManagerError.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 日時のフォーマットチェックエラーを管理するクラスです。
    /// </summary>
    public class DateTimeFormatCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        public DateTimeFormatCheckError(AppErrorCode _errorCode)
            :base(_errorCode, Properties.Resources.DateTimeFormatCheckErrorMessage)
        {
            return;
        }
    }
}
