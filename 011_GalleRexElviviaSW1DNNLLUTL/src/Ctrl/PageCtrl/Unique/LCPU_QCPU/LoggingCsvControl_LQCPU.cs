/*
 * Shows and edits the CSV output options of one logging setting, chosen by
 * `_settingControl.SettingIndex`, on the shared `DataManager`. `EnterPage` copies the stored
 * `LoggingCsvData` into the check boxes, drive combo and text boxes, then calls
 * `RedrawControls(null)`. `LeavePage` validates the file name and comment, writes every control
 * value back and commits. Between those two calls, the designer wires each input's change event to
 * `DataChanged`, which runs `RedrawControls` for that control and marks the page changed. The two
 * edit buttons open dialogs for the date and trigger details of the same setting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{

	/// <summary>
	/// ログ収集設定(CSV形式)コントロールのクラスです。
	/// </summary>
	public partial class LoggingCsvControl_LQCPU : PageControl
	{
		/// <summary>
		/// PageControl基底クラスを使用するページコントロールのコンストラクタです。
		/// </summary>
		public LoggingCsvControl_LQCPU()
		{
			InitializeComponent();

			txtDeviceCommentFileName.ItemName = Resources.LoggingCsvControlTxtDeviceCommentFileName;
			txtFileComment.ItemName = Resources.LoggingCsvControlTxtFileCommentTxtFileComment;

			// The device comment file name is limited to 8 characters and the file comment to 512.
			txtDeviceCommentFileName.MaxLength = 8;
			txtFileComment.MaxLength = 512;
		}

		/// <summary>
		/// 最初の表示と遷移時に実行されるメソッドです。
		/// コントロールにデータ(<see cref="DataManager"/>)を表示します。
		/// </summary>
		/// <block><para><b>【使用用途】</b></para>
		/// <list type="bullet">
		/// <item>ページ遷移時の通知と対象ページのの再描画制御に使用する。</item></list>
		/// </block>
		/// <returns>なし</returns>
		/// <seealso cref="DataManager"/>
		public override void EnterPage()
		{
			base.EnterPage();

			DataManager dataManager = DataManager.GetInstance();
			// A change is started on the shared manager before the controls are loaded;
			// `LeavePage` finishes with `Commit`.
			dataManager.StartChange();

			// The same index is used by `LeavePage`, `RedrawControls` and both dialogs, so all of
			// them work on the same entry of `LoggingSettingDataArray`.
			int nSettingIndex = this._settingControl.SettingIndex;
			LoggingCsvData csvData = dataManager.SettingData.LoggingSettingDataArray[nSettingIndex].LoggingCsvData;

			chkDateOutput.BoolValue = csvData.BDateOutput;
			chkTriggerOutput.BoolValue = csvData.BTriggerOutput;
			chkIndexOutput.BoolValue = csvData.BIndexOutput;
			chkDataCollectionIntervalOutput.BoolValue = csvData.BDataCollectionIntervalOutput;
			chkProgramNameOutput.BoolValue = csvData.BProgramNameOutput;
			chkStepNoOutput.BoolValue = csvData.BStepNoOutput;
			chkDeviceCommentOutput.BoolValue = csvData.BDeviceCommentOutput;

			// The map is rebuilt on each entry. `SortedList` orders the items by the enum's int
			// value, and `IntValue` then selects the stored drive by that key.
			SortedList<int, string> listCmbDeviceCommentDriveNo = new SortedList<int, string>();
			listCmbDeviceCommentDriveNo.Add((int)DeviceCommentDriveNo.PROGRAM_MEMORY, Resources.DeviceCommentProgramMemory);
			listCmbDeviceCommentDriveNo.Add((int)DeviceCommentDriveNo.DRIVENO2, Resources.DeviceCommentDriveNoMemoryCard);
			listCmbDeviceCommentDriveNo.Add((int)DeviceCommentDriveNo.DRIVENO4, Resources.DeviceCommentDriveNoStandardROM);
			cmbDeviceCommentDriveNo.DataMap = listCmbDeviceCommentDriveNo;
			cmbDeviceCommentDriveNo.IntValue = (int)csvData.DeviceCommentDriveNo;

			txtDeviceCommentFileName.StringValue = csvData.StrDeviceCommentFileName;

			chkFileComment.BoolValue = csvData.BFileCommentOutput;
			// `RedrawControls(null)` does not handle `chkFileComment`, so the comment box's
			// enabled state is set from the stored flag here.
			txtFileComment.Enabled = csvData.BFileCommentOutput;
			txtFileComment.StringValue = csvData.StrFileComment;

			// The assignments above fire `DataChanged` through the wired events, which sets
			// `_isChanged`. Once all dependent controls are redrawn, the flag is cleared, so
			// merely showing stored data does not count as an edit.
			RedrawControls(null);

			this._isChanged = false;
		}

		/// <summary>
		/// 画面から遷移時に実行されるメソッドです。
		/// 
		/// 遷移時に
		/// <list type="bullet">
		/// <item>コントロールのデータ(<see cref="DataManager"/>)の更新を行います。</item>
		/// <item>入力チェックを行う場合は、対象コントロールを遷移可否状態にしてください。</item>
		/// </list>
		/// </summary>
		/// <block><para><b>【使用用途】</b></para>
		/// <list type="bullet">
		/// <item>ページ遷移時に対象ページのデータ(<see cref="DataManager"/>)をDMへ通知制御に使用する。</item></list>
		/// </block>
		/// <param name="isCanceled">入力NGでページ遷移を許可しない場合は、trueを指定して下さい。</param>
		/// <returns>なし</returns>
		/// <seealso cref="DataManager"/>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// The base class may already have refused the page change; in that case nothing is
			// checked or written.
			if (isCanceled)
			{
				return;
			}

			// チェック
			if (chkDeviceCommentOutput.Checked && cmbDeviceCommentDriveNo.Enabled)
			{
                // The name is validated twice: first as typed, then after upper-casing. This makes
                // the stored name both valid and uppercase, e.g. "comment" becomes "COMMENT".
                // Either failure refocuses the box and cancels leaving.
                if (!txtDeviceCommentFileName.TextBoxValidating("", GuiIconIdType.GI_ID_NONE, Resources.DeviceCommentFileNameErr, GuiIconIdType.GI_ID_NONE, "", GuiIconIdType.GI_ID_NONE))
				{
					txtDeviceCommentFileName.Focus();
					isCanceled = true;
					return;
				}

				txtDeviceCommentFileName.StringValue = txtDeviceCommentFileName.StringValue.ToUpper();

                if (!txtDeviceCommentFileName.TextBoxValidating("", GuiIconIdType.GI_ID_NONE, Resources.DeviceCommentFileNameErr, GuiIconIdType.GI_ID_NONE, "", GuiIconIdType.GI_ID_NONE))
				{
					txtDeviceCommentFileName.Focus();
					isCanceled = true;
					return;
				}
			}

            // The file comment is checked even when `chkFileComment` is off.
            if (!txtFileComment.TextBoxValidating("", GuiIconIdType.GI_ID_NONE, "", GuiIconIdType.GI_ID_NONE, "", GuiIconIdType.GI_ID_NONE))
			{
				txtFileComment.Focus();
				isCanceled = true;
				return;
			}

			// 転送データ
			DataManager dataManager = DataManager.GetInstance();
			int nSettingIndex = this._settingControl.SettingIndex;
			LoggingCsvData csvData = dataManager.SettingData.LoggingSettingDataArray[nSettingIndex].LoggingCsvData;
			csvData.BDateOutput = chkDateOutput.BoolValue;
			// A disabled `grpTrigger` also makes its child report `Enabled` false. So when the
			// logging type is not `INTERVAL`, trigger output is stored as false even if the box is
			// still checked.
			csvData.BTriggerOutput = chkTriggerOutput.BoolValue && chkTriggerOutput.Enabled;
			csvData.BIndexOutput = chkIndexOutput.BoolValue;
			csvData.BDataCollectionIntervalOutput = chkDataCollectionIntervalOutput.BoolValue;
			csvData.BProgramNameOutput = chkProgramNameOutput.BoolValue;
			csvData.BStepNoOutput = chkStepNoOutput.BoolValue;
			csvData.BDeviceCommentOutput = chkDeviceCommentOutput.BoolValue;
			csvData.DeviceCommentDriveNo = (DeviceCommentDriveNo)cmbDeviceCommentDriveNo.IntValue;
			csvData.StrDeviceCommentFileName = txtDeviceCommentFileName.StringValue;
			csvData.BFileCommentOutput = chkFileComment.BoolValue;
			csvData.StrFileComment = txtFileComment.StringValue;

			try
			{
				// If the commit raises `AppException`, its message is shown and the page change is
				// refused.
				dataManager.Commit();
			}
			catch (AppException ex)
			{
				ex.ShowMessageBox();
				isCanceled = true;
			}
		}

		/// <summary>
		/// 各コントロールの値が内部的に変更された時に実行されるメソッドです。
		/// </summary>
		/// <remarks>
		/// 【注意】<br/>
		/// 「_isChanged」は、項目が変更されたら、trueに設定して下さい。<br/>
		/// 「RedrawControls」は、GUI部品毎の関係制御を実行して下さい。
		/// </remarks>
		/// <param name="sender"><see cref="ControlBase"/>コントロールを参照して下さい。</param>
		/// <param name="e"><see cref="ControlBase"/>コントロールを参照して下さい。</param>
		/// <returns>なし</returns>
		/// <seealso cref="EnterPage"/>
		/// <seealso cref="RedrawControls"/>
		/// <seealso cref="ControlBase"/>
		private void DataChanged(object sender, EventArgs e)
		{
			// 変更をチェックする対象を設定して下さい。
			RedrawControls(sender);
			// This also runs for the programmatic assignments in `EnterPage`, which is why
			// `EnterPage` clears the flag afterwards.
			this._isChanged = true;
			// 同じフォーム内のページをまたぐ依存関係はこのタイミングで制御してください
		}

		/// <summary>
		/// データ(<see cref="DataManager"/>)に基づいて、画面デザインの制御をします
		/// </summary>
		/// <remarks>
		/// 【注意】<br/>
		/// １．「sender」は、コントロールを部品(アイテム)単位で
		/// データを更新される場合は、対象コントロールを参照して下さい。<br/>
		/// ( <see cref="DataChanged"/> と <see cref="RedrawControls"/> を参照して下さい )<br/>
		/// <br/>
		/// ２．コントロールを追加する場合は、データへの制御を忘れないようにする。<br/>
		/// ( EnterPage と LeavePage を参照して下さい )
		/// </remarks>
		/// <param name="sender"><see cref="ControlBase"/>コントロールを参照して下さい。</param>
		/// <seealso cref="DataChanged"/>
		/// <returns>なし</returns>
		/// <seealso cref="ControlBase"/>
		private void RedrawControls( Object sender )
		{
			DataManager dataManager = DataManager.GetInstance();
			LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex];
			if (dataManager == null || loggingSettingData == null)
			{
				return;
			}

			// The logging type decides whether the trigger group can be used; `loggingTriggerData`
			// is read but not used below.
			LoggingTypeData loggingTypeData = (LoggingTypeData)loggingSettingData.LoggingTypeData;
			LoggingTriggerData loggingTriggerData = (LoggingTriggerData)loggingSettingData.LoggingTriggerData;

			// コントロール全体の制御
			if (sender == null)
			{
				// With a null sender, the method re-enters itself for the three check boxes that
				// drive enabling. It then sets the trigger group from the logging type: enabled
				// only for `INTERVAL`.
				RedrawControls(chkDateOutput);
				RedrawControls(chkTriggerOutput);
				RedrawControls(chkDeviceCommentOutput);
				

				if (loggingTypeData.LoggingType == LoggingType.INTERVAL)
				{
					grpTrigger.Enabled = true;
				}
				else
				{
					grpTrigger.Enabled = false;
				}
			}

			// データ収集日時
			if (sender == chkDateOutput)
			{
				if (chkDateOutput.Checked)
				{
					btnDate.Enabled = true;
				}
				else
				{
					btnDate.Enabled = false;
				}
			}

			// トリガ
			if (sender == chkTriggerOutput)
			{
				if (chkTriggerOutput.Checked)
				{
					btnTrigger.Enabled = true;
				}
				else
				{
					btnTrigger.Enabled = false;
				}

			}
			// Turning device comment output on enables both the drive combo and the file name box.
			if (sender == chkDeviceCommentOutput)
			{
				if (chkDeviceCommentOutput.Checked)
				{
					cmbDeviceCommentDriveNo.Enabled = true;
					txtDeviceCommentFileName.Enabled = true;
				}
				else
				{
					// When output is turned off, the name is upper-cased. If it fails validation
					// or `ChkReservWord` rejects it, it is reset to "COMMENT". The box is then
					// disabled, and `LeavePage` skips its check because the output box is
					// unchecked.
					cmbDeviceCommentDriveNo.Enabled = false;
					// 出力設定が出力しないに変わったときにFileを更新する。
					txtDeviceCommentFileName.StringValue = txtDeviceCommentFileName.StringValue.ToUpper();
					if (txtDeviceCommentFileName.TextBoxValidating() != 0)
					{
						txtDeviceCommentFileName.StringValue = "COMMENT";
					}
					else
					{
						if (!SettingFileBinOut.ChkReservWord(txtDeviceCommentFileName.StringValue))
						{
							txtDeviceCommentFileName.StringValue = "COMMENT";
						}
					}
					txtDeviceCommentFileName.Enabled = false;
				}
			}


			if( sender == chkFileComment )
			{
				if( chkFileComment.Checked )
				{
					txtFileComment.Enabled = true;
				}
				else
				{
					// 出力設定が出力しないに変わったときにFileCommentを更新する。
					if (txtFileComment.TextBoxValidating() != 0)
					{
						// Reached when comment output is turned off while the current text fails
						// validation. The default uses the one-based setting number, e.g. index 0
						// gives 1.
						string format = string.Format(Resources.LoggingCsvDataFileCommentInitFormat
							, this._settingControl.SettingIndex + 1);
						txtFileComment.StringValue = format;
					}
					txtFileComment.Enabled = false;
				}
			}
		}

		
		/// <summary>
		/// 「データ収集日時出力するもの」の編集ボタン押下の動作を制御します。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void btnDate_Click(object sender, EventArgs e)
		{
			// The dialog receives the setting type and index and works on that setting itself.
			// This page only records an OK result as a change; it does not reload its controls.
			using (CsvDateForm_LQCPU dateform = new CsvDateForm_LQCPU())
			{
				// 初期化
				dateform.SettingType = this._settingControl.SettingType;
				dateform.SettingIndex = this._settingControl.SettingIndex;

				// ダイアログ表示
				DialogResult dialogResult = dateform.ShowDialog();

				if (dialogResult == DialogResult.OK)
				{
					this._isChanged = true;
				}
			}
		}

		/// <summary>
		/// 「データ収集トリガ発生時データを出力するもの」の編集ボタン押下の動作を制御します。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void btnTrigger_Click(object sender, EventArgs e)
		{
			using (CsvTriggerForm_LQCPU triggerform = new CsvTriggerForm_LQCPU())
			{
				// 初期化
				triggerform.SettingType = this._settingControl.SettingType;
				triggerform.SettingIndex = this._settingControl.SettingIndex;

				// ダイアログ表示
				DialogResult dialogResult = triggerform.ShowDialog();

				if (dialogResult == DialogResult.OK)
				{
					this._isChanged = true;
				}
			}
		}

		/// <summary>
		/// 「対象コメントファイル名」のチェック動作を制御します。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		/// <see cref="RedrawControls"/>
		/// <see cref="DataChanged"/>
		private void txtDeviceCommentFileName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The flag starts true and is set false only when the check at the end fails.
			_bleavePage = true;

			// When no control is active and the owning control reports its cancel button focused,
			// validation is skipped so cancelling is not blocked. The cast requires
			// `_settingControl` to be a `LoggingControl_LQCPU`.
			if (this.ActiveControl == null)
				if ( ((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(txtDeviceCommentFileName) )
				{
					return;
				}

			// Form遷移中は、チェック除外する。
			if (this.ParentForm is BaseForm)
			{
				if (((BaseForm)this.ParentForm).IsChangeForm())
				{
					return;
				}
			}

			// The text is upper-cased before checking. The check is skipped when focus moved to
			// `chkDeviceCommentOutput`, so unchecking that box is never blocked by a bad name;
			// `RedrawControls` then resets the name. On failure, `e.Cancel` keeps focus in the
			// box.
			txtDeviceCommentFileName.StringValue = txtDeviceCommentFileName.StringValue.ToUpper();
			if (this.ActiveControl != chkDeviceCommentOutput && !txtDeviceCommentFileName.TextBoxValidating("", GuiIconIdType.GI_ID_NONE, Resources.DeviceCommentFileNameErr, GuiIconIdType.GI_ID_NONE, "", GuiIconIdType.GI_ID_NONE))
			{
				e.Cancel = true;
				_bleavePage = false;
			}
		}

		/// <summary>
		/// 「コメント@」のチェック動作を制御します。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		/// <see cref="RedrawControls"/>
		/// <see cref="DataChanged"/>
		private void txtFileComment_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			_bleavePage = true;

			if (this.ActiveControl == null)
				if (((LoggingControl_LQCPU)this._settingControl).IsCancelBtmFocused(txtDeviceCommentFileName))
				{
					return;
				}

			// Form遷移中は、チェック除外する。
			if (this.ParentForm is BaseForm)
			{
				if (((BaseForm)this.ParentForm).IsChangeForm())
				{
					return;
				}
			}

            // Skipped when focus moved to `chkFileComment`, so unchecking it goes through. Unlike
            // the file name handler, a failure does not set `e.Cancel`; it refocuses the box and
            // clears `_bleavePage`.
            if (this.ActiveControl != chkFileComment && !txtFileComment.TextBoxValidating("", GuiIconIdType.GI_ID_NONE, "", GuiIconIdType.GI_ID_NONE, "", GuiIconIdType.GI_ID_NONE))
			{
				txtFileComment.Focus();
				_bleavePage = false;
			}
		}
	}
}
