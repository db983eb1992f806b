/*
 * Base class for the pages shown inside a setting control, with the same enter, leave and
 * menu-hook pattern as FormControl one level down. The owning setting control must be injected
 * through the write-only SettingControl property before EnterPage runs, or before LeavePage runs
 * with a pending change, because both dereference it. EnterPage clears the shared copy info,
 * refreshes the toolbar and passes the logging size, read from the CPU-specific logging control,
 * to SetControlPos. LeavePage can refuse the move through _bleavePage and otherwise passes a
 * pending change up to the setting control. CancelPage discards edits by rolling back the shared
 * DataManager.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl
{
    /// <summary>
    /// 画面(ページング)の親クラス。
    /// </summary>
    public partial class PageControl : UserControl
    {
        #region 変数定義
        /// <summary>
        /// 変更有無。
        /// </summary>
        protected Boolean _isChanged = false;
        /// <summary>
        /// FormControlクラスのインスタンス
        /// </summary>
        protected Ctrl.FrmCtrl.SettingControl _settingControl;
        /// <summary>
        /// 画面離脱可
        /// </summary>
        protected Boolean _bleavePage = true;
        /// <summary>
        /// 画面表示時の入力チェックエラー有無
        /// </summary>
        protected bool _isValidateErr;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PageControl()
        {
            // Runs before any derived page constructor, so the resource layout is in place first.
            InitializeComponent();
        }
        #endregion

        #region 公開プロパティ
        /// <summary>
        /// コントロールを持つFormControlクラスのプロパティセット。
        /// </summary>
        public Ctrl.FrmCtrl.SettingControl SettingControl
        {
            // Write-only: pages only use the owner internally, and nothing here checks for null,
            // so it must be set before the page is entered.
            set { _settingControl = value; }
        }
        /// <summary>
        /// データの変更有無（取り消し、元に戻す等で使用）
        /// </summary> 
        public Boolean IsChanged
        {
            // Read-only from outside, so only the page itself or a derived class can change the
            // flag.
            get { return _isChanged; }
        }
        /// <summary>
        /// 画面表示時に入力チェックエラーがあったか
        /// </summary>
        public bool IsValidateErr { get { return _isValidateErr; } }
        #endregion

        #region 派生クラスのコントロール定義処理メソッド
        /// <summary>
        /// タブが選択された時に使用する処理の入り口。
        /// </summary>
        virtual public void EnterPage()
        {
            // Reset on every entry, so a refusal to leave from an earlier visit does not carry
            // over; derived code can set it to false later to make LeavePage cancel.
            _bleavePage = true;
            //コピー情報クリア
            AppManager.GetInstance().CopyDataInfo = null;
            //ツールバーを更新
            AppManager.GetInstance().RedrawToolBar();
            //ロギング画面のレイアウト再設定
            DataManager dataManager = DataManager.GetInstance();
            // The project's CPU type chooses which concrete logging control _settingControl is
            // cast to: RCPU is checked first, then FX5CPU, and every other type falls through to
            // the LQCPU control. The cast throws InvalidCastException if the injected control is
            // of a different type.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU())
            {
                SetControlPos(((LoggingControl_RCPU)_settingControl).GetLoggingSize());
            }
            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                SetControlPos(((LoggingControl_FX5CPU)_settingControl).GetLoggingSize());
            }
            else
            {
                // The size returned by the logging control becomes the argument of the virtual
                // SetControlPos, which derived pages override to lay out their controls.
                SetControlPos(((LoggingControl_LQCPU)_settingControl).GetLoggingSize());
            }
        }

        /// <summary>
        /// ユーザが変更をキャンセルする処理。
        /// </summary>
        virtual public void CancelPage()
        {
            DataManager dataManager = DataManager.GetInstance();
            // Rolls back the shared DataManager as a whole; this page's own _isChanged flag is
            // left unchanged here.
            dataManager.Rollback();
        }

        /// <summary>
        /// View(フォーム上での画面構成要素)からデータを取得する処理。
        /// 別フォームに切り替わる動作があり、呼ばれる。
        /// </summary>
        /// <param name="isCanceled">処理の中で別フォームへのフォーカス移動が拒否された場合はTrueをセットする</param>
        /// <param name="isRequiredCheck">必須ページかどうか</param>
        virtual public void LeavePage(ref Boolean isCanceled, Boolean isRequiredCheck)
        {
            //画面離脱不可の場合はキャンセルして処理抜け
            if (!_bleavePage)
            {
                // The cancel is reported through the ref argument, and the early return also skips
                // change propagation, so a refused leave records nothing. When leaving is allowed,
                // the caller's value of isCanceled is left as it was.
                isCanceled = true;
                return;
            }

            //変更ありの場合は、変更があったことを記録（アプリ終了時の警告表示のため)
            if (_isChanged)
            {
                // Propagates to the owning setting control rather than to AppManager directly.
                // Only true is ever written, so a page cannot clear its owner's flag through this
                // path.
                _settingControl.IsChanged = true;
            }
        }

        /// <summary>
        /// 変更中の値で元に戻す。
        /// </summary>
        public void ActiveControlBackupText()
        {
            // As in FormControl, this does nothing when focus is null or on a control that is not
            // a CustomTextBox.
            if (ActiveControl is CustomTextBox)
            {
                CustomTextBox ctb = (CustomTextBox)ActiveControl;
                // The cast is safe because of the type test above.
                ctb.BackupText();
            }
        }
        #endregion

        #region 各画面上の処理
        #region 各メニュー処理
        /// <summary>
        /// 「コピー」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuCopySettingEnabled() { return false; }
        /// <summary>
        /// 「貼り付け」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuPasteSettingEnabled() { return false; }
        /// <summary>
        /// 「上書き」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuUpperSettingEnabled() { return false; }
        /// <summary>
        /// 「切り取り」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuCutSettingEnabled() { return false; }
        /// <summary>
        /// 「一括入力」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuDeviceDataBatchSettingEnabled() { return false; }
        /// <summary>
        /// 「削除」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuDeleteSettingEnabled() { return false; }
        /// <summary>
        /// 「コピーの挿入」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuCopyInsertSettingEnabled() { return false; }
        /// <summary>
        /// 「切り取りの挿入」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuCutInsertSettingEnabled() { return false; }

        /// <summary>
        /// 「上へ移動」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuUpSettingEnabled() { return false; }
        /// <summary>
        /// 「下へ移動」メニューを使用可能か判断。
        /// </summary>
        virtual public Boolean IsMenuDownSettingEnabled() { return false; }

        /// <summary>
        /// 「コピー」メニュー押下処理。
        /// </summary>
        virtual public void MenuCopySetting()
        {

        }
        /// <summary>
        /// 「貼り付け」メニュー押下処理。
        /// </summary>
        virtual public void MenuPasteSetting()
        {

        }
        /// <summary>
        /// 「上書き」メニュー押下処理。
        /// </summary>
        virtual public void MenuUpperSetting()
        {

        }
        /// <summary>
        /// 「切り取り」メニュー押下処理。
        /// </summary>
        virtual public void MenuCutSetting()
        {

        }
        /// <summary>
        /// 「一括入力」メニュー押下処理。
        /// </summary>
        virtual public void MenuDeviceDataBatchSetting()
        {

        }
        /// <summary>
        /// 「コピーの挿入」メニュー押下処理。
        /// </summary>
        virtual public void MenuCopyInsertSetting()
        {

        }
        /// <summary>
        /// 「切り取りの挿入」メニュー押下処理。
        /// </summary>
        virtual public void MenuCutInsertSetting()
        {

        }
        /// <summary>
        /// 「削除」メニュー押下処理。
        /// </summary>
        virtual public void MenuDeleteSetting()
        {

        }
        /// <summary>
        /// 「上へ移動」メニュー押下処理。
        /// </summary>
        virtual public void MenuMoveUp()
        {

        }
        /// <summary>
        /// 「下へ移動」メニュー押下処理。
        /// </summary>
        virtual public void MenuMoveDown()
        {

        }
        /// <summary>
        /// 「再描画」メニュー押下処理。
        /// </summary>
        virtual public void MenuRedraw()
        {

        }
        /// <summary>
        /// 「デバイス一括置換」メニュー押下処理前の前処理。
        /// </summary>
        virtual public void MenuReplaceDevicePreProcess()
        {

        }
        #endregion

        /// <summary>
        /// 必須項目判定
        /// </summary>
        /// <returns></returns>
        virtual public Boolean CheckPageRequired()
        {
            // The base reports that all required input is present; pages with required fields
            // override it to return false when something is missing.
            return true;
        }

        /// <summary>
        /// 画面のサイズ変更時に呼び出される処理。
        /// ロギング設定で使用する。
        /// </summary>
        /// <param name="size">ボタンサイズ。</param>
        virtual public void SetControlPos(Size size)
        {
            // Receives the logging size computed in EnterPage; the base ignores it.
            return;
        }

        /// <summary>
        /// Base no-op hook with no documented contract; derived pages override it.
        /// </summary>
        virtual public void MoveFocus()
        {
            return;
        }
        #endregion

        #region クリップボードからの貼り付け機能対応
        /// <summary>
        /// 「クリップボードから貼り付け」メニューを使用可能か判断用。
        /// </summary> 
        virtual public Boolean IsMenuPasteClipboardDataEnabled()
        {
            // The clipboard paste menu stays disabled unless a derived page overrides this method
            // and MenuPasteClipboardData.
            return false;
        }

        /// <summary>
        /// 「クリップボードから上書き」メニューを使用可能か判断用。
        /// </summary> 
        virtual public Boolean IsMenuInsertClipboardDataEnabled()
        {
            // The clipboard overwrite menu stays disabled unless a derived page overrides this
            // method and MenuInsertClipboardData.
            return false;
        }

        /// <summary>
        /// 「クリップボードから貼り付け」メニュー押下処理。
        /// </summary>
        virtual public void MenuPasteClipboardData()
        {

            // Nothing to paste in the base page.
            return;
        }

        /// <summary>
        /// 「クリップボードから上書き」メニュー押下処理。
        /// </summary>
        virtual public void MenuInsertClipboardData()
        {

            // Nothing to overwrite in the base page.
            return;
        }
        #endregion
    }
}
