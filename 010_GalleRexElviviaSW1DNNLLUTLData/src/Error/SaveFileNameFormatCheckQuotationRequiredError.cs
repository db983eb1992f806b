/*
 * Error for a save file name that fails the format check because double quotes are required, built
 * on DataManagerError with its resource message.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// ファイル名書式チェック保存エラー(ダブルクオーテーションなし)
    /// </summary>
    public class SaveFileNameFormatCheckQuotationRequiredError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public SaveFileNameFormatCheckQuotationRequiredError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.SaveFileNameFormatCheckQuotationRequiredErrorMessage) 
        {
            // Set after base construction, overriding any earlier icon id with 3, the value
            // DeviceCheckError comments as a warning icon.
            this._errorCode.GuiIconId = 3;
        }
    }
}
