/*
 * Binds the save options of one logging setting (file name, splitting by line count or file size,
 * maximum file count with overwrite or stop on overflow, and name suffixes) to the settings held
 * by DataManager.GetInstance(). EnterPage starts a change, copies the LoggingSaveData at the
 * owning control's SettingIndex into the controls and clears _isChanged. LeavePage validates the
 * inputs, builds a new LoggingSaveData from the controls, stores it in the array, runs the
 * consistency check and commits. Edits to the input controls raise DataChanged, which calls
 * RedrawControls to enable or disable the size boxes and refresh the file name preview. The
 * Validating handlers check each box when focus leaves it and record the outcome in _bleavePage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
  ///************************************************************************
  /// <summary>
  /// ロギング保存ページコントロールクラス
  /// </summary>
  ///************************************************************************
  public partial class LoggingSaveControl_RCPU : PageControl
  {
    /// -----------------------------------------------------------------------
    /// <summary>
    /// クラスコード
    /// </summary>
    /// -----------------------------------------------------------------------
    private const ushort CLASS_CODE = 0x50B;

    /// -----------------------------------------------------------------------
    /// <summary>
    /// 行数(固定)
    /// </summary>
    /// -----------------------------------------------------------------------
    private const int SIMPLE_GRID_ROW = 1;
    
    /// -----------------------------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// -----------------------------------------------------------------------
    public LoggingSaveControl_RCPU()
    {
      // The designer gives these boxes one shared resource as item name and error text, and wires
      // their TextChanged/CheckedChanged to DataChanged and their Validating events to the
      // handlers below. The assignments that follow override the shared text for each field, so
      // they must run after InitializeComponent.
      InitializeComponent();

      // 各テキストボックスに項目名とエラーメッセージを設定する
      // ロギング起動条件-数値範囲
      txtFileSize.ItemName = Properties.Resources.LoggingSaveControlTxtFileSizeItemName;
      txtFileSize.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveFileSizeErrMsg;

      txtLineSize.ItemName = Properties.Resources.LoggingSaveControlTxtLineSizeItemName;
      txtLineSize.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveRowErrMsg;

      txtFileCount.ItemName = Properties.Resources.LoggingSaveControlTxtFileCountItemName;
      txtFileCount.StrNumberCheckErrMsg = Properties.Resources.LoggingSaveFileNumErrMsg;

      txtSaveFileExample.ItemName = Properties.Resources.LoggingSaveControlTxtSaveFileExampleItemName;
      //ファイル名指定
      txtFileName.ItemName = Properties.Resources.LoggingSaveControlTxtFileNameItemName;
      // Matches the limit of 32 that the duplicate-name checks pass to
      // GetStringNotDuplicateSameLS.
      txtFileName.MaxLength = 32;

    }

    /// -----------------------------------------------------------------------
    /// <summary>
    /// ページ生成が完了した際の処理です。
    /// </summary>
    /// -----------------------------------------------------------------------
    public override void EnterPage() 
    {
      // エラーの破棄
      base.EnterPage();

      // データ作成再利用の為、StartChangeをコール(Commitしていない場合は実行しない)
      Data.Common.DataManager _dataMgr 
        = Data.Common.DataManager.GetInstance();
      // Paired with the Commit in LeavePage.
      _dataMgr.StartChange();

      // This index selects the entry of LoggingSettingDataArray that the page reads and writes.
      // The duplicate checks also use it to index a 10-element array, so it must be 0 to 9.
      int settingIndex = (_settingControl).SettingIndex;
      Data.Detail.LoggingSaveData tmpLoggingSaveData =
        _dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData;

      txtFileName.StringValue = tmpLoggingSaveData.StrFileName;

      // Each radio is set from the stored enum. If FileChangeType is neither value, both stay
      // unchecked and LeavePage keeps the new object's default FileChangeType.
      rdoFileChangeTypeLine.BoolValue = (
        tmpLoggingSaveData.FileChangeType == Data.Common.FileChangeType.Line);
      rdoFileChangeTypeFileSize.BoolValue = (
        tmpLoggingSaveData.FileChangeType == Data.Common.FileChangeType.FileSize);

      // ロギング種別に応じて活性/非活性を切り替える
      if (_dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.LoggingType
            == Data.Common.LoggingType.FULLTIME_MEASTYPE)
      {
        // Only the FULLTIME_MEASTYPE logging type lets the user choose the split mode and the
        // overflow behaviour.
        rdoFileChangeTypeLine.Enabled = true;
        rdoFileChangeTypeFileSize.Enabled = true;
        rdoFileExcessTypeOverwrite.Enabled = true;
        rdoFileExcessTypeStop.Enabled = true;
        lblFileExcessType.Enabled = true;
      }
      else
      {
        rdoFileChangeTypeLine.Enabled = false;
        rdoFileChangeTypeFileSize.Enabled = false;
        rdoFileExcessTypeOverwrite.Enabled = false;
        rdoFileExcessTypeOverwrite.Checked = true;
        rdoFileExcessTypeStop.Enabled = false;
        lblFileExcessType.Enabled = false;
      }

      // Setting these values raises TextChanged and CheckedChanged, which run DataChanged once per
      // control.
      txtLineSize.IntValue = tmpLoggingSaveData.ILineSize;
      txtFileSize.IntValue = tmpLoggingSaveData.IFileSize;
      chkFileAddName.BoolValue = tmpLoggingSaveData.BFileAddName;
      chkFileAddDate.BoolValue = tmpLoggingSaveData.BFileAddDate;
      chkFileAddTime.BoolValue = tmpLoggingSaveData.BFileAddTime;
      txtFileCount.IntValue = tmpLoggingSaveData.IFileCount;
      rdoFileExcessTypeOverwrite.BoolValue = (tmpLoggingSaveData.FileExcessType == Data.Common.FileExcessType.Overwrite)
        || (_dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.LoggingType != Data.Common.LoggingType.FULLTIME_MEASTYPE);
      rdoFileExcessTypeStop.BoolValue = (tmpLoggingSaveData.FileExcessType == Data.Common.FileExcessType.Stop)
        && (_dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData.LoggingType == Data.Common.LoggingType.FULLTIME_MEASTYPE);
      
      // Passing null runs the initial pass. It sets the enabled state of the line and size boxes
      // from their radios and refreshes the footer and the preview.
      RedrawControls(null);

      // Cleared after loading because the assignments above went through DataChanged, which sets
      // it to true.
      _isChanged = false;
    }
    
    /// -----------------------------------------------------------------------
    /// <summary>
    /// ページ再生成処理開始の際の処理です。
    /// </summary>
    /// <param name="isCanceled">処理中断フラグ</param>
    /// <param name="isRequiredCheck">入力項目チェック要否</param>
    /// -----------------------------------------------------------------------
    public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
    {
      // The base class may already cancel; in that case nothing is validated or saved.
      base.LeavePage(ref isCanceled, isRequiredCheck);

      // 中断するならば以降の処理はしない
      if (isCanceled) return;

      // 入力チェック（未入力）
      if (!CheckRequired())
      {
        // A required or format failure keeps the user on the page, and the data manager is left
        // untouched.
        isCanceled = true;
        return;
      }

      // GUI表示情報→データ群の反映
      Data.Common.DataManager _dataMgr 
        = Data.Common.DataManager.GetInstance();
      
      int settingIndex = (_settingControl).SettingIndex;
      // A new object is built instead of editing the stored one. Members of LoggingSaveData not
      // assigned below keep their constructor defaults.
      Data.Detail.LoggingSaveData tmpLoggingSaveData = 
        new Data.Detail.LoggingSaveData();
      
      tmpLoggingSaveData.StrFileName = txtFileName.StringValue;

      // If neither radio is checked, FileChangeType keeps its default.
      if (rdoFileChangeTypeLine.BoolValue)
      {
        tmpLoggingSaveData.FileChangeType = Data.Common.FileChangeType.Line;
      }

      if (rdoFileChangeTypeFileSize.BoolValue)
      {
        tmpLoggingSaveData.FileChangeType = Data.Common.FileChangeType.FileSize;
      }

      // Both sizes are saved whichever mode is chosen. The disabled box holds either its last
      // valid value or the default that RedrawControls wrote into it.
      tmpLoggingSaveData.ILineSize = txtLineSize.IntValue;
      tmpLoggingSaveData.IFileSize = txtFileSize.IntValue;
      tmpLoggingSaveData.BFileAddName = chkFileAddName.BoolValue;
      tmpLoggingSaveData.BFileAddDate = chkFileAddDate.BoolValue;  
      tmpLoggingSaveData.BFileAddTime = chkFileAddTime.BoolValue;
      tmpLoggingSaveData.IFileCount = txtFileCount.IntValue;
      
      // Outside FULLTIME_MEASTYPE, EnterPage checked Overwrite and disabled both radios, so
      // Overwrite is what gets saved there.
      if(rdoFileExcessTypeOverwrite.BoolValue)
      {
        tmpLoggingSaveData.FileExcessType = Data.Common.FileExcessType.Overwrite;
      }
      if(rdoFileExcessTypeStop.BoolValue)
      {
        tmpLoggingSaveData.FileExcessType = Data.Common.FileExcessType.Stop;
      }
      // Stored before CheckConsistency and Commit. If either fails, the new values remain in the
      // array uncommitted and the page stays open.
      _dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingSaveData = tmpLoggingSaveData;
      
      //整合性チェック
      if (!CheckConsistency())
      {
        isCanceled = true;
        return;
      }

      // Checkerでエラーがあったら確定しない
      try
      {
        // Commit can throw AppException when a checker finds an error; the error is shown under
        // CLASS_CODE and the page change is cancelled.
        _dataMgr.Commit();
      }
      catch (AppException ex)
      {
        //エラーメッセージ表示
        ex.ShowMessageBox(CLASS_CODE, 0);
        isCanceled = true;
      }

    }

    
    /// -----------------------------------------------------------------------
    /// <summary>
    /// 入力チェック処理メソッド 
    /// </summary>
    /// <returns>エラー無：True、エラー有：False</returns>
    /// -----------------------------------------------------------------------
    private bool CheckRequired()
    {    
      // The checks run in order: name, line size, file size, file count, then preview length. The
      // first failure rolls its box back to the backed-up text, focuses it and returns false.
      if (txtFileName.Enabled == true)
      {
        if (!txtFileName.TextBoxValidating("",
          GuiIconIdType.Error,
          Properties.Resources.SaveProjectFileErrorMessage3,
          GuiIconIdType.Error,
          "",
          GuiIconIdType.Error))
        {
          txtFileName.RollbackText();
          txtFileName.Focus();
          return false;
        }
        else
        {
          //　信号ファイル名の重複チェック
          Data.Common.DataManager tmpDataMgr = Data.Common.DataManager.GetInstance();
          int settingIndex = (_settingControl).SettingIndex;
          // The cross-setting name check runs only when this page's own setting entry exists.
          if(tmpDataMgr.SettingData.LoggingSettingDataArray[settingIndex] != null)
          {
            // Collects the file names of the 10 setting slots. A slot that is null or has no save
            // data leaves a null entry.
            string[] strArray = new string[10];
            for (int i = 0; i < 10; i++)
            {
              if (tmpDataMgr.SettingData.LoggingSettingDataArray[i] != null
                && tmpDataMgr.SettingData.LoggingSettingDataArray[i].LoggingSaveData != null)
              {
                strArray[i] = tmpDataMgr.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
              }
            }
            // Blanks this page's own slot so the name is not compared with its own stored value.
            strArray[settingIndex] = "";
            // Any result that differs from the typed name is treated as a clash with another
            // slot's name.
            string tmpStr = Data.Common.DataManager.GetStringNotDuplicateSameLS(strArray,
              txtFileName.StringValue,
              32, false, false, false);

            if (txtFileName.StringValue != tmpStr )
            {
              AppCheckResult error = new Data.Common.DataManagerCheckResult(new Data.Error.SaveDataFileNameDuplicateCheckError(
                new Data.Common.DataManagerErrorCode(CLASS_CODE, 0)));

              error.ShowMessageBox(CLASS_CODE, 0);
              txtFileName.RollbackText();
              txtFileName.Focus();
              return false;
            }
            else if (!Data.Common.SettingFileBinOut.ChkReservWord(txtFileName.StringValue))
            {
              // Shown when ChkReservWord rejects the name.
              MessageBox.Show(
                Properties.Resources.SaveProjectFileErrorMessage3,
                Properties.Resources.MessageBoxCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
              txtFileName.RollbackText();
              txtFileName.Focus();
              return false;
            }

          }
        }
      }

      if ((txtLineSize.Enabled == true) &&
        !txtLineSize.TextBoxValidating("",
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveRowErrMsg,
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveRowErrMsg,
          GuiIconIdType.Error))
      {
        txtLineSize.RollbackText();
        txtLineSize.Focus();
        return false;
      }

      if ((txtFileSize.Enabled == true) &&
        !txtFileSize.TextBoxValidating("",
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveFileSizeErrMsg,
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveFileSizeErrMsg,
          GuiIconIdType.Error))
      {
        txtFileSize.RollbackText();
        txtFileSize.Focus();
        return false;
      }

      if ((txtFileCount.Enabled == true) &&
        !txtFileCount.TextBoxValidating("",
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveFileNumErrMsg,
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveFileNumErrMsg,
          GuiIconIdType.Error))
      {
        txtFileCount.RollbackText();
        txtFileCount.Focus();
        return false;
      }

      // With the name addition checked, a preview longer than txtSaveFileExample.MaxLength blocks
      // leaving. The file name box, not the check box, is rolled back and focused.
      if (chkFileAddName.Checked && txtSaveFileExample.TextLength > txtSaveFileExample.MaxLength)
      {
        Ctrl.Common.CtrlError error = new Ctrl.Common.CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, 
          string.Format(Properties.Resources.LoggingSaveLengthErrMsg, txtSaveFileExample.MaxLength));

        error.ShowMessageBox();
        txtFileName.RollbackText();
        txtFileName.Focus();
        return false;
      }
      return true;
    }


    /// -----------------------------------------------------------------------
    /// <summary>
    /// 整合性チェック処理メソッド 
    /// </summary>
    /// <returns>エラー無：True、エラー有：False</returns>
    /// -----------------------------------------------------------------------
    private bool CheckConsistency()
    {
      // Errors from the file-name duplicate check for the owning control's SettingType are
      // gathered into a list.
      AppCheckResult result;
      List<AppError> errList = new List<AppError>();

      //ロギング保存情報 
      result = Data.Common.DataManager.CheckSaveDataFileNameDuplicate(_settingControl.SettingType);
      if (result.IsError)
      {
        errList.AddRange(result.ErrorList);
      }

      // Rewrapping the list gives one result whose IsError covers every error collected.
      result = new AppCheckResult(errList);
      if (result.IsError)
      {
        result.ShowMessageBox(CLASS_CODE, 0);
        return false;
      }
      return true;

    }

    /// -----------------------------------------------------------------------
    /// <summary>
    /// 画面パーツ変更時のイベント
    /// </summary>
    /// <param name="sender">領域を描画するコントロールのオブジェクト</param>
    /// <param name="e"></param>
    /// -----------------------------------------------------------------------
    private void DataChanged(object sender, EventArgs e)
    {
      // Redraws first so the enabled state and the preview match the new value, then marks the
      // page as changed.
      RedrawControls(sender);
      _isChanged = true;
    }
    

    /// -----------------------------------------------------------------------
    /// <summary>
    /// 再描画処理メソッド 
    /// </summary>
    /// <param name="sender">領域を描画するコントロールのオブジェクト</param>
    /// -----------------------------------------------------------------------
    private void RedrawControls(object sender)
    {
      // With null, the recursive calls handle both radios and the file name. None of the later
      // sender comparisons match null, so nothing else runs.
      if (sender == null)
      {
        // null の場合は初期表示の必要があるものをsenderにセット

        RedrawControls(rdoFileChangeTypeLine);
        RedrawControls(rdoFileChangeTypeFileSize);
        RedrawControls(txtFileName);
      }

      // Switching from Line to FileSize raises CheckedChanged on both radios. The Line call
      // disables txtLineSize, and the FileSize call enables txtFileSize.
      if (sender == rdoFileChangeTypeLine)
      {
        if (rdoFileChangeTypeLine.Checked)
        {
          txtLineSize.Enabled = true;
        }
        else
        {
          // When its radio is unchecked, a box whose TextBoxValidating returns a nonzero code is
          // reset to 1000 lines before it is disabled. The value 1000 lies inside the designer
          // range of 100 to 65500.
          if (txtLineSize.TextBoxValidating() != 0u)
          {
            txtLineSize.IntValue = 1000;
          }
          txtLineSize.Enabled = false;
        }
      }

      if (sender == rdoFileChangeTypeFileSize)
      {
        if (rdoFileChangeTypeFileSize.Checked)
        {
          txtFileSize.Enabled = true;
        }
        else
        {
          // The same reset for file size, with 512 inside the designer range of 10 to 16384.
          if (txtFileSize.TextBoxValidating() != 0u)
          {
            txtFileSize.IntValue = 512;
          }
          txtFileSize.Enabled = false;
        }
      }

      if (sender == chkFileAddName || sender == chkFileAddDate || sender == chkFileAddTime || sender == txtFileName)
      {
        // Saves the current preview text before RedrawLabels replaces it.
        txtSaveFileExample.BackupText();
        // ラベルの更新
        RedrawLabels(sender);

        // ファイル名末尾変更チェック
        if (sender == chkFileAddName || sender == chkFileAddDate || sender == chkFileAddTime)
        {
          // Only check-box changes are undone here. Setting Checked to false raises CheckedChanged
          // again, which reenters DataChanged and recomputes a shorter preview.
          if (txtSaveFileExample.TextLength > txtSaveFileExample.MaxLength)
          {
            Ctrl.Common.CtrlError error = new Ctrl.Common.CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
              string.Format(Properties.Resources.LoggingSaveLengthErrMsg, txtSaveFileExample.MaxLength));

            error.ShowMessageBox();
            ((CheckBox)sender).Checked = false;
            ((CheckBox)sender).Focus();
          }
        }
      }

    }

    /// -----------------------------------------------------------------------
    /// <summary>
    /// 再描画処理メソッド 
    /// </summary>
    /// <param name="sender">領域を描画するコントロールのオブジェクト</param>
    /// -----------------------------------------------------------------------
    private void RedrawLabels(object sender)
    {
      if ((sender == txtFileName))
      {
        // The footer shows txtFileName.Text through SaveFileNameFooterCsvFormat and is updated
        // only when the file name changes.
        lblFileNameFooter.Text = string.Format(Properties.Resources.SaveFileNameFooterCsvFormat, txtFileName.Text);
      }

      // ファイル名プレビューの更新
      txtSaveFileExample.Text = Data.Common.DataManager.GetSaveFileExample(
        _settingControl.SettingType, _settingControl.SettingIndex, txtFileName.StringValue, chkFileAddName.BoolValue,
        chkFileAddDate.BoolValue, chkFileAddTime.BoolValue);
    }

    private void txtLineSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Set true at entry and false only on a failed check, so it holds the result of the latest
      // validation. The cancel-button and closing-form exits leave it true.
      _bleavePage = true;
      // 取消ボタン押下の場合、チェックしない
      if ((this.ActiveControl == null) && ((Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtLineSize))
      {
        return;
      }

      //強制遷移等でフォームがCloseされ始めたら終了
      if (this.ParentForm is Ctrl.Frm.Common.BaseForm)
      {
        if (((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
        {
          return;
        }
      }

      // Skipped when focus moves to rdoFileChangeTypeFileSize. The user can then switch to
      // file-size mode without first fixing the line count, and RedrawControls resets and disables
      // the box.
      if (this.ActiveControl != rdoFileChangeTypeFileSize)
        if (!txtLineSize.TextBoxValidating("",
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveRowErrMsg,
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveRowErrMsg,
          GuiIconIdType.Error))
        {
          txtLineSize.RollbackText();
          e.Cancel = true;
          _bleavePage = false;
          return;
        }
    }

    private void txtFileSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Mirrors txtLineSize_Validating for the file size box.
      _bleavePage = true;
      // 取消ボタン押下の場合、チェックしない
      if ((this.ActiveControl == null) && ((Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtFileSize))
      {
        return;
      }

      //強制遷移等でフォームがCloseされ始めたら終了
      if (this.ParentForm is Ctrl.Frm.Common.BaseForm)
      {
        if (((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
        {
          return;
        }
      }

      // Skipped when focus moves to rdoFileChangeTypeLine, for the same reason as the line-size
      // exemption.
      if (this.ActiveControl != rdoFileChangeTypeLine)
        if (!txtFileSize.TextBoxValidating("",
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveFileSizeErrMsg,
          GuiIconIdType.Error,
          Properties.Resources.LoggingSaveFileSizeErrMsg,
          GuiIconIdType.Error))
        {
          e.Cancel = true;
          _bleavePage = false;
          return;
        }
    }

    /// <summary>
    /// The file count has no radio exemption, because no mode switch disables it.
    /// </summary>
    private void txtFileCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      _bleavePage = true;
      // 取消ボタン押下の場合、チェックしない
      if ((this.ActiveControl == null) && ((Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtFileCount))
      {
        return;
      }

      //強制遷移等でフォームがCloseされ始めたら終了
      if (this.ParentForm is Ctrl.Frm.Common.BaseForm)
      {
        if (((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
        {
          return;
        }
      }

      if (!txtFileCount.TextBoxValidating("",
        GuiIconIdType.Error,
        Properties.Resources.LoggingSaveFileNumErrMsg,
        GuiIconIdType.Error,
        Properties.Resources.LoggingSaveFileNumErrMsg,
        GuiIconIdType.Error))
      {
        e.Cancel = true;
        _bleavePage = false;
        return;
      }
    }

    private void txtFileName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      _bleavePage = true;
      // 取消ボタン押下の場合、チェックしない
      if ((this.ActiveControl == null) && ((Ctrl.FrmCtrl.Unique.RCPU.LoggingControl_RCPU)_settingControl).IsCancelBtmFocused(txtFileName))
      {
        return;
      }

      //強制遷移等でフォームがCloseされ始めたら終了
      if (this.ParentForm is Ctrl.Frm.Common.BaseForm)
      {
        if (((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
        {
          return;
        }
      }

      // The same name checks as in CheckRequired, but failure sets e.Cancel so focus stays in the
      // box.
      if (!txtFileName.TextBoxValidating("",
        GuiIconIdType.Error,
        Properties.Resources.SaveProjectFileErrorMessage3,
        GuiIconIdType.Error,
        "",
        GuiIconIdType.Error))
      {
        e.Cancel = true;
        _bleavePage = false;
        return;
      }
      else
      {
        // 信号ファイルアウトプットビン名の重複チェック
        Data.Common.DataManager tmpDataMgr = Data.Common.DataManager.GetInstance();
        int settingIndex = (_settingControl).SettingIndex;
        if (tmpDataMgr.SettingData.LoggingSettingDataArray[settingIndex] != null)
        {
          string[] strArray = new string[10];
          for (int i = 0; i < 10; i++)
          {
            if (tmpDataMgr.SettingData.LoggingSettingDataArray[i] != null
              && tmpDataMgr.SettingData.LoggingSettingDataArray[i].LoggingSaveData != null)
            {
              strArray[i] = tmpDataMgr.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
            }
          }
          // Excludes this page's own stored name from the comparison, as in CheckRequired.
          strArray[settingIndex] = "";
          string tmpStr = Data.Common.DataManager.GetStringNotDuplicateSameLS(strArray,
            txtFileName.StringValue,
            32, false, false,false);
          
          if (txtFileName.StringValue != tmpStr)
          {
            AppCheckResult error = new Data.Common.DataManagerCheckResult(new Data.Error.SaveDataFileNameDuplicateCheckError(
              new Data.Common.DataManagerErrorCode(CLASS_CODE, 0)));
            
            error.ShowMessageBox(CLASS_CODE, 0);
            txtFileName.RollbackText();
            txtFileName.Focus();
            e.Cancel = true;
            _bleavePage = false;
            return;
          }
          else if (!Data.Common.SettingFileBinOut.ChkReservWord(txtFileName.StringValue))
          {
            // Unlike the duplicate branch, this branch does not return, so the length check below
            // also runs.
            MessageBox.Show(
              Properties.Resources.SaveProjectFileErrorMessage3,
              Properties.Resources.MessageBoxCaption,
              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            txtFileName.RollbackText();
            e.Cancel = true;
            _bleavePage = false;
          }
          // This length check runs only when the name addition is checked and the preview exceeds
          // txtSaveFileExample.MaxLength.
          if (chkFileAddName.Checked && txtSaveFileExample.TextLength > txtSaveFileExample.MaxLength)
          {
            Ctrl.Common.CtrlError error = new Ctrl.Common.CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
              string.Format(Properties.Resources.LoggingSaveLengthErrMsg, txtSaveFileExample.MaxLength));

            error.ShowMessageBox();
            txtFileName.RollbackText();
            e.Cancel = true;
            _bleavePage = false;
          }
        }
      }
    }
  }
}
