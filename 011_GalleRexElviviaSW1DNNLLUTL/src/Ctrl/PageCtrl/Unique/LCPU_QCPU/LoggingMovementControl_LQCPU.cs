/*
 * A wizard page that lets the user choose between two radio options and stores the choice as the
 * BloggingIntervalStart flag of the selected logging setting. EnterPage calls StartChange, loads
 * the flag into the radio buttons and clears the change flag. LeavePage writes rdoExe back and
 * calls Commit unless leaving was canceled. _settingControl.SettingIndex picks the setting entry
 * on both sides, so it must be the same index at enter and leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
	/// <summary>
	/// サンプリング移動先設定ページ コントロールクラス(Qシリーズ用)
	/// </summary>
	public class LoggingMovementControl_LQCPU : PageControl
	{
		#region 内部変数定義

		/// <summary>
		/// コンポーネント管理
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// サンプリング移動先設定タイトルラベル
		/// </summary>
		private Label lblLoggingMovementTitle;
		/// <summary>
		/// 移動先グループボックス
		/// </summary>
		private GroupBox groupBox1;
		/// <summary>
		/// サンプリング結果ラジオボタン
		/// </summary>
		private RadioButton rdoStop;
		/// <summary>
		/// 実行中ラジオボタン
		/// </summary>
		private RadioButton rdoExe;
		/// <summary>
		/// サンプリング結果ラベル
		/// </summary>
		private Label lblLoggingComplete;

		#endregion

		#region 外部公開関数
		
		/// <summary>
		/// サンプリング移動先設定ページコントロール(Qシリーズ用)デフォルトコンストラクタ
		/// </summary>
		public LoggingMovementControl_LQCPU()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}
		#endregion


		#region 外部公開関数
		/// <summary>
		/// ページ開始時に呼ばれるメソッド
		/// </summary>
		public override void EnterPage()
		{
			// 基底処理
			base.EnterPage();

			// データを操作するインスタンスを取得
			var manager = DataManager.GetInstance();

			manager.StartChange();

			// 選択されているデータを取得
			var settingIndex = _settingControl.SettingIndex;
			// The same SettingIndex lookup is repeated in LeavePage, so both methods read and
			// write the same LoggingIntervalData entry.
			var data = manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

			// 値をコントロールにセット
			this.rdoExe.Checked = data.BloggingIntervalStart;
			// Both buttons are set explicitly, so true checks rdoExe and false checks rdoStop,
			// exactly one of them.
			this.rdoStop.Checked = !data.BloggingIntervalStart;

			// Setting rdoExe.Checked above can raise CheckedChanged and set _isChanged, so it is
			// cleared last to keep loaded values from counting as user edits.
			_isChanged = false;
		}


		/// <summary>
		/// ページ終了時に呼ばれるメソッド
		/// </summary>
		/// <param name="isCanceled">
		/// [O] ページ終了時に取消されたらTrue、取消さなければFalse
		/// </param>
		/// <param name="isRequiredCheck">
		/// [I] ページ終了時に必須項目のチェックをするのであればTrue
		/// </param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// When the base class cancels, nothing is written or committed.
			if(isCanceled)
			{
				return;
			}

			// CheckRequired returns true unconditionally, so only the base class can cancel
			// leaving this page.
			if(!CheckRequired())
			{
				isCanceled = true;
				return;
			}


			// データを操作するインスタンスを取得
			var manager = DataManager.GetInstance();

			// 選択されているデータを取得
			var settingIndex = _settingControl.SettingIndex;
			var data = manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

			// 画面のデータをデータ管理クラスに反映
			data.BloggingIntervalStart = this.rdoExe.Checked;

			// Only rdoExe.Checked is stored, because rdoStop is always its opposite.
			manager.Commit();
		}
		/// <summary>
		/// 必須チェック
		/// </summary>
		/// <returns>
		/// チェック結果
		/// OK : true
		/// NG : false
		/// </returns>
		private bool CheckRequired()
		{
			//入力可能な項目が無いため不要。
			return true;

		}
		#endregion


		#region 内部関数定義
		/// <summary>
		/// コントロールで使用している全てのリソースに対して、
		/// 外部からメモリを開放する呼出があった時
		/// もしくは、コントロールが消滅する時に
		/// 各ディスポーザを呼び出すメソッド
		/// </summary>
		/// <param name="disposing">true = Dispose　false = Finalizer</param>
		protected override void Dispose(bool disposing)
		{
			// Child components are disposed only on an explicit Dispose, not from the finalizer.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer で生成したコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingMovementControl_LQCPU));
            this.lblLoggingMovementTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoStop = new System.Windows.Forms.RadioButton();
            this.rdoExe = new System.Windows.Forms.RadioButton();
            this.lblLoggingComplete = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingMovementTitle
            // 
            this.lblLoggingMovementTitle.AccessibleDescription = null;
            this.lblLoggingMovementTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingMovementTitle, "lblLoggingMovementTitle");
            this.lblLoggingMovementTitle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblLoggingMovementTitle.Name = "lblLoggingMovementTitle";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.rdoStop);
            this.groupBox1.Controls.Add(this.rdoExe);
            this.groupBox1.Controls.Add(this.lblLoggingComplete);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoStop
            // 
            this.rdoStop.AccessibleDescription = null;
            this.rdoStop.AccessibleName = null;
            resources.ApplyResources(this.rdoStop, "rdoStop");
            this.rdoStop.BackgroundImage = null;
            this.rdoStop.Name = "rdoStop";
            this.rdoStop.TabStop = true;
            this.rdoStop.UseVisualStyleBackColor = true;
            // 
            // rdoExe
            // 
            this.rdoExe.AccessibleDescription = null;
            this.rdoExe.AccessibleName = null;
            resources.ApplyResources(this.rdoExe, "rdoExe");
            this.rdoExe.BackgroundImage = null;
            this.rdoExe.Name = "rdoExe";
            this.rdoExe.TabStop = true;
            this.rdoExe.UseVisualStyleBackColor = true;
            this.rdoExe.CheckedChanged += new System.EventHandler(this.rdoExe_CheckedChanged);
            // 
            // lblLoggingComplete
            // 
            this.lblLoggingComplete.AccessibleDescription = null;
            this.lblLoggingComplete.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingComplete, "lblLoggingComplete");
            this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingComplete.Name = "lblLoggingComplete";
            // 
            // LoggingMovementControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingMovementTitle);
            this.Font = null;
            this.Name = "LoggingMovementControl_LQCPU";
            this.Load += new System.EventHandler(this.LoggingMovementControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private void rdoExe_CheckedChanged(object sender, System.EventArgs e)
		{
			// Selecting rdoStop unchecks rdoExe, so this single handler marks the page changed for
			// either choice.
			_isChanged = true;
		}

		private void LoggingMovementControl_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
