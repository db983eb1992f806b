/*
 * Lets the user pick the display language from three fixed locale IDs. Load selects the stored
 * one, and OK writes the choice to the registry, where the class summary says it takes effect at
 * the next start. Cancel writes nothing.
 */
using System;
using System.Globalization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// クラス:SwitchDisplayLanguageForm
    /// 説明　:表示言語切替ダイアログ（選択した言語は次回起動時に有効）
    /// </summary>
    public partial class SwitchDisplayLanguageForm : DialogForm
    {
        /// <summary>
        /// 選択できる言語ID（英語、日本語、中国語(簡体字)）
        /// </summary>
        private static readonly int[] LanguageIDs = { 1033, 1041, 2052 };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SwitchDisplayLanguageForm()
        {
            InitializeComponent();
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
        }

        /// <summary>
        /// 言語一覧を表示し、現在の表示言語を選択する
        /// </summary>
        private void SwitchDisplayLanguageForm_Load(object sender, EventArgs e)
        {
            int current = AppManager.GetLanguageIDForReg();
            cmbLanguage.Items.Clear();
            foreach (int id in LanguageIDs)
            {
                cmbLanguage.Items.Add(new CultureInfo(id).NativeName);
            }
            // IndexOf gives -1 for a stored ID not in the list, for example 1031, so Math.Max
            // falls back to index 0, English. The combo index and the array index stay aligned
            // because items are added in array order.
            cmbLanguage.SelectedIndex = Math.Max(0, Array.IndexOf(LanguageIDs, current));
        }

        /// <summary>
        /// 選択した言語をレジストリに保存する
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedIndex is never -1 here because Load always selects an item and the
            // DropDownList style cannot clear it.
            RegistryAccessor.SetLanguageID(LanguageIDs[cmbLanguage.SelectedIndex]);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
