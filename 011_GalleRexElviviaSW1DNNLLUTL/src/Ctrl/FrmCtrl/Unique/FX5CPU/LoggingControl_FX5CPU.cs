/*
 * Drives a step-by-step editor for one logging setting, identified by the inherited setting index,
 * as a row of tab pages that each host their own page control. EnterForm loads or creates the
 * setting, opens a change session and builds the tab set for the logging type. Back, Next and
 * SetTabPage then move between pages, and each move lets the current page validate itself on
 * leaving. The inherited list of visited tabs records the pages the user has reached, and that
 * list drives both the tab colouring and the checks made on OK. LeaveForm either commits the
 * session after those checks or rolls it back after asking the user to confirm.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU
{
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class LoggingControl_FX5CPU : SettingControl
    {
        /// <summary>
        /// Set by EnterForm when no stored setting existed at the index and a default one had to be
        /// created; exposed through BIsNewItem.
        /// </summary>
        private bool _bIsNewItem;
        /// <summary>
        /// True only while this code changes the selected tab itself; tabPages_Selecting cancels
        /// every tab change made while it is false.
        /// </summary>
        private bool m_MoveFlg;
        /// <summary>
        /// Records which tab layout RedrawTabsLoggingType built last, Trigger or Interval;
        /// LeaveForm reads it as its final step.
        /// </summary>
        private LoggingType tmpLoggingType;
        /// <summary>
        /// Control whose input was being handled when the Cancel button already had focus; set by
        /// IsCancelBtmFocused and cleared on every Cancel click.
        /// </summary>
        private Control m_InpuCtrl;
        /// <summary>
        /// Index of the tab EnterForm selects first; SetInitPage keeps it at zero or above.
        /// </summary>
        private int m_iInitTabindex;
        private IContainer components;
        private Button btnCancel;
        private Button btnBack;
        private Button btnNext;
        private Button btnOk;
        private TabPage tabPageLoggingComplete;
        private TabPage tabPageLoggingSave;
        private LoggingSaveControl_FX5CPU ctrlLoggingSave;
        private TabPage tabPageLoggingCsv;
        private LoggingOutputControl_FX5CPU ctrlLoggingCsv;
        private TabPage tabPageLoggingLine;
        private LoggingLineControl_FX5CPU ctrlLoggingLine;
        private TabPage tabPageLoggingTrigger;
        private LoggingTriggerControl_FX5CPU ctrlLoggingTrigger;
        private TabPage tabPageLoggingData;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingDataControl_RCPU ctrlLoggingData;
        private TabPage tabPageLoggingInterval;
        private LoggingIntervalControl_FX5CPU ctrlLoggingInterval;
        private TabPage tabPageLoggingType;
        private LoggingTypeControl_FX5CPU ctrlLoggingType;
        private CustomTabControl tabPages;
        private LoggingCompleteControl_FX5CPU ctrlLoggingComplete;
        private SettingTitleLabel2 lblSettingTitle;
        private TabPage tabPageLoggingMovement;
        private LoggingMovementControl_FX5CPU ctrlLoggingMovement;

        /// <summary>
        /// Win32 GetKeyState; LeaveForm tests the high bit (0x8000) of the result, which is set
        /// while the key is held down.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// Links every page control back to this control, maps each tab page to its page control,
        /// and stores each tab's display name in its Tag. LeaveForm puts the Trigger tab's Tag into
        /// an error message.
        /// </summary>
        public LoggingControl_FX5CPU()
        {
            this.InitializeComponent();
            base.settingType = SettingType.Logging;
            this.ctrlLoggingType.SettingControl = this;
            this.ctrlLoggingInterval.SettingControl = this;
            this.ctrlLoggingData.SettingControl = this;
            this.ctrlLoggingTrigger.SettingControl = this;
            this.ctrlLoggingLine.SettingControl = this;
            this.ctrlLoggingCsv.SettingControl = this;
            this.ctrlLoggingSave.SettingControl = this;
            this.ctrlLoggingComplete.SettingControl = this;
            this.ctrlLoggingMovement.SettingControl = this;
            base.map.Add(this.tabPageLoggingType, this.ctrlLoggingType);
            base.map.Add(this.tabPageLoggingInterval, this.ctrlLoggingInterval);
            base.map.Add(this.tabPageLoggingData, this.ctrlLoggingData);
            base.map.Add(this.tabPageLoggingTrigger, this.ctrlLoggingTrigger);
            base.map.Add(this.tabPageLoggingLine, this.ctrlLoggingLine);
            base.map.Add(this.tabPageLoggingCsv, this.ctrlLoggingCsv);
            base.map.Add(this.tabPageLoggingSave, this.ctrlLoggingSave);
            base.map.Add(this.tabPageLoggingMovement, this.ctrlLoggingMovement);
            base.map.Add(this.tabPageLoggingComplete, this.ctrlLoggingComplete);
            this.tabPageLoggingType.Tag = Resources.LoggingControlTabNameType;
            this.tabPageLoggingInterval.Tag = Resources.LoggingControlTabNameInterval;
            this.tabPageLoggingData.Tag = Resources.LoggingControlTabNameData;
            this.tabPageLoggingTrigger.Tag = Resources.LoggingControlTabNameTrigger;
            this.tabPageLoggingLine.Tag = Resources.LoggingControlTabNameLine;
            this.tabPageLoggingCsv.Tag = Resources.LoggingControlTabNameOutput;
            this.tabPageLoggingSave.Tag = Resources.LoggingControlTabNameSave;
            this.tabPageLoggingMovement.Tag = Resources.LoggingControlTabNameMovement;
            this.tabPageLoggingComplete.Tag = Resources.LoggingControlTabNameComplete;
        }

        /// <summary>
        /// Moves one tab to the left. Back is enabled only when SelectedIndex is above 0 (see
        /// RedrawButtons), so SelectedIndex - 1 is a valid index. The false passed to LeavePage
        /// marks a backward move, and the current page can veto the move through the cancel flag.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            bool o_Cancelflg = false;
            PageControl ctrlPage = base.map[base.activeTabPage];
            ctrlPage.LeavePage(ref o_Cancelflg, false);
            if (!o_Cancelflg)
            {
                // A page that fails its required-input check is dropped from the visited list, so
                // its tab is drawn unhighlighted and the OK checks in LeaveForm treat it as not
                // visited.
                if (!ctrlPage.CheckPageRequired())
                {
                    TabPage rmvPage = base.activeTabPage;
                    if (base.listTabs.IndexOf(rmvPage) != -1)
                    {
                        base.listTabs.Remove(rmvPage);
                    }
                }
                TabPage addPage = this.tabPages.TabPages[this.tabPages.SelectedIndex - 1];
                if (base.listTabs.IndexOf(addPage) == -1)
                {
                    base.listTabs.Add(addPage);
                }
                // The flag must be set before SelectedIndex changes, or tabPages_Selecting would
                // cancel the switch. It is cleared before MoveFocus, so later tab changes from the
                // user are blocked again.
                this.m_MoveFlg = true;
                this.tabPages.SelectedIndex--;
                base.activeTabPage = this.tabPages.SelectedTab;
                this.SetTreeSelect();
                this.RedrawButtons();
                ctrlPage = base.map[base.activeTabPage];
                ctrlPage.EnterPage();
                // Lets the new page save the text of its active control, and the caret is then put
                // at the start of a text box with nothing selected.
                ctrlPage.ActiveControlBackupText();
                if (ctrlPage.ActiveControl is CustomTextBox)
                {
                    ((CustomTextBox)ctrlPage.ActiveControl).SelectionLength = 0;
                    ((CustomTextBox)ctrlPage.ActiveControl).SelectionStart = 0;
                }
                this.m_MoveFlg = false;
                ctrlPage.MoveFocus();
            }
        }

        /// <summary>
        /// Records the Cancel leave type before ChangeFormSummary is called, so that LeaveForm
        /// takes the confirm-and-rollback branch.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.leaveFormType = LeaveFormType.BtnCancel;
            bool o_changeFlg = false;
            AppManager.GetInstance().ChangeFormSummary(ref o_changeFlg, true);
            // Runs only when the change flag comes back true and IsCancelBtmFocused had stored an
            // input control. The text the user typed is kept, the box is rolled back and focused,
            // and then the kept text is written back and fully selected.
            if (o_changeFlg && (this.m_InpuCtrl != null))
            {
                string strCancel = "";
                CustomTextBox ctb = this.m_InpuCtrl as CustomTextBox;
                if (ctb != null)
                {
                    strCancel = ctb.Text;
                    ctb.RollbackText();
                }
                this.m_InpuCtrl.Focus();
                if (ctb != null)
                {
                    ctb.Text = strCancel;
                    ctb.Select(0, strCancel.Length);
                }
            }
            this.m_InpuCtrl = null;
        }

        /// <summary>
        /// Mirrors btnBack_Click but moves one tab to the right and passes true to LeavePage. Next
        /// is enabled only while SelectedIndex is below TabCount - 1, so SelectedIndex + 1 is
        /// valid.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            bool o_Cancelflg = false;
            PageControl ctrlPage = base.map[base.activeTabPage];
            ctrlPage.LeavePage(ref o_Cancelflg, true);
            if (!o_Cancelflg)
            {
                if (!ctrlPage.CheckPageRequired())
                {
                    TabPage rmvPage = base.activeTabPage;
                    if (base.listTabs.IndexOf(rmvPage) != -1)
                    {
                        base.listTabs.Remove(rmvPage);
                    }
                }
                TabPage addPage = this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];
                if (base.listTabs.IndexOf(addPage) == -1)
                {
                    base.listTabs.Add(addPage);
                }
                this.m_MoveFlg = true;
                this.tabPages.SelectedIndex++;
                base.activeTabPage = this.tabPages.SelectedTab;
                this.SetTreeSelect();
                this.RedrawButtons();
                ctrlPage = base.map[base.activeTabPage];
                ctrlPage.EnterPage();
                ctrlPage.ActiveControlBackupText();
                if (ctrlPage.ActiveControl is CustomTextBox)
                {
                    ((CustomTextBox)ctrlPage.ActiveControl).SelectionLength = 0;
                    ((CustomTextBox)ctrlPage.ActiveControl).SelectionStart = 0;
                }
                this.m_MoveFlg = false;
                ctrlPage.MoveFocus();
            }
        }

        /// <summary>
        /// Records the OK leave type before ChangeFormSummary is called, so that LeaveForm runs the
        /// validate-and-commit branch.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            base.leaveFormType = LeaveFormType.BtnOk;
            bool o_changeFlg = false;
            AppManager.GetInstance().ChangeFormSummary(ref o_changeFlg, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens a change session on the shared DataManager, and LeaveForm later ends it with
        /// Commit or Rollback. When the array slot for this index is empty, a new setting with
        /// numbered defaults is stored there, and only the starting tab is marked as visited.
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();
            this._bIsNewItem = false;
            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[base._settingIndex];
            if (loggingSettingData == null)
            {
                this._bIsNewItem = true;
                loggingSettingData = new LoggingSettingData();

                // 出力CSVデータ
                string name = string.Format(Resources.LoggingCsvDataFileCommentInitFormat, base._settingIndex + 1);
                loggingSettingData.LoggingCsvData.StrFileComment = name;

                // 保存データ
                string format = string.Format(Resources.LoggingSaveDataFileNameInitFormat, base._settingIndex + 1);
                loggingSettingData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(base.settingType, format, loggingSettingData);

                // ロギング名称
                string loggingNameFormat = string.Format(Resources.LoggingSaveDataFileNameInitFormat, base._settingIndex + 1);
                loggingSettingData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, loggingNameFormat);

                dataManager.SettingData.LoggingSettingDataArray[base._settingIndex] = loggingSettingData;
                base.isNew = true;
                base.listTabs.Add(this.tabPages.SelectedTab);
            }
            // The type is read back from the array, so it works the same for a new setting and for
            // an existing one.
            LoggingType loggingType = dataManager.SettingData.LoggingSettingDataArray[base._settingIndex].LoggingTypeData.LoggingType;
            this.RedrawTabsLoggingType(loggingType);
            // An existing setting starts with every tab of its layout marked as visited: 9 tabs
            // for Trigger and 7 otherwise, after RedrawTabsLoggingType.
            if (!base.isNew)
            {
                for (int i = 0; i < this.tabPages.TabCount; i++)
                {
                    base.listTabs.Add(this.tabPages.TabPages[i]);
                }
            }

            // The initial selection goes through m_MoveFlg like any other move done by code.
            // SetTreeSelect and RedrawButtons then see the chosen index.
            this.m_MoveFlg = true;
            this.tabPages.SelectedIndex = this.m_iInitTabindex;
            base.activeTabPage = this.tabPages.SelectedTab;
            this.m_MoveFlg = false;

            this.SetTreeSelect();
            this.RedrawButtons();

            PageControl ctrlPage = base.map[base.activeTabPage];
            lblSettingTitle.Text = string.Format(Resources.LoggingSettingTitleFormat, base._settingIndex + 1);
            this.SetControlPos();
            ctrlPage.EnterPage();
            ctrlPage.ActiveControlBackupText();
            if (ctrlPage.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)ctrlPage.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)ctrlPage.ActiveControl).SelectionStart = 0;
            }
        }

        /// <summary>
        /// On OK, the current page is left in the forward direction, then the tab checks run and
        /// the session is committed. Any other leave type may ask the user to confirm throwing away
        /// changes, then cancels the page and rolls the session back. Every path that cancels
        /// resets the leave type to DefaultLeaveType.
        /// </summary>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);
            PageControl ctrlPage = base.map[base.activeTabPage];
            if (base.leaveFormType == LeaveFormType.BtnOk)
            {
                DataManager dataManager = DataManager.GetInstance();
                ctrlPage.LeavePage(ref isCanceled, true);
                if (isCanceled)
                {
                    base.leaveFormType = LeaveFormType.DefaultLeaveType;
                    return;
                }
                else
                {
                    // The data tab must have been visited and not dropped by a failed required
                    // check, whatever the logging type.
                    if (base.listTabs.IndexOf(this.tabPageLoggingData) == -1)
                    {
                        MessageBox.Show(this, Resources.LoggingControlErrMsgDataTab, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        isCanceled = true;
                    }
                    LoggingType newType = dataManager.SettingData.LoggingSettingDataArray[base._settingIndex].LoggingTypeData.LoggingType;
                    // Only the Trigger type also requires the Trigger tab to have been visited;
                    // its Tag supplies the tab name for the message.
                    if (!isCanceled && ((newType == LoggingType.Trigger) && (base.listTabs.IndexOf(this.tabPageLoggingTrigger) == -1)))
                    {
                        MessageBox.Show(this, string.Format(Resources.LoggingControlErrMsgEmpty, this.tabPageLoggingTrigger.Tag), Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        isCanceled = true;
                    }
                    if (!isCanceled)
                    {
                        // This is only a notice: a new setting whose Complete tab was never
                        // reached still saves, with its unvisited pages at their default values.
                        if ((base.activeTabPage != this.tabPageLoggingComplete) && (base.isNew && (base.listTabs.IndexOf(this.tabPageLoggingComplete) == -1)))
                        {
                            MessageBox.Show(this, Resources.LoggingControlMsgDefaultValue, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        dataManager.StartChange();
                        // For the Interval type the trigger-output flag of the CSV data is always
                        // stored as false.
                        if (newType == LoggingType.Interval)
                        {
                            dataManager.SettingData.LoggingSettingDataArray[base._settingIndex].LoggingCsvData.BTriggerOutput = false;
                        }
                        dataManager.Commit();
                    }
                    // After a failed check a new change session is opened, so the user can keep
                    // editing while the form stays open.
                    if (isCanceled)
                    {
                        base.leaveFormType = LeaveFormType.DefaultLeaveType;
                        dataManager.StartChange();
                        return;
                    }
                    else
                    {
                        if (this._isChanged)
                        {
                            AppManager.GetInstance().IsChanged = true;
                        }

                        // Runs after a check pass and before the final Commit, so the result of
                        // the optimization is part of what gets committed.
                        DataManager.OptimizeSettingData(base.settingType, base._settingIndex);
                        dataManager.Commit();
                    }
                }
            }
            else
            {
                // A change on the current page counts even if no earlier page reported one.
                if (ctrlPage.IsChanged)
                {
                    this._isChanged = true;
                }

                if (!this._isIgnoreChangedConfirm && this._isChanged)
                {
                    bool isXXVisualSettingDataFormSetting = false;
                    // Under the default leave type, when the tree selection is a different logging
                    // setting, a move-specific Yes/No prompt replaces the general cancel prompt.
                    // No is the default button, and answering No keeps the form open.
                    if (base.leaveFormType == LeaveFormType.DefaultLeaveType)
                    {
                        if (base.ParentForm is BaseForm)
                        {
                            GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail.FormTypeData data = ((BaseForm)base.ParentForm).GetTreeSelectItem();
                            if (((data != null) && (data.FormType == GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.FormType.LoggingSetting)) && ((data.SettingTabIndex != -1) && (base._settingIndex != data.SettingIndex)))
                            {
                                isXXVisualSettingDataFormSetting = true;
                                if (MessageBox.Show(base.ParentForm, Resources.LoggingSettingTreeMoveConfirmMsg, Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    isCanceled = true;
                                    base.leaveFormType = LeaveFormType.DefaultLeaveType;
                                    return;
                                }
                            }
                        }
                    }
                    // Otherwise the general prompt is shown, and its text differs between leaving
                    // under the default type and pressing Cancel.
                    if (!isXXVisualSettingDataFormSetting)
                    {
                        CtrlError error;
                        if (base.leaveFormType == LeaveFormType.DefaultLeaveType)
                        {
                            error = new CtrlError(GuiIconIdType.INFORMATION, 0, 0, Resources.SettingCancelConfirmMessage);
                        }
                        else
                        {
                            error = new CtrlError(GuiIconIdType.INFORMATION, 0, 0, Resources.DialogCancelConfirmMessage);
                        }
                        DialogResult result = error.ShowMessageBox(MessageBoxButtons.YesNo);
                        if (result != DialogResult.Yes)
                        {
                            isCanceled = true;
                            base.leaveFormType = LeaveFormType.DefaultLeaveType;
                            return;
                        }
                    }
                }
                // Virtual-key code 38 is the up-arrow key. When nothing changed and the key is not
                // held, moving to another logging setting in the tree still asks for confirmation.
                // Holding the key skips this prompt.
                short num3 = GetKeyState(38);
                if (((((num3 & 0x8000) == 0) && !this._isIgnoreChangedConfirm) && !this._isChanged) && (base.ParentForm is BaseForm))
                {
                    GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail.FormTypeData data2 = ((BaseForm)base.ParentForm).GetTreeSelectItem();
                    if ((((data2 != null) && (data2.FormType == GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.FormType.LoggingSetting)) && ((data2.SettingTabIndex != -1) && (base._settingIndex != data2.SettingIndex))) && (MessageBox.Show(base.ParentForm, Resources.LoggingSettingTreeMoveConfirmMsg, Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes))
                    {
                        isCanceled = true;
                        base.leaveFormType = LeaveFormType.DefaultLeaveType;
                        return;
                    }
                }
                // Every change is discarded: the page cancels its own state and the whole session
                // rolls back, including a setting that EnterForm created.
                ctrlPage.CancelPage();
                DataManager dataManager2 = DataManager.GetInstance();
                dataManager2.Rollback();
                // When the tree is locked, it is unlocked only long enough to show the tree panel,
                // and then locked again.
                if ((base.isNew || this._isChanged) && ((BaseForm)base.ParentForm).IsTreeLocked)
                {
                    ((BaseForm)base.ParentForm).IsTreeLocked = false;
                    ((BaseForm)base.ParentForm).ShowTreePanel();
                    ((BaseForm)base.ParentForm).IsTreeLocked = true;
                }
            }
            base.leaveFormType = LeaveFormType.DefaultLeaveType;
            if (this.tmpLoggingType == LoggingType.Interval)
            {
                this.TabPageLoggingTrigger.Dispose();
            }
        }

        /// <summary>
        /// Jumps straight to a tab, for example from the tree. For a new setting it does nothing
        /// and returns true. The direction passed to LeavePage comes from comparing indexes, so
        /// jumping from 2 to 5 leaves forward.
        /// </summary>
        public bool SetTabPage(int iTabIndex)
        {
            bool Cancelflg = false;
            if (!base.isNew)
            {
                PageControl ctrlPage = base.map[base.activeTabPage];
                if (this.tabPages.SelectedIndex < iTabIndex)
                {
                    ctrlPage.LeavePage(ref Cancelflg, true);
                }
                else
                {
                    ctrlPage.LeavePage(ref Cancelflg, false);
                }
                if (!Cancelflg)
                {
                    if (!ctrlPage.CheckPageRequired())
                    {
                        TabPage rmvPage = base.activeTabPage;
                        if (base.listTabs.IndexOf(rmvPage) != -1)
                        {
                            base.listTabs.Remove(rmvPage);
                        }
                    }
                    // The target page is only read and marked as visited when the index is within
                    // the shown tab set; an index past the end is refused by the check below.
                    TabPage addPage = (this.tabPages.TabPages.Count > iTabIndex) ? this.tabPages.TabPages[iTabIndex] : null;
                    // The target is marked as visited before the selection moves, so
                    // tabPages_DrawItem highlights it as soon as it is drawn.
                    if ((addPage != null) && (base.listTabs.IndexOf(addPage) == -1))
                    {
                        base.listTabs.Add(addPage);
                    }
                    this.m_MoveFlg = true;
                    if (this.tabPages.TabPages.Count > iTabIndex)
                    {
                        this.tabPages.SelectedIndex = iTabIndex;
                        base.activeTabPage = this.tabPages.SelectedTab;
                        this.SetTreeSelect();
                        this.RedrawButtons();
                        ctrlPage = base.map[base.activeTabPage];
                        ctrlPage.EnterPage();
                        ctrlPage.ActiveControlBackupText();
                        if (ctrlPage.ActiveControl is CustomTextBox)
                        {
                            ((CustomTextBox)ctrlPage.ActiveControl).SelectionLength = 0;
                            ((CustomTextBox)ctrlPage.ActiveControl).SelectionStart = 0;
                        }
                    }
                    else
                    {
                        // An index past the last tab returns false. The current page has already
                        // run LeavePage by this point and may have been dropped from the visited
                        // list.
                        Cancelflg = true;
                    }
                    this.m_MoveFlg = false;
                }
            }
            return !Cancelflg;
        }

        /// <summary>
        /// Only an existing setting is mirrored into the parent form's tree, as the setting index
        /// plus the selected tab index. A new setting leaves the tree alone.
        /// </summary>
        private void SetTreeSelect()
        {
            if (!base.isNew && (base.ParentForm is BaseForm))
            {
                ((BaseForm)base.ParentForm).SetTreeSelectDealWithTabItem(new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail.FormTypeData(GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common.FormType.LoggingSetting, base._settingIndex, this.tabPages.SelectedIndex));
                ((BaseForm)base.ParentForm).InterfaceShowToolBar();
            }
        }

        /// <summary>
        /// With 7 tabs, index 0 disables Back and index 6 disables Next.
        /// </summary>
        private void RedrawButtons()
        {
            this.btnBack.Enabled = this.tabPages.SelectedIndex > 0;
            this.btnNext.Enabled = this.tabPages.SelectedIndex < (this.tabPages.TabCount - 1);
        }

        /// <summary>
        /// Removes every tab except index 0, the type tab, and then appends the pages in order.
        /// Trigger gives 9 tabs, with Trigger and Line after Data. Interval and every other value
        /// give 7 tabs without Trigger and Line. In both layouts Movement comes before Complete.
        /// The visited list is not changed.
        /// </summary>
        public void RedrawTabsLoggingType(LoggingType loggingType)
        {
            for (int i = this.tabPages.TabPages.Count - 1; i >= 1; i--)
            {
                this.tabPages.TabPages.RemoveAt(i);
            }
            switch (loggingType)
            {
                case LoggingType.Trigger:
                    {
                        this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                        this.tabPages.TabPages.Add(this.tabPageLoggingData);
                        this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
                        this.tabPages.TabPages.Add(this.tabPageLoggingLine);
                        this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                        this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                        this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                        this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
                        this.tmpLoggingType = LoggingType.Trigger;
                        this.RedrawTabsLoggingFileType(loggingType);
                        break;
                    }
                case LoggingType.Interval:
                default:
                    {
                        this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                        this.tabPages.TabPages.Add(this.tabPageLoggingData);
                        this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                        this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                        this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                        this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
                        this.tmpLoggingType = LoggingType.Interval;
                        this.RedrawTabsLoggingFileType(loggingType);
                        break;
                    }
            }
        }

        /// <summary>
        /// The type argument is not read; only the Back/Next states are refreshed for the new tab
        /// count.
        /// </summary>
        public void RedrawTabsLoggingFileType(LoggingType loggingType)
        {
            this.RedrawButtons();
        }

        /// <summary>
        /// Raised by the type page, so choosing a different type rebuilds the tabs while the user
        /// is still editing.
        /// </summary>
        private void ctrlLoggingType_LoggingTypeChanged(LoggingType loggingType)
        {
            this.RedrawTabsLoggingType(loggingType);
        }

        /// <summary>
        /// Owner-drawn tab header. Only a visited tab that is also selected gets white text on
        /// blue; every other tab gets black text on the system control colour. Text is centered and
        /// never wraps.
        /// </summary>
        private void tabPages_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = (TabControl)sender;
            string tabText = tabControl.TabPages[e.Index].Text;
            Brush brush;
            Brush brush2;
            if (base.listTabs.IndexOf(this.tabPages.TabPages[e.Index]) >= 0)
            {
                if (e.Index == tabControl.SelectedIndex)
                {
                    brush = Brushes.White;
                    brush2 = Brushes.Blue;
                }
                else
                {
                    brush = Brushes.Black;
                    brush2 = new SolidBrush(SystemColors.Control);
                }
            }
            else
            {
                brush = Brushes.Black;
                brush2 = new SolidBrush(SystemColors.Control);
            }
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            e.Graphics.FillRectangle(brush2, e.Bounds);
            e.Graphics.DrawString(tabText, e.Font, brush, e.Bounds, format);
        }

        /// <summary>
        /// When the tab strip gets focus, focus moves into the page control of the active tab. The
        /// final branch covers the Complete page and any tab not matched above.
        /// </summary>
        private void tabPages_Enter(object sender, EventArgs e)
        {
            if (base.activeTabPage == this.tabPageLoggingType)
            {
                if (this.ActiveControl != this.ctrlLoggingType)
                {
                    this.ctrlLoggingType.Focus();
                }
            }
            else if (base.activeTabPage == this.tabPageLoggingInterval)
            {
                if (this.ActiveControl != this.ctrlLoggingInterval)
                {
                    this.ctrlLoggingInterval.Focus();
                }
            }
            else if (base.activeTabPage == this.tabPageLoggingData)
            {
                if (this.ActiveControl != this.ctrlLoggingData)
                {
                    this.ctrlLoggingData.Focus();
                }
            }
            else if (base.activeTabPage == this.tabPageLoggingTrigger)
            {
                if (this.ActiveControl != this.ctrlLoggingTrigger)
                {
                    this.ctrlLoggingTrigger.Focus();
                }
            }
            else if (base.activeTabPage == this.tabPageLoggingLine)
            {
                if (this.ActiveControl != this.ctrlLoggingLine)
                {
                    this.ctrlLoggingLine.Focus();
                }
            }
            else if (base.activeTabPage == this.tabPageLoggingCsv)
            {
                if (this.ActiveControl != this.ctrlLoggingCsv)
                {
                    this.ctrlLoggingCsv.Focus();
                }
            }
            else if (base.activeTabPage == this.tabPageLoggingSave)
            {
                if (this.ActiveControl != this.ctrlLoggingSave)
                {
                    this.ctrlLoggingSave.Focus();
                }
            }
            else if (base.activeTabPage == this.tabPageLoggingMovement)
            {
                if (this.ActiveControl != this.ctrlLoggingMovement)
                {
                    this.ctrlLoggingMovement.Focus();
                }
            }
            else if (this.ActiveControl != this.ctrlLoggingComplete)
            {
                this.ctrlLoggingComplete.Focus();
            }
        }

        /// <summary>
        /// Blocks tab changes that do not come from this code, such as clicks on a tab header, so
        /// every move goes through LeavePage and the required checks.
        /// </summary>
        private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!this.m_MoveFlg)
            {
                e.Cancel = true;
            }
        }

        public TabPage TabPageLoggingTrigger
        {
            get
            {
                return this.tabPageLoggingTrigger;
            }
        }

        public TabPage TabPageLoggingLine
        {
            get
            {
                return this.tabPageLoggingLine;
            }
        }

        public TabPage TabPageLoggingCsv
        {
            get
            {
                return this.tabPageLoggingCsv;
            }
        }

        public TabPage TabPageLoggingInterval
        {
            get
            {
                return this.tabPageLoggingInterval;
            }
        }

        /// <summary>
        /// Lets the base class work with this control's tab strip.
        /// </summary>
        public override TabControl TabControl
        {
            get
            {
                return this.tabPages;
            }
        }

        public bool BIsNewItem
        {
            get
            {
                return this._bIsNewItem;
            }
        }

        public delegate void ControlCloseHandler();

        /// <summary>
        /// Sizes the control to the parent's second split pane. Above 788 px wide or 655 px high
        /// the layout follows the pane; at or below those it uses fixed minimums. A 1000 x 800 pane
        /// gives a control of 990 x 790, tabs 992 x 715, pages 982 x 685, and Back at (477, 740).
        /// Next, OK and Cancel sit 130, 260 and 390 px to the right of Back.
        /// </summary>
        public override void SetControlPos()
        {
            Size splitPane2Size = ((BaseForm)base.ParentForm).GetSplitPane2Size();
            Size size = this.Size;
            Size size2 = this.tabPages.Size;
            Size size3 = this.ctrlLoggingType.Size;
            Size size4 = this.lblSettingTitle.Size;
            Point location = this.btnBack.Location;
            Point point2 = this.btnNext.Location;
            Point point3 = this.btnOk.Location;
            Point point4 = this.btnCancel.Location;
            int num = splitPane2Size.Width;
            int num2 = splitPane2Size.Height;
            if (num > 0x314)
            {
                size.Width = num - 10;
                size2.Width = num - 8;
                size4.Width = num - 9;
                size3.Width = num - 0x12;
                location.X = num - 0x20b;
            }
            else
            {
                size.Width = 780;
                size2.Width = 780;
                size4.Width = 0x30b;
                size3.Width = 770;
                location.X = 0x109;
            }
            point2.X = location.X + 130;
            point3.X = location.X + 260;
            point4.X = location.X + 390;
            if (num2 > 0x28f)
            {
                size.Height = num2 - 10;
                size2.Height = num2 - 0x55;
                size3.Height = num2 - 0x73;
                location.Y = num2 - 60;
            }
            else
            {
                size.Height = 0x285;
                size2.Height = 570;
                size3.Height = 540;
                location.Y = 0x253;
            }
            point2.Y = location.Y;
            point3.Y = location.Y;
            point4.Y = location.Y;
            this.Size = size;
            this.tabPages.Size = size2;
            this.ctrlLoggingType.Size = size3;
            this.lblSettingTitle.Size = size4;
            this.btnBack.Location = location;
            this.btnNext.Location = point2;
            this.btnOk.Location = point3;
            this.btnCancel.Location = point4;
            // The page size worked out for the type page is passed on to the active page, so that
            // page uses the same size.
            if (base.activeTabPage != null)
            {
                PageControl pageControl = base.map[base.activeTabPage];
                if (pageControl != null)
                {
                    pageControl.SetControlPos(size3);
                }
            }
        }

        /// <summary>
        /// Returns the page size that SetControlPos last set on the type page.
        /// </summary>
        public Size GetLoggingSize()
        {
            return this.ctrlLoggingType.Size;
        }

        /// <summary>
        /// This and the following menu methods pass the call on to the active page. They return
        /// false, or do nothing, when no tab is active or the map holds null for it.
        /// </summary>
        public override bool IsMenuUpSettingEnabled()
        {
            bool mu = false;
            if (base.activeTabPage != null)
            {
                PageControl pc = base.map[base.activeTabPage];
                if (pc != null)
                {
                    mu = pc.IsMenuUpSettingEnabled();
                }
            }
            return mu;
        }

        public override bool IsMenuDownSettingEnabled()
        {
            bool md = false;
            if (base.activeTabPage != null)
            {
                PageControl pc = base.map[base.activeTabPage];
                if (pc != null)
                {
                    md = pc.IsMenuDownSettingEnabled();
                }
            }
            return md;
        }

        public override void MenuMoveUp()
        {
            if (base.activeTabPage != null)
            {
                PageControl pc = base.map[base.activeTabPage];
                if (pc != null)
                {
                    pc.MenuMoveUp();
                }
            }
        }

        public override void MenuMoveDown()
        {
            if (base.activeTabPage != null)
            {
                PageControl pc = base.map[base.activeTabPage];
                if (pc != null)
                {
                    pc.MenuMoveDown();
                }
            }
        }

        public override bool IsMenuCopyInsertSettingEnabled()
        {
            bool cc = false;
            if (base.activeTabPage != null)
            {
                PageControl pc = base.map[base.activeTabPage];
                if (pc != null)
                {
                    cc = pc.IsMenuCopyInsertSettingEnabled();
                }
            }
            return cc;
        }

        public override bool IsMenuCutInsertSettingEnabled()
        {
            bool cc = false;
            if (base.activeTabPage != null)
            {
                PageControl pc = base.map[base.activeTabPage];
                if (pc != null)
                {
                    cc = pc.IsMenuCutInsertSettingEnabled();
                }
            }
            return cc;
        }

        public override void MenuCopyInsertSetting()
        {
            if (base.activeTabPage != null)
            {
                PageControl pc = base.map[base.activeTabPage];
                if (pc != null)
                {
                    pc.MenuCopyInsertSetting();
                }
            }
        }

        public override void MenuCutInsertSetting()
        {
            if (base.activeTabPage != null)
            {
                PageControl pc = base.map[base.activeTabPage];
                if (pc != null)
                {
                    pc.MenuCutInsertSetting();
                }
            }
        }

        /// <summary>
        /// Called while an input is being handled. When Cancel already has focus, the control is
        /// stored so btnCancel_Click can restore that input.
        /// </summary>
        public bool IsCancelBtmFocused(Control ctrl)
        {
            if (this.btnCancel.Focused)
            {
                this.m_InpuCtrl = ctrl;
            }
            return this.btnCancel.Focused;
        }

        /// <summary>
        /// キャンセルボタンにフォーカスを移す
        /// </summary>
        public void FocusCancelButton()
        {
            this.btnCancel.Focus();
        }
        public bool IsBackBtmFocused()
        {
            return this.btnBack.Focused;
        }


        /// <summary>
        /// Builds the controls from resources and wires the event handlers. OwnerDrawFixed is what
        /// makes tabPages_DrawItem paint the headers. The tabs are added here in a fixed order, but
        /// RedrawTabsLoggingType rebuilds that order in EnterForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoggingControl_FX5CPU));
            this.btnCancel = new Button();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnOk = new Button();
            this.tabPageLoggingComplete = new TabPage();
            this.ctrlLoggingComplete = new LoggingCompleteControl_FX5CPU();
            this.tabPageLoggingSave = new TabPage();
            this.ctrlLoggingSave = new LoggingSaveControl_FX5CPU();
            this.tabPageLoggingCsv = new TabPage();
            this.ctrlLoggingCsv = new LoggingOutputControl_FX5CPU();
            this.tabPageLoggingLine = new TabPage();
            this.ctrlLoggingLine = new LoggingLineControl_FX5CPU();
            this.tabPageLoggingTrigger = new TabPage();
            this.ctrlLoggingTrigger = new LoggingTriggerControl_FX5CPU();
            this.tabPageLoggingData = new TabPage();
            this.ctrlLoggingData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingDataControl_RCPU();
            this.tabPageLoggingInterval = new TabPage();
            this.ctrlLoggingInterval = new LoggingIntervalControl_FX5CPU();
            this.tabPageLoggingType = new TabPage();
            this.ctrlLoggingType = new LoggingTypeControl_FX5CPU();
            this.tabPages = new CustomTabControl();
            this.tabPageLoggingMovement = new TabPage();
            this.ctrlLoggingMovement = new LoggingMovementControl_FX5CPU();
            this.lblSettingTitle = new SettingTitleLabel2();
            this.tabPageLoggingComplete.SuspendLayout();
            this.tabPageLoggingSave.SuspendLayout();
            this.tabPageLoggingCsv.SuspendLayout();
            this.tabPageLoggingLine.SuspendLayout();
            this.tabPageLoggingTrigger.SuspendLayout();
            this.tabPageLoggingData.SuspendLayout();
            this.tabPageLoggingInterval.SuspendLayout();
            this.tabPageLoggingType.SuspendLayout();
            this.tabPages.SuspendLayout();
            this.tabPageLoggingMovement.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += btnCancel_Click;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += btnBack_Click;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += btnNext_Click;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += btnOk_Click;
            resources.ApplyResources(this.tabPageLoggingComplete, "tabPageLoggingComplete");
            this.tabPageLoggingComplete.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingComplete.Controls.Add(this.ctrlLoggingComplete);
            this.tabPageLoggingComplete.Name = "tabPageLoggingComplete";
            this.tabPageLoggingComplete.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingComplete, "ctrlLoggingComplete");
            this.ctrlLoggingComplete.Name = "ctrlLoggingComplete";
            resources.ApplyResources(this.tabPageLoggingSave, "tabPageLoggingSave");
            this.tabPageLoggingSave.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingSave.Controls.Add(this.ctrlLoggingSave);
            this.tabPageLoggingSave.Name = "tabPageLoggingSave";
            this.tabPageLoggingSave.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingSave, "ctrlLoggingSave");
            this.ctrlLoggingSave.Name = "ctrlLoggingSave";
            resources.ApplyResources(this.tabPageLoggingCsv, "tabPageLoggingCsv");
            this.tabPageLoggingCsv.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingCsv.Controls.Add(this.ctrlLoggingCsv);
            this.tabPageLoggingCsv.Name = "tabPageLoggingCsv";
            this.tabPageLoggingCsv.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingCsv, "ctrlLoggingCsv");
            this.ctrlLoggingCsv.Name = "ctrlLoggingCsv";
            resources.ApplyResources(this.tabPageLoggingLine, "tabPageLoggingLine");
            this.tabPageLoggingLine.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingLine.Controls.Add(this.ctrlLoggingLine);
            this.tabPageLoggingLine.Name = "tabPageLoggingLine";
            this.tabPageLoggingLine.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingLine, "ctrlLoggingLine");
            this.ctrlLoggingLine.Name = "ctrlLoggingLine";
            resources.ApplyResources(this.tabPageLoggingTrigger, "tabPageLoggingTrigger");
            this.tabPageLoggingTrigger.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingTrigger.Controls.Add(this.ctrlLoggingTrigger);
            this.tabPageLoggingTrigger.Name = "tabPageLoggingTrigger";
            this.tabPageLoggingTrigger.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingTrigger, "ctrlLoggingTrigger");
            this.ctrlLoggingTrigger.Name = "ctrlLoggingTrigger";
            resources.ApplyResources(this.tabPageLoggingData, "tabPageLoggingData");
            this.tabPageLoggingData.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingData.Controls.Add(this.ctrlLoggingData);
            this.tabPageLoggingData.Name = "tabPageLoggingData";
            this.tabPageLoggingData.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingData, "ctrlLoggingData");
            this.ctrlLoggingData.Name = "ctrlLoggingData";
            resources.ApplyResources(this.tabPageLoggingInterval, "tabPageLoggingInterval");
            this.tabPageLoggingInterval.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingInterval.Controls.Add(this.ctrlLoggingInterval);
            this.tabPageLoggingInterval.Name = "tabPageLoggingInterval";
            this.tabPageLoggingInterval.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingInterval, "ctrlLoggingInterval");
            this.ctrlLoggingInterval.Name = "ctrlLoggingInterval";
            resources.ApplyResources(this.tabPageLoggingType, "tabPageLoggingType");
            this.tabPageLoggingType.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingType.Controls.Add(this.ctrlLoggingType);
            this.tabPageLoggingType.Name = "tabPageLoggingType";
            this.tabPageLoggingType.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingType, "ctrlLoggingType");
            this.ctrlLoggingType.Name = "ctrlLoggingType";
            this.ctrlLoggingType.LoggingTypeChanged += ctrlLoggingType_LoggingTypeChanged;
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.Controls.Add(this.tabPageLoggingType);
            this.tabPages.Controls.Add(this.tabPageLoggingInterval);
            this.tabPages.Controls.Add(this.tabPageLoggingData);
            this.tabPages.Controls.Add(this.tabPageLoggingTrigger);
            this.tabPages.Controls.Add(this.tabPageLoggingLine);
            this.tabPages.Controls.Add(this.tabPageLoggingCsv);
            this.tabPages.Controls.Add(this.tabPageLoggingSave);
            this.tabPages.Controls.Add(this.tabPageLoggingComplete);
            this.tabPages.Controls.Add(this.tabPageLoggingMovement);
            this.tabPages.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.Selecting += tabPages_Selecting;
            this.tabPages.DrawItem += tabPages_DrawItem;
            this.tabPages.TabStop = false;
            this.tabPages.Enter += tabPages_Enter;
            resources.ApplyResources(this.tabPageLoggingMovement, "tabPageLoggingMovement");
            this.tabPageLoggingMovement.BorderStyle = BorderStyle.FixedSingle;
            this.tabPageLoggingMovement.Controls.Add(this.ctrlLoggingMovement);
            this.tabPageLoggingMovement.Name = "tabPageLoggingMovement";
            this.tabPageLoggingMovement.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ctrlLoggingMovement, "ctrlLoggingMovement");
            this.ctrlLoggingMovement.Name = "ctrlLoggingMovement";
            resources.ApplyResources(this.lblSettingTitle, "lblSettingTitle");
            this.lblSettingTitle.BackColor = Color.Transparent;
            this.lblSettingTitle.ForeColor = Color.White;
            this.lblSettingTitle.Name = "lblSettingTitle";
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblSettingTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabPages);
            this.Name = "LoggingControl_FX5CPU";
            this.tabPageLoggingComplete.ResumeLayout(false);
            this.tabPageLoggingSave.ResumeLayout(false);
            this.tabPageLoggingCsv.ResumeLayout(false);
            this.tabPageLoggingLine.ResumeLayout(false);
            this.tabPageLoggingTrigger.ResumeLayout(false);
            this.tabPageLoggingData.ResumeLayout(false);
            this.tabPageLoggingInterval.ResumeLayout(false);
            this.tabPageLoggingType.ResumeLayout(false);
            this.tabPages.ResumeLayout(false);
            this.tabPageLoggingMovement.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the tab EnterForm selects first; it should be called before EnterForm. A negative
        /// value such as -1 is stored as 0.
        /// </summary>
        public void SetInitPage(int iTabIndex)
        {
            this.m_iInitTabindex = iTabIndex;
            if (this.m_iInitTabindex < 0)
            {
                this.m_iInitTabindex = 0;
            }
        }
    }
}
