using System;
using System.Collections.Generic;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// アプリケーション例外: 検出したエラーをチェック結果として運ぶ
    /// </summary>
    public class AppException : Exception
    {
        /// <summary>
        /// Never null, because both constructors set it.
        /// </summary>
        protected AppCheckResult _result;

        /// <summary>
        /// エラーを表示する契機(表示画面IDとして渡す)
        /// </summary>
        public enum TrigerTypeEnum : ushort
        {
            /// <summary>全データの確定</summary>
            CommitAll = 1,
        }

        /// <summary>
        /// エラー表示の種別(固有コードとして渡す)
        /// </summary>
        public enum TrigerModeEnum : ushort
        {
            /// <summary>通知</summary>
            Inform = 1,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppException(AppError error)
            : base(error != null ? error.Message : null)
        {
            // A null error gives a null base message and a result that holds no errors.
            _result = new AppCheckResult(error);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppException(List<AppError> errorList)
            : base(errorList != null && errorList.Count > 0 ? errorList[0].Message : null)
        {
            // Only the first error's text becomes the exception message; the full list stays in
            // Result. A null or empty list gives a null message and an empty result.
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
        /// 親画面を指定してエラーを1件ずつ表示する
        /// </summary>
        public void ShowMessageBox(System.Windows.Forms.IWin32Window owner)
        {
            // Unlike the other overloads, this one leaves the screen IDs unchanged and shows each
            // error separately, owned by the given window.
            foreach (AppError error in _result.ErrorList)
            {
                error.ShowMessageBox(owner);
            }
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
