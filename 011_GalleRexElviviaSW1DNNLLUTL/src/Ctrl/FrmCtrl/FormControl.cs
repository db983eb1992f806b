/*
 * Base class for the screens shown as tabs on the main form. The host calls EnterForm when a tab
 * is selected and LeaveForm, with a ref cancel flag, when focus moves to another form. A single
 * _isChanged flag is read and written through IsChanged, and LeaveForm copies a true value into
 * the application-wide AppManager flag. Each menu action comes as a pair: an Is...Enabled query
 * that returns false here and an action method that does nothing here, so a derived screen that
 * supports an action overrides both. ActiveControlBackupText forwards to the focused
 * CustomTextBox, if there is one.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl
{
    /// <summary>
    /// フォーム上の各画面の親クラス。
    /// </summary>
    public partial class FormControl : UserControl
    {
        #region 変数定義
        /// <summary>
        /// Per-screen change flag, backing the IsChanged property and read by LeaveForm; derived
        /// screens set it when the user edits data.
        /// </summary>
        protected Boolean _isChanged = false;

        /// <summary>
        /// 再描画の許可/禁止を切り替えるWindowsメッセージ（WM_SETREDRAW）
        /// </summary>
        public const uint WM_SETREDRAW = 0x000B;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FormControl()
        {
            // Base constructors run before derived ones, so this resource and layout setup is done
            // before a derived screen adds its own controls.
            InitializeComponent();
        }
		#endregion

        #region 公開プロパティ
        /// <summary>
        /// タブが選択された時に使用する処理の入り口。
        /// </summary>
        public virtual void EnterForm()
        {
            //コピー情報クリア
            AppManager.GetInstance().CopyDataInfo = null;
            //ツールバーを更新
            AppManager.GetInstance().RedrawToolBar();
        }
        /// <summary>
        /// View(フォーム上での画面構成要素)からデータを取得する処理。
        /// 別フォームに切り替わる動作があり、呼ばれる。
        /// </summary>
        /// <param name="isCanceled">処理の中で別フォームへのフォーカス移動が拒否された場合はtrueをセット</param>
        public virtual void LeaveForm(ref Boolean isCanceled)
        {
            //変更ありの場合は、変更があったことを記録（アプリ終了時の警告表示のため)
            if (_isChanged)
            {
                // Only a true value is propagated, and it is never cleared here, so once any
                // screen reports a change the application-wide flag stays set even if this
                // screen's flag is later reset. The base never sets isCanceled, so leaving is
                // always allowed unless an override refuses it.
                AppManager.GetInstance().IsChanged = true;
            }
        }
        /// <summary>
        /// データの変更有無（取り消し、元に戻す等で使用）
        /// </summary> 
        public virtual bool IsChanged
        {
            // Virtual so a derived screen can compute the state from its own pages instead of the
            // single field.
            get { return _isChanged; }
            // The setter lets callers clear the flag, for example after an undo, without touching
            // the AppManager flag already set by LeaveForm.
            set { _isChanged = value; }
        }
        /// <summary>
        /// 画面のサイズ変更時に呼び出される処理
        /// （ロギング処理のレイアウト再設定で使用）
        /// </summary>
        public virtual void SetControlPos()
        {
            // No-op in the base; a screen whose layout depends on the form size overrides it.
            return;
        }
		#endregion

        /// <summary>
        /// 変更中の値で元に戻す。
        /// </summary>
        public void ActiveControlBackupText()
        {
            // ActiveControl is the focused child of this control; the type test is false both for
            // null and for any other control type, so focus in an ordinary TextBox makes this call
            // do nothing.
            if (ActiveControl is CustomTextBox)
            {
                CustomTextBox ctb = (CustomTextBox)ActiveControl;
                // The type test above guarantees this cast succeeds.
                ctb.BackupText();
            }
        }

        #region 各画面上の処理
        #region 各メニュー処理
        /// <summary>
        /// 「コピー」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuCopySettingEnabled() { return false; }
        /// <summary>
        /// 「貼り付け」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuPasteSettingEnabled() { return false; }
        /// <summary>
        /// 「切り取り」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuCutSettingEnabled() { return false; }
        /// <summary>
        /// 「コピーの挿入」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuCopyInsertSettingEnabled() { return false; }
        /// <summary>
        /// 「切り取りの挿入」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuCutInsertSettingEnabled() { return false; }
        /// <summary>
        /// 「上書き」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuUpperSettingEnabled() { return false; }
        /// <summary>
        /// 「一括入力」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuDeviceDataBatchSettingEnabled() { return false; }
        /// <summary>
        /// 「削除」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuDeleteSettingEnabled() { return false; }

        /// <summary>
        /// 「コピー」メニュー押下処理。
        /// </summary>
        public virtual void MenuCopySetting()
        {
            // Paired with IsMenuCopySettingEnabled, which returns false in the base, so a screen
            // that offers copy overrides both methods.
            return;
        }
        /// <summary>
        /// 「貼り付け」メニュー押下処理。
        /// </summary>
        public virtual void MenuPasteSetting()
        {
            return;
        }
        /// <summary>
        /// 「上書き」メニュー押下処理。
        /// </summary>
        public virtual void MenuUpperSetting()
        {
            return;
        }
        /// <summary>
        /// 「切り取り」メニュー押下処理。
        /// </summary>
        public virtual void MenuCutSetting()
        {
            return;
        }
        /// <summary>
        /// 「コピーの挿入」メニュー押下処理。
        /// </summary>
        public virtual void MenuCopyInsertSetting()
        {
            return;
        }
        /// <summary>
        /// 「切り取りの挿入」メニュー押下処理。
        /// </summary>
        public virtual void MenuCutInsertSetting()
        {
            return;
        }
        /// <summary>
        /// 「一括入力」メニュー押下処理。
        /// </summary>
        public virtual void MenuDeviceDataBatchSetting()
        {
            return;
        }
        /// <summary>
        /// 「削除」メニュー押下処理。
        /// </summary>
        public virtual void MenuDeleteSetting()
        {
            return;
        }
        /// <summary>
        /// 「再描画」メニュー押下処理。
        /// </summary>
        public virtual void MenuRedraw()
        {
            // Redraw has no matching Is...Enabled query in this class.
            return;
        }
        /// <summary>
        /// 「デバイス一括置換」メニュー押下処理前の前処理。
        /// </summary>
        public virtual void MenuReplaceDevicePreProcess()
        {
            // Hook run before the bulk device replace; the base has no preparation to do.
            return;
        }
        #endregion
        #endregion

        #region 行移動
        /// <summary>
        /// 「上へ移動」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuUpSettingEnabled()
        {
            // Row moving is off by default; grid screens that can reorder rows override this
            // together with MenuMoveUp.
            return false;
        }

        /// <summary>
        /// 「下へ移動」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuDownSettingEnabled()
        {
            return false;
        }

        /// <summary>
        /// 「上へ移動」メニュー押下処理。
        /// </summary>
        public virtual void MenuMoveUp()
        {
            return;
        }

        /// <summary>
        /// 「下へ移動」メニュー押下処理。
        /// </summary>
        public virtual void MenuMoveDown()
        {
            // Does nothing unless IsMenuDownSettingEnabled is also overridden to allow the action.
            return;
        }
        #endregion

        #region フィルタリング対応で、画面サイズ縮小時に行追加/行コピーのボタンが使用できなくなるため、
        /// <summary>
        /// 「行を追加」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuAddItemEnabled()
        {
            // Lets a screen report add-row availability through the menu when its own buttons are
            // out of reach; it is disabled by default.
            return false;
        }

        /// <summary>
        /// 「行をコピー」メニューを使用可能か判断用。
        /// </summary>
        public virtual Boolean IsMenuCopyItemEnabled()
        {
            // Same default as IsMenuAddItemEnabled: disabled until a derived screen overrides it.
            return false;
        }
        #endregion

        #region フィルタリングで行が一つ選択された状態で、設定値を読み込む時に、選択行をいかに変えて、ユーザーが行と各設定値が関連することことを認めやすくなる。
        /// <summary>
        /// コーディルの行を選択ようとする
        /// </summary>
        /// <param name="index">行インデックス</param>
        /// <param name="bFocus">焦点が合っているかどうか</param>
        public virtual void SelectGridRow(int index, bool bFocus)
        {

        }
        #endregion

        #region クリップボードからの貼り付け機能対応
        /// <summary>
        /// 「クリップボードから貼り付け」メニューを使用可能か判断用。
        /// </summary> 
        public virtual Boolean IsMenuPasteClipboardDataEnabled()
        {
            // The clipboard paste and clipboard overwrite queries both default to false, matching
            // the empty action methods below.
            return false;
        }

        /// <summary>
        /// 「クリップボードから上書き」メニューを使用可能か判断用。
        /// </summary> 
        public virtual Boolean IsMenuInsertClipboardDataEnabled()
        {
            return false;
        }

        /// <summary>
        /// 「クリップボードから貼り付け」メニュー押下処理。
        /// </summary>
        public virtual void MenuPasteClipboardData()
        {
            // No-op in the base; paired with IsMenuPasteClipboardDataEnabled.
            return;
        }

        /// <summary>
        /// 「クリップボードから上書き」メニュー押下処理。
        /// </summary>
        public virtual void MenuInsertClipboardData()
        {
            // No-op in the base; paired with IsMenuInsertClipboardDataEnabled.
            return;
        }
        #endregion
    }
}
