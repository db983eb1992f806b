/*
 * Runs the logging-file setting as a tab-by-tab editor in which every tab page hosts one page
 * control. The constructor links each page control back to this host and pairs it with its tab in
 * map, so navigation, menu and layout requests all find the current page control through
 * activeTabPage. EnterForm opens a DataManager change, loads or creates the setting at
 * _settingIndex, rebuilds the tabs for its logging type and shows the start page. Back, Next and
 * SetTabPage each call LeavePage on the current page, then switch tabs while m_MoveFlg is set,
 * because tabPages_Selecting rejects every other switch. listTabs records the visited tabs; it
 * decides how tabs are drawn and what the OK path of LeaveForm checks before it commits or, on
 * cancel, rolls back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.CsvUtility;
using GalleRex.Elvivia.SW1DNN_LLUTL.Lib.ExtendedSecurityUtility;
using System.Runtime.InteropServices;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// 自動記録ファイル設定コントロール(LCPU,QCPU共用)
    /// </summary>
    public partial class LoggingControl_LQCPU : SettingControl
    {
        /// <summary>
        /// 設定コントロールウィンドウ閉じる処理デリゲート
        /// </summary>
        /// <returns>無し</returns>
        public delegate void ControlCloseHandler();
        #region 変数定義
        /// <summary>
        /// Set true by EnterForm only when the setting slot at _settingIndex was empty and a new
        /// setting was built; read through BIsNewItem.
        /// </summary>
        private bool _bIsNewItem;
        /// <summary>
        /// True only while this class changes tabPages.SelectedIndex itself; tabPages_Selecting
        /// cancels any selection change made while it is false, so clicking a tab header does not
        /// switch pages.
        /// </summary>
        private bool m_MoveFlg;
        /// <summary>
        /// Layout last built by RedrawTabsLoggingType; any type other than Default is recorded as
        /// TriggerFirst, because the default branch shares that case. LeaveForm reads it at the
        /// end.
        /// </summary>
        private LoggingType tmpLoggingType;
        /// <summary>
        /// Input control saved by IsCancelBtmFocused while the cancel button has focus;
        /// btnCancel_Click uses it to restore focus and text, then clears it.
        /// </summary>
        private Control m_InpuCtrl;
        /// <summary>
        /// Tab index that EnterForm selects first; SetInitPage raises negative values to 0.
        /// </summary>
        private int m_iInitTabindex;
        /// <summary>
        /// Win32 key state query: the high bit 0x8000 of the result is set while the key is held
        /// down. LeaveForm uses it for the Up arrow key.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetKeyState(int nVirtKey);
        // -------------------------------------------------------------------- //
        /// <summary>
        /// 自動記録ファイル設定コントロールのデフォルトコンストラクタ
        /// </summary>
        // ------------------------------------------------------------------- //
        public LoggingControl_LQCPU()
        {
            // Must run first, since every following line uses controls that it creates.
            InitializeComponent();

            // Base-class setting kind, passed on to the DataManager name, buffer and optimize
            // calls made by EnterForm and LeaveForm.
            settingType = SettingType.LoggingFile;

            // Each page control gets a back reference to this host; the same is done for all ten
            // pages below.
            ctrlLoggingType.SettingControl  = this;
            ctrlLoggingInterval.SettingControl = this;
            ctrlLoggingData.SettingControl = this;
            ctrlLoggingTrigger.SettingControl = this;
            ctrlLoggingLine.SettingControl = this;
            ctrlLoggingCsv.SettingControl = this;
            ctrlLoggingSave.SettingControl = this;
            ctrlLoggingForwardSetting.SettingControl = this;
            ctrlLoggingComplete.SettingControl = this;
            ctrlLoggingMovement.SettingControl = this;
              
            // Each tab page is paired with its page control. Every navigation, menu and layout
            // method looks up the active page through map, so a tab added to tabPages without an
            // entry here has no page control to find.
            map.Add(tabPageLoggingType, ctrlLoggingType);
            map.Add(tabPageLoggingInterval, ctrlLoggingInterval);
            map.Add(tabPageLoggingData, ctrlLoggingData);
            map.Add(tabPageLoggingTrigger, ctrlLoggingTrigger);
            map.Add(tabPageLoggingLine, ctrlLoggingLine);
            map.Add(tabPageLoggingCsv, ctrlLoggingCsv);
            map.Add(tabPageLoggingSave, ctrlLoggingSave);
            map.Add(tabPageLoggingForward, ctrlLoggingForwardSetting);
            map.Add(tabPageLoggingMovement, ctrlLoggingMovement);
            map.Add(tabPageLoggingComplete, ctrlLoggingComplete);

            //For UI Automation           
            tabPageLoggingType.Tag = Resources.LoggingControlTabNameType;
            // The Tag values hold the display names of the tabs; LeaveForm formats
            // tabPageLoggingTrigger.Tag into its missing-tab message.
            tabPageLoggingInterval.Tag = Resources.LoggingControlTabNameInterval;
            tabPageLoggingData.Tag = Resources.LoggingControlTabNameData;
            tabPageLoggingTrigger.Tag = Resources.LoggingControlTabNameTrigger;
            tabPageLoggingLine.Tag = Resources.LoggingControlTabNameLine;
            tabPageLoggingCsv.Tag = Resources.LoggingControlTabNameCsv;
            tabPageLoggingSave.Tag = Resources.LoggingControlTabNameSave;
            tabPageLoggingForward.Tag = Resources.LoggingControlTabNameForward;
            tabPageLoggingMovement.Tag = Resources.LoggingControlTabNameMovement;
            tabPageLoggingComplete.Tag = Resources.LoggingControlTabNameComplete;
        }

        #endregion
        #region インターフェース
        /// <summary>
        /// 起動時のTABページ設定
        /// </summary>
        /// <param name="iTabIndex">TABページ</param>
        // ------------------------------------------------------------------- //
        public void SetInitPage(int iTabIndex)
        {
            // Stored only; EnterForm applies it, so call this before EnterForm. Example: -3 is
            // stored as 0, while 5 is stored unchanged.
            m_iInitTabindex = iTabIndex;
            if (m_iInitTabindex < 0)
            {
                m_iInitTabindex = 0;
            }
        }
        // -------------------------------------------------------------------- //
        /// <summary>
        /// TABページ設定
        /// </summary>
        /// <param name="iTabIndex">TABページ</param>
        /// <returns>成功か失敗か</returns>
        // ------------------------------------------------------------------- //
        public bool SetTabPage(int iTabIndex)
        {
            // While a new setting is being created (isNew), the whole body is skipped and true is
            // returned without switching tabs.
            bool isCanceled = false;
            if (!this.isNew)
            {
                // The direction flag tells LeavePage whether this is a forward move: going from
                // tab 2 to tab 5 passes true, and going from 5 to 2 passes false, the same way
                // Next and Back do.
                PageControl tmpPageControl = map[activeTabPage];
                if (tabPages.SelectedIndex < iTabIndex)
                {
                    tmpPageControl.LeavePage(ref isCanceled, true);
                }
                else
                {
                    tmpPageControl.LeavePage(ref isCanceled, false);
                }
                // The page refused to be left, so false is returned and the selection stays as it
                // was.
                if (isCanceled)
                {
                    return (!isCanceled);
                }
                // A false result from CheckPageRequired drops the page from listTabs. It is then
                // drawn as unvisited, and if it is the data or trigger tab, LeaveForm blocks OK.
                if (tmpPageControl.CheckPageRequired() == false)
                {
                    //未入力項目がなければ、入力済みTABリストから削除する
                    TabPage tabPage = activeTabPage;
                    if (this.listTabs.IndexOf(tabPage) != -1)
                    {
                        this.listTabs.Remove(tabPage);
                    }
                }
                //現在表示しているページを入力済みTABリストに登録
                if (tabPages.TabPages.Count > iTabIndex)
                {
                    // The target is marked visited before it is selected, so tabPages_DrawItem
                    // already draws it as visited.
                    TabPage activepage = tabPages.TabPages[iTabIndex];
                    if (this.listTabs.IndexOf(activepage) == -1)
                    {
                        this.listTabs.Add(activepage);
                    }
                }
                m_MoveFlg = true;
                // An index at or beyond the tab count changes nothing: listTabs was left alone by
                // the same check above, and the method returns false.
                if (tabPages.TabPages.Count > iTabIndex)
                {
                    tabPages.SelectedIndex = iTabIndex;
                    // activeTabPage has to be updated before SetTreeSelect, RedrawButtons and the
                    // map lookup, because all three work from the new tab.
                    activeTabPage = tabPages.SelectedTab;
                    //タブ位置の移動
                    this.SetTreeSelect();
                    RedrawButtons();
                    tmpPageControl = map[activeTabPage];
                    // EnterPage runs before ActiveControlBackupText, so the backup is taken of the
                    // state the page sets up on entry.
                    tmpPageControl.EnterPage();
                    tmpPageControl.ActiveControlBackupText();

                    //選択を解除する
                    if (tmpPageControl.ActiveControl is CustomTextBox)
                    {
                        ((CustomTextBox)tmpPageControl.ActiveControl).SelectionLength = 0;
                        ((CustomTextBox)tmpPageControl.ActiveControl).SelectionStart = 0;
                    }
                }
                else
                {
                    isCanceled = true;
                }
                m_MoveFlg = false;
            }
            // True when the tab was switched, or when nothing was done for a new setting.
            return !isCanceled;
        }
        /// <summary>
        /// ユニット設定ツリーに位置を設定する
        /// </summary>
        /// <returns>無し</returns>
        private void SetTreeSelect()
        {
            //新規登録中は、ツリーからSelectionChangedイベントが発生して、
            //当メソッドの処理がされてしまうので、処理をしないようにしておく。

            if (!this.isNew)
            {
                // The tree is told the setting index and the selected tab index, so it can select
                // the node that matches this tab; the toolbar is refreshed afterwards.
                if (this.ParentForm is BaseForm)
                {
                    FormTypeData data = new FormTypeData(FormType.LoggingSetting, this._settingIndex, tabPages.SelectedIndex);
                    ((BaseForm)this.ParentForm).SetTreeSelectDealWithTabItem(data);
                    ((BaseForm)this.ParentForm).InterfaceShowToolBar();
                }
            }
        }

        // ------------------------------------------------------------------- //
        /// <summary>
        /// フォーム入場時の処理
        /// </summary>
        /// <returns>無し</returns>
        // ------------------------------------------------------------------- //
        public override void EnterForm()
        {
            // Base entry work runs before the data is touched.
            base.EnterForm();

            DataManager data = DataManager.GetInstance();
            // Opens the change session that LeaveForm later ends with Commit on OK or Rollback on
            // cancel.
            data.StartChange();

            this._bIsNewItem = false;

            //データを準備
            LoggingSettingData tmpData = data.SettingData.LoggingSettingDataArray[this._settingIndex];
            // An empty slot means a new setting. Its defaults come from resource formats using
            // _settingIndex + 1, so slot 0 gets number 1 in its comment, file name and setting
            // name.
            if (tmpData == null)
            {
                this._bIsNewItem = true;

                tmpData = new LoggingSettingData();
                string strComment = string.Format(Resources.LoggingCsvDataFileCommentInitFormat, this._settingIndex + 1);
                tmpData.LoggingCsvData.StrFileComment = strComment;
                string strNewFileNameBase = string.Format(Resources.LoggingSaveDataFileNameInitFormat, this._settingIndex + 1);
                // The file name is deduplicated against existing settings, with the new data
                // passed in as well.
                tmpData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(settingType, strNewFileNameBase , tmpData);
                string strNewName = string.Format(Resources.LoggingSaveDataFileNameInitFormat, this._settingIndex + 1);
                // The setting name starts from the same format as the file name, then is
                // deduplicated against the other logging settings.
                tmpData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.LoggingFile, strNewName);

                data.SettingData.LoggingSettingDataArray[this._settingIndex] = tmpData;
                this.isNew = true;
                // For a new setting only the tab selected at this point is marked visited; the
                // others become visited as the user reaches them.
                this.listTabs.Add(tabPages.SelectedTab);
            }
            LoggingType temp = data.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.LoggingType;
            // Rebuilds the tab list for the stored type, so the counts and indices used below
            // match the tabs shown.
            RedrawTabsLoggingType(temp);
            //新規でなければ、入力済みタブに登録
            if (!this.isNew)
            {
                // An existing setting marks every tab in the rebuilt list as visited, so all tabs
                // draw as visited and the required-tab checks in LeaveForm already pass.
                for (int tabindex = 0; tabindex < tabPages.TabCount; tabindex++)
                {
                    this.listTabs.Add(tabPages.TabPages[tabindex]);
                }
            }
            //表示ページを変更
            m_MoveFlg = true;
            // Applies the SetInitPage index while m_MoveFlg is set, so the change is not cancelled
            // by tabPages_Selecting.
            tabPages.SelectedIndex = m_iInitTabindex;
            activeTabPage = tabPages.SelectedTab;
            m_MoveFlg = false;
            //タブ位置の移動
            this.SetTreeSelect();
            this.RedrawButtons();
            PageControl ctrl = map[activeTabPage];
            // The title shows the one-based setting number, e.g. index 2 is shown as 3.
            lblSettingTitle.Text = string.Format(Resources.LoggingSettingTitleFormat, _settingIndex + 1);

            // Layout is set before EnterPage, so the page sees its final size when it is entered.
            this.SetControlPos();
            ctrl.EnterPage();
            ctrl.ActiveControlBackupText();
            //選択を解除する
            if (ctrl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)ctrl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)ctrl.ActiveControl).SelectionStart = 0;
            }
        }

        // ------------------------------------------------------------------- //
        /// <summary>
        /// フォーム退場時の処理
        /// </summary>
        /// <param name="isCanceled">退場処理のキャンセルのフラグ</param>
        /// <returns>無し</returns>
        // ------------------------------------------------------------------- //
        public override void LeaveForm(ref bool isCanceled)
        {
            // Base leave work runs first; the rest then splits on leaveFormType into the OK path
            // and the path for every other kind of leave.
            base.LeaveForm(ref isCanceled);
            //現在の表示ページの入力チェック
            PageControl ctrlPage = map[activeTabPage];
            if (this.leaveFormType == LeaveFormType.BtnOk)
            {
                DataManager data = DataManager.GetInstance();
                //現在の表示ページの入力チェック
                ctrlPage.LeavePage(ref isCanceled, true);
                if (isCanceled)
                {
                    // leaveFormType is reset on every cancelled return, so a later leave is not
                    // treated as another OK.
                    leaveFormType = LeaveFormType.DefaultLeaveType;
                    return;
                }
                //データサンプリングは必須。
                if (this.listTabs.IndexOf(tabPageLoggingData) == -1)
                {
                    // The data sampling tab must have been visited, whatever the logging type.
                    MessageBox.Show(this, Resources.LoggingControlErrMsgDataTab
                        , Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    isCanceled = true;
                }
                //トリガ設定が必要な記録方式のみ
                LoggingType type = data.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.LoggingType;
                // The trigger tab is required only for LoggingType.Default, the only layout that
                // contains it; its Tag supplies the tab name in the message.
                if ((!isCanceled) && (type == LoggingType.Default)
                    && (this.listTabs.IndexOf(tabPageLoggingTrigger) == -1))
                {
                    MessageBox.Show(this, string.Format(Resources.LoggingControlErrMsgEmpty, tabPageLoggingTrigger.Tag)
                        , Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    isCanceled = true;
                }
                if (!isCanceled)
                {
                    //入力の必要が無いTab値を初期化しておく
                    if ((this.activeTabPage != this.tabPageLoggingComplete) &&
                        this.isNew && (this.listTabs.IndexOf(tabPageLoggingComplete) == -1))
                    {
                        // 順次記録ファイルの設定画面で略記、未再訪問で決定したらメッセージ表示
                        MessageBox.Show(this, Resources.LoggingControlMsgDefaultValue
                            , Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Runs its own StartChange and Commit pair around the TriggerFirst adjustment.
                    data.StartChange();
                    // For TriggerFirst, BTriggerOutput is forced to false.
                    if (type == LoggingType.TriggerFirst)
                    {
                        //データ記憶タイミング＞トリガ条件成立時の補足出力の初期化はFalse
                        //データ記憶タイミング方式=〔サンプリングトリガー方式〕、または〔フルオート方式〕の場合
                        //保存＞CSVファイル出力設定＞トリガ条件成立時の補足出力の初期化はFalse
                        data.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData.BTriggerOutput = false;
                    }
                    data.Commit();
                }

                // When a check failed, the OK is abandoned and StartChange is called again, so
                // editing goes on inside a change session.
                if (isCanceled)
                {
                    leaveFormType = LeaveFormType.DefaultLeaveType;
                    data.StartChange();
                    return;
                }

                // A local change marks the whole application as changed, but only on a successful
                // OK.
                if (this._isChanged == true)
                {
                    AppManager appManager = AppManager.GetInstance();
                    appManager.IsChanged = true;
                }

                // バッファ容量超過エラー表示
                if (DataManager.IsBufferCapacityRequiredOver(this.SettingType, this.SettingIndex))
                {
                    // A buffer capacity warning is shown but does not cancel the OK; the data is
                    // still optimized and committed.
                    CtrlError ctrlErrorMessage = new CtrlError(GuiIconIdType.Warning, 0, 0, Resources.BufferCapacityRequiredErrorMessage);
                    ctrlErrorMessage.ShowMessageBox();
                }

                // 不要なデータのクリアを行う。
                Data.Common.DataManager.OptimizeSettingData(this.settingType, this._settingIndex);

                // Commits the result of OptimizeSettingData.
                data.Commit();

            }
            //キャンセルの処理
            else
            {
                // On the other path, unsaved edits in the current page are folded into _isChanged,
                // so they also trigger the discard prompt.
                if (ctrlPage.IsChanged)
                {
                    this._isChanged = true;
                }
                //変更があった場合は変更を破棄します。よろしいですか？
                //OKでなかったら、閉じない
                if (!this._isIgnoreChangedConfirm && this._isChanged == true)
                {
                    // Set when the user picked a different logging setting in the tree; the
                    // move-specific prompt then replaces the generic discard prompt, and answering
                    // No cancels the leave.
                    bool bTreeMove = false;
                    if (this.leaveFormType == LeaveFormType.Default)
                    {
                        if (this.ParentForm is BaseForm)
                        {
                            FormTypeData treeItem = ((BaseForm)this.ParentForm).GetTreeSelectItem();
                            //自動記録ファイル設定が選択状態
                            if ((treeItem != null) && (treeItem.FormType == FormType.LoggingSetting) && (treeItem.SettingTabIndex != -1))
                            {
                                //別の自動記録ファイル設定がクリックされたら、
                                //そのことを知らせる（メッセージを表示）
                                if (this._settingIndex != treeItem.SettingIndex)
                                {
                                    bTreeMove = true;
                                    if (MessageBox.Show(this.ParentForm, Resources.LoggingSettingTreeMoveConfirmMsg
                                        , Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning
                                        , MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                    {
                                        isCanceled = true;
                                        this.leaveFormType = LeaveFormType.DefaultLeaveType;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Otherwise the generic discard prompt is shown; its text depends on whether
                    // the leave came from a Default leave type or from a button.
                    if (!bTreeMove)
                    {
                        CtrlError cancelConfirm;
                        //終了ボタンが押されて、はい・いいえを表示させる
                        if (this.leaveFormType == LeaveFormType.Default)
                        {
                            cancelConfirm = new CtrlError(GuiIconIdType.Question, 0, 0, Resources.SettingCancelConfirmMessage) ;
                        }
                        else
                        {
                            cancelConfirm = new CtrlError(GuiIconIdType.Question, 0, 0, Resources.DialogCancelConfirmMessage);
                        }
                        if (cancelConfirm.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            isCanceled = true;
                            this.leaveFormType = LeaveFormType.DefaultLeaveType;
                            return;
                        }
                    }
                }
                // Virtual-key state of the Up arrow; the block below runs only while that key is
                // not held down.
                short isKeyDown = GetKeyState(Convert.ToInt32(Keys.Up));
                if((isKeyDown &  0x8000) == 0)
                {
                //リストクリックでキャンセルした場合に警告メッセージが２回表示される不具合の対応
                //2つめの警告を出さない。
                if (!this._isIgnoreChangedConfirm && //'変更があった場合は変更を破棄します。よろしいですか？"を出した時は無視する
                     this._isChanged == false)	//'データ変更なしすなわち'変更した場合とは、"再訪問で値変更することを指す。
                {
                    if (this.ParentForm is BaseForm)
                    {
                        FormTypeData treeItem = ((BaseForm)this.ParentForm).GetTreeSelectItem();
                        //自動記録ファイル設定が選択状態
                        if ((treeItem != null) && (treeItem.FormType == FormType.LoggingSetting) && (treeItem.SettingTabIndex != -1))
                        {
                            //別の自動記録ファイル設定がクリックされたら、
                            //そのことを知らせる（メッセージを表示）
                            if (this._settingIndex != treeItem.SettingIndex)
                            {
                                if (MessageBox.Show(this.ParentForm, Resources.LoggingSettingTreeMoveConfirmMsg
                                    , Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    isCanceled = true;
                                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
                                    return;
                                }
                            }
                        }
                    }
                }
                }
                // Once leaving is confirmed, the page's own edits are cancelled and everything
                // since the last StartChange is rolled back.
                ctrlPage.CancelPage();

                DataManager data = DataManager.GetInstance();
                data.Rollback();

                // For a new or changed setting the tree lock is briefly lifted so ShowTreePanel
                // can run, then it is set again so the tree stays locked.
                if (this.isNew || this._isChanged)
                {
                    //変更があった場合は変更を破棄します。よろしいですか？でＯＫを押された場合
                    //かつ、自動記録ファイルの新規作成を押した場合
                    //図示できないユニットの設定が変更された場合はトップをクリックする
                    //今回追加した自動記録ファイル設定は表示されないが、
                    //前回どおりの表示でトップがクリックしているので、
                    //実際に開いている自動記録ファイルの位置をクリックするように仕様変更する。
                    if (((BaseForm)this.ParentForm).IsTreeLocked)
                    {
                        //もし、図示できないユニットの設定が変更された場合は、
                        ((BaseForm)this.ParentForm).IsTreeLocked = false;

                        ((BaseForm)this.ParentForm).ShowTreePanel();

                        //図示できないユニットの設定をしていた場合、ロック解除したままだと、
                        //図示できないユニットの設定から、図示できるユニットの設定へ変更しても、
                        //動作が図示できるユニットになったような動作になってしまう
                        //ロック解除した場合は、必ず、ロックをかける措置をとる
                        ((BaseForm)this.ParentForm).IsTreeLocked = true;
                    }
                }
            }
            // Reset on both paths, so the next leave starts from the default type.
            leaveFormType = LeaveFormType.DefaultLeaveType;
            if (tmpLoggingType == LoggingType.TriggerFirst)
            {
                TabPageLoggingTrigger.Dispose();
            }

        }
        #endregion
        #region コントロールイベント
        // ------------------------------------------------------------------- //
        /// <summary>
        /// 前を選択ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <returns>無し</returns>
        // ------------------------------------------------------------------- //
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Same steps as btnNext_Click, but LeavePage is told this is a backward move.
            PageControl tmpPageControl;
            bool isCanceled = false;
            //現在表示されているページの入力チェック
            tmpPageControl = map[activeTabPage];
            // A refused leave stops the move before listTabs or the selection changes.
            tmpPageControl.LeavePage(ref isCanceled, false);
            if (isCanceled)
            {
                return;
            }
            //現在のページの入力にエラーがなければ
            if (tmpPageControl.CheckPageRequired() == false)
            {
                //未入力項目がなければ、入力済みTABリストから削除する
                TabPage tabPage = activeTabPage;
                if (this.listTabs.IndexOf(tabPage) != -1)
                {
                    this.listTabs.Remove(tabPage);
                }
            }
            //前のTabを、入力済みタブに登録
            TabPage activepage = tabPages.TabPages[tabPages.SelectedIndex - 1];
            // SelectedIndex - 1 stays in range because RedrawButtons disables btnBack on tab 0.
            if (this.listTabs.IndexOf(activepage) == -1)
            {
                this.listTabs.Add(activepage);
            }
            // Set before the index change so tabPages_Selecting lets it through.
            m_MoveFlg = true;
            tabPages.SelectedIndex -= 1;
            activeTabPage = tabPages.SelectedTab;
            //タブ位置の移動
            this.SetTreeSelect();
            this.RedrawButtons();
            tmpPageControl = map[activeTabPage];
            tmpPageControl.EnterPage();
            tmpPageControl.ActiveControlBackupText();
            if (tmpPageControl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)tmpPageControl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)tmpPageControl.ActiveControl).SelectionStart = 0;
            }
            // Cleared before MoveFocus, so a selection change caused by focus handling is treated
            // like a user click.
            m_MoveFlg = false;
            tmpPageControl.MoveFocus();
        }

        // ------------------------------------------------------------------- //
        /// <summary>
        /// 次を選択ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <returns>無し</returns>
        // ------------------------------------------------------------------- //
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Leaves the current page as a forward move, marks the next tab visited, selects it
            // and enters it.
            PageControl tmpPageControl;
            bool isCanceled = false;
            //現在表示されているページの入力チェック
            tmpPageControl = map[activeTabPage];
            tmpPageControl.LeavePage(ref isCanceled, true);
            if (isCanceled)
            {
                return;
            }
            //現在のページの入力にエラーがなければ
            if (tmpPageControl.CheckPageRequired() == false)
            {
                //未入力項目がなければ、入力済みTABリストから削除する
                TabPage tabPage = activeTabPage;
                if (this.listTabs.IndexOf(tabPage) != -1)
                {
                    this.listTabs.Remove(tabPage);
                }
            }
            //次のTabを、入力済みタブに登録
            TabPage activepage = tabPages.TabPages[tabPages.SelectedIndex + 1];
            // SelectedIndex + 1 stays in range because RedrawButtons disables btnNext on the last
            // tab.
            if (this.listTabs.IndexOf(activepage) == -1)
            {
                this.listTabs.Add(activepage);
            }
            // Allows exactly the index change on the next line through tabPages_Selecting.
            m_MoveFlg = true;
            tabPages.SelectedIndex += 1;
            activeTabPage = tabPages.SelectedTab;
            //タブ位置の移動
            this.SetTreeSelect();
            this.RedrawButtons();
            tmpPageControl = map[activeTabPage];
            tmpPageControl.EnterPage();
            tmpPageControl.ActiveControlBackupText();
            if (tmpPageControl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)tmpPageControl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)tmpPageControl.ActiveControl).SelectionStart = 0;
            }
            m_MoveFlg = false;
            // Focus is moved only after m_MoveFlg has been cleared.
            tmpPageControl.MoveFocus();
        }

        // ------------------------------------------------------------------- //
        /// <summary>
        /// ＯＫボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <returns>無し</returns>
        // ------------------------------------------------------------------- //
        private void btnOk_Click(object sender, EventArgs e)
        {
            // LeaveForm reads this value to take the validate-and-commit path; the isChanged value
            // returned by the call is not used here.
            this.leaveFormType = LeaveFormType.BtnOk;
            bool isChanged = false;
            AppManager.GetInstance().ChangeFormSummary(ref isChanged, true);
        }

        // ------------------------------------------------------------------- //
        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// <returns>無し</returns>
        // ------------------------------------------------------------------- //
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Marks the leave as a cancel button leave; a stopped leave is then detected through
            // isChanged and the control saved in m_InpuCtrl.
            this.leaveFormType = LeaveFormType.BtnCancel;
            bool isChanged = false;
            AppManager.GetInstance().ChangeFormSummary(ref isChanged, true);
            if (isChanged && m_InpuCtrl != null)
            {
                // The current text is kept, RollbackText runs and focus returns to the control;
                // the kept text is then put back and fully selected, so the user sees what they
                // typed.
                string strVal = "";
                if (m_InpuCtrl is CustomTextBox)
                {
                    strVal = ((CustomTextBox)m_InpuCtrl).Text;
                    ((CustomTextBox)m_InpuCtrl).RollbackText();
                }
                m_InpuCtrl.Focus();
                if (m_InpuCtrl is CustomTextBox)
                {
                    ((CustomTextBox)m_InpuCtrl).Text = strVal;
                    ((CustomTextBox)m_InpuCtrl).Select(0, strVal.Length);
                }
            }
            // Cleared every time, so a later cancel does not reuse an old control.
            m_InpuCtrl = null;
        }


        /// <summary>
        /// ツリーでの移動を押した時にタブを切り替えない
        /// </summary>
        private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Blocks tab switches from header clicks or the tree; only code that sets m_MoveFlg
            // can change the tab.
            if (!m_MoveFlg)
            {
                e.Cancel = true;
            }
        }
        #endregion
        #region ユーザーイベント
        /// <summary>
        /// ボタンの状態再描画
        /// </summary>
        private void RedrawButtons()
        {
            //「前を編集」ボタンのEnable設定
            btnBack.Enabled = tabPages.SelectedIndex > 0;
            //「次を編集」ボタンのEnable設定
            btnNext.Enabled = (tabPages.SelectedIndex < tabPages.TabCount - 1);
        }

        /// <summary>
        /// タブの表示を更正する
        /// </summary>
        /// <param name="loggingType">記録方法</param>
        public void RedrawTabsLoggingType(LoggingType loggingType)
        {
            //先頭以外のタブを削除する
            for (int i = tabPages.TabPages.Count - 1; i >= 1; i--)
            {
                // Removes from the end toward index 1, so the remaining indices stay valid; the
                // logging type tab at index 0 is never removed.
                tabPages.TabPages.RemoveAt(i);
            }
            
            // Unknown types fall through to the TriggerFirst layout. That layout has 8 tabs in
            // all, without trigger and line; Default has all 10.
            switch (loggingType)
            {                
                case LoggingType.TriggerFirst:
                default:
                    tabPages.TabPages.Add(tabPageLoggingInterval);
                    tabPages.TabPages.Add(tabPageLoggingData);
                    tabPages.TabPages.Add(tabPageLoggingCsv);
                    tabPages.TabPages.Add(tabPageLoggingSave);
                    tabPages.TabPages.Add(tabPageLoggingForward);
                    tabPages.TabPages.Add(tabPageLoggingMovement);
                    tabPages.TabPages.Add(tabPageLoggingComplete);
                    // Any value that is not Default is recorded as TriggerFirst.
                    tmpLoggingType = LoggingType.TriggerFirst;
                    break;

                case LoggingType.Default:
                    tabPages.TabPages.Add(tabPageLoggingInterval);
                    tabPages.TabPages.Add(tabPageLoggingData);
                    tabPages.TabPages.Add(tabPageLoggingTrigger);
                    tabPages.TabPages.Add(tabPageLoggingLine);
                    tabPages.TabPages.Add(tabPageLoggingCsv);
                    tabPages.TabPages.Add(tabPageLoggingSave);
                    tabPages.TabPages.Add(tabPageLoggingForward);
                    tabPages.TabPages.Add(tabPageLoggingMovement);
                    tabPages.TabPages.Add(tabPageLoggingComplete);
                    tmpLoggingType = LoggingType.Default;

                    break;
            }
            // The tab count has changed, so the Back and Next enabled states are recomputed.
            RedrawTabsLoggingFileType(loggingType);
        }

        /// <summary>
        /// Only refreshes the enabled state of the Back and Next buttons.
        /// </summary>
        public void RedrawTabsLoggingFileType(LoggingType loggingType)
        {
            RedrawButtons();
        }

        /// <summary>
        /// Changing the type on the first page rebuilds the tab list at once.
        /// </summary>
        private void ctrlLoggingType_LoggingTypeChanged(LoggingType loggingType)
        {
            RedrawTabsLoggingType(loggingType);
        }

        private void tabPages_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner drawing, set up by the designer's OwnerDrawFixed mode.
            TabControl tb = (TabControl)sender;
            string sTabText = tb.TabPages[e.Index].Text;
            Brush fClr;
            Brush bClr;
            // Only a visited tab that is also selected is drawn white on blue; all other tabs use
            // black on the system control colour.
            if (listTabs.IndexOf(tabPages.TabPages[e.Index]) >= 0)
            {
                //入力済みの場合
                if (e.Index == tb.SelectedIndex)
                {
                    fClr = Brushes.White;
                    bClr = Brushes.Blue;
                }
                else
                {
                    fClr = Brushes.Black;
                    bClr = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control);
                }
            }
            else
            {
                //入力必須、未入力の場合
                fClr = Brushes.Black;
                bClr = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control);
            }
            // Text is centred in both directions and kept on one line within the tab bounds.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            e.Graphics.FillRectangle(bClr, e.Bounds);
            e.Graphics.DrawString(sTabText, e.Font, fClr, e.Bounds, format);
        }
        #endregion
        #region 公開プロパティ
        /// <summary>
        /// トリガ条件成立時の補足出力設定
        /// </summary>
        public TabPage TabPageLoggingTrigger
        {
            // Exposes the trigger tab so other code can test or use it while the layout changes.
            get { return tabPageLoggingTrigger; }
        }
        /// <summary>
        /// 記録周期指定方式設定
        /// </summary>
        public TabPage TabPageLoggingLine
        {
            // Exposes the line tab page to callers outside this class.
            get { return tabPageLoggingLine; }
        }
        /// <summary>
        /// CSV設定
        /// </summary>
        public TabPage TabPageLoggingCsv
        {
            // Exposes the CSV tab page to callers outside this class.
            get { return tabPageLoggingCsv; }
        }
        /// <summary>
        /// サンプリング間隔設定
        /// </summary>
        public TabPage TabPageLoggingInterval
        {
            // Exposes the interval tab page to callers outside this class.
            get { return tabPageLoggingInterval; }
        }

        public override TabControl TabControl
        {
            // Gives the base class access to this control's tab control.
            get { return this.tabPages; }
        }



        public bool BIsNewItem
        {
            // True only after EnterForm created new data for an empty slot.
            get { return this._bIsNewItem; }
        }

        #endregion
        #region その他
        public override void SetControlPos()
        {
            // Sizes come from the parent's split pane; the ParentForm is cast to BaseForm without
            // a type check.
            Size bSize = ((BaseForm)this.ParentForm).GetSplitPane2Size();
            Size fSize = this.Size;
            Size tabsSize = tabPages.Size;
            Size TabSize0 = ctrlLoggingType.Size;
            Size lblSize = lblSettingTitle.Size;
            Point bkBtnPoint = btnBack.Location;
            Point nxtBtnPoint = btnNext.Location;
            Point okBtnPoint = btnOk.Location;
            Point calBtnPoint = btnCancel.Location;

            // Widths above 788 follow the pane. Example: width 1000 gives a form of 990, tabs of
            // 992, label of 991, page of 982 and Back at X 477, with Next, OK and Cancel at 607,
            // 737 and 867. Narrower panes use the fixed 780 layout with Back at 265.
            if (788 < bSize.Width)
            {
                fSize.Width = bSize.Width - 10;
                tabsSize.Width = bSize.Width - 8;
                lblSize.Width = bSize.Width - 9;
                TabSize0.Width = bSize.Width - 18;
                bkBtnPoint.X = bSize.Width - 523;
            }
            else
            {
                fSize.Width = 780;
                tabsSize.Width = 780;
                lblSize.Width = 779;
                TabSize0.Width = 770;
                bkBtnPoint.X = 265;
            }
            // The four buttons keep a fixed spacing of 130 pixels from Back.
            nxtBtnPoint.X = bkBtnPoint.X + 130;
            okBtnPoint.X = bkBtnPoint.X + 260;
            calBtnPoint.X = bkBtnPoint.X + 390;

            // Heights above 655 follow the pane. Example: height 800 gives a form of 790, tabs of
            // 715, page of 685 and buttons at Y 740; smaller panes use 645, 570, 540 and 595.
            if (655 < bSize.Height)
            {
                fSize.Height = bSize.Height - 10;
                tabsSize.Height = bSize.Height - 85;
                TabSize0.Height = bSize.Height - 115;
                bkBtnPoint.Y = bSize.Height - 60;
            }
            else
            {
                fSize.Height = 645;
                tabsSize.Height = 570;
                TabSize0.Height = 540;
                bkBtnPoint.Y = 595;
            }
            nxtBtnPoint.Y = bkBtnPoint.Y;
            okBtnPoint.Y = bkBtnPoint.Y;
            calBtnPoint.Y = bkBtnPoint.Y;

            this.Size = fSize;
            this.tabPages.Size = tabsSize;
            this.ctrlLoggingType.Size = TabSize0;
            this.lblSettingTitle.Size = lblSize;
            this.btnBack.Location = bkBtnPoint;
            this.btnNext.Location = nxtBtnPoint;
            this.btnOk.Location = okBtnPoint;
            this.btnCancel.Location = calBtnPoint;

            // The active page is resized to the same size as the type page; nothing is done before
            // a tab has been activated.
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[this.activeTabPage];
                if (ctrl != null)
                {
                    ctrl.SetControlPos(TabSize0);
                }
            }
        }
        /// <summary>
        /// 記録タイプ設定ページのサイズを返却する
        /// </summary>
        public Size GetLoggingSize()
        {
            // Returns the size that SetControlPos last gave the type page, which is the size every
            // page uses.
            return ctrlLoggingType.Size;
        }
        #endregion

        #region MENUHandle
        /// <summary>設定メニュー移動上表示可否判定(表示フォームの判定)
        /// </summary>
        public override bool IsMenuUpSettingEnabled()
        {
            // Like the other menu members below, this forwards to the active page's control and
            // gives false when no page is active.
            bool isEnabled = false;
            if (this.activeTabPage != null)
            {
                PageControl currentPage = map[this.activeTabPage];
                if (currentPage != null)
                {
                    isEnabled = currentPage.IsMenuUpSettingEnabled();
                }
            }
            return isEnabled;
        }

        /// <summary>設定メニュー移動下表示可否判定(表示フォームの判定)
        /// </summary>
        public override bool IsMenuDownSettingEnabled()
        {
            // False unless the active tab's page control allows moving down.
            bool isEnabled = false;
            if (this.activeTabPage != null)
            {
                PageControl currentPage = map[this.activeTabPage];
                if (currentPage != null)
                {
                    isEnabled = currentPage.IsMenuDownSettingEnabled();
                }
            }
            return isEnabled;
        }
        /// <summary>
        /// ファイル設定関連メニューの移動上クリックハンド処理
        /// </summary>
        public override void MenuMoveUp()
        {
            // Does nothing until a tab is active.
            if (this.activeTabPage != null)
            {
                PageControl currentPage = map[this.activeTabPage];
                if (currentPage != null)
                {
                    currentPage.MenuMoveUp();
                }
            }
        }

        /// <summary>
        /// ファイル設定関連メニューの移動下クリックハンド処理
        /// </summary>
        public override void MenuMoveDown()
        {
            // Forwards the move-down request to the active page's control.
            if (this.activeTabPage != null)
            {
                PageControl currentPage = map[this.activeTabPage];
                if (currentPage != null)
                {
                    currentPage.MenuMoveDown();
                }
            }
        }

        /// <summary>
        /// 設定メニュー挿入上表示可否判定(表示フォームの判定)
        /// </summary>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            // False unless the active tab's page control allows copy-insert.
            bool isEnabled = false;
            if (this.activeTabPage != null)
            {
                PageControl currentPage = map[this.activeTabPage];
                if (currentPage != null)
                {
                    isEnabled = currentPage.IsMenuCopyInsertSettingEnabled();
                }
            }
            return isEnabled;
        }

        /// <summary>
        /// 設定メニュー削除表示可否判定(表示フォームの判定)
        /// </summary>
        public override bool IsMenuCutInsertSettingEnabled()
        {

            // False unless the active tab's page control allows cut-insert.
            bool isEnabled = false;
            if (this.activeTabPage != null)
            {
                PageControl currentPage = map[this.activeTabPage];
                if (currentPage != null)
                {
                    isEnabled = currentPage.IsMenuCutInsertSettingEnabled();
                }
            }
            return isEnabled;
        }

        /// <summary>
        /// ファイル設定関連メニューの挿入上クリックハンド処理
        /// </summary>
        public override void MenuCopyInsertSetting()
        {

            // Forwards the copy-insert request to the active page's control.
            if (this.activeTabPage != null)
            {
                PageControl currentPage = map[this.activeTabPage];
                if (currentPage != null)
                {
                    currentPage.MenuCopyInsertSetting();

                }
            }
        }

        /// <summary>
        /// ファイル設定関連メニューの削除クリックハンド処理
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            // Forwards the cut-insert request to the active page's control.
            if (this.activeTabPage != null)
            {
                PageControl currentPage = map[this.activeTabPage];
                if (currentPage != null)
                {
                    currentPage.MenuCutInsertSetting();
                }
            }
        }
        #endregion
        private void tabPages_Enter(object sender, EventArgs e)
        {
            // When the tab control gets focus, focus is passed on to the page control of the
            // active tab; the final else covers the complete tab and any other page.
            if (this.activeTabPage == tabPageLoggingType)
            {
                if (this.ActiveControl != this.ctrlLoggingType)
                {
                    this.ctrlLoggingType.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingInterval)
            {
                if (this.ActiveControl != this.ctrlLoggingInterval)
                {
                    this.ctrlLoggingInterval.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingData)
            {
                if (this.ActiveControl != this.ctrlLoggingData)
                {
                    this.ctrlLoggingData.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingTrigger)
            {
                if (this.ActiveControl != this.ctrlLoggingTrigger)
                {
                    this.ctrlLoggingTrigger.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingLine)
            {
                if (this.ActiveControl != this.ctrlLoggingLine)
                {
                    this.ctrlLoggingLine.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingCsv)
            {
                if (this.ActiveControl != this.ctrlLoggingCsv)
                {
                    this.ctrlLoggingCsv.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingSave)
            {
                if (this.ActiveControl != this.ctrlLoggingSave)
                {
                    this.ctrlLoggingSave.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingForward)
            {
                if (this.ActiveControl != this.ctrlLoggingForwardSetting)
                {
                    this.ctrlLoggingForwardSetting.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingMovement)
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

        /// <summary>
        /// ダイアログの＜キャンセル＞ボタンがフォーカスされているか
        /// </summary>
        public bool IsCancelBtmFocused(Control ctrl)
        {
            // The control is recorded only while Cancel has focus; btnCancel_Click later uses it
            // to restore the input.
            if (btnCancel.Focused)
            {
                m_InpuCtrl = ctrl;
            }
            return btnCancel.Focused;
        }

        /// <summary>
        /// ダイアログの＜戻る＞ボタンがフォーカスされているか
        /// </summary>
        public bool IsBackBtmFocused()
        {
            // Lets page controls check whether Back has focus before they validate input.
            return btnBack.Focused;
        }
    }
}
