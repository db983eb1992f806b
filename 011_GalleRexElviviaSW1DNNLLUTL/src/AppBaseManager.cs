namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// アプリケーション全体で共有する状態(コードページ、編集中のロギング設定番号)
    /// </summary>
    public class AppBaseManager
    {
        private static AppBaseManager instance = new AppBaseManager();

        private int _codePage = System.Text.Encoding.Default.CodePage;
        private int _iActiveSettingIndex = -1;

        /// <summary>
        /// AppBaseManagerのインスタンスを返す。
        /// </summary>
        public static AppBaseManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 文字列の変換に使うコードページ
        /// </summary>
        public int CodePage
        {
            get { return _codePage; }
            set { _codePage = value; }
        }

        /// <summary>
        /// 表示中のロギング設定の番号(ロギング設定の画面以外では-1)
        /// </summary>
        public int IActiveSettingIndex
        {
            get { return _iActiveSettingIndex; }
            set { _iActiveSettingIndex = value; }
        }
    }
}
