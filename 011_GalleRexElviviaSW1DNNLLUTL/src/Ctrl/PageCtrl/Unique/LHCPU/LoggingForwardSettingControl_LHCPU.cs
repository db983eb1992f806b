/*
 * A WinForms page that edits the log-forwarding (FTP transfer) settings for one logging slot, the
 * slot picked by _settingControl.SettingIndex. EnterPage starts a DataManager change and loads the
 * slot's stored LoggingForwardSetting into the checkboxes, the text boxes and a working clone,
 * m_FtpData. LeavePage validates the input, builds a fresh LoggingForwardSetting from the controls
 * and commits it. The grid shows one row per slot: the current slot's row comes from m_FtpData,
 * and every other row comes from stored data, with passwords masked. Copy, paste and clear
 * exchange FtpData objects through the clipboard, encrypting the password on copy and decrypting
 * it on read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
	/// <summary>
	/// Overrides PageControl's page-entry, page-leave and menu-availability hooks; _settingControl,
	/// _isChanged and _bleavePage are inherited from that base.
	/// </summary>
	public class LoggingForwardSettingControl_LHCPU : PageControl
	{
		#region メンバ変数

		/// <summary>FTP情報</summary>
		private FtpData m_FtpData;

		/// <summary>FTP情報バッファ</summary>
		private FtpData m_FtpDataCopyBuf;

		/// <summary>グリッド列番号：No.</summary>
		public const int m_iGColNo = 0;

		/// <summary>グリッド列番号：FTPサーバ</summary>
		public const int m_iGColSrv = 1;

		/// <summary>グリッド列番号：ログインユーザ名</summary>
		public const int m_iGColUserName = 2;

		/// <summary>グリッド列番号：パスワード</summary>
		public const int m_iGColPass = 3;

		/// <summary>グリッド列番号：ディレクトリ</summary>
		public const int m_iGColDir = 4;

		/// <summary>グリッド列番号：転送方式</summary>
		public const int m_iGColFtpMode = 5;

		#endregion

		#region コントロール

		/// <summary>
		/// Passed to the context menu strip and grid constructors in InitializeComponent, so
		/// Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnFtpSetting;
		private System.Windows.Forms.CheckBox chkTransferEnable;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
		private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
		private System.Windows.Forms.Label lblDestinationList;
		private System.Windows.Forms.Label lblLoggingSaveTitle;
		/// <summary>
		/// Connection timeout box, checked against 1–30 by ChkTxtBoxRange and reset to 10 by
		/// RedrawControls when transfer is switched off with a bad value.
		/// </summary>
		private CustomIpAddressTextBox txtTimeOut;
		private System.Windows.Forms.Label lblTimeOutUnit;
		private System.Windows.Forms.Label lblTimeOut;
		private System.Windows.Forms.Label lblListNotes;
		private System.Windows.Forms.CheckBox chkDeleteTransferCompleteFileEnable;
		private System.Windows.Forms.Label lblMatchDirectoryConfiguration;
		private System.Windows.Forms.Label lblLogForward;
		/// <summary>
		/// Retry time box, checked against 1–1440 and reset to 1 when transfer is switched off with
		/// a bad value.
		/// </summary>
		private CustomIpAddressTextBox txtRetryTime;
		private System.Windows.Forms.Label lblRetryTimeUnit;
		private System.Windows.Forms.Label lblRetryTime;
		private System.Windows.Forms.Label lblLogForwardRetryTime;
		private System.Windows.Forms.CheckBox chkMatchDirectoryConfiguration;
		private System.Windows.Forms.Label lblDeleteTransferCompleteFile;
		/// <summary>
		/// Designer sets 11 rows; row Rows.Fixed + n shows slot n, and only the current slot's row
		/// can be pasted into or cleared from this page.
		/// </summary>
		private CustomFlexGrid grdForwardSetting;

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LoggingForwardSettingControl_LHCPU()
		{
			// Must run first, because every following line touches controls it creates.
			InitializeComponent();

			//リソースのラベルは有効か否かをLabelのEnableプロパティに持たせているが、
			//designerでの開発を無効化しているため、下記にて制御する。
			lblLogForward.Enabled = false;
			btnFtpSetting.Enabled = false;
			lblDestinationList.Enabled = false;
			grdForwardSetting.Enabled = false;
			lblListNotes.Enabled = false;
			lblTimeOut.Enabled = false;
			txtTimeOut.Enabled = false;
			lblTimeOutUnit.Enabled = false;
			lblRetryTime.Enabled = false;
			txtRetryTime.Enabled = false;
			lblRetryTimeUnit.Enabled = false;
			lblLogForwardRetryTime.Enabled = false;
			chkMatchDirectoryConfiguration.Enabled = false;
			lblMatchDirectoryConfiguration.Enabled = false;
			chkDeleteTransferCompleteFileEnable.Enabled = false;
			//6,7行とデザイナで表示させるため、グリッドの行の高さを調整する
			if (Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
			{
				// Taller rows (18 instead of the designer's 16) apply only under the zh-CN UI
				// culture.
				grdForwardSetting.Rows.DefaultSize = 18;
			}
			lblMatchDirectoryConfiguration.Enabled = false;
		}

		#region 外部アクセス

		/// <summary>
		/// Loads the slot's settings into the page; the change started here is committed only by
		/// LeavePage.
		/// </summary>
		public override void EnterPage()
		{
			base.EnterPage();

			DataManager instance = DataManager.GetInstance();

			// トランザクション開始
			instance.StartChange();

			//設定情報作成
			int currentIdx = this._settingControl.SettingIndex;
			// The slot's entry is dereferenced directly, so it must be non-null whenever this page
			// is entered.
			LoggingForwardSetting forwardSetting = instance.SettingData.LoggingSettingDataArray[currentIdx].LoggingForwardSetting;

			// A change in Checked raises CheckedChanged, which is wired to DataChanged and sets
			// _isChanged; that is why the flag is cleared at the end of this method.
			chkTransferEnable.Checked = forwardSetting.BTransferEnable;							// ファイル転送機能
			// CheckedChanged does not fire when the value is unchanged, so the enabled states are
			// refreshed explicitly.
			RedrawControls(chkTransferEnable);

			// "{0:d}" writes the integer as plain decimal, for example 10 becomes "10".
			txtTimeOut.StringValue = String.Format( "{0:d}", forwardSetting.ITimeOut );			// FTPサーバ接続要求タイムアウト時間
			txtRetryTime.StringValue = String.Format( "{0:d}", forwardSetting.IRetryTime );			// ファイル転送リトライ時間
			chkMatchDirectoryConfiguration.Checked = forwardSetting.BMatchDirectoryConfigurationEnable; // ファイル転送先に同一ディレクトリ作成 

			//記録媒体がFTPの場合は、転送完了ファイル削除をON固定にする。
			if (instance.SettingData.LoggingSettingDataArray[currentIdx].LoggingTypeData.MemoryType == MemoryType.MemoryFtp)
			{
				// Writes straight into the stored setting; RedrawControls keeps the checkbox
				// disabled for an FTP medium, so the user cannot clear the flag.
				forwardSetting.BDeleteFileEnable = true;
			}
			chkDeleteTransferCompleteFileEnable.Checked = forwardSetting.BDeleteFileEnable;			// ファイル転送完了ファイルを削除する

			// Works on a clone, so the dialog, paste and clear edit only this copy until LeavePage
			// writes it back.
			m_FtpData = ( FtpData )forwardSetting.FtpSetting.Clone();								// FTPサーバ送信先一覧
			// Runs after m_FtpData is assigned, so the current slot's row shows the working copy.
			UpdataFtpSetting();

			//コントロール内容が変更されたか
			_isChanged = false;
		}

		/// <summary>
		/// Base runs first; if the caller or base has already cancelled, nothing is validated or
		/// saved.
		/// </summary>
		public override void LeavePage( ref bool isCanceled, bool isRequiredCheck )
		{
			base.LeavePage( ref isCanceled, isRequiredCheck );

			//↓↓キャンセルの場合はDB変更しない
			if(isCanceled)
			{
				return;
			}
			
			//必須チェック
			if(!CheckRequired())
			{
				// Setting isCanceled keeps the user on this page.
				isCanceled	= true;
				return ;
			}

			DataManager instance = DataManager.GetInstance();

			// A new object is built and every field is filled from the controls, so nothing from
			// the stored instance carries over.
			LoggingForwardSetting forwardSetting = new LoggingForwardSetting();
			
			forwardSetting.BTransferEnable = chkTransferEnable.Checked;						// ファイル転送機能
			// Convert.ToInt32 throws on text that is not a number. With transfer off,
			// CheckRequired skips the range checks, so this relies on RedrawControls having reset
			// bad text to defaults when transfer was turned off.
			forwardSetting.ITimeOut = Convert.ToInt32( txtTimeOut.StringValue.ToString() );  // FTPサーバ接続要求タイムアウト時間
			forwardSetting.IRetryTime = Convert.ToInt32(txtRetryTime.StringValue.ToString() );  // ファイル転送リトライ時間
			forwardSetting.BMatchDirectoryConfigurationEnable = chkMatchDirectoryConfiguration.Checked; // ファイル転送先に同一ディレクトリ作成 
			forwardSetting.BDeleteFileEnable = chkDeleteTransferCompleteFileEnable.Checked;  // ファイル転送完了ファイルを削除する
			// Cloned again so later edits on this page cannot reach the saved object.
			forwardSetting.FtpSetting = ( FtpData )m_FtpData.Clone();  // FTPサーバ送信先一覧

			//格納インデックス取得
			int currentIdx = this._settingControl.SettingIndex;
			// Replaces the slot's whole forwarding setting.
			instance.SettingData.LoggingSettingDataArray[currentIdx].LoggingForwardSetting = forwardSetting;

			// トランザクションコミット
			instance.Commit();

			//m_FtpDataCopyBufは情報を保持させずクリアする。
			m_FtpDataCopyBuf = null;

		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns>必須チェック結果：true :問題ない　false :問題有</returns>
		private bool CheckRequired()
		{
			// Returns true when transfer is off. Otherwise it checks timeout, then retry, then the
			// FTP destination, and the first failure skips the later checks, so only one message
			// appears.
			bool bCheckResult = true;
			if( chkTransferEnable.Checked == true )
			{
				// FTPサーバ接続要求タイムアウト時間チェック
				bCheckResult = ChkTxtBoxRange( txtTimeOut );
				if( bCheckResult == false )
				{
					// The failing box is rolled back and focused, so the user lands on it.
					txtTimeOut.RollbackText();
					txtTimeOut.Focus();
				}

				// ファイル転送リトライ時間
				if( bCheckResult == true )
				{
					bCheckResult = ChkTxtBoxRange( txtRetryTime );
					if( bCheckResult == false )
					{
						txtRetryTime.RollbackText();
						txtRetryTime.Focus();
					}
				}

				// ファイル転送の機能ONになっているのに、FTP未設定はエラー
				if( bCheckResult == true && m_FtpData.IsDefault() == true )
				{
					// Transfer is enabled but the working FTP data is still default, meaning no
					// destination has been set.
					MessageBox.Show( this, 
							         Properties.Resources.FtpSrvNoSettingMsg,
								     Properties.Resources.HSDL_UTL_TITLE,
								     MessageBoxButtons.OK,
									 MessageBoxIcon.Information );
					
					grdForwardSetting.Focus();
					// Selects the current slot's row, for example Rows.Fixed 1 and SettingIndex 2
					// give row 3.
					grdForwardSetting.Row = grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex;
					bCheckResult = false;
				}
			}
			return bCheckResult;
		}

		/// <summary>
		/// 入力検証イベント
		/// </summary>
		private void txt_Validating( object sender, CancelEventArgs e )
		{
			// Set up front and cleared only on the failure paths below.
			_bleavePage = true;

			// 戻るボタンがフォーカスされている時は処理を抜ける
			// (ここに来る前にPageControl.OnValidatingを抜けてきているのでチェックは確実に通るはず) 
			if ( ActiveControl == null && ((LoggingControl_LHCPU)_settingControl).IsCancelBtmFocused((CustomCharTextBox)sender ) )
			{
				// These casts require the host to be a LoggingControl_LHCPU and the sender a
				// CustomCharTextBox. Returning here skips validation, so the user can leave
				// through the cancel button without fixing the value.
				return;
			}

			// 設定不可を検出している場合は処理を抜ける
			if ( ( this.ParentForm is Frm.Common.BaseForm ) &&
				   ( ( Frm.Common.BaseForm )this.ParentForm ).IsChangeForm() )
			{
				// When the parent form reports IsChangeForm, validation is skipped.
				return;
			}

			// ファイル転送機能のチェックボックス以外
			if ( this.ActiveControl != this.chkTransferEnable )
			{
				//小画面名の作成（必須入力欄の場合はメッセージ用にコロンをつける）
				string strSetting		= Properties.Resources.SettingListLoggingFtpSetting + ":";
	            // Each of the three context strings goes to TextBoxValidating with the DefaultMask
	            // icon to build its message.
	            string strSubWindow		= Properties.Resources.ProjectFrameLogginSetting + ":";
		        string strCenterDetail	= Properties.Resources.ProjectComponentOutlines;
		        
				//エディットボックスの入力チェック
				if(!((CustomTextBox)sender).TextBoxValidating(
						strSetting,GuiIconIdType.DefaultMask,
						strSubWindow,GuiIconIdType.DefaultMask,
						strCenterDetail,GuiIconIdType.DefaultMask) )
				{
					// e.Cancel keeps focus in the box until the text passes.
					e.Cancel = true;
					_bleavePage = false;
					return;
				}

				//検証を実行し、エラーが発生したら処理を中止する				
				if( !ChkTxtBoxRange( ( CustomTextBox )sender ) )
				{
					// A range failure also rolls the text back, unlike the format failure above.
					e.Cancel = true;
					((CustomTextBox)sender).RollbackText();
					_bleavePage = false;
					return;
				}
			}
		}

		/// <summary>
		/// テキストボックスの入力範囲チェック
		/// </summary>
		private bool ChkTxtBoxRange(CustomTextBox txtBox)
		{
			// Disabled boxes always pass. Example: retry text "1500" parses, 1440 < 1500, so the
			// range message shows 1, 1440 and the unit, and the method returns false.
			bool bReturn = true;

			if(txtBox.Enabled)
			{

				// Defaults are the timeout range and unit; they are switched only when the box is
				// txtRetryTime.
				int iMin = 1;
				int iMax = 30;
				string sUnit = Properties.Resources.FtpTimeOutUnit;
				// ファイル転送リトライ時間の場合は範囲と単位を切り替える
				if( txtBox == this.txtRetryTime )
				{
					iMin = 1;
					iMax = 1440;
					sUnit = Properties.Resources.FtpRetryTimeUnit;
				}

				// Text that is not numeric, such as "" or "abc", and values too large for Int32
				// throw, and the catch reports them as invalid input.
				try
				{
					//入力値を数値に変換する
					int iInput = Convert.ToInt32( txtBox.StringValue.ToString() );
					//入力値の検証をする
					if( ( iInput < iMin ) || ( iMax < iInput ) )
					{
						// The format string receives the minimum, maximum and unit in that order.
						MessageBox.Show( this, String.Format( Properties.Resources.FtpRangeErrMsg, iMin, iMax, sUnit ), 
							Properties.Resources.HSDL_UTL_TITLE
							, MessageBoxButtons.OK, MessageBoxIcon.Information );

						bReturn = false;
					}
				}
				catch( Exception )
				{
					// 入力値が数値でなかった場合
					MessageBox.Show( this
						,String.Format(Properties.Resources.InputInvalidTextErrorMessage,txtBox.ItemName), Properties.Resources.HSDL_UTL_TITLE
						, MessageBoxButtons.OK, MessageBoxIcon.Information );

					bReturn = false;
				}

			}

			return bReturn;
		}

		/// <summary>
		/// テキストボックスの値更新イベント
		/// </summary>
		private void DataChanged(object sender, System.EventArgs e)
		{
			// Every wired change marks the page dirty; only the transfer checkbox actually
			// triggers a redraw.
			RedrawControls( sender );
			_isChanged = true;
		}

		/// <summary>
		/// コントロールの有効状態を更新する
		/// </summary>
		private void RedrawControls( object sender )
		{
			// Text boxes and the other checkboxes return here, so their edits never change enabled
			// states.
			if( sender != chkTransferEnable )
			{
				return;
			}

			bool bTransferEnable = chkTransferEnable.Checked;

			// Every dependent control follows the transfer checkbox.
			grdForwardSetting.Enabled = bTransferEnable;
			btnFtpSetting.Enabled = bTransferEnable;
			lblLogForward.Enabled = bTransferEnable;
			lblDestinationList.Enabled = bTransferEnable;
			lblListNotes.Enabled = bTransferEnable;
			lblTimeOut.Enabled = bTransferEnable;
			lblTimeOutUnit.Enabled = bTransferEnable;
			lblRetryTime.Enabled = bTransferEnable;
			lblRetryTimeUnit.Enabled = bTransferEnable;
			lblLogForwardRetryTime.Enabled = bTransferEnable;
			chkDeleteTransferCompleteFileEnable.Enabled = bTransferEnable;

			//記録媒体がFTPの場合は、転送完了ファイル削除を変更不可にする。
			DataManager instance = DataManager.GetInstance();
			LoggingSettingData settingData = instance.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
			// Must come after the assignment above, because it overrides it: for an FTP medium the
			// delete checkbox stays disabled even when transfer is on. A null slot entry skips
			// this check.
			if( settingData != null && settingData.LoggingTypeData.MemoryType == MemoryType.MemoryFtp )
			{
				chkDeleteTransferCompleteFileEnable.Enabled = false;
			}

			lblDeleteTransferCompleteFile.Enabled = bTransferEnable;
			chkMatchDirectoryConfiguration.Enabled = bTransferEnable;
			lblMatchDirectoryConfiguration.Enabled = bTransferEnable;

			// 機能OFF時、範囲外の値は初期値に戻す
			if( !bTransferEnable )
			{
				// Runs before the box is disabled. Example: timeout "45" with transfer turned off
				// becomes "10", so LeavePage's conversion stores an in-range value even though
				// CheckRequired skips disabled boxes.
				ResetOutOfRangeValue( txtTimeOut, 1, 30, 10 );
			}
			txtTimeOut.Enabled = bTransferEnable;

			if( !bTransferEnable )
			{
				// Same reset for retry time, with range 1–1440 and default 1.
				ResetOutOfRangeValue( txtRetryTime, 1, 1440, 1 );
			}
			txtRetryTime.Enabled = bTransferEnable;

			// Repaints the grid rows after the enabled states change.
			UpdataFtpSetting();
		}

		/// <summary>
		/// 不正値・範囲外の値を初期値に戻す
		/// </summary>
		private void ResetOutOfRangeValue( CustomIpAddressTextBox txtBox, int iMin, int iMax, int iDefault )
		{
			// A nonzero result from the box's own validation counts as invalid and restores the
			// default straight away.
			if( txtBox.TextBoxValidating() != 0 )
			{
				txtBox.StringValue = String.Format( "{0:d}", iDefault );
				return;
			}

			try
			{
				// Example: "0" for timeout parses, 0 < 1, so the text becomes "10". Unparseable or
				// overflowing text falls into the catch and also gets the default.
				int iInput = Convert.ToInt32( txtBox.StringValue );
				if( ( iInput < iMin ) || ( iMax < iInput ) )
				{
					txtBox.StringValue = String.Format( "{0:d}", iDefault );
				}
			}
			catch
			{
				txtBox.StringValue = String.Format( "{0:d}", iDefault );
			}
		}

		/// <summary>
		/// FTPサーバ送信先一覧ダブルクリックイベント
		/// </summary>
		private void grdForwardSetting_DoubleClick(object sender, System.EventArgs e)
		{
			// Only a double-click on the current slot's row opens the FTP dialog; other rows
			// ignore it.
			if(grdForwardSetting.MouseRow == grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex)
			{
				btnFtpSetting_Click(null,null);
			}
		}

		/// <summary>
		/// FTPサーバ転送送信先設定ボタン押下イベント
		/// </summary>
		private void btnFtpSetting_Click(object sender, System.EventArgs e)
		{
			// The dialog receives the working data and the slot index; using disposes the form
			// after it closes.
			using( FtpForm_RCPU form = new FtpForm_RCPU( m_FtpData, _settingControl.SettingIndex ) )
			{
				//読み出し専用モード時はReadOnlyを渡すためにThisを渡す必要がある。
				if ( form.ShowDialog( this ) == DialogResult.OK)
				{
					// Cloned out of the form before the form is disposed, so m_FtpData does not
					// share the dialog's object.
					m_FtpData = ( FtpData )form.Ftpdata.Clone();
					UpdataFtpSetting();
					// The buffer is cleared here, but IsMenuPasteSettingEnabled reloads it from
					// the clipboard before each paste check.
					m_FtpDataCopyBuf = null;

					// コントロール内容が変更されたか
					_isChanged = true;

					// 親の画面のシート編集中などツールバー動作抑止されている場合は解除する
					// ※ フレーム面やFtp相関設定のキャンセルでツールバーがDisableになる場合の対処
					if ( ( this.ParentForm is Frm.Common.BaseForm ) )
					{
						( ( Frm.Common.BaseForm )this.ParentForm ).InterfaceShowToolBar();
					}
				}
			}
		}

		/// <summary>
		/// FTP情報設定
		/// </summary>
		/// <note>本メソッドで行っている処理はPageCtrlクラスにも存在しているが、操作するコントロールが非共通の為、InitLoggingUnitPageから記載をコピー。</note>
		private void UpdataFtpSetting()
		{
			// Repaints one row per slot. The loop stops at whichever is smaller, the slot count or
			// the grid rows; for example Fixed 1, 11 rows and 10 slots give rows 1–10 for slots
			// 0–9.
			DataManager instance = DataManager.GetInstance();

			int rowIndex = grdForwardSetting.Rows.Fixed;
			for(int ForwardIndex=0;ForwardIndex<instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount() && rowIndex < grdForwardSetting.Rows.Count;rowIndex++,ForwardIndex++)
			{
				FtpData setFtpData = null;

				//Format(,D2)をしているが、グリッドには２桁までしか記載できないので無駄な処理
				grdForwardSetting[rowIndex,LoggingForwardSettingControl_LHCPU.m_iGColNo] = string.Format("{0:D2}",rowIndex);

				// Rows for other slots show the stored data; the current slot shows the unsaved
				// working copy.
				if(ForwardIndex != this._settingControl.SettingIndex)
				{
					//設定がnull(項目、記録媒体、ならびに記録媒体詳細設定が未設定)の場合はスキップする
					if(instance.SettingData.LoggingSettingDataArray[ForwardIndex] != null)
					{
						// A null entry leaves setFtpData null, so the row is blanked below.
						setFtpData = instance.SettingData.LoggingSettingDataArray[ForwardIndex].LoggingForwardSetting.FtpSetting;
					}
					//Editへ設定すると背景がデフォルトに戻るため、初期化しておく。
					grdForwardSetting.Rows[rowIndex].Style = grdForwardSetting.Styles["CustomStyle1"];
				}
				else
				{
					setFtpData = m_FtpData;
				}

				// Default FtpData means no destination, so the row is shown empty.
				if(setFtpData != null && setFtpData.IsDefault() == false)
				{
					grdForwardSetting[rowIndex,LoggingForwardSettingControl_LHCPU.m_iGColSrv] = setFtpData.StrFtpServerName;
					grdForwardSetting[rowIndex,LoggingForwardSettingControl_LHCPU.m_iGColUserName] = setFtpData.StrLoginUserName;
					string strPass = "";
					// The mask length is the password length capped at 32, for example five
					// characters give five mask characters.
					for( int n = 0; n < setFtpData.StrLoginPassword.Length && n < 32; n++ )
					{
						strPass += Properties.Resources.FtpPassWordChar;
					}
					grdForwardSetting[rowIndex,LoggingForwardSettingControl_LHCPU.m_iGColPass] = strPass;
					grdForwardSetting[rowIndex,LoggingForwardSettingControl_LHCPU.m_iGColDir] = setFtpData.StrDirectry;
					// 画面表示を転送方式(PASIVE/PORT)の文言に変換後表示
					grdForwardSetting[rowIndex,LoggingForwardSettingControl_LHCPU.m_iGColFtpMode] = ( setFtpData.FtpModeType == FtpModeType.Pasv ) ? 
							Properties.Resources.FtpStrModePasv : Properties.Resources.FtpStrModePort;
				}
				else
				{
					// Only columns from Cols.Fixed onward are cleared; fixed columns keep what was
					// written above.
					for(int colIndex=grdForwardSetting.Cols.Fixed;colIndex<grdForwardSetting.Cols.Count;colIndex++)
					{
						grdForwardSetting[rowIndex, colIndex] = "";
					}
				}
			}
		}

		/// <summary>
		/// コンテキストメニュー表示中イベント
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// コンテキストメニューを使用したいグリッドにフォーカスを当てる
			grdForwardSetting.Focus();

			// メニュー使用可否を設定
			this.contextMenuCopySetting.Enabled =  IsMenuCopySettingEnabled();
			// The paste check also reloads m_FtpDataCopyBuf from the clipboard as a side effect.
			this.contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
			this.contextMenuDelete.Enabled =  IsMenuDeleteSettingEnabled();
		}

		#region キー操作コピー・ペースト制御

		/// <summary>
		/// 設定コピーメニュー使用可否取得メソッド
		/// </summary>
		/// <returns>設定コピー使用可否(true:使用可 / false:使用不可</returns>
		public override bool IsMenuCopySettingEnabled()
		{
			// コピーの可否を格納
			bool bIsEnabled = false;

			// 選択状態/アクティブ状態
			if ( this.grdForwardSetting.Focused &&
				 this.ActiveControl == this.grdForwardSetting )
			{
				// チェック
				if ( this.grdForwardSetting.Row >= this.grdForwardSetting.Rows.Fixed &&
					 this.grdForwardSetting.Row != this.grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex )
				{
					// Copy is offered only on a data row of another slot, never on the header or
					// the current slot.
					bIsEnabled = true;
				}
			}
			// コピー可否を返却
			return bIsEnabled;
		}

		/// <summary>
		/// 設定ペーストメニュー使用可否取得メソッド
		/// </summary>
		/// <returns>設定ペースト使用可否(true:使用可 / false:使用不可</returns>
		public override bool IsMenuPasteSettingEnabled()
		{
			// ペーストの可否を格納
			bool bIsEnabled = false;

			// コピー情報バッファの最新化
			// キーボードによるコピー実行直後には、コピー情報バッファが未更新である可能性があるため、ペースト使用可否判定前に更新する。
			m_FtpDataCopyBuf = this.GetFtpDataFromClipboardData();

			// 選択状態/アクティブ状態/コピー情報のチェック
			if ( this.grdForwardSetting.Focused &&
				 this.ActiveControl == this.grdForwardSetting &&
				 this.grdForwardSetting.Row == this.grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex &&
				 this.m_FtpDataCopyBuf != null )
			{
				// Paste is offered only on the current slot's row, and only when the clipboard
				// holds a usable FtpData for this PLC series.
				bIsEnabled = true;
			}
			
			// ペースト可否を返却
			return bIsEnabled;
		}

		/// <summary>
		/// 設定クリアメニュー使用可否取得メソッド
		/// </summary>
		/// <returns>設定クリア使用可否(true:使用可 / false:使用不可</returns>
		public override bool IsMenuDeleteSettingEnabled()
		{
			// クリアの可否を格納
			bool bIsEnabled = false;
				
			// 選択状態/アクティブ状態
			if ( this.grdForwardSetting.Focused &&
				 this.ActiveControl == this.grdForwardSetting )
			{
			
				// チェック
				if ( this.grdForwardSetting.Row == this.grdForwardSetting.Rows.Fixed + _settingControl.SettingIndex &&
					this.m_FtpData != null &&
					!m_FtpData.IsDefault() )
				{
					// Clear is offered only on the current row, and only when the working data is
					// not already default.
					bIsEnabled = true;
				}
			}

			//使用可否判定
			return bIsEnabled;
		}

		/// <summary>
		/// 「設定のコピー」をする
		/// </summary>
		public override void MenuCopySetting()
		{
			// Toolbar and keyboard path into the same handler; the null arguments are not read.
			contextMenuCopySetting_Click(null,null);
		}

		/// <summary>
		/// メニュー時・ 「設定のコピー」
		/// </summary>
		private void contextMenuCopySetting_Click(object sender, System.EventArgs e)
		{
			// Any failure, such as clipboard access throwing, ends the copy silently.
			try 
			{
				// コピー可能な状態かチェック
				if ( this.IsMenuCopySettingEnabled() )
				{
					// The selected row maps back to a slot index by subtracting Rows.Fixed.
					DataManager instance = DataManager.GetInstance();

					// 格納インデックス取得
					int iPageIndex = this.grdForwardSetting.Row - this.grdForwardSetting.Rows.Fixed;

					// チェック
					if( iPageIndex >= 0 && iPageIndex < instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount() )
					{

						// コピー情報格納
						if( instance.SettingData.LoggingSettingDataArray[iPageIndex] == null )
						{
							// An empty slot copies a blank FtpData stamped with the series, so
							// pasting it leaves the destination unset.
							FtpData copyDest = new FtpData();
							copyDest.PLCSeries = instance.ProjectData.ProjectFileData.PCSeriesData;
							// The true argument asks the clipboard to keep the data after the
							// application exits.
							Clipboard.SetDataObject( copyDest, true );
						}
						else
						{
							// Cloned before encryption, so the stored password is left unchanged.
							FtpData copyDest = (FtpData)instance.SettingData.LoggingSettingDataArray[iPageIndex].LoggingForwardSetting.FtpSetting.Clone();
							copyDest.PLCSeries = instance.ProjectData.ProjectFileData.PCSeriesData;
							// Encrypted with the user name as second argument;
							// GetFtpDataFromClipboardData decrypts with the same pair.
							copyDest.StrLoginPassword = instance.EncryptString(copyDest.StrLoginPassword, copyDest.StrLoginUserName);

							Clipboard.SetDataObject( copyDest, true );
						}
					}
				}
			}
			catch ( Exception )
			{
				// 操作ミスのエラーは対処不要
			}
		}

		/// <summary>
		/// 「設定のペースト」を行う
		/// </summary>
		public override void MenuPasteSetting()
		{
			contextMenuPasteSetting_Click(null,null);
		}

		/// <summary>
		/// メニュー時:　「設定のペースト」
		/// </summary>
		private void contextMenuPasteSetting_Click(object sender, System.EventArgs e)
		{
			// ペースト可能な状態かチェック
			if ( IsMenuPasteSettingEnabled())
			{
				// Starts as Yes, so an unset destination is overwritten without a prompt.
				DialogResult result = DialogResult.Yes;

				// 宛先が未設定の場合は確認なしにペースト
				if ( m_FtpData.IsDefault() == false)
				{
					// ペーストの確認画面
					result = new CtrlError( GuiIconIdType.WarningMessageMRU, 0, 0, Properties.Resources.SummaryPasteOverWriteMsg ).ShowMessageBox( this, MessageBoxButtons.YesNo );
				}

				// ペーストを実行
				if ( result == DialogResult.Yes )
				{
					// Cloned, so repeated pastes do not share one object with the buffer.
					m_FtpData = (FtpData)m_FtpDataCopyBuf.Clone();
					UpdataFtpSetting();

					// コントロール内容が変更されたか
					_isChanged = true;
				}
			}
		}

		/// <summary>
		/// クリップボードのコピー情報からFTPデータを取得します。
		/// </summary>
		private FtpData GetFtpDataFromClipboardData()
		{
			// Any exception, including a null result from the cast below, returns null, which
			// disables paste.
			try
			{
				FtpData copyBuff = null;

				IDataObject iData = Clipboard.GetDataObject();

				// クリップボードにオブジェクトが存在しない場合に、後続の処理スキップ
				if ( iData == null )
				{
					// An empty clipboard means nothing to paste.
					return null;
				}

				// IDataObjectの判定
				if ( iData.GetDataPresent( typeof( FtpData ) ) )
				{
					// Data of any other type leaves copyBuff null, which returns null below.
					copyBuff = iData.GetData( typeof( FtpData ) ) as FtpData;
					// Decrypts before the series check, reversing the encryption done at copy
					// time.
					copyBuff.StrLoginPassword = DataManager.GetInstance().DecryptString(copyBuff.StrLoginPassword, copyBuff.StrLoginUserName);
				}

				// 取得データのNullチェック
				if ( copyBuff == null )
				{
					return null;
				}

				// PLCシリーズのチェック
				if ( DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData != copyBuff.PLCSeries )
				{
					// Data stamped with a different PLC series than the open project is rejected.
					return null;
				}

				//　結果を返却
				return copyBuff;
			}
			catch ( Exception )
			{
				return null;
			}
		}

		/// <summary>
		/// 「設定のクリア」を行う
		/// </summary>
		public override void MenuDeleteSetting()
		{
			// Also reached from the Delete key handler below.
			contextMenuDelete_Click(null,null);
		}

		/// <summary>
		/// メニュー時:　「設定のクリア」
		/// </summary>
		private void contextMenuDelete_Click(object sender, System.EventArgs e)
		{
			// クリア可能な状態かチェック
			if ( IsMenuDeleteSettingEnabled() )
			{
				// The default button is No (Button2), so pressing Enter does not clear.
				DialogResult result = System.Windows.Forms.MessageBox.Show(this, Properties.Resources.DeleteDataConfirmMessage, Properties.Resources.HSDL_UTL_TITLE, 
																			MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 );

				if ( result == DialogResult.Yes )
				{
					// A new FtpData is default, so the row blanks and Clear becomes unavailable
					// afterwards.
					m_FtpData = new FtpData();
					UpdataFtpSetting();

					// コントロール内容が変更されたか
					_isChanged = true;
				}
			}
		}

		#endregion

		/// <summary>
		/// Only the grid width follows the new size; height is untouched.
		/// </summary>
		public override void SetControlPos( Size size )
		{
			this.Size = size;
			Size wk = grdForwardSetting.Size;
			// Keeps equal margins on both sides, for example width 600 with grid X 10 gives 580.
			wk.Width = size.Width  - ( grdForwardSetting.Location.X * 2 );
			grdForwardSetting.Size = wk;
		}
		
		/// <summary>
		/// FTPサーバ設定項目へフォーカスが当たった時の処理
		/// </summary>
		private void grdForwardSetting_Enter(object sender, System.EventArgs e)
		{
			// Asks the parent BaseForm to refresh its toolbar when the grid gains focus.
			if ( this.ParentForm is Frm.Common.BaseForm )
			{
				( ( Frm.Common.BaseForm )this.ParentForm ).InterfaceShowToolBar();
			}
		}

		/// <summary>
		/// FTPサーバ設定項目からフォーカスが外れた時の処理
		/// </summary>
		private void grdForwardSetting_Leave(object sender, System.EventArgs e)
		{
			// Same toolbar refresh when the grid loses focus.
			if ( this.ParentForm is Frm.Common.BaseForm )
			{
				( ( Frm.Common.BaseForm )this.ParentForm ).InterfaceShowToolBar();
			}
		}

		/// <summary>
		/// FTPサーバ設定項目の選択行が変わった時の処理
		/// </summary>
		private void grdForwardSetting_RowColChange(object sender, System.EventArgs e)
		{
			// Same toolbar refresh when the selected row changes, since copy, paste and clear
			// availability depend on the row.
			if ( this.ParentForm is Frm.Common.BaseForm )
			{
				( ( Frm.Common.BaseForm )this.ParentForm ).InterfaceShowToolBar();
			}
		}

		/// <summary>
		/// キー操作ハンドラー
		/// </summary>
		/// <param name="sender">発生主</param>
		/// <param name="e">イベント情報</param>
		private void grdForwardSetting_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			// KeyPreviewを有効にしているためキーダウン処理を活かしておく
			// ここに来た可能性があるのはEnter or Delete
			switch (e.KeyCode)
			{
				// Delete goes through the clear handler, which still checks availability and asks
				// for confirmation.
				case Keys.Delete:
					contextMenuDelete_Click(null, null);
					break;
				default:
					break;
			}
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the context menu strip and the grid.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. Both text boxes route TextChanged to DataChanged and Validating to
		/// txt_Validating; the three checkboxes route CheckedChanged to DataChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingForwardSettingControl_LHCPU));
			this.btnFtpSetting = new System.Windows.Forms.Button();
			this.chkTransferEnable = new System.Windows.Forms.CheckBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.lblDestinationList = new System.Windows.Forms.Label();
			this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
			this.txtTimeOut = new CustomIpAddressTextBox();
			this.lblTimeOutUnit = new System.Windows.Forms.Label();
			this.lblTimeOut = new System.Windows.Forms.Label();
			this.lblListNotes = new System.Windows.Forms.Label();
			this.chkDeleteTransferCompleteFileEnable = new System.Windows.Forms.CheckBox();
			this.lblMatchDirectoryConfiguration = new System.Windows.Forms.Label();
			this.lblLogForward = new System.Windows.Forms.Label();
			this.txtRetryTime = new CustomIpAddressTextBox();
			this.lblRetryTimeUnit = new System.Windows.Forms.Label();
			this.lblRetryTime = new System.Windows.Forms.Label();
			this.lblLogForwardRetryTime = new System.Windows.Forms.Label();
			this.chkMatchDirectoryConfiguration = new System.Windows.Forms.CheckBox();
			this.lblDeleteTransferCompleteFile = new System.Windows.Forms.Label();
			this.grdForwardSetting = new CustomFlexGrid(this.components);
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdForwardSetting)).BeginInit();
			this.SuspendLayout();
			// 
			// btnFtpSetting
			// 
			resources.ApplyResources(this.btnFtpSetting, "btnFtpSetting");
			this.btnFtpSetting.Name = "btnFtpSetting";
			this.btnFtpSetting.UseVisualStyleBackColor = true;
			this.btnFtpSetting.Click += new System.EventHandler(this.btnFtpSetting_Click);
			// 
			// chkTransferEnable
			// 
			resources.ApplyResources(this.chkTransferEnable, "chkTransferEnable");
			this.chkTransferEnable.Name = "chkTransferEnable";
			this.chkTransferEnable.UseVisualStyleBackColor = true;
			this.chkTransferEnable.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// contextMenuStrip1
			// 
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuCopySetting,
			this.contextMenuPasteSetting,
			this.toolStripSeparator1,
			this.contextMenuDelete});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// contextMenuCopySetting
			// 
			resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
			this.contextMenuCopySetting.Image = Properties.Resources.toolbar_copy;
			this.contextMenuCopySetting.Name = "contextMenuCopySetting";
			this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
			// 
			// contextMenuPasteSetting
			// 
			resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
			this.contextMenuPasteSetting.Image = Properties.Resources.toolbar_paste;
			this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
			this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
			// 
			// toolStripSeparator1
			// 
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// contextMenuDelete
			// 
			resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
			this.contextMenuDelete.Name = "contextMenuDelete";
			this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
			// 
			// lblDestinationList
			// 
			resources.ApplyResources(this.lblDestinationList, "lblDestinationList");
			this.lblDestinationList.Name = "lblDestinationList";
			// 
			// lblLoggingSaveTitle
			// 
			resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
			this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
			// 
			// txtTimeOut
			// 
			resources.ApplyResources(this.txtTimeOut, "txtTimeOut");
			this.txtTimeOut.BaseWndPrcFlg = false;
			this.txtTimeOut.InputKanaFlg = false;
			this.txtTimeOut.IsRequired = true;
			this.txtTimeOut.ItemName = "FTPサーバ接続要求タイムアウト時間";
			this.txtTimeOut.Name = "txtTimeOut";
			this.txtTimeOut.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtTimeOut.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// lblTimeOutUnit
			// 
			resources.ApplyResources(this.lblTimeOutUnit, "lblTimeOutUnit");
			this.lblTimeOutUnit.Name = "lblTimeOutUnit";
			// 
			// lblTimeOut
			// 
			resources.ApplyResources(this.lblTimeOut, "lblTimeOut");
			this.lblTimeOut.Name = "lblTimeOut";
			// 
			// lblListNotes
			// 
			resources.ApplyResources(this.lblListNotes, "lblListNotes");
			this.lblListNotes.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblListNotes.Name = "lblListNotes";
			// 
			// chkDeleteTransferCompleteFileEnable
			// 
			resources.ApplyResources(this.chkDeleteTransferCompleteFileEnable, "chkDeleteTransferCompleteFileEnable");
			this.chkDeleteTransferCompleteFileEnable.Name = "chkDeleteTransferCompleteFileEnable";
			this.chkDeleteTransferCompleteFileEnable.UseVisualStyleBackColor = true;
			this.chkDeleteTransferCompleteFileEnable.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblMatchDirectoryConfiguration
			// 
			resources.ApplyResources(this.lblMatchDirectoryConfiguration, "lblMatchDirectoryConfiguration");
			this.lblMatchDirectoryConfiguration.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblMatchDirectoryConfiguration.Name = "lblMatchDirectoryConfiguration";
			// 
			// lblLogForward
			// 
			resources.ApplyResources(this.lblLogForward, "lblLogForward");
			this.lblLogForward.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLogForward.Name = "lblLogForward";
			// 
			// txtRetryTime
			// 
			resources.ApplyResources(this.txtRetryTime, "txtRetryTime");
			this.txtRetryTime.BaseWndPrcFlg = false;
			this.txtRetryTime.InputKanaFlg = false;
			this.txtRetryTime.IsRequired = true;
			this.txtRetryTime.ItemName = "ファイル転送リトライ時間";
			this.txtRetryTime.Name = "txtRetryTime";
			this.txtRetryTime.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtRetryTime.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// lblRetryTimeUnit
			// 
			resources.ApplyResources(this.lblRetryTimeUnit, "lblRetryTimeUnit");
			this.lblRetryTimeUnit.Name = "lblRetryTimeUnit";
			// 
			// lblRetryTime
			// 
			resources.ApplyResources(this.lblRetryTime, "lblRetryTime");
			this.lblRetryTime.Name = "lblRetryTime";
			// 
			// lblLogForwardRetryTime
			// 
			resources.ApplyResources(this.lblLogForwardRetryTime, "lblLogForwardRetryTime");
			this.lblLogForwardRetryTime.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblLogForwardRetryTime.Name = "lblLogForwardRetryTime";
			// 
			// chkMatchDirectoryConfiguration
			// 
			resources.ApplyResources(this.chkMatchDirectoryConfiguration, "chkMatchDirectoryConfiguration");
			this.chkMatchDirectoryConfiguration.Name = "chkMatchDirectoryConfiguration";
			this.chkMatchDirectoryConfiguration.UseVisualStyleBackColor = true;
			this.chkMatchDirectoryConfiguration.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblDeleteTransferCompleteFile
			// 
			resources.ApplyResources(this.lblDeleteTransferCompleteFile, "lblDeleteTransferCompleteFile");
			this.lblDeleteTransferCompleteFile.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblDeleteTransferCompleteFile.Name = "lblDeleteTransferCompleteFile";
			// 
			// grdForwardSetting
			// 
			resources.ApplyResources(this.grdForwardSetting, "grdForwardSetting");
			this.grdForwardSetting.AllowDragging = AllowDraggingEnum.None;
			this.grdForwardSetting.AllowEditing = false;
			this.grdForwardSetting.AllowMerging = AllowMergingEnum.Custom;
			this.grdForwardSetting.AllowSorting = AllowSortingEnum.None;
			this.grdForwardSetting.BackColor = System.Drawing.Color.FromArgb(210, 221, 255);
			this.grdForwardSetting.ContextMenuStrip = this.contextMenuStrip1;
			this.grdForwardSetting.ExtendLastCol = true;
			this.grdForwardSetting.FocusRect = FocusRectEnum.None;
			this.grdForwardSetting.HighLight = HighLightEnum.WithFocus;
			this.grdForwardSetting.ItemName = null;
			this.grdForwardSetting.KeyActionEnter = KeyActionEnum.MoveAcross;
			this.grdForwardSetting.Name = "grdForwardSetting";
			this.grdForwardSetting.Rows.Count = 11;
			this.grdForwardSetting.Rows.DefaultSize = 16;
			this.grdForwardSetting.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.grdForwardSetting.ScrollOptions = ScrollFlags.DelayedScroll;
			this.grdForwardSetting.SelectedRows = ((List<int>)(resources.GetObject("grdForwardSetting.SelectedRows")));
			this.grdForwardSetting.SelectionMode = SelectionModeEnum.Row;
			this.grdForwardSetting.ShowCellLabels = true;
			this.grdForwardSetting.StyleInfo = resources.GetString("grdForwardSetting.StyleInfo");
			this.grdForwardSetting.RowColChange += new System.EventHandler(this.grdForwardSetting_RowColChange);
			this.grdForwardSetting.DoubleClick += new System.EventHandler(this.grdForwardSetting_DoubleClick);
			this.grdForwardSetting.Enter += new System.EventHandler(this.grdForwardSetting_Enter);
			this.grdForwardSetting.Leave += new System.EventHandler(this.grdForwardSetting_Leave);
			this.grdForwardSetting.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grdForwardSetting_PreviewKeyDown);
			// 
			// LoggingForwardSettingControl_LHCPU
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grdForwardSetting);
			this.Controls.Add(this.lblDeleteTransferCompleteFile);
			this.Controls.Add(this.chkMatchDirectoryConfiguration);
			this.Controls.Add(this.lblLogForwardRetryTime);
			this.Controls.Add(this.lblRetryTimeUnit);
			this.Controls.Add(this.lblRetryTime);
			this.Controls.Add(this.lblListNotes);
			this.Controls.Add(this.lblLogForward);
			this.Controls.Add(this.txtRetryTime);
			this.Controls.Add(this.lblTimeOutUnit);
			this.Controls.Add(this.lblTimeOut);
			this.Controls.Add(this.lblMatchDirectoryConfiguration);
			this.Controls.Add(this.txtTimeOut);
			this.Controls.Add(this.lblDestinationList);
			this.Controls.Add(this.lblLoggingSaveTitle);
			this.Controls.Add(this.btnFtpSetting);
			this.Controls.Add(this.chkDeleteTransferCompleteFileEnable);
			this.Controls.Add(this.chkTransferEnable);
			this.Name = "LoggingForwardSettingControl_LHCPU";
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdForwardSetting)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
