using System.Collections.Generic;
using System.Xml.Serialization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common {
    /// <summary>
    /// 低速ユニットデータのチェック結果クラス
    /// </summary>
    public class DataManagerCheckResult : AppCheckResult {
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataManagerCheckResult() : base() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="error"></param>
        public DataManagerCheckResult(AppError error) : base(error) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorList"></param>
        public DataManagerCheckResult(List<AppError> errorList) : base(errorList) { }
        #endregion //メソッド
    }
}
