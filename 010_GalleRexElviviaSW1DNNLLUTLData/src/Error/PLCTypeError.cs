using System.Xml.Serialization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error {
    /// <summary>
    /// CPU型式エラークラス
    /// </summary>
    public class PLCTypeError : CommunicationError {
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        /// <param name="uiErrorCode"></param>
        public PLCTypeError(AppErrorCode _errorCode, uint uiErrorCode) :
            base(_errorCode, Properties.Resources.OnlinePLCTypeNoSupport, uiErrorCode) {
        }
        #endregion //メソッド
    }
}
