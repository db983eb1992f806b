/*
 * Reports a save file name format check failure with the given error code and its resource
 * message, and also sets an icon id.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 保存ファイル名のフォーマットチェックエラーを管理するクラスです。
    /// </summary>
    public class SaveFileNameFormatCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        public SaveFileNameFormatCheckError(AppErrorCode _errorCode)
            :base(_errorCode, Properties.Resources.SaveFileNameFormatCheckErrorMessage)
        {
            // This runs after the base constructor, so it acts on the _errorCode that the base
            // holds and sets its GuiIconId to 3.
            this._errorCode.GuiIconId = 3;
        }
    }
}
