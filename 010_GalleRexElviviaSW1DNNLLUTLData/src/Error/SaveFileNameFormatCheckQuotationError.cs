/*
 * Error for a save file name that fails the format check with double quotes, passing the
 * AppErrorCode and its resource message to DataManagerError.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// ファイル名書式チェック保存エラー(ダブルクオーテーション付き)
    /// </summary>
    public class SaveFileNameFormatCheckQuotationError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public SaveFileNameFormatCheckQuotationError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.SaveFileNameFormatCheckQuotationErrorMessage)
        {
            // Runs after the base constructor, so it replaces any icon id left there.
            // DeviceCheckError marks the same value 3 as a warning.
            this._errorCode.GuiIconId = 3;
        }
    }
}
