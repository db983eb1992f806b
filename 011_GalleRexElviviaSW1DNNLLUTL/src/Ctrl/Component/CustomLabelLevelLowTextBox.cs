/*
 * A label text box that differs from CustomLabelTextBox only in its CheckLabel override. That
 * override validates labels in LowTrigger mode, so the parent's validation checks this box's text
 * by low-trigger rules.
 */
using System.ComponentModel;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 低レベル・トリガラベル名を入力するためのテキストボックス
    /// </summary>
    public class CustomLabelLevelLowTextBox : CustomLabelTextBox
    {
        /// <summary>
        /// コンポーネントデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomLabelLevelLowTextBox()
        {
          InitializeComponent();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 文字列のチェックを行います。
        /// </summary>
        /// <remarks>
        /// 低レベルのラベル名邪教仕様では16文字まで使える為、チェック仕様を変更
        /// </remarks>
        /// <param name="text"></param>
        /// <returns></returns>
        protected override DataManagerCheckResult CheckLabel(string text)
        {
            // LowTrigger takes the place of the General mode used by the parent's CheckLabel.
            DataManagerCheckResult ret = DataManager.CheckLabel(text, DeviceCheckMode.LowTrigger);
            if (!ret.IsError)
            {
                // On success StringValue is assigned its own current value, which runs its setter
                // once more, just as the parent does.
                string work = this.StringValue;
                this.StringValue = work;
            }
            return ret;
        }

        #endregion //メソッド

        #region [dispose]       -2014.12.08
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components comes from this class's own InitializeComponent, and the parent's
            // resources are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region [Windows フォーム デザイナで生成されたコード] -2014.12.08
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
