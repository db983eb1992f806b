/*
 * Runs a tabbed wizard for editing one logging setting, chosen by _settingIndex, whose pages are
 * separate page controls kept in the inherited map from tab page to page. EnterForm opens an edit
 * session on the shared DataManager, creates defaults when the slot is empty, and builds the tab
 * strip from the logging type and logging target. Tabs change only through Back, Next or
 * SetTabPage: each move runs LeavePage on the old page, updates the visited list listTabs, then
 * runs EnterPage on the new one. LeaveForm either validates, adjusts and commits the data (OK) or
 * asks for confirmation and rolls it back (any other exit).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU
{
	public partial class LoggingControl_LHCPU : SettingControl
	{
		[System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint="GetKeyState")]
		public static extern short GetKeyState(int nVirtKey);
		/// <summary>
		/// Set true by EnterForm when the slot held no data and a new LoggingSettingData was
		/// created; read through BIsNewItem.
		/// </summary>
		private bool _bIsNewItem;
		/// <summary>
		/// Gate for tabPages_Selecting: a tab change goes through only while this is true, so
		/// clicking a tab header does nothing and all navigation must go through the methods that
		/// set it.
		/// </summary>
		private bool m_MoveFlg;
		/// <summary>
		/// Layout that RedrawTabsLoggingType built last; LeaveForm reads it once editing ends.
		/// </summary>
		private LoggingType tmpLoggingType;
		/// <summary>
		/// Input control cached by IsCancelBtmFocused while the Cancel button has focus, so
		/// btnCancel_Click can send focus back to it if the user declines to cancel.
		/// </summary>
		private Control m_InpuCtrl;
		/// <summary>
		/// Copied from the first page's IsValidateErr in EnterForm; nothing else in this class
		/// changes it.
		/// </summary>
		private bool _isValidateErr = false;
		public bool IsValidateErr
		{
			get { return _isValidateErr; }
		}

		/// <summary>
		/// Index of the tab EnterForm selects first; SetInitPage sets it.
		/// </summary>
		private int m_iInitTabindex = 0;

		public delegate void ControlCloseHandler();

		#region コンストラクタ

		/// <summary>
		/// Binds every page to this control and registers the tab-to-page pairs. This has to happen
		/// before any page is used, because every navigation and menu method looks up the active
		/// page in map.
		/// </summary>
		public LoggingControl_LHCPU()
			: base()
		{
			InitializeComponent();
			// Tells the inherited SettingControl logic, such as DataManager name de-duplication
			// and OptimizeSettingData, which kind of setting this form edits.
			settingType = SettingType.Logging;

			//ページ管理クラスにコントロールを配置
			//確実にページ利用前に全ページの設定を行っておく必要があるのでコンストラクタに記述
			ctrlLoggingType.SettingControl = this;
			ctrlLoggingInterval.SettingControl = this;
			ctrlLoggingData.SettingControl = this;
			ctrlLoggingDataLabel.SettingControl = this;
			ctrlLoggingTrigger.SettingControl = this;
			ctrlLoggingLine.SettingControl = this;
			ctrlLoggingCsv.SettingControl = this;
			ctrlLoggingSave.SettingControl = this;
			ctrlLoggingForwardSetting.SettingControl = this;
			ctrlLoggingComplete.SettingControl = this;
			ctrlLoggingMovement.SettingControl = this;

			//現在のタブとそのタブに対応するページのマッピングを行う
			this.map.Add(this.tabPageLoggingType, this.ctrlLoggingType);
			// Every tab must be in map, whether or not it is shown at the moment, because
			// RedrawTabsLoggingType and RedrawTabsLoggingTarget add and remove tabs and
			// map[activeTabPage] has to resolve for whichever one is active.
			this.map.Add(this.tabPageLoggingInterval, this.ctrlLoggingInterval);
			this.map.Add(this.tabPageLoggingData, this.ctrlLoggingData);
			this.map.Add(this.tabPageLoggingDataLabel, this.ctrlLoggingDataLabel);
			this.map.Add(this.tabPageLoggingTrigger, this.ctrlLoggingTrigger);
			this.map.Add(this.tabPageLoggingLine, this.ctrlLoggingLine);
			this.map.Add(this.tabPageLoggingCsv, this.ctrlLoggingCsv);
			this.map.Add(this.tabPageLoggingSave, this.ctrlLoggingSave);
			this.map.Add(this.tabPageLoggingForward, this.ctrlLoggingForwardSetting);
			this.map.Add(this.tabPageLoggingMovement, this.ctrlLoggingMovement);
			this.map.Add(this.tabPageLoggingComplete, this.ctrlLoggingComplete);

			//現在のタブに対応するタブの表示名の設定を行う
			this.tabPageLoggingType.Tag = Resources.LoggingControlTabNameType;
			// The Tag holds each tab's display name; LeaveForm, for example, puts the trigger
			// tab's Tag into its "empty" warning message.
			this.tabPageLoggingInterval.Tag = Resources.LoggingControlTabNameInterval;
			this.tabPageLoggingData.Tag = Resources.LoggingControlTabNameData;
			// This goes through the TabPageLoggingDataLabel property, which returns the same
			// tabPageLoggingDataLabel field.
			this.TabPageLoggingDataLabel.Tag = Resources.LoggingControlTabNameDataLabel;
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
		/// Negative indexes are clamped to 0 (for example -3 becomes 0); larger values are stored
		/// as they are.
		/// </summary>
		public void SetInitPage(int iTabIndex)
		{
			// Only stored here; EnterForm applies it as tabPages.SelectedIndex.
			m_iInitTabindex = iTabIndex;
			if (0 > m_iInitTabindex)
			{
				m_iInitTabindex = 0;
			}
		}

		#region 新しいタブへ移動

		/// <summary>
		/// Jumps straight to a tab, used when the tree selection changes, and returns true on
		/// success. For a new item (isNew) nothing happens and it returns true. Otherwise the
		/// current page is left just as Back or Next would leave it, and a LeavePage error stops
		/// the move and returns false.
		/// </summary>
		public bool SetTabPage(int iTabIndex)
		{
			// Collects failure from LeavePage and from an out-of-range target; the method returns
			// its negation.
			bool errFlag = false;
			if (isNew == false)
			{
				// The page being left; it is looked up again further down once activeTabPage has
				// changed.
				PageControl root = (PageControl)this.map[this.activeTabPage];

				// Direction is taken from the index comparison: current 2 with target 5 counts as
				// forward (true), and a target equal to the current index counts as backward.
				if (tabPages.SelectedIndex < iTabIndex)
				{
					//次へボタン押下と同じ処理を行う
					root.LeavePage(ref errFlag, true);
				}
				else
				{
					//前へボタン押下と同じ処理を行う
					root.LeavePage(ref errFlag, false);
				}

				// The page is pruned from the visited list and the target is added only if the
				// current page accepted the leave.
				if (errFlag == false)
				{
					//移動前のページの入力の有無を確認し、リストから除外設定を行う
					if (root.CheckPageRequired() == false)
					{
						// A page that CheckPageRequired reports as empty is taken out of listTabs,
						// so it draws as unvisited and the OK checks in LeaveForm see it as not
						// set.
						TabPage removeTabPage = activeTabPage;
						if (listTabs.IndexOf(removeTabPage) != -1)
						{
							listTabs.Remove(removeTabPage);
						}
					}

					//移動前のページのチェックが問題ないなら、移動先のページをリストに追加する
					TabPage tabPage = (tabPages.TabPages.Count > iTabIndex) ? (TabPage)tabPages.TabPages[iTabIndex] : null;
					// The target tab counts as visited from this point on; the IndexOf check keeps
					// it in listTabs only once.
					if (tabPage != null && listTabs.IndexOf(tabPage) == -1)
					{
						listTabs.Add(tabPage);
					}

					// Opens the gate so the SelectedIndex assignment below gets past
					// tabPages_Selecting; it is closed again right after.
					m_MoveFlg = true;
					// A target index past the last tab is reported as a failure; nothing is added
					// to listTabs for it above.
					if (tabPages.TabPages.Count > iTabIndex)
					{
						// activeTabPage has to be refreshed from SelectedTab before SetTreeSelect,
						// RedrawButtons and the map lookup, because all three read the new
						// position.
						tabPages.SelectedIndex = iTabIndex;
						activeTabPage = (TabPage)tabPages.SelectedTab;
						SetTreeSelect();
						RedrawButtons();

						root = (PageControl)this.map[this.activeTabPage];

						// EnterPage prepares the new page, and ActiveControlBackupText then
						// records its focused control's text.
						root.EnterPage();
						root.ActiveControlBackupText();

						//テキストボックスなら選択状態を解除する
						if (root.ActiveControl is CustomTextBox)
						{
							((CustomTextBox)root.ActiveControl).SelectionLength = 0;
							((CustomTextBox)root.ActiveControl).SelectionStart = 0;
						}
					}
					else
					{
						// An index past the last tab counts as a failure, so the method returns
						// false.
						errFlag = true;
					}

					m_MoveFlg = false;

					
				}
			}

			return !errFlag;
		}

		#endregion

		#region 表示タブの設定ボタン

		/// <summary>
		/// ツリー選択中のアイテムを変更する
		/// </summary>
		private void SetTreeSelect()
		{
			// New items skip the tree sync, so the tree selection is not changed while a new
			// setting is being created.
			if (isNew == false)
			{
				// The sync only happens when the control is hosted in a BaseForm; otherwise tab
				// moves do not touch the tree.
				if (this.ParentForm is BaseForm)
				{
					//タブ変更によるツリー選択は入力チェックは行わず変更する
					((BaseForm)this.ParentForm).SetTreeSelectDealWithTabItem(new FormTypeData(FormType.LoggingSetting, _settingIndex, tabPages.SelectedIndex));

					((BaseForm)this.ParentForm).InterfaceShowToolBar();
				}
			}
		}

		#endregion
		#region 開く/閉じる
		#region 開く
		/// <summary>
		/// Begins an edit session on DataManager, making sure the slot has data and creating
		/// defaults if it has none, builds the tabs for the stored logging type, selects the
		/// initial tab and enters its page. Every change made through the pages belongs to this
		/// session until LeaveForm commits it or rolls it back.
		/// </summary>
		public override void EnterForm()
		{
			base.EnterForm();

			DataManager manager = DataManager.GetInstance();

			// Opens the change session that LeaveForm later ends with Commit or Rollback.
			manager.StartChange();

			this._bIsNewItem = false;

			// A null entry means the slot is unused, so a new setting is created in it below.
			LoggingSettingData data = manager.SettingData.LoggingSettingDataArray[_settingIndex];

			if (data == null) 
			{
				this._bIsNewItem = true;
				// Defaults are built from the 1-based slot number, so slot index 0 is formatted
				// with 1.
				data = new LoggingSettingData();
				#region logging
				//CSVファイルのコメントにデフォルト値を設定
				string strDefaultComment = string.Format(Resources.LoggingCsvDataFileCommentInitFormat, _settingIndex + 1);
				data.LoggingCsvData.StrFileComment = strDefaultComment;
				//CSVファイルのファイル名にデフォルト値を設定
				string strDefaultLoggingName = string.Format(Resources.LoggingSaveDataFileNameInitFormat, _settingIndex + 1);
				// The default file name and setting name are passed through DataManager's
				// not-duplicate helpers, so a new setting does not clash with names already in
				// use.
				data.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(settingType, strDefaultLoggingName, data);

				//ロギング名のデフォルト値
				string strDefaultName = string.Format(Resources.LoggingSaveDataFileNameInitFormat, _settingIndex + 1);
				data.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, strDefaultName);
				#endregion

				// The new data is stored in the array right away, inside the session opened above,
				// so a later Rollback in LeaveForm can drop it.
				manager.SettingData.LoggingSettingDataArray[_settingIndex] = data;

				// Marks this as a new item: SetTabPage and SetTreeSelect then do nothing, and
				// LeaveForm adds the new-item checks.
				this.isNew = true;
				// At this point only the tab already selected counts as visited; the other tabs
				// join listTabs as the user moves to them.
				listTabs.Add(tabPages.SelectedTab);
			}

			//タブ切替の設定を行う
			LoggingType loggingType = manager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.LoggingType;
			// Rebuilds the visible tabs from the stored type before listTabs is filled or a tab is
			// selected, because both depend on which tabs are present.
			RedrawTabsLoggingType(loggingType);

			//既存のアイテムなら全ページを選択中とする
			if (!isNew)
			{
				// An existing item is assumed to be complete, so every visible tab is marked as
				// visited. This satisfies the required-tab checks in LeaveForm and highlights
				// whichever tab is selected.
				for (int i = 0; i < this.tabPages.TabCount; i++) 
				{
					listTabs.Add(tabPages.TabPages[i]);
				}
			}

			// Selection is changed with the gate open, then closed again before the tree is
			// synced.
			m_MoveFlg = true;
			tabPages.SelectedIndex = m_iInitTabindex;
			activeTabPage = (TabPage)tabPages.SelectedTab;
			m_MoveFlg = false;

			SetTreeSelect();

			RedrawButtons();

			// The map lookup must come after activeTabPage is set above.
			PageControl page = (PageControl)this.map[this.activeTabPage];

			// The title also uses the 1-based slot number.
			this.lblSettingTitle.Text = string.Format(Resources.LoggingSettingTitleFormat, this._settingIndex + 1);

			// Sizes this control before EnterPage so the page lays itself out at its final size.
			SetControlPos();

			//表示中のページの初期処理を行う
			page.EnterPage();
			page.ActiveControlBackupText();
			// Reflects only the first page's state on entry; later page moves do not update it.
			_isValidateErr = page.IsValidateErr;

			//テキストボックスなら選択状態を解除する
			if (page.ActiveControl is CustomTextBox)
			{
				((CustomTextBox)page.ActiveControl).SelectionLength = 0;
				((CustomTextBox)page.ActiveControl).SelectionStart = 0;
			}
		}
		#endregion

		#region 閉じる
		/// <summary>
		/// Ends the edit session. If leaveFormType is BtnOk, the active page is left forward, the
		/// required tabs are checked, the data is adjusted and committed, and a failure sets
		/// isCanceled and keeps the form open. Any other exit asks the user to confirm losing
		/// changes, then cancels the page and rolls back DataManager. Every path that returns early
		/// resets leaveFormType to DefaultLeaveType.
		/// </summary>
		public override void LeaveForm(ref bool isCanceled)
		{
			base.LeaveForm(ref isCanceled);

			// The active page is fetched first because both branches need it: LeavePage on OK,
			// CancelPage and IsChanged on the other exits.
			PageControl page = (PageControl)this.map[activeTabPage];

			//[OK]ボタン
			if (this.leaveFormType == LeaveFormType.BtnOk)
			{
				DataManager dataManager = DataManager.GetInstance();

				// The current page's own validation runs first; if it fails, none of the
				// form-level checks below are shown.
				page.LeavePage(ref isCanceled, true);

				// The reset keeps the next leave, such as a tree click, from being handled as OK.
				if (isCanceled)
				{
					leaveFormType = LeaveFormType.DefaultLeaveType;
					return;
				}

				//データタグが選択されていない場合
				if (this.tabPages.TabPages.Contains(this.tabPageLoggingData)
					&& this.listTabs.IndexOf(this.tabPageLoggingData) == -1)
				{
					//警告メッセージ出力後うに戻す
					MessageBox.Show(this, Resources.LoggingControlErrMsgDataTab, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
					// OK is refused while a data tab that is shown has not been visited, or was
					// pruned by CheckPageRequired. Of the two data tabs, only the one that is
					// present gets checked.
					isCanceled = true;
				}
				//データラベルタグが選択されていない場合
				else if (this.tabPages.TabPages.Contains(this.tabPageLoggingDataLabel)
					&& this.listTabs.IndexOf(this.tabPageLoggingDataLabel) == -1)
				{
					//警告メッセージ出力後うに戻す
					MessageBox.Show(this, Resources.LoggingControlErrMsgDataTab, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
					isCanceled = true;
				}

				// Read from the stored data, which the type page has already updated through
				// LeavePage above.
				LoggingType loggingType = dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.LoggingType;

				//トリガ条件のタグが選択されていない場合
				if (!isCanceled)
				{
					// Triggered logging also needs the trigger tab to be in listTabs; its Tag
					// supplies the tab name in the message.
					if (loggingType == LoggingType.TriggeredLogging)
					{
						if (this.listTabs.IndexOf(this.tabPageLoggingTrigger) == -1)
						{
							//警告メッセージ出力後うに戻す
							MessageBox.Show(this, string.Format(Resources.LoggingControlErrMsgEmpty, this.tabPageLoggingTrigger.Tag), Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
							isCanceled = true;
						}
					}
				}

				//入力チェックでエラーでも完了画面の入力チェックはスルー
				if (!isCanceled)
				{
					// For a new item whose Complete tab was never visited, this is only a notice;
					// isCanceled stays false and the commit still happens.
					if ((this.activeTabPage != this.tabPageLoggingComplete) && (isNew == true))
					{
						if (this.listTabs.IndexOf(this.tabPageLoggingComplete) == -1)
						{
							//警告メッセージ出力
							MessageBox.Show(this, Resources.LoggingControlMsgDefaultValue, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}

					// Opens a new change session before the automatic adjustments below, which the
					// following Commit then saves.
					dataManager.StartChange();

					//定周期サンプリングの場合、トリガ出力ビットをOFFにする
					if (loggingType == LoggingType.PeriodicSampling)
					{
						// The trigger output flag is forced off for periodic sampling, whatever
						// value is stored for it.
						dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData.BTriggerOutput = false;
					}

					//取りこぼし回避処理の場合、PC転送時の既存ファイルの削除を行う
					if (dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.MemoryType == MemoryType.BackgroundExtending)
					{
						// The BackgroundExtending memory type forces BDeleteFileEnable on.
						dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingForwardSetting.BDeleteFileEnable = true;
					}

					//CPU内デバイスロギングで、「プログラムデバイスコメントをメモリ内に出力する」が選択されている場合
					if (dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTypeData.LoggingTargetType == LoggingTargetType.DevicesInCpu
						&& dataManager.SettingData.LoggingSettingDataArray[_settingIndex].HasLocalDevice() == false
						&& dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData.BDeviceCommentOutput
						&& dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData.BProgramDeviceCommentOutput)
					{
						//警告メッセージ出力
						MessageBox.Show(this, Resources.LoggingControlMsgInvalidProgramDeviceComment, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);

						// This combination is not kept: the user is told, and
						// BProgramDeviceCommentOutput is switched off before the commit.
						dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingCsvData.BProgramDeviceCommentOutput = false;
					}
					
					//データのコミット
					dataManager.Commit();
				}

				//エラーが悪いならキャンセル
				if (isCanceled)
				{
					// Reopens a change session so the user can keep editing after a refused OK,
					// since the earlier one may already have been committed.
					this.leaveFormType = LeaveFormType.DefaultLeaveType;
					dataManager.StartChange();
					return;
				}

				//変更されているならチェックマークを設定
				if (_isChanged)
				{
					// Sets the application-wide changed flag only when this form recorded a
					// change.
					AppManager.GetInstance().IsChanged = true;
				}

				// Runs on the committed data, and the second Commit below saves what the
				// optimisation changes.
				DataManager.OptimizeSettingData(settingType, _settingIndex);

				dataManager.Commit();
			}
				//他ボタンによるキャンセル
			else
			{
				//ページ単位でデータ変更の有無を取得
				if (page.IsChanged)
				{
					// A change known only to the active page is merged into _isChanged so that the
					// confirmation below covers it.
					_isChanged = true;
				}

				//変更後にキャンセルボタンや他のボタンが押された場合メッセージを表示
				if (!_isIgnoreChangedConfirm && _isChanged)
				{
					// Set when the tree-move prompt has already asked the user, so the generic
					// cancel prompt is not shown as well.
					bool bErrorFlag = false;

					if (this.leaveFormType == LeaveFormType.DefaultLeaveType)
					{
						//他の画面へ移動する前にデータのキャンセルが行われた場合

						//前回選択ツリーアイテムと設定番号を取得
						if (this.ParentForm is BaseForm)
						{
							// The item the tree now points to, i.e. where the user is going.
							FormTypeData itemBefore = ((BaseForm)this.ParentForm).GetTreeSelectItem();

							if (itemBefore != null)
							{
								//別画面への遷移かつ、タブへの遷移でない場合
								if ((itemBefore.FormType == FormType.LoggingSetting)
									&& (itemBefore.SettingTabIndex != -1)
									&& _settingIndex != itemBefore.SettingIndex)
								{
									// Moving to a different logging setting slot, when that item
									// has a tab index, gets its own confirmation prompt, which
									// also defaults to No.
									bErrorFlag = true;

									if (MessageBox.Show(this.ParentForm, Resources.LoggingSettingTreeMoveConfirmMsg,
												Resources.HSDL_UTL_TITLE, MessageBoxButtons.YesNo,
												MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
									{
										// Declining keeps the edits: the method returns before
										// CancelPage and Rollback.
										isCanceled = true;
										leaveFormType = LeaveFormType.DefaultLeaveType;
										return;
									}
								}
							}
						}
					}

					if (bErrorFlag == false)
					{
						// The wording depends on how the leave started: leaving for another screen
						// or pressing Cancel or another button.
						CtrlError err;
						if (this.leaveFormType == LeaveFormType.DefaultLeaveType)
						{
							//他の画面へ移動する前にデータのキャンセルが行われた場合
							err = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.SettingCancelConfirmMessage);
						}
						else
						{
							//変更データのキャンセルの場合
							err = new CtrlError(GuiIconIdType.Information, 0, 0, Resources.DialogCancelConfirmMessage);
						}

						// Anything other than Yes leaves the form open with the data untouched.
						if (err.ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes)
						{
							isCanceled = true;
							leaveFormType = LeaveFormType.DefaultLeaveType;
							return;
						}
					}
				}

				// The page's own cancel comes before the DataManager rollback.
				page.CancelPage();

				//画面"RollBack"処理（キャンセル）
				DataManager.GetInstance().Rollback();

				//新規登録または変更されたアイテムがキャンセルされた場合
				if (isNew || _isChanged) 
				{
					// When the tree is locked, it is unlocked just long enough for ShowTreePanel
					// to run and then locked again, so a cancelled new or changed item is redrawn
					// in the tree.
					BaseForm baseForm = (BaseForm)this.ParentForm;
					if (baseForm.IsTreeLocked) 
					{							
						baseForm.IsTreeLocked = false;
						baseForm.ShowTreePanel();
						baseForm.IsTreeLocked = true;
					}
				}

			}

			// Every path that reaches this point, committed or rolled back, returns to the default
			// leave type.
			this.leaveFormType = LeaveFormType.DefaultLeaveType;

			//トリガ条件を削除

			if (tmpLoggingType == LoggingType.PeriodicSampling)
			{
				this.TabPageLoggingTrigger.Dispose();
			}
		}
		#endregion
		#endregion

		#region 次へ・前へ・OK・キャンセルボタン

		#region 前へ

		/// <summary>
		/// Moves one tab back. The current page is left backward first, a page it reports as empty
		/// is removed from listTabs, and the previous tab is marked visited and entered.
		/// RedrawButtons keeps this button disabled at index 0, so SelectedIndex - 1 is never
		/// negative here.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			PageControl page = (PageControl)this.map[this.activeTabPage];

			//移動するページのチェックが問題ないか
			bool bError = false;

			// false tells LeavePage the move is backward; an error keeps the user on this page.
			page.LeavePage(ref bError, false);

			//エラーがあるなら移動させず戻す
			if (bError)
			{
				return;
			}

			//移動前のページの入力の有無を確認し、リストから除外設定を行う
			if (page.CheckPageRequired() == false)
			{
				TabPage removeTabPage = activeTabPage;
				if (listTabs.IndexOf(removeTabPage) != -1)
				{
					listTabs.Remove(removeTabPage);
				}
			}

			//移動前のページのチェックが問題ないなら、移動先のページをリストに追加する
			TabPage tabPage = (TabPage)this.tabPages.TabPages[this.tabPages.SelectedIndex - 1];
			if (listTabs.IndexOf(tabPage) == -1)
			{
				listTabs.Add(tabPage);
			}

			// The gate stays open until after EnterPage has run and is closed just before focus
			// moves.
			m_MoveFlg = true;
			tabPages.SelectedIndex--;
			activeTabPage = (TabPage)tabPages.SelectedTab;
			SetTreeSelect();
			RedrawButtons();

			page = (PageControl)this.map[this.activeTabPage];

			page.EnterPage();
			page.ActiveControlBackupText();

			//テキストボックスなら選択状態を解除する
			if (page.ActiveControl is CustomTextBox)
			{
				((CustomTextBox)page.ActiveControl).SelectionLength = 0;
				((CustomTextBox)page.ActiveControl).SelectionStart = 0;
			}

			m_MoveFlg = false;

			//カーソルフォーカスの設定
			page.MoveFocus();
		}
		#endregion
		#region 次へ

		/// <summary>
		/// Moves one tab forward in the same way as btnBack_Click, with LeavePage told the move is
		/// forward. RedrawButtons keeps this button disabled on the last tab, so SelectedIndex + 1
		/// is always a valid index here.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			PageControl page = (PageControl)this.map[activeTabPage];

			//移動するページのチェックが問題ないか
			bool bError = false;

			// true tells LeavePage the move is forward.
			page.LeavePage(ref bError, true);

			//エラーがあるなら移動させず戻す
			if (bError)
			{
				return;
			}

			//移動前のページの入力の有無を確認し、リストから除外設定を行う
			if (page.CheckPageRequired() == false)
			{
				TabPage removeTabPage = activeTabPage;
				if (listTabs.IndexOf(removeTabPage) != -1)
				{
					listTabs.Remove(removeTabPage);
				}
			}

			//移動前のページのチェックが問題ないなら、移動先のページをリストに追加する
			TabPage tabPage = (TabPage)this.tabPages.TabPages[this.tabPages.SelectedIndex + 1];
			if (listTabs.IndexOf(tabPage) == -1)
			{
				listTabs.Add(tabPage);
			}

			m_MoveFlg = true;
			// The index step needs the gate opened just above; without it tabPages_Selecting would
			// cancel the change.
			tabPages.SelectedIndex++;
			activeTabPage = (TabPage)tabPages.SelectedTab;
			SetTreeSelect();
			RedrawButtons();

			page = (PageControl)this.map[this.activeTabPage];

			page.EnterPage();
			page.ActiveControlBackupText();

			//テキストボックスなら選択状態を解除する
			if (page.ActiveControl is CustomTextBox)
			{
				((CustomTextBox)page.ActiveControl).SelectionLength = 0;
				((CustomTextBox)page.ActiveControl).SelectionStart = 0;
			}

			m_MoveFlg = false;

			//カーソルフォーカスの設定
			page.MoveFocus();
		}

		#endregion

		#region OK

		/// <summary>
		/// Marks the leave as OK and asks AppManager to run the form summary, which leads into
		/// LeaveForm's OK branch with the checks there.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			leaveFormType = LeaveFormType.BtnOk;
			bool isCanceled = false;
			// The label check runs before ChangeFormSummary. If it fails, the form stays open
			// and leaveFormType is reset so the next leave is not treated as OK.
			if (this.CheckLabelSettingBeforeComplete() == false)
			{
				leaveFormType = LeaveFormType.DefaultLeaveType;
				return;
			}
			AppManager appManager = AppManager.GetInstance();			
			appManager.ChangeFormSummary(ref isCanceled, true);
		}

		/// <summary>
		/// 完了前のラベルチェック
		/// </summary>
		/// <returns>正常ならtrue</returns>
		private bool CheckLabelSettingBeforeComplete()
		{
			// Checks that the labels used by the interval, data and trigger settings are
			// consistent, and only when a GXW3 project is connected and the target is
			// ProgramDevice. It shows one error listing every failing section and returns false,
			// or returns true when all pass or the check does not apply.
			DataManager dataManager = DataManager.GetInstance();

			if (dataManager.GXW3ProjectConnected == false) 
			{
				return true;
			}

			// Works on a clone, so filling in the program name being edited does not change the
			// stored setting.
			LoggingSettingData data = (LoggingSettingData)dataManager.SettingData.LoggingSettingDataArray[this.SettingIndex].Clone();

			//カレントデバイスロギング
			if (data.LoggingTypeData.LoggingTargetType == LoggingTargetType.DevicesInCpu)
			{
				return true;
			}

			// Checks for the active page are run on its current, uncommitted input, because that
			// page has not been left yet.
			PageControl page = (PageControl)this.map[this.activeTabPage];

			// プログラム名を更新
			if (page is LoggingTypeControl_LHCPU)
			{
				// Only the type page has a program name that may not be saved yet; it is written
				// into the clone so the label checks below use it.
				data.LoggingTypeData.TargetProgramName = (page as LoggingTypeControl_LHCPU).GetEditingTargetProgramName();
			}

			string messagerStr = string.Empty;

			// 定周期設定
			if (page is LoggingIntervalControl_LHCPU)
			{
				if ((page as LoggingIntervalControl_LHCPU).CheckEditingLabelGXW3Loaded() == false)
				{
					// Failing section names are added with a trailing comma, which is trimmed when
					// the message is built.
					messagerStr += Resources.IntervalSetting + ",";
				}
			}
			else
			{
				if (DataManager.CheckConsistencyLabel(data, data.LoggingIntervalData.StrLabelName
					, data.LoggingIntervalData.DataType, DeviceCheckMode.Interval) == false)
				{
					messagerStr += Resources.IntervalSetting + ",";
				}
			}

			// データ設定
			if (page is LoggingDataLabelControl_LHCPU)
			{
				if ((page as LoggingDataLabelControl_LHCPU).CheckEditingLabelGXW3Loaded() == false)
				{
					messagerStr += Resources.DataSetting + ",";
				}
			}
			else
			{
				// Null entries in the device array are skipped; the loop stops at the first
				// failing device, so "data" is listed only once.
				foreach (DeviceData deviceData in data.DeviceDataArray)
				{
					if (deviceData == null)
					{
						continue;
					}
					if (DataManager.CheckConsistencyLabel(data, deviceData.StrLabelName
						, deviceData.DataType, DeviceCheckMode.Data) == false)
					{
						messagerStr += Resources.DataSetting + ",";
						break;
					}
				}
			}

			// トリガ条件設定
			if (page is LoggingTriggerControl_LHCPU)
			{
				if ((page as LoggingTriggerControl_LHCPU).CheckEditingLabelGXW3Loaded() == false)
				{
					messagerStr += Resources.TriggerSetting + ",";
				}
			}
			else
			{
				if (DataManager.CheckConsistencyLabel(data, data.LoggingTriggerData.StrLabelName
					, data.LoggingTriggerData.DataType, DeviceCheckMode.Trigger) == false)
				{
					messagerStr += Resources.TriggerSetting + ",";
				}
			}

			// For example, if interval and trigger fail, the text "Interval,Trigger," becomes
			// "Interval,Trigger" in the message.
			if (String.IsNullOrEmpty(messagerStr) == false)
			{
				new CtrlError(GuiIconIdType.Error, 0, 0, string.Format(Resources.LabelCompleteErrorMessage_RCPU
					, messagerStr.TrimEnd(new char[] { ',' }))).ShowMessageBox();

				return false;
			}

			return true;
		}
		#endregion
		#region キャンセル

		/// <summary>
		/// Marks the leave as Cancel and runs the form summary, which leads into LeaveForm's
		/// confirm-and-rollback branch. If the user declines (isCanceled), focus goes back to the
		/// input cached by IsCancelBtmFocused, with its current text kept and selected.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			leaveFormType = LeaveFormType.BtnCancel;
			bool isCanceled = false;
			AppManager appManager = AppManager.GetInstance();
			appManager.ChangeFormSummary(ref isCanceled, true);	

			//変更キャンセル後
			if (isCanceled && m_InpuCtrl != null)
			{
				// Holds the text as typed, so it can be put back after RollbackText and Focus.
				string txt = "";
				if( m_InpuCtrl is CustomTextBox )
				{
					// ChangeFormSummaryによる値戻し処理を抑止
					txt = ((CustomTextBox)m_InpuCtrl).Text;
					((CustomTextBox)m_InpuCtrl).RollbackText();
				} 

				m_InpuCtrl.Focus();

				if( m_InpuCtrl is CustomTextBox )
				{
					// ChangeFormSummaryによる再描画処理を抑止
					((CustomTextBox)m_InpuCtrl).Text = txt;
					((CustomTextBox)m_InpuCtrl).Select(0, txt.Length);
				}
			}
			// The cache is cleared on every path, so a stale control is not reused on the next
			// Cancel.
			m_InpuCtrl = null;
		}
		#endregion

		#endregion

		#region イベント
		#region タブコントロールの移動の更新

		/// <summary>
		/// Blocks every selection change that does not come from code with m_MoveFlg set, so header
		/// clicks cannot skip the LeavePage/EnterPage handling.
		/// </summary>
		private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (m_MoveFlg == false)
			{
				e.Cancel = true;
				return;
			}
		}
		#endregion

		#region タブの描画

		/// <summary>
		/// Owner-draws each tab header, which the designer enables with OwnerDrawFixed.
		/// </summary>
		private void tabPages_DrawItem(object sender, DrawItemEventArgs e)
		{
			TabControl tabControl = (TabControl)sender;
			string tabText = tabControl.TabPages[e.Index].Text;
			Brush foreBrush;
			Brush backBrush;

			//選択済みのタブで表示中のものは反転表示する
			if (listTabs.IndexOf(tabPages.TabPages[e.Index]) >= 0 && e.Index == tabControl.SelectedIndex)
			{
				foreBrush = Brushes.White;
				backBrush = Brushes.Blue;
			}
			else
			{
				foreBrush = Brushes.Black;
				backBrush = SystemBrushes.Control;
			}

			// The StringFormat is disposed after drawing; text is centred both ways and does not
			// wrap.
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.FormatFlags = StringFormatFlags.NoWrap;

				e.Graphics.FillRectangle(backBrush, e.Bounds);
				e.Graphics.DrawString(tabText, e.Font, foreBrush, e.Bounds, format);
			}
		}
		#endregion
		#endregion


		#region 自作メソッド
		#region 現在の表示状態とメンテナンスデータから表示設定部分を再描画する

		/// <summary>
		/// Enables Back and Next only where a neighbouring tab exists: with 8 tabs, index 0
		/// disables Back and index 7 disables Next.
		/// </summary>
		private void RedrawButtons()
		{
			btnBack.Enabled = tabPages.SelectedIndex > 0;
			btnNext.Enabled = tabPages.SelectedIndex < tabPages.TabCount - 1;
		}

		#endregion
		#region ロギングタイプから表示タブの内容を再描画する

		/// <summary>
		/// Rebuilds the tabs after the first one from a logging type, also using the stored target
		/// type. Periodic sampling (and any other value) gives Type, Interval, the data tab, Csv,
		/// Save, Forward, Movement and Complete, 8 tabs in all. Triggered logging adds Trigger and
		/// Line after the data tab, 10 tabs in all. tmpLoggingType records which of the two layouts
		/// was built.
		/// </summary>
		public void RedrawTabsLoggingType(LoggingType loggingType)
		{
			//一番目以外のタブを削除

			for (int i = tabPages.TabPages.Count - 1; i >= 1; i--)
			{
				// Removes from the end down to index 1 so the indexes still to be removed do not
				// shift, and the Type tab at index 0 stays in place.
				tabPages.TabPages.RemoveAt(i);
			}

			LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingIndex];

			//表示設定タブを作成
			switch (loggingType)
			{
				// Both types add the Interval tab; the case labels only differ in what comes after
				// the data tab.
				case LoggingType.PeriodicSampling:
				default:
					this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
					break;
				case LoggingType.TriggeredLogging:
					this.tabPages.TabPages.Add(this.tabPageLoggingInterval);
					break;
			}

			//周期、ロギング対象で分岐
			switch (data.LoggingTypeData.LoggingTargetType)
			{
				// Which data tab appears depends on the target: DevicesInCpu shows Data and
				// ProgramDevice shows DataLabel. Any other target adds no data tab at all.
				case LoggingTargetType.DevicesInCpu:
					this.tabPages.TabPages.Add(this.tabPageLoggingData);
					break;
				case LoggingTargetType.ProgramDevice:
					this.tabPages.TabPages.Add(this.tabPageLoggingDataLabel);
					break;
			}

			switch (loggingType)
			{
				case LoggingType.PeriodicSampling:
				default:
					this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
					this.tabPages.TabPages.Add(this.tabPageLoggingSave);
					this.tabPages.TabPages.Add(this.tabPageLoggingForward);
					this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
					this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
					this.tmpLoggingType = LoggingType.PeriodicSampling;
					break;
				case LoggingType.TriggeredLogging:
					this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
					this.tabPages.TabPages.Add(this.tabPageLoggingLine);
					this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
					this.tabPages.TabPages.Add(this.tabPageLoggingSave);
					this.tabPages.TabPages.Add(this.tabPageLoggingForward);
					this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
					this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
					this.tmpLoggingType = LoggingType.TriggeredLogging;
					break;
			}

			// The call only refreshes the Back/Next buttons for the new tab count.
			RedrawTabsLoggingFileType(loggingType);
		}

		/// <summary>
		/// ロギングファイルタイプから表示タブの内容を再描画する
		/// </summary>
		public void RedrawTabsLoggingFileType(LoggingType loggingType)
		{
			this.RedrawButtons();
		}
		#endregion
		#region タブの再描画

		#region ロギングタイプのイベントハンドラが動いたら

		/// <summary>
		/// Raised by the type page when the user picks another logging type, so the tabs change
		/// while the first tab is still being edited.
		/// </summary>
		private void ctrlLoggingType_LoggingTypeChanged(LoggingType loggingType)
		{
			RedrawTabsLoggingType(loggingType);
		}
		#endregion

		#region ロギング対象のイベントハンドラが動いたら

		/// <summary>
		/// Rebuilds the tabs after the first one when the target changes, taking the logging type
		/// from the stored data. It gives the same order as RedrawTabsLoggingType but does not
		/// update tmpLoggingType, and for a target outside the two cases only the first tab is
		/// left.
		/// </summary>
		private void RedrawTabsLoggingTarget(LoggingTargetType loggingTarget)
		{
			//一番目以外のタブを削除
			for (int i = tabPages.TabPages.Count - 1; i >= 1; i--)
			{
				tabPages.TabPages.RemoveAt(i);
			}

			LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingIndex];

			//表示設定タブを作成
			switch (loggingTarget)
			{
				case LoggingTargetType.DevicesInCpu:
					this.tabPages.TabPages.Add(this.tabPageLoggingInterval);

					this.tabPages.TabPages.Add(this.tabPageLoggingData);

					//トリガ条件の画面を作成
					if (data.LoggingTypeData.LoggingType == LoggingType.TriggeredLogging)
					{
						this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
						this.tabPages.TabPages.Add(this.tabPageLoggingLine);
					}

					this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
					this.tabPages.TabPages.Add(this.tabPageLoggingSave);
					this.tabPages.TabPages.Add(this.tabPageLoggingForward);
					this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
					this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
					break;
				case LoggingTargetType.ProgramDevice:
					this.tabPages.TabPages.Add(this.tabPageLoggingInterval);

					this.tabPages.TabPages.Add(this.tabPageLoggingDataLabel);

					//ラベルに対するトリガ条件の画面を作成
					if (data.LoggingTypeData.LoggingType == LoggingType.TriggeredLogging)
					{
						this.tabPages.TabPages.Add(this.tabPageLoggingTrigger);
						this.tabPages.TabPages.Add(this.tabPageLoggingLine);
					}

					this.tabPages.TabPages.Add(this.tabPageLoggingCsv);
					this.tabPages.TabPages.Add(this.tabPageLoggingSave);
					this.tabPages.TabPages.Add(this.tabPageLoggingForward);
					this.tabPages.TabPages.Add(this.tabPageLoggingMovement);
					this.tabPages.TabPages.Add(this.tabPageLoggingComplete);
					break;
			}

			RedrawButtons();
		}

		private void ctrlLoggingType_LoggingTargetChanged(LoggingTargetType loggingTarget)
		{
			RedrawTabsLoggingTarget(loggingTarget);
		}

		#endregion
		#endregion

		#endregion
		#region プロパティ

		public TabPage TabPageLoggingTrigger
		{
			get { return tabPageLoggingTrigger; }
		}

		public TabPage TabPageLoggingLine
		{
			get { return tabPageLoggingLine; }
		}

		public TabPage TabPageLoggingCsv
		{
			get { return tabPageLoggingCsv; }
		}

		public TabPage TabPageLoggingInterval
		{
			get { return tabPageLoggingInterval; }
		}

		public TabPage TabPageLoggingData
		{
			get { return tabPageLoggingData; }
		}

		public TabPage TabPageLoggingDataLabel
		{
			get { return tabPageLoggingDataLabel; }
		}

		/// <summary>
		/// Lets shared code in SettingControl work on this form's tab strip.
		/// </summary>
		public override TabControl TabControl
		{
			get { return tabPages; }
		}

		#endregion
		#region 自作プロパティ

		/// <summary>
		/// 新規アイテムであるかどうか（新規追加時にtrue)
		/// </summary>
		public bool BIsNewItem
		{
			get { return this._bIsNewItem; }
		}
		#endregion

		#region 自作メソッド
		#region ページの配置を行う

		#region [大きさ、表示場所を設定する]
		/// <summary>
		/// ページの配置を行う
		/// </summary>
		public override void SetControlPos()
		{
			//サイズ設定
			Size splitPane2Size = ((BaseForm)this.ParentForm).GetSplitPane2Size();

			// Reads the current sizes and positions first, so only width, height, X and Y are
			// replaced and the other values stay as they are.
			Size t_LoggingControlSize = this.Size;

			Size t_TabsSize = tabPages.Size;

			Size t_SizeLoggingType = ctrlLoggingType.Size;

			Size t_SizeTitle = this.lblSettingTitle.Size;

			Point t_PointBack = btnBack.Location;
			Point t_PointNext = btnNext.Location;
			Point t_PointOk = btnOk.Location;
			Point t_PointCancel = btnCancel.Location;

			//サイズ設定
			if (splitPane2Size.Width > 788)
			{
				// Beyond 788 px the control follows the pane: at a width of 1000 the control is
				// 990, the tabs 992, the title 991, the page 982, and Back sits at X 477.
				t_LoggingControlSize.Width = splitPane2Size.Width - 10;

				t_TabsSize.Width = splitPane2Size.Width - 8;

				t_SizeTitle.Width = splitPane2Size.Width - 9;

				t_SizeLoggingType.Width = splitPane2Size.Width - 18;

				t_PointBack.X = (splitPane2Size.Width) - 523;
			}
			else
			{
				// At 788 px or less, fixed widths are used, so the form does not shrink below
				// them.
				t_LoggingControlSize.Width = 780;

				t_TabsSize.Width = 780;

				t_SizeTitle.Width = 779;

				t_SizeLoggingType.Width = 770;

				t_PointBack.X = 265;
			}

			// The buttons sit 130 px apart from Back: with Back at 265, Next is at 395, OK at 525
			// and Cancel at 655.
			t_PointNext.X = t_PointBack.X + 130;
			t_PointOk.X = t_PointBack.X + 260;
			t_PointCancel.X = t_PointBack.X + 390;

			//高さ設定
			if (splitPane2Size.Height > 655)
			{
				// Beyond 655 px: at a height of 800 the control is 790, the tabs 715, the page
				// 685, and the buttons sit at Y 740.
				t_LoggingControlSize.Height = splitPane2Size.Height - 10;

				t_TabsSize.Height = splitPane2Size.Height - 85;

				t_SizeLoggingType.Height = splitPane2Size.Height - 115;

				t_PointBack.Y = splitPane2Size.Height - 60;
			}
			else
			{
				t_LoggingControlSize.Height = 645;

				t_TabsSize.Height = 570;

				t_SizeLoggingType.Height = 540;

				t_PointBack.Y = 595;
			}

			t_PointNext.Y = t_PointBack.Y;
			t_PointOk.Y = t_PointBack.Y;
			t_PointCancel.Y = t_PointBack.Y;

			this.Size = t_LoggingControlSize;

			tabPages.Size = t_TabsSize;

			ctrlLoggingType.Size = t_SizeLoggingType;

			lblSettingTitle.Size = t_SizeTitle;


			btnBack.Location = t_PointBack;
			btnNext.Location = t_PointNext;
			btnOk.Location = t_PointOk;
			btnCancel.Location = t_PointCancel;

			//子コントロール(表示中のページ)に再配置処理を依頼する
			if (this.activeTabPage != null)
			{
				// Only the active page is told its size, using the type page's size. Other pages
				// get sized when they become active and this method runs again.
				PageControl t_Page = map[this.activeTabPage];
				if (t_Page != null)
				{
					t_Page.SetControlPos(t_SizeLoggingType);
				}
			}
		}
		#endregion

		#region ロギングコントロールの大きさを取得する

		/// <summary>
		/// ロギングコントロールの大きさを取得する
		/// </summary>
		/// <returns></returns>
		public Size GetLoggingSize()
		{
			// Returns the page size that SetControlPos applies to the type page, which is also the
			// size passed to the active page.
			return this.ctrlLoggingType.Size;
		}
		#endregion

		#region [上へ移動ボタンの状態を取得する]
		/// <summary>
		/// [上へ移動]ボタンの状態を取得する
		/// </summary>
		/// <returns></returns>
		public override bool IsMenuUpSettingEnabled()
		{
			// This menu method and the ones below pass the request to the active page. They return
			// false, or do nothing, when there is no active tab or map gives no page for it.
			bool bRet = false;
			if (this.activeTabPage != null)
			{
				PageControl page = map[this.activeTabPage];
				if (page != null)
				{
					bRet = page.IsMenuUpSettingEnabled();
				}
			}
			return bRet;
		}
		#endregion
		#region [下へ移動ボタンの状態を取得する]
		/// <summary>
		/// [下へ移動]ボタンの状態を取得する
		/// </summary>
		/// <returns></returns>
		public override bool IsMenuDownSettingEnabled()
		{
			bool bRet = false;
			if (this.activeTabPage != null)
			{
				PageControl page = map[this.activeTabPage];
				if (page != null)
				{
					bRet = page.IsMenuDownSettingEnabled();
				}
			}
			return bRet;
		}
		#endregion
		#region [上へ移動処理を行う]
		/// <summary>
		/// [上へ移動]処理を行う
		/// </summary>
		public override void MenuMoveUp()
		{
			if (this.activeTabPage != null)
			{
				PageControl page = map[this.activeTabPage];
				if (page != null)
				{
					page.MenuMoveUp();
				}
			}
		}
		#endregion

		#region [下へ移動処理を行う]
		/// <summary>
		/// [下へ移動]処理を行う
		/// </summary>
		public override void MenuMoveDown()
		{
			if (this.activeTabPage != null)
			{
				PageControl page = map[this.activeTabPage];
				if (page != null)
				{
					page.MenuMoveDown();
				}
			}
		}
		#endregion

		#region [挿入メニューの状態を取得する]
		/// <summary>
		/// [挿入]メニューの状態を取得する
		/// </summary>
		/// <returns></returns>
		public override bool IsMenuCopyInsertSettingEnabled()
		{
			bool bRet = false;
			if (this.activeTabPage != null)
			{
				PageControl page = map[this.activeTabPage];
				if (page != null)
				{
					bRet = page.IsMenuCopyInsertSettingEnabled();
				}
			}
			return bRet;
		}

		/// <summary>
		/// [移動挿入]メニューの状態を取得する
		/// </summary>
		/// <returns></returns>
		public override bool IsMenuCutInsertSettingEnabled()
		{
			bool bRet = false;
			if (this.activeTabPage != null)
			{
				PageControl page = map[this.activeTabPage];
				if (page != null)
				{
					bRet = page.IsMenuCutInsertSettingEnabled();
				}
			}
			return bRet;
		}
		#endregion
		#region [挿入メニューから設定内容を挿入する]
		/// <summary>
		/// [挿入メニュー]から設定内容を挿入する
		/// </summary>
		public override void MenuCopyInsertSetting()
		{
			if (this.activeTabPage != null)
			{
				PageControl page = map[this.activeTabPage];
				if (page != null)
				{
					page.MenuCopyInsertSetting();
				}
			}
		}

		/// <summary>
		/// [移動挿入メニュー]から設定内容を挿入する
		/// </summary>
		public override void MenuCutInsertSetting()
		{
			if (this.activeTabPage != null)
			{
				PageControl page = map[this.activeTabPage];
				if (page != null)
				{
					page.MenuCutInsertSetting();
				}
			}
		}
		#endregion
		#region タブページテキストボックスのイベントハンドラ順序
		/*

		# フォーカスの設定優先順位 #

		 ① ctrlなし
		 ② ctrlあり
		 ③ ルートクラス EnterForm
		 ④ ページクラス EnterPage
		 ⑤ ルートクラス tabPage_Enter
		 ⑥ ルートクラス tabPages_Enter
		 ⑦ ルートクラス btnNext_Click
		 ⑧ ルートクラス btnCancel_Click
		 */
		#endregion

		private void tabPages_Enter(object sender, EventArgs e)
		{
			// Sends focus to the active tab's page control when the tab strip gets focus, unless
			// that page is already active; the final else covers the Complete tab.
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
			else if (this.activeTabPage == this.tabPageLoggingDataLabel)
			{
				if (this.ActiveControl != this.ctrlLoggingDataLabel)
				{
					ctrlLoggingDataLabel.Focus();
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
				if (this.ActiveControl != this.ctrlLoggingSave)
				{
					ctrlLoggingForwardSetting.Focus();
				}
			}
			else if (this.activeTabPage == this.tabPageLoggingMovement)
			{
				if (this.ActiveControl != this.ctrlLoggingMovement)
				{
					ctrlLoggingMovement.Focus();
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
		/// Called from an input control; when the Cancel button has focus it caches that control
		/// for btnCancel_Click, and it returns whether Cancel has focus.
		/// </summary>
		public bool IsCancelBtmFocused(Control ctrl)
		{
			if (this.btnCancel.Focused)
			{
				// 値は戻っており、Jumpが始まらない気がするので
				// 入力コントロールをキャッシュし・・・
				m_InpuCtrl = ctrl;
			}
			return this.btnCancel.Focused;
		}

		public bool IsBackBtmFocused()
		{
			return btnBack.Focused;
		}

		public void FocusCancelButton()
		{
			this.btnCancel.Focus();
		}

		#endregion
		#endregion
	}
}
