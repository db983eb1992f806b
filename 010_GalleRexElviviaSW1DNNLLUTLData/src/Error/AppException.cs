using System;
using System.Collections.Generic;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// アプリケーション例外: 検出したエラーをチェック結果として運ぶ
    /// </summary>
    public class AppException : Exception
    {
        protected AppCheckResult _result;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppException(AppError error)
            : base(error != null ? error.Message : null)
        {
            _result = new AppCheckResult(error);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppException(List<AppError> errorList)
            : base(errorList != null && errorList.Count > 0 ? errorList[0].Message : null)
        {
            _result = new AppCheckResult(errorList);
        }

        /// <summary>
        /// チェック結果
        /// </summary>
        public AppCheckResult Result
        {
            get { return _result; }
        }

        /// <summary>
        /// エラーを表示する
        /// </summary>
        public void ShowMessageBox()
        {
            _result.ShowMessageBox();
        }

        /// <summary>
        /// 表示画面のIDを付けてエラーを表示する
        /// </summary>
        public void ShowMessageBox(ushort guiScreenId)
        {
            _result.ShowMessageBox(guiScreenId);
        }

        /// <summary>
        /// 表示画面のIDと固有コードを付けてエラーを表示する
        /// </summary>
        public void ShowMessageBox(ushort guiScreenId, ushort guiUniqueCode)
        {
            _result.ShowMessageBox(guiScreenId, guiUniqueCode);
        }
    }
}
