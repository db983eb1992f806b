/*
 * A text box for label names that lets every typed character through and judges the label when
 * TextBoxValidating is called. Validation runs the base check first, then the virtual CheckLabel,
 * which calls DataManager.CheckLabel in a mode that derived boxes can change. On a label error the
 * message is chosen by the type of the first error, and the text is rolled back to backupFocus.
 * TextChanged caps the text by byte length rather than character count.
 * TextBoxValidatingPreprocess switches the active logging setting's code page to Unicode when the
 * project supports it.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.Error;
using ProjectFileManager = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.ProjectFileData;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// ラベル名を入力するためのテキストボックス
    /// </summary>
    public class CustomLabelTextBox : CustomCharTextBox
    {
        /// <summary>
        /// コンポーネントデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomLabelTextBox()
        {
          InitializeComponent();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// コントロール読み込み時処理
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Set after base.OnCreateControl so it replaces any IME mode applied during base
            // creation.
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        }

        /// <summary>
        /// 文字チェック
        /// </summary>
        /// <param name="c">文字</param>
        /// <returns>true:許可, false:禁止</returns>
        protected override bool KeyCheck(Char c)
        {
            // Every character is allowed at key level, since label content is checked as a whole
            // during validation.
            return true;
        }          

        /// <summary>
        /// 文字列のチェック
        /// </summary>
        /// <param name="text">設定文字列</param>
        /// <returns>エラーの種類</returns>
        protected override AppCheckResult Check(string text)
        {
            return new AppCheckResult();
        }

         /// <summary>
        /// 認証処理
        /// </summary>
        public virtual bool TextBoxValidating(string emptyMessage = "", GuiIconIdType emptyIcon = GuiIconIdType.Information,
            string invalidInputMessage = "", GuiIconIdType invalidInputIcon = GuiIconIdType.Information,
            string outOfRangeMessage = "", GuiIconIdType outOfRangeIcon = GuiIconIdType.Information,
            string fatalErrorMessage = "", GuiIconIdType fatalIcon = GuiIconIdType.Information)
        {
            // The base check gets six message arguments, not the fatal-error ones; if it fails,
            // its false is returned without a label check.
            bool result = base.TextBoxValidating(emptyMessage, emptyIcon, invalidInputMessage, invalidInputIcon, outOfRangeMessage, outOfRangeIcon);

            if (!result)
            {
                return result;
            }

            // Empty text counts as valid here and skips the label check.
            if (string.IsNullOrEmpty(this.Text))
            {
                return true;
            }

            //フォーカスを失ったら文字列チェックを実施
            DataManagerCheckResult returnInfo = this.CheckLabel(this.Text);
            result = !returnInfo.IsError;

            //OKのパターンであれば処理を終了
            if (result)
            {
                return result;
            }

            //NGであった場合内容によってメッセージを変更
            DataManagerError error = returnInfo.ErrorList[0] as DataManagerError;

            //文字列異常
            if (error is LabelCheckError)
            {
                new Ctrl.Common.CtrlError(invalidInputIcon, 0, 0, invalidInputMessage).ShowMessageBox();
            }
            //致命的エラー
            else if (error is LabelFatalError)
            {
                new Ctrl.Common.CtrlError(fatalIcon, 0, 0, fatalErrorMessage).ShowMessageBox();
            }

            // Every failed label check restores the text saved on focus entry and returns false.
            this.Text = this.backupFocus;

            return result;
        }

        /// <summary>
        /// 文字列のチェックを行います。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected virtual DataManagerCheckResult CheckLabel(string text)
        {
            // On success StringValue is assigned its current value, which runs its setter once
            // more.
            DataManagerCheckResult ret = DataManager.CheckLabel(text, DeviceCheckMode.General);
            if (!ret.IsError)
            {
                string work = this.StringValue;
                this.StringValue = work;
            }
            return ret;
        }

        #region イベント

        /// <summary>
        /// 文字が変わった時・ポップアップの変更・IMEの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void CustomTextBox_TextChanged(object sender, EventArgs e)
        {
            // Text is capped at twice MaxLength in the units AppUtil.GetTextBytesLength returns.
            // With MaxLength 16, text measuring 33 reverts to backupChanged while 32 is kept.
            string workStr = this.Text;

            //添字の解釈をIMEサイズで行う
            if (AppUtil.GetTextBytesLength(workStr) > ((this.MaxLength) * 2))
            {
                // エラーだったら前回の値に変更
                workStr = backupChanged;
            }

            // 20041108 修正 ライティング時IMEエラー回避
            this.Text = workStr;
            backupChanged = workStr;

            // The tooltip is refreshed for every change, including a reverted one.
            this.SetToolTip();
        }

        #endregion

        /// <summary>
        /// ラベル設定の文字コード設定処理
        /// </summary>
        /// <remarks>機能拡張対応 TextBoxValidating処理の最初に行うので注意</remarks>
        protected override void TextBoxValidatingPreprocess()
        {
            DataManager dataManager = DataManager.GetInstance();

            ProjectFileManager fileManager = dataManager.ProjectData.ProjectFileData;
            // This does nothing unless the project file reports IsSupportEasySocketW.
            if(!fileManager.IsSupportEasySocketW())
            {
                return;
            }

            int activeIndex = AppBaseManager.GetInstance().IActiveSettingIndex;
            // An active index below 0 or past the logging setting count leaves every setting
            // untouched.
            if(activeIndex < 0 || activeIndex >= dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
            {
                return;
            }

            if(dataManager.SettingData != null && dataManager.SettingData.LoggingSettingDataArray[activeIndex] != null)
            {
                // Only the active logging setting, when present, gets Unicode's code page.
                dataManager.SettingData.LoggingSettingDataArray[activeIndex].ICodePage = Encoding.Unicode.CodePage;
            }
        }

        #endregion //メソッド

        #region [dispose]       -2014.12.08
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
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
