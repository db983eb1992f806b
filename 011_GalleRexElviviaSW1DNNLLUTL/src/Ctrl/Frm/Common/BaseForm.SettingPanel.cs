/*
 * Switches the right-hand pane of the main split container between setting controls and keeps the
 * tree view, toolbar, menus and status bar in step with the shown control. ShowSettingPanel asks
 * the current control to leave, which may cancel the switch. It then picks a control class from
 * the project's CPU family (RCPU, FX5CPU, or otherwise the LQCPU set) and the target FormType. It
 * disposes the old pane contents and installs the new control, then calls EnterForm and
 * ActiveControlBackupText. The edit-menu handlers first validate through CheckActiveControl, then
 * delegate to activeForm and refresh the toolbar. Copying logging settings runs inside a
 * DataManager StartChange/Commit/Rollback bracket, and the shared state is activeForm,
 * m_BeforeFormChangeFlg, isTreeLocked and the AppManager and DataManager singletons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
   /// <summary>
   /// 各Formの基本
   /// </summary>
   public partial class BaseForm : DialogForm
   {

      #region フォームイベント

      /// <summary>
      /// 登録メニューフォームに表示する表示パネルを変更します。
      /// </summary>
      /// <param name="formTypeBefore">表示が変更された登録メニューフォームの表示制御オブジェクト</param>
      /// <param name="formTypeAfter">新たに表示される登録メニューフォームの表示制御オブジェクト</param>
      /// <param name="isCanceled">フォーム変更をキャンセルするかどうか</param>
      public void ShowSettingPanel(FormTypeData formTypeBefore, FormTypeData formTypeAfter, ref bool isCanceled)
      {
         // 前フォーム変更中を設定
         m_BeforeFormChangeFlg = true;

         // The finally block resets m_BeforeFormChangeFlg on every exit, including the early
         // return after a canceled leave and any exception thrown by the controls.
         try
         {
            // 表示中のフォームがある場合
            if (AppManager.GetInstance().ActiveFormTypeData.FormType != FormType.None)
            {
               // フォームを抜ける
               this.activeForm.LeaveForm(ref isCanceled);

               // When LeaveForm reports a cancel, the old control stays in the pane and nothing
               // else changes; the caller sees the result through the same ref flag.
               if (isCanceled)
               {
                  return;
               }
            }

            // 変更後の登録制御オブジェクト
            FormControl formAfter = null;

            // プロジェクトデータ取得
            DataManager manager = DataManager.GetInstance();

            // The family is tested in the order RCPU, then FX5CPU; every other project falls
            // through to the LQCPU controls. The same order is repeated below for SetInitPage and
            // in the edit handlers, so the casts there match the classes created here.
            if (manager.ProjectData.ProjectFileData.IsRCPU())
            {
               switch (formTypeAfter.FormType)
               {
                  // None leaves formAfter null, so the pane is not replaced further down, but the
                  // tree lookup still runs with the requested FormTypeData.
                  case FormType.None:
                     break;

                  case FormType.Project:
                  // Because default shares this case, any FormType not listed opens the project
                  // control rather than leaving the pane empty.
                  default:
                     formAfter = new ProjectControl_RCPU();
                     break;

                  case FormType.SystemMenu:
                     formAfter = new SystemMenuControl_RCPU();
                     break;

                  case FormType.BufferCapacitySetting:
                     // RCPUは非対応のため、プロジェクトを表示
                     formAfter = new ProjectControl_RCPU();
                     // The tree step below still searches for the requested BufferCapacitySetting
                     // data, not for the project node that is actually shown.
                     break;

                  case FormType.SystemAutoStart:
                     formAfter = new SystemAutoStartControl_RCPU();
                     break;

                  case FormType.LoggingSummary:
                     formAfter = new LoggingSummaryControl_RCPU();

                     // Only a return from a detail page passes an index. For example, leaving
                     // LoggingSetting with SettingIndex 3 opens the summary with InitSettingIndex
                     // 3; from any other form the control keeps its own initial value.
                     if (formTypeBefore.FormType == FormType.LoggingSetting)
                     {
                        // 遷移が登録メニュー詳細設定から登録設定一覧なら
                        ((LoggingSummaryControl_RCPU)formAfter).InitSettingIndex = formTypeBefore.SettingIndex;
                     }
                     break;

                  case FormType.LoggingSetting:
                     // The detail control edits the logging setting whose slot is given by the
                     // requested SettingIndex; the tab is chosen later, after the control is in
                     // the pane.
                     formAfter = new LoggingControl_RCPU();
                     ((SettingControl)formAfter).SettingIndex = formTypeAfter.SettingIndex;
                     break;
               }
            }
            else if (manager.ProjectData.ProjectFileData.IsFX5CPU())
            {
               // FX5CPU has only three real targets: project, summary and logging detail. System
               // menu, buffer capacity and auto start all fall back to the project control.
               switch (formTypeAfter.FormType)
               {
                  case FormType.None:
                     break;

                  case FormType.Project:
                  default:
                     formAfter = new ProjectControl_FX5CPU();
                     break;

                  case FormType.SystemMenu:
                     // FX5CPUは非対応のため、プロジェクトを表示
                     formAfter = new ProjectControl_FX5CPU();
                     break;

                  case FormType.BufferCapacitySetting:
                     // FX5CPUは非対応のため、プロジェクトを表示
                     formAfter = new ProjectControl_FX5CPU();
                     break;

                  case FormType.SystemAutoStart:
                     // FX5CPUは非対応のため、プロジェクトを表示
                     formAfter = new ProjectControl_FX5CPU();
                     break;

                  case FormType.LoggingSummary:
                     formAfter = new LoggingSummaryControl_FX5CPU();

                     if (formTypeBefore.FormType == FormType.LoggingSetting)
                     {
                        // 遷移が登録メニュー詳細設定から登録設定一覧なら
                        ((LoggingSummaryControl_FX5CPU)formAfter).InitSettingIndex = formTypeBefore.SettingIndex;
                     }
                     break;

                  case FormType.LoggingSetting:
                     formAfter = new LoggingControl_FX5CPU();
                     ((SettingControl)formAfter).SettingIndex = formTypeAfter.SettingIndex;
                     break;
               }
            }
            else
            {
               // Only this branch has a control for every one of the six form types, including
               // SystemBufferCapacityControl_LQCPU.
               switch (formTypeAfter.FormType)
               {
                  case FormType.None:
                     break;
                  case FormType.Project:
                  default:
                     formAfter = new ProjectControl_LQCPU();
                     break;
                  case FormType.SystemMenu:
                     formAfter = new SystemMenuControl_LQCPU();
                     break;
                  case FormType.SystemAutoStart:
                     formAfter = new SystemAutoStartControl_LQCPU();
                     break;
                  case FormType.BufferCapacitySetting:
                     formAfter = new SystemBufferCapacityControl_LQCPU();
                     break;
                  case FormType.LoggingSummary:
                     formAfter = new LoggingSummaryControl_LQCPU();
                     if (formTypeBefore.FormType == FormType.LoggingSetting)
                     {
                        // 遷移が登録メニュー詳細設定から登録設定一覧なら
                        ((LoggingSummaryControl_LQCPU)formAfter).InitSettingIndex = formTypeBefore.SettingIndex;
                     }
                     break;
                  case FormType.LoggingSetting:
                     formAfter = new LoggingControl_LQCPU();
                     ((SettingControl)formAfter).SettingIndex = formTypeAfter.SettingIndex;
                     break;
               }
            }

            // ツリービューで該当アイテムを選択
            TreeNode node = GetNode(rootNode, formTypeAfter);

            // Setting SelectedNode can raise the tree's selection events. isTreeLocked is held
            // around the assignment, so a nested call into this method while it is set skips this
            // tree step instead of selecting again.
            if (node != null && isTreeLocked == false)
            {
               isTreeLocked = true;
               node.TreeView.SelectedNode = node;
               isTreeLocked = false;
            }

            // 遷移先が作成されている場合
            if (formAfter != null)
            {
               // The old child controls are disposed before the collection is cleared, because
               // Clear on its own removes controls without disposing them.
               foreach (Control control in this.splitContainer1.Panel2.Controls)
               {
                  control.Dispose();
               }
               this.splitContainer1.Panel2.Controls.Clear();

               // 対象フォーム切替
               this.activeForm = formAfter;

               // activeForm already points to the new control when it is added, so code reacting
               // to the addition sees the new control as active.
               this.splitContainer1.Panel2.Controls.Add((Control)formAfter);

               // 登録設定一覧から詳細設定へ遷移
               if (formTypeAfter.FormType == FormType.LoggingSetting)
               {
                  // SetInitPage opens the detail control on SettingTabIndex. The family test is
                  // repeated so that the cast matches the class created in the switch above.
                  if (manager.ProjectData.ProjectFileData.IsRCPU())
                  {
                     ((LoggingControl_RCPU)this.activeForm).SetInitPage(formTypeAfter.SettingTabIndex);
                  }
                  else if (manager.ProjectData.ProjectFileData.IsFX5CPU())
                  {
                     ((LoggingControl_FX5CPU)this.activeForm).SetInitPage(formTypeAfter.SettingTabIndex);
                  }
                  else
                  {
                     ((LoggingControl_LQCPU)this.activeForm).SetInitPage(formTypeAfter.SettingTabIndex);
                  }
               }

               // フォームに入る
               this.activeForm.EnterForm();

               // コントロールのバックアップデータを格納する
               this.activeForm.ActiveControlBackupText();
            }
         }
         finally
         {
            // 前フォーム変更完了を設定
            m_BeforeFormChangeFlg = false;
         }
      }

      #endregion

      #region 表示制御メソッド（メニュー、ツールバー、ステータスバー、ツリービュー）

      /// <summary>
      /// ツールバーの表示を調整を行います。
      /// </summary>
      private void ShowToolBar()
      {
         // Each state is queried from activeForm except delete-item, which is decided by this
         // form; activeForm must therefore be set before the toolbar is refreshed.
         this.btnDeleteItem.Enabled = IsMenuDeleteItemEnabled();
         this.btnCopySetting.Enabled = this.activeForm.IsMenuCopySettingEnabled();
         this.btnPasteSetting.Enabled = this.activeForm.IsMenuPasteSettingEnabled();
         this.btnCutSetting.Enabled = this.activeForm.IsMenuCutSettingEnabled();
         // The copy, paste and cut menu items mirror the matching buttons rather than querying the
         // control a second time.
         this.menuCopySetting.Enabled = this.btnCopySetting.Enabled;
         this.menuPasteSetting.Enabled = this.btnPasteSetting.Enabled;
         this.menuCutSetting.Enabled = this.btnCutSetting.Enabled;
         this.menuDeleteSetting.Enabled = this.activeForm.IsMenuDeleteSettingEnabled();
         this.menuUpSetting.Enabled = this.activeForm.IsMenuUpSettingEnabled();
         this.menuDownSetting.Enabled = this.activeForm.IsMenuDownSettingEnabled();
         this.menuCopyInsertSetting.Enabled = this.activeForm.IsMenuCopyInsertSettingEnabled();
         this.menuCutInsertSetting.Enabled = this.activeForm.IsMenuCutInsertSettingEnabled();
      }

      /// <summary>
      /// ステータスバーの表示を調整を行います。
      /// </summary>
      private void ShowStatusBar()
      {
         // データマネージャインスタンスを取得
         DataManager manager = DataManager.GetInstance();

         // 接続先データを取得
         DZClientlibCommunication.SetStrConnectRoute();
         // SetStrConnectRoute is called first so the route text read here reflects the current
         // connection settings.
         string roteData = manager.AttachedData.ConnectSettingData.StrConnectRoute;

         // 接続形態表示
         Color backColor = new Color();
         // The label is built as series name followed by the route in parentheses. For example, an
         // RCPU project with route text R shows the RCPU series name followed by (R).
         string strConnectMode = string.Empty;
         if (manager.ProjectData.ProjectFileData.IsRCPU())
         {
            // RCPU and the final Q branch share one background colour, while FX5CPU and LCPU share
            // the other.
            backColor = Color.FromArgb(0x99, 0xcc, 0xff);
            strConnectMode = string.Format("{0}({1})", Resources.RCPUSeriesName, roteData);
         }
         else if (manager.ProjectData.ProjectFileData.IsFX5CPU())
         {
            backColor = Color.FromArgb(0xff, 0x99, 0xcc);
            strConnectMode = string.Format("{0}({1})", Resources.FX5CPUSeriesName, roteData);
         }
         else if (manager.ProjectData.ProjectFileData.IsLCPU())
         {
            backColor = Color.FromArgb(0xff, 0x99, 0xcc);
            strConnectMode = string.Format("{0}({1})", Resources.LCPUSeriesName, roteData);
         }
         else
         {
            backColor = Color.FromArgb(0x99, 0xcc, 0xff);
            // Unlike SetPCSeriesParameter, the fallback here uses the connect-setting form of the
            // Q series name.
            strConnectMode = string.Format("{0}({1})", Resources.QCPUSeriesConnectSettingName, roteData);
         }
         this.statusBarConnectionDirection.BackColor = backColor;
         this.statusBarConnectionDirection.Text = strConnectMode;

         // 設定数表示
         this.statusBarSettingCount.Text = manager.SettingData.StrSettingCount;

         // 接続形態のツールチップを設定
         this.statusBarConnectionDirection.Owner.ShowItemToolTips = true;
         // The tooltip repeats the full label, so the connection text stays readable when the
         // status item is too narrow to show it.
         this.statusBarConnectionDirection.ToolTipText = this.statusBarConnectionDirection.Text;
      }

      #endregion

      #region データ取得

      /// <summary>
      /// PCシリーズパラメータの設定を行います。
      /// </summary>
      /// <param name="ProjectPLCSeriesNo">プロジェクトリスト作成時に選んだプロジェクトタイプ</param>
      private void SetPCSeriesParameter(ProjectPLCSeriesNo ProjectPLCSeriesNo)
      {
         // The series name is chosen from the project file data alone, testing LCPU first, then
         // RCPU, then FX5CPU, with the Q series name as the fallback.
         string plcSeriesName = "";

         DataManager manager = DataManager.GetInstance();

         if (manager.ProjectData.ProjectFileData.IsLCPU())
         {
            plcSeriesName = Resources.LCPUSeriesName;
         }
         else if (manager.ProjectData.ProjectFileData.IsRCPU())
         {
            plcSeriesName = Resources.RCPUSeriesName;
         }
         else if (manager.ProjectData.ProjectFileData.IsFX5CPU())
         {
            plcSeriesName = Resources.FX5CPUSeriesName;
         }
         else
         {
            plcSeriesName = Resources.QCPUSeriesName;
         }
         // The chosen name is handed to DataManager for later use.
         manager.SetStrPCSeriesParameter(plcSeriesName);
      }

      #endregion

      #region 設定データ関連
      /// <summary>
      /// 表示パネルの変更を行います。
      /// </summary>
      private void UpdateChanged()
      {
         // Nothing happens when no control is shown yet.
         if (this.activeForm != null)
         {
            // This only ever raises the application-wide changed flag; clearing it is left to
            // other code.
            if (this.activeForm.IsChanged)
            {
               // 各フォーム画面内から設定が変更された場合、アプリケーション全体として変更済に設定する
               AppManager.GetInstance().IsChanged = true;
            }
         }
      }
      #endregion

      #region ツリービュー関連

      /// <summary>
      /// ツリービューのフォーカスを当てます。
      /// </summary>
      private void ExpandTree()
      {
         // サマリ一覧を表示
         this.ShowTreePanel();

         // 一致ノードを選択
         TreeNode node = GetNode(rootNode, AppManager.GetInstance().ActiveFormTypeData);

         // GetNode returns null when no tree node matches the active form data, and in that case
         // nothing is expanded.
         if (node != null)
         {
            node.Expand();
         }
      }

      /// <summary>
      /// 対象のツリー情報を取得します。
      /// </summary>
      /// <param name="node">対象のツリー情報</param>
      /// <param name="formTypeData">確認対象の形式タイプ</param>
      /// <returns>対象のツリー情報</returns>
      private TreeNode GetNode(TreeNode node, FormTypeData formTypeData)
      {
         // The search is depth-first in pre-order: the node itself is tested, then each child
         // subtree in order, and the first match wins.
         if (node == null)
         {
            return null;
         }

         // A match needs FormType, SettingIndex and SettingTabIndex all equal. Every node visited
         // is cast to CustomTreeNode, so the tree is expected to hold only that type.
         if (((CustomTreeNode)node).FormTypeData.FormType == formTypeData.FormType
             && ((CustomTreeNode)node).FormTypeData.SettingIndex == formTypeData.SettingIndex
             && ((CustomTreeNode)node).FormTypeData.SettingTabIndex == formTypeData.SettingTabIndex)
         {
            return node;
         }

         // When several nodes carry equal data, the one met earlier in this walk is returned.
         foreach (TreeNode child in node.Nodes)
         {
            TreeNode targetNode = GetNode(child, formTypeData);

            if (targetNode != null)
            {
               return targetNode;
            }
         }

         return null;
      }

      #endregion

      #region メニューイベント - 編集 -

      /// <summary>
      /// 選択した行の削除を行います。
      /// </summary>
      /// <param name="sender">呼び出し元</param>
      /// <param name="e">イベントデータ</param>
      void menuDeleteItem_Click(object sender, EventArgs e)
      {
         // バリデーション
         if (!CheckActiveControl())
         {
            // バリデーションエラー
            return;
         }
         // 選択行のサマリ番号を取得
         int backupSelectNo = ((CustomTreeNode)this.treeView.SelectedNode).FormTypeData.SettingIndex;

         // The index is read from the tree before the pane changes, so it stays the row the user
         // picked. Only slots 0 to max-1 are deleted; for example, with a maximum of 10, an index
         // of -1 or 10 is ignored without a prompt.
         if (0 <= backupSelectNo && backupSelectNo < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount())
         {
            // Deletion goes ahead only on Yes; any other answer returns with nothing changed.
            CtrlError err = new CtrlError(GuiIconIdType.Question, 0, 0, Resources.DeleteItemConfirmMessage);
            DialogResult result = err.ShowMessageBox(this, MessageBoxButtons.YesNo);

            if (result != DialogResult.Yes)
            {
               return;
            }

            // 設定を削除する場合、画面から離れる際の確認メッセージ、入力チェックは行うべきではないため、
            // 画面から離れる際の確認メッセージ、入力チェックを抑止します。
            // ※ロック解除を行う場合、画面から離れる際の確認メッセージ表示のための属性値を設定している為
            if (this.activeForm is SettingControl)
            {
               ((SettingControl)this.activeForm).IsIgnoreChangedConfirm = true;
            }

            // 表示エリアの表示を確認一覧へ
            bool isCanceled = false;
            // The pane is moved to the summary first, because the row is deleted through the
            // summary control's MenuDeleteItem.
            AppManager.GetInstance().ChangeFormSummary(ref isCanceled, false);

            // 登録設定一覧以外
            if (AppManager.GetInstance().ActiveFormTypeData.FormType != FormType.LoggingSummary)
            {
               // If the switch was canceled or ended on another form, activeForm is not a summary
               // control and the cast below would not apply, so the handler stops.
               return;
            }

            DataManager manager = DataManager.GetInstance();

            if (manager.ProjectData.ProjectFileData.IsRCPU())
            {
               // 行を削除
               ((LoggingSummaryControl_RCPU)this.activeForm).MenuDeleteItem(backupSelectNo);
            }
            else if (manager.ProjectData.ProjectFileData.IsFX5CPU())
            {
               // 行を削除
               ((LoggingSummaryControl_FX5CPU)this.activeForm).MenuDeleteItem(backupSelectNo);
            }
            else
            {
               // 行を削除
               ((LoggingSummaryControl_LQCPU)this.activeForm).MenuDeleteItem(backupSelectNo);
            }

            // ツールバー制御
            this.ShowToolBar();
         }
      }

      /// <summary>
      /// 選択した設定のコピー(1行作成)を行います。
      /// </summary>
      /// <param name="sender">呼び出し元</param>
      /// <param name="e">イベントデータ</param>
      private void menuCopyItem_Click(object sender, EventArgs e)
      {
         // The result is reused for the free-slot check of each copied row.
         AppCheckResult appCheckResult;
         DataManager manager = DataManager.GetInstance();

         // バリデーション
         if (!CheckActiveControl())
         {
            // バリデーションエラー
            return;
         }
         // 表示しているフォーム
         FormType backupFormType = AppManager.GetInstance().ActiveFormTypeData.FormType;

         // 登録設定一覧以外
         if (AppManager.GetInstance().ActiveFormTypeData.FormType != FormType.LoggingSummary)
         {
            // Copying whole settings works only from the logging summary; on any other form the
            // handler does nothing.
            return;
         }

         // タブ移動でツリーからコピーした場合、ツリーで選択している行へ指定する
         if (this.treeView.Focused)
         {
            // When the tree has focus, the grid selection is first moved to the tree's selected
            // row, so that row becomes the source of the copy.
            CustomTreeNode node = (CustomTreeNode)this.treeView.SelectedNode;

            if (manager.ProjectData.ProjectFileData.IsRCPU())
            {
               // ツリーの選択行をグリッドで選択
               ((LoggingSummaryControl_RCPU)this.activeForm).SelectGridRow(node.FormTypeData.SettingIndex, false);
            }
            else if (manager.ProjectData.ProjectFileData.IsFX5CPU())
            {
               // ツリーの選択行をグリッドで選択
               ((LoggingSummaryControl_FX5CPU)this.activeForm).SelectGridRow(node.FormTypeData.SettingIndex, false);
            }
            else
            {
               // ツリーの選択行をグリッドで選択
               ((LoggingSummaryControl_LQCPU)this.activeForm).SelectGridRow(node.FormTypeData.SettingIndex, false);
            }
         }

         // The flag is reset before each ChangeForm call below.
         bool isCanceled = false;

         // 設定の変更を開始
         manager.StartChange();

         // After the loop this holds the slot of the last copy made, and the form then opens that
         // copy. For example, copying rows 2 and 5 into free slots 7 and 8 ends on slot 8. With no
         // rows selected, the loop does not run and the form opens slot 0.
         int newSummaryIndex = 0;
         List<int> userShortcutIndexs;
         if (manager.ProjectData.ProjectFileData.IsRCPU())
         {
            // 選択行のサマリ番号を取得
            userShortcutIndexs = ((LoggingSummaryControl_RCPU)this.activeForm).GetGridSelectRowIndexs();
         }
         else if (manager.ProjectData.ProjectFileData.IsFX5CPU())
         {
            // 選択行のサマリ番号を取得
            userShortcutIndexs = ((LoggingSummaryControl_FX5CPU)this.activeForm).GetGridSelectRowIndexs();
         }
         else
         {
            // 選択行のサマリ番号を取得
            userShortcutIndexs = ((LoggingSummaryControl_LQCPU)this.activeForm).GetGridSelectRowIndexs();
         }
         // For each selected row, a free slot is checked, the source is cloned, and its file name
         // and setting name are made unique. The clone is stored in the new slot and the total is
         // checked again. Any failure rolls back every copy made in this run.
         foreach (int sumnaryIndex in userShortcutIndexs)
         {
            // 指定設定数がシステム追加設定可能数以下
            appCheckResult = DataManager.CheckAddSettingCount(SettingType.Logging, out newSummaryIndex);   // サマリは、保存可能エラーを表示しない

            // The new-setting count check has failed, so its message is shown, nothing is copied
            // and the handler returns.
            if (appCheckResult.IsError)
            {
               // エラーメッセージを表示
               appCheckResult.ShowMessageBox(0, 0);

               // 各々の設定を破棄
               manager.Rollback();

               // コピー元のフォームへ戻す
               isCanceled = false;
               // On failure the summary is shown again with the source row index that failed.
               AppManager.GetInstance().ChangeForm(new FormTypeData(backupFormType, sumnaryIndex), ref isCanceled);

               return;
            }

            // 新規設定をコピー
            LoggingSettingData copyData = (LoggingSettingData)manager.SettingData.LoggingSettingDataArray[sumnaryIndex].Clone();

            string backupFileName = copyData.LoggingSaveData.StrFileName;
            // The original file name and the clone itself are passed so that a name not already
            // used by another logging setting can be derived.
            copyData.LoggingSaveData.StrFileName = DataManager.GetSaveDataFileNameNotDuplicate(SettingType.Logging, backupFileName, copyData);          // ファイル名の重複しないファイル名を取得

            // 設定名を変更
            string backupName = copyData.StrLoggingName;
            // The setting name is made unique in the same way, from the clone's original name.
            copyData.StrLoggingName = DataManager.GetSettingNameNotDuplicate(SettingType.Logging, backupName);

            // 新規設定で作成
            manager.SettingData.LoggingSettingDataArray[newSummaryIndex] = copyData;

            // 設定整合性確認処理
            if (!CheckCopyItemConsistency())
            {
               // エラー発生時は戻る
               manager.Rollback();

               // コピー元のフォームへ戻す
               isCanceled = false;
               // The clone is already stored in its slot at this point, so the rollback just above
               // is what removes it before the summary is shown again.
               AppManager.GetInstance().ChangeForm(new FormTypeData(backupFormType, sumnaryIndex), ref isCanceled);

               return;
            }
         }

         // 各々の設定を確定
         manager.Commit();

         // アプリケーション全体として変更済に設定する
         AppManager.GetInstance().IsChanged = true;

         // コピー先のフォームへ遷移
         FormTypeData logformtype = new FormTypeData(backupFormType, newSummaryIndex);
         // The flag is reset again before the final form change, after the commit.
         isCanceled = false;
         AppManager.GetInstance().ChangeForm(logformtype, ref isCanceled);

         // ツリー表示
         this.ShowTreePanel(logformtype);

         // ツールバー制御
         this.ShowToolBar();
      }

      /// <summary>
      /// 設定整合性確認処理を行います。
      /// </summary>
      /// <returns>処理結果</returns>
      private bool CheckCopyItemConsistency()
      {
         // The count check itself is a static call on DataManager.
         DataManager manager = DataManager.GetInstance();

         // 設定数の確認
         AppCheckResult appCheckResult = DataManager.CheckSettingCount();

         // On error the message box is shown here and false tells the caller to roll back; the
         // caller shows no further message.
         if (appCheckResult.IsError)
         {
            appCheckResult.ShowMessageBox(0, 0);

            return false;
         }
         // True lets the copy loop continue with the next selected row.
         return true;
      }

      /// <summary>
      /// 選択した行のコピーを行います。
      /// </summary>
      /// <param name="sender">呼び出し元</param>
      /// <param name="e">イベントデータ</param>
      private void menuCopySetting_Click(object sender, EventArgs e)
      {
         // バリデーション
         if (!CheckActiveControl())
         {
            // バリデーションエラー
            return;
         }

         // 表示コントロールに対してデータコピーを実施
         this.activeForm.MenuCopySetting();

         // ツールバーの表示を更新
         ShowToolBar();
      }

      /// <summary>
      /// 選択した行へ貼付けを行います。
      /// </summary>
      /// <param name="sender">呼び出し元</param>
      /// <param name="e">イベントデータ</param>
      private void menuPasteSetting_Click(object sender, EventArgs e)
      {
         // バリデーション
         if (!CheckActiveControl())
         {
            // バリデーションエラー
            return;
         }

         // 表示コントロールに対してデータ貼付けを実施
         this.activeForm.MenuPasteSetting();

         // ツールバーの表示を更新
         ShowToolBar();
      }

      /// <summary>
      /// 一括設定を行います。
      /// </summary>
      /// <param name="sender">呼び出し元</param>
      /// <param name="e">イベントデータ</param>
      private void menuInsertSetting_Click(object sender, EventArgs e)
      {
         // バリデーション
         if (!CheckActiveControl())
         {
            // バリデーションエラー
            return;
         }

         // 表示コントロールに対してデータ一括設定を実施
         this.activeForm.MenuDeviceDataBatchSetting();

         // ツールバーの表示を更新
         ShowToolBar();
      }

      /// <summary>
      /// 選択した行の切り取りを行います。
      /// </summary>
      /// <param name="sender">呼び出し元</param>
      /// <param name="e">イベントデータ</param>
      private void menuCutSetting_Click(object sender, EventArgs e)
      {
         // バリデーション
         if (!CheckActiveControl())
         {
            // バリデーションエラー
            return;
         }

         // 表示コントロールに対してデータ切り取りを実施
         this.activeForm.MenuCutSetting();

         // ツールバーの表示を更新
         ShowToolBar();
      }

      /// <summary>
      /// 選択した行の削除を行います。
      /// </summary>
      /// <param name="sender">呼び出し元</param>
      /// <param name="e">イベントデータ</param>
      private void menuDeleteSetting_Click(object sender, EventArgs e)
      {
         // バリデーション
         if (!CheckActiveControl())
         {
            // バリデーションエラー
            return;
         }

         // 表示コントロールに対して行削除を実施
         this.activeForm.MenuDeleteSetting();

         // ツールバーの表示を更新
         ShowToolBar();
      }

      #endregion
   }
}
