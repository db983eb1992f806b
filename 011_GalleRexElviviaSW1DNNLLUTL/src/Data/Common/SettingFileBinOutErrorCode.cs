/*
 * Builds the error code used for settings file binary input and output errors. The constructor
 * fixes the GUI icon id to 3, the screen id and unique code to 0 and the library id to 4, while
 * the library function id and library unique code come from the caller and are stored in fields
 * inherited from AppErrorCode.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.AppErrorDefine;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 設定ファイルバイナリ入出力エラーのエラーコード
    /// </summary>
    internal class SettingFileBinOutErrorCode : AppErrorCode
    {
        ////////////////////////////////////////////////////////////////////////////////////
        // 設定ファイルバイナリ入出力エラーコード
        ////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 機器固有のクラスコード（システムで一意となるクラスコード）  16進数4桁
        /// </summary>
        private const UInt16 CLASS_CODE = 0x1C04;

        /// <summary>
        /// constructor
        /// 機器固有エラー
        /// </summary>
        /// <param name="_libraryFunctionId">ライブラリモジュール識別ID</param>
        /// <param name="_libraryUniqueCode">ライブラリモジュール固有コード</param>
        public SettingFileBinOutErrorCode(UInt16 _libraryFunctionId, UInt16 _libraryUniqueCode)
        {
            _guiIconId = 3;
            _guiScreenId = 0;
            _guiUniqueCode = 0;

            // Only the function id and unique code below differ between instances; every other
            // field has the same value for each error of this class.
            _libraryId = 4;
            this._libraryFunctionId = _libraryFunctionId;
            this._libraryUniqueCode = _libraryUniqueCode;
        }
    }
}
