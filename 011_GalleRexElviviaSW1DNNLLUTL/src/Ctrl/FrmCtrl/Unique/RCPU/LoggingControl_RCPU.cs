/*
 * Hosts the step-by-step editor for one logging setting, held in the shared setting array at
 * `_settingIndex`, as a row of tab pages. Each tab page is paired with a page control through
 * `map`, and the Back/Next buttons, `SetTabPage`, the menu commands and layout all go through
 * whichever page is in `activeTabPage`. `EnterForm` opens a change session on `DataManager`,
 * creating the entry with default names if the slot is empty, and rebuilds the tab set for the
 * logging type. `LeaveForm` runs next: on OK it validates, adjusts and commits the entry, and
 * otherwise it confirms and rolls the edit back. `listTabs` records which pages the user has
 * visited; the checks in `LeaveForm` and the tab colouring in `tabPages_DrawItem` both read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU
{
    /// <summary>
    /// Tab changes are allowed only from code: `m_MoveFlg` is raised around each programmatic
    /// `SelectedIndex` change, and `tabPages_Selecting` rejects any other change. Every tab move
    /// follows the same order: `LeavePage`, update `listTabs`, select the tab, `SetTreeSelect`,
    /// `RedrawButtons`, then `EnterPage` on the new page.
    /// </summary>
    public class LoggingControl_RCPU : SettingControl
    {
        #region メンバ変数

        //初期化時のタブインデックス
        private int m_iInitTabindex = 0;
        #endregion

        #region キー状態取得
        /// <summary>
        /// キーの状態を取得する
        /// </summary>
        /// <param name="nVirtKey">仮想キーコード</param>
        /// <returns>キーの状態</returns>
        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        public static extern short GetKeyState(int nVirtKey);
        #endregion

        /// <summary>
        /// コントロールクローズ用デリゲート
        /// </summary>
        public delegate void ControlCloseHandler();

        #region プロパティ
        /// <summary>
        /// サンプリング トリガ タブ
        /// </summary>
        public TabPage TabPageLoggingTrigger
        {
            // Also consulted by `LeaveForm`, which disposes this page when the last tab layout was
            // full-time, because that layout never adds it to the tab control.
            get { return this.tabPageLoggingTrigger; }
        }

        /// <summary>
        /// サンプリング 計測行 設定 タブ
        /// </summary>
        public TabPage TabPageLoggingLine
        {
            get { return this.tabPageLoggingLine; }
        }

        /// <summary>
        /// サンプリング CSV出力トリガー設定タブ
        /// </summary>
        public TabPage TabPageLoggingCsv
        {
            get { return this.tabPageLoggingCsv; }
        }

        /// <summary>
        /// サンプリング インターバル タブ
        /// </summary>
        public TabPage TabPageLoggingInterval
        {
            get { return this.tabPageLoggingInterval; }
        }

        /// <summary>
        /// タブコントロール
        /// </summary>
        public override TabControl TabControl
        {
            // The custom tab control that holds every page; the base class works through this
            // override.
            get { return this.tabPages; }
        }

        /// <summary>
        /// サンプリング設定が新規かどうか
        /// </summary>
        public bool BIsNewItem
        {
            // True only when `EnterForm` found no entry at `_settingIndex` and created a new
            // default one.
            get { return this._bIsNewItem; }
        }
        #endregion

        #region パブリックメソッド

        #region 画面初期化

        #region コントロールサイズ変更
        /// <summary>
        /// コントロールサイズ変更
        /// </summary>
        public override void SetControlPos()
        {

            // The space offered by the parent's second split pane drives every size and position
            // below, so the parent must be a `BaseForm` or this cast throws.
            Size frmTabBaseSize = ((BaseForm)this.ParentForm).GetSplitPane2Size();
            Size sttingFrmSize = this.Size;
            //タブのサイズ
            Size tabSize = this.tabPages.Size;
            //フォームサイズ
            Size formSize = this.ctrlLoggingType.Size;
            // 設定タイトルの幅を常に全体の幅に合わせる。
            Size titleLabelSize = this.lblSettingTitle.Size;
            // Only the back button's position is computed directly; the other three buttons sit at
            // fixed 130-pixel steps to its right on the same row.
            Point backBtnPoint = this.btnBack.Location;
            Point nextBtnPoint = this.btnNext.Location;
            Point okBtnPoint = this.btnOk.Location;
            Point cancelBtnPoint = this.btnCancel.Location;
            // Wide case, for example a pane width of 1000: control 990, tabs 992, title 991, page
            // area 982, buttons at X 477, 607, 737 and 867. At 788 or less, fixed widths are used
            // instead.
            if (788 < frmTabBaseSize.Width)
            {
                sttingFrmSize.Width = frmTabBaseSize.Width - 10;
                tabSize.Width = frmTabBaseSize.Width - 8;
                titleLabelSize.Width = frmTabBaseSize.Width - 9;
                formSize.Width = frmTabBaseSize.Width - 18;
                backBtnPoint.X = frmTabBaseSize.Width - 523;
            }
            else
            {
                // Fixed layout for narrow panes, so nothing shrinks below a 780-pixel-wide
                // control.
                sttingFrmSize.Width = 780;
                tabSize.Width = 780;
                titleLabelSize.Width = 779;
                formSize.Width = 770;
                backBtnPoint.X = 265;
            }
            nextBtnPoint.X = backBtnPoint.X + 130;
            okBtnPoint.X = backBtnPoint.X + (130 * 2);
            cancelBtnPoint.X = backBtnPoint.X + (130 * 3);

            // Tall case, for example a pane height of 800: control 790, tabs 715, page area 685,
            // buttons at Y 740. At 655 or less, fixed heights are used.
            if (655 < frmTabBaseSize.Height)
            {
                sttingFrmSize.Height = frmTabBaseSize.Height - 10;
                tabSize.Height = frmTabBaseSize.Height - 85;
                formSize.Height = frmTabBaseSize.Height - 115;
                backBtnPoint.Y = frmTabBaseSize.Height - 60;
            }
            else
            {
                sttingFrmSize.Height = 645;
                tabSize.Height = 570;
                formSize.Height = 540;
                backBtnPoint.Y = 595;
            }
            nextBtnPoint.Y = backBtnPoint.Y;
            okBtnPoint.Y = backBtnPoint.Y;
            cancelBtnPoint.Y = backBtnPoint.Y;

            // 変更した各変数を画面に反映
            this.Size = sttingFrmSize;
            this.tabPages.Size = tabSize;
            // The type page's control size serves as the page-area size for the whole form;
            // `GetLoggingSize` returns it, and the active page is laid out with the same value.
            this.ctrlLoggingType.Size = formSize;
            this.lblSettingTitle.Size = titleLabelSize;
            this.btnBack.Location = backBtnPoint;
            this.btnNext.Location = nextBtnPoint;
            this.btnOk.Location = okBtnPoint;
            this.btnCancel.Location = cancelBtnPoint;
            // Only the visible page is relaid out here. Other pages receive no size until this
            // method runs again with them active.
            if (activeTabPage != null)
            {
                var pageCtrl = this.map[activeTabPage];
                if (pageCtrl != null)
                {
                    pageCtrl.SetControlPos(formSize);
                }
            }
            
        }

        /// <summary>
        /// ページ領域のサイズ取得
        /// </summary>
        /// <returns>ページ領域のサイズ</returns>
        public Size GetLoggingSize()
        {
            // Returns the size `SetControlPos` last gave the type page control, which is the
            // common page-area size.
            return this.ctrlLoggingType.Size;
        }
        #endregion

        #region 各値をデータクラスから画面表示用クラスに設定する
        /// <summary>
        /// 各値をデータクラスから画面表示用クラスに設定する
        /// </summary>
        public override void EnterForm()
        {
            // A change session is opened before anything is read or created. `LeaveForm` later
            // ends it with `Commit` or `Rollback`.
            base.EnterForm();

            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            //サンプリング設定が新規かどうか
            this._bIsNewItem = false;

            // An empty slot in the array means this setting has not been created yet.
            LoggingSettingData loggingSetting = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex];

            //サンプリング計測ファイル名
            String strInitCsvFileComment;
            //サンプリング保存ファイル名・プレフィックス名
            String strInitSaveFileName;
            String strInitLoggingName;

            // For a new entry, defaults are built from the 1-based number: `_settingIndex` 0 gives
            // number 1 in each format. The entry is then stored back into the array so later reads
            // see it.
            if (loggingSetting == null)
            {
                this._bIsNewItem = true;
                loggingSetting = new LoggingSettingData();

                // CSVファイルコメント
                strInitCsvFileComment =
                    String.Format(Resources.LoggingCsvDataFileCommentInitFormat, this._settingIndex + 1);
                loggingSetting.LoggingCsvData.StrFileComment = strInitCsvFileComment;

                // サンプリング保存ファイル名
                strInitSaveFileName =
                    String.Format(Resources.LoggingSaveDataFileNameInitFormat, this._settingIndex + 1);
                // The save file name and the setting name start from the same format string. Each
                // one is then made unique against the existing settings by its own `DataManager`
                // helper.
                loggingSetting.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(this.settingType, strInitSaveFileName, loggingSetting);

                //サンプリング設定名
                strInitLoggingName =
                    String.Format(Resources.LoggingSaveDataFileNameInitFormat, this._settingIndex + 1);
                loggingSetting.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.LOGGING_SETTING, strInitLoggingName);
                
                dataManager.SettingData.LoggingSettingDataArray[this._settingIndex] = loggingSetting;
                // A new entry starts with only the currently selected tab marked as visited.
                // Without this, the data-tab and default-value checks in `LeaveForm` would not
                // apply as intended.
                this.isNew = true;
                this.listTabs.Add(this.tabPages.SelectedTab);
            }
            // The type is read back from the array, so it applies to new entries and existing ones
            // alike.
            LoggingType loggingType = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.LoggingType;
            // サンプリングタイプに属するタブのみ有効化
            // 以下がサンプリングタイプに属さないタブを処理する
            this.RedrawTabsLoggingType(loggingType);

            // An existing entry counts every tab as visited. This means the OK checks do not
            // demand that its pages be opened again.
            if (!this.isNew)
            {
                for (int i = 0; i < this.tabPages.TabCount; i++)
                {
                    this.listTabs.Add(this.tabPages.TabPages[i]);
                }
            }

            // デフォルトで選択するタブは先頭ページタブ（ページタブ遷移のイベントを抑止した状態で処理する）
            this.m_MoveFlg = true;
            // `m_MoveFlg` must be raised first, or `tabPages_Selecting` cancels this programmatic
            // change.
            this.tabPages.SelectedIndex = m_iInitTabindex;
            this.activeTabPage = this.tabPages.SelectedTab;
            this.m_MoveFlg = false;

            // ツリー選択状態の更新
            this.SetTreeSelect();

            // ボタンの再描画
            this.RedrawButtons();

            // The page is looked up only after `activeTabPage` is set above; the lookup depends on
            // that value.
            PageControl pageCtrl = map[activeTabPage];

            // The title shows the 1-based setting number.
            this.lblSettingTitle.Text = string.Format(Resources.LoggingSettingTitleFormat, this._settingIndex + 1);

            // Layout runs before `EnterPage`, so the page is entered with its final size.
            SetControlPos();

            // `EnterPage` loads the page, and `ActiveControlBackupText` then keeps its focused
            // text. The selection is collapsed so the text box does not come up fully selected.
            pageCtrl.EnterPage();
            pageCtrl.ActiveControlBackupText();
            //ページ遷移時カレットが全選択状態になる問題対応
            if (pageCtrl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)pageCtrl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)pageCtrl.ActiveControl).SelectionStart = 0;
            }
        }
        #endregion

        #region フォーム離脱処理
        /// <summary>
        /// 各値を画面表示用クラスからデータクラスに設定する
        /// </summary>
        /// <param name="isCanceled">キャンセルされたかどうか</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // Every branch below acts through the page control of the tab that is active when the
            // form is left.
            base.LeaveForm(ref isCanceled);

            PageControl pageCtrl = map[this.activeTabPage];

            // OK path: validate the current page and the visited tabs, apply type-dependent
            // adjustments, and commit. Any failure sets `isCanceled`, which keeps the user on this
            // form.
            if (this.leaveFormType == LeaveFormType.BtnOk)
            {
                DataManager dataManager = DataManager.GetInstance();

                // `true` asks the page for the same forward-direction leave that the Next button
                // uses; a page veto stops the OK at once.
                pageCtrl.LeavePage(ref isCanceled, true);
                if (isCanceled)
                {
                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
                    return;
                }

                // データタブが未設定の場合はエラー
                if (this.listTabs.IndexOf(this.tabPageLoggingData) == -1)
                {
                    // The data tab has to have been visited, or removed from `listTabs` by no step
                    // so far, before the setting can be saved.
                    MessageBox.Show(this, Resources.LoggingControlErrMsgDataTab, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    isCanceled = true;
                }

                // Trigger logging also needs its trigger tab visited. The tab's `Tag`, set in the
                // constructor, supplies the name shown in the message.
                LoggingType loggingType = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.LoggingType;

                // トリガサンプリングでトリガタブが未設定の場合はエラー
                if (!isCanceled && loggingType == LoggingType.TRIGGER_MEASTYPE && this.listTabs.IndexOf(this.tabPageLoggingTrigger) == -1)
                {
                    MessageBox.Show(this, string.Format(Resources.LoggingControlErrMsgEmpty, this.tabPageLoggingTrigger.Tag), Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    isCanceled = true;
                }

                if (!isCanceled)
                {
                    // For a new entry whose complete tab was never reached, this message is
                    // informational only and does not cancel the save.
                    if (this.activeTabPage != this.tabPageLoggingComplete && this.isNew && this.listTabs.IndexOf(this.tabPageLoggingComplete) == -1)
                    {
                        MessageBox.Show(this, Resources.LoggingControlMsgDefaultValue, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    dataManager.StartChange();
                    // Full-time logging never has CSV trigger output, so the flag is forced off.
                    // Forward memory always gets file deletion turned on.
                    if (loggingType == LoggingType.FULLTIME_MEASTYPE)
                    {
                        dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData.BTriggerOutput = false;
                    }
                    if (dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.MemoryType == MemoryType.FORWARD_MEMORY)
                    {
                        dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingForwardSetting.BDeleteFileEnable = true;
                    }
                    dataManager.Commit();
                }

                // On a validation failure the form stays open. `leaveFormType` is reset, and
                // `StartChange` is called before returning so that later edits still run inside a
                // change session.
                if (isCanceled)
                {
                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
                    dataManager.StartChange();
                    return;
                }

                // The application-wide changed flag is raised only on a successful OK of an edited
                // setting.
                if (this._isChanged)
                {
                    AppManager.GetInstance().IsChanged = true;
                }

                // The entry is optimised before the final commit.
                DataManager.OptimizeSettingData(this.settingType, this._settingIndex);
                dataManager.Commit();
            }
            else
            {
                // Non-OK path (Cancel button or leaving by other means). The active page's unsaved
                // edits are folded into this form's changed flag first, so the confirmation below
                // takes them into account.
                if (pageCtrl.IsChanged)
                {
                    this._isChanged = true;
                }

                // A confirmation appears only when something changed and the caller has not asked
                // to skip it.
                if (!this._isIgnoreChangedConfirm && this._isChanged)
                {
                    bool isTreeMoveConfirmed = false;

                    // ツリーで別のサンプリング設定へ移動する場合
                    if (this.leaveFormType == LeaveFormType.DefaultLeaveType)
                    {
                        if (this.ParentForm is BaseForm)
                        {
                            FormTypeData formTypeData = ((BaseForm)this.ParentForm).GetTreeSelectItem();
                            // The tree-move question is asked only when the tree now points at a
                            // different logging setting with a tab selected, meaning
                            // `SettingTabIndex` is not -1. Its default button is No.
                            if (formTypeData != null && formTypeData.FormType == FormType.LoggingSetting && formTypeData.SettingTabIndex != -1 && this._settingIndex != formTypeData.SettingIndex)
                            {
                                isTreeMoveConfirmed = true;
                                if (MessageBox.Show(this.ParentForm, Resources.LoggingSettingTreeMoveConfirmMsg, Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    isCanceled = true;
                                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
                                    return;
                                }
                            }
                        }
                    }

                    // Otherwise a generic discard confirmation is shown. Its wording depends on
                    // whether the leave came from a button or from default navigation.
                    if (!isTreeMoveConfirmed)
                    {
                        CtrlError ctrlError;
                        if (this.leaveFormType == LeaveFormType.DefaultLeaveType)
                        {
                            ctrlError = new CtrlError(GuiIconIdType.Warning, 0, 0, Resources.SettingCancelConfirmMessage);
                        }
                        else
                        {
                            ctrlError = new CtrlError(GuiIconIdType.Warning, 0, 0, Resources.DialogCancelConfirmMessage);
                        }

                        // Any answer other than Yes keeps the form and restores the default leave
                        // type.
                        DialogResult result = ctrlError.ShowMessageBox(MessageBoxButtons.YesNo);
                        if (result != DialogResult.Yes)
                        {
                            isCanceled = true;
                            this.leaveFormType = LeaveFormType.DefaultLeaveType;
                            return;
                        }
                    }
                }

                // 上矢印キーが押されていない場合のツリー移動確認
                short keyState = GetKeyState(38);
                // With no changes, moving the tree to another logging setting still asks for
                // confirmation, unless the up-arrow key (virtual key 38) is held down. Its high
                // bit 0x8000 being set means the key is pressed.
                if ((keyState & 0x8000) == 0 && !this._isIgnoreChangedConfirm && !this._isChanged && this.ParentForm is BaseForm)
                {
                    FormTypeData treeItem = ((BaseForm)this.ParentForm).GetTreeSelectItem();
                    if (treeItem != null && treeItem.FormType == FormType.LoggingSetting && treeItem.SettingTabIndex != -1 && this._settingIndex != treeItem.SettingIndex
                        && MessageBox.Show(this.ParentForm, Resources.LoggingSettingTreeMoveConfirmMsg, Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        isCanceled = true;
                        this.leaveFormType = LeaveFormType.DefaultLeaveType;
                        return;
                    }
                }

                // After confirmation the page's edits are cancelled, and the whole change session
                // opened in `EnterForm` is rolled back.
                pageCtrl.CancelPage();

                DataManager dataManager = DataManager.GetInstance();
                dataManager.Rollback();

                if (this.isNew || this._isChanged)
                {
                    BaseForm baseForm = (BaseForm)this.ParentForm;
                    // A locked tree is unlocked briefly so that `ShowTreePanel` can refresh it
                    // after a new or changed setting is discarded, and is then locked again.
                    if (baseForm.IsTreeLocked)
                    {
                        baseForm.IsTreeLocked = false;
                        baseForm.ShowTreePanel();
                        baseForm.IsTreeLocked = true;
                    }
                }
            }

            // Each exit from this method that does not return early ends with the default leave
            // type, ready for the next button click.
            this.leaveFormType = LeaveFormType.DefaultLeaveType;

            if (this.tmpLoggingType == LoggingType.FULLTIME_MEASTYPE)
            {
                // In the full-time layout the trigger page is not inside the tab control, so it is
                // disposed here separately.
                this.TabPageLoggingTrigger.Dispose();
            }
        }
        #endregion

        #region 画面デザイナ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // `components` is set by `InitializeComponent` and can be null only if that method has
            // not run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingControl_RCPU));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPageLoggingComplete = new System.Windows.Forms.TabPage();
            this.ctrlLoggingComplete = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingCompleteControl_RCPU();
            this.tabPageLoggingSave = new System.Windows.Forms.TabPage();
            this.ctrlLoggingSave = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingSaveControl_RCPU();
            this.tabPageLoggingForward = new System.Windows.Forms.TabPage();
            this.ctrlLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingForwardSettingControl_RCPU();
            this.tabPageLoggingCsv = new System.Windows.Forms.TabPage();
            this.ctrlLoggingCsv = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingOutputControl_RCPU();
            this.tabPageLoggingLine = new System.Windows.Forms.TabPage();
            this.ctrlLoggingLine = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingLineControl_RCPU();
            this.tabPageLoggingTrigger = new System.Windows.Forms.TabPage();
            this.ctrlLoggingTrigger = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingTriggerControl_RCPU();
            this.tabPageLoggingData = new System.Windows.Forms.TabPage();
            this.ctrlLoggingData = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingDataControl_RCPU();
            this.tabPageLoggingInterval = new System.Windows.Forms.TabPage();
            this.ctrlLoggingInterval = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingIntervalControl_RCPU();
            this.tabPageLoggingType = new System.Windows.Forms.TabPage();
            this.ctrlLoggingType = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingTypeControl_RCPU();
            this.tabPages = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTabControl();
            this.tabPageLoggingMovement = new System.Windows.Forms.TabPage();
            this.ctrlLoggingMovement = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingMovementControl_RCPU();
            this.lblSettingTitle = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU.SettingTitleLabel2();
            this.tabPageLoggingComplete.SuspendLayout();
            this.tabPageLoggingSave.SuspendLayout();
            this.tabPageLoggingForward.SuspendLayout();
            this.tabPageLoggingCsv.SuspendLayout();
            this.tabPageLoggingLine.SuspendLayout();
            this.tabPageLoggingTrigger.SuspendLayout();
            this.tabPageLoggingData.SuspendLayout();
            this.tabPageLoggingInterval.SuspendLayout();
            this.tabPageLoggingType.SuspendLayout();
            this.tabPages.SuspendLayout();
            this.tabPageLoggingMovement.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleDescription = null;
            this.btnBack.AccessibleName = null;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackgroundImage = null;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = null;
            this.btnNext.AccessibleName = null;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabPageLoggingComplete
            // 
            this.tabPageLoggingComplete.AccessibleDescription = null;
            this.tabPageLoggingComplete.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingComplete, "tabPageLoggingComplete");
            this.tabPageLoggingComplete.BackgroundImage = null;
            this.tabPageLoggingComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingComplete.Controls.Add(this.ctrlLoggingComplete);
            this.tabPageLoggingComplete.Font = null;
            this.tabPageLoggingComplete.Name = "tabPageLoggingComplete";
            this.tabPageLoggingComplete.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingComplete;
            //
            this.ctrlLoggingComplete.AccessibleDescription = null;
            this.ctrlLoggingComplete.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingComplete, "ctrlLoggingComplete");
            this.ctrlLoggingComplete.BackgroundImage = null;
            this.ctrlLoggingComplete.Name = "ctrlLoggingComplete";
            // 
            // tabPageLoggingSave
            // 
            this.tabPageLoggingSave.AccessibleDescription = null;
            this.tabPageLoggingSave.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingSave, "tabPageLoggingSave");
            this.tabPageLoggingSave.BackgroundImage = null;
            this.tabPageLoggingSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingSave.Controls.Add(this.ctrlLoggingSave);
            this.tabPageLoggingSave.Font = null;
            this.tabPageLoggingSave.Name = "tabPageLoggingSave";
            this.tabPageLoggingSave.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingSave;
            //
            this.ctrlLoggingSave.AccessibleDescription = null;
            this.ctrlLoggingSave.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingSave, "ctrlLoggingSave");
            this.ctrlLoggingSave.BackgroundImage = null;
            this.ctrlLoggingSave.Name = "ctrlLoggingSave";
            // 
            // tabPageLoggingCsv
            // 
            this.tabPageLoggingCsv.AccessibleDescription = null;
            this.tabPageLoggingCsv.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingCsv, "tabPageLoggingCsv");
            this.tabPageLoggingCsv.BackgroundImage = null;
            this.tabPageLoggingCsv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingCsv.Controls.Add(this.ctrlLoggingCsv);
            this.tabPageLoggingCsv.Font = null;
            this.tabPageLoggingCsv.Name = "tabPageLoggingCsv";
            this.tabPageLoggingCsv.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingCsv;
            //
            this.ctrlLoggingCsv.AccessibleDescription = null;
            this.ctrlLoggingCsv.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingCsv, "ctrlLoggingCsv");
            this.ctrlLoggingCsv.BackgroundImage = null;
            this.ctrlLoggingCsv.Name = "ctrlLoggingCsv";
            // 
            // tabPageLoggingLine
            // 
            this.tabPageLoggingLine.AccessibleDescription = null;
            this.tabPageLoggingLine.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingLine, "tabPageLoggingLine");
            this.tabPageLoggingLine.BackgroundImage = null;
            this.tabPageLoggingLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingLine.Controls.Add(this.ctrlLoggingLine);
            this.tabPageLoggingLine.Font = null;
            this.tabPageLoggingLine.Name = "tabPageLoggingLine";
            this.tabPageLoggingLine.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingLine;
            //
            this.ctrlLoggingLine.AccessibleDescription = null;
            this.ctrlLoggingLine.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingLine, "ctrlLoggingLine");
            this.ctrlLoggingLine.BackgroundImage = null;
            this.ctrlLoggingLine.Name = "ctrlLoggingLine";
            // 
            // tabPageLoggingTrigger
            // 
            this.tabPageLoggingTrigger.AccessibleDescription = null;
            this.tabPageLoggingTrigger.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingTrigger, "tabPageLoggingTrigger");
            this.tabPageLoggingTrigger.BackgroundImage = null;
            this.tabPageLoggingTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingTrigger.Controls.Add(this.ctrlLoggingTrigger);
            this.tabPageLoggingTrigger.Font = null;
            this.tabPageLoggingTrigger.Name = "tabPageLoggingTrigger";
            this.tabPageLoggingTrigger.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingTrigger;
            //
            this.ctrlLoggingTrigger.AccessibleDescription = null;
            this.ctrlLoggingTrigger.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingTrigger, "ctrlLoggingTrigger");
            this.ctrlLoggingTrigger.BackgroundImage = null;
            this.ctrlLoggingTrigger.Name = "ctrlLoggingTrigger";
            // 
            // tabPageLoggingData
            // 
            this.tabPageLoggingData.AccessibleDescription = null;
            this.tabPageLoggingData.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingData, "tabPageLoggingData");
            this.tabPageLoggingData.BackgroundImage = null;
            this.tabPageLoggingData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingData.Controls.Add(this.ctrlLoggingData);
            this.tabPageLoggingData.Font = null;
            this.tabPageLoggingData.Name = "tabPageLoggingData";
            this.tabPageLoggingData.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingData;
            //
            this.ctrlLoggingData.AccessibleDescription = null;
            this.ctrlLoggingData.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingData, "ctrlLoggingData");
            this.ctrlLoggingData.BackgroundImage = null;
            this.ctrlLoggingData.Name = "ctrlLoggingData";
            // 
            // tabPageLoggingInterval
            // 
            this.tabPageLoggingInterval.AccessibleDescription = null;
            this.tabPageLoggingInterval.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingInterval, "tabPageLoggingInterval");
            this.tabPageLoggingInterval.BackgroundImage = null;
            this.tabPageLoggingInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingInterval.Controls.Add(this.ctrlLoggingInterval);
            this.tabPageLoggingInterval.Font = null;
            this.tabPageLoggingInterval.Name = "tabPageLoggingInterval";
            this.tabPageLoggingInterval.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingInterval;
            //
            this.ctrlLoggingInterval.AccessibleDescription = null;
            this.ctrlLoggingInterval.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingInterval, "ctrlLoggingInterval");
            this.ctrlLoggingInterval.BackgroundImage = null;
            this.ctrlLoggingInterval.Name = "ctrlLoggingInterval";
            // 
            // tabPageLoggingType
            // 
            this.tabPageLoggingType.AccessibleDescription = null;
            this.tabPageLoggingType.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingType, "tabPageLoggingType");
            this.tabPageLoggingType.BackgroundImage = null;
            this.tabPageLoggingType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingType.Controls.Add(this.ctrlLoggingType);
            this.tabPageLoggingType.Font = null;
            this.tabPageLoggingType.Name = "tabPageLoggingType";
            this.tabPageLoggingType.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingType;
            //
            this.ctrlLoggingType.AccessibleDescription = null;
            this.ctrlLoggingType.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingType, "ctrlLoggingType");
            this.ctrlLoggingType.BackgroundImage = null;
            this.ctrlLoggingType.Name = "ctrlLoggingType";
            this.ctrlLoggingType.LoggingTypeChanged += new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingTypeControl_RCPU.LoggingTypeEventHandler(this.ctrlLoggingType_LoggingTypeChanged);
            // 
            // tabPages
            // 
            this.tabPages.AccessibleDescription = null;
            this.tabPages.AccessibleName = null;
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.BackgroundImage = null;
            this.tabPages.Controls.Add(this.tabPageLoggingType);
            this.tabPages.Controls.Add(this.tabPageLoggingInterval);
            this.tabPages.Controls.Add(this.tabPageLoggingData);
            this.tabPages.Controls.Add(this.tabPageLoggingTrigger);
            this.tabPages.Controls.Add(this.tabPageLoggingLine);
            this.tabPages.Controls.Add(this.tabPageLoggingCsv);
            this.tabPages.Controls.Add(this.tabPageLoggingSave);
            this.tabPages.Controls.Add(this.tabPageLoggingForward);
            this.tabPages.Controls.Add(this.tabPageLoggingComplete);
            this.tabPages.Controls.Add(this.tabPageLoggingMovement);
            this.tabPages.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabPages.Font = null;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.TabStop = false;
            this.tabPages.Selecting += new TabControlCancelEventHandler(this.tabPages_Selecting);
            this.tabPages.DrawItem += new DrawItemEventHandler(this.tabPages_DrawItem);
            this.tabPages.Enter += new System.EventHandler(this.tabPages_Enter);
            // 
            // tabPageLoggingMovement
            // 
            this.tabPageLoggingMovement.AccessibleDescription = null;
            this.tabPageLoggingMovement.AccessibleName = null;
            resources.ApplyResources(this.tabPageLoggingMovement, "tabPageLoggingMovement");
            this.tabPageLoggingMovement.BackgroundImage = null;
            this.tabPageLoggingMovement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingMovement.Controls.Add(this.ctrlLoggingMovement);
            this.tabPageLoggingMovement.Font = null;
            this.tabPageLoggingMovement.Name = "tabPageLoggingMovement";
            this.tabPageLoggingMovement.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingForwardSetting
            // 
            resources.ApplyResources(this.ctrlLoggingForwardSetting, "ctrlLoggingForwardSetting");
            this.ctrlLoggingForwardSetting.Name = "ctrlLoggingForwardSetting";
            // 
            // tabPageLoggingForward
            // 
            this.tabPageLoggingForward.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageLoggingForward.Controls.Add(this.ctrlLoggingForwardSetting);
            resources.ApplyResources(this.tabPageLoggingForward, "tabPageLoggingForward");
            this.tabPageLoggingForward.Name = "tabPageLoggingForward";
            this.tabPageLoggingForward.UseVisualStyleBackColor = true;

            // 
            // ctrlLoggingMovement;
            //
            this.ctrlLoggingMovement.AccessibleDescription = null;
            this.ctrlLoggingMovement.AccessibleName = null;
            resources.ApplyResources(this.ctrlLoggingMovement, "ctrlLoggingMovement");
            this.ctrlLoggingMovement.BackgroundImage = null;
            this.ctrlLoggingMovement.Font = null;
            this.ctrlLoggingMovement.Name = "ctrlLoggingMovement";
            // 
            // lblSettingTitle
            // 
            this.lblSettingTitle.AccessibleDescription = null;
            this.lblSettingTitle.AccessibleName = null;
            resources.ApplyResources(this.lblSettingTitle, "lblSettingTitle");
            this.lblSettingTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingTitle.ForeColor = System.Drawing.Color.White;
            this.lblSettingTitle.Name = "lblSettingTitle";
            // 
            // LoggingControl_RCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblSettingTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabPages);
            this.Name = "LoggingControl_RCPU";

            this.tabPageLoggingComplete.ResumeLayout(false);
            this.tabPageLoggingSave.ResumeLayout(false);
            this.tabPageLoggingCsv.ResumeLayout(false);
            this.tabPageLoggingLine.ResumeLayout(false);
            this.tabPageLoggingTrigger.ResumeLayout(false);
            this.tabPageLoggingData.ResumeLayout(false);
            this.tabPageLoggingInterval.ResumeLayout(false);
            this.tabPageLoggingType.ResumeLayout(false);
            this.tabPageLoggingForward.ResumeLayout(false);
            this.tabPages.ResumeLayout(false);
            this.tabPageLoggingMovement.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region タブページのIndex初期化
        /// <summary>
        /// タブページのIndex初期化
        /// </summary>
        /// <param name="iTabIndex">タブのインデックス</param>
        public void SetInitPage(int iTabIndex)
        {
            // Negative values are clamped to 0. No upper bound is applied here; `EnterForm` uses
            // the value directly as the selected index.
            this.m_iInitTabindex = iTabIndex;
            if (this.m_iInitTabindex < 0) this.m_iInitTabindex = 0;
        }

        #endregion

        #region コントロール初期化
        /// <summary>
        /// コントロール初期化
        /// </summary>
        public LoggingControl_RCPU()
            : base()
        {
            // The controls have to exist before the page controls get their back-references and
            // before they are registered in `map` below.
            this.InitializeComponent();

            this.settingType = SettingType.LOGGING_SETTING;

            // Each page control receives this form so that it can call back into it.
            this.ctrlLoggingType.SettingControl = this;
            this.ctrlLoggingInterval.SettingControl = this;
            this.ctrlLoggingData.SettingControl = this;
            this.ctrlLoggingTrigger.SettingControl = this;
            this.ctrlLoggingLine.SettingControl = this;
            this.ctrlLoggingCsv.SettingControl = this;
            this.ctrlLoggingSave.SettingControl = this;
            this.ctrlLoggingForwardSetting.SettingControl = this;
            this.ctrlLoggingComplete.SettingControl = this;
            this.ctrlLoggingMovement.SettingControl = this;

            // Every tab page is mapped to its page control. The Back/Next handlers, `SetTabPage`,
            // the menu commands and `SetControlPos` all look the active page up here.
            this.map.Add(this.tabPageLoggingType, this.ctrlLoggingType);
            this.map.Add(this.tabPageLoggingInterval, this.ctrlLoggingInterval);
            this.map.Add(this.tabPageLoggingData, this.ctrlLoggingData);
            this.map.Add(this.tabPageLoggingTrigger, this.ctrlLoggingTrigger);
            this.map.Add(this.tabPageLoggingLine, this.ctrlLoggingLine);
            this.map.Add(this.tabPageLoggingCsv, this.ctrlLoggingCsv);
            this.map.Add(this.tabPageLoggingSave, this.ctrlLoggingSave);
            this.map.Add(this.tabPageLoggingForward, this.ctrlLoggingForwardSetting);
            this.map.Add(this.tabPageLoggingMovement, this.ctrlLoggingMovement);
            this.map.Add(this.tabPageLoggingComplete, this.ctrlLoggingComplete);

            // Each tab's display name is kept in its `Tag`; `LeaveForm` uses the trigger tab's
            // name in its error message.
            this.tabPageLoggingType.Tag = Resources.LoggingControlTabNameType;
            this.tabPageLoggingInterval.Tag = Resources.LoggingControlTabNameInterval;
            this.tabPageLoggingData.Tag = Resources.LoggingControlTabNameData;
            this.tabPageLoggingTrigger.Tag = Resources.LoggingControlTabNameTrigger;
            this.tabPageLoggingLine.Tag = Resources.LoggingControlTabNameLine;
            this.tabPageLoggingCsv.Tag = Resources.LoggingControlTabNameOutput;
            this.tabPageLoggingSave.Tag = Resources.LoggingControlTabNameSave;
            this.tabPageLoggingForward.Tag = Resources.LoggingControlTabNameForward;
            this.tabPageLoggingMovement.Tag = Resources.LoggingControlTabNameMovement;
            this.tabPageLoggingComplete.Tag = Resources.LoggingControlTabNameComplete;
        }
        #endregion

        /// <summary>
        /// 指定したサンプリングタブページへの移動
        /// </summary>
        /// <param name="iTabIndex">指定されたサンプリングタブインデックス</param>
        /// <returns>遷移された : true、遷移されなかった : false</returns>
        public bool SetTabPage(int iTabIndex)
        {

            // For a new entry nothing happens here. `isCanceled` stays false, so the method
            // returns true without moving.
            bool isCanceled = false;

            // 初期登録の状態では抜ける
            if (!this.isNew)
            {
                PageControl pageCtrl;

                pageCtrl = map[this.activeTabPage];

                // Moving to a higher index leaves the page as Next does (`true`); moving to the
                // same or a lower index leaves it as Back does (`false`).
                if (this.tabPages.SelectedIndex < iTabIndex)
                {
                    pageCtrl.LeavePage(ref isCanceled, true);
                }
                else
                    pageCtrl.LeavePage(ref isCanceled, false);

                if (!isCanceled)
                {
                    TabPage currentPage;

                    // A page that reports it is not required is dropped from the visited list,
                    // which changes how its tab is drawn and how the OK checks treat it.
                    if (!pageCtrl.CheckPageRequired())
                    {
                        currentPage = activeTabPage;
                        if (this.listTabs.IndexOf(currentPage) != -1)
                        {
                            this.listTabs.Remove(currentPage);
                        }
                    }

                    TabPage nextPage = null;
                    // The target counts as visited only if it exists in the current tab set. For
                    // example, index 9 in an 8-tab full-time layout is not added and the method
                    // returns false.
                    if (this.tabPages.TabPages.Count > iTabIndex)
                    {
                        nextPage = this.tabPages.TabPages[iTabIndex];
                    }

                    if (nextPage != null && this.listTabs.IndexOf(nextPage) == -1)
                    {
                        this.listTabs.Add(nextPage);
                    }

                    // This flag has to stay raised while `SelectedIndex` is set, or
                    // `tabPages_Selecting` rejects the change.
                    this.m_MoveFlg = true;
                    
                    // 指定されたタブが存在する場合のみ遷移する
                    if (this.tabPages.TabPages.Count > iTabIndex)
                    {
                        this.tabPages.SelectedIndex = iTabIndex;
                        this.activeTabPage = this.tabPages.SelectedTab;



                        // Same enter sequence as Next and Back: tree sync, button state,
                        // `EnterPage`, text backup, then the caret is reset to the start.
                        this.SetTreeSelect();

                        // ボタンの再描画
                        this.RedrawButtons();

                        pageCtrl = map[this.activeTabPage];

                        pageCtrl.EnterPage();
                        pageCtrl.ActiveControlBackupText();
                        //スクロール有の画面遷移ではページ遷移時カレットが全選択状態になる問題対応
                        if (pageCtrl.ActiveControl is CustomTextBox)
                        {
                            ((CustomTextBox)pageCtrl.ActiveControl).SelectionLength = 0;
                            ((CustomTextBox)pageCtrl.ActiveControl).SelectionStart = 0;
                        }
                    }
                    else
                    {
                        isCanceled = true;
                    }

                    this.m_MoveFlg = false;
                }
            }

            // True when the page was left and the target tab selected. False when the page vetoed
            // leaving or the index was out of range.
            return !isCanceled;
        }
        #endregion

        #region メニュー操作

        /// <summary>
        /// 表示可否状態を見てメニューで上に移動する制御
        /// </summary>
        /// <returns></returns>
        public override bool IsMenuUpSettingEnabled()
        {
            // Each menu query and action below goes to the active page's control. With no active
            // page the query answers false and the action does nothing.
            bool result = false;
            if (activeTabPage != null)
            {
                PageControl pageCtrl = map[activeTabPage];
                if (pageCtrl != null)
                {
                    result = pageCtrl.IsMenuUpSettingEnabled();
                }
            }
            return result;
        }
        /// <summary>
        /// 表示可否状態を見てメニューで下に移動する制御
        /// </summary>
        /// <returns></returns>
        public override bool IsMenuDownSettingEnabled()
        {
            bool result = false;
            if (activeTabPage != null)
            {
                PageControl pageCtrl = map[activeTabPage];
                if (pageCtrl != null)
                {
                    result = pageCtrl.IsMenuDownSettingEnabled();
                }
            }
            return result;
        }
        /// <summary>
        /// 上に移動
        /// </summary>
        public override void MenuMoveUp()
        {
            if (activeTabPage != null)
            {
                PageControl pageCtrl = map[activeTabPage];
                if (pageCtrl != null)
                {
                    pageCtrl.MenuMoveUp();
                }
            }
        }
        /// <summary>
        /// 下移動
        /// </summary>
        public override void MenuMoveDown()
        {
            if (activeTabPage != null)
            {
                PageControl pageCtrl = map[activeTabPage];
                if (pageCtrl != null)
                {
                    pageCtrl.MenuMoveDown();
                }
            }
        }
        /// <summary>
        /// メニューで挿入コピーするかどうかの制御
        /// </summary>
        /// <returns></returns>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            bool result = false;
            if (activeTabPage != null)
            {
                PageControl pageCtrl = map[activeTabPage];
                if (pageCtrl != null)
                {
                    result = pageCtrl.IsMenuCopyInsertSettingEnabled();
                }
            }
            return result;
        }
        /// <summary>
        /// メニューで挿入切り取りするかどうかの制御
        /// </summary>
        /// <returns></returns>
        public override bool IsMenuCutInsertSettingEnabled()
        {
            bool result = false;
            if (activeTabPage != null)
            {
                PageControl pageCtrl = map[activeTabPage];
                if (pageCtrl != null)
                {
                    result = pageCtrl.IsMenuCutInsertSettingEnabled();
                }
            }
            return result;
        }

        /// <summary>
        /// 挿入コピー
        /// </summary>
        public override void MenuCopyInsertSetting()
        {
            if (activeTabPage != null)
            {
                PageControl pageCtrl = map[activeTabPage];
                if (pageCtrl != null)
                {
                    pageCtrl.MenuCopyInsertSetting();
                }
            }
        }
        /// <summary>
        /// 挿入切り取り
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            if (activeTabPage != null)
            {
                PageControl pageCtrl = map[activeTabPage];
                if (pageCtrl != null)
                {
                    pageCtrl.MenuCutInsertSetting();
                }
            }
        }
        #endregion

        #region 画面移行
        #region タブページのフォーカス設定
        /// <summary>
        /// タブページのフォーカス設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPages_Enter(object sender, EventArgs e)
        {
            // Focus is handed to the page control of the active tab, unless it is already this
            // form's active control. The final `else` covers the complete tab.
            if (this.activeTabPage == this.tabPageLoggingType)
            {
                if (this.ActiveControl != this.ctrlLoggingType)
                {
                    this.ctrlLoggingType.Focus();
                }
            }
            else if (this.activeTabPage == this.tabPageLoggingInterval)
            {
                if (this.ActiveControl != this.ctrlLoggingInterval)
                {
                    this.ctrlLoggingInterval.Focus();
                }
            }
            else if (this.activeTabPage == this.tabPageLoggingData)
            {
                if (this.ActiveControl != this.ctrlLoggingData)
                {
                    this.ctrlLoggingData.Focus();
                }
            }
            else if (this.activeTabPage == this.tabPageLoggingTrigger)
            {
                if (this.ActiveControl != this.ctrlLoggingTrigger)
                {
                    this.ctrlLoggingTrigger.Focus();
                }
            }
            else if (this.activeTabPage == this.tabPageLoggingLine)
            {
                if (this.ActiveControl != this.ctrlLoggingLine)
                {
                    this.ctrlLoggingLine.Focus();
                }
            }
            else if (this.activeTabPage == this.tabPageLoggingCsv)
            {
                if (this.ActiveControl != this.ctrlLoggingCsv)
                {
                    this.ctrlLoggingCsv.Focus();
                }
            }
            else if (this.activeTabPage == this.tabPageLoggingSave)
            {
                if (this.ActiveControl != this.ctrlLoggingSave)
                {
                    this.ctrlLoggingSave.Focus();
                }
            }
            else if (this.activeTabPage == this.tabPageLoggingForward)
            {
                // The forward-setting branch tests `ctrlLoggingSave` as the active control but
                // focuses `ctrlLoggingForwardSetting`.
                if (this.ActiveControl != this.ctrlLoggingSave)
                {
                    this.ctrlLoggingForwardSetting.Focus();
                }
            }
            else if (this.activeTabPage == this.tabPageLoggingMovement)
            {
                if (this.ActiveControl != this.ctrlLoggingMovement)
                {
                    this.ctrlLoggingMovement.Focus();
                }
            }
            else
            {
                if (this.ActiveControl != this.ctrlLoggingComplete)
                {
                    this.ctrlLoggingComplete.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// TREE移動判定
        /// </summary>
        /// <param name="ctrl">キャンセル時にフォーカスを戻すコントロール</param>
        /// <returns>キャンセルボタンにフォーカスがあるかどうか</returns>
        public bool IsCancelBtmFocused(Control ctrl)
        {
            
            // While the Cancel button has focus, the control given here is stored so that
            // `btnCancel_Click` can put the user back into it if the cancel is refused.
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

        /// <summary>
        /// TREE移動判定
        /// </summary>
        /// <returns>戻るボタンにフォーカスがあるかどうか</returns>
        public bool IsBackBtmFocused()
        {

            // Reports only whether the Back button has focus; nothing is stored.
            return this.btnBack.Focused;            
        }
        #region インラインイベント

        #region 戻るボタンクリック
        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            PageControl pageCtrl;
            bool isCanceled = false;

            // The Back button is enabled only when `SelectedIndex` is above 0 (see
            // `RedrawButtons`), so the previous tab exists.
            pageCtrl = map[this.activeTabPage];

            // `false` marks a backward leave. The page may still veto it through `isCanceled`, and
            // then nothing moves.
            pageCtrl.LeavePage(ref isCanceled, false);

            if (isCanceled)
            {
                return;
            }

            if (!pageCtrl.CheckPageRequired())
            {
                TabPage currentPage = activeTabPage;
                if (this.listTabs.IndexOf(currentPage) != -1)
                {
                    this.listTabs.Remove(currentPage);
                }
            }

            // The previous tab is marked visited before it is selected, so it draws as visited
            // from the start.
            TabPage lastPage = this.tabPages.TabPages[this.tabPages.SelectedIndex - 1];

            if (this.listTabs.IndexOf(lastPage) == -1)
            {
                this.listTabs.Add(lastPage);
            }

            // `m_MoveFlg` stays raised until after `EnterPage`, so any selection change during
            // entry is not cancelled. It is then lowered and focus moves into the page.
            this.m_MoveFlg = true;
            this.tabPages.SelectedIndex = this.tabPages.SelectedIndex - 1;

            this.activeTabPage = this.tabPages.SelectedTab;

            this.SetTreeSelect();

            // ボタンの再描画
            this.RedrawButtons();

            pageCtrl = map[this.activeTabPage];

            pageCtrl.EnterPage();
            pageCtrl.ActiveControlBackupText();
            //ページ遷移時カレットが全選択状態になる問題対応
            if (pageCtrl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)pageCtrl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)pageCtrl.ActiveControl).SelectionStart = 0;
            }

            this.m_MoveFlg = false;
            pageCtrl.MoveFocus();
        }
        #endregion

        #region 次へボタンクリック
        /// <summary>
        /// 次へボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            PageControl pageCtrl;
            bool isCanceled = false;

            // Mirrors `btnBack_Click`. Next is enabled only below the last index, so
            // `SelectedIndex + 1` is a valid tab.
            pageCtrl = map[this.activeTabPage];

            // `true` marks a forward leave; a veto from the page keeps the user on the current
            // tab.
            pageCtrl.LeavePage(ref isCanceled, true);


            if (isCanceled)
            {
                return;
            }

            if (!pageCtrl.CheckPageRequired())
            {
                TabPage currentPage = activeTabPage;
                if (this.listTabs.IndexOf(currentPage) != -1)
                {
                    this.listTabs.Remove(currentPage);
                }
            }

            // The next tab is marked visited before selection.
            TabPage nextPage = this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];

            if (this.listTabs.IndexOf(nextPage) == -1)
            {
                this.listTabs.Add(nextPage);
            }


            // As with Back, `m_MoveFlg` stays raised until after `EnterPage`, and focus moves into
            // the new page last.
            this.m_MoveFlg = true;
            this.tabPages.SelectedIndex = this.tabPages.SelectedIndex + 1;
            this.activeTabPage = this.tabPages.SelectedTab;

            this.SetTreeSelect();

            // ボタンの再描画
            this.RedrawButtons();

            pageCtrl = map[this.activeTabPage];

            pageCtrl.EnterPage();
            pageCtrl.ActiveControlBackupText();
            //ページ遷移時カレットが全選択状態になる問題対応
            if (pageCtrl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)pageCtrl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)pageCtrl.ActiveControl).SelectionStart = 0;
            }

            this.m_MoveFlg = false;
            
            pageCtrl.MoveFocus();
        }
        #endregion

        #region OKボタンクリック
        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // `LeaveForm` branches on `leaveFormType`, so it is set before the application-level
            // form change starts.
            leaveFormType = LeaveFormType.BtnOk;
            bool isCanceled = false;

            // フォーム遷移時に行う処理を呼び出す
            AppManager appm = AppManager.GetInstance();
            appm.ChangeFormSummary(ref isCanceled, true);
        }
        #endregion

        #region キャンセルボタンクリック
        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Marking the leave as a Cancel makes `LeaveForm` take the confirmation and rollback
            // path.
            leaveFormType = LeaveFormType.BtnCancel;
            bool isCanceled = false;

            // フォーム遷移時に行う処理を呼び出す
            AppManager appm = AppManager.GetInstance();
            appm.ChangeFormSummary(ref isCanceled, true);

            // When the user refuses the cancel and an input control was stored by
            // `IsCancelBtmFocused`, focus goes back to that control. For a `CustomTextBox`, the
            // current text is saved, `RollbackText` runs before focusing, and then the saved text
            // is put back and fully selected, so the typed value is kept.
            if (isCanceled && m_InpuCtrl != null) 
            {
                //入力項目に戻す処理
                string tmp = "";

                if (m_InpuCtrl is CustomTextBox)
                {
                    tmp = ((CustomTextBox)this.m_InpuCtrl).Text;
                    ((CustomTextBox)this.m_InpuCtrl).RollbackText();
                }

                this.m_InpuCtrl.Focus();
                if (m_InpuCtrl is CustomTextBox)
                {
                    ((CustomTextBox)this.m_InpuCtrl).Text = tmp;
                    ((CustomTextBox)this.m_InpuCtrl).Select(0, tmp.Length);
                }
            }

            // The stored control is cleared whatever the outcome, so it never carries over to a
            // later cancel.
            m_InpuCtrl = null;
        }
        #endregion

        #region ページ遷移開始前手続き
        /// <summary>
        /// ページ遷移開始前手続き
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // User clicks on tab headers are always rejected. Tabs change only while code holds
            // `m_MoveFlg` true.
            if (!this.m_MoveFlg)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region ツリー選択状態の更新
        /// <summary>
        /// ツリー選択状態の更新
        /// </summary>
        private void SetTreeSelect()
        {
            // New entries are not synced to the tree. Existing ones tell the tree which setting
            // and tab are shown, and the toolbar is refreshed.
            if (!this.isNew && this.ParentForm is BaseForm)
            {
                ((BaseForm)this.ParentForm).SetTreeSelectDealWithTabItem(new FormTypeData(FormType.LoggingSetting, this._settingIndex, this.tabPages.SelectedIndex));
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }
        #endregion

        #region ボタンの制御
        /// <summary>
        /// ボタンの制御
        /// </summary>
        private void RedrawButtons()
        {
            // Back is enabled above the first tab and Next below the last. For example, with 8
            // tabs, index 0 disables Back and index 7 disables Next.
            this.btnBack.Enabled = (this.tabPages.SelectedIndex > 0) ? true : false;

            this.btnNext.Enabled = (this.tabPages.SelectedIndex < this.tabPages.TabCount - 1) ? true : false;
        }
        #endregion

        #region サンプリングタイプによるタブ表示の状態の変更
        /// <summary>
        /// サンプリングタイプによるタブ表示の状態の変更
        /// </summary>
        /// <param name="loggingType">サンプリングタイプ</param>
        public void RedrawTabsLoggingType(LoggingType loggingType)
        {
            // Every tab except index 0, the type page, is removed; the type page is never
            // re-added. The tabs for the chosen type are then appended in a fixed order.
            for (int i = this.tabPages.TabPages.Count - 1; i >= 1; i--)
                this.tabPages.TabPages.RemoveAt(i);

            switch (loggingType)
            {
                // Full-time and unknown types get 8 tabs in total, with no trigger or line page.
                // `tmpLoggingType` records the layout for `LeaveForm`.
                case LoggingType.FULLTIME_MEASTYPE:
                default:
                    this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                    this.tabPages.TabPages.Add(this.tabPageLoggingData);
                    this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                    this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                    this.tabPages.TabPages.Add(this.tabPageLoggingForward);
                    this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                    this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
                    this.tmpLoggingType = LoggingType.FULLTIME_MEASTYPE;
                    break;
                // Trigger logging adds the trigger and line pages after the data page, for 10 tabs
                // in total.
                case LoggingType.TRIGGER_MEASTYPE:
                    this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                    this.tabPages.TabPages.Add(this.tabPageLoggingData);
                    this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
                    this.tabPages.TabPages.Add(this.tabPageLoggingLine);
                    this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                    this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                    this.tabPages.TabPages.Add(this.tabPageLoggingForward);
                    this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                    this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
                    this.tmpLoggingType = LoggingType.TRIGGER_MEASTYPE;
                    break;
            }

            // After the rebuild the tab count may have changed, so the button state is recomputed
            // through this call.
            this.RedrawTabsLoggingFileType(loggingType);

        }
        #endregion

        #region サンプリングタイプによるタブ表示の状態の変更(ファイル数)
        /// <summary>
        /// サンプリングタイプによるタブ表示の状態の変更(ファイル数)
        /// </summary>
        /// <param name="loggingType">サンプリングタイプ</param>
        public void RedrawTabsLoggingFileType(LoggingType loggingType)
        {
            // Only refreshes the Back/Next state for the current tab count.
            this.RedrawButtons();
        }

        /// <summary>
        /// サンプリングタイプチェンジイベント
        /// </summary>
        /// <param name="loggingType"></param>
        private void ctrlLoggingType_LoggingTypeChanged(LoggingType loggingType)
        {
            // A type change on the type page rebuilds the tab set at once, so Next walks the new
            // layout.
            this.RedrawTabsLoggingType(loggingType);
        }
        #endregion

        #region タブページ描写イベント
        
        /// <summary>
        /// タブページ描写
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void tabPages_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner drawing: a visited tab that is also selected is drawn white on blue. Every
            // other tab, visited or not, is drawn black on the system control colour.
            TabControl tabctrl = (TabControl)sender;
            string strPageName = tabctrl.TabPages[e.Index].Text;

            Brush foreBrush = null;
            Brush backBrush = null;
            if (this.listTabs.IndexOf(this.tabPages.TabPages[e.Index]) >= 0)
            {
                if (e.Index == tabctrl.SelectedIndex)
                {
                    foreBrush = Brushes.White;
                    backBrush = Brushes.Blue;
                }
                else
                {
                    foreBrush = Brushes.Black;
                    backBrush = new SolidBrush(SystemColors.Control);

                }
            }
            else
            {
                foreBrush = Brushes.Black;
                backBrush = new SolidBrush(SystemColors.Control);
            }

            // Tab text is centred both ways and kept on one line.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;

            e.Graphics.FillRectangle(backBrush, e.Bounds);

            e.Graphics.DrawString(strPageName, e.Font, foreBrush, e.Bounds, format);

        }
        #endregion
        #endregion
        #endregion
        #endregion
        #region メンバ変数
        /// <summary>
        /// 新規かどうか
        /// </summary>
        private bool _bIsNewItem;

        /// <summary>
        /// Raised only while code changes the selected tab. `tabPages_Selecting` rejects every
        /// selection change made while it is false.
        /// </summary>
        private bool m_MoveFlg;

        /// <summary>
        /// Tab layout last built by `RedrawTabsLoggingType`. Only full-time or trigger are ever
        /// stored here.
        /// </summary>
        private LoggingType tmpLoggingType;

        /// <summary>
        /// cancelなどでフォーカスを移動する必要のあるコントロール
        /// </summary>
        private Control m_InpuCtrl;

        // 画面コントロール
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabPage tabPageLoggingComplete;
        private System.Windows.Forms.TabPage tabPageLoggingSave;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingSaveControl_RCPU ctrlLoggingSave;
        private System.Windows.Forms.TabPage tabPageLoggingCsv;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingOutputControl_RCPU ctrlLoggingCsv;
        private System.Windows.Forms.TabPage tabPageLoggingLine;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingLineControl_RCPU ctrlLoggingLine;
        private System.Windows.Forms.TabPage tabPageLoggingTrigger;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingTriggerControl_RCPU ctrlLoggingTrigger;
        private System.Windows.Forms.TabPage tabPageLoggingData;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingDataControl_RCPU ctrlLoggingData;
        private System.Windows.Forms.TabPage tabPageLoggingInterval;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingIntervalControl_RCPU ctrlLoggingInterval;
        private System.Windows.Forms.TabPage tabPageLoggingType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingTypeControl_RCPU ctrlLoggingType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTabControl tabPages;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingCompleteControl_RCPU ctrlLoggingComplete;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU.SettingTitleLabel2 lblSettingTitle;
        private System.Windows.Forms.TabPage tabPageLoggingMovement;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingMovementControl_RCPU ctrlLoggingMovement;
        private System.Windows.Forms.TabPage tabPageLoggingForward;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU.LoggingForwardSettingControl_RCPU ctrlLoggingForwardSetting;
        #endregion
    }
}
