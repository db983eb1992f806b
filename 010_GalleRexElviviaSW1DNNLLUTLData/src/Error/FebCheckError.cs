/*
 * Builds a DataManagerError that pairs the caller's error code with the fixed FebCheckErrorMessage
 * resource text, so every instance shares that message and differs only in code.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    public class FebCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        public FebCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.FebCheckErrorMessage)
        {
            // 処理なし
        }
    }
}
