/*
 * Edits the project comment kept in the shared DataManager settings. Entering the screen starts a
 * change on the DataManager, loads the stored comment into the text box and clears the changed
 * flag. Later edits set the flag through the TextChanged handler wired in the designer. Leaving
 * writes the box text back and commits; an AppException from the commit is shown and cancels the
 * leave.
 */
using System;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.dat.DataConst;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU
{
    //================================================
    // LCPU・QCPU共通  プロジェクト管理オプション
    //================================================

    /// <summary>
    /// プロジェクト制御
    /// </summary>
    public partial class ProjectControl_LQCPU : FormControl
    {
        // コンストラクタ
        /// <summary>
        /// プロジェクト管理画面(LCPU・QCPU共通)
        /// </summary>
        public ProjectControl_LQCPU()
        {
            InitializeComponent();

            // Replaces the item name the designer assigned to this box.
            txtComment.ItemName = Resources.ProjectControlTxtCommentItemName;
            txtComment.MaxLength = 1024;

        }

        #region オーバーライドメソッド

        /// --------------------------------------------------------------
        /// <summary>
        /// 画面表示要求時に呼ばれます。
        /// </summary>
        /// <!--
        /// 【機能説明】
        ///   画面表示。
        /// 【引　数】
        ///   　なし
        /// 【戻り値】
        ///   　なし
        /// -->
        /// --------------------------------------------------------------
        public override void EnterForm()
        {
            base.EnterForm();

            // 表示データを取得して各入力欄に反映させる
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();
            // Assigning Text raises TextChanged, which sets _isChanged, so the flag must be
            // cleared after this line, not before.
            txtComment.Text = dataManager.SettingData.StrComment;

            _isChanged = false;
        }// End of EnterForm

        /// --------------------------------------------------------------
        /// <summary>
        /// 画面離脱要求時に呼ばれます。
        /// </summary>
        /// <param name="isCanceled">離脱がキャンセルされたかどうかを返します</param>
        /// <!--
        /// 【機能説明】
        ///   画面離脱。
        /// 【戻り値】
        ///   　なし
        /// -->
        /// --------------------------------------------------------------
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            DataManager dataManager = DataManager.GetInstance();

            // Copied back every time, whether or not _isChanged is set.
            dataManager.SettingData.StrComment    = txtComment.Text;


            // 設定を適用する
            try
            {
                dataManager.Commit();
            }
            catch (AppException exc)
            {
                // エラーメッセージ表示
                exc.ShowMessageBox(0, 0);

                // Cancelling keeps the user on this screen; the text already copied into
                // SettingData is not reverted here.
                isCanceled = true;
            }
        }// End of LeaveForm


        private void DataChanged( object sender, EventArgs e )
        {
            _isChanged = true;
        }
        #endregion
    }
}
