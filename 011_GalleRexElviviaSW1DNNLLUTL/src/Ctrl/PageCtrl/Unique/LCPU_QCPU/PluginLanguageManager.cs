/*
 * Returns input-check message strings from the project resources for the culture currently in
 * Resources.Culture, through one shared instance. Each property looks up its key again on every
 * read, so a culture change shows on the next read. A key that is not in the resources comes back
 * as null from ResourceManager.GetString.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// 入力チェックのメッセージ文字列を表示言語に合わせて返すクラスです。
    /// <para>文字列はリソース（Resources.Cultureの言語）から読みます。リソースに無い文字列はnullで、
    /// その場合CustomTextBox.TextBoxValidatingが自身の既定メッセージを使います。</para>
    /// </summary>
    public class PluginLanguageManager
    {
        /// <summary>唯一のインスタンス</summary>
        private static readonly PluginLanguageManager instance = new PluginLanguageManager();

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        public static PluginLanguageManager GetInstance()
        {
            // The instance is created once, at type initialization, and holds no state of its own.
            return instance;
        }

        /// <summary>入力値が正しくない場合のメッセージ</summary>
        public string NonValidatingText
        {
            get { return Resources.ResourceManager.GetString("PluginNonValidatingText", Resources.Culture); }
        }

        /// <summary>未入力の場合のメッセージ</summary>
        public string EmptyValidatingText
        {
            get { return Resources.ResourceManager.GetString("PluginEmptyValidatingText", Resources.Culture); }
        }

        /// <summary>入力できる範囲・種類に無い場合のメッセージ</summary>
        public string NotInTypeValidatingText
        {
            get { return Resources.ResourceManager.GetString("PluginNotInTypeValidatingText", Resources.Culture); }
        }
    }
}
