using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// プロジェクトオープン異常を検知場合のエラー
    /// </summary>
    public class OpenProjectError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public OpenProjectError(AppErrorCode _errorCode) : base(_errorCode, Resources.OpenProjectErrorMessage) { }
    }
}
