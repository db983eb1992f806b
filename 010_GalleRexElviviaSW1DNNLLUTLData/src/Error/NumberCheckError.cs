using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 数値チェック異常(数値でない、または範囲外)
    /// </summary>
    public class NumberCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public NumberCheckError(AppErrorCode _errorCode) : base(_errorCode, Resources.NumberCheckErrorMessage)
        {
            //GUIアイコン通知(警告)
            _errorCode.GuiIconId = 3;
        }

        /// <summary>
        /// コンストラクタ(入力できる範囲を添えて表示する)
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        /// <param name="max">最大値</param>
        /// <param name="min">最小値</param>
        public NumberCheckError(AppErrorCode _errorCode, int max, int min) : this(_errorCode, string.Format("{0} ({1} - {2})", Resources.NumberCheckErrorMessage, min, max))
        {
        }

        /// <summary>
        /// コンストラクタ(表示する文言を指定する)
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        /// <param name="message">エラー内容</param>
        public NumberCheckError(AppErrorCode _errorCode, string message) : base(_errorCode, message)
        {
            //GUIアイコン通知(警告)
            _errorCode.GuiIconId = 3;
        }
    }
}
