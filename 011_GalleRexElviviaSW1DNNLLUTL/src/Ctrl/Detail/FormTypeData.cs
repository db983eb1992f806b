using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail
{
    /// <summary>
    /// 作成するFormの形態の管理を行うクラスです。
    /// </summary>
    public class FormTypeData
    {
        /// <summary>
        /// フォーム形態
        /// </summary>
        private FormType _formType;

        /// <summary>
        /// 対象データ設定番号
        /// </summary>
        private int _settingIndex;
        /// <summary>
        /// 対象データ設定タブ番号
        /// </summary>
        private int m_settingTabIndex = -1;
        /// <summary>
        /// 対象データ設定タブ番号
        /// </summary>
        public int SettingTabIndex
        {
            get
            {
                // This is -1 unless the three-argument constructor set a tab number.
                return m_settingTabIndex;
            }
        }
        /// <summary>
        /// 新規にインスタンスを初期化します。
        /// </summary>
        /// <param name="formType">フォーム形態</param>
        public FormTypeData(FormType formType)
        {
            _formType = formType;
        }

        /// <summary>
        /// 新規にインスタンスを初期化します。
        /// </summary>
        /// <param name="formType">フォーム形態</param>
        /// <param name="settingIndex">対象データ設定番号</param>
        public FormTypeData(FormType formType, int settingIndex)
        {
            // SettingIndex defaults to 0 when the one-argument constructor is used.
            _formType = formType;
            _settingIndex = settingIndex;
        }

        /// <summary>
        /// 新規にインスタンスを初期化します。
        /// </summary>
        /// <param name="formType">フォーム形態</param>
        /// <param name="settingIndex">対象データ設定番号</param>
        /// <param name="settingTabIndex">対象データ設定タブ番号</param>
        public FormTypeData(FormType formType, int settingIndex,int settingTabIndex)
        {
            _formType = formType;
            _settingIndex = settingIndex;
            m_settingTabIndex = settingTabIndex;
        }

        /// <summary>
        /// フォーム形態を取得します。
        /// </summary>
        /// <returns>フォーム形態</returns>
        public FormType FormType
        {
            get
            {
                return  _formType;
            }
        }

        /// <summary>
        /// 対象データ設定番号を取得します。
        /// </summary>
        /// <returns>対象データ設定番号</returns>
        public int SettingIndex
        {
            get
            {
                return _settingIndex;
            }
        }
    }
}
