/*
 * Wraps an application error code with the OpenProjectFileVersionError resource text and hands
 * both to SettingFileBinOutError.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// プロジェクトファイルバージョンエラー
    /// </summary>
    internal class ProjectFileVersionError : SettingFileBinOutError
    {
        private const ushort CLASS_CODE = 0x15FE;

        public ProjectFileVersionError(AppErrorCode _errorCode) :
            base(_errorCode, Resources.OpenProjectFileVersionError)
        { }
    }
}
