using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.Error
{
    /// <summary>
    /// ラベル解析の致命的異常(ラベルを解析できない)
    /// </summary>
    public class LabelFatalError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        /// <param name="message">エラー内容</param>
        public LabelFatalError(AppErrorCode _errorCode, string message) : base(_errorCode, message)
        {
            //GUIアイコン通知(エラー)
            _errorCode.GuiIconId = 4;
        }
    }
}
