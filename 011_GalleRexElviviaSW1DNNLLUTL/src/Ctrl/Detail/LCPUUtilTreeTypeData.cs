/*
 * Holds one tree entry's form type together with the data that form needs. Its fields are set only
 * in the constructors. Each of the four constructors fills a different subset: the buffer capacity
 * array; the auto-start flag and data; or a setting index with log name, kind, FTP flag and
 * logging conditions. The rest keep their defaults: index -1, empty strings, false flags and null
 * references. Which properties carry data therefore depends on the constructor used.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail
{
    /// <summary>
    /// クラス　：LCPUUtilTreeTypeData
    /// 説明　　：LCPUツールのツリーに表示されるFormの情報を格納するクラス
    /// </summary>
    public class LCPUUtilTreeTypeData
    {
        #region プロパティ

        /// <summary>
        /// TreeType
        /// </summary>
        public FormType TreeType
        {
            get { return m_TreeType; }
        }

        /// <summary>
        /// SettingIndex
        /// </summary>
        public int SettingIndex
        {
            // Returns -1 unless the constructor taking a setting index was used.
            get { return m_settingIndex; }
        }

        /// <summary>
        /// StrLogName
        /// </summary>
        public string StrLogName
        {
            // Empty string when the log-name constructor was not used; that constructor stores
            // whatever it is passed, null included.
            get { return m_strLogName; }
        }

        /// <summary>
        /// StrLogKind
        /// </summary>
        public string StrLogKind
        {
            get { return m_strLogKind; }
        }

        /// <summary>
        /// True only when the setting-index constructor received bFtpEnable true; otherwise false.
        /// </summary>
        public bool BFtpEnable
        {
            get { return m_bFtpEnable; }
        }

        /// <summary>
        /// True only when the auto-start constructor received true; otherwise false.
        /// </summary>
        public bool BAutoEnable
        {
            get { return m_bAutoEnable; }
        }

        public BufferCapacityData[] BufferCapacityDataArray
        {
            // Returns the stored array itself, so changes made through any reference to it are
            // visible here.
            get { return m_bufferCapacityDataArray; }
        }

        public AutoStartData AutoStartData
        {
            // Null unless the auto-start constructor received an AutoStartData; its optional
            // argument defaults to null.
            get { return m_AutoStartData; }
        }

        public LoggingSettingData LoggingSettingData
        {
            // Null unless the setting-index constructor was given logging conditions, since that
            // argument is optional.
            get { return m_LoggingSettingData; }
        }

        #endregion プロパティ

        #region メンバ変数

        /// <summary>
        /// m_TreeType
        /// </summary>
        private FormType m_TreeType;
        /// <summary>
        /// 表示する設定番号
        /// </summary>
        private int m_settingIndex = -1;

        /// <summary>
        /// m_strLogName
        /// </summary>
        private string m_strLogName = "";
        /// <summary>
        /// m_strLogKind
        /// </summary>
        private string m_strLogKind = "";
        /// <summary>
        /// ファイル転送設定の有効無効
        /// </summary>
        private bool m_bFtpEnable;

        /// <summary>
        /// 自動記録設定の有効無効
        /// </summary>
        private bool m_bAutoEnable;

        /// <summary>
        /// バッファ容量設定データ.
        /// </summary>
        private BufferCapacityData[] m_bufferCapacityDataArray;

        /// <summary>
        /// 自動記録開始設定のデータ.
        /// </summary>
        private AutoStartData m_AutoStartData;

        /// <summary>
        /// 記録する条件データ.
        /// </summary>
        private LoggingSettingData m_LoggingSettingData;

        #endregion メンバ変数
        /// <summary>
        /// LCPUUtilTreeTypeData
        /// コンストラクタ
        /// </summary>
        /// <param name="treetype">ツリーに表示される形式</param>
        public LCPUUtilTreeTypeData(FormType treetype)
        {
            // Only the form type is set; every other field keeps its initializer default.
            m_TreeType = treetype;
        }

        /// <summary>
        /// LCPUUtilTreeTypeData
        /// コンストラクタ
        /// </summary>
        /// <param name="treetype">ツリーに表示される形式</param>
        /// <param name="bufferCapacityDataArray">バッファ容量設定のデータ配列</param>
        public LCPUUtilTreeTypeData(FormType treetype, BufferCapacityData[] bufferCapacityDataArray)
        {
            m_TreeType = treetype;
            // The array is kept by reference with no null or length check.
            m_bufferCapacityDataArray = bufferCapacityDataArray;
        }

        /// <summary>
        /// LCPUUtilTreeTypeData
        /// コンストラクタ
        /// </summary>
        /// <param name="treetype">ツリーに表示される形式</param>
        /// <param name="auto">記録の自動実行情報</param>
        public LCPUUtilTreeTypeData(FormType treetype, bool bAutoEnable, AutoStartData auto = null)
        {
            m_TreeType = treetype;
            // The flag and the data are stored independently, so BAutoEnable can be true while
            // AutoStartData is null.
            m_bAutoEnable = bAutoEnable;
            m_AutoStartData = auto;
        }

        /// <summary>
        /// LCPUUtilTreeTypeData
        /// コンストラクタ
        /// </summary>
        /// <param name="treetype">ツリーに表示される形式</param>
        /// <param name="strLogName">記録名</param>
        /// <param name="strLogKind">記録種別</param>
        public LCPUUtilTreeTypeData(FormType treetype,int iSettingIndex, string strLogName, string strLogKind,bool bFtpEnable,LoggingSettingData loggingSettingData = null)
        {
            m_TreeType = treetype;
            // Only this constructor sets the index. For example, new LCPUUtilTreeTypeData(t, 2,
            // name, kind, false) gives SettingIndex 2, BFtpEnable false and LoggingSettingData
            // null.
            m_settingIndex = iSettingIndex;
            m_LoggingSettingData = loggingSettingData;
            m_strLogName = strLogName;
            m_strLogKind = strLogKind;
            m_bFtpEnable = bFtpEnable;
        }



    }
}
