using System;
using System.Text;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// アプリケーションエラー: エラーコードと表示する文言(タイトル、詳細、対策)
    /// </summary>
    [Serializable]
    public class AppError
    {
        protected AppErrorCode _errorCode;
        protected string _errorTitle;
        protected string _errorDetail;
        protected string _errorMeasure;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppError(AppErrorCode errorCode, string errorTitle)
            : this(errorCode, errorTitle, null, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppError(AppErrorCode errorCode, string errorTitle, string errorDetail, string errorMeasure)
        {
            // A null code is replaced by a default AppErrorCode whose fields are all zero, so
            // ErrorCode is never null and such an error shows with no icon.
            _errorCode = errorCode ?? new AppErrorCode();
            _errorTitle = errorTitle;
            _errorDetail = errorDetail;
            _errorMeasure = errorMeasure;
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public AppErrorCode ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// エラータイトル(メッセージ本文)
        /// </summary>
        public string ErrorTitle
        {
            get { return _errorTitle; }
        }

        /// <summary>
        /// 表示文言: タイトル、詳細、対策を行ごとに並べる
        /// </summary>
        public string Message
        {
            get
            {
                // A null title becomes empty text. A null or empty detail or measure is skipped,
                // so no blank lines appear. Example: title "A", no detail and measure "B" gives
                // "A", a newline, then "B".
                StringBuilder text = new StringBuilder(_errorTitle ?? "");
                if (!string.IsNullOrEmpty(_errorDetail))
                {
                    text.Append(Environment.NewLine).Append(_errorDetail);
                }
                if (!string.IsNullOrEmpty(_errorMeasure))
                {
                    text.Append(Environment.NewLine).Append(_errorMeasure);
                }
                return text.ToString();
            }
        }

        /// <summary>
        /// GUIアイコンIDに合うメッセージボックスのアイコン
        /// </summary>
        internal static MessageBoxIcon ToMessageBoxIcon(ushort guiIconId)
        {
            // The raw ushort is cast to the enum; any value outside 1 to 4, including 0, gives no
            // icon. Message has the same value as Error, so it shows the error icon.
            switch ((GuiIconId)guiIconId)
            {
                case SW1DNN_LLUTL.GuiIconId.Information: return MessageBoxIcon.Information;
                case SW1DNN_LLUTL.GuiIconId.Question: return MessageBoxIcon.Question;
                case SW1DNN_LLUTL.GuiIconId.Warning: return MessageBoxIcon.Warning;
                case SW1DNN_LLUTL.GuiIconId.Error: return MessageBoxIcon.Error;
                default: return MessageBoxIcon.None;
            }
        }

        /// <summary>
        /// エラーをメッセージボックスで表示する
        /// </summary>
        public DialogResult ShowMessageBox()
        {
            return ShowMessageBox(null, MessageBoxButtons.OK);
        }

        /// <summary>
        /// エラーをメッセージボックスで表示する
        /// </summary>
        public DialogResult ShowMessageBox(IWin32Window owner)
        {
            return ShowMessageBox(owner, MessageBoxButtons.OK);
        }

        /// <summary>
        /// エラーをメッセージボックスで表示する
        /// </summary>
        public DialogResult ShowMessageBox(MessageBoxButtons buttons)
        {
            return ShowMessageBox(null, buttons);
        }

        /// <summary>
        /// エラーをメッセージボックスで表示する
        /// </summary>
        public DialogResult ShowMessageBox(IWin32Window owner, MessageBoxButtons buttons)
        {
            // The icon follows the error code's GuiIconId.
            MessageBoxIcon icon = ToMessageBoxIcon(_errorCode.GuiIconId);
            // A null owner selects the MessageBox.Show overload without an owner window.
            if (owner == null)
            {
                return MessageBox.Show(Message, Properties.Resources.MessageBoxCaption, buttons, icon);
            }
            return MessageBox.Show(owner, Message, Properties.Resources.MessageBoxCaption, buttons, icon);
        }
    }
}
