/*
 * Shows the logging type of one logging setting, picked by _settingControl.SettingIndex, as two
 * radio buttons for ALWAYS and TRIGGER. EnterPage opens a change in DataManager, loads the stored
 * type into the buttons and a backup field. LeavePage writes the checked type back and commits,
 * keeping the page open if the commit throws AppException. When the user switches type after
 * loading, DataChanged compares with the backup, may ask for confirmation, replaces the trigger
 * and line data with new objects, removes their tabs, refreshes the parent BaseForm's tree and
 * toolbar, and finally raises LoggingTypeChanged with the newly checked type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// [ロギング] - [ロギング設定] - [記録タイプ] ページです。
    /// </summary>
    public class LoggingTypeControl_LQCPU : PageControl
    {
        #region コントロール

        /// <summary>
        /// The container is passed to both custom radio buttons and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLoggingTypeTitle;
        private System.Windows.Forms.GroupBox grpLoggingType;
        private Ctrl.Component.CustomRadioButton rdoLoggingTypeAlways;
        private Ctrl.Component.CustomRadioButton rdoLoggingTypeTrigger;
        private System.Windows.Forms.Label lblLoggingType;
        private System.Windows.Forms.Label lblLoggingTypeAlways;
        private System.Windows.Forms.Label lblLoggingTypeTrigger;
        private System.Windows.Forms.GroupBox grpFileType;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null once InitializeComponent has run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text and layout come from the resource file; both radio buttons send CheckedChanged to
        /// DataChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTypeControl_LQCPU));
            this.lblLoggingTypeTitle = new System.Windows.Forms.Label();
            this.grpLoggingType = new System.Windows.Forms.GroupBox();
            this.rdoLoggingTypeAlways = new Ctrl.Component.CustomRadioButton(this.components);
            this.rdoLoggingTypeTrigger = new Ctrl.Component.CustomRadioButton(this.components);
            this.lblLoggingType = new System.Windows.Forms.Label();
            this.lblLoggingTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingTypeTrigger = new System.Windows.Forms.Label();
            this.grpFileType = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpLoggingType.SuspendLayout();
            this.grpFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingTypeTitle
            // 
            this.lblLoggingTypeTitle.AccessibleDescription = null;
            this.lblLoggingTypeTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingTypeTitle, "lblLoggingTypeTitle");
            this.lblLoggingTypeTitle.Name = "lblLoggingTypeTitle";
            // 
            // grpLoggingType
            // 
            this.grpLoggingType.AccessibleDescription = null;
            this.grpLoggingType.AccessibleName = null;
            resources.ApplyResources(this.grpLoggingType, "grpLoggingType");
            this.grpLoggingType.BackgroundImage = null;
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.rdoLoggingTypeTrigger);
            this.grpLoggingType.Controls.Add(this.lblLoggingType);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeAlways);
            this.grpLoggingType.Controls.Add(this.lblLoggingTypeTrigger);
            this.grpLoggingType.Name = "grpLoggingType";
            this.grpLoggingType.TabStop = false;
            // 
            // rdoLoggingTypeAlways
            // 
            this.rdoLoggingTypeAlways.AccessibleDescription = null;
            this.rdoLoggingTypeAlways.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingTypeAlways, "rdoLoggingTypeAlways");
            this.rdoLoggingTypeAlways.BackgroundImage = null;
            this.rdoLoggingTypeAlways.BoolValue = false;
            this.rdoLoggingTypeAlways.Name = "rdoLoggingTypeAlways";
            this.rdoLoggingTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeAlways.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingTypeTrigger
            // 
            this.rdoLoggingTypeTrigger.AccessibleDescription = null;
            this.rdoLoggingTypeTrigger.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingTypeTrigger, "rdoLoggingTypeTrigger");
            this.rdoLoggingTypeTrigger.BackgroundImage = null;
            this.rdoLoggingTypeTrigger.BoolValue = false;
            this.rdoLoggingTypeTrigger.Name = "rdoLoggingTypeTrigger";
            this.rdoLoggingTypeTrigger.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeTrigger.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingType
            // 
            this.lblLoggingType.AccessibleDescription = null;
            this.lblLoggingType.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingType, "lblLoggingType");
            this.lblLoggingType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingType.Name = "lblLoggingType";
            // 
            // lblLoggingTypeAlways
            // 
            this.lblLoggingTypeAlways.AccessibleDescription = null;
            this.lblLoggingTypeAlways.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingTypeAlways, "lblLoggingTypeAlways");
            this.lblLoggingTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeAlways.Name = "lblLoggingTypeAlways";
            // 
            // lblLoggingTypeTrigger
            // 
            this.lblLoggingTypeTrigger.AccessibleDescription = null;
            this.lblLoggingTypeTrigger.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingTypeTrigger, "lblLoggingTypeTrigger");
            this.lblLoggingTypeTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeTrigger.Name = "lblLoggingTypeTrigger";
            // 
            // grpFileType
            // 
            this.grpFileType.AccessibleDescription = null;
            this.grpFileType.AccessibleName = null;
            resources.ApplyResources(this.grpFileType, "grpFileType");
            this.grpFileType.BackgroundImage = null;
            this.grpFileType.Controls.Add(this.label1);
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            // 
            // LoggingTypeControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.grpFileType);
            this.Controls.Add(this.lblLoggingTypeTitle);
            this.Controls.Add(this.grpLoggingType);
            this.Name = "LoggingTypeControl_LQCPU";
            this.grpLoggingType.ResumeLayout(false);
            this.grpLoggingType.PerformLayout();
            this.grpFileType.ResumeLayout(false);
            this.grpFileType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region イベント

        /// <summary>
        /// イベントハンドラ
        /// </summary>
        /// <param name="loggingType"></param>
        public delegate void LoggingTypeEventHandler(LoggingType loggingType);

        /// <summary>
        /// ロギングタイプ変更イベント
        /// </summary>
        public event LoggingTypeEventHandler LoggingTypeChanged;

        #endregion

        #region メンバー変数

        /// <summary>
        /// Last accepted type; DataChanged acts only when the newly checked button differs from it,
        /// so repeated or reverting check events cause no second reset.
        /// </summary>
        private LoggingType loggingTypeBk = LoggingType.ALWAYS;

        /// <summary>
        /// False while EnterPage sets the buttons, so check events raised then skip the
        /// confirmation and reset branch of DataChanged.
        /// </summary>
        private bool isLoaded;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingTypeControl_LQCPU()
        {
            InitializeComponent();
        }

        #endregion

        #region PageControl イベント

        /// <summary>
        /// ページが表示された時の処理です。
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();
            // Redraws the page before the data is read.
            this.Refresh();

            // 唯一のインスタンスを取得
            DataManager dataMngr = DataManager.GetInstance();

            // 変更開始の通知
            dataMngr.StartChange();

            // Selects which entry of LoggingSettingDataArray this page reads and writes.
            int index = _settingControl.SettingIndex;

            // 対象のローカルインスタンスへの参照を取得
            LoggingTypeData loggingTypeData = dataMngr.SettingData.LoggingSettingDataArray[index].LoggingTypeData;
            this.isLoaded = false;

            // Any CheckedChanged raised by these assignments still reaches the part of DataChanged
            // that raises LoggingTypeChanged and sets _isChanged, which is why _isChanged is
            // cleared afterwards.
            this.rdoLoggingTypeAlways.BoolValue = loggingTypeData.LoggingType == LoggingType.ALWAYS;
            this.rdoLoggingTypeTrigger.BoolValue = loggingTypeData.LoggingType == LoggingType.TRIGGER;

            // データが変更されていないことにします。
            _isChanged = false;

            // データをロードし終えることにします。
            this.isLoaded = true;

            //一時バックアップのコピー
            this.loggingTypeBk = loggingTypeData.LoggingType;
        }

        /// <summary>
        /// ページが非表示になった時の処理です。
        /// </summary>
        /// <param name="isCanceled">キャンセルの有無</param>
        /// <param name="isRequiredCheck">表示状態に関わらずチェック必須の場合、ture:必須、false:必須でない</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base call may already set isCanceled, in which case nothing is written.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // キャンセルの有無のフラグを読み出します。
            if (isCanceled)
            {
                return;
            }

            // 唯一のインスタンスを取得
            DataManager dataMngr = DataManager.GetInstance();

            int index = _settingControl.SettingIndex;

            // 対象のローカルインスタンスへの参照を取得
            LoggingTypeData loggingTypeData = dataMngr.SettingData.LoggingSettingDataArray[index].LoggingTypeData;


            // The two checks are independent; if neither button is set the stored type is left as
            // it was.
            if (this.rdoLoggingTypeAlways.BoolValue)
            {
                loggingTypeData.LoggingType = LoggingType.ALWAYS;
            }
            if (this.rdoLoggingTypeTrigger.BoolValue)
            {
                loggingTypeData.LoggingType = LoggingType.TRIGGER;
            }

            // Commit ends the change opened by StartChange in EnterPage.
            try
            {
                // データの変更を確定
                dataMngr.Commit();
            }
            catch (AppException appEx)
            {
                appEx.ShowMessageBox(0, 0);
                // Setting isCanceled keeps the user on this page after the error message.
                isCanceled = true;
            }
        }

        #endregion

        #region 他のUIとのやりとり

        /// <summary>
        /// DataChanged
        /// </summary>
        /// <param name="sender">呼び出し元のオブジェクト</param>
        /// <param name="e">イベント情報</param>
        void DataChanged(object sender, EventArgs e)
        {
            if (isLoaded) // フォームのロードが終わった後だけ
            {
                bool bResult = false;


                ////記録タイプ(すべて記録)
                if (sender == rdoLoggingTypeAlways)
                {
                    if (rdoLoggingTypeAlways.Checked)
                    {
                        // Only a real switch from TRIGGER to ALWAYS needs confirmation and a
                        // reset.
                        if (this.loggingTypeBk == LoggingType.TRIGGER)
                        {
                            DataManager dataMngr = DataManager.GetInstance();
                            int nSIndex = _settingControl.SettingIndex;
                            // Collects confirmation messages, separated by CRLF; strRC is still
                            // empty at the first check, so no separator is added before the first
                            // message.
                            StringBuilder strRC = new StringBuilder();

                            LoggingControl_LQCPU ctrl = _settingControl as LoggingControl_LQCPU;
                            // The trigger message is added only if the trigger or line tab is
                            // currently listed.
                            if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingTrigger) ||
                                this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingLine))
                            {
                                if (!string.IsNullOrEmpty(strRC.ToString()))
                                {
                                    strRC.Append("\r\n");
                                }
                                strRC.Append(Properties.Resources.ChangeLoggingTypeTriggerInitConfirmMessage);
                            }

                            // クロック初期化不要の場合は取得しない
                            if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingInterval))
                            {
                                LoggingIntervalData loggingIntervalData
                                    = dataMngr.SettingData.LoggingSettingDataArray[nSIndex].LoggingIntervalData;
                                // Example: interval type BY_MILLI_SECONDS with IMilliSecond 0 adds
                                // the millisecond message.
                                if (loggingIntervalData.LoggingIntervalType
                                    == LoggingIntervalType.BY_MILLI_SECONDS && loggingIntervalData.IMilliSecond < 1)
                                {
                                    if (!string.IsNullOrEmpty(strRC.ToString()))
                                    {
                                        strRC.Append("\r\n");
                                    }
                                    strRC.Append(Properties.Resources.ChangeLoggingTypeIntervalMilliSecondInitConfirmMessage);
                                }
                            }

                            // With no collected message, the switch proceeds to the reset without
                            // a dialog.
                            if (!string.IsNullOrEmpty(strRC.ToString()))
                            {
                                string strAC
                                    = string.Format(Properties.Resources.ChangeLoggingTypeTriggerInitConfirmFormat, strRC.ToString());

                                Ctrl.Common.CtrlError cCerror = new Ctrl.Common.CtrlError(
                                                                                    GuiIconIdType.Inquiry,
                                                                                    (UInt16)GuiScreenIdType.DefaultScreen,
                                                                                    (UInt16)GuiUniqueCodeType.UniqueDefault,
                                                                                    strAC);
                                DialogResult dResult = cCerror.ShowMessageBox(MessageBoxButtons.YesNo);

                                // Any answer other than Yes rechecks Trigger; that re-enters
                                // DataChanged for the Trigger button, where the backup is still
                                // TRIGGER, so no reset happens there.
                                if (dResult != DialogResult.Yes)
                                {
                                    rdoLoggingTypeTrigger.Checked = true;
                                    rdoLoggingTypeTrigger.Focus();
                                    return;
                                }
                            }

                            // Both data objects are replaced and both tabs removed even when no
                            // confirmation was shown.
                            dataMngr.SettingData.LoggingSettingDataArray[nSIndex].LoggingTriggerData = new LoggingTriggerData();
                            dataMngr.SettingData.LoggingSettingDataArray[nSIndex].LoggingLineData = new LoggingLineData();

                            this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingTrigger);
                            this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingLine);

                            // Updating the backup here makes later check events for the same
                            // button skip this branch.
                            this.loggingTypeBk = LoggingType.ALWAYS;

                            // Tells the code below to store the type and refresh the tree and
                            // toolbar.
                            bResult = true;     // ラインロギング、記録トリガーは共にCPU RAMから読み込まれるため、初期化が必要
                        }
                    }
                }
                ////記録タイプ(トリガ記録)
                else if (sender == rdoLoggingTypeTrigger)
                {
                    if (rdoLoggingTypeTrigger.Checked)
                    {
                        if (this.loggingTypeBk == LoggingType.ALWAYS)
                        {
                            LoggingControl_LQCPU ctrl = _settingControl as LoggingControl_LQCPU;
                            // The confirmation is shown only if a trigger or line tab exists;
                            // otherwise the reset runs directly.
                            if (this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingTrigger) ||
                                this._settingControl.ListTabs.Contains(ctrl.TabPageLoggingLine))
                            {
                                Ctrl.Common.CtrlError cCerror = new Ctrl.Common.CtrlError(
                                                                                    GuiIconIdType.Error,
                                                                                    (UInt16)GuiScreenIdType.DefaultScreen,
                                                                                    (UInt16)GuiUniqueCodeType.UniqueDefault,
                                                                                    Properties.Resources.ChangeLoggingTypeAlwaysInitConfirmMessage);
                                // Any result other than OK rechecks Always, which re-enters
                                // DataChanged where the backup still equal to ALWAYS skips the
                                // reset.
                                if (cCerror.ShowMessageBox() != DialogResult.OK)
                                {
                                    rdoLoggingTypeAlways.Checked = true;
                                    rdoLoggingTypeAlways.Focus();
                                    return;
                                }
                            }

                            DataManager dataMngr = DataManager.GetInstance();
                            int nSIndex = _settingControl.SettingIndex;
                            dataMngr.SettingData.LoggingSettingDataArray[nSIndex].LoggingTriggerData = new LoggingTriggerData();
                            dataMngr.SettingData.LoggingSettingDataArray[nSIndex].LoggingLineData = new LoggingLineData();

                            this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingTrigger);
                            this._settingControl.ListTabs.Remove(ctrl.TabPageLoggingLine);

                            this.loggingTypeBk = LoggingType.TRIGGER;

                            // 追加画面のときは表示しない
                            if (!this._settingControl.IsNew)
                            {
                                // Shown only when editing an existing setting, not on the add
                                // screen.
                                MessageBox.Show(this,
                                    Properties.Resources.LoggingSettingTypeRecConfirmMsg,
                                    Properties.Resources.MessageBoxCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                            }

                            bResult = true;     // ラインロギング、記録トリガーは共にCPU RAMから読み込まれるため、初期化が必要
                        }
                    }
                }

                // The type is written into the setting data before the tree panel is rebuilt so
                // the tree shows the new type; this runs only after a reset and only when the page
                // sits on a BaseForm.
                if (bResult == true && this.ParentForm is Frm.Common.BaseForm)
				{
					// 唯一のインスタンスを取得
					DataManager dataMngr = DataManager.GetInstance();

					//記録タイプ(ロギング設定の場合は設定名)の取得
					LoggingTypeData loggingTypeData = dataMngr.SettingData.LoggingSettingDataArray[ _settingControl.SettingIndex].LoggingTypeData;
					if ( this.rdoLoggingTypeAlways.BoolValue)
					{
						loggingTypeData.LoggingType = LoggingType.ALWAYS;
					}
					if ( this.rdoLoggingTypeTrigger.BoolValue)
					{
						loggingTypeData.LoggingType = LoggingType.TRIGGER;
					}

					( ( Frm.Common.BaseForm )this.ParentForm ).ShowTreePanel( new Ctrl.Detail.FormTypeData( Ctrl.Common.FormType.LoggingSetting, _settingControl.SettingIndex , 0 ) );
                    ((Frm.Common.BaseForm)this.ParentForm).InterfaceShowToolBar();
				}
            }

            // Both buttons raise CheckedChanged on a switch; only the one becoming checked raises
            // LoggingTypeChanged, so subscribers get one notification per switch.
            if (sender == rdoLoggingTypeAlways && rdoLoggingTypeAlways.Checked
                || sender == rdoLoggingTypeTrigger && rdoLoggingTypeTrigger.Checked)
            {
                DataChangedLoggingType(sender);
            }

            // データが変更されているかどうかを表わすプロパティに true を設定します。
            this._isChanged = true;
        }

        /// <summary>
        /// The new LoggingTypeData only carries the type to the event; it is not stored in
        /// DataManager.
        /// </summary>
        void DataChangedLoggingType(object sender)
        {
            // ロギングデータクラスの参照を取得する
            LoggingTypeData loggingTypeData = new LoggingTypeData();

            // 各項目の値を設定する
            if (this.rdoLoggingTypeAlways.BoolValue)
            {
                loggingTypeData.LoggingType = LoggingType.ALWAYS;
            }
            if (this.rdoLoggingTypeTrigger.BoolValue)
            {
                loggingTypeData.LoggingType = LoggingType.TRIGGER;
            }

            // データが変化した場合は、フォームにイベントを投げて、カテゴリ名の情報を更新させる
            if (sender == rdoLoggingTypeAlways || sender == rdoLoggingTypeTrigger)
            {
                // Subscribers are optional; without any, nothing is raised.
                if (this.LoggingTypeChanged != null)
                {
                    this.LoggingTypeChanged(loggingTypeData.LoggingType);
                }
            }
        }

        #endregion
    }
}
