using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// アイコン種別(エラーコードのGUIアイコンID): 0 なし, 1 情報, 2 問合せ, 3 警告, 4 エラー
    /// </summary>
    public enum GuiIconId : ushort
    {
        /// <summary>
        /// These numbers are stored as raw ushort in AppErrorCode and cast back in
        /// AppError.ToMessageBoxIcon, so renumbering changes which icon existing codes show.
        /// </summary>
        None = 0,
        Information = 1,
        Question = 2,
        Warning = 3,
        Error = 4,
        /// <summary>データ管理のメッセージ(既定はエラー表示)</summary>
        Message = Error,
    }

    /// <summary>
    /// GUI画面ID
    /// </summary>
    public enum GuiScreenId : ushort
    {
        None = 0,
    }

    /// <summary>
    /// GUI機能ID
    /// </summary>
    public enum GuiFunctionId : ushort
    {
        None = 0,
    }

    /// <summary>
    /// ライブラリID
    /// </summary>
    public enum LibraryId : ushort
    {
        None = 0,
        DataManager = 1,
    }

    /// <summary>
    /// アプリケーションエラーコード: GUI側(アイコン、画面、固有コード)とライブラリ側(ID、機能、固有コード)
    /// </summary>
    [Serializable]
    public class AppErrorCode
    {
        /// <summary>
        /// 主コード
        /// </summary>
        public enum MainCode : ushort
        {
            None = 0,
            PLCLog = 4,
        }

        /// <summary>
        /// Plain ushorts rather than the enums, so any value can be held; none of them is checked
        /// against the enum values.
        /// </summary>
        protected UInt16 _guiIconId;
        protected UInt16 _guiScreenId;
        protected UInt16 _guiUniqueCode;
        protected UInt16 _libraryId;
        protected UInt16 _libraryFunctionId;
        protected UInt16 _libraryUniqueCode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppErrorCode()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppErrorCode(UInt16 guiIconId, UInt16 guiScreenId, UInt16 guiUniqueCode, UInt16 libraryId, UInt16 libraryFunctionId, UInt16 libraryUniqueCode)
        {
            _guiIconId = guiIconId;
            _guiScreenId = guiScreenId;
            _guiUniqueCode = guiUniqueCode;
            _libraryId = libraryId;
            _libraryFunctionId = libraryFunctionId;
            _libraryUniqueCode = libraryUniqueCode;
        }

        /// <summary>
        /// GUIアイコンID
        /// </summary>
        public UInt16 GuiIconId
        {
            get { return _guiIconId; }
            set { _guiIconId = value; }
        }

        /// <summary>
        /// 画面IDと固有コードを設定する(表示する画面が決めるため)
        /// </summary>
        internal void SetScreen(UInt16 guiScreenId, UInt16 guiUniqueCode)
        {
            // Overwrites both fields. AppCheckResult calls this for every error before display, so
            // the most recent caller's screen values are the ones kept.
            _guiScreenId = guiScreenId;
            _guiUniqueCode = guiUniqueCode;
        }

        /// <summary>
        /// "GGGG-SSSS-UUUU-LLLL-FFFF-CCCC" 形式のコード文字列
        /// </summary>
        public override string ToString()
        {
            // Each field is printed as four uppercase hex digits, which fits the full ushort range
            // up to FFFF. Example: icon 4 and screen 0x12 with everything else zero gives
            // "0004-0012-0000-0000-0000-0000".
            return string.Format("{0:X4}-{1:X4}-{2:X4}-{3:X4}-{4:X4}-{5:X4}", _guiIconId, _guiScreenId, _guiUniqueCode, _libraryId, _libraryFunctionId, _libraryUniqueCode);
        }
    }
}
