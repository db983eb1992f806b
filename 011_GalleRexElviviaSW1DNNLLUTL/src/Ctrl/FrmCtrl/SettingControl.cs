/*
 * Hosts a set of tab pages, each paired with a PageControl in a lookup table, and routes each menu
 * enable-check and menu command to the page paired with the currently active tab. When there is no
 * active tab, or the active tab maps to null, enable-checks return false and commands do nothing.
 * An active tab that has no entry in the table makes the dictionary lookup throw. The tab strip
 * comes from the virtual TabControl property, which returns null here, so the tab-position queries
 * depend on a derived class overriding it. Change tracking also asks the active page, and latches
 * a changed flag once that page reports edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl
{
    public class SettingControl : FormControl
    {
        /// <summary>
        /// Tabs that count as data-setting pages; the two tab-position queries test membership
        /// here, so a tab shown in TabControl but absent from this list is ignored by them.
        /// </summary>
        protected List<TabPage> listTabs = new List<TabPage>();

        /// <summary>
        /// Each tab's PageControl; every forwarding member indexes this with activeTabPage, so
        /// activeTabPage must be a key whenever it is non-null, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<TabPage, PageControl> map = new Dictionary<TabPage, PageControl>();

        protected LeaveFormType leaveFormType;
        
        /// <summary>
        /// Exposed read-only through IsNew; nothing in this class changes it from false.
        /// </summary>
        protected bool isNew = false;

        /// <summary>
        /// While this is null no page receives menu calls, and every forwarder falls back to false
        /// or no action.
        /// </summary>
        protected TabPage activeTabPage = null;

        protected SettingType settingType;

        /// <summary>
        /// Starts at -1 and is read and written only through SettingIndex; this class never
        /// interprets the value.
        /// </summary>
        protected int _settingIndex = -1;

        /// <summary>
        /// Written from outside via IsIgnoreChangedConfirm; nothing in this class reads it.
        /// </summary>
        protected bool _isIgnoreChangedConfirm = false;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SettingControl()
        {
            // Designer setup only applies resources and the control name; listTabs and map stay
            // empty for derived classes to fill.
            InitializeComponent();
        }

        /// <summary>
        /// Pattern shared by the forwarding members below: two null guards, then delegate. Example:
        /// active tab T mapped to page P returns P.IsMenuCopySettingEnabled(); with T null the
        /// result is false.
        /// </summary>
        public override bool IsMenuCopySettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuCopySettingEnabled();
                }
            }
            return false;
        }

        public override bool IsMenuPasteSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuPasteSettingEnabled();
                }
            }
            return false;
        }

        public override bool IsMenuUpperSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuUpperSettingEnabled();
                }
            }
            return false;
        }

        public override bool IsMenuCutSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuCutSettingEnabled();
                }
            }
            return false;
        }

        public override bool IsMenuDeviceDataBatchSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuDeviceDataBatchSettingEnabled();
                }
            }
            return false;
        }

        public override bool IsMenuDeleteSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuDeleteSettingEnabled();
                }
            }
            return false;
        }

        public override bool IsMenuUpSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuUpSettingEnabled();
                }
            }
            return false;
        }

        public override bool IsMenuDownSettingEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuDownSettingEnabled();
                }
            }
            return false;
        }

        /// <summary>
        /// Commands follow the same guards as the enable-checks but return nothing, so a missing or
        /// null page turns the menu action into a no-op rather than an error.
        /// </summary>
        public override void MenuCopySetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuCopySetting();
                }
            }
        }

        public override void MenuPasteSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuPasteSetting();
                }
            }
        }

        public override void MenuCutSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuCutSetting();
                }
            }
        }

        public override void MenuDeviceDataBatchSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuDeviceDataBatchSetting();
                }
            }
        }

        public override void MenuCopyInsertSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuCopyInsertSetting();
                }
            }
        }

        public override void MenuCutInsertSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuCutInsertSetting();
                }
            }
        }

        public override void MenuDeleteSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuDeleteSetting();
                }
            }
        }

        public override void MenuMoveUp()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuMoveUp();
                }
            }
        }

        public override void MenuMoveDown()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuMoveDown();
                }
            }
        }

        /// <summary>
        /// Only the active page is redrawn; pages on other tabs are not called.
        /// </summary>
        public override void MenuRedraw()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuRedraw();
                }
            }
        }

        public override void MenuReplaceDevicePreProcess()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuReplaceDevicePreProcess();
                }
            }
        }

        public SettingType SettingType
        {
            get { return settingType;}
        }
        /// <summary>
        /// Plain storage with no range check; -1 is the initial value.
        /// </summary>
        public int SettingIndex
        {
            set
            {
                _settingIndex = value;
            }
            get { return _settingIndex;}
        }

        /// <summary>
        /// Setter only, so callers cannot read the flag back through this property.
        /// </summary>
        public bool IsIgnoreChangedConfirm
        {
            set
            {
                _isIgnoreChangedConfirm = value;
            }
        }
        /// <summary>
        /// Latches: the getter sets _isChanged to true when the active page reports changes but
        /// never clears it, so switching afterwards to an unchanged tab does not reset the result.
        /// Only the active page is polled, so edits on another tab count only if they were seen
        /// while that tab was active. Reading this property therefore has a side effect.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                if (this.activeTabPage != null)
                {
                    PageControl page = this.map[this.activeTabPage];
                    if (page != null)
                    {
                        if (page.IsChanged)
                        {
                            _isChanged = true;
                        }
                    }
                }
                // The result comes from the base implementation, which runs after _isChanged has
                // just been updated.
                return base.IsChanged;
            }
        }

        public bool IsNew
        {
            get { return isNew; }
        }

        /// <summary>
        /// True when any tab after the selected one is in listTabs. Example: TabPages [A,B,C],
        /// SelectedIndex 0, listTabs {C} gives true at i = 2; with B selected and listTabs {A} it
        /// gives false. When nothing is selected SelectedIndex is -1, so any listed tab qualifies.
        /// </summary>
        public bool IsDataSetPageAfterSelected()
        {
            for (int i = 0; i < TabControl.TabPages.Count; i++)
            {
                if (i > TabControl.SelectedIndex && listTabs.Contains(TabControl.TabPages[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null here; derived classes must override it before IsDataSetPageAfterSelected or
        /// IsDataSetPageAfterTabPage is called, since both dereference it.
        /// </summary>
        public virtual TabControl TabControl
        {
            get { return null; }
        }

        /// <summary>
        /// Gives the focused control inside the active page, or null when there is no active tab or
        /// it maps to null.
        /// </summary>
        public Control ActiveFormControl
        {
            get 
            {
                if (this.activeTabPage != null)
                {
                    PageControl page = this.map[this.activeTabPage];
                    if (page != null)
                    {
                        return page.ActiveControl;
                    }
                }
                return null; 
            }
        }

        public List<TabPage> ListTabs
        {
            get { return listTabs; }
        }

        public TabPage ActiveTabPage
        {
            get { return activeTabPage; }
        }

        /// <summary>
        /// Like IsDataSetPageAfterSelected, but the start index comes from the given tab's position
        /// in TabControl.TabPages. A tab missing from listTabs gives
        /// false.
        /// </summary>
        public bool IsDataSetPageAfterTabPage(TabPage tabPage)
        {
            // A tab that is in listTabs but no longer in TabPages also gets -1 from IndexOf, and
            // so returns false.
            int selectedIdx = listTabs.Contains(tabPage) ? TabControl.TabPages.IndexOf(tabPage) : -1;
            if (selectedIdx == -1)
            {
                return false;
            }
            // Example: TabPages [A,B,C], tabPage B at index 1, listTabs {B,C}: C at index 2
            // matches, so the result is true.
            for (int i = 0; i < TabControl.TabPages.Count; i++)
            {
                if (i > selectedIdx && listTabs.Contains(TabControl.TabPages[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clipboard menu items use the same active-page forwarding and null fallbacks.
        /// </summary>
        public override bool IsMenuPasteClipboardDataEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuPasteClipboardDataEnabled();
                }
            }
            return false;
        }

        public override bool IsMenuInsertClipboardDataEnabled()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    return page.IsMenuInsertClipboardDataEnabled();
                }
            }
            return false;
        }

        public override void MenuPasteClipboardData()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuPasteClipboardData();
                }
            }
        }

        public override void MenuInsertClipboardData()
        {
            if (this.activeTabPage != null)
            {
                PageControl page = this.map[this.activeTabPage];
                if (page != null)
                {
                    page.MenuInsertClipboardData();
                }
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are released, and only on an explicit Dispose; the
            // tab-to-page map and its pages are not disposed here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingControl));
            this.SuspendLayout();
            // 
            // SettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SettingControl";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
