using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.ResourceManagement;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// SettingFileBinOutエラークラスです。
    /// </summary>
    class SettingFileBinOutError : AppError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1C03;

        #region public methods

        /// <summary>
        /// SettingFileBinOutErrorクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorTitle">タイトル</param>
        public SettingFileBinOutError(AppErrorCode errorCode, string errorTitle)
            : base(errorCode, errorTitle)
        {
        }

        /// <summary>
        /// SettingFileBinOutErrorクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorTitle">タイトル</param>
        /// <param name="errorDetail">詳細</param>
        /// <param name="errorMeasure">対策</param>
        public SettingFileBinOutError(AppErrorCode errorCode, string errorTitle, string errorDetail, string errorMeasure)
            : base(errorCode, errorTitle, errorDetail, errorMeasure)
        {
        }

        #endregion
    }
}
