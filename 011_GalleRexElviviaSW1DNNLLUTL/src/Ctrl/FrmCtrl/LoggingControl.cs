/*
 * Runs a step-by-step editor for one logging setting, where tab pages are shown in a fixed order
 * and each hosts a page control found through `map`. The user moves only with Back, Next or
 * `SetTabPage`; each move calls `LeavePage` on the current page, which may veto it, updates
 * `listTabs` (the set of tabs counted as visited), selects the new tab, syncs the tree and
 * buttons, and then calls `EnterPage`. `EnterForm` opens a `DataManager` change session, creates
 * default data when the slot is empty, and rebuilds the tab strip for the logging type.
 * `LeaveForm` either validates and commits (OK) or asks for confirmation and rolls back (cancel).
 * `SetInitPage` must be called before `EnterForm` for its index to take effect, and
 * `tabPages_DrawItem` paints visited tabs differently from unvisited ones.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl
{
	/// <summary>
	/// ロギング設定のコントロールを表します。
	/// </summary>
	public partial class LoggingControl : SettingControl
	{
        #region メンバ

        /// <summary>
        /// フォーム新規・既存
        /// </summary>
        private bool _bIsNewItem;

        //プログラムによるタブの移動かどうかを示すフラグ true:マウス以外による移動 false:マウスによる移動
        private bool m_MoveFlg;

        //ForwardSettingの有・無にかかわらず、ロギング設定のデータタイプ（連続・トリガー）を
        //保持しておきます。
        private LoggingType tmpLoggingType;

        //入力コントロール（キャンセルポップアップ時のみ値を保持する）
        private Control m_InpuCtrl;

        //初期表示タブ
        private int m_iInitTabindex;

        #endregion

        #region Dllimport

        /// <summary>
        /// Win32 `GetKeyState`: the high bit (0x8000) of the result is set while the given virtual
        /// key is held down; `LeaveForm` reads it for key code 0x26.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetKeyState")] //ShiftUP判定
        public static extern short GetKeyState(int nVirtKey);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="LoggingControl"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public LoggingControl()
		{
			// Must run first, because every line below uses controls the designer code creates;
			// before this call the fields are still null.
			InitializeComponent();

        	// SettingTypeを設定します。
			this.settingType = SettingType.LoggingSetting;

            // 各ページにSettingControlを通知します。
			this.ctrlLoggingType.SettingControl = this;
            // All ten pages get this back-reference, including the trigger and line pages, which
            // the time-logging layout later takes out of the tab strip.
            this.ctrlLoggingInterval.SettingControl = this;
            this.ctrlLoggingData.SettingControl = this;
			this.ctrlLoggingTrigger.SettingControl = this;
			this.ctrlLoggingLine.SettingControl = this;
            this.ctrlLoggingCsv.SettingControl = this;
            this.ctrlLoggingSave.SettingControl = this;
            this.ctrlLoggingForwardSetting.SettingControl = this;
			this.ctrlLoggingComplete.SettingControl = this;
            this.ctrlLoggingMovement.SettingControl = this;

			// タブとページをマッピングします。
			this.map.Add(this.tabPageLoggingType, this.ctrlLoggingType);
            // Keys are the `TabPage` objects themselves. Every `this.map[this.activeTabPage]`
            // lookup in this class assumes the shown tab has an entry here, so a new tab page
            // needs a line added.
            this.map.Add(this.tabPageLoggingInterval, this.ctrlLoggingInterval);
            this.map.Add(this.tabPageLoggingData, this.ctrlLoggingData);
            this.map.Add(this.tabPageLoggingTrigger, this.ctrlLoggingTrigger);
			this.map.Add(this.tabPageLoggingLine, this.ctrlLoggingLine);
            this.map.Add(this.tabPageLoggingCsv, this.ctrlLoggingCsv);
            this.map.Add(this.tabPageLoggingSave, this.ctrlLoggingSave);
            this.map.Add(this.tabPageLoggingForward, this.ctrlLoggingForwardSetting);
            this.map.Add(this.tabPageLoggingMovement, this.ctrlLoggingMovement);
            this.map.Add(this.tabPageLoggingComplete, this.ctrlLoggingComplete);

			// ツリー用にタブ名を設定します。
			this.tabPageLoggingType.Tag = Properties.Resources.LoggingControlTabNameType;
            // `Tag` holds the display name of each tab; `LeaveForm` also formats it into the error
            // shown when the trigger tab was never visited.
            this.tabPageLoggingInterval.Tag = Properties.Resources.LoggingControlTabNameInterval;
            this.tabPageLoggingData.Tag = Properties.Resources.LoggingControlTabNameData;
            this.tabPageLoggingTrigger.Tag = Properties.Resources.LoggingControlTabNameTrigger;
            this.tabPageLoggingLine.Tag = Properties.Resources.LoggingControlTabNameLine;
            this.tabPageLoggingCsv.Tag = Properties.Resources.LoggingControlTabNameCsv;
            this.tabPageLoggingSave.Tag = Properties.Resources.LoggingControlTabNameSave;
            this.tabPageLoggingForward.Tag = Properties.Resources.LoggingControlTabNameForward;
            this.tabPageLoggingMovement.Tag = Properties.Resources.LoggingControlTabNameMovement;
            this.tabPageLoggingComplete.Tag = Properties.Resources.LoggingControlTabNameComplete;

		}

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 初期表示タブの設定
        /// </summary>
        /// <param name="iTabIndex"></param>
        public void SetInitPage(int iTabIndex)
        {
            // Only stores the index; `EnterForm` later assigns it to `SelectedIndex`. Nothing here
            // checks the upper bound against the tab count.
            this.m_iInitTabindex = iTabIndex;
            // A negative request such as -3 is clamped to 0, which is the logging-type tab.
            if(this.m_iInitTabindex < 0)
            {
                this.m_iInitTabindex = 0;
            }
        }

        /// <summary>
        /// タブ変更
        /// </summary>
        /// <param name="iTabIndex"></param>
        /// <returns></returns>
        public bool SetTabPage(int iTabIndex)
        {
            // The result is `!isCanceled`, so true means the move was accepted, and false means a
            // page veto or a target past the last tab.
            bool isCanceled = false;

            // For a new item the method reports success without moving and without calling
            // `LeavePage`, so outside callers cannot jump tabs while a new setting is being
            // created.
            if (isNew)
            {
                return !isCanceled;
            }

            // ページ終了処理を呼びます。
            PageControl currentPageControl = this.map[this.activeTabPage];
            // The direction passed to `LeavePage` comes from comparing indexes: going from 2 to 5
            // passes true (forward); an equal or lower target passes false.
            if (this.tabPages.SelectedIndex < iTabIndex)
            {
                // 進む
                currentPageControl.LeavePage(ref isCanceled, true);
            }
            else
            {
                // 戻る
                currentPageControl.LeavePage(ref isCanceled, false);
            }
            // The page vetoed leaving. Nothing has changed yet, so the method returns false with
            // the same tab still shown.
            if (isCanceled == true)
            {
                return !isCanceled;
            }

            // When the page reports false, the tab being left is taken out of `listTabs`, so
            // `tabPages_DrawItem` paints it as unvisited and the checks in `LeaveForm` treat it as
            // not entered.
            if (!currentPageControl.CheckPageRequired())
            {
                // 必須項目なしタブの場合のみ一時リストに保存する
                TabPage oldPage = this.activeTabPage;
                // `IndexOf` guards the removal so that only a page that is actually in the list is
                // removed.
                if (-1 != listTabs.IndexOf(oldPage))
                {
                    listTabs.Remove(oldPage);
                }
            }

            // The target index is checked only against the count. In the time layout of 8 tabs,
            // index 8 gives null and no tab is marked visited.
            TabPage newPage = (tabPages.TabPages.Count > iTabIndex) ? this.tabPages.TabPages[iTabIndex] : null;
            // Each page is added at most once along this path, so repeated visits do not create
            // duplicate entries.
            if (newPage != null && -1 == listTabs.IndexOf(newPage))
            {
                // 今までに入ったことのないタブの時、一時リストに登録する
                listTabs.Add(newPage);
            }

            // タブを進めます。
            m_MoveFlg = true; //マウスではない移動であることを示すフラグ(MoveMouseTab)
            // `m_MoveFlg` was raised just before this, so the `Selecting` handler lets the
            // programmatic change through. If the flag were missing, the selection would be
            // cancelled.
            if (tabPages.TabPages.Count > iTabIndex)
            {
                // 次が有る場合
                this.tabPages.SelectedIndex = iTabIndex;

                // `activeTabPage` must follow `SelectedTab` before the tree sync and button
                // redraw, and before the `map` lookup that picks the page to enter.
                this.activeTabPage = this.tabPages.SelectedTab;

                // Both calls read `tabPages.SelectedIndex`, so they run after the new index is
                // set.
                SetTreeSelect();
                RedrawButtons();

                // Uses the same entry sequence as Back, Next and `EnterForm`: enter the page, back
                // up the text of its active control, then put the caret at the start of a custom
                // text box.
                currentPageControl = this.map[this.activeTabPage];
                currentPageControl.EnterPage();
                currentPageControl.ActiveControlBackupText();
                // Clears the selection so the text box shows its content with the caret at
                // position 0 rather than selected.
                if (currentPageControl.ActiveControl is CustomTextBox)
                {
                    ((CustomTextBox)currentPageControl.ActiveControl).SelectionLength = 0;
                    ((CustomTextBox)currentPageControl.ActiveControl).SelectionStart = 0;
                }
            }
            else
            {
                // 次が無い場合
                isCanceled = true;
            }
            // Lowered again here so that mouse clicks on the tabs are refused once more.
            m_MoveFlg = false;//マウスではない移動であることを示すフラグ(MoveMouseTab)

            // When the target is past the end, false is returned even though `LeavePage` already
            // ran and `listTabs` may already have changed.
            return !isCanceled;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ツリーのフォーカスの移動
        /// </summary>
        private void SetTreeSelect()
        {
            // New items do not drive tree selection.
            if(this.isNew)
                return;

            // Only a `BaseForm` parent is told; it receives the setting index and the current tab
            // index so its tree can select the matching node, and then it refreshes its toolbar.
            if (this.ParentForm is BaseForm)
            {
                ( ( BaseForm ) this.ParentForm ).SetTreeSelectDealWithTabItem( new FormTypeData(
                    FormType.LoggingSetting, this._settingIndex, this.tabPages.SelectedIndex ) );
                ( ( BaseForm ) this.ParentForm ).InterfaceShowToolBar();
            }
        }
        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// フォームが呼ばれた時の処理を実現します。
        /// </summary>
        public override void EnterForm()
		{	
            // The base class runs its entry step before this form starts its own change session.
            base.EnterForm();
            
            // データ管理クラスのインスタンスを取得します。
			DataManager manager = DataManager.GetInstance();

			// ロールバック用に、データのコピーを作ります。
			manager.StartChange();

			// 処理対象の項目のデータを準備します。
            _bIsNewItem = false;
			// The array is indexed by `_settingIndex`; a null slot is the sign that this logging
			// setting does not exist yet.
			LoggingSettingData data = manager.SettingData.LoggingSettingDataArray[this._settingIndex];
			if (data == null)
			{
                // `_bIsNewItem` was reset to false just above, so it reflects only the current
                // entry; `BIsNewItem` exposes it.
                _bIsNewItem = true;
				// 新規の項目の場合、新たにデータを作成します。
				data = new LoggingSettingData();

				// デフォルトのファイルコメントを設定します。
				string comment = string.Format(Properties.Resources.LoggingCsvDataFileCommentInitFormat, this._settingIndex + 1);
				// The display number is one-based: `_settingIndex` 0 gives 1 in the formatted
				// comment.
				data.LoggingCsvData.StrFileComment = comment;

				// デフォルトのファイル名を設定します。
				string fileName = string.Format(Properties.Resources.LoggingSaveDataFileNameInitFormat, this._settingIndex + 1);
				// `DataManager` adjusts the formatted name so that it does not clash with the
				// save-file names of other settings.
				data.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(this.settingType, fileName, data);

				// デフォルトロギング設定名を設定します。
				string loggingName = string.Format(Properties.Resources.LoggingSaveDataFileNameInitFormat, this._settingIndex + 1);
				// The setting name starts from the same formatted text as the file name and is
				// then made unique among logging setting names.
				data.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.LoggingSetting, loggingName);

				// 項目データを設定します。
				manager.SettingData.LoggingSettingDataArray[this._settingIndex] = data;

				// 新規で追加したフラグとして記憶します。
				isNew = true;

                // 新規の場合はロギング設定タブは必ず入ったことがある
                listTabs.Add(this.tabPages.SelectedTab);
			}

			// ロギングタイプを取得します。
			LoggingType loggingType = manager.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData.LoggingType;
                
            // ロギングタイプ別にタブを再描画します。
			RedrawTabsLoggingType(loggingType);

            // 未チェックのタブを一時リストに登録する
            if (false == isNew)
            {
                // For an existing item, every tab in the layout just rebuilt counts as visited. A
                // trigger layout adds 10 pages, so all of them are drawn as visited and the OK
                // checks pass.
                for (int i = 0; i < this.tabPages.TabCount; i++)
                {
                    listTabs.Add(this.tabPages.TabPages[i]);
                }
            }

			// タブを初期選択し直します。
            m_MoveFlg = true; //マウスではない移動であることを示すフラグ(MoveMouseTab)

            // Applies the index from `SetInitPage`, with `m_MoveFlg` raised around the change so
            // the `Selecting` handler does not cancel it.
            this.tabPages.SelectedIndex = this.m_iInitTabindex;
            this.activeTabPage = this.tabPages.SelectedTab;

            m_MoveFlg = false; //マウスではない移動であることを示すフラグ(MoveMouseTab)

            // Runs after `activeTabPage` is set, because the tree sync reports `SelectedIndex`.
            SetTreeSelect();

			// ボタンのEnabled/Visibleを初期化します。
			this.RedrawButtons();

			// 対応するページを呼び出します。			
			PageControl currentPageControl = this.map[this.activeTabPage];
			// Same page-entry sequence as in `SetTabPage` and the Back/Next handlers.
			currentPageControl.EnterPage();
            currentPageControl.ActiveControlBackupText();
            if (currentPageControl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)currentPageControl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)currentPageControl.ActiveControl).SelectionStart = 0;
            }

			// 設定タイトルのテキストを設定します。
			this.lblSettingTitle.Text = string.Format(Properties.Resources.LoggingSettingTitleFormat, (this._settingIndex + 1));

            // The layout is sized to the parent pane before the active tab takes focus.
            SetControlPos();
            // Focusing the tab page leads to `tabPages_Enter`, which passes focus on to the page
            // control.
            this.activeTabPage.Focus();
		}

		/// <summary>
		/// フォームから離れる前の処理を実現します。
		/// </summary>
		/// <param name="isCanceled">離れる処理をキャンセルする場合はtrueが設定されます。</param>
		public override void LeaveForm(ref bool isCanceled)
		{
            // The base class runs first; `leaveFormType` then picks between the OK path and the
            // cancel path below.
            base.LeaveForm(ref isCanceled);
            // 処理対象項目のデータを取得します。
            PageControl currentPageControl = this.map[this.activeTabPage];

            // OKボタンが押されて終了する場合
            if (this.leaveFormType == LeaveFormType.BtnOk)
			{
				// ロギング画面終了時処理
                DataManager manager = DataManager.GetInstance();
                // The OK path first leaves the current page as a forward move. A veto ends the
                // method and resets `leaveFormType`, so a later leave is treated as a plain leave.
                currentPageControl.LeavePage(ref isCanceled, true);
                if (isCanceled)
                {
                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
                    return;
                }

                //タグ情報読込設定が行われていなかった場合の処理
                if (-1 == listTabs.IndexOf(this.tabPageLoggingData))
                {
                    // The data tab must appear in `listTabs`. For a new item it gets there only
                    // through Next or `SetTabPage`, so OK on an earlier tab stops here with a
                    // message.
                    MessageBox.Show(this, Properties.Resources.LoggingControlErrMsgDataTab, Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    isCanceled = true;
                }

                // ロギング情報設定が行われていなかった場合の処理
                LoggingType loggingType = manager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.LoggingType;
                // The trigger check runs only if the data-tab check passed, so the user sees at
                // most one of the two messages.
                if (isCanceled == false)
                {
                    // The trigger tab is required only for trigger logging; the time layout does
                    // not show that tab at all.
                    if (loggingType == LoggingType.TriggerLogging)
                    {
                        if (-1 == listTabs.IndexOf(this.tabPageLoggingTrigger))
                        {
                            // エラー
                            MessageBox.Show(this, string.Format(Properties.Resources.LoggingControlErrMsgEmpty, this.tabPageLoggingTrigger.Tag),
                                            Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The message names the tab through its `Tag`, which was set in the
                            // constructor.
                            isCanceled = true;
                        }
                    }
                }

                // 入力チェック正常終了か
                if (isCanceled == false)
                {
                    // 「完了」タブ以外で、OKクリック時で、「完了」に行かなかったものは、Defaultでのデータ登録と
                    // みなす為、該当箇所をdataへ設定する。
                    if (this.activeTabPage != this.tabPageLoggingComplete)
                    {
                        // The message only informs the user; it does not set `isCanceled`, so the
                        // save goes on with the data as it is.
                        if (isNew && -1 == listTabs.IndexOf(this.tabPageLoggingComplete))
                        {
                            // 完了に入らなかったときは、入らなかったことを通知する
                            MessageBox.Show(this, Properties.Resources.LoggingControlMsgDefaultValue,
                                            Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    
                    // The trigger-output edit is wrapped in its own `StartChange`/`Commit` pair
                    // inside the session that `EnterForm` opened.
                    manager.StartChange();
                    
                    // 周期ロギングの場合、トリガー出力を無効にします。
                    if (loggingType == LoggingType.TimeLogging)
                    {
                        // Time logging has no trigger, so the CSV trigger-output flag is forced
                        // off before saving.
                        manager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData.BTriggerOutput = false;
                    }

                    // Commits only the trigger-output adjustment; the commit of the form's whole
                    // session comes at the end of the OK path.
                    manager.Commit();
                }

                // Any failed check ends here with the form still shown and `leaveFormType` reset.
                if (isCanceled)
				{
                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
					// LeavePage above committed the page's session into the form's. The page stays
					// shown, so its session is opened again; a later cancel rolls back both.
					manager.StartChange();
					return;
				}
				else
				{
					// 以下で、isChangedを書き換えてしまうので、記憶する
					// 値を保持しておいて、書き換える
					if (_isChanged)
					{
						// Only ever sets the application flag to true; an unchanged form leaves
						// the application flag as it was.
						AppManager.GetInstance().IsChanged = true;
					}

					// バイナリバッファのサイズオーバーチェック
					if (DataManager.IsBufferCapacityRequiredOver(this.SettingType, this.SettingIndex))
					{
						// Over-capacity only raises a caution message; the setting is still
						// optimized and committed afterwards.
						CtrlError ctrlError = new CtrlError( GuiIconIdType.Caution,0,0,
							Properties.Resources.BufferCapacityRequiredErrorMessage);
						ctrlError.ShowMessageBox();
					}

					// 設定項目図優化処理を呼びます。
					DataManager.OptimizeSettingData(this.settingType, this._settingIndex);

					// 変更データのコミットを行います。
					manager.Commit();
				}
			}
			else
			{
                // キャンセル時の処理
                // キャンセルするときに変更中であったかを判定する
                if (currentPageControl.IsChanged)
                {
                    // The active page's unsaved change is raised to the form level, so the
                    // confirmation below also covers edits made on the page being cancelled.
                    _isChanged = true;
                }

				// A confirmation is shown only when the form is changed and confirmation is not
				// suppressed.
				if (this._isIgnoreChangedConfirm == false && _isChanged)
				{
                    // Records whether the tree-move question was already asked, so the generic
                    // cancel question below is not shown as well.
                    bool isMsg = false;

                    // The tree-move question applies only to a plain leave, not to the Cancel
                    // button, which sets `BtnCancel`.
                    if (this.leaveFormType == LeaveFormType.DefaultLeaveType)
					    {
                            string dispMsg = Properties.Resources.SettingCancelConfirmMessage;

                            // SerachMode時の処理
                            if ( this.ParentForm is BaseForm )
                            {
                                // The question is asked when the tree now points at a different
                                // logging setting with a real tab index (not -1), meaning the user
                                // is leaving for another logging item.
                                FormTypeData formTypeData = ( ( BaseForm ) this.ParentForm ).GetTreeSelectItem();

                                if ( formTypeData != null &&
                                      formTypeData.FormType == FormType.LoggingSetting &&
                                      formTypeData.SettingTabIndex != -1 &&
                                      this._settingIndex != formTypeData.SettingIndex )
                                {
                                    isMsg = true;
                                    // No is the default button, so pressing Enter keeps the form.
                                    DialogResult dl = MessageBox.Show( this.ParentForm, Properties.Resources.
                                        LoggingSettingTreeMoveConfirmMsg,
                                        Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 );
                                
                                    // Any answer other than Yes keeps the form open and resets the
                                    // leave type.
                                    if ( dl != DialogResult.Yes )
                                    {
                                        isCanceled = true;
                                        this.leaveFormType = LeaveFormType.DefaultLeaveType;
                            return;
                                    }
                                }
                            }
                    }
                    // Reached when the tree-move question did not apply.
                    if ( isMsg == false )
				    {                    
						CtrlError ce;
						DialogResult dr;

					    // A plain leave uses the setting-cancel message; every other leave type,
					    // such as the Cancel button, uses the dialog-cancel message.
					    switch ( this.leaveFormType )
					    {
						    case LeaveFormType.DefaultLeaveType:
							    ce = new CtrlError( GuiIconIdType.Question,
								    0,0,Properties.Resources.SettingCancelConfirmMessage );
							    break;
						    default:
							    ce = new CtrlError( GuiIconIdType.Question,
								    0,0,Properties.Resources.DialogCancelConfirmMessage );
							    break;
					    }               
                
						// Only Yes lets the cancel go ahead.
						dr = ce.ShowMessageBox( MessageBoxButtons.YesNo );

						// Declining keeps the form and resets `leaveFormType`, just like a veto on
						// the OK path.
						if ( dr != DialogResult.Yes )
						{
							isCanceled = true;
                            this.leaveFormType = LeaveFormType.DefaultLeaveType;
							return;
						}
                    }
				}

                // 0x26 is the Up-arrow virtual key; the high bit of the result is tested on the
                // next line to see whether it is held down.
                short key = GetKeyState(0x26); //VK_UP
                // For an unchanged form, the tree-move question is asked only while Up-arrow is
                // not held down, using the same tree condition as the changed-form branch above.
                if ((key & 0x8000) == 0 && this._isIgnoreChangedConfirm == false && _isChanged == false)
                {
                        // SerachMode時の処理（SHIFT+UP以外のキャンセルの確認書議表示処理）
                        if (this.ParentForm is BaseForm)
                        {
                            FormTypeData formTypeData = ((BaseForm)this.ParentForm).GetTreeSelectItem();

                            if (formTypeData != null &&
                                formTypeData.FormType == FormType.LoggingSetting &&
                                formTypeData.SettingTabIndex != -1 &&
                                this._settingIndex != formTypeData.SettingIndex)
                            {
                                if (MessageBox.Show(this.ParentForm, Properties.Resources.
                                    LoggingSettingTreeMoveConfirmMsg,
                                    Properties.Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    isCanceled = true;
                                    this.leaveFormType = LeaveFormType.DefaultLeaveType;
                                    return;
                                }
                            }
                        }
                    }
                    
                // The page discards its own pending input before the data manager restores the
                // copy taken by `StartChange`.
                currentPageControl.CancelPage();

				DataManager manager = DataManager.GetInstance();
				// Rolls back to the copy made for rollback; for a new item this also takes back
				// the default data that `EnterForm` put into the array slot.
				manager.Rollback();

				// The unlock, show and relock sequence makes `ShowTreePanel` run while the tree is
				// locked; the lock state afterwards is the same as before.
				if ( isNew || _isChanged)
				{
					// 新規登録を条件にドッキング解除
                        if (((BaseForm) this.ParentForm).IsTreeLocked)
						{
							//PCCheckでのロギング作成の際PCCheckよりツリーが消えるので、
							//ここであえてツリー表示（ロックも解除）再度ロックする
							((BaseForm)this.ParentForm).IsTreeLocked = false;
							((BaseForm)this.ParentForm).ShowTreePanel();
							((BaseForm)this.ParentForm).IsTreeLocked = true;
						}
				}
            }

            // Both paths end with the plain leave type, so the next leave starts from a known
            // state.
            this.leaveFormType = LeaveFormType.DefaultLeaveType;

            // `tmpLoggingType` is the type of the last tab layout that was built. In the time
            // layout the trigger page is not in the tab collection, and here it is disposed.
            if (this.tmpLoggingType == LoggingType.TimeLogging)
            {
                this.TabPageLoggingTrigger.Dispose();	
            }
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// 「戻る」ボタン押下時の処理を実現します。
        /// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
            // ページ終了処理を呼びます。
			PageControl currentPageControl = this.map[this.activeTabPage];
			// Back passes false to `LeavePage`, marking a backward move.
			bool isCanceled = false;
			// A veto leaves both the tab and `listTabs` untouched.
			currentPageControl.LeavePage(ref isCanceled,false);
			if (isCanceled == true)
			{
				return;
			}

            // Same visited-list rule as in `SetTabPage`: a page reporting false is taken out of
            // `listTabs`.
            if (!currentPageControl.CheckPageRequired())
            {
                // 必須項目なしタブの場合のみ一時リストに保存する
                TabPage oldPage = this.activeTabPage;
                if (-1 != listTabs.IndexOf(oldPage))
                {
                    listTabs.Remove(oldPage);
                }
            }

            // `RedrawButtons` disables Back at index 0, so when Back is clicked the previous index
            // is at least 0.
            TabPage newPage = this.tabPages.TabPages[this.tabPages.SelectedIndex - 1];
            if (-1 == listTabs.IndexOf(newPage))
            {
                // 今までに入ったことのないタブの時、一時リストに登録する
                listTabs.Add(newPage);
            }


			// タブを戻ります。
            m_MoveFlg = true; //マウスではない移動であることを示すフラグ(MoveMouseTab)

		    // Allowed only because `m_MoveFlg` is raised; the `Selecting` handler cancels any
		    // change made while the flag is false.
		    this.tabPages.SelectedIndex -= 1;
            this.activeTabPage = this.tabPages.SelectedTab;

            SetTreeSelect();

            // ボタンのEnabled/Visibleを再描画します。
			RedrawButtons();

			// 対応するページを呼び出します。
			currentPageControl = this.map[this.activeTabPage];
			currentPageControl.EnterPage();
            currentPageControl.ActiveControlBackupText();
            if (currentPageControl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)currentPageControl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)currentPageControl.ActiveControl).SelectionStart = 0;
            }

            // Lowered after the page has been entered, so mouse tab changes are refused again.
            m_MoveFlg = false; //マウスではない移動であることを示すフラグ(MoveMouseTab)
		}

		/// <summary>
		/// 「次へ」ボタン押下時処理を実現します。
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			// ページ終了時処理を呼びます。
			PageControl currentPageControl = this.map[this.activeTabPage];
			// Next passes true to `LeavePage`, marking a forward move.
			bool isCanceled = false;
			// A veto from the page stops the move before any list or tab change.
			currentPageControl.LeavePage(ref isCanceled, true);
			if (isCanceled == true)
			{
				return;
			}

            // Same visited-list rule as Back and `SetTabPage`.
            if (!currentPageControl.CheckPageRequired())
            {
                // 必須項目なしタブの場合のみ一時リストに保存する
                TabPage oldPage = this.activeTabPage;
                if (-1 != listTabs.IndexOf(oldPage))
                {
                    listTabs.Remove(oldPage);
                }
            }

            // `RedrawButtons` disables Next on the last tab, so index + 1 stays inside the
            // collection when Next is clicked.
            TabPage newPage = this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];
            if (-1 == listTabs.IndexOf(newPage))
            {
                // 今までに入ったことのないタブの時、一時リストに登録する
                listTabs.Add(newPage);
            }



			// タブを進めます。
            m_MoveFlg = true; //マウスではない移動であることを示すフラグ(MoveMouseTab)
			// The step forward goes through because `m_MoveFlg` was raised on the line above.
			this.tabPages.SelectedIndex += 1;
            this.activeTabPage = this.tabPages.SelectedTab;

            SetTreeSelect();

			// ボタンのEnabled/Visibleを再描画します。
			RedrawButtons();

			// 対応するページを呼び出します。			
			currentPageControl = this.map[this.activeTabPage];
			// Same page-entry sequence as the other navigation paths.
			currentPageControl.EnterPage();
            currentPageControl.ActiveControlBackupText();
            if (currentPageControl.ActiveControl is CustomTextBox)
            {
                ((CustomTextBox)currentPageControl.ActiveControl).SelectionLength = 0;
                ((CustomTextBox)currentPageControl.ActiveControl).SelectionStart = 0;
            }

            // Mouse tab changes are blocked again.
            m_MoveFlg = false; //マウスではない移動であることを示すフラグ(MoveMouseTab)
		}

		/// <summary>
		/// 「OK」ボタン押下時処理を呼びます。
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// `LeaveForm` branches on this value, so it is set before the form change is
			// requested.
			this.leaveFormType = LeaveFormType.BtnOk;

			bool isCanceled = false;
			// The cancel result is not used here; on a failed check `LeaveForm` has already shown
			// its message and reset the leave type.
			AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);
		}

		/// <summary>
		/// 「キャンセル」ボタン押下時の処理を実現します。
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Makes `LeaveForm` take the cancel branch and choose the dialog-cancel message.
			this.leaveFormType = LeaveFormType.BtnCancel;

			bool isCanceled = false;
			// `isCanceled` comes back true when the user declines the cancel question, keeping the
			// form open.
			AppManager.GetInstance().ChangeFormSummary(ref isCanceled, true);

            // キャンセルボタン押下後フォーカス再制御
            if ( true == isCanceled && null != this.m_InpuCtrl )
            {
                // When a declined cancel left a control recorded by `IsCancelBtmFocused`, its
                // current text is saved, its backed-up text restored, focus returned, and then the
                // saved text put back with all of it selected. For example, "12" becomes selected
                // from 0 to 2.
                string strCancelbeforeText = "";
                // 入力途中の地を退避
                if ( this.m_InpuCtrl is CustomTextBox )
                {
                    strCancelbeforeText = ( ( CustomTextBox ) this.m_InpuCtrl ).Text;
                    ( ( CustomTextBox ) this.m_InpuCtrl ).RollbackText();
                }
                // Focus is given while the backed-up text is in place; the user's text is only put
                // back after focusing.
                this.m_InpuCtrl.Focus();

                // フォーカス開始前のText復帰(CustomTextBoxのみ)
                if ( this.m_InpuCtrl is CustomTextBox )
                {
                    ( ( CustomTextBox ) this.m_InpuCtrl ).Text = strCancelbeforeText;
                    ( ( CustomTextBox ) this.m_InpuCtrl ).Select( 0, strCancelbeforeText.Length );
                }
            }
            // Cleared on every click, so a control recorded earlier is not reused on a later
            // cancel.
            this.m_InpuCtrl = null;
		}

		/// <summary>
		/// 「タブ選択」時処理を実現します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
		{
            // Every tab change not bracketed by `m_MoveFlg` is cancelled, so clicking a tab header
            // does nothing and navigation stays in this class's handlers.
            if (!m_MoveFlg)
            {
                //プログラムによる移動以外（マウス等）のタブ移動を禁止にする。
                e.Cancel = true;
            }
		}

		#endregion

		#region ボタンのEnabled/Visible再描画メソッド

		/// <summary>
		/// 「戻る」「次へ」ボタンのEnabledの更新を行います。
		/// </summary>
		private void RedrawButtons()
		{
			// 「戻る」ボタンの制御
			this.btnBack.Enabled = this.tabPages.SelectedIndex > 0;

			// 「次へ」ボタンの制御
			this.btnNext.Enabled = this.tabPages.SelectedIndex < this.tabPages.TabCount - 1;

		}

		/// <summary>
		/// ロギングタブの再描画要求を受けたときの処理
		/// </summary>
		/// <param name="loggingType"></param>
		public void RedrawTabsLoggingType(LoggingType loggingType)
		{
			// 現在のタブを全て閉じます。
			// 先頭のロギングタイプ設定タブは閉じません。
			for (int i = this.tabPages.TabPages.Count - 1; i >= 1; i--)
			{
				// Removes from the end down to index 1, so indexes still to be removed stay valid
				// and the logging-type tab at index 0 is kept.
				this.tabPages.TabPages.RemoveAt(i);
			}

			// The tab set is rebuilt from scratch for the chosen type; `listTabs` is not touched
			// here, so a page removed from the strip keeps its visited state.
			switch (loggingType)
			{
				case LoggingType.TimeLogging:
				// Any type other than trigger logging, including values not listed, gets the time
				// layout.
				default:

					// デフォルトとして、周期ロギングタイプのタブを選択されたページのみ表示します。
					// タブの表示順を変更すると、正常に表示されないため削除→追加するように変更
					this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                    // Time layout: 1 type tab + 7 added = 8 tabs, without the trigger and line
                    // pages.
                    this.tabPages.TabPages.Add(this.tabPageLoggingData);
                    this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                    this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                    this.tabPages.TabPages.Add(this.tabPageLoggingForward);
                    this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                    this.tabPages.TabPages.Add(this.tabPageLoggingComplete);

                    // ロギング設定ごとにロギングタイプが設定されているので、TimeLoggingのときの
                    // 設定をtmpLoggingTypeへ保存する。
                    tmpLoggingType = LoggingType.TimeLogging;
					// `tmpLoggingType` records the layout just built, and `LeaveForm` reads it to
					// decide whether to dispose the trigger page.
					break;

				// Trigger layout: 1 type tab + 9 added = 10 tabs, with trigger and line inserted
				// after data.
				case LoggingType.TriggerLogging:

					// トリガーロギングタイプのタブを選択されたページのみ表示します。
					// タブの表示順を変更すると、正常に表示されないため削除→追加するように変更
                    this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
                    this.tabPages.TabPages.Add(this.tabPageLoggingData);
                    // Trigger and line sit right after data, so Next from the data tab leads to
                    // them in this layout.
                    this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
                    this.tabPages.TabPages.Add(this.tabPageLoggingLine);
                    this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
                    this.tabPages.TabPages.Add(this.tabPageLoggingSave);
                    this.tabPages.TabPages.Add(this.tabPageLoggingForward);
                    this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
                    this.tabPages.TabPages.Add(this.tabPageLoggingComplete);

                    // ロギング設定ごとにロギングタイプが設定されているので、TriggerLoggingのときの
                    // 設定をtmpLoggingTypeへ保存する。
                    tmpLoggingType = LoggingType.TriggerLogging;
					// Records that the trigger layout is the one now shown.
					break;
			}

			// 選択タブに合わせてボタンを再描画します。
			RedrawTabsLoggingFileType(loggingType);
        }

		/// <summary>
		/// タブ「ファイルタイプ設定」再描画要求を受けたときの処理
		/// </summary>
		/// <param name="loggingType"></param>
		public void RedrawTabsLoggingFileType(LoggingType loggingType)
		{
            // 選択タブに合わせてボタンの描画を行います。
            RedrawButtons();
        }

		/// <summary>
		/// Raised by the logging-type page; it rebuilds the tab strip at once, so the tabs
		/// reachable by Next follow the type the user picks.
		/// </summary>
		private void ctrlLoggingType_LoggingTypeChanged(LoggingType loggingType)
		{
			// 描画を更新します。
			this.RedrawTabsLoggingType(loggingType);
		}
		#endregion

        /// <summary>
        /// The tab control is owner-drawn (`OwnerDrawFixed`), so this handler paints every tab
        /// header. The selected tab is highlighted only if it is also in `listTabs`; all other tabs
        /// are drawn black on the system control colour.
        /// </summary>
        private void tabPages_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tc = (TabControl)sender;
            string sTabText = tc.TabPages[e.Index].Text;
            Brush brushText;
            Brush brushBack;
            // Visited means present in `listTabs`; an unvisited selected tab looks the same as an
            // unselected one.
            if (listTabs.IndexOf(tabPages.TabPages[e.Index]) >= 0)
            {
                if (e.Index == tc.SelectedIndex)
                {
                    // Visited and selected: white text on blue.
                    brushText = System.Drawing.Brushes.White;
                    brushBack = System.Drawing.Brushes.Blue;
                }
                else
                {
                    brushText = System.Drawing.Brushes.Black;
                    // A visited but not selected tab uses the plain look.
                    brushBack = new SolidBrush(SystemColors.Control);
                }
            }
            else
            {
                // An unvisited tab is drawn plain whether or not it is selected.
                brushText = System.Drawing.Brushes.Black;
                brushBack = new SolidBrush(SystemColors.Control);
            }

            // Text is centred both ways and kept on one line inside the tab bounds.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            // The background is filled before the text is drawn, so the text sits on top.
            e.Graphics.FillRectangle(brushBack, e.Bounds);
            e.Graphics.DrawString(sTabText, e.Font, brushText, e.Bounds, sf);
        }

        #region プロパティ

		/// <summary>
		/// トリガー出力設定のタブページを取得します。
		/// </summary>
		public TabPage TabPageLoggingTrigger
		{
			get
			{
				// Returns the field even when the trigger page is not in the tab collection in the
				// time layout.
				return this.tabPageLoggingTrigger;
			}
		}

        /// <summary>
        /// ロギングラインの設定タブページを取得します。
        /// </summary>
        public TabPage TabPageLoggingLine
        {
            get
            {
                return this.tabPageLoggingLine;
            }
        }

        /// <summary>
        /// CSVデータ出力設定のタブページを取得します。
        /// </summary>
        public TabPage TabPageLoggingCsv
        {
            get
            {
                return this.tabPageLoggingCsv;
            }
        }

        /// <summary>
        /// 周期設定のタブページを取得します。
        /// </summary>
        public TabPage TabPageLoggingInterval
        {
            get
            {
                return this.tabPageLoggingInterval;
            }
        }

        /// <summary>
        /// 「タブページ」を取得します。
        /// </summary>
        public override TabControl TabControl
        {
            get
            {
                // Gives the base class access to the custom tab control.
                return this.tabPages;
            }
        }

        /// <summary>
        /// 新規・既存を取得します
        /// </summary>
        public bool BIsNewItem
        {
            // Reflects the most recent `EnterForm`: true when that call found an empty slot and
            // created default data.
            get { return _bIsNewItem; }
        }

        #endregion

        #region コントロール配置

        /// <summary>
        /// コントロールの配置
        /// </summary>
        public override void SetControlPos()
        {
            // Sizes follow the parent's second split pane. For example, pane 1000×800 gives this
            // control 990×790, tab control 992×715, page 982×685, and buttons at X 477, 607, 737,
            // 867 with Y 740.
            System.Drawing.Size splitPane2Size = ((BaseForm)ParentForm).GetSplitPane2Size();
            System.Drawing.Size thisSize = this.Size;
            System.Drawing.Size tabControlSize = this.tabPages.Size;
            System.Drawing.Size logSize = this.ctrlLoggingType.Size;
            System.Drawing.Size lblSettingTitleSize = this.lblSettingTitle.Size;
            System.Drawing.Point btnBackPoint = this.btnBack.Location;
            System.Drawing.Point btnNextPoint = this.btnNext.Location;
            System.Drawing.Point btnOkPoint = this.btnOk.Location;
            System.Drawing.Point btnCancelPoint = this.btnCancel.Location;

            //横サイズの計算
            if (788 < splitPane2Size.Width)
            {
                // Above 788 wide, every width tracks the pane with fixed margins; Back's X is pane
                // width − 523.
                thisSize.Width = splitPane2Size.Width - 10;
                tabControlSize.Width = splitPane2Size.Width - 8;
                lblSettingTitleSize.Width = splitPane2Size.Width - 9;
                logSize.Width = splitPane2Size.Width - 18;
                btnBackPoint.X = splitPane2Size.Width - 523;
            }
            else
            {
                // At 788 wide or less, fixed widths are used with Back at X 265.
                thisSize.Width = 780;
                tabControlSize.Width = 780;
                lblSettingTitleSize.Width = 779;
                logSize.Width = 770;
                btnBackPoint.X = 265;
            }
            // Next, OK and Cancel follow Back at steps of 130 pixels.
            btnNextPoint.X = btnBackPoint.X + 130;
            btnOkPoint.X = btnBackPoint.X + 260;
            btnCancelPoint.X = btnBackPoint.X + 390;

            //縦サイズの計算
            if (625 < splitPane2Size.Height)
            { 
                // Above 625 high, heights track the pane and the buttons sit 60 pixels above its
                // bottom.
                thisSize.Height = splitPane2Size.Height - 10;
                tabControlSize.Height = splitPane2Size.Height - 85;
                logSize.Height = splitPane2Size.Height - 115;
                btnBackPoint.Y = splitPane2Size.Height - 60;
            }
            else
            { 
                // At 625 high or less, fixed heights are used with the buttons at Y 565.
                thisSize.Height = 615;
                tabControlSize.Height = 540;
                logSize.Height = 510;
                btnBackPoint.Y = 565;
            }
            // All four buttons share Back's Y.
            btnNextPoint.Y = btnBackPoint.Y;
            btnOkPoint.Y = btnBackPoint.Y;
            btnCancelPoint.Y = btnBackPoint.Y;

            //各コントロールに値を入れる
            this.Size = thisSize;
            this.tabPages.Size = tabControlSize;
            // Only the logging-type page is resized directly; other pages get the size through
            // `SetControlPos(logSize)` below, and only while they are active.
            this.ctrlLoggingType.Size = logSize;
            this.lblSettingTitle.Size = lblSettingTitleSize;
            this.btnBack.Location = btnBackPoint;
            this.btnNext.Location = btnNextPoint;
            this.btnOk.Location = btnOkPoint;
            this.btnCancel.Location = btnCancelPoint;

            //各コントロールへ”新しい”サイズで通知
            //（要するに、最大化された時に選択されているタブへの通知）
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    // Only the active page is told, so other pages pick up the size when they
                    // later become active and the layout runs again.
                    oPageControl.SetControlPos(logSize);
                }
            }
        }

        /// <summary>
        /// ロギングページのサイズを返す
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Size GetLoggingSize()
        {
            // The logging-type page's size serves as the page size for the form.
            return this.ctrlLoggingType.Size;
        }
        #endregion

        #region メニューファイル操作（ロギング・スキャン）

        /// <summary>
        /// 転送要求設定を変更できるかどうか
        /// </summary>
        /// <returns>変更できる場合はtrue 
        /// 変更できない場合はfalse</returns>
        public override bool IsMenuUpSettingEnabled()
        {
            // Each menu query below returns false when there is no active tab or mapped page, and
            // otherwise asks the active page.
            bool IsMenu = false;
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    // Delegates to the page, so menu availability changes as the user moves
                    // between tabs.
                    IsMenu = oPageControl.IsMenuUpSettingEnabled();
                }
            }
            return IsMenu;
        }

        /// <summary>
        /// 受信設定を変更できるかどうか
        /// </summary>
        /// <returns>変更できる場合はtrue 
        /// 変更できない場合はfalse</returns>
        public override bool IsMenuDownSettingEnabled()
        {
            bool IsMenu = false;
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    IsMenu = oPageControl.IsMenuDownSettingEnabled();
                }
            }
            return IsMenu;
        }

        /// <summary>
        /// 転送要求設定を行うメソッド
        /// </summary>
        public override void MenuMoveUp()
        {
            // Menu actions do nothing when there is no active page and otherwise go to the active
            // page.
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    // Moving up is handled entirely by the active page.
                    oPageControl.MenuMoveUp();
                }
            }
        }

        /// <summary>
        /// 受信設定を行うメソッド
        /// </summary>
        public override void MenuMoveDown()
        {
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    // Moving down is handled entirely by the active page.
                    oPageControl.MenuMoveDown();
                }
            }
        }

        /// <summary>
        /// コピー・挿入設定が行えるかどうか
        /// </summary>
        /// <returns>行える場合はtrue 
        /// 行えない場合はfalse</returns>
        public override bool IsMenuCopyInsertSettingEnabled()
        {
            bool IsMenu = false;
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    // Copy-insert availability comes from the active page.
                    IsMenu = oPageControl.IsMenuCopyInsertSettingEnabled();
                }
            }
            return IsMenu;
        }

        /// <summary>
        /// 切り取り・挿入設定が行えるかどうか
        /// </summary>
        /// <returns>行える場合はtrue 
        /// 行えない場合はfalse</returns>
        public override bool IsMenuCutInsertSettingEnabled()
        {
            bool IsMenu = false;
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    // Cut-insert availability comes from the active page.
                    IsMenu = oPageControl.IsMenuCutInsertSettingEnabled();
                }
            }
            return IsMenu;
        }

        /// <summary>
        /// コピー・挿入設定を行うメソッド
        /// </summary>
        public override void MenuCopyInsertSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    // Copy-insert is done by the active page.
                    oPageControl.MenuCopyInsertSetting();
                }
            }
        }

        /// <summary>
        /// 切り取り・挿入設定を行うメソッド
        /// </summary>
        public override void MenuCutInsertSetting()
        {
            if (this.activeTabPage != null)
            {
                PageControl oPageControl = this.map[this.activeTabPage];
                if (oPageControl != null)
                {
                    // Cut-insert is done by the active page.
                    oPageControl.MenuCutInsertSetting();
                }
            }
        }
        #endregion

        #region カーソル位置によってキャンセル処理変更 

        // 各ページのEnterを使うと、セットしてからTabControl全体のEnterに飛んでくる
        // このコントロールが持っているので、ここに持ってくる
        private void tabPages_Enter( object sender, EventArgs e )
        {
            // When the tab control takes focus, focus is passed to the page control of the active
            // tab unless that page control is already this control's active control; the final
            // else branch covers the Complete page.
            if ( this.activeTabPage == this.tabPageLoggingType )
            {
                if ( this.ActiveControl != this.ctrlLoggingType )
                {
                    this.ctrlLoggingType.Focus();
                }
            }
            else if ( this.activeTabPage == this.tabPageLoggingInterval )
            {
                if ( this.ActiveControl != this.ctrlLoggingInterval )
                {
                    this.ctrlLoggingInterval.Focus();
                }
            }
            else if ( this.activeTabPage == this.tabPageLoggingData )
            {
                if ( this.ActiveControl != this.ctrlLoggingData )
                {
                    this.ctrlLoggingData.Focus();
                }
            }
            else if ( this.activeTabPage == this.tabPageLoggingTrigger )
            {
                if ( this.ActiveControl != this.ctrlLoggingTrigger )
                {
                    this.ctrlLoggingTrigger.Focus();
                }
            }
            else if ( this.activeTabPage == this.tabPageLoggingLine )
            {
                if ( this.ActiveControl != this.ctrlLoggingLine )
                {
                    this.ctrlLoggingLine.Focus();
                }
            }
            else if ( this.activeTabPage == this.tabPageLoggingCsv )
            {
                if ( this.ActiveControl != this.ctrlLoggingCsv )
                {
                    this.ctrlLoggingCsv.Focus();
                }
            }
            else if ( this.activeTabPage == this.tabPageLoggingSave )
            {
                if ( this.ActiveControl != this.ctrlLoggingSave )
                {
                    this.ctrlLoggingSave.Focus();
                }
            }
            else if ( this.activeTabPage == this.tabPageLoggingForward )
            {
                if ( this.ActiveControl != this.ctrlLoggingForwardSetting )
                {
                    this.ctrlLoggingForwardSetting.Focus();
                }
            }
            else if ( this.activeTabPage == this.tabPageLoggingMovement )
            {
                if ( this.ActiveControl != this.ctrlLoggingMovement )
                {
                    this.ctrlLoggingMovement.Focus();
                }
            }
            else
            {
                // Also reached for any tab not matched above.
                if ( this.ActiveControl != this.ctrlLoggingComplete )
                {
                    this.ctrlLoggingComplete.Focus();
                }
            }
            return;
        }

        /// <summary>
        /// Records the control only when the Cancel button has focus, so `btnCancel_Click` can give
        /// focus and text back to it if the cancel is declined. Returns the button's focus state.
        /// </summary>
        public bool IsCancelBtmFocused( Control ctrl )
        {
            if ( this.btnCancel.Focused )
            {
                this.m_InpuCtrl = ctrl;
            }
            return this.btnCancel.Focused;
        }
        #endregion

        public delegate void ControlCloseHandler();

    }

}
