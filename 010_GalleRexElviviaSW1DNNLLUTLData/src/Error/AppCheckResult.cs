using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// チェック結果: エラーなし、または検出したエラーの一覧
    /// </summary>
    [Serializable]
    public class AppCheckResult
    {
        /// <summary>
        /// Never null, because every constructor assigns a list.
        /// </summary>
        protected List<AppError> _errorList;

        /// <summary>
        /// コンストラクタ(エラーなし)
        /// </summary>
        public AppCheckResult()
        {
            _errorList = new List<AppError>();
        }

        /// <summary>
        /// コンストラクタ(エラー1件)
        /// </summary>
        public AppCheckResult(AppError error) : this()
        {
            // A null error gives a result with no errors, so IsError is false.
            if (error != null)
            {
                _errorList.Add(error);
            }
        }

        /// <summary>
        /// コンストラクタ(エラー一覧)
        /// </summary>
        public AppCheckResult(List<AppError> errorList)
        {
            // The caller's list is kept rather than copied, so later changes to it show up in
            // IsError and ErrorList. A null list becomes an empty one.
            _errorList = errorList ?? new List<AppError>();
        }

        /// <summary>
        /// エラーありか
        /// </summary>
        public bool IsError
        {
            get { return _errorList.Count > 0; }
        }

        /// <summary>
        /// エラー一覧
        /// </summary>
        public List<AppError> ErrorList
        {
            get { return _errorList; }
        }

        /// <summary>
        /// エラーを1件ずつ表示する
        /// </summary>
        public void ShowMessageBox()
        {
            foreach (AppError error in _errorList)
            {
                error.ShowMessageBox();
            }
        }

        /// <summary>
        /// 表示画面のIDを付けてエラーを1件ずつ表示する
        /// </summary>
        public void ShowMessageBox(ushort guiScreenId)
        {
            // Uses unique code 0.
            ShowMessageBox(guiScreenId, 0);
        }

        /// <summary>
        /// 表示画面のIDと固有コードを付けてエラーを1件ずつ表示する
        /// </summary>
        public void ShowMessageBox(ushort guiScreenId, ushort guiUniqueCode)
        {
            foreach (AppError error in _errorList)
            {
                // Overwrites the screen ID and unique code on each error's code object, and the
                // change remains after the call.
                error.ErrorCode.SetScreen(guiScreenId, guiUniqueCode);
            }
            ShowMessageBox();
        }

        /// <summary>
        /// 全エラーのタイトルをまとめて1つのメッセージボックスで表示する
        /// </summary>
        public void ShowMessageBox2(ushort guiScreenId, ushort guiUniqueCode)
        {
            // Shows nothing for an empty list; this also guards the _errorList[0] lookup below.
            if (_errorList.Count == 0)
            {
                return;
            }
            StringBuilder text = new StringBuilder();
            foreach (AppError error in _errorList)
            {
                error.ErrorCode.SetScreen(guiScreenId, guiUniqueCode);
                if (text.Length > 0)
                {
                    text.Append(Environment.NewLine);
                }
                text.Append(error.ErrorTitle);
            }
            // Only the titles are joined, one per line, without detail or measure. The icon comes
            // from the first error alone.
            MessageBox.Show(text.ToString(), Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK, AppError.ToMessageBoxIcon(_errorList[0].ErrorCode.GuiIconId));
        }
    }
}
