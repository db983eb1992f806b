using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Utility;
using GalleRex.Elvivia.SW1DNN_LLUTL.Resource;
using GalleRex.Elvivia.SW1DNN_LLUTL.CommLib.Frame;
using GalleRex.Elvivia.SW1DNN_LLUTL.CommLib.Message.Mc4E;

//********ＬＬ試験関連************//
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.LLTest;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ident;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
//******ＬＬ試験関連ここまで**********//

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// LLユーティリティ基本画面クラス定義部
    /// </summary>
    public partial class BaseForm : DialogForm
    {
        #region << #CT_PU_370035 >>
        //Jump listの作成
        // see: https://github.com/dotnet/winforms/issues/8634
        // see: https://support.microsoft.com/ja-jp/windows/use-jump-lists-in-windows-10-881a304d-d44d-49ce-beff-7f06745b2bcd
        // see: https://devblogs.microsoft.com/oldnewthing/20160611-00/?p=93734
        // see: https://learn.microsoft.com/ja-jp/windows/win32/shell/appbar-add-to-jumplist
        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        public static extern int SetCurrentProcessExplicitAppUserModelID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string AppID);

        // see: https://learn.microsoft.com/en-us/windows/win32/api/winuser/nf-winuser-registerwindowmessagea
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
        private static extern uint RegisterWindowMessageNative(string lpString);

        /// <summary>
        /// Where User32 is missing (Mono off Windows) the message number comes from the string itself,
        /// in the range Windows gives registered messages (0xC000-0xFFFF), the same in every process.
        /// </summary>
        private static uint RegisterWindowMessage(string lpString)
        {
            if (System.Environment.OSVersion.Platform != System.PlatformID.Unix)
            {
                return RegisterWindowMessageNative(lpString);
            }
            uint hash = 0;
            foreach (char c in lpString)
            {
                hash = hash * 31 + c;
            }
            return 0xC000u + (hash % 0x4000u);
        }
        #endregion

        #region << デザイナ生成メンバ >>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuProject;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomTreeView treeView;
        private System.Windows.Forms.ToolStrip toolBarStrip;
        private System.Windows.Forms.ToolStripButton btnCreateProject;
        private System.Windows.Forms.ToolStripMenuItem menuOnline;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripButton btnOpenProject;
        private System.Windows.Forms.ToolStripButton btnSaveProject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnOnlineRead;
        private System.Windows.Forms.ToolStripButton btnOnlineWrite;
        private System.Windows.Forms.ImageList treeViewIcon;
        private System.Windows.Forms.ToolStripMenuItem menuVersion;
        private System.Windows.Forms.ToolStripMenuItem menuCreateProject;
        private System.Windows.Forms.ToolStripMenuItem menuOpenProject;
        private System.Windows.Forms.ToolStripMenuItem menuSaveProject;
        private System.Windows.Forms.ToolStripMenuItem menuSaveAsProject;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuExitApplication;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnCopySetting;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem menuCopyItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuConnection;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineWrite;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineRead;
        private System.Windows.Forms.ToolStripMenuItem menuOnlineDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuDrarevoWeb;
        private System.Windows.Forms.ToolStripStatusLabel statusBarSettingCount;
        private System.Windows.Forms.ToolStripStatusLabel statusBarConnectionDirection;
        private System.Windows.Forms.ToolStripMenuItem menuRecentFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuFileBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuExportUnitFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripButton btnDeleteItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem menuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripButton btnPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnFileBrowser;
        private System.Windows.Forms.ToolStripMenuItem menuManagementTool;
        private System.Windows.Forms.ToolStripMenuItem menuReplaceDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem menuOpenUsersManual;
        private System.Windows.Forms.ToolStripMenuItem menuTool;
        private System.Windows.Forms.ToolStripMenuItem menuMLViewer;
        private System.ComponentModel.BackgroundWorker unitControlWorker;
        private System.Windows.Forms.ToolStripButton btnOnlineDiagnosis;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyItem;
        private System.Windows.Forms.ToolStripMenuItem menuInsertSetting;
        private System.Windows.Forms.ToolStripMenuItem menuCutSetting;
        private System.Windows.Forms.ToolStripMenuItem menuDeleteSetting;
        private System.Windows.Forms.ToolStripButton btnCutSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuReadUnitFile;
        private System.Windows.Forms.ToolStripMenuItem menuUpSetting;
        private System.Windows.Forms.ToolStripMenuItem menuDownSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menuCopyInsertSetting;
        private System.Windows.Forms.ToolStripMenuItem menuCutInsertSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menuFtpForwardState;
        private System.Windows.Forms.ToolStripMenuItem menuChagePLCSeries;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem menuUnitFileReadForICMem;
        private System.Windows.Forms.ToolStripMenuItem menuUnitFileWriteForICMem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem menuView;
        private System.Windows.Forms.ToolStripMenuItem menuSwitchDisplayLanguage;
        private System.Windows.Forms.ToolStripMenuItem menuPasteClipboardData;
        private System.Windows.Forms.ToolStripMenuItem menuInsertClipboardData;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region << メンバ変数 >>
        /// <summary>
        /// アクティブ画面
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.FormControl activeForm;
        /// <summary>
        /// ルートノード
        /// </summary>
        private TreeNode rootNode;
        /// <summary>
        /// システム設定中かどうかを示すフラグ
        /// </summary>
        private bool isTreeLocked;

        private string[] m_OpenProject;                                     //プロジェクト指定で開いた場合のプロジェクトファイル格納用配列

        //オンラインログ開始停止開始設定画面のコンボボックス保持用
        private int m_OnlineLoggingSettingsFormCmbIndex;

        //デバイス置換（IO編集）画面のコンボボックス保持用
        private int m_DeviceReplaceFormCmbIndex;

        //取込元選択画面表示対象メモリ種別
        private int m_nowTargetMemoryForICMem;

        //選択前画面フラグ
        private bool m_BeforeFormChangeFlg;

        //オンラインログ開始停止開始設定エラー用フラグ
        private bool m_BErrLoggingSettingInfo;

        //全オンログ開始停止指示設定エラー用フラグ
        private bool m_BErrAllLoggingSettingInfo;

        /////////////////「ネットワーク構成図」メニュー用//////////////////////////
        //ネットワーク構成調査中の表示制御用フラグ

        private bool m_OnlinDigShowFlg;
        /////////////////「ネットワーク構成図」メニュー用ここまで///////////////////

        //Gppの時の、プロジェクトコンバート後フラグ
        private bool isErrSettingForProject;

        //GX Works3起動失敗時のダイアログ実行のためのフラグ
        private bool m_DialogLockedFlg;

        //GX Works3選択コネクション情報の取得状態検知フラグ
        private bool GXW3CnctInfoSetFlg;

        #endregion << メンバ変数 >>

    }
}
