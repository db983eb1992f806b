/*
 * Validates cell edits in the logging data grid of the M2GCPU logging page and checks every label
 * before saving. StartEdit clears the copy information and sets _bleavePage to false. ValidateEdit
 * then sets _bleavePage to true and runs checks chosen by column: 1 is the program block label, 2
 * is the device, 4 is the data type and 5 is the size. Any failed check sets _bleavePage to false,
 * and that value becomes e.Cancel. AfterEdit reads the iValidatingRow and isSizeEmptyFlg values
 * that ValidateEdit left behind, and uses them to decide what the Enter key does. CheckAllLabel
 * works through the grid rows separately, collects the No. values of rows whose labels are
 * invalid, and reports them in a single message.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Linq;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.M2GCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.LoggingToolAutoComplete;
using GalleRex.Elvivia.MotionLabelInputAssist;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.M2GCPU
{
    /// <summary>
    /// ロギングデータ
    /// </summary>
    public partial class LoggingDataControl_M2GCPU : PageControl, IAutoCompleteCallback, IInputAssistCallback
    {
        #region グリッドのイベント
        
        /// <summary>
        /// データの入力チェックメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // SelectedRowsFlg is true only while this handler reselects a cell after a rollback
            // (see the blocks near the end). Returning here skips any validation raised during
            // that reselection.
            if (SelectedRowsFlg)
            {
                return;
            }

            // _bleavePage starts out true. Each failing check below sets it to false, and the last
            // line copies its negation into e.Cancel. The early returns before the input checks
            // leave e.Cancel unchanged.
            _bleavePage = true;
            Control control = grdLoggingData.Editor;
            // When the parent BaseForm reports a form change, validation is skipped and the
            // empty-size flag is cleared so that it cannot carry over.
            if (ParentForm is BaseForm && ((BaseForm)ParentForm).IsChangeForm())
            {
                isSizeEmptyFlg = false;
                return;
            }

            //サイズPICKER開いた時でもデータ削除でのチェック対応
            if (ActiveControl == null && ((LoggingControl_M2GCPU)_settingControl).IsCancelBtmFocused(grdLoggingData))
            {
                // Only a CustomTextBox editor can roll back its text. Any other editor type is
                // left as it is, but the flag is still cleared and validation ends.
                CustomTextBox ctb = control as CustomTextBox;
                if (ctb != null)
                {
                    ctb.RollbackText();
                }
                isSizeEmptyFlg = false;
                return;
            }

            // AfterEdit compares iValidatingRow with the selection's bottom row. That comparison
            // decides whether AfterEdit shows the empty-size message and changes the Enter key
            // behaviour.
            iValidatingRow = e.Row;

            iValidatingCol = e.Col;

            // Column 5 holds the size as a boxed int. This value is only a starting point: a
            // successful device or size check later overwrites isettingSize.
            if (grdLoggingData[grdLoggingData.Selection.BottomRow, 5] != null)
            {
                isettingSize = (int)grdLoggingData[grdLoggingData.Selection.BottomRow, 5];
            }

            //サイズでESCキー押下時に空文字チェック
            if (control != null && grdLoggingData.Col == 5)
            {
                // An empty size editor sets isSizeEmptyFlg. That flag suppresses the no-input and
                // range messages at the end of this handler, and makes AfterEdit show its own
                // empty-size message instead.
                if (control is CustomTextBox && ((CustomTextBox)control).Text.ToString() == string.Empty)
                {
                    isSizeEmptyFlg = true;
                }
            }

            // サイズが未入力の場合は他の選択行に移動しない
            if (grdLoggingData.Selection.LeftCol == 5 &&
                iValidatingRow == grdLoggingData.Selection.BottomRow)
            {
                // This check runs only when focus has left the editor. If TextBoxValidating fails
                // with the size error resource, focus goes back to the editor, the toolbar is
                // redrawn, and the move is cancelled while _bleavePage is still true.
                if (this.ActiveControl == null ||
                    this.ActiveControl != control)
                {
                    if (!((CustomTextBox)control).TextBoxValidating(
                        string.Empty, GuiIconIdType.Warning,
                        Properties.Resources.DataDeviceSizeError2, GuiIconIdType.Warning,
                        string.Empty, GuiIconIdType.Warning))
                    {
                        // 入力規則違反で元のセルに移動する場合、データ入力結果エリアにフォーカスを設定した上で、
                        // データ入力結果エリアにフォーカスが残るように入力欄にフォーカスを設定する。
                        grdLoggingData.Focus();
                        control.Focus();
						AppManager.GetInstance().RedrawToolBar();

                        // フラグを初期化
                        isSizeEmptyFlg = false;

                        // 移動をキャンセルする
                        e.Cancel = _bleavePage;
                        return;
                    }
                }
            }

            // エディットが残っている場合
            if (ActiveControl == grdLoggingData)
            {
                // Tabを押下したと同様の処理をする
                ProcessTabKey(true);
            }

            //---------------
            // 入力値チェック
            //---------------
            if (control == null)
            {
                // With no active editor there is no text to check, so the remaining validation is
                // skipped.
                return;
            }

            // An empty device name skips the device end check near the end. A size of 1 is kept
            // for every type except String and UnicodeString.
            string strNewDeviceName = "";                       //デバイス名
            DataType iNewDataType = DataType._undefine_;        //データ型
            int axisEndDeviceSize = 1;                          //デバイスサイズ

            // 設定情報を取得しライン番号０の設定情報を編集を行う
            int settingIndex = _settingControl.SettingIndex;
            // The setting data is selected by the setting control's current index. Only device
            // entries that are not null count as lines in use.
            LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            int lineDataCount = settingData.DeviceDataArray.Where(x => x != null).Count();

            // Typing into a cell that was empty turns an unused row into a used one, so the count
            // rises before the record check. For example, 3 used lines plus text typed into a
            // blank device cell gives 4.
            if (!string.IsNullOrEmpty(grdLoggingData.Editor.Text))
            {
                switch (e.Col)
                {
                    // プログラムブロック名
                    case 1:
                    // デバイス
                    case 2:
                        if (string.IsNullOrEmpty((string)grdLoggingData[e.Row, e.Col]))
                        {
                            lineDataCount += 1;
                        }
                        break;

                    // データ型
                    case 4:
                        // The data type cell stores an sbyte. A stored 0 counts as a row that is
                        // not yet in use.
                        if (((sbyte)grdLoggingData[e.Row, e.Col]) == (sbyte)0)
                        {
                            lineDataCount += 1;
                        }
                        break;

                    default:
                        break;
                }
            }
            
            LoggingLineData lineSetting = settingData.LoggingLineData;
            // The before-trigger and after-trigger record lines are added together and checked
            // against the line count. If DataManager reports an overflow, the text is rolled back,
            // the information message is shown, and the edit is cancelled.
            if (DataManager.isTotalRecordOverAffectFileTransfertRecordCount(lineSetting.IBeforeTriggerRecordLineValue + lineSetting.IAfterTriggerRecordLineValue, lineDataCount))
            {
                CustomTextBox ctb = control as CustomTextBox;
                if (ctb != null)
                {
                    ctb.RollbackText();
                }
                isSizeEmptyFlg = false;
                MessageBox.Show(Resources.LoggingLineAffectTransferMsg,
                    Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                _bleavePage = false;
                e.Cancel = !_bleavePage;
                return;
            }

            // From here the switch uses the grid's current column, grdLoggingData.Col, not e.Col.
            switch (grdLoggingData.Col)
            {
                // プログラムブロック名
                case 1:

                    // Column 1 is checked only when the label text is not empty, so clearing a
                    // label always passes.
                    CustomLabelLevelMidTextBox LoggingBlockNameTextBox = control as CustomLabelLevelMidTextBox;

                    if (LoggingBlockNameTextBox != null && LoggingBlockNameTextBox.Text != string.Empty)
                    {
                        if (!DataManager.GetInstance().GXW3ProjectConnected)
                        {
                            // Without GXW3ProjectConnected a label cannot be checked. The
                            // cancel-button focus is queued with BeginInvoke so that it runs after
                            // this handler returns.
                            MessageBox.Show(Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                               Resources.MessageBoxCaption,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                            LoggingBlockNameTextBox.RollbackText();
                            e.Cancel = true;
                            _bleavePage = false;
                            BeginInvoke(new MethodInvoker(() => ((LoggingControl_M2GCPU)_settingControl).FocusCancelButton()));
                            return;
                        }

                        // Only the first entry in ErrorList picks the message: LabelCheckError and
                        // LabelFatalError each have their own text. Any other error type shows no
                        // message, but every error still rolls back the text and cancels.
                        DataManagerCheckResult result = DataManager.CheckLabel(LoggingBlockNameTextBox.Text, DeviceCheckMode.DevicePickerCheck);
                        if (result.IsError)
                        {
                            DataManagerError dataError = result.ErrorList[0] as DataManagerError;
                            if (dataError is LabelCheckError)
                            {
                                CtrlError cterr = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                                                    Resources.LabelInvalidDataSettingErrorMessage_RCPU);
                                cterr.ShowMessageBox();
                            }
                            else if (dataError is LabelFatalError)
                            {
                                CtrlError cterr = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                                                    Resources.LabelNoAnalyzeErrorMessage_RCPU);
                                cterr.ShowMessageBox();
                            }
                            LoggingBlockNameTextBox.RollbackText();
                            _bleavePage = false;
                            e.Cancel = true;
                            return;
                        }

                        // プログラム名とブロック名の整合性チェック
                        if (!CheckProgramBlockName(LoggingBlockNameTextBox.Text))
                        {
                            // A label that passes CheckLabel but fails CheckProgramBlockName gets
                            // the same invalid-data message and is rolled back.
                            CtrlError cterr = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                                                    Resources.LabelInvalidDataSettingErrorMessage_RCPU);
                            cterr.ShowMessageBox();
                            LoggingBlockNameTextBox.RollbackText();
                            _bleavePage = false;
                            e.Cancel = true;
                            return;
                        }
                    }
                    break;
                // デバイス
                case 2:
                // サイズ
                case 5:
                    // Columns 2 and 5 share this path. The device name comes from the upper-cased
                    // editor text. When the size column is being edited, the device stored in
                    // column 2 of the row replaces it, so a size of 10 typed next to device D100
                    // is checked against D100.
                    if (control is CustomTextBox)
                    {
                        // 入力デバイス取得
                        strNewDeviceName = DataManager.ToUpperDevice(((CustomTextBox)control).Text);

                        // 編集対象の列がデバイス列以外であれば、グリッド上のデバイスを使用する
                        string deviceForCheck = "";
                        if (grdLoggingData[grdLoggingData.Row, 2] != null)
                        {
                            deviceForCheck = (string)grdLoggingData[grdLoggingData.Row, 2];

                            if (grdLoggingData.Col != 2)
                            {
                                strNewDeviceName = deviceForCheck;
                            }
                        }

                        // A size edit always goes on. A device edit goes on when it has text, or
                        // when it clears a device the row already had.
                        if (grdLoggingData.Col == 5 ||
                            (grdLoggingData.Col == 2 && strNewDeviceName != string.Empty) ||
                            (strNewDeviceName == string.Empty && deviceForCheck != string.Empty))
                        {
                            // デバイス列の場合
                            if (grdLoggingData.Col == 2)
                            {
                                // ラベルのチェック
                                if (!(((CustomTextBox)control).TextBoxValidating(
                                        string.Empty, GuiIconIdType.Warning,
                                        string.Empty, GuiIconIdType.Warning,
                                        string.Empty, GuiIconIdType.Warning)))
                                {
                                    // The device column checks the text first, then whether the
                                    // program file name is valid, then whether that program name
                                    // is already used. Each failure cancels without rolling back
                                    // the text.
                                    _bleavePage = false;
                                    e.Cancel = !_bleavePage;
                                    return;
                                }

                                // プログラム名チェック
                                if (!IsValidProgramFileName(control.Text))
                                {
                                    MessageBox.Show(Resources.LocalDeviceProgramNameError_RCPU,
                                    Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                    _bleavePage = false;
                                    e.Cancel = !_bleavePage;
                                    return;
                                }

                                // プログラム名の使用チェック
                                if (!CheckProgramFileName(control.Text))
                                {
                                    MessageBox.Show(Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                                    Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                    _bleavePage = false;
                                    e.Cancel = !_bleavePage;
                                    return;
                                }
                            }
                            // When the editor text passes, a struct device is given the Bit type.
                            // Otherwise the row's type is used, with Bit or undefined replaced by
                            // 16-bit word. A string type takes its size from the editor in column
                            // 5, or else from the grid.
                            if (((CustomTextBox)control).TextBoxValidating() == CustomTextBox.ErrCheckNum.NoErr)
                            {
                                if (DataManager.GetDeviceType(strNewDeviceName) == DeviceType.StructDevice)
                                {      // 構造体の場合、データ型はビットで返却
                                    iNewDataType = DataType._Bit_;
                                }
                                else
                                {
                                    if (grdLoggingData[grdLoggingData.Row, 4] != null)
                                    {
                                        iNewDataType = (DataType)grdLoggingData[grdLoggingData.Row, 4];
                                    }

                                    if (iNewDataType == DataType._Bit_ || iNewDataType == DataType._undefine_)
                                    {
                                        iNewDataType = DataType._16BitWord_;
                                    }

                                    if (iNewDataType == DataType.String || iNewDataType == DataType.UnicodeString)
                                    {
                                        if (grdLoggingData.Col == 5)
                                        {
                                            axisEndDeviceSize = (Convert.ToInt32(((CustomTextBox)control).Text));
                                        }
                                        else if (grdLoggingData[grdLoggingData.Row, 5] != null)
                                        {
                                            axisEndDeviceSize = Convert.ToInt32(grdLoggingData[grdLoggingData.Row, 5]);
                                        }
                                    }
                                }
                                // isettingSize is updated only on this passing path, and only with
                                // the size used in the end check.
                                isettingSize = axisEndDeviceSize;
                            }
                            else if (control.Text != "")
                            {
                                // 構造体の場合、データ型はビットで返却
                                if (DataManager.GetDeviceType(strNewDeviceName) == DeviceType.StructDevice)
                                {
                                    iNewDataType = DataType._Bit_;
                                }
                                else
                                {
                                    // This path handles editor text that failed validation but is
                                    // not empty. The data type is worked out the same way as on
                                    // the passing path, so the device end check can still report
                                    // the problem.
                                    if (grdLoggingData[grdLoggingData.Row, 4] != null)
                                    {
                                        iNewDataType = (DataType)grdLoggingData[grdLoggingData.Row, 4];
                                    }

                                    if (iNewDataType == DataType._Bit_ || iNewDataType == DataType._undefine_)
                                    {
                                        iNewDataType = DataType._16BitWord_;
                                    }
                                }
                                if (iNewDataType == DataType.String || iNewDataType == DataType.UnicodeString)
                                {
                                    // In this path a size that is not numeric becomes -1. For
                                    // example, "abc" gives -1, and the axisEndDeviceSize > 0 test
                                    // below then skips the range message.
                                    try
                                    {
                                        if (grdLoggingData.Col == 5)
                                        {
                                            axisEndDeviceSize = (Convert.ToInt32(((CustomTextBox)control).Text));
                                        }
                                        else if (grdLoggingData[grdLoggingData.Row, 5] != null)
                                        {
                                            axisEndDeviceSize =
                                                Convert.ToInt32(grdLoggingData[grdLoggingData.Row, 5]);
                                        }
                                    }
                                    catch
                                    {
                                        axisEndDeviceSize = -1;
                                    }
                                }
                                _bleavePage = true;
                            }
                        }
                    }
                    break;
                // データ型
                case 4:

                    // コンボボックスが選択された場合
                    if (grdLoggingData[grdLoggingData.Row, 2] != null)
                    {
                        // Column 4 takes the device from the row. The stored data type is read
                        // first as a fallback for the value chosen in the combo box.
                        strNewDeviceName = (string)grdLoggingData[grdLoggingData.Row, 2];
                        if (strNewDeviceName != "")     // デバイスがブランク以外の場合は
                        {
                            DataManager.GetDeviceType(strNewDeviceName);
                            iNewDataType = (DataType)grdLoggingData[grdLoggingData.Row, 4];

                            if (grdLoggingData.Editor != null)
                            {
                                // The combo text is mapped back to its sbyte key through the
                                // DataMap SortedList. IndexOfValue finds the position and Keys at
                                // that position gives the code. Text that is not in the map keeps
                                // the stored type.
                                string editValue = grdLoggingData.Editor.Text;
                                SortedList<sbyte, string> value = (SortedList<sbyte, string>)cellStyleDataType.DataMap;
                                int index = value.IndexOfValue(editValue);
                                if (index != -1)
                                {
                                    iNewDataType = (DataType)value.Keys[index];
                                }
                            }

                            // For string types the size comes from column 5 of the row, so the end
                            // check covers the full string length.
                            if (iNewDataType == DataType.String || iNewDataType == DataType.UnicodeString)
                            {
                                if (grdLoggingData[e.Row, 5] != null)
                                {
                                    axisEndDeviceSize =
                                        Convert.ToInt32(grdLoggingData[grdLoggingData.Row, 5]);
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
            // GetDeviceEnd works from the device, the type and the size. A null result is treated
            // as a device range that cannot be set.
            if (_bleavePage && strNewDeviceName != "")
            {
                //　デバイスのチェックを行う
                string strAdrs = DataManager.GetDeviceEnd(strNewDeviceName, iNewDataType, axisEndDeviceSize);

                // A data type whose sbyte value is 0 shows the no-input message, unless the size
                // was just emptied.
                if (((sbyte)iNewDataType == 0) && !(isSizeEmptyFlg))
                {
                    string message = Resources.NoInputTextErrorMessage;
                    CtrlError cterr = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, message);
                    cterr.ShowMessageBox();
                    _bleavePage = false;
                }
                else if (strAdrs == null && axisEndDeviceSize > 0)
                {
                    if (!(isSizeEmptyFlg))
                    {
                        // The message depends on the column: 2 gets the device message, 5 gets the
                        // end size message, and any other column, such as 4, keeps the data type
                        // message.
                        string message = Resources.DataDeviceTypeError;
                        switch (grdLoggingData.Col)
                        {
                            case 2:
                                message = Resources.DeviceDataSetErrorMessage_RCPU;
                                break;
                            case 5:
                                message = Resources.DataDeviceEndSizeError;
                                break;
                            default:
                                break;
                        }

                        CtrlError cterr = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, message);
                        cterr.ShowMessageBox();
                        // Text columns roll back the editor. SelectedRowsFlg is set while the
                        // selection is reassigned and the validated cell is selected again, so the
                        // handler returns at once if it is raised again.
                        if (grdLoggingData.Col != 4)
                        {
                            ((CustomTextBox)control).RollbackText();
                            SelectedRowsFlg = true;
                            int columnIndex = grdLoggingData.Col;

                            grdLoggingData.SelectedRows = grdLoggingData.SelectedRows;
                            grdLoggingData.Select(iValidatingRow, columnIndex);
                            SelectedRowsFlg = false;
                        }
                        else
                        {
                            // The data type column has nothing to roll back. Instead, the combo
                            // text is restored from the DataMap entry for the type stored in the
                            // row.
                            string str = ((SortedList<sbyte, string>)cellStyleDataType.DataMap)[(sbyte)grdLoggingData[grdLoggingData.Row, 4]];
                            ((System.Windows.Forms.ComboBox)grdLoggingData.Editor).Text = str;
                            SelectedRowsFlg = true;
                            grdLoggingData.SelectedRows = grdLoggingData.SelectedRows;
                            grdLoggingData.Select(iValidatingRow, 4);
                            SelectedRowsFlg = false;
                        }
                        _bleavePage = false;
                    }
                }
            }
            // The edit is cancelled exactly when some check above set _bleavePage to false.
            e.Cancel = !_bleavePage;
        }

        /// <summary>
        /// 保存前に全てのラベルのチェック
        /// </summary>
        /// <param name="invalidNos"></param>
        /// <returns></returns>
        private bool CheckAllLabel(out List<int> invalidNos)
        {
            // Checks every label row against the current setting's data. The invalid row numbers
            // are returned through invalidNos, which is always assigned and may already hold
            // entries when a fatal error ends the scan early.
            LoggingSettingData settingData = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];

            // 戻り値の作成
            invalidNos = new List<int>();

            // 更新対象行をチェック
            for (int loop = 2; loop < grdLoggingData.Rows.Count; loop++)
            {
                // Rows before index 2 are never checked. For the selected label cell the live
                // editor text is used, and its type stays undefined because it is read from the
                // grid only in the other branch.
                string label = string.Empty;
                DataType type = DataType._undefine_;

                // 現在の入力欄情報を取得
                if (grdLoggingData.IsCellSelected(loop, 1) &&
                    grdLoggingData.Editor != null)
                {
                    label = grdLoggingData.Editor.Text;
                }
                else
                {
                    label = grdLoggingData.GetValue(loop, 1) as string;
                    type = (DataType)grdLoggingData.GetValue(loop, 4);
                }

                // ラベルが未入力の場合
                if (string.IsNullOrEmpty(label))
                {
                    // Blank labels are skipped, so an empty row is never reported as invalid.
                    continue;
                }

                // 入力チェックを行う
                DataManagerCheckResult result = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.CheckLabel(label, DeviceCheckMode.DevicePickerCheck);
                // A LabelFatalError stops the whole check at once with a message and returns
                // false. Every other failure adds the row's No. from column 0 and the scan goes
                // on.
                if (result.IsError == true)
                {
                    // チェック内容を判定
                    DataManagerError dataError = result.ErrorList[0] as DataManagerError;
                    if (dataError is LabelCheckError)
                    {
                        // No.の位置にある値を取得
                        invalidNos.Add(int.Parse(grdLoggingData.GetValue(loop, 0).ToString()));
                    }
                    else if (dataError is LabelFatalError)
                    {
                        CtrlError cterr = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                                            Resources.LabelNoAnalyzeErrorMessage_RCPU);
                        cterr.ShowMessageBox();
                        return false;
                    }
                }
                else if (!CheckProgramBlockName(label))
                {
                    // プログラム名とブロック名の整合性が取れない場合はエラー扱い
                    invalidNos.Add(int.Parse(grdLoggingData.GetValue(loop, 0).ToString()));
                }
                else if (!DataManager.CheckConsistencyLabel(
                    settingData,
                    label,
                    type,
                    DeviceCheckMode.DevicePickerCheck))
                {
                    // 上記以外で不整合となった場合
                    // No.の位置にある値を取得
                    invalidNos.Add(int.Parse(grdLoggingData.GetValue(loop, 0).ToString()));
                }
            }

            // 不正なデータが存在する場合
            if (invalidNos.Count > 0)
            {
                // 確認できたエラーを表示
                string message = Resources.LabelInvalidDataSettingErrorMessageWithNo_RCPU;
                string invalidNosMessage = string.Empty;
                invalidNos.ForEach(invalidNo =>
                {
                    // The numbers are padded to three digits and joined with commas. For example,
                    // rows 5 and 12 become "No.005,No.012" after the trailing comma is trimmed.
                    invalidNosMessage += string.Format("No.{0}", invalidNo.ToString("000")) + ",";
                });
                invalidNosMessage = invalidNosMessage.TrimEnd(',');
                CtrlError cterr = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
                                                    string.Format(message, invalidNosMessage));
                cterr.ShowMessageBox();
                return false;
            }

            // The result is true only when no row was collected and no fatal error occurred.
            return true;
        }

        #endregion

        #region グリッドのイベント

        /// <summary>
        /// 編集開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_StartEdit(object sender, RowColEventArgs e)
        {
            // Starting an edit discards the copy information and redraws the toolbar, so the copy
            // state shown never refers to data from before the edit.
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // _bleavePage stays false until ValidateEdit sets it to true at its start. Its early
            // returns for SelectedRowsFlg, a form change or the cancel button leave it false.
            _bleavePage = false;
        }
        #endregion

        /// <summary>
        /// グリッド編集後イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLoggingData_AfterEdit(object sender, RowColEventArgs e)
        {
            // The finally block redraws the toolbar on every path, including the early returns.
            try
            {
                // データ型列かつ編集行と選択行が一致の場合
                if (grdLoggingData.Selection.LeftCol ==
                    4)
                {
                    // When the data type column of the row just validated is still selected, the
                    // Enter key behaviour is left unchanged.
                    if (iValidatingRow ==
                        grdLoggingData.Selection.BottomRow)
                    {
                        return;
                    }
                }

                if (grdLoggingData.Selection.LeftCol == 5 &&
                    iValidatingRow == grdLoggingData.Selection.BottomRow)
                {
                    // isSizeEmptyFlg is not cleared here. It stays set until a later ValidateEdit
                    // clears it on one of its paths.
                    if (isSizeEmptyFlg)
                    {
                        // The grid's ItemName is inserted into the empty-size message.
                        MessageBox.Show(this, string.Format(Resources.LoggingControlErrMsgEmpty, grdLoggingData.ItemName),
                        Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    //エンターキーで下へ移動する
                    grdLoggingData.KeyActionEnter = KeyActionEnum.MoveDown;
                    return;
                }

                if (grdLoggingData[grdLoggingData.Selection.BottomRow, 5] != null)
                {
                    // The Enter key moves down only for sizes from 1 to 256. For example, 10 sets
                    // MoveDown, while 300 or 0 leaves the current setting.
                    int val1 = (int)grdLoggingData[grdLoggingData.Selection.BottomRow, 5];

                    if (val1 >= 1)
                    {
                        if (val1 > 256)
                        {
                            return;
                        }
                        //エンターキーで下へ移動する
                        grdLoggingData.KeyActionEnter = KeyActionEnum.MoveDown;
                    }
                }
            }
            finally
            {
                // The toolbar is redrawn after every edit so that it reflects the grid state after
                // the change.
                AppManager.GetInstance().RedrawToolBar();
            }
        }
    }
}
