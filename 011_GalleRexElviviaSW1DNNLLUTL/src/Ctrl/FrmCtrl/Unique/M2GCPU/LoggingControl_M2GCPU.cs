/*
 * Hosts a wizard-style editor for one data logging setting. The user moves through tab pages such
 * as type, interval, data, trigger, line, output, save, movement and complete with Back and Next,
 * because clicks on tab headers are refused. Each tab page is paired with a PageControl in the
 * inherited map, and every move runs LeavePage validation on the old page and EnterPage on the new
 * one. EnterForm opens a DataManager change transaction and builds default data for an empty slot;
 * LeaveForm either validates, adjusts and commits it, or confirms and rolls it back. listTabs
 * records the visited pages, which drives the tab coloring and the completeness checks made on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using System.Drawing;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU
{
    /// <summary>
    ///  M2CPU/MCPU データロギング設定画面用フォームクラス 
    /// </summary>
    public partial class LoggingControl_M2GCPU : SettingControl
    {
        #region メンバ変数

        /// <summary>
        ///  新規アイテムフラグ
        /// </summary>
        private bool _bIsNewItem = false;

        /// <summary>
        ///  移動中フラグ
        /// </summary>
        private bool m_MoveFlg;

        /// <summary>
        /// データロギングタイプを記録させる
        /// </summary>
        LoggingType tmpLoggingType;

        /// <summary>
        /// フォーカスを渡すコントロールを保持する
        /// </summary>
        private Control m_InpuCtrl = null;
        /// <summary>
        /// 入力検証エラー表示中フラグ
        /// </summary>
        private bool _isValidateErr;

        /// <summary>
        /// globalization 表示時初期ページ
        /// </summary>
        private int m_iInitTabindex = 0;

        //2015/10/01 v1.92 M2G対応
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern short GetKeyState(int nVirtKey);

        #endregion

        #region プロパティ

        /// <summary>
        ///  入力検証エラー表示を得る
        /// </summary>
        public bool IsValidateErr
        {
            // Returns the validation error state copied from the entered page in EnterForm; no
            // other method in this class updates the field, so page moves made afterwards are not
            // reflected here.
            get { return _isValidateErr; }
        }

        #endregion


        #region コンストラクタ

        /// <summary>
        /// 初期化する
        /// </summary>
        public LoggingControl_M2GCPU()
        {
            // Must run first, because every statement below uses controls that InitializeComponent
            // creates and wires up, including the Selecting handler that blocks free tab clicks.
            InitializeComponent();

            // 自機種・設定タイプの初期化
            this.settingType = SettingType.LoggingSetting;

            // データロギング設定用コントロールの設定
            ctrlLoggingType.SettingControl = this;
            // Each page control, the type page included, gets this form as its SettingControl,
            // which gives the pages a reference to the host form.
            ctrlLoggingInterval.SettingControl = this;
            ctrlLoggingDataLabel.SettingControl = this;
            ctrlLoggingTrigger.SettingControl = this;
            ctrlLoggingLine.SettingControl = this;
            ctrlLoggingCsv.SettingControl = this;
            ctrlLoggingSave.SettingControl = this;
            ctrlLoggingComplete.SettingControl = this;
            ctrlLoggingMovement.SettingControl = this;

            // ページコントロールの追加
            map.Add(tabPageLoggingType, ctrlLoggingType);
            // Registers each tab page against its page control. Every later map[activeTabPage]
            // lookup in navigation, sizing and menu delegation depends on these pairs, so a page
            // shown in tabPages must have an entry here.
            map.Add(tabPageLoggingInterval, ctrlLoggingInterval);
            map.Add(tabPageLoggingDataLabel, ctrlLoggingDataLabel);
            map.Add(tabPageLoggingTrigger, ctrlLoggingTrigger);
            map.Add(tabPageLoggingLine, ctrlLoggingLine);
            map.Add(tabPageLoggingCsv, ctrlLoggingCsv);
            map.Add(tabPageLoggingSave, ctrlLoggingSave);
            map.Add(tabPageLoggingMovement, ctrlLoggingMovement);
            map.Add(tabPageLoggingComplete, ctrlLoggingComplete);

            // グラフ表示で使用したいためメッセージはTagで持つ
            this.tabPageLoggingType.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameType;
            // The Tags carry the localized page names; LeaveForm formats tabPageLoggingTrigger.Tag
            // into its message about an unvisited trigger page.
            this.tabPageLoggingInterval.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameInterval;
            // Goes through the TabPageLoggingDataLabel property, which returns the same field the
            // neighbouring lines use directly.
            TabPageLoggingDataLabel.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameDataLabel;
            this.tabPageLoggingTrigger.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameTrigger;
            this.tabPageLoggingLine.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameLine;
            this.tabPageLoggingCsv.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameOutput;
            this.tabPageLoggingSave.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameSave;
            this.tabPageLoggingMovement.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameMovement;
            this.tabPageLoggingComplete.Tag = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlTabNameComplete;
        }

        #endregion

        #region タブ切替

        /// <summary>
        /// initial TabPage 
        /// </summary>
        /// <param name="iTabIndex"></param>
        public void SetInitPage(int iTabIndex)
        {
            // Only stores the index; EnterForm applies it when it selects the starting page.
            // Negative values fall back to the first page, so -1 becomes 0.
            m_iInitTabindex = iTabIndex;
            if (m_iInitTabindex < 0)
            {
                // skip option error
                m_iInitTabindex = 0;
            }
        }

        /// <summary>
        /// 目的のタブページを開く
        /// </summary>
        /// <param name="iTabIndex">設定したいページのタブインデックス</param>
        /// <returns>タブの切替に成功したか</returns>
        public bool SetTabPage(int iTabIndex)
        {
            // isCanceled stays false when the form is new, so a new setting returns true without
            // moving. The result is false only when the current page refuses to be left or when
            // the index lies past the last tab.
            bool isCanceled = false;

            if (!this.isNew)
            {
                // The page being left is looked up before SelectedIndex changes, so its validation
                // runs on its own data.
                PageControl ctrl = map[activeTabPage];

                // 現在のページから離れる（逆順処理チェック）
                if (this.tabPages.SelectedIndex < iTabIndex)
                {
                    // The second argument gives the direction: true when moving forward, e.g. from
                    // index 1 to 3; false for a move back or to the same index.
                    ctrl.LeavePage(ref isCanceled, true);
                }
                else
                {
                    ctrl.LeavePage(ref isCanceled, false);
                }
                if (!isCanceled)
                {
                    // 表示をしていないタブでも関連付けされたコントロールがあればその分のリストタブの表示をクリアする
                    if (ctrl.CheckPageRequired() == false)
                    {
                        // A page that reports it is no longer required is dropped from listTabs,
                        // so it draws as unvisited again and no longer counts for the checks made
                        // on OK.
                        TabPage oldItem = this.activeTabPage;
                        if (this.listTabs.IndexOf(oldItem) != -1)
                        {
                            this.listTabs.Remove(oldItem);
                        }
                    }
                    // トリガー、グラフ+ライン、出力はいつでも表示できるようにリストに追加
                    TabPage item = this.tabPages.TabPages.Count > iTabIndex ? this.tabPages.TabPages[iTabIndex] : null;
                    // The target page is marked visited before the move; an index beyond the last
                    // tab gives null and nothing is added.
                    if (item != null && this.listTabs.IndexOf(item) == -1)
                    {
                        this.listTabs.Add(item);
                    }

                    // Raised so tabPages_Selecting lets the programmatic SelectedIndex change
                    // through; it is lowered again below whether or not the move happened.
                    this.m_MoveFlg = true;

                    // 次のタブに移動する
                    if (this.tabPages.TabPages.Count > iTabIndex)
                    {
                        // After the switch, activeTabPage, the tree selection and the Back/Next
                        // states are brought in line with the new index before the new page is
                        // entered.
                        this.tabPages.SelectedIndex = iTabIndex;
                        this.activeTabPage = this.tabPages.SelectedTab;
                        this.SetTreeSelect();
                        this.RedrawButtons();

                        // 次のページを開く
                        ctrl = map[activeTabPage];
                        // The new page is entered, its active control's backup text is refreshed,
                        // and a text box gets its caret at the start with nothing selected.
                        ctrl.EnterPage();

                        // バックアップ文字列を更新
                        ctrl.ActiveControlBackupText();

                        // テキストボックスを選択状態にする
                        if (ctrl.ActiveControl is CustomTextBox)
                        {
                            ((CustomTextBox)ctrl.ActiveControl).SelectionLength = 0;
                            ((CustomTextBox)ctrl.ActiveControl).SelectionStart = 0;
                        }
                    }
                    else
                    {
                        // An out-of-range index counts as a failed move, although by this point
                        // the current page has already been left and validated.
                        isCanceled = true;
                    }

                    this.m_MoveFlg = false;
                }
            }
            return !isCanceled;
        }

        /// <summary>
        /// 「設定遷移先一覧」表示要求（遷移なし）
        /// </summary>
        private void SetTreeSelect()
        {
            // Acts only for an existing setting hosted in a BaseForm. It passes the setting index
            // and the current tab index so the tree highlights this page, then refreshes the
            // toolbar.
            if (!this.isNew && this.ParentForm is BaseForm)
            {
                // タブ遷移時専用のデータを作成する
                ((BaseForm)this.ParentForm).SetTreeSelectDealWithTabItem(new FormTypeData(FormType.LoggingSetting, this._settingIndex, this.tabPages.SelectedIndex));
                // ツールバーの表示を行う
                ((BaseForm)this.ParentForm).InterfaceShowToolBar();
            }
        }

        #endregion

        #region 設定ページ

        /// <summary>
        /// 画面表示要求
        /// </summary>
        public override void EnterForm()
        {
            // base.EnterForm runs first. The transaction opened next covers every edit until
            // LeaveForm commits or rolls it back.
            base.EnterForm();
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();  // トランザクション開始

            // Reset on each entry; it is set below only when the slot at _settingIndex is empty.
            _bIsNewItem = false;
            LoggingSettingData data = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex];
            // A null slot means a new setting. Default data is built with names numbered from the
            // one-based index: _settingIndex 2 formats "3" into the comment, file name and setting
            // name formats.
            if (data == null)
            {
                // 新規項目
                this._bIsNewItem = true;
                data = new LoggingSettingData();

                string StrCommentTemp = string.Format(Properties.Resources.LoggingCsvDataFileCommentInitFormat,
                                    (this._settingIndex + 1).ToString());
                data.LoggingCsvData.StrFileComment = StrCommentTemp;

                string strFileNameTemp = string.Format(Properties.Resources.LoggingSaveDataFileNameInitFormat,
                                    (this._settingIndex + 1).ToString());
                // The file name and the setting name go through DataManager helpers that return a
                // variant not clashing with existing settings; the comment is used exactly as
                // formatted.
                data.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(settingType, strFileNameTemp, data);

                string strNameTemp = string.Format(Properties.Resources.LoggingSaveDataFileNameInitFormat,
                                    (this._settingIndex + 1).ToString());
                data.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.LoggingSetting, strNameTemp);


                // The new data is stored in the array before the tabs are built, because
                // RedrawTabsLoggingType and later reads look it up by _settingIndex. For a new
                // item only the currently selected tab is marked visited.
                dataManager.SettingData.LoggingSettingDataArray[this._settingIndex] = data;
                this.isNew = true;
                this.listTabs.Add(this.tabPages.SelectedTab);
            }

            // Read back from the array, which now holds data in both the new and the existing
            // case.
            LoggingType logType = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.LoggingType;

            // データロギングタイプ毎のタブ並びに変更
            RedrawTabsLoggingType(logType);

            // For an existing setting every tab in the rebuilt layout is marked visited, so all
            // tabs draw as visited and the visited-page checks on OK pass.
            if (!this.isNew)
            {
                for (int i = 0; i < this.tabPages.TabCount; i++)
                {
                    this.listTabs.Add(this.tabPages.TabPages[i]);
                }
            }

            // The flag brackets the programmatic selection of the start page chosen by
            // SetInitPage, which tabPages_Selecting would otherwise cancel.
            this.m_MoveFlg = true;
            this.tabPages.SelectedIndex = this.m_iInitTabindex;
            this.activeTabPage = this.tabPages.SelectedTab;
            this.m_MoveFlg = false;

            this.SetTreeSelect();
            this.RedrawButtons();

            // The page control is resolved after activeTabPage is set. SetControlPos runs before
            // EnterPage, so the page is sized before it is shown.
            PageControl ctrl = map[activeTabPage];
            // The title number is one-based: _settingIndex 0 shows 1.
            this.lblSettingTitle.Text = string.Format(
                Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSettingTitleFormat,
                ((this._settingIndex + 1).ToString()));

            this.SetControlPos();
            ctrl.EnterPage();

            // バックアップ文字列を更新
            ctrl.ActiveControlBackupText();

            // Captures the entered page's validation state for the IsValidateErr property.
            _isValidateErr = ctrl.IsValidateErr;
            // テキストボックスを選択状態にする
            if (ctrl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)ctrl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)ctrl.ActiveControl).SelectionStart = 0;
            }
        }

        #endregion

        #region ボタン

        /// <summary>
        /// 画面終了要求
        /// </summary>
        /// <param name="isCanceled">キャンセル状態をセットする</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // LeaveForm branches on leaveFormType, which the OK and Cancel click handlers set.
            // Every exit path, refused or completed, resets it to DefaultLeaveType.
            base.LeaveForm(ref isCanceled);
            DataManager dataManager = DataManager.GetInstance();
            PageControl ctrl = map[activeTabPage];
            // OK path, in order: the current page is validated as a forward leave, then the
            // visited-page rules are checked, then stored flags are adjusted, and finally the data
            // is optimized and committed.
            if (this.leaveFormType == LeaveFormType.BtnOk)
            {
                // 現在のページに対する検証 を送信する
                ctrl.LeavePage(ref isCanceled, true);
                if (isCanceled)
                {
                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
                    return;
                }

                // データラベル設定ページが表示されていない場合はメッセージを出して検証をされたらキャンセルする
                if (this.tabPages.TabPages.Contains(this.tabPageLoggingDataLabel) && this.listTabs.IndexOf(this.tabPageLoggingDataLabel) == -1)
                {
                    // Shown when the data label page is in the layout but was never visited; the
                    // OK is refused with an information message.
                    MessageBox.Show(this, Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlErrMsgDataTab,
                        Elvivia.SW1DNN_LLUTL.Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    isCanceled = true;
                }
                // The stored logging type decides whether the trigger page also had to be visited.
                LoggingType loggingType = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.LoggingType;
                if (!isCanceled && loggingType == LoggingType.LoggingTrigger)
                {
                    // トリガー設定が表示されてない場合はエラーメッセージを出して検証をキャンセルする
                    if (this.listTabs.IndexOf(this.tabPageLoggingTrigger) == -1)
                    {
                        // The trigger page Tag, set in the constructor, supplies the page name
                        // shown in the message.
                        MessageBox.Show(this, string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlErrMsgEmpty, tabPageLoggingTrigger.Tag), Elvivia.SW1DNN_LLUTL.Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        isCanceled = true;
                    }
                }

                if (!isCanceled)
                {
                    //初期値のままOKを押されたらメモる
                    if (activeTabPage != tabPageLoggingComplete && isNew && this.listTabs.IndexOf(this.tabPageLoggingComplete) == -1)
                    {
                        // Only a notice, shown for a new setting whose complete page was never
                        // visited and is not the current page; it does not cancel the OK.
                        MessageBox.Show(this, Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingControlMsgDefaultValue,
                            Elvivia.SW1DNN_LLUTL.Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The flag adjustments below run inside their own change transaction and are
                    // committed before the optimize step.
                    dataManager.StartChange();
                    if (loggingType == LoggingType.LoggingNormal)
                    {
                        // A normal, non-trigger logging has no trigger output, so that flag is
                        // cleared.
                        dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData.BTriggerOutput = false;
                    }

                    //2014/11/14 M2G対応
                    if (dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.MemoryType == MemoryType.FileComparison)
                    {
                        // With the file comparison memory type, file deletion in the forward
                        // setting is forced on.
                        dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingForwardSetting.BDeleteFileEnable = true;
                    }

                    //2015/10/01 v1.92 M2G対応
                    //ローカルデバイスが無い場合の自動不可処理
                    //ドキュメントのみだと不安なのでダイアログで警告を行う
                    // i.一つも読み込み指定されていない場合：デバイスコメントとプログラムデバイスコメントがOFFになる。ダイアログ表示は無し。
                    // ii.読み込み指定が工程のみの場合：デバイスコメントはOFFにならず、プログラムデバイスコメントのみOFFになる。以下のマルチダイアログを表示する。
                    if (!dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].HasLocalDevice())
                    {
                        // Without a local device, having both comment outputs on leads to a
                        // message and the program device comment output is switched off; other
                        // combinations are left as they are.
                        if (dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData.BDeviceCommentOutput == true &&
                            dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData.BProgramDeviceCommentOutput == true)
                        {
                            MessageBox.Show(this, Properties.Resources.LoggingControlMsgInvalidProgramDeviceComment, Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData.BProgramDeviceCommentOutput = false;
                        }
                    }
                    //ステップ番号はOFFにする。
                    dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingCsvData.BStepNoOutput = false;
                    dataManager.Commit();
                }

                if (isCanceled)
                {
                    this.leaveFormType = LeaveFormType.DefaultLeaveType;

                    // A refused OK opens a new change transaction before returning, so the form,
                    // which stays open, keeps editing inside one as it did after EnterForm.
                    dataManager.StartChange();
                    return;
                }
                else
                {
                    // On success the application-wide changed flag is raised only if this form
                    // recorded changes. OptimizeSettingData_M2GCPU then runs on this setting and
                    // the transaction is committed.
                    if (this._isChanged)
                    {
                        AppManager.GetInstance().IsChanged = true;
                    }
                    DataManager.OptimizeSettingData_M2GCPU(this.settingType, this._settingIndex);       // 最適化処理
                    dataManager.Commit();       // トランザクション確定
                }
            }
            //キャンセル時
            else
            {
                // Cancel or any other non-OK leave: unsaved edits on the current page count as
                // changes of the whole form.
                if (ctrl.IsChanged)
                {
                    this._isChanged = true;
                }

                // Confirmation is asked only when changes exist and _isIgnoreChangedConfirm is
                // false; otherwise the edits are dropped without asking.
                if (!this._isIgnoreChangedConfirm && this._isChanged)
                {
                    bool isNotConfirm = false;
                    // When Cancel was pressed while the tree selection points to a different
                    // logging setting with a tab index, a tree-move warning replaces the usual
                    // confirmation. Its default button is No, and any answer but Yes keeps the
                    // form open.
                    if (this.leaveFormType == LeaveFormType.BtnCancel)
                    {
                        if (this.ParentForm is BaseForm)
                        {
                            FormTypeData formType = ((BaseForm)this.ParentForm).GetTreeSelectItem();
                            if (formType != null
                                && formType.FormType == Ctrl.Common.FormType.LoggingSetting
                                && formType.SettingTabIndex != -1
                                && (this._settingIndex != formType.SettingIndex))
                            {
                                isNotConfirm = true;
                                DialogResult confirm;
                                confirm = MessageBox.Show(this.ParentForm, Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingSettingTreeMoveConfirmMsg,
                                    Elvivia.SW1DNN_LLUTL.Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (confirm != DialogResult.Yes)
                                {
                                    isCanceled = true;
                                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
                                    return;
                                }
                            }
                        }
                    }

                    // Otherwise a generic confirmation is shown, worded one way for the Cancel
                    // button and another way for any other leave type; any answer but Yes keeps
                    // the form open.
                    if (!isNotConfirm)
                    {
                        CtrlError error;
                        if (this.leaveFormType == LeaveFormType.BtnCancel)
                        {
                            error = new CtrlError(GuiIconIdType.InformationIcon, 0, 0, Elvivia.SW1DNN_LLUTL.Properties.Resources.SettingCancelConfirmMessage);
                        }
                        else
                        {
                            error = new CtrlError(GuiIconIdType.InformationIcon, 0, 0, Elvivia.SW1DNN_LLUTL.Properties.Resources.DialogCancelConfirmMessage);
                        }

                        if (error.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            isCanceled = true;
                            this.leaveFormType = LeaveFormType.DefaultLeaveType;
                            return;
                        }
                    }
                }

                // After confirmation the page discards its edits and the transaction opened in
                // EnterForm is rolled back.
                ctrl.CancelPage();

                DataManager.GetInstance().Rollback();

                //Canelした場合にも再表示したほうが安全だと思うので表示する
                if (this.isNew || this._isChanged)
                {
                    //construction348 // マルチ //GT2520 //&GT2550 //3 // データロギングの 設定最後を押さない 場合のツリー表示について
                    if (((BaseForm)this.ParentForm).IsTreeLocked)
                    {
                        ((BaseForm)this.ParentForm).IsTreeLocked = false;
                        ((BaseForm)this.ParentForm).ShowTreePanel();
                        ((BaseForm)this.ParentForm).IsTreeLocked = true;
                    }
                }
            }

            // 復元するデータロギング設定を再生成した場合はリソースがうまく描画上解放されないのでDisposeを明示的に呼び出す
            if (this.tmpLoggingType == LoggingType.LoggingNormal)
            {
                // Disposed when the last layout built was the normal one, in which the trigger
                // page is not part of tabPages.
                this.TabPageLoggingTrigger.Dispose();
            }

            this.leaveFormType = LeaveFormType.DefaultLeaveType;
        }

        /// <summary>
        ///  [戻る]ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back validates the current page as a backward leave. RedrawButtons enables Back only
            // when SelectedIndex is above 0, so the previous index exists.
            Cursor.Current = Cursors.WaitCursor;

            PageControl ctrl = map[activeTabPage];
            bool isCanceled = false;

            // 検証
            ctrl.LeavePage(ref isCanceled, false);
            if (isCanceled)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // 表示をしていないタブでも関連付けされたコントロールがあればその分のリストタブの表示をクリアする
            if (ctrl.CheckPageRequired() == false)
            {
                TabPage oldItem = this.activeTabPage;
                if (this.listTabs.IndexOf(oldItem) != -1)
                {
                    this.listTabs.Remove(oldItem);
                }
            }
            // トリガー、グラフ+ライン、出力はいつでも表示できるようにリストに追加
            TabPage item = this.tabPages.TabPages[this.tabPages.SelectedIndex - 1];
            // The previous page is marked visited before the move.
            if (this.listTabs.IndexOf(item) == -1)
            {
                this.listTabs.Add(item);
            }

            // Follows the same sequence as SetTabPage: raise the flag, step one index down, sync
            // activeTabPage, the tree and the buttons, enter the page, and after lowering the flag
            // hand focus to one of its controls.
            this.m_MoveFlg = true;

            // 先頭のページ以外の場合は前のページに移動する
            this.tabPages.SelectedIndex -= 1;
            this.activeTabPage = this.tabPages.SelectedTab;
            this.SetTreeSelect();
            this.RedrawButtons();

            // 切り替えたページを表示状態にする
            ctrl = map[activeTabPage];
            ctrl.EnterPage();

            // バックアップ文字列を更新
            ctrl.ActiveControlBackupText();

            // テキストボックスを選択状態にする
            if (ctrl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)ctrl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)ctrl.ActiveControl).SelectionStart = 0;
            }

            this.m_MoveFlg = false;

            // いずれかのコントロールにフォーカスを渡す
            ctrl.MoveFocus();
            // The wait cursor set at the start is restored on both the refused path and the
            // completed path.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        ///  [次へ]ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next mirrors Back with a forward leave. RedrawButtons enables Next only below the
            // last index, so SelectedIndex + 1 exists.
            Cursor.Current = Cursors.WaitCursor;

            PageControl ctrl = map[activeTabPage];
            bool isCanceled = false;

            // 検証
            ctrl.LeavePage(ref isCanceled, true);
            if (isCanceled)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // 表示をしていないタブでも関連付けされたコントロールがあればその分のリストタブの表示をクリアする
            if (ctrl.CheckPageRequired() == false)
            {
                TabPage oldItem = this.activeTabPage;
                if (this.listTabs.IndexOf(oldItem) != -1)
                {
                    this.listTabs.Remove(oldItem);
                }
            }
            // トリガー、グラフ+ライン、出力はいつでも表示できるようにリストに追加
            TabPage item = this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];
            // The next page is marked visited before the move, so it draws as visited once
            // selected.
            if (this.listTabs.IndexOf(item) == -1)
            {
                this.listTabs.Add(item);
            }

            this.m_MoveFlg = true;

            // 次のページに移動する
            this.tabPages.SelectedIndex += 1;
            this.activeTabPage = this.tabPages.SelectedTab;
            this.SetTreeSelect();
            this.RedrawButtons();

            // 切り替えたページを表示状態にする
            ctrl = map[activeTabPage];
            ctrl.EnterPage();

            // バックアップ文字列を更新
            ctrl.ActiveControlBackupText();

            // テキストボックスを選択状態にする
            if (ctrl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)ctrl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)ctrl.ActiveControl).SelectionStart = 0;

            }

            this.m_MoveFlg = false;

            // いずれかのコントロールにフォーカスを渡す
            ctrl.MoveFocus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        ///  [終了]ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Set before the summary switch is requested so that LeaveForm takes its OK branch; a
            // failed label check resets it and stops here.
            this.leaveFormType = LeaveFormType.BtnOk;

            // OKボタン押下時にメインフレームのChangeFormSummaryを呼び、ピボット画面に切り替える
            // てなわけで何かあったら変更を取り消す
            bool isCanceled = false;

            //完了ボタン押下時のメッセージ追加
            if (!this.CheckLabelSettingBeforeComplete())
            {
                this.leaveFormType = LeaveFormType.DefaultLeaveType;
                return;
            }

            AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
        }
        /// <summary>
        /// ラベル名、GXW3に登録済みか、再チェックを行う
        /// </summary>
        /// <returns></returns>
        private bool CheckLabelSettingBeforeComplete()
        {

            // Returns false, after one caution message listing the failed pages, when a label used
            // by the interval, data or trigger settings fails DataManager.CheckConsistencyLabel.
            // It returns true early when there is no GXW3 project connection or the target is
            // unspecified.
            DataManager dataManager = DataManager.GetInstance();

            #region RCPUfor mGTへの修正(Controlのアクセス責任) a)ラベルチェックは、データラベル以外であればどのCONTROLに処理を任せてもいい
            if (!dataManager.GXW3ProjectConnected)
            {
                return true;
            }
            // Works on a clone, so copying the type page's unsaved program name into it leaves the
            // stored setting untouched.
            LoggingSettingData editingData = (LoggingSettingData)dataManager.SettingData.LoggingSettingDataArray[this.SettingIndex].Clone();
            if (editingData.LoggingTypeData.LoggingTargetType == LoggingTargetType.Unspecified)
            {
                return true;
            }



            // For the active page, the page control checks its own unsaved edits; every other page
            // is checked from the stored data.
            PageControl pageControl = this.map[activeTabPage];

            if (pageControl is LoggingTypeControl_M2GCPU)
            {
                editingData.LoggingTypeData.TargetProgramName = (pageControl as LoggingTypeControl_M2GCPU).GetEditingTargetProgramName();  // 編集中の変更情報を使う
            }

            // Collects page names, each followed by a comma. Interval and trigger failures give
            // "<interval>,<trigger>,", which is trimmed to "<interval>,<trigger>" when shown.
            string failedPageName = string.Empty;

            //インターバルタブ
            if (pageControl is LoggingIntervalControl_M2GCPU)
            {
                if (!(pageControl as LoggingIntervalControl_M2GCPU).CheckEditingLabelGXW3Loaded())
                {
                    failedPageName += Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalSetting + ",";
                }

            }
            else
            {
                string targetLabel = editingData.LoggingIntervalData.StrLabelName;
                DataType dataType = editingData.LoggingIntervalData.DataType;

                //デバイスラベルの場合
                DetailSpecify detailSpecify = editingData.LoggingIntervalData.DetailSpecify;
                DataConstant editconstant = editingData.LoggingIntervalData.DataConstant;
                ConditionalExpression2 expression = editingData.LoggingIntervalData.ConditionalExpression2;
                // hasError keeps the condition-value check below from adding the interval name a
                // second time.
                bool hasError = false;
                // The interval label itself is checked only for the detail interval designation.
                if (DetailSpecify.DetailIntervalDesignation == detailSpecify && !DataManager.CheckConsistencyLabel(editingData, targetLabel, dataType, DeviceCheckMode.LoggingInterval))
                {
                    failedPageName += Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalSetting + ",";
                    hasError = true;
                }

                //比較条件の場合は比較対象値が○○はエラーとなる
                if ((DataConstant.DataDouble == editconstant)
                                && (expression != ConditionalExpression2.BitOff)
                                && (expression != ConditionalExpression2.BitOn)
                                && (expression != ConditionalExpression2.BitCount)
                                && !hasError)
                {
                    // For a value constant used with a non-bit expression, the comparison value is
                    // itself a label, so it is checked as well.
                    targetLabel = editingData.LoggingIntervalData.StrConditionValue;
                    if (!DataManager.CheckConsistencyLabel(editingData, targetLabel, dataType, DeviceCheckMode.LoggingInterval))
                    {
                        failedPageName += Elvivia.SW1DNN_LLUTL.Properties.Resources.IntervalSetting + ",";
                    }
                }
            }


            // デバイスデータタブ
            if (pageControl is LoggingDataControl_M2GCPU)
            {
                if (!(pageControl as LoggingDataControl_M2GCPU).CheckEditingLabelGXW3Loaded())
                {
                    failedPageName += Elvivia.SW1DNN_LLUTL.Properties.Resources.DataSetting + ",";
                }
            }
            else
            {
                // Null entries are skipped, and the loop stops at the first failing label so the
                // data page name is added only once.
                foreach (DeviceData devData in editingData.DeviceDataArray)
                {
                    if (devData != null)
                    {
                        string targetLabel = devData.StrLabelName;
                        DataType dataType = devData.DataType;

                        if (!DataManager.CheckConsistencyLabel(editingData, targetLabel, dataType, DeviceCheckMode.LoggingData))
                        {
                            failedPageName += Elvivia.SW1DNN_LLUTL.Properties.Resources.DataSetting + ",";
                            break;// データラベルの終了が見つかったので抜ける
                        }
                    }
                }
            }
            // トリガー条件設定
            if (pageControl is LoggingTriggerControl_M2GCPU)
            {
                if (!(pageControl as LoggingTriggerControl_M2GCPU).CheckEditingLabelGXW3Loaded())
                {
                    failedPageName += Elvivia.SW1DNN_LLUTL.Properties.Resources.TriggerSetting + ",";
                }
            }
            else
            {
                // Only device-condition triggers are checked: the forced label itself, and for
                // DiffOn with a forced comparison label also the condition label. The first
                // failure ends the loop.
                foreach (LoggingTriggerData triggerData in editingData.LoggingTriggerDataArray)
                {
                    if (triggerData != null)
                    {
                        //トリガー条件設定で強制ラベル変更分有効化チェック
                        if (triggerData.BDeviceCondition && TriggerDataType.forceChangeLabel == triggerData.SelectionDeviceLabel)
                        {
                            if (!DataManager.CheckConsistencyLabel(editingData, triggerData.StrLabelName, triggerData.DataType, DeviceCheckMode.LoggingTrigger))
                            {
                                failedPageName += Elvivia.SW1DNN_LLUTL.Properties.Resources.TriggerSetting + ",";
                                break;// データラベルの終了が見つかったので抜ける
                            }
                        }
                        //トリガー条件設定にて、「変化後」の比較先のデバイスが存在しない
                        if (triggerData.BDeviceCondition && (triggerData.TriggerConditionType == ConditionalExpression2.DiffOn) && (TriggerDataType.forceChangeLabel == triggerData.SpecificationCompData))
                        {
                            if (!DataManager.CheckConsistencyLabel(editingData, triggerData.StrConditionLabel, triggerData.DataType, DeviceCheckMode.LoggingTrigger))
                            {
                                failedPageName += Elvivia.SW1DNN_LLUTL.Properties.Resources.TriggerSetting + ",";
                                break;// データラベルの終了が見つかったので抜ける
                            }
                        }
                    }

                }
            }
            #endregion
            if (!string.IsNullOrEmpty(failedPageName))
            {
                // A single caution dialog lists all failed pages.
                new CtrlError(GuiIconIdType.CautionIcon, 0, 0,
                    string.Format(Elvivia.SW1DNN_LLUTL.Properties.Resources.LabelCompleteErrorMessage_RCPU, failedPageName.TrimEnd(new char[] { ',' }))).ShowMessageBox();
                return false;
            }
            return true;

        }

        /// <summary>
        ///  [キャンセル]ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Makes LeaveForm take its cancel branch and use the Cancel-button wording and the
            // tree-move check.
            this.leaveFormType = LeaveFormType.BtnCancel;

            bool isCanceled = false;

            // クリックされたので全部取り消して終了
            AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);

            if (isCanceled && m_InpuCtrl != null)
            {
                // 特定パラメータCANCELボタン押下時
                // ⇒ キャンセルボタン押下時OS標準でフォーカスが移動するため、m_InpuCtrl.Focus()を一時的に行う
                string selText = "";
                // コントロールをバックアップ文字列に戻す
                if (m_InpuCtrl is CustomTextBox)
                {
                    // The typed text is saved, and the box is rolled back to its backup while
                    // Focus is given; then the typed text is restored and fully selected. Typing
                    // "12a" over a backup of "10" ends with "12a" shown and selected.
                    selText = ((CustomTextBox)m_InpuCtrl).Text;
                    ((CustomTextBox)m_InpuCtrl).RollbackText();
                }
                m_InpuCtrl.Focus();
                if (m_InpuCtrl is CustomTextBox)
                {
                    ((CustomTextBox)m_InpuCtrl).Text = selText;
                    ((CustomTextBox)m_InpuCtrl).Select(0, selText.Length);
                }
            }
            // Cleared on every click, so a control captured for one cancel is never restored on a
            // later one.
            m_InpuCtrl = null;
        }


        /// <summary>
        ///  タブ選択中イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Any selection change not bracketed by m_MoveFlg, such as a click on a tab header, is
            // cancelled. Pages change only through Back, Next, SetTabPage and EnterForm.
            if (!this.m_MoveFlg)
            {
                e.Cancel = true;
                return;
            }
        }

        #endregion

        #region タブ制御用メソッド

        /// <summary>
        ///  ボタンの有効無効状態を再描画する
        /// </summary>
        private void RedrawButtons()
        {
            // With 7 tabs, index 0 disables Back, index 6 disables Next, and any index in between
            // enables both.
            this.btnBack.Enabled = this.tabPages.SelectedIndex > 0;
            this.btnNext.Enabled = this.tabPages.SelectedIndex < (this.tabPages.TabCount - 1);
        }

        /// <summary>
        /// データロギングタイプによるタブ制御
        /// </summary>
        public void RedrawTabsLoggingType(LoggingType loggingType)
        {
            DataManager dataManager = DataManager.GetInstance();

            // タブをいったん削除
            // どうやってもタブの削除はインデックス最大のタブから削除する必要がありそうなので、残った最初のタブを削除の対象とする
            for (int i = this.tabPages.TabPages.Count - 1; i >= 1; i--)
            {
                // Removes from the highest index down to 1 and keeps index 0, which in the
                // designer order is the type page. Going from the end keeps the remaining indices
                // valid during the loop.
                this.tabPages.TabPages.RemoveAt(i);
            }

            // タブの追加
            LoggingSettingData data = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex];
            // Unknown types fall into the normal layout of the type page plus six pages. The
            // trigger layout adds the trigger and line pages after the data page, for nine pages
            // in total.
            switch (loggingType)
            {
                case LoggingType.LoggingNormal:
                default:
                    {
                        this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                        this.tabPages.TabPages.Add(this.tabPageLoggingDataLabel);
                        this.tabPages.TabPages.Add(this.tabPageLoggingCsv);   //<-ファイル出力設定を後ろにもってきています。データ収集パネルのPOU命令による省略設定について
                        this.tabPages.TabPages.Add(this.tabPageLoggingSave);    //<-ファイル削除設定を後ろにしています。
                        this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                        this.tabPages.TabPages.Add(this.tabPageLoggingComplete);

                        // Records which layout was built last; LeaveForm reads it when deciding to
                        // dispose the trigger page.
                        this.tmpLoggingType = LoggingType.LoggingNormal;
                        break;
                    }
                case LoggingType.LoggingTrigger:
                    {
                        this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                        this.tabPages.TabPages.Add(this.tabPageLoggingDataLabel);
                        this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
                        this.tabPages.TabPages.Add(this.tabPageLoggingLine);
                        this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                        this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                        this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                        this.tabPages.TabPages.Add(this.tabPageLoggingComplete);

                        this.tmpLoggingType = LoggingType.LoggingTrigger;
                        break;
                    }
            }

            // Only refreshes the Back/Next states, because the page count may have changed.
            this.RedrawTabsLoggingFileType(loggingType);
        }

        /// <summary>
        /// ファイルタイプ別のタブ制御
        /// </summary>
        public void RedrawTabsLoggingFileType(LoggingType loggingType)
        {
            this.RedrawButtons();
        }

        /// <summary>
        /// データロギングタイプ変更ハンドラ
        /// </summary>
        /// <param name="loggingType">変更を受けたタイプ</param>
        private void ctrlLoggingType_LoggingTypeChanged(LoggingType loggingType)
        {
            // Raised by the type page when the logging type changes; the tab list is rebuilt for
            // the new type.
            this.RedrawTabsLoggingType(loggingType);
        }

        /// <summary>
        /// データロギングタイプ「対象CPU」による制御
        /// </summary>
        private void RedrawTabsLoggingTarget(LoggingTargetType loggingTarget)
        {
            // タブをいったん削除
            // どうやってもタブの削除はインデックス最大のタブから削除する必要がありそうなので、残った最初のタブを削除の対象とする
            for (int i = this.tabPages.TabPages.Count - 1; i >= 1; i--)
            {
                // Same removal as in RedrawTabsLoggingType, keeping only the first page.
                this.tabPages.TabPages.RemoveAt(i);
            }

            DataManager dataManager = DataManager.GetInstance();
            LoggingSettingData data = dataManager.SettingData.LoggingSettingDataArray[this._settingIndex];
            //データロギングタイプ・対象CPU対応表
            switch (loggingTarget)
            {
                // Unspecified and RCPU build the same list, adding the trigger and line pages only
                // for a stored trigger type; any other target leaves just the first page.
                // tmpLoggingType is not changed here.
                case LoggingTargetType.Unspecified:
                    this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                    this.tabPages.TabPages.Add(this.tabPageLoggingDataLabel);
                    if (data.LoggingTypeData.LoggingType == LoggingType.LoggingTrigger)
                    {
                        this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
                        this.tabPages.TabPages.Add(this.tabPageLoggingLine);
                    }
                    this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                    this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                    this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                    this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
                    break;
                case LoggingTargetType.RCPU:
                    this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                    this.tabPages.TabPages.Add(this.tabPageLoggingDataLabel);
                    if (data.LoggingTypeData.LoggingType == LoggingType.LoggingTrigger)
                    {
                        this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
                        this.tabPages.TabPages.Add(this.tabPageLoggingLine);
                    }
                    this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                    this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                    this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                    this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
                    break;
            }

            this.RedrawButtons();
        }

        /// <summary>
        /// データロギング対象変更ハンドラ
        /// </summary>
        /// <param name="loggingTarget">変更を受けた対象</param>
        public void ctrlLoggingType_LoggingTargetChanged(LoggingTargetType loggingTarget)
        {
            this.RedrawTabsLoggingTarget(loggingTarget);
        }

        /// <summary>
        /// タブの見た目を修正する
        /// </summary>
        private void tabPages_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner draw: among visited pages (those in listTabs), the selected one is white on
            // blue and the others are black on the system Control color. Unvisited pages, even a
            // selected one, are black on Control.
            TabControl tctrl = (TabControl)sender;
            string text = tctrl.TabPages[e.Index].Text;

            Brush textBrush, bkbrush;
            if (this.listTabs.IndexOf(this.tabPages.TabPages[e.Index]) >= 0)
            {
                if (e.Index == tctrl.SelectedIndex)
                {
                    textBrush = Brushes.White;
                    bkbrush = Brushes.Blue;
                }
                else
                {
                    textBrush = Brushes.Black;
                    // Color.FromName resolves the known system color name "Control".
                    bkbrush = new SolidBrush(Color.FromName("Control"));

                }
            }
            else
            {
                textBrush = Brushes.Black;
                bkbrush = new SolidBrush(Color.FromName("Control"));
            }

            // Text is centered both ways in the header bounds and kept on one line.
            StringFormat mStringFormat = new StringFormat();
            mStringFormat.Alignment = StringAlignment.Center;
            mStringFormat.LineAlignment = StringAlignment.Center;
            mStringFormat.FormatFlags = StringFormatFlags.NoWrap;

            e.Graphics.FillRectangle(bkbrush, e.Bounds);
            e.Graphics.DrawString(text, e.Font, textBrush, e.Bounds, mStringFormat);
        }
        #endregion

        #region 各種パラメータ操作用メソッド

        /// <summary>
        /// トリガータブページを得る
        /// </summary>
        public TabPage TabPageLoggingTrigger
        {
            // Returns the page even when it is not part of tabPages, as in the normal layout.
            get { return this.tabPageLoggingTrigger; }
        }

        /// <summary>
        /// グラフ+ラインタブページを得る
        /// </summary>
        public TabPage TabPageLoggingLine
        {
            get { return this.tabPageLoggingLine; }
        }

        /// <summary>
        /// 出力タブページを得る
        /// </summary>
        public TabPage TabPageLoggingCsv
        {
            get { return this.tabPageLoggingCsv; }
        }

        /// <summary>
        /// データ収集間隔タブページを得る
        /// </summary>
        public TabPage TabPageLoggingInterval
        {
            get { return this.tabPageLoggingInterval; }
        }

        /// <summary>
        /// ラベルの選択タブページを得る
        /// </summary>
        public TabPage TabPageLoggingDataLabel
        {
            get { return this.tabPageLoggingDataLabel; }
        }

        /// <summary>
        ///  対象とするタブコントロールを得る
        /// </summary>
        public override TabControl TabControl
        {
            // Exposes this form's custom tab control to the base class.
            get { return this.tabPages; }
        }

        /// <summary>
        /// new アイテムかどうか
        /// </summary>
        public bool BIsNewItem
        {
            // True only after EnterForm created default data for an empty slot.
            get { return _bIsNewItem; }
        }

        /// <summary>
        ///  コントロールの大きさ変更要求
        /// </summary>
        public override void SetControlPos()
        {
            //// 変更後のサイズを得る

            Size size = ((BaseForm)this.ParentForm).GetSplitPane2Size();

            // 各コントロールの現在のサイズ、位置
            Size thisSize = this.Size;
            // Sizes and positions are copied into locals, changed, and then assigned together
            // below.
            Size tabPagesSize = this.tabPages.Size;
            Size ctrlLoggingTypeSize = this.ctrlLoggingType.Size;
            Size lblSettingTitleSize = this.lblSettingTitle.Size;

            Point btbBackPos = this.btnBack.Location;
            Point btnNextPos = this.btnNext.Location;
            Point btbOkPos = this.btnOk.Location;
            Point btnCalcePos = this.btnCancel.Location;

            // 横幅を設定
            if (788 < size.Width)
            {
                // Above 788 wide, sizes follow the pane: a width of 1000 gives this 990, tabs 992,
                // title 991, page area 982, and Back at X 477.
                thisSize.Width = size.Width - 10;
                tabPagesSize.Width = size.Width - 8;
                lblSettingTitleSize.Width = size.Width - 9;
                ctrlLoggingTypeSize.Width = size.Width - 18;

                // 位置座標の初期値は 265=(788-8-2-3*100)/2
                btbBackPos.X = size.Width - 523;    // 適切な位置は 265=(全体横幅-左余白8-中央余白2-次へ余白20-3*100)/2
            }
            else
            {
                // 最低横幅
                thisSize.Width = 780;
                // At 788 or less, the fixed minimum layout applies with Back at X 265.
                tabPagesSize.Width = 780;
                lblSettingTitleSize.Width = 779;
                ctrlLoggingTypeSize.Width = 770;
                btbBackPos.X = 265;
            }
            // 左=戻る、中央=次へ、一番右=OK・キャンセル
            btnNextPos.X = btbBackPos.X + 130;	// 265=(788-8-2-3*100)/2
            // Next, OK and Cancel follow Back at 130-pixel steps, so Back at 477 gives 607, 737
            // and 867.
            btbOkPos.X = btbBackPos.X + 260;
            btnCalcePos.X = btbBackPos.X + 390;

            // 縦幅を設定
            if (655 < size.Height)
            {
                // Above 655 high, sizes follow the pane: a height of 800 gives this 790, tabs 715,
                // page area 685, and buttons at Y 740.
                thisSize.Height = size.Height - 10;
                tabPagesSize.Height = size.Height - 85;
                ctrlLoggingTypeSize.Height = size.Height - 115;

                // 位置座標の初期値は 595=592+3　が適切
                btbBackPos.Y = size.Height - 60;    // 適切な位置は 595=全体縦幅-下余白10
            }
            else
            {
                // 最低縦幅
                thisSize.Height = 645;
                // Otherwise the minimum heights 645, 570 and 540 apply, with buttons at Y 595.
                tabPagesSize.Height = 570;
                ctrlLoggingTypeSize.Height = 540;
                btbBackPos.Y = 595;
            }
            // 位置座標の初期値は 595=592+3　が適切
            // 三つで同じYだろ　とりあえず同じで実装
            btnNextPos.Y = btbBackPos.Y;
            // All four buttons share Back's Y.
            btbOkPos.Y = btbBackPos.Y;
            btnCalcePos.Y = btbBackPos.Y;
            this.Size = thisSize;
            this.tabPages.Size = tabPagesSize;
            this.ctrlLoggingType.Size = ctrlLoggingTypeSize;
            this.lblSettingTitle.Size = lblSettingTitleSize;
            this.btnBack.Location = btbBackPos;
            this.btnNext.Location = btnNextPos;
            this.btnOk.Location = btbOkPos;
            this.btnCancel.Location = btnCalcePos;

            // アクティブページにリサイズを伝える
            if (this.activeTabPage != null)
            {
                // The active page receives the type page's control size, so every page is laid out
                // to the same area.
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ctrl.SetControlPos(ctrlLoggingTypeSize);
                }
            }
        }


        /// <summary>
        /// データロギングタブのサイズ取得要求
        /// </summary>
        public Size GetLoggingSize()
        {

            // Returns the size that SetControlPos assigned to the type page's control, the common
            // page area.
            return this.ctrlLoggingType.Size;
        }

        /// <summary>
        ///  ツリー表示位置変更可否状態を得る
        /// </summary>
        public override bool IsMenuUpSettingEnabled()
        {
            // 初期値：不可
            bool ret = false;
            // The menu queries and commands are forwarded to the active page's control. With no
            // active page or no control, the queries return false and the commands do nothing.
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ret = ctrl.IsMenuUpSettingEnabled();
                }
            }
            return ret;
        }

        /// <summary>
        ///  ツリー表示位置変更オブジェクトが下隅にあるか
        /// </summary>
        public override bool IsMenuDownSettingEnabled()
        {
            // 初期値：不可
            bool ret = false;
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ret = ctrl.IsMenuDownSettingEnabled();
                }
            }
            return ret;
        }

        /// <summary>
        ///  ツリー表示位置変更オブジェクトを一つ上の座標に移動する
        /// </summary>
        public override void MenuMoveUp()
        {
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ctrl.MenuMoveUp();
                }
            }
        }

        /// <summary>
        ///  ツリー表示位置変更オブジェクトを一つ下の座標に移動する
        /// </summary>
        public override void MenuMoveDown()
        {
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ctrl.MenuMoveDown();
                }
            }
        }

        /// <summary>
        ///  ツリー設定コピー可否状態を得る
        /// </summary>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            // 初期値：不可
            bool ret = false;
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ret = ctrl.IsMenuCopyInsertSettingEnabled();
                }
            }
            return ret;
        }

        /// <summary>
        ///  ツリー設定切取可否状態を得る
        /// </summary>
        public override bool IsMenuCutInsertSettingEnabled()
        {
            // 初期値：不可
            bool ret = false;
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ret = ctrl.IsMenuCutInsertSettingEnabled();
                }
            }
            return ret;
        }

        /// <summary>
        ///  ツリー設定の表示先設定項目位置に挿入する
        /// </summary>
        public override void MenuCopyInsertSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ctrl.MenuCopyInsertSetting();
                }
            }
        }

        /// <summary>
        ///  ツリー設定の表示先設定項目と切り取り対象の設定項目を入れ替える
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl ctrl = map[activeTabPage];
                if (ctrl != null)
                {
                    ctrl.MenuCutInsertSetting();
                }
            }
        }



        /// <summary>
        ///  TabPages 入力 イベント対応処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tabPages_Enter(object sender, EventArgs e)
        {
            #region	TabPages に入力 イベント対応処理
            // 項目入力エラーのメッセージボックスもしくは誘導トレースインデックス番号入力の
            // ワーニングダイアログが閉じた後に、アクティブタブページにフォーカスを設定するために追加
            // アクティブタブページにフォーカスを設定し終えたら、該当コントロールに再度フォーカスを渡す

            if (this.activeTabPage == tabPageLoggingType)
            {
                // Focus goes to the active page's control unless that control is already the
                // form's active control.
                if (this.ActiveControl != this.ctrlLoggingType)
                {
                    ctrlLoggingType.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingInterval)
            {
                if (this.ActiveControl != this.ctrlLoggingInterval)
                {
                    ctrlLoggingInterval.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingDataLabel)
            {
                if (this.ActiveControl != this.ctrlLoggingDataLabel)
                {
                    ctrlLoggingDataLabel.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingTrigger)
            {
                if (this.ActiveControl != this.ctrlLoggingTrigger)
                {
                    ctrlLoggingTrigger.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingLine)
            {
                if (this.ActiveControl != this.ctrlLoggingLine)
                {
                    ctrlLoggingLine.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingCsv)
            {
                if (this.ActiveControl != ctrlLoggingCsv)
                {
                    this.ctrlLoggingCsv.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingSave)
            {
                if (this.ActiveControl != ctrlLoggingSave)
                {
                    this.ctrlLoggingSave.Focus();
                }
            }
            else if (this.activeTabPage == tabPageLoggingMovement)
            {
                if (this.ActiveControl != ctrlLoggingMovement)
                {
                    this.ctrlLoggingMovement.Focus();
                }
            }
            else
            {
                // The final branch covers the complete page and any page not listed above.
                if (this.ActiveControl != ctrlLoggingComplete)
                {
                    this.ctrlLoggingComplete.Focus();
                }
            }
            #endregion
        }

        #endregion

        #region コントロールとの相互作用

        /// <summary>
        /// キャンセルボタンがフォーカスを持ったらそのコントロールを保存しておく
        /// </summary>
        /// <returns>キャンセルボタンの有無</returns>
        public bool IsCancelBtmFocused(Control ctrl)
        {
            // When Cancel holds focus, the control passed in is remembered so btnCancel_Click can
            // restore it. The return value tells the caller whether Cancel is focused.
            if (this.btnCancel.Focused)
            {
                m_InpuCtrl = ctrl;
            }
            return this.btnCancel.Focused;
        }

        /// <summary>
        /// 戻るボタンがフォーカスを持っているかを取得する
        /// </summary>
        /// <returns></returns>
        public bool IsBackBtmFocused()
        {
            return this.btnBack.Focused;
        }

        /// <summary>
        /// キャンセルボタンにフォーカスを移す
        /// </summary>
        public void FocusCancelButton()
        {
            this.btnCancel.Focus();
        }

        /// <summary>
        /// GJ↑↓を押されたときにタブのリストも更新するのが良いと思うので、メソッドを作る
        /// </summary>
        public void UpdataTabList()
        {
            DataManager dataManager = DataManager.GetInstance();
            // Nothing is marked when the first device index of the current setting is -1. Otherwise the two
            // tabs after the current one are marked as visited.
            if (dataManager.SettingData.LoggingSettingDataArray[this._settingIndex].IDeviceDataIndexArray[0] == -1)
            {
                return;
            }
            // With the selected index at 2, pages 3 and 4 are marked visited if they are not
            // already in listTabs.
            for (int i = 1; i < 3; i++)
            {
                TabPage item = this.tabPages.TabPages[this.tabPages.SelectedIndex + i];
                if (this.listTabs.IndexOf(item) == -1)
                {
                    this.listTabs.Add(item);
                }
            }
        }

        #endregion

        /// <summary>
        /// コントロールを閉じる処理のハンドラ
        /// </summary>
        public delegate void ControlCloseHandler();
    }
}
