/*
 * The icon kind attached to a message, stored as a ushort with five distinct values: None 0,
 * Information 1, Question 2, Warning 3 and Error 4. Every other member is an alias assigned from
 * one of these five, so an alias compares and casts exactly like its base member. CtrlError casts
 * the value to ushort and uses it as the icon part of its error code.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// メッセージに付けるGUIアイコンの種別。値はエラーコードのGUIアイコンID(GuiIconId)と同じ。
    /// 呼び出し側が同じ種別を別名で書いている箇所があるため、別名は同じ値に揃える。
    /// </summary>
    public enum GuiIconIdType : ushort
    {
        /// <summary>アイコンなし</summary>
        None = 0,
        /// <summary>
        /// All of these names equal 0. When several names share a value, Enum.ToString may return
        /// any one of them, so display or parsing code should not depend on a particular name.
        /// </summary>
        NONE = None, NoIcon = None, IconNone = None, NO_ICON_ID = None, NullIcon = None,
        GI_ID_NONE = None, ICON_HIDE = None, DefaultMask = None, NORMAL = None,

        /// <summary>情報</summary>
        Information = 1,
        Info = Information, INFORMATION = Information, InformationIcon = Information, Asterisk = Information,

        /// <summary>問合せ(確認)</summary>
        Question = 2,
        QUESTION = Question, Query = Question, Inquiry = Question, Confirm = Question, CONFIRM = Question,
        ConfirmWindow = Question, QUESTION_ICON_ID = Question,

        /// <summary>警告</summary>
        Warning = 3,
        WARNING = Warning, Warn = Warning, Warr = Warning, Ct_Warn = Warning, iconWarning = Warning, IconWarning = Warning,
        Exclamation = Warning, WarningExclamation = Warning, WarningMessageMRU = Warning, Caution = Warning,
        CautionIcon = Warning, Important = Warning, Warning1 = Warning, IconNo3 = Warning,

        /// <summary>エラー</summary>
        Error = 4,
        ERROR = Error, IconError = Error, MsgBoxError = Error, NG = Error, Critical = Error, Failure = Error,
        Hand = Error, Stop = Error, FileErr = Error, UserError = Error, eGuiIconId_Error = Error,
        /// <summary>
        /// Unknown is an alias of Error (4) and not a separate value, so it produces the same
        /// error-code part as Error.
        /// </summary>
        GUI_ICON_ID_TYPE_ERROR = Error, Unknown = Error, IconNo4 = Error,
    }
}
