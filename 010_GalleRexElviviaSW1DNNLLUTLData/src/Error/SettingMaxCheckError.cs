using System;
using System.Xml.Serialization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error {
    /// <summary>
    /// 総計設定数エラークラス
    /// </summary>
    public class SettingMaxCheckError : DataManagerError {
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        /// <param name="settingDataMax"></param>
        public SettingMaxCheckError(AppErrorCode _errorCode, int settingDataMax) :
            base(_errorCode, String.Format(Properties.Resources.SettingMaxCheckErrorMessage, settingDataMax.ToString())) {
        }
        #endregion //メソッド
    }
}
