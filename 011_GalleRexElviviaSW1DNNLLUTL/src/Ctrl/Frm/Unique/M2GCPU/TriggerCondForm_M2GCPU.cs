/*
 * Edits one logging trigger condition in a dialog. Load copies TriggerData into the controls. As
 * the user picks a condition, cycle or event trigger, DataChanged and the combo handlers pass each
 * change to RedrawControls and the Redraw/SetEnable methods, which keep enabled and visible states
 * in step. Validating handlers check device names, labels, comparison values and event codes as
 * focus leaves each box. Backup fields hold earlier combo selections and values so a rejected
 * entry can be put back. On OK, CheckRequired checks the enabled input boxes and
 * SetTriggerDataFromScreen replaces TriggerData with an object built from the screen.
 */
#pragma warning disable 1591

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.M2GCPU
{
    using System;
    using System.Globalization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using GalleRex.Elvivia.LoggingToolAutoComplete;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

    public partial class TriggerCondForm_M2GCPU : DialogForm, IAutoCompleteCallback
    {
        #region define
        #endregion

        #region fule

        /// <summary>
        /// トリガ判定条件データの取得します。
        /// </summary>
        public LoggingTriggerData TriggerData
        {
            // Load reads this value and fills the screen from it, creating a new
            // LoggingTriggerData if it is null. After OK, the getter returns the object built by
            // SetTriggerDataFromScreen, not the one passed in. Label checks compare typed labels
            // against it, so an empty saved label makes any typed label count as manual input.
            get { return _triggerData; }
            set { _triggerData = value;}
        }
        /// <summary>
        /// トリガ判定条件画面が現在何行めに対して呼び出されたかを示すインデックス番号を取得します。
        /// </summary>
        public int ITriggerRow
        {
            // Used in two places: the window title, as "(No.n)", and CheckProgramFileName, which
            // reads ITriggerDataIndexArray[ITriggerRow - 1]. The second use treats the row as
            // 1-based, so the value must be at least 1 whenever a device with a program file name
            // is checked.
            get { return _iTriggerRow; }
            set { _iTriggerRow = value; }
        }
        /// <summary>
        /// トリガ判定以外条件を取得します。
        /// </summary>
        public JoinConditionType JoinCondition
        {
            // Only affects the window title. JoinConditionOR and JoinConditionAND add their
            // resource text in front of "(No.n)"; any other value leaves just the row number.
            get { return _joinCondition; }
            set { _joinCondition = value; }
        }
        /// <summary>
        /// 対象のロギング設定のインデックスを設定します。
        /// </summary>
        public int SettingIndex
        {
            // Index into the setting manager's LoggingSettingDataArray, used by
            // CheckProgramBlockName and CheckProgramFileName. If the entry at this index is null,
            // both checks accept the name; the index itself must lie inside the array.
            private get;
            set;
        }

        /// <summary>
        /// （設定データ用）前回のデバイスの条件設定を格納
        /// </summary>
        private string DeviceConditionBackup = "";
        /// <summary>
        /// （設定データ用）前回の条件判定デバイス名を格納
        /// </summary>
        private string devBk = string.Empty;
        /// <summary>
        /// イベントファイル収集イベントコードデータ
        /// </summary>
        private EventCodeData[] eventCodeData = new EventCodeData[36];
        #endregion

        #region メンバ変数

        /// <summary>
        /// 変更有無を管理します。
        /// </summary>
        protected bool _isChanged;

        /// <summary>
        /// 画面遷移で入力不備があった場合に対象コントロールを記録する
        /// </summary>
        private Control m_InpuCtrl;

        /// <summary>
        /// 条件判定デバイス名が有効かどうか
        /// </summary>
        private bool isValidDeviceName;
        /// <summary>
        /// 条件判定ラベル名が有効かどうか
        /// </summary>
        private bool isValidLabelName;
        /// <summary>
        /// 前回の比較値タイプ
        /// </summary>
        private int DeviceRadixBackup;
        /// <summary>
        /// ビットデバイス用の前回の条件
        /// </summary>
        private int DetailBitDeviceConditionBackup;
        /// <summary>
        /// ワードデバイス用の前回の条件
        /// </summary>
        private int DetailWordDeviceConditionBackup;
        /// <summary>
        /// 前回のデータ型
        /// </summary>
        private int DetailWordDataTypeBackup;
        /// <summary>
        /// 前回のデータ型（デバイス/ラベル共通）
        /// </summary>
        private int DetailWordDataTypeBackup_DeviceLabel;
        /// <summary>
        /// トリガ判定条件データ
        /// </summary>
        private LoggingTriggerData _triggerData;
        /// <summary>
        /// 呼び出し元の行番号
        /// </summary>
        private int _iTriggerRow;
        /// <summary>
        /// 結合条件
        /// </summary>
        private JoinConditionType _joinCondition;
        /// <summary>
        /// オートコンプリート機能
        /// </summary>
        private IAutoCompleteController m_autoCompleteIF;
        /// <summary>
        /// オートコンプリート選択中フラグ
        /// </summary>
        private bool flg_AutoComplete;
        /// <summary>
        /// 画面更新中フラグ
        /// </summary>
        private bool _isNowRefreshing;
        /// <summary>
        /// 条件判定ラベルの割り当てデバイス
        /// </summary>
        private string _strAssignmentDevice = string.Empty;
        /// <summary>
        /// 比較ラベルの割り当てデバイス
        /// </summary>
        private string _strCompAssignmentDevice = string.Empty;
        /// <summary>
        /// 前回のイベントコード文字列
        /// </summary>
        private string backEventCode = string.Empty;
        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        #region 引数説明
        #endregion
        public TriggerCondForm_M2GCPU()
        {
            // Must run first, because every following line reads or changes controls the designer
            // creates there.
            InitializeComponent();

            // 名称
            txtTriggerDeviceName.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;

            // The same limit of 73 is set on the temporary text box in CheckInputDevice, so text
            // that fits here also fits there; change both together.
            txtTriggerDeviceName.MaxLength = 73;

            // The comparison device box reports errors under the same item name as the trigger
            // device box, so messages read alike for both.
            txtCompDataDeviceName.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
            // Cycle and event boxes share the file-change device item name resource for their
            // messages.
            txtTriggerTypeCycle.ItemName = Properties.Resources.LoggingSaveControltxtFileChangeDeviceName;
            txtTriggerTypeEvent.ItemName = Properties.Resources.LoggingSaveControltxtFileChangeDeviceName;

            // Overrides the designer's false for both device boxes, so local devices are accepted,
            // in line with the AllowLocalDevice mode used by IsValidDeviceName.
            txtTriggerDeviceName.IsAllowLocalDevice = true;
            txtCompDataDeviceName.IsAllowLocalDevice = true;

            isCheckActiveTextBox = false;

            // ラベルの初期化
            txtTriggerLabelName.Visible = false;

            // The whole comparison row starts hidden. SetEnableConditionType and SetEnableCompData
            // show only the parts that match the loaded setting when Load calls
            // RedrawControls(null).
            txtSubjectData.Visible = false;
            cmbConditionExpression.Visible = false;
            cmbCompDataType.Visible = false;
            txtCompDataDeviceName.Visible = false;
            txtCompDataLabelName.Visible = false;
            txtCompDataValue.Visible = false;

            // The label box starts disabled; SetEnableTriggerTypeCondition and
            // SetEnableConditionDeviceLabel enable it when label specification is chosen and the
            // condition radio is checked.
            txtTriggerLabelName.Enabled = false;

            // The condition and data type combos stay disabled until a valid device name or label
            // is found by the redraw methods, since their lists depend on that device or label.
            cmbConditionType.Enabled = false;
            cmbConditionDataType.Enabled = false;

            txtSubjectData.Enabled = false;
            cmbConditionExpression.Enabled = false;
            cmbCompDataType.Enabled = false;

            // ChangeEnableCompData later enables at most one of these three inputs, picked by the
            // comparison type combo.
            txtCompDataDeviceName.Enabled = false;
            txtCompDataLabelName.Enabled = false;
            txtCompDataValue.Enabled = false;
        }
        /// <summary>
        /// フォームロードイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>FormNameBase</na>
        /// <nj>FormNameBaseオブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void TriggerCondForm_M2GCPU_Load(Object sender, EventArgs e)
        {
            // While this flag is set, the change events fired by filling the controls do not set
            // _isChanged. RedrawControlTriggerTypeConditionLabel also reads the stored device and
            // data type instead of asking the setting manager for label info.
            _isNowRefreshing = true;

            // try/finally makes sure the refresh flag is cleared even if filling the screen
            // throws, so later user edits are still tracked.
            try
            {
                // 画面表示の初期化を行う
                this.SetTriggerDataToScreen();

                // 画面の各コントロールの再描画を行う
                this.RedrawControls(null);

                // Cleared once the screen is filled, so the dialog starts unmodified and Cancel
                // without edits closes without asking.
                _isChanged = false;
                // The autocomplete controller is created only after the screen is filled. Label
                // text set during the fill therefore finds m_autoCompleteIF null in DataChanged
                // and opens no popup.
                InitializeAutoComplete();

                bool bisErr = false;

                // トリガ判定条件デバイスの表示
                if (_triggerData.StrDeviceName != "")
                {
                    // テキストボックスの設定
                    this.txtTriggerDeviceName.Text = _triggerData.StrDeviceName.ToString();

                    // The text is captured before validating, so the stored device name stays on
                    // screen even when validation rejects it.
                    String strTemp = this.txtTriggerDeviceName.Text;

                    // Shows the TriggerDeviceNameError message if the loaded device name fails the
                    // box's own validation. The dialog still opens, and the user corrects the name
                    // before OK.
                    if (!this.txtTriggerDeviceName.TextBoxValidating("", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4,
                                            Properties.Resources.TriggerDeviceNameError, GuiIconIdType.IconNo4))
                    {
                        // テキストボックスの設定
                        this.txtTriggerDeviceName.Text = strTemp;
                        bisErr = true;
                    }
                }

                // 比較デバイスの表示
                if (_triggerData.StrConditionDevice != "")
                {
                    // テキストボックスの設定
                    this.txtCompDataDeviceName.Text = _triggerData.StrConditionDevice.ToString();

                    // Same treatment for the stored comparison device: validate it and keep the
                    // original text if validation fails.
                    String strTemp = this.txtCompDataDeviceName.Text;

                    if (!this.txtCompDataDeviceName.TextBoxValidating("", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4,
                                            Properties.Resources.TriggerDeviceNameError, GuiIconIdType.IconNo4))
                    {
                        // テキストボックスの設定
                        this.txtCompDataDeviceName.Text = strTemp;
                        bisErr = true;
                    }
                }
            }
            finally
            {
                // Runs on success and on failure, so refresh mode never outlives Load.
                _isNowRefreshing = false;
            }
        }
        /// <summary>
        /// フォームを閉じる時に"変更しました"  のチェックするため、
        /// FormClosingイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>FormNameBase</na>
        /// <nj>FormNameBaseオブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void TriggerCondForm_M2GCPU_FormClosing( Object sender, FormClosingEventArgs e )
        {
            // The form checks its own DialogResult, which the designer sets through btnOk (OK) and
            // btnCancel (Cancel). Any other result closes without either branch running.
            if ( ((Form)sender).DialogResult == System.Windows.Forms.DialogResult.OK )
            {
                // CheckRequired shows its own message and moves focus to the failing box.
                // Cancelling the close keeps the dialog open with TriggerData unchanged.
                if ( this.CheckRequired() == false )
                {
                    e.Cancel = true;
                    return;
                }
                // Runs only after every check has passed, so TriggerData is replaced only with
                // screen values that were accepted.
                this.SetTriggerDataFromScreen();
            }
            else if ( ((Form)sender).DialogResult == System.Windows.Forms.DialogResult.Cancel )
            {
                // 変更があったかどうかを確認する。
                if ( this._isChanged )
                {
                    // The discard prompt appears only if an edit was recorded while not
                    // refreshing. Without edits, Cancel closes at once.
                    CtrlError ctrlError = new CtrlError(GuiIconIdType.IconNo3, 0, 0, Properties.Resources.DialogCancelConfirmMessage);
                    // Any answer other than Yes keeps the dialog open and, if a Validating handler
                    // skipped its check on the way to Cancel, returns the user to that box.
                    if ( ctrlError.ShowMessageBox(System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes )
                    {
                        // m_InpuCtrl is set by the Validating handlers when focus moved to Cancel
                        // without a check. It names the box whose input was never validated.
                        if (m_InpuCtrl != null)
                        {
                            // The unchecked text is kept aside. RollbackText then puts back the
                            // box's last accepted value, and the text is restored afterwards so
                            // the user sees what they typed.
                            string inpuText = "";
                            if ( m_InpuCtrl is CustomTextBox )
                            {
                                inpuText = ((CustomTextBox)m_InpuCtrl).Text;
                                // 画面遷移無しで入力無効になったら他の入力を反映させる為にもBackupからの反映を行う
                                ((CustomTextBox)m_InpuCtrl).RollbackText();
                            }

                            // 入力に失敗したコントロールに移動
                            m_InpuCtrl.Focus();

                            // 入力失敗した入力を残しておく
                            if ( m_InpuCtrl is CustomTextBox )
                            {
                                ((CustomTextBox)m_InpuCtrl).Text = inpuText;
                                ((CustomTextBox)m_InpuCtrl).Select(0, inpuText.Length);
                            }
                            // Cleared so a later close attempt does not jump back to the same box
                            // again.
                            m_InpuCtrl = null;
                        }
                        // 「いいえ」の場合は、処理を終了する。
                        e.Cancel = true;
                        return;
                    }
                }

                // Also cleared on an accepted cancel, so a reopened or reused dialog starts with
                // no pending box.
                m_InpuCtrl = null;
                // Closes the popup and drops the controller. Only Load creates a new one, through
                // InitializeAutoComplete.
                if (m_autoCompleteIF != null)
                {
                    m_autoCompleteIF.CloseAutoComplete();
                    m_autoCompleteIF = null;
                }
            }
        }

        /// <summary>
        /// トリガ判定条件の内部状態を設定します。
        /// （コントロールの値を取得し、詳細データの内部状態に代入します。）
        /// </summary>
        #region 引数説明
        #endregion
        #region 戻り値説明
        #endregion
        private void SetTriggerDataFromScreen()
        {
            // A fresh object is built each time. Fields that belong to trigger types that are not
            // selected are left as a new LoggingTriggerData has them, so switching type on screen
            // drops the old type's values.
            LoggingTriggerData data = new LoggingTriggerData();
            data.BDeviceCondition = rdoTriggerTypeCondition.BoolValue;
            data.BDeviceChanging = rdoTriggerTypeCondition.BoolValue ;
            // The radio values are copied as they stand; the branches below test them in a fixed
            // order.
            data.BCycle = rdoTriggerTypeCycle.BoolValue;
            data.BEvent = rdoTriggerTypeEvent.BoolValue;
            // The condition radio wins first, then cycle. If neither is checked, the event branch
            // runs.
            if (rdoTriggerTypeCondition.BoolValue)
            {
                // IntValue is narrowed to sbyte before the enum cast. The same pattern is used for
                // every combo read below, so the enum values must fit in a signed byte.
                data.SelectionDeviceLabel = (TriggerDataType)((sbyte)cmbConditionDeviceLabel.IntValue);
                // For a label, both the label name and its assigned device are saved.
                // _strAssignmentDevice is filled by Load or by
                // RedrawControlTriggerTypeConditionLabel after a lookup.
                if (TriggerDataType.LabelSpecification == (TriggerDataType)((sbyte)cmbConditionDeviceLabel.IntValue))
                {
                    data.StrLabelName = this.txtTriggerLabelName.StringValue;
                    data.StrDeviceName = _strAssignmentDevice;
                }
                else
                {
                    // For a device, only the device name is saved and StrLabelName keeps its
                    // default.
                    data.StrDeviceName = txtTriggerDeviceName.StringValue;
                }
                

                // Condition type, data type and comparison operator are saved even when their
                // combos are hidden, so these fields may hold values from an earlier selection.
                data.TriggerConditionType = (ConditionalExpression2)((sbyte)cmbConditionType.IntValue);
                data.DataType = (DataType)((sbyte)cmbConditionDataType.IntValue);
                data.DeviceConditionalExpression2 = (ConditionalExpression2)((sbyte)cmbConditionExpression.IntValue);

                // The comparison type is saved even when hidden, but the value, device or label
                // for it is read only in the block below.
                data.SpecificationCompData = (TriggerDataType)((sbyte)cmbCompDataType.IntValue);

                // The comparison type combo is visible only when SetEnableConditionType showed it
                // for condition specification. Other condition types save no comparison operand.
                if (this.cmbCompDataType.Visible == true)
                {
                    if (TriggerDataType.LabelSpecification == (TriggerDataType)((sbyte)cmbCompDataType.IntValue))
                    {
                        // The label's assigned device comes from the last successful
                        // CheckInputLabel lookup, or from Load if the label was not re-checked.
                        data.StrConditionLabel = this.txtCompDataLabelName.StringValue;
                        data.StrConditionDevice = _strCompAssignmentDevice;
                    }
                    else if ((TriggerDataType.DeviceSpecification == (TriggerDataType)((sbyte)cmbCompDataType.IntValue)))
                    {
                        // Device comparison stores the device text, which CheckInputDevice has
                        // already uppercased on success.
                        data.StrConditionDevice = this.txtCompDataDeviceName.StringValue;
                    }
                    else
                    {
                        // Decimal or hexadecimal comparison stores the text as
                        // CheckDeviceCondition left it, already normalised.
                        data.StrConditionValue = this.txtCompDataValue.StringValue;
                    }
                }
            }
            else if (rdoTriggerTypeCycle.BoolValue)
            {
                // The cycle value is the integer box's value, which the designer limits to 1
                // through 86400000.
                data.ICycleValue = this.txtTriggerTypeCycle.IntValue;
            }
            else
            {
                // Both the text and the parsed array are saved. CheckRequired runs CheckEventCode
                // on OK whenever the event box is enabled, so eventCodeData matches this text.
                data.StrEventCode = this.txtTriggerTypeEvent.StringValue;
                data.EventCodeDataArray = eventCodeData;
            }
            
            _triggerData = data;
        }

        /// <summary>
        /// トリガ判定条件の内部状態をコントロールに設定します。
        /// </summary>
        #region 引数説明
        #endregion
        #region 戻り値説明
        #endregion
        private void SetTriggerDataToScreen()
        {
            DataManager dataManager = DataManager.GetInstance();

            // A null TriggerData becomes a default object, so the rest of the dialog can read it
            // without null checks.
            if ( this._triggerData == null )
            {
                this._triggerData = new LoggingTriggerData();
            }

            // Builds the window title. For example, OR join on row 3 gives the JoinConditionOr
            // resource text followed by "(No.3)".
            String strTemp = string.Empty;
            // ① ヘッダーの初期化

            // ウインドウの書き直し 
            if( JoinConditionType.JoinConditionOR == _joinCondition )
            {
                strTemp += Properties.Resources.JoinConditionOr;
            }
            else if( JoinConditionType.JoinConditionAND == _joinCondition )
            {
                strTemp += Properties.Resources.JoinConditionAnd;
            }
            strTemp += "(No." + _iTriggerRow.ToString() + ")";
            this.Text = strTemp;


            // ② 任意時収集条件式のタイプ
            this.rdoTriggerTypeCondition.BoolValue = _triggerData.BDeviceCondition;
            // Sets all three trigger type radios from the stored flags; the radios' CheckedChanged
            // events reach DataChanged while refresh mode is on.
            this.rdoTriggerTypeCycle.BoolValue = _triggerData.BCycle;
            this.rdoTriggerTypeEvent.BoolValue = _triggerData.BEvent;

            // リストの設定
            SortedList<int, string> map = new SortedList<int, string>();
            // The device/label selector offers exactly two entries, keyed by their TriggerDataType
            // values.
            map.Add((int)TriggerDataType.DeviceSpecification, Properties.Resources.TriggerConditionTypeDevice);
            map.Add((int)TriggerDataType.LabelSpecification, Properties.Resources.TriggerConditionTypeLabel);
            this.cmbConditionDeviceLabel.DataMap = map;

            // Setting IntValue selects the stored choice and fires SelectedIndexChanged into
            // DataChanged.
            this.cmbConditionDeviceLabel.IntValue = (int)_triggerData.SelectionDeviceLabel;

            // Stays None for any SelectionDeviceLabel other than the two cases below, which leaves
            // the condition type list empty.
            DeviceType deviceType = DeviceType.None;
            switch (_triggerData.SelectionDeviceLabel)
            {
                case TriggerDataType.DeviceSpecification:
                    // Device mode shows the device box and restores the saved data type. The data
                    // type list itself is built later by RedrawControlTriggerTypeConditionDevice.
                    this.txtTriggerDeviceName.Visible = true;
                    this.txtTriggerLabelName.Visible = false;
                    this.txtTriggerDeviceName.StringValue = this._triggerData.StrDeviceName;
                    this.cmbConditionDataType.IntValue = (int)_triggerData.DataType;
                    // The device type is taken from the name just restored, and it chooses the
                    // condition type list below.
                    deviceType = DataManager.GetDeviceType(this.txtTriggerDeviceName.StringValue);

                    break;
                case TriggerDataType.LabelSpecification:
                    this.txtTriggerDeviceName.Visible = false;
                    this.txtTriggerLabelName.Visible = true;

                    // 割り当てデバイスを保管
                    _strAssignmentDevice = _triggerData.StrDeviceName;

                    this.txtTriggerLabelName.StringValue = this._triggerData.StrLabelName;
                    // In label mode the data type list holds only the stored type and is locked,
                    // because the label decides its type.
                    this.cmbConditionDataType.DataMap = this.GetLabelDataTypeMap(_triggerData.DataType);
                    this.cmbConditionDataType.IntValue = (int)_triggerData.DataType;
                    this.cmbConditionDataType.IsEscape = false;
                    this.cmbConditionDataType.Enabled = false;
                    // Label mode gets its device type from the data type, and the two real types
                    // are treated as DWordDevice so they get the word condition list.
                    deviceType = DataManager.GetDeviceTypeFromDataType(_triggerData.DataType);
                    if (DataType.Real == (DataType)cmbConditionDataType.IntValue || DataType.DReal == (DataType)cmbConditionDataType.IntValue)
                    {
                        deviceType = DeviceType.DWordDevice;
                    }
                    break;
            }

            // A bit device gets the OFF→ON and ON→OFF choices. Any other known type gets condition
            // specification and changing. None leaves the list empty.
            map = new SortedList<int, string>();
            if (deviceType == DeviceType.BitDevice)
            {
                map.Add((int)ConditionalExpression2.DeviceOffOn, Properties.Resources.ConditionalExpressionOffOn);
                map.Add((int)ConditionalExpression2.DeviceOnOff, Properties.Resources.ConditionalExpressionOnOff);
            }
            else if (deviceType != DeviceType.None)
            {
                map.Add((int)ConditionalExpression2.DeviceConditionSpecification, Properties.Resources.ConditionalExpressionConditionSpecification);
                map.Add((int)ConditionalExpression2.DeviceChanging, Properties.Resources.ConditionalExpressionChanging_M2G);
            }
            this.cmbConditionType.DataMap = map;

            // Restores the stored condition type into whichever list was just built.
            this.cmbConditionType.IntValue = (int)_triggerData.TriggerConditionType;

            // The subject box first shows the device text; SetEnableConditionType replaces it with
            // the uppercased device or the label once the row is shown.
            this.txtSubjectData.StringValue = this.txtTriggerDeviceName.StringValue;
            map = new SortedList<int, string>();
            // Six comparison operators, keyed by their ConditionalExpression2 values.
            map.Add((int)ConditionalExpression2.Equal, Properties.Resources.ConditionalExpressionEqual2);
            map.Add((int)ConditionalExpression2.NotEqual, Properties.Resources.ConditionalExpressionNotEqual);
            map.Add((int)ConditionalExpression2.GreaterThanOrEqup, Properties.Resources.ConditionalExpressionGreaterThanOrEqaul);
            map.Add((int)ConditionalExpression2.GreaterThan, Properties.Resources.ConditionalExpressionGreaterThan);
            map.Add((int)ConditionalExpression2.LessThanOrEqup, Properties.Resources.ConditionalExpressionLessThanOrEqaul);
            map.Add((int)ConditionalExpression2.LessThan, Properties.Resources.ConditionalExpressionLessThan);
            this.cmbConditionExpression.DataMap = map;
            // A stored operator not in the list, such as a default or bit condition value, falls
            // back to Equal so the combo always has a selection.
            if (map.ContainsKey((int)_triggerData.DeviceConditionalExpression2))
            {
                this.cmbConditionExpression.IntValue = (int)_triggerData.DeviceConditionalExpression2;
            }
            else
            {
                this.cmbConditionExpression.IntValue = (int)ConditionalExpression2.Equal;
            }

            // Four ways to give the comparison operand: device, label, decimal value or hex value.
            map = new SortedList<int, string>();
            map.Add((int)TriggerDataType.DeviceSpecification, Properties.Resources.TriggerConditionTypeDevice);
            map.Add((int)TriggerDataType.LabelSpecification, Properties.Resources.TriggerConditionTypeLabel);
            map.Add((int)TriggerDataType.DecimalSpecification, Properties.Resources.TriggerConditionTypeDec);
            map.Add((int)TriggerDataType.HexadecimalSpecification, Properties.Resources.TriggerConditionTypeHex);
            this.cmbCompDataType.DataMap = map;

            // Only the input that matches the stored comparison type is filled; the other two stay
            // empty.
            this.cmbCompDataType.IntValue = (int)_triggerData.SpecificationCompData;
            if (TriggerDataType.LabelSpecification == _triggerData.SpecificationCompData)
            {
                // The label's assigned device is kept aside, because SetTriggerDataFromScreen
                // needs it and the label box only holds the name.
                _strCompAssignmentDevice = _triggerData.StrConditionDevice;
                this.txtCompDataLabelName.StringValue = _triggerData.StrConditionLabel;
            }
            else if (_triggerData.SpecificationCompData == TriggerDataType.DeviceSpecification)
            {
                this.txtCompDataDeviceName.StringValue = _triggerData.StrConditionDevice;
            }
            else
            {
                this.txtCompDataValue.StringValue = _triggerData.StrConditionValue;
            }

            // ③ 周期
            this.txtTriggerTypeCycle.IntValue = _triggerData.ICycleValue;

            // ④ イベント
            this.txtTriggerTypeEvent.StringValue = _triggerData.GetEventCodeText();
            // Remembered so CheckEventCode can put the last accepted text back after it rejects an
            // entry.
            backEventCode = this.txtTriggerTypeEvent.StringValue;
            
            // Both comparison backups start from the loaded setting, so the first failed
            // CheckDeviceCondition reverts to what was loaded.
            this.DeviceRadixBackup = cmbCompDataType.IntValue;
            this.DeviceConditionBackup = txtCompDataValue.StringValue;
        }

        /// <summary>
        /// Builds the range message shown when a comparison value is rejected. Hex with DInt or
        /// DWord shows the uint range 0 to 4294967295. Hex with a real type gets the
        /// data-type-change message instead, since real values cannot be given in hex. Other hex
        /// types show the ushort range.
        /// </summary>
        private string GetCheckValueErrorMessage(TriggerDataType triggerDataType, DataType dataType)
        {
            string message;

            if (triggerDataType == TriggerDataType.HexadecimalSpecification)
            {
                switch (dataType)
                {
                    case DataType.DInt:
                    case DataType.DWord:
                        message = string.Format(Properties.Resources.DeviceValueErrorHexFormat, uint.MinValue, uint.MaxValue);
                        break;
                    case DataType.Real:
                    case DataType.DReal:
                        message = Properties.Resources.TriggerCondFormDataTypeChangeErrorMessage;
                        break;
                    default:
                        message = string.Format(Properties.Resources.DeviceValueErrorHexFormat, ushort.MinValue, ushort.MaxValue);
                        break;

                }
            }
            else
            {
                // Decimal messages follow the range that CheckValue enforces for the same type.
                // Anything not listed, such as Int, shows the short range -32768 to 32767.
                switch (dataType)
                {
                    case DataType.Word:
                        message = string.Format(Properties.Resources.DeviceValueErrorDecFormat, ushort.MinValue, ushort.MaxValue);
                        break;
                    case DataType.DInt:
                        message = string.Format(Properties.Resources.DeviceValueErrorDecFormat, int.MinValue, int.MaxValue);
                        break;
                    case DataType.DWord:
                        message = string.Format(Properties.Resources.DeviceValueErrorDecFormat, uint.MinValue, uint.MaxValue);
                        break;
                    case DataType.Real:
                        // The real bounds are passed as text, so the message shows them in the
                        // current culture's number format.
                        message = string.Format(Properties.Resources.DeviceValueErrorDecFormat, 
                            Single.MinValue.ToString(), Single.MaxValue.ToString());
                        break;
                    case DataType.DReal:
                        // The DReal bounds here are the same literals CheckValue uses, so the
                        // message matches the check.
                        message = string.Format(Properties.Resources.DeviceValueErrorDecFormat,
                            (-1.79769313486231e+308).ToString(), 1.79769313486231e+308.ToString());
                        break;
                    default:
                        message = string.Format(Properties.Resources.DeviceValueErrorDecFormat, short.MinValue, short.MaxValue);
                        break;

                }
            }

            return message;
        }

        /// <summary>
        /// Gives the maximum text length of a comparison value. It is used as MaxLength and in
        /// CheckDeviceCondition's hex length check. For example, DInt gives 8 in hex and 11 in
        /// decimal; Int or Word gives 4 and 6. Other types such as Bit fall to the default, like
        /// Int.
        /// </summary>
        private int GetLength(TriggerDataType triggerDataType, DataType dataType)
        {
            int length;

            switch (dataType)
            {
                case DataType.Int:
                case DataType.Word:
                    length = triggerDataType == TriggerDataType.HexadecimalSpecification ? 4 : 6;
                    break;
                case DataType.DInt:
                case DataType.DWord:
                    length = triggerDataType == TriggerDataType.HexadecimalSpecification ? 8 : 11;
                    break;
                case DataType.Real:
                    // Real and DReal get a fixed length whatever the radix, because hex input is
                    // refused for them elsewhere.
                    length = 50;
                    break;
                case DataType.DReal:
                    length = 350;
                    break;
                default:
                    length = triggerDataType == TriggerDataType.HexadecimalSpecification ? 4 : 6;
                    break;
            }

            return length;
        }

        /// <summary>
        /// Parses hex text at the width of the data type and widens it to long. Signed types read
        /// two's complement: "FFFF" gives -1 for Int but 65535 for Word. Too many digits or bad
        /// characters throw, and callers catch this. Unlisted types parse as Int16.
        /// </summary>
        private long GetHexValue(string text, DataType dataType)
        {
            long value;

            switch (dataType)
            {
                case DataType.Int:
                    value = Convert.ToInt16(text, 16);
                    break;
                case DataType.DInt:
                    value = Convert.ToInt32(text, 16);
                    break;
                case DataType.Word:
                    value = Convert.ToUInt16(text, 16);  
                    break;
                case DataType.DWord:
                    value = Convert.ToUInt32(text, 16);
                    break;
                default:
                    value = Convert.ToInt16(text, 16);
                    break;
            }

            return value;
        }

        /// <summary>
        /// The reverse of GetHexValue: the value is cast to the type's width before X formatting.
        /// For example, -1 gives "FFFF" for Int and "FFFFFFFF" for DInt, and 255 gives "FF" for
        /// Word. Unlisted types format as short.
        /// </summary>
        private string GetHexText(long value, DataType dataType)
        {
            string text;

            switch (dataType)
            {
                case DataType.Int:
                    text = string.Format("{0:X}", (short)value);
                    break;
                case DataType.DInt:
                    text = string.Format("{0:X}", (int)value);
                    break;
                case DataType.Word:
                    text = string.Format("{0:X}", (ushort)value);
                    break;
                case DataType.DWord:
                    text = string.Format("{0:X}", (uint)value);
                    break;
                default:
                    text = string.Format("{0:X}", (short)value);
                    break;
            }

            return text;
        }

        /// <summary>
        /// トリガ判定デバイスのデバイスタイプを参照します。
        /// </summary>
        #region 引数説明
        #endregion
        #region 戻り値説明
        #endregion
        private DeviceType GetDeviceType()
        {
            // Works out the device type from the selected condition type, not from the device.
            // ReSettingDetailDeviceCondition compares this with the device's own type to see
            // whether the condition list must change.
            int condition = cmbConditionType.IntValue;
            DeviceType deviceType = DeviceType.None;

            // A disabled condition combo counts as None, so after the combo is disabled the list
            // is rebuilt whenever the device has a known type.
            if (!cmbConditionType.Enabled)
            {
                return deviceType;
            }

            // Both word conditions give WordDevice, so DWord devices must be folded to WordDevice
            // before comparing with this result.
            switch (condition)
            {
                case (int)ConditionalExpression2.DeviceConditionSpecification:
                case (int)ConditionalExpression2.DeviceChanging:
                    deviceType = DeviceType.WordDevice;
                    break;
                case (int)ConditionalExpression2.DeviceOffOn:
                case (int)ConditionalExpression2.DeviceOnOff:
                    deviceType = DeviceType.BitDevice;
                    break;
                default:
                    deviceType = DeviceType.None;
                    break;
            }

            return deviceType;
        }

        /// <summary>
        /// ラベルデータ型のマップのコンボボックスを作成します。
        /// </summary>
        #region 引数説明
        #endregion
        #region 戻り値説明
        #endregion
        private SortedList<int, string> GetLabelDataTypeMap(DataType labelDataType)
        {
            // Builds a one-entry list holding just the label's type, so the locked combo can only
            // show that type.
            SortedList<int, string> result = new SortedList<int, string>();

            switch (labelDataType)
            {
                case DataType.Bit:
                    result.Add((int)DataType.Bit, Properties.Resources.DataTypeBitText);
                    break;
                case DataType.Word:
                    result.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                    break;
                case DataType.DWord:
                    result.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                    break;
                case DataType.Int:
                    result.Add((int)DataType.Int, Properties.Resources.DataTypeIntText);
                    break;
                case DataType.DInt:
                    result.Add((int)DataType.DInt, Properties.Resources.DataTypeDIntText);
                    break;
                case DataType.Real:
                    result.Add((int)DataType.Real, Properties.Resources.DataTypeRealText);
                    break;
                case DataType.DReal:
                    result.Add((int)DataType.DReal, Properties.Resources.DataTypeDRealText);
                    break;
            }

            // A type not listed, such as None, gives an empty list.
            return result;
        }

        #region イベントハンドラ

        /// <summary>
        /// データ変更時のイベントです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void DataChanged( object sender, EventArgs e )
        {
            // Reacts to every keystroke in the device box by running the Validated logic at once,
            // so the condition combos follow the text without waiting for focus to move.
            if (this.txtTriggerDeviceName == sender && this.txtTriggerDeviceName.Enabled)
            {
                // フォーカス移動を待たずに入力内容を反映する
                this.txtTriggerDeviceName_Validated(sender, e);
            }


            // Label typing re-evaluates the label and may open the autocomplete list under the
            // box.
            if (this.txtTriggerLabelName == sender && this.txtTriggerLabelName.Enabled)
            {
                this.txtTriggerLabelName_Validated(sender, e);

                //ポイントを計算する
                int pointX = this.txtTriggerLabelName.Location.X;
                // The popup is placed just below the label box, and the point is turned into
                // screen coordinates through the box's parent.
                int pointY = this.txtTriggerLabelName.Location.Y + this.txtTriggerLabelName.Height;
                Point p = this.txtTriggerLabelName.Parent.PointToScreen(new Point(pointX, pointY));
                
                DataManager dataManager = DataManager.GetInstance();
                // The popup opens only if the controller exists, a project ID is present and
                // connected, the box has focus, and no decided item is being written back. The
                // last condition stops AutoCompleteDecided's own text change from reopening the
                // list.
                if (m_autoCompleteIF != null && dataManager.GXW3ProjectID != null && dataManager.GXW3ProjectConnected 
                    && txtTriggerLabelName.Focused && !flg_AutoComplete )
                {
                    m_autoCompleteIF.ShowAutoComplete(dataManager.GXW3ProjectID, txtTriggerLabelName.Text, p, 100, this);
                }
            }
            
            // 画面の各コントロールの再描画を行う
            this.RedrawControls(sender);
            // Changes made while Load fills the screen are not counted as user edits.
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// コントロールを更新します。
        /// </summary>
        private void RedrawControls(Object sender)
        {
            // 全てのコントロールを更新する
            if (sender == null)
            {
                // A null sender redraws all three trigger type sections; Load uses this to bring
                // every control in line with the loaded data.
                this.SetEnableTriggerTypeCondition(this.rdoTriggerTypeCondition.BoolValue);
                this.SetEnableTriggerTypeCycle(this.rdoTriggerTypeCycle.BoolValue);
                this.SetEnableTriggerTypeEvent(this.rdoTriggerTypeEvent.BoolValue);
            }

            // 個別にコントロールを更新する
            if (this.rdoTriggerTypeCondition == sender)
            {
                // Each radio's CheckedChanged redraws only its own section. Switching radios fires
                // two events, one for the radio turned off and one for the radio turned on, so
                // both sections are updated.
                this.SetEnableTriggerTypeCondition(this.rdoTriggerTypeCondition.BoolValue);
            }
            if (this.rdoTriggerTypeCycle == sender)
            {
                this.SetEnableTriggerTypeCycle(this.rdoTriggerTypeCycle.BoolValue);
            }
            if (this.rdoTriggerTypeEvent == sender)
            {
                this.SetEnableTriggerTypeEvent(this.rdoTriggerTypeEvent.BoolValue);
            }
            
            // A change of device/label mode swaps which name box is shown and redraws the matching
            // controls.
            if (this.cmbConditionDeviceLabel == sender)
            {
                this.SetEnableConditionDeviceLabel(this.cmbConditionDeviceLabel.Enabled);
            }
            // A change of condition type shows or hides the comparison row.
            if (this.cmbConditionType == sender)
            {
                this.SetEnableConditionType(this.cmbConditionType.Enabled);
            }
        }

        /// <summary>
        /// 任意時収集条件式で、条件判定デバイスを選択時の各要素の活性化のコントロールを更新します。
        /// </summary>
        private void RedrawControlTriggerTypeConditionDevice()
        {

            // The condition combos are enabled only for a valid device name in an enabled box;
            // otherwise they are disabled and cleared below.
            if (this.isValidDeviceName && (this.txtTriggerDeviceName.Enabled == true))
            {
                this.cmbConditionType.Enabled = true;
                this.cmbConditionDataType.Enabled = true;

                DeviceType deviceType = DataManager.GetDeviceType(this.txtTriggerDeviceName.StringValue);
                // devBk is set to the device text that enabled the combos.
                devBk = this.txtTriggerDeviceName.StringValue;
                
                // The data type list comes from the device, minus the three register types, which
                // the trigger condition does not offer.
                SortedList<int, string> map = DataManager.GetDataTypeMap(this.txtTriggerDeviceName.StringValue);
                map.Remove((int)DataType.FileRegister);
                map.Remove((int)DataType.TimerRegister);
                map.Remove((int)DataType.CounterRegister);
                this.cmbConditionDataType.DataMap = map;

                // The backup is read before it is updated just below, so a type the device cannot
                // take is restored from the choice made before this redraw.
                int dataTypeBackup = DetailWordDataTypeBackup;
                bool isTimeCounter = DataManager.GetTimeCounterType(this.txtTriggerDeviceName.StringValue);
                // Bit, None and timer/counter selections are not saved as the word data type
                // backup, so switching to a bit device and back keeps the earlier word type.
                if (cmbConditionDataType.IntValue != (int)DataType.None && cmbConditionDataType.IntValue != (int)DataType.Bit && !isTimeCounter)
                {
                    DetailWordDataTypeBackup = this.cmbConditionDataType.IntValue;
                }
                // Timer/counter devices get a locked data type: Word for a word device and DWord
                // otherwise.
                if (isTimeCounter)
                {
                    this.cmbConditionDataType.IsEscape = false;
                    this.cmbConditionDataType.Enabled = false;

                    if (deviceType == DeviceType.WordDevice)
                    {
                        this.cmbConditionDataType.IntValue = (int)DataType.Word;
                    }
                    else
                    {
                        this.cmbConditionDataType.IntValue = (int)DataType.DWord;
                    }

                }
                else
                {
                    this.cmbConditionDataType.IsEscape = true;
                    // Other devices get back the earlier type if the new list has it, or else the
                    // list's first type. For example, with a DInt backup and a device whose list
                    // has Word and DInt, DInt is selected again.
                    if (map.ContainsKey(dataTypeBackup))
                    {
                        this.cmbConditionDataType.IntValue = dataTypeBackup;
                    }
                    else if (map.Keys.Count > 0)
                    {
                        this.cmbConditionDataType.IntValue = map.Keys[0];
                    }
                }

                // 比較値チェック
                if (deviceType == DeviceType.WordDevice || deviceType == DeviceType.DWordDevice)
                {
                    // The range check for the changing condition uses Int for a word device and
                    // DInt for a double-word device.
                    DataType type = 0;

                    if (DeviceType.WordDevice == deviceType)
                    {
                        type = DataType.Int;
                    }
                    else if (DeviceType.DWordDevice == deviceType)
                    {
                        type = DataType.DInt;
                    }

                    // Under the changing condition, a comparison value that fails the range check
                    // is reset to "0".
                    if (ConditionalExpression2.DeviceChanging == (ConditionalExpression2)cmbConditionType.IntValue && !CheckCompDataValue(type))
                    {
                        this.txtCompDataValue.StringValue = "0";
                    }
                }
            }
            else
            {
                // An invalid or disabled device disables both combos and clears the data type
                // selection.
                this.cmbConditionType.Enabled = false;
                this.cmbConditionDataType.Enabled = false;
                this.cmbConditionDataType.SelectedIndex = -1;

            }

            // Both branches finish by refreshing the comparison row and its operand box to match
            // the combos' new state.
            SetEnableConditionType(this.cmbConditionType.Enabled);
            ChangeEnableCompData();
        }

        /// <summary>
        /// 任意時収集条件式で、条件判定ラベルを選択時の各要素の活性化のコントロールを更新します。
        /// </summary>
        private void RedrawControlTriggerTypeConditionLabel()
        {
            // Without a connected project, labels cannot be looked up, so only a saved label that
            // has not been changed keeps its type.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                // The label box is enabled only in label mode with the condition radio checked.
                this.txtTriggerLabelName.Enabled = (this.cmbConditionDeviceLabel.IntValue == (int)TriggerDataType.LabelSpecification && this.rdoTriggerTypeCondition.Checked);
                this.cmbConditionDataType.IsEscape = false;
                this.cmbConditionDataType.Enabled = false;

                // The data type is cleared when the box is disabled, empty, or holds a label
                // different from the saved one.
                bool isDataTypeReset = false;

                if (!this.txtTriggerLabelName.Enabled)
                {
                    isDataTypeReset = true;
                }
                else
                {
                    // ラベルの中身が空
                    if (String.IsNullOrEmpty(this.txtTriggerLabelName.Text))
                    {
                        isDataTypeReset = true;
                    }
                    // 前回の設定値と違う
                    else if (this.txtTriggerLabelName.Text != this._triggerData.StrLabelName)
                    {
                        isDataTypeReset = true;
                    }
                }
                if (isDataTypeReset)
                {
                    this.cmbConditionDataType.IsEscape = false;
                    this.cmbConditionDataType.Enabled = false;

                    // Clearing the selection is done only when the combo has items.
                    if (this.cmbConditionDataType.Items.Count > 0)
                    {
                        this.cmbConditionDataType.SelectedIndex = -1;
                    }
                    this.cmbConditionType.Enabled = false;
                }
                else
                {
                    this.cmbConditionType.Enabled = true;
                    // An unchanged saved label gets back its saved type and keeps the condition
                    // combo usable.
                    this.cmbConditionDataType.DataMap = this.GetLabelDataTypeMap(this._triggerData.DataType);
                    this.cmbConditionDataType.IntValue = (int)this._triggerData.DataType;
                }
                SetEnableConditionType(this.cmbConditionType.Enabled);
                ChangeEnableCompData();

                // Returns early so the connected-project path below does not run.
                return;
            }

            // ラベルテキストボックスの活性化を行う
            this.txtTriggerLabelName.Enabled = (this.cmbConditionDeviceLabel.IntValue == (int)TriggerDataType.LabelSpecification && this.rdoTriggerTypeCondition.Checked);
            // With a project connected, a label that passed IsValidLabelName enables the condition
            // combo, while the data type combo stays locked to the label's type.
            if (this.isValidLabelName && (this.txtTriggerLabelName.Enabled == true))
            {

                this.cmbConditionType.Enabled = true;
                this.cmbConditionDataType.IsEscape = false;
                this.cmbConditionDataType.Enabled = false;

                // ラベルから割当デバイスの再取得
                String strDevice = string.Empty;
                DataType labelDataType = DataType.None;
                int formatOption = 0;
                
                if (this._isNowRefreshing)
                {
                    // During Load the saved device and type are used, so opening the dialog needs
                    // no label lookup.
                    strDevice = this._triggerData.StrDeviceName;
                    labelDataType = this._triggerData.DataType;
                }
                else
                {
                    // After Load, the label's assigned device and data type are looked up again
                    // each time the label is validated.
                    DataManager.GetInstance().GetLabelInfo(this.txtTriggerLabelName.StringValue, ref strDevice, ref labelDataType, ref formatOption);
                }

                // Real and DReal labels are treated as double-word devices, as in Load.
                DeviceType deviceType = DataManager.GetDeviceTypeFromDataType(labelDataType);
                if (DataType.Real == labelDataType || DataType.DReal == labelDataType)
                {
                    deviceType = DeviceType.DWordDevice;
                }

                // 割り当てデバイスを保存
                _strAssignmentDevice = strDevice;

                // データ型コンボボックス格納
                if (!this.cmbConditionDataType.IsDataMapContainsKey((int)labelDataType))
                {
                    // The single-entry type list is rebuilt only when the current list lacks the
                    // label's type.
                    this.cmbConditionDataType.DataMap = this.GetLabelDataTypeMap(labelDataType);
                }
                this.cmbConditionDataType.IntValue = (int)labelDataType;

                // 比較値チェック
                if (deviceType == DeviceType.WordDevice || deviceType == DeviceType.DWordDevice)
                {
                    // Under the changing condition, a comparison value outside the label type's
                    // range is reset to "0".
                    if (ConditionalExpression2.DeviceChanging == (ConditionalExpression2)cmbConditionType.IntValue && !CheckCompDataValue(labelDataType))
                    {
                        this.txtCompDataValue.StringValue = "0";
                    }
                }
            }
            else
            {
                // An invalid or disabled label disables both combos and clears the data type.
                this.cmbConditionType.Enabled = false;
                this.cmbConditionDataType.Enabled = false;
                this.cmbConditionDataType.SelectedIndex = -1;

                // IsEscape is set back to true here, while the locked-label branch above sets it
                // to false.
                this.cmbConditionDataType.IsEscape = true;

            }

            SetEnableConditionType(this.cmbConditionType.Enabled);
            ChangeEnableCompData();
        }

        /// <summary>
        /// 任意時収集条件式のタイプの時の各要素の活性化のコントロールを更新します。
        /// </summary>
        #region 引数説明
        /// <na>isEnabled</na>
        /// <nj>bool値</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void SetEnableTriggerTypeCondition(bool isEnabled)
        {
            // The device/label selector follows the condition radio; the name box of the current
            // mode follows it too, and the matching redraw runs.
            this.cmbConditionDeviceLabel.Enabled = isEnabled;
            if (this.cmbConditionDeviceLabel.IntValue == (int)TriggerDataType.DeviceSpecification)
            {
                this.txtTriggerDeviceName.Enabled = isEnabled;
                RedrawControlTriggerTypeConditionDevice();
            }
            else
            {
                // Any mode value other than device specification is handled as label mode.
                this.txtTriggerLabelName.Enabled = isEnabled;
                RedrawControlTriggerTypeConditionLabel();
            }
        }

        /// <summary>
        /// 任意時収集条件式のタイプが内包周期時の各要素の活性化のコントロールを更新します。
        /// </summary>
        #region 引数説明
        /// <na>isEnabled</na>
        /// <nj>bool値</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void SetEnableTriggerTypeCycle(bool isEnabled)
        {
            // Only the enabled state changes; the cycle value stays in the box.
            this.txtTriggerTypeCycle.Enabled = isEnabled;
        }

        /// <summary>
        /// 任意時収集条件式のタイプがイベント時の各要素の活性化のコントロールを更新します。
        /// </summary>
        #region 引数説明
        /// <na>isEnabled</na>
        /// <nj>bool値</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void SetEnableTriggerTypeEvent(bool isEnabled)
        {
            // Only the enabled state changes; the event text stays in the box.
            this.txtTriggerTypeEvent.Enabled = isEnabled;
        }


        /// <summary>
        ///  条件範囲を選択時の各要素の活性化のコントロールを更新します。
        /// </summary>
        #region 引数説明
        /// <na>isEnabled</na>
        /// <nj>bool値</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void SetEnableConditionDeviceLabel(bool isEnabled)
        {
            // Does nothing when disabled, so turning off the condition radio does not swap the
            // name boxes.
            if (isEnabled)
            {
                if (this.cmbConditionDeviceLabel.IntValue == (int)TriggerDataType.DeviceSpecification)
                {
                    this.txtTriggerDeviceName.Enabled = true;
                    this.txtTriggerLabelName.Enabled = false;

                    this.txtTriggerDeviceName.Visible = true;
                    this.txtTriggerLabelName.Visible = false;

                    // Validity is worked out again from the current text, because
                    // isValidDeviceName may still hold the result from before label mode was
                    // chosen.
                    this.isValidDeviceName = IsValidDeviceName(this.txtTriggerDeviceName.Text);

                    RedrawControlTriggerTypeConditionDevice();
                }
                else if (TriggerDataType.LabelSpecification == (TriggerDataType)this.cmbConditionDeviceLabel.IntValue)
                {
                    // Label mode hides and disables the device box, so CheckRequired skips the
                    // device checks.
                    this.txtTriggerDeviceName.Enabled = false;
                    this.txtTriggerLabelName.Enabled = true;

                    this.txtTriggerDeviceName.Visible = false;
                    this.txtTriggerLabelName.Visible = true;

                    RedrawControlTriggerTypeConditionLabel();
                }
            }
        }

        /// <summary>
        /// 条件判定を選択時の各要素の活性化のコントロールを更新します。
        /// </summary>
        #region 引数説明
        /// <na>isEnabled</na>
        /// <nj>bool値</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void SetEnableConditionType( bool isEnabled )
        {
            // The comparison row is shown only when the condition combo is enabled and set to
            // condition specification; all other cases hide it.
            if (isEnabled)
            {
                if (ConditionalExpression2.DeviceConditionSpecification == (ConditionalExpression2)cmbConditionType.IntValue)
                {
                    // デバイスであれば設定したデバイス情報を表示させる
                    if ((TriggerDataType)this.cmbConditionDeviceLabel.IntValue == TriggerDataType.DeviceSpecification)
                    {
                        // The subject box echoes the device, uppercased, or the label being
                        // compared, and is read-only according to the designer.
                        this.txtSubjectData.StringValue = DataManager.ToUpperDevice(this.txtTriggerDeviceName.StringValue);
                    }
                    else
                    {
                        this.txtSubjectData.StringValue = this.txtTriggerLabelName.StringValue;
                    }

                    this.txtSubjectData.Enabled = true;
                    this.cmbConditionExpression.Enabled = true;
                    this.cmbCompDataType.Enabled = true;

                    this.txtSubjectData.Visible = true;
                    this.cmbConditionExpression.Visible = true;
                    this.cmbCompDataType.Visible = true;
                }
                else
                {
                    this.txtSubjectData.Enabled = false;
                    this.cmbConditionExpression.Enabled = false;
                    this.cmbCompDataType.Enabled = false;

                    this.txtSubjectData.Visible = false;
                    this.cmbConditionExpression.Visible = false;
                    this.cmbCompDataType.Visible = false;
                }
            }
            else
            {
                // Disabled condition combos always hide the comparison row, so its inputs drop out
                // of CheckRequired.
                this.txtSubjectData.Enabled = false;
                this.cmbConditionExpression.Enabled = false;
                this.cmbCompDataType.Enabled = false;

                this.txtSubjectData.Visible = false;
                this.cmbConditionExpression.Visible = false;
                this.cmbCompDataType.Visible = false;
            }
        }

        /// <summary>
        /// コンペデータデバイスを選択時の各要素の活性化のコントロールを更新します。
        /// </summary>
        #region 引数説明
        /// <na>isEnabledDevice</na>
        /// <nj>bool値</nj>
        /// <na>isEnabledLabel</na>
        /// <nj>bool値</nj>
        /// <na>isEnabledValue</na>
        /// <nj>bool値</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void SetEnableCompData(bool isEnabledDevice, bool isEnabledLabel, bool isEnabledValue)
        {
            // デバイスを選択時の活性化制御
            this.txtCompDataDeviceName.Enabled = isEnabledDevice;
            // Each input's Visible state is tied to its Enabled state, so the hidden inputs are
            // exactly the ones CheckRequired skips.
            this.txtCompDataDeviceName.Visible = isEnabledDevice;

            // ラベルを選択時の活性化制御
            this.txtCompDataLabelName.Enabled = isEnabledLabel;
            this.txtCompDataLabelName.Visible = isEnabledLabel;

            // 値を選択時の制御
            this.txtCompDataValue.Enabled = isEnabledValue;
            this.txtCompDataValue.Visible = isEnabledValue;


        }

        /// <summary>
        /// Picks which comparison operand box to show from the condition and comparison type
        /// combos.
        /// </summary>
        private void ChangeEnableCompData()
        {

            if (this.cmbConditionType.Enabled 
                && ConditionalExpression2.DeviceConditionSpecification == (ConditionalExpression2)this.cmbConditionType.IntValue)
            {
                // Device and label types show their name boxes; any other type shows the value
                // box.
                if ((TriggerDataType)this.cmbCompDataType.IntValue == TriggerDataType.DeviceSpecification)
                {
                    SetEnableCompData(true, false, false);
                }
                else if (TriggerDataType.LabelSpecification == (TriggerDataType)this.cmbCompDataType.IntValue)
                {
                    SetEnableCompData(false, true, false);
                }
                else
                {
                    SetEnableCompData(false, false, true);

                    // The value box's length limit follows the radix and data type, for example 8
                    // for a hex DInt.
                    this.txtCompDataValue.MaxLength = this.GetLength((TriggerDataType)this.cmbCompDataType.IntValue, (DataType)this.cmbConditionDataType.IntValue);

                    // An empty value becomes "0", so the value shown is never empty when the box
                    // is enabled.
                    if (this.txtCompDataValue.StringValue == "")
                    {
                        this.txtCompDataValue.StringValue = "0";
                    }
                }
            }
            else
            {
                // When the row is not in use, all three operand boxes are hidden and disabled.
                SetEnableCompData(false, false, false);
            } 
        }

        /// <summary>
        /// 条件判定デバイスの有効な値を保持（比較値タイプ各データタイプ(コンボボックス遷移判断用)）
        /// </summary>
        #region 引数説明
        #endregion
        #region 戻り値説明
        #endregion
        private void ReSettingDetailDeviceCondition()
        {
            // 比較値タイプが１ビットかワードか（コンボ内コンボ用）

            DeviceType conditionDeviceType = DeviceType.None;
            // The condition device type is taken from the device name in device mode, or from the
            // selected data type in label mode.
            if ((TriggerDataType)cmbConditionDeviceLabel.IntValue == TriggerDataType.DeviceSpecification)
            {
                conditionDeviceType = DataManager.GetDeviceType(this.txtTriggerDeviceName.StringValue);
            }
            else if (TriggerDataType.LabelSpecification == (TriggerDataType)cmbConditionDeviceLabel.IntValue)
            {
                conditionDeviceType = DataManager.GetDeviceTypeFromDataType((DataType)cmbConditionDataType.IntValue);
                if (DataType.Real == (DataType)cmbConditionDataType.IntValue || DataType.DReal == (DataType)cmbConditionDataType.IntValue)
                {
                    // Real types count as double-word, as in the other places that pick the
                    // condition list.
                    conditionDeviceType = DeviceType.DWordDevice;
                }
            }

            // DWord is folded to WordDevice because GetDeviceType only ever returns WordDevice or
            // BitDevice for the condition combo.
            DeviceType conditionType = (conditionDeviceType == DeviceType.DWordDevice) ? DeviceType.WordDevice : conditionDeviceType;

            // 比較値タイプが１ビットかワードかの判断が同じであれば終了
            if( GetDeviceType() == conditionType )
            {
                // The list already fits the device, so the user's condition choice is kept.
                return;
            }

            SortedList<int, string> map = new SortedList<int, string>();

            // リストの設定と前回セットの保管
            int backup = 0;
            // Switching to a bit device shows the bit conditions and picks the last bit condition,
            // or OFF→ON if none has been saved yet.
            if ( conditionDeviceType == DeviceType.BitDevice )
            {
                map.Add( (int)ConditionalExpression2.DeviceOffOn, Properties.Resources.ConditionalExpressionOffOn );
                map.Add( (int)ConditionalExpression2.DeviceOnOff, Properties.Resources.ConditionalExpressionOnOff );

                if( DetailBitDeviceConditionBackup == 0 )
                {
                    backup = (int)ConditionalExpression2.DeviceOffOn;
                }
                else
                {
                    backup = DetailBitDeviceConditionBackup;
                }
                // The condition being replaced is saved in the backup for its own kind, so
                // switching back later brings it back.
                if ( map.ContainsKey( cmbConditionType.IntValue ) )
                {
                    DetailBitDeviceConditionBackup = cmbConditionType.IntValue;
                }
                else
                {
                    // 条件が"デバイスの変化"/"条件指定"の場合
                    DetailWordDeviceConditionBackup = cmbConditionType.IntValue;
                }

            }
            else if ( conditionDeviceType == DeviceType.WordDevice 
                        || conditionDeviceType == DeviceType.DWordDevice )
            {
                map.Add( (int)ConditionalExpression2.DeviceChanging, Properties.Resources.ConditionalExpressionChanging_M2G );
                map.Add( (int)ConditionalExpression2.DeviceConditionSpecification, Properties.Resources.ConditionalExpressionConditionSpecification );

                // Switching to a word device shows changing and condition specification, and picks
                // the last word condition or condition specification.
                if( DetailWordDeviceConditionBackup == 0 )
                {
                    backup = (int)ConditionalExpression2.DeviceConditionSpecification;
                }
                else
                {
                    backup = DetailWordDeviceConditionBackup;
                }
                if ( map.ContainsKey( cmbConditionType.IntValue ) )
                {
                    DetailWordDeviceConditionBackup = cmbConditionType.IntValue;
                }
                else
                {
                    // 条件が"OFF→ON"/"ON→OFF"の場合
                    DetailBitDeviceConditionBackup = cmbConditionType.IntValue;
                }
            }

            // A device of type None gets an empty list with selection 0.
            cmbConditionType.DataMap = map;
            cmbConditionType.IntValue = backup;	//同じだったらバックアップを返す
        }

        /// <summary>
        /// ビットデバイス用の条件保持を格納致します。
        /// </summary>
        private void SetDeviceConditionBackup()
        {
            // Saves the current condition in the backup for its kind, judged by the selected data
            // type: Bit goes to the bit backup, None saves nothing, and every other type goes to
            // the word backup.
            switch( (DataType)cmbConditionDataType.IntValue )
            {
                case DataType.Bit:
                    DetailBitDeviceConditionBackup = cmbConditionType.IntValue;
                    break;
                case DataType.None:
                    break;
                case DataType.Word:
                case DataType.DInt:
                case DataType.FileRegister:
                case DataType.TimerRegister:
                case DataType.CounterRegister:
                case DataType.Real:
                case DataType.DReal:
                default:
                    DetailWordDeviceConditionBackup = cmbConditionType.IntValue;
                    break;
            }
        }        

        /// <summary>
        ///  画面を閉じるときに必須チェックを行います。
        /// </summary>
        #region 引数説明
        #endregion
        #region 戻り値説明
        /// <nj>チェックした結果</nj>
        #endregion
        private bool CheckRequired()
        {
            // 条件判定デバイス/ラベルのチェック
            if ( this.txtTriggerDeviceName.Enabled )
            {
                // 空白文字チェック
                if ( String.IsNullOrEmpty( this.txtTriggerDeviceName.StringValue ) == true )
                {
                    // Checks run in a fixed order: device, label, comparison device, comparison
                    // label, comparison value, cycle, event. The first failure shows a message,
                    // focuses the box and stops.
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormErrMsgEmpty,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );

                    this.txtTriggerDeviceName.Focus();
                    return false;
                }
                // All checks are repeated on OK, because Validating may have been skipped when
                // focus moved straight to a button.
                if ( this.CheckInputDevice( this.txtTriggerDeviceName, true, false ) == false )
                {
                    // On failure the box goes back to its last accepted text before getting focus.
                    txtTriggerDeviceName.RollbackText();
                    this.txtTriggerDeviceName.Focus();
                    return false;
                }
            }

            // ラベルのチェック
            if (this.txtTriggerLabelName.Enabled)
            {
                // 空白文字チェック
                if (String.IsNullOrEmpty(this.txtTriggerLabelName.StringValue) == true)
                {
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormErrMsgEmpty,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    this.txtTriggerLabelName.Focus();
                    return false;
                }

                // 前回の設定から変更されたラベルは手入力として扱う
                Boolean bType = String.IsNullOrEmpty(_triggerData.StrLabelName)
                                || (_triggerData.StrLabelName != this.txtTriggerLabelName.StringValue);

                // A label that differs from the saved one counts as manual input, which
                // CheckInputLabel rejects when no project is connected.
                if (this.CheckInputLabel(this.txtTriggerLabelName, bType, false) == false)
                {
                    txtTriggerLabelName.RollbackText();
                    this.txtTriggerLabelName.Focus();
                    return false;
                }

                // 選択されたラベルのデータタイプが同じかを確認する
                String tempDevice = string.Empty;
                DataType labelDataType = DataType.None;
                int formatOption = 0;

                // The label's declared type is looked up again. With a connected project, if it
                // no longer matches the selected type, the dialog refuses to close.
                DataManager.GetInstance().GetLabelInfo(this.txtTriggerLabelName.Text, ref tempDevice, ref labelDataType, ref formatOption);
                if (DataManager.GetInstance().GXW3ProjectConnected
                    && (DataType)cmbConditionDataType.IntValue != labelDataType)
                {
                    MessageBox.Show(
                        Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    this.txtTriggerLabelName.RollbackText();
                    this.txtTriggerLabelName.Focus();
                    return false;
                }
            }


            // 比較値のチェック
            if (this.txtCompDataDeviceName.Enabled)
            {
                // 空白文字チェック
                if (String.IsNullOrEmpty(this.txtCompDataDeviceName.StringValue) == true)
                {
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormErrMsgEmpty,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    this.txtCompDataDeviceName.Focus();
                    return false;
                }
                // Passing true for the comparison operand makes CheckInputDevice also require the
                // selected data type to fit this device.
                if( this.CheckInputDevice( this.txtCompDataDeviceName, true, true ) == false )
                {
                    txtCompDataDeviceName.RollbackText();
                    this.txtCompDataDeviceName.Focus();
                    return false;
                }
            }
            // The comparison label goes through the same manual-input rule, plus a data type check
            // against the condition combo.
            if( this.txtCompDataLabelName.Enabled )
            {
                // 空白文字チェック
                if( String.IsNullOrEmpty( this.txtCompDataLabelName.StringValue ) == true )
                {
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormErrMsgEmpty,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    this.txtCompDataLabelName.Focus();
                    return false;
                }

                // 前回の設定から変更されたラベルは手入力として扱う
                Boolean bType = String.IsNullOrEmpty(_triggerData.StrConditionLabel)
                                || (_triggerData.StrConditionLabel != this.txtCompDataLabelName.StringValue);

                if( this.CheckInputLabel( this.txtCompDataLabelName, bType, true ) == false )
                {
                    txtCompDataLabelName.RollbackText();
                    this.txtCompDataLabelName.Focus();
                    return false;
                }
            }
            if (this.txtCompDataValue.Enabled)
            {
                // 文字列入力チェック
                if ( !this.txtCompDataValue.TextBoxValidating( "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4 ) )
                {
                    // The value box's own validation shows its message; here only focus is moved.
                    this.txtCompDataValue.Focus();
                    return false;
                }

                // 空白文字チェック
                if ( String.IsNullOrEmpty( this.txtCompDataValue.StringValue ) == true )
                {
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormErrMsgEmpty,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    this.txtCompDataValue.Focus();
                    return false;
                }

                // CheckDeviceCondition reports range errors itself and puts back the saved radix
                // and value; the rollback here then restores the box's last accepted text.
                if (this.CheckDeviceCondition() == false)
                {
                    txtCompDataValue.RollbackText();
                    this.txtCompDataValue.Focus();
                    return false;
                }
            }

            // 周期のチェック
            if ( this.txtTriggerTypeCycle.Enabled )
            {
                // 文字列入力チェック
                if ( !this.txtTriggerTypeCycle.TextBoxValidating( "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4 ) )
                {
                    // エラーメッセージを出して、フォーカスを戻す
                    this.txtTriggerTypeCycle.Focus();

                    // The cycle box's validation enforces the designer's range of 1 to 86400000.
                    return false;
                }
                
                // 空白文字チェック
                if ( String.IsNullOrEmpty( this.txtTriggerTypeCycle.StringValue ) == true )
                {
                    // An empty cycle gets its own message resource, separate from the shared
                    // empty-field message.
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormCycleErrorMessage,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    this.txtTriggerTypeCycle.Focus();
                    return false;
                }
            }

            // イベントのチェック
            if ( this.txtTriggerTypeEvent.Enabled )
            {
                // 文字列入力チェック
                if ( !this.txtTriggerTypeEvent.TextBoxValidating( "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4 ) )
                {
                    // エラーメッセージを出して、フォーカスを戻す
                    this.txtTriggerTypeEvent.Focus();
                    return false;
                }
                // 空白文字チェック
                if ( String.IsNullOrEmpty( this.txtTriggerTypeEvent.StringValue ) == true )
                {
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormEventErrorMessage,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    this.txtTriggerTypeEvent.Focus();
                    return false;
                }

                // CheckEventCode shows its own message and, on failure, puts back the last
                // accepted event text.
                if (!CheckEventCode(this.txtTriggerTypeEvent.StringValue))
                {
                    this.txtTriggerTypeEvent.Focus();
                    return false;
                }
            }

            // Reached only when every enabled box passed.
            return true;
        }

        /// <summary>
        /// デバイスの入力内容をチェックします。
        /// </summary>
        #region 引数説明
        /// <na>control</na>
        /// <nj>TextBox型</nj>
        #endregion
        #region 戻り値説明
        /// <nj>チェックの結果</nj>
        #endregion
        private bool CheckInputDevice(TextBox control, bool isShowMessage, bool isCompData)
        {
            // Checks run on a throwaway text box with the same settings as the device boxes, so
            // the real control changes only after every check passes.
            CustomDeviceDataLevelHighTextBox textBox = new CustomDeviceDataLevelHighTextBox();
            textBox.MaxLength = 73;
            textBox.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerDeviceName;
            textBox.IsAllowLocalDevice = true;
            textBox.Text = control.Text;

            // Every call in this file passes true, so the quiet branch below is reached only
            // through a different caller.
            if (isShowMessage)
            {
                if (!textBox.TextBoxValidating("", GuiIconIdType.IconNo4,
                                        "", GuiIconIdType.IconNo4,
                                        Properties.Resources.TriggerDeviceNameError, GuiIconIdType.IconNo4))
                {
                    return false;
                }

                // The device is uppercased before the type and range lookups.
                textBox.Text = DataManager.ToUpperDevice(textBox.Text);

                DeviceType deviceType = DataManager.GetDeviceType(textBox.Text);
                // The range check first uses Word, or Bit for a bit device. A null result from
                // GetDeviceEnd is treated as an invalid device or range.
                DataType dataType = DataType.Word;
                if (deviceType == DeviceType.BitDevice)
                {
                    dataType = DataType.Bit;
                }
                if (DataManager.GetDeviceEnd(textBox.Text, dataType, 1) == null)
                {
                    MessageBox.Show(
                        Properties.Resources.IntervalDeviceNameDeviceTypeError,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    return false;
                }

                // For a comparison device, the allowed data types must include the condition's
                // selected type. Timer/counter devices allow only Word or DWord, chosen by device
                // type.
                if (isCompData)
                {
                    SortedList<int, string> map = new SortedList<int, string>();
                    if (DataManager.GetTimeCounterType(textBox.Text))
                    {
                        if (deviceType == DeviceType.WordDevice)
                        {
                            map.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                        }
                        else
                        {
                            map.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                        }
                    }
                    else
                    {
                        map = DataManager.GetDataTypeMap(textBox.Text);
                    }

                    if (!map.ContainsKey((int)this.cmbConditionDataType.IntValue))
                    {
                        MessageBox.Show(
                            Properties.Resources.DataTypeNotMatchMessage,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk );
                        return false;
                    }
                }

                // A second range check uses the selected data type, so a device too short for a
                // double-word type is refused.
                DataType compDataType = (DataType)cmbConditionDataType.IntValue;
                if (DataManager.GetDeviceEnd(textBox.Text, compDataType, 1) == null)
                {
                    MessageBox.Show(
                        Properties.Resources.IntervalDeviceNameDeviceTypeError,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    return false;
                }

                // A program file name inside the device text must itself be a valid name.
                if (!this.IsValidProgramFileName(textBox.Text))
                {
                    MessageBox.Show(
                        Properties.Resources.LocalDeviceProgramNameError_RCPU,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    return false;
                }

                // The program file name must not clash with program files already used elsewhere
                // in this logging setting.
                if (!this.CheckProgramFileName(textBox.Text))
                {
                    MessageBox.Show(
                        Properties.Resources.LabelLoggingNumberUseProgramOnlyOneMessage_RCPU,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    return false;
                }
            }
            else
            {
                // The quiet branch repeats the same checks without messages, treating any non-zero
                // validation code as failure.
                if (textBox.TextBoxValidating() != 0)
                {
                    return false;
                }

                textBox.Text = DataManager.ToUpperDevice(textBox.Text);

                DeviceType deviceType = DataManager.GetDeviceType(textBox.Text);
                DataType dataType = DataType.Word;
                if (deviceType == DeviceType.BitDevice)
                {
                    dataType = DataType.Bit;
                }
                if (DataManager.GetDeviceEnd(textBox.Text, dataType, 1) == null)
                {
                    return false;
                }

                if (isCompData)
                {
                    SortedList<int, string> map = new SortedList<int, string>();
                    if (DataManager.GetTimeCounterType(textBox.Text))
                    {
                        if (deviceType == DeviceType.WordDevice)
                        {
                            map.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                        }
                        else
                        {
                            map.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                        }
                    }
                    else
                    {
                        map = DataManager.GetDataTypeMap(textBox.Text);
                    }

                    if (!map.ContainsKey((int)this.cmbConditionDataType.IntValue))
                    {
                        return false;
                    }
                }

                DataType compDataType = (DataType)cmbConditionDataType.IntValue;
                if (DataManager.GetDeviceEnd(textBox.Text, compDataType, 1) == null)
                {
                    return false;
                }

                if (!this.IsValidProgramFileName(textBox.Text))
                {
                    return false;
                }

                if (!this.CheckProgramFileName(textBox.Text))
                {
                    return false;
                }
            }
            
            // Only a device that passed every check is written back, in its uppercased form.
            control.Text = textBox.Text;

            return true;
        }

        /// <summary>
        /// ラベルの入力内容をチェックします。
        /// GX Works3でプロジェクトを開いていない場合はチェックを行わない
        /// </summary>
        #region 引数説明
        /// <na>control</na>
        /// <nj>TextBox型</nj>
        #endregion
        #region 戻り値説明
        /// <nj>チェックの結果</nj>
        #endregion
        private bool CheckInputLabel(TextBox control, bool isManualData, bool isCompData)
        {
            // The label is checked on a throwaway box with a length limit of 256, so the real box
            // is untouched on failure.
            CustomLabelLevelHighTextBox textBox = new CustomLabelLevelHighTextBox();
            textBox.ItemName = Properties.Resources.LoggingTriggerControlTxtLoggingTriggerLabelName;
            textBox.MaxLength = 256;
            textBox.Text = control.Text;

            // GX Works3でプロジェクトを開いていない場合はチェックを行わない
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                // Without a connected project, a changed or new label is refused with a message,
                // while an unchanged saved label is accepted without lookup.
                if (isManualData)
                {
                    // GX Works3でプロジェクトを開いていない場合は、手入力を行えない
                    MessageBox.Show(
                        Properties.Resources.LabelNoLoadGXW3ProjectErrorMessage_RCPU,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    return false;
                }
                else
                {
                    return true;
                }
            }

            // The box's own validation shows the unusable-label or cannot-analyse message, as set
            // in this call.
            if (!textBox.TextBoxValidating("", GuiIconIdType.IconNone,
                                      Properties.Resources.LabelNoEnableErrorMessage_RCPU, GuiIconIdType.IconNo4,
                                      "", GuiIconIdType.IconNone,
                                      Properties.Resources.LabelNoAnalyzeErrorMessage_RCPU, GuiIconIdType.IconNo4))
            {
                return false;
            }

            // A "block/label" name must name a program block that is still usable in this setting.
            if (!this.CheckProgramBlockName(textBox.Text))
            {
                MessageBox.Show(
                    Properties.Resources.LabelNoEnableErrorMessage_RCPU,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk );
                return false;
            }

            // For a comparison label, the label's data type must equal the condition's selected
            // data type.
            if (isCompData)
            {
                String tempDevice = string.Empty;
                DataType labelDataType = DataType.None;
                int formatOption = 0;

                DataManager.GetInstance().GetLabelInfo(textBox.Text, ref tempDevice, ref labelDataType, ref formatOption);
                if ((DataType)cmbConditionDataType.IntValue != labelDataType)
                {
                    MessageBox.Show(
                        Properties.Resources.DataTypeNotMatchMessage,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );

                    return false;
                }

                // The assigned device is kept only after the type matches, so
                // SetTriggerDataFromScreen saves the device that was checked.
                _strCompAssignmentDevice = tempDevice;

            }

            // Only an accepted label is written back to the real box.
            control.Text = textBox.Text;

            return true;
        }

        /// <summary>
        /// デバイス名が有効か調べます。
        /// </summary>
        /// <param name="deviceName">デバイス文字列</param>
        /// <returns>有効であればtrue</returns>
        private bool IsValidDeviceName(string deviceName)
        {
            // Empty or null text is never valid; other text is valid when DataManager.CheckDevice
            // reports no error in local-device mode.
            bool isValid = false;
            if (!string.IsNullOrEmpty(deviceName))
            {
                AppCheckResult checkResult = (AppCheckResult)DataManager.CheckDevice(deviceName, DeviceCheckMode.AllowLocalDevice);
                isValid = !checkResult.IsError;
            }
            return isValid;
        }

        /// <summary>
        /// ラベル名が有効か調べます。
        /// GX Works3でプロジェクトを開いていない場合は常に有効とします。
        /// </summary>
        /// <param name="labelName">ラベル文字列</param>
        /// <returns>有効であればtrue</returns>
        private bool IsValidLabelName(string labelName)
        {
            // Without a connected project, every label counts as valid here; CheckInputLabel
            // applies the stricter rule on OK.
            if (!DataManager.GetInstance().GXW3ProjectConnected)
            {
                return true;
            }
            AppCheckResult checkResult = (AppCheckResult)DataManager.CheckLabel(labelName, DeviceCheckMode.AllowLocalDevice);
            return !checkResult.IsError;
        }

        /// <summary>
        /// 値がデータ型の範囲外か調べます。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="dataType">データ型</param>
        /// <returns>範囲外であればtrue</returns>
        private bool CheckValue(double value, DataType dataType)
        {
            // Returns true when the value is out of range. For example, Word with -1 gives true,
            // DInt with 2147483648 gives true, and Int, through the default case, with 40000 gives
            // true.
            bool isOutOfRange;

            switch (dataType)
            {
                case DataType.DInt:
                    isOutOfRange = value < int.MinValue || value > int.MaxValue;
                    break;
                case DataType.Word:
                    isOutOfRange = value < ushort.MinValue || value > ushort.MaxValue;
                    break;
                case DataType.DWord:
                    isOutOfRange = value < uint.MinValue || value > uint.MaxValue;
                    break;
                case DataType.Real:
                    // A Real value passes if it is zero or if its magnitude lies from 1.401298e-45
                    // to 3.402823e+38, so 1e-46 fails unless CheckDeviceCondition has clamped it
                    // first.
                    isOutOfRange = !(0d == value
                        || (-3.402823e+38 <= value && value <= -1.401298e-45)
                        || (1.401298e-45 <= value && value <= 3.402823e+38));
                    break;
                case DataType.DReal:
                    // DReal uses double.Epsilon as its smallest magnitude and the literal maximum
                    // shown in the range message.
                    isOutOfRange = !(0d == value
                        || (-1.79769313486231e+308 <= value && value <= -double.Epsilon)
                        || (double.Epsilon <= value && value <= 1.79769313486231e+308));
                    break;
                default:
                    isOutOfRange = value < short.MinValue || value > short.MaxValue;
                    break;
            }

            return isOutOfRange;
        }

        /// <summary>
        /// 比較値を指定の表示形式でチェックします。
        /// </summary>
        /// <param name="radixType">表示形式</param>
        /// <returns>チェックの結果</returns>
        private bool CheckDeviceCondition(PointType radixType)
        {
            // Used by the comparison type handler to test the text in the radix it was typed in
            // before converting it. A non-zero validation code fails at once.
            if (this.txtCompDataValue.TextBoxValidating() != 0)
            {
                return false;
            }
            return DataManager.CheckDeviceCondition(this.txtCompDataValue.StringValue, radixType, (DataType)cmbConditionDataType.IntValue);
        }

        /// <summary>
        /// 比較値をチェックし、正しければ整形して保持します。
        /// 不正な場合はメッセージを表示し、前回の値に戻します。
        /// </summary>
        /// <returns>チェックの結果</returns>
        private bool CheckDeviceCondition()
        {
            // Checks the comparison value against the selected data type and normalises it. On
            // failure it shows the range message and puts back the saved radix and value; on
            // success it updates those backups.
            DataType dataType = (DataType)cmbConditionDataType.IntValue;
            string text = this.txtCompDataValue.StringValue;

            // Empty text or a disabled box passes and becomes the new backup, so an empty value
            // never shows a message here.
            if (text == "" || !this.txtCompDataValue.Enabled)
            {
                this.DeviceRadixBackup = cmbCompDataType.IntValue;
                this.DeviceConditionBackup = txtCompDataValue.StringValue;
                return true;
            }

            double value = 0d;
            bool isValid = true;

            if (cmbCompDataType.IntValue == (int)TriggerDataType.DecimalSpecification)
            {
                bool isParsed = false;
                if (DataType.Real == dataType || DataType.DReal == dataType)
                {
                    // Real types parse as double with the current culture, then get clamped and
                    // formatted below.
                    isParsed = double.TryParse(text, out value);
                    if (isParsed)
                    {
                        if (DataType.Real == dataType)
                        {
                            // 表現できない極小値は最小値に丸める
                            if (-1.401298e-45 < value && value < 0d)
                            {
                                value = -1.401298e-45;
                            }
                            else if (0d < value && value < 1.401298e-45)
                            {
                                value = 1.401298e-45;
                            }
                            // Real text is reformatted to at most seven fraction digits in
                            // exponent form, so "1500" becomes "1.5E3".
                            text = value.ToString("0.#######E+0");
                        }
                        else
                        {
                            if (-double.Epsilon < value && value < 0d)
                            {
                                value = -double.Epsilon;
                            }
                            else if (0d < value && value < double.Epsilon)
                            {
                                value = double.Epsilon;
                            }
                            // DReal is reformatted the same way with up to seventeen fraction
                            // digits.
                            text = value.ToString("0.#################E+0");
                        }
                    }
                }
                else
                {
                    long longValue;
                    // 指数表記は整数に直してから解析する
                    if (Regex.IsMatch(text, "E|e"))
                    {
                        decimal decimalValue;
                        isParsed = decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimalValue);
                        if (isParsed)
                        {
                            text = decimalValue.ToString("0");
                        }
                    }
                    // A failed parse leaves value 0 and text "0", but isValid becomes false, so
                    // the message still appears.
                    isParsed = long.TryParse(text, out longValue);
                    value = longValue;
                    text = longValue.ToString();
                }
                isValid = isParsed;
            }
            else if (cmbCompDataType.IntValue == (int)TriggerDataType.HexadecimalSpecification)
            {
                // Hex text longer than GetLength allows is refused before parsing, for example
                // "10000" for Word, which is 5 characters against a limit of 4.
                if (text.Length > GetLength((TriggerDataType)cmbCompDataType.IntValue, dataType))
                {
                    isValid = false;
                }
                else
                {
                    try
                    {
                        // Hex text is parsed and rewritten in canonical form. For example, "ffff"
                        // for Int becomes -1 and then "FFFF". Parse exceptions mark the value
                        // invalid.
                        value = GetHexValue(this.txtCompDataValue.StringValue, dataType);
                        text = GetHexText((long)value, dataType);
                    }
                    catch (Exception)
                    {
                        isValid = false;
                    }
                }
            }

            // For device and label comparison types, value stays 0 and is valid, so only decimal
            // and hex entries can fail here.
            if (!isValid || CheckValue(value, dataType))
            {
                string message = GetCheckValueErrorMessage((TriggerDataType)cmbCompDataType.IntValue, dataType);
                CtrlError error = new CtrlError(GuiIconIdType.IconNo4, 0, 0, message);
                error.ShowMessageBox();
                // The combo and value are both put back to the last accepted pair, so radix and
                // text always agree.
                this.cmbCompDataType.IntValue = this.DeviceRadixBackup;
                this.txtCompDataValue.StringValue = this.DeviceConditionBackup;
                return false;
            }

            // On success the normalised text replaces the input and becomes the new backup pair.
            this.txtCompDataValue.StringValue = text;
            this.DeviceRadixBackup = cmbCompDataType.IntValue;
            this.DeviceConditionBackup = txtCompDataValue.StringValue;
            return true;
        }

        /// <summary>
        /// 比較値が指定のデータ型の範囲内か調べます。
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>範囲内であればtrue</returns>
        private bool CheckCompDataValue(DataType dataType)
        {
            // Returns whether the comparison value fits the given type. Empty text counts as not
            // fitting, and callers then reset the value to "0".
            if (this.txtCompDataValue.StringValue == "")
            {
                return false;
            }

            // Uppercased first so hex digits match what the hex parser accepts.
            this.txtCompDataValue.StringValue = this.txtCompDataValue.StringValue.ToUpper();
            // If the box's own validation reports non-zero, no range check runs and the result is
            // true.
            if (this.txtCompDataValue.TextBoxValidating() == 0)
            {
                long value;
                if (cmbCompDataType.IntValue == (int)TriggerDataType.DecimalSpecification)
                {
                    // Decimal values must parse as long and fit the range; real text such as "1.5"
                    // fails the parse.
                    if (!long.TryParse(this.txtCompDataValue.StringValue, out value))
                    {
                        return false;
                    }
                    if (CheckValue(value, dataType))
                    {
                        return false;
                    }
                }
                else if (cmbCompDataType.IntValue == (int)TriggerDataType.HexadecimalSpecification)
                {
                    try
                    {
                        // Hex text is parsed with the condition combo's data type, but the range
                        // is checked against the type passed in.
                        value = GetHexValue(this.txtCompDataValue.StringValue, (DataType)cmbConditionDataType.IntValue);
                        if (CheckValue(value, dataType))
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            // Also reached for device and label comparison types, which have no value to check.
            return true;
        }

        /// <summary>
        /// プログラムファイル名として有効な文字か調べます．
        /// </summary>
        /// <param name="deviceName">デバイス文字列</param>
        /// <returns></returns>
        private bool IsValidProgramFileName(string deviceName)
        {
            // Passes when the device has no program file name part, or when that name is valid
            // according to DataManager.
            string programFileName = string.Empty;
            bool hasProgramFileName = DataManager.GetProgramFileName(deviceName, ref programFileName);
            return !hasProgramFileName || DataManager.IsValidProgramFileName(programFileName);
        }

        /// <summary>
        /// ラベルがプログラムブロック名を含む場合、その名前が使用済みか調べます．
        /// </summary>
        /// <param name="labelName">デバイス文字列</param>
        /// <returns>使用済みsならfalse、それ以外ならtrue</returns>
        private bool CheckProgramBlockName(string labelName)
        {
            // Only "block/label" names are checked, using the text before the first '/'. For
            // example, "Main/Flag" checks block "Main".
            if (labelName.Contains("/"))
            {
                // A null setting entry skips the check and accepts the name.
                LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this.SettingIndex];
                if (data == null)
                {
                    return true;
                }

                // labelName = "プログラムブロック名/ラベル名"としてラベルを指定する仕様の為、名前空間ではなくブロック名で解決する
                return data.IsUsableProgramBlock(labelName.Split('/')[0] /* プログラムブロック名部分 */);
            }
            // Labels without '/' always pass.
            return true;
        }

        /// <summary>
        /// デバイス文字列がプログラムファイルの指定方法として使用されている（し得る）
        /// ケースを取得し，指定のプログラムファイル名と競合しているか調べます．
        /// </summary>
        /// <param name="deviceName">デバイス文字列</param>
        /// <returns>使用済みであればfalse、それ以外ならtrue</returns>
        private bool CheckProgramFileName(string deviceName)
        {
            // Does work only when the device names a program file. Each place in the setting that
            // uses local devices must accept that file name, or the device is refused.
            string programFileName = string.Empty;
            if (DataManager.GetProgramFileName(deviceName, ref programFileName))
            {
                // A null setting entry skips all clash checks.
                LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[this.SettingIndex];
                if (data == null)
                {
                    return true;
                }

                // The interval data is checked only when it has local devices of its own.
                if (data.LoggingIntervalData.HasLocalDevice() && !data.LoggingIntervalData.IsUsedProgramFileName(programFileName))
                {
                    return false;
                }

                // Each non-null device entry that is a local device must accept the program file
                // name.
                for (int i = 0; i < data.DeviceDataArray.Length; i++)
                {
                    if (data.DeviceDataArray[i] != null)
                    {
                        if (data.DeviceDataArray[i].IsLocalDevice())
                        {
                            if (!data.DeviceDataArray[i].IsUsedProgramFileName(programFileName))
                            {
                                return false;
                            }
                        }
                    }
                }

                // This form's own trigger and comparison devices must also agree with the name.
                if (!IsUsedProgramFileName(programFileName))
                {
                    return false;
                }

                for (int i = 0; i < data.LoggingTriggerDataArray.Length; i++)
                {
                    // 自身の行は除く
                    if (i == data.ITriggerDataIndexArray[this._iTriggerRow - 1])
                    {
                        // The row this dialog is editing is skipped, found through
                        // ITriggerDataIndexArray[ITriggerRow - 1], so its saved devices cannot
                        // clash with the ones being entered.
                        continue;
                    }

                    if (data.LoggingTriggerDataArray[i] != null)
                    {
                        if (data.LoggingTriggerDataArray[i].HasLocalDevice())
                        {
                            if (!data.LoggingTriggerDataArray[i].IsUsedProgramFileName(programFileName))
                            {
                                return false;
                            }
                        }
                    }
                }

                // The logging type's target program is checked only when it is set.
                if (!string.IsNullOrEmpty(data.LoggingTypeData.TargetProgramName))
                {
                    if (!data.LoggingTypeData.IsUsedProgramFileName(programFileName))
                    {
                        return false;
                    }
                }
            }
            // Also returned when the device names no program file at all.
            return true;
        }



        /// <summary>
        /// プログラムファイル名が使用できる内容なのか確認を行います。
        /// </summary>
        /// <param name="programFileName"></param>
        /// <returns>使用できる場合はtrue</returns>
        private bool IsUsedProgramFileName(String programFileName)
        {
            // Checks the program file name against the local devices in this form's two device
            // boxes. The name must match each program file name found there.
            String triggerFileName = string.Empty;
            String compFileName = string.Empty;

            if (DataManager.IsLocalDevice(this.txtTriggerDeviceName.Text))
            {
                DataManager.GetProgramFileName(this.txtTriggerDeviceName.Text, ref triggerFileName);
            }
            if (DataManager.IsLocalDevice(this.txtCompDataDeviceName.Text))
            {
                DataManager.GetProgramFileName(this.txtCompDataDeviceName.Text, ref compFileName);
            }

            // The names are compared after DataManager.ToUpperHalfWidthOnly on both sides. An
            // empty name from a non-local box is not compared.
            if (!string.IsNullOrEmpty(triggerFileName) && DataManager.ToUpperHalfWidthOnly(programFileName) != DataManager.ToUpperHalfWidthOnly(triggerFileName))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(compFileName) && DataManager.ToUpperHalfWidthOnly(programFileName) != DataManager.ToUpperHalfWidthOnly(compFileName))
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// 任意時収集条件式の条件判定デバイスのValidatedイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtTriggerDeviceName_Validated( object sender, EventArgs e )
        {
            // The sender check lets DataChanged call this handler directly with the same box as
            // sender.
            if ( sender == txtTriggerDeviceName )
            {
                // The validity result drives RedrawControlTriggerTypeConditionDevice, which
                // enables the condition combos only for a valid name.
                this.isValidDeviceName = this.IsValidDeviceName( this.txtTriggerDeviceName.StringValue );

                // After the redraw, the condition list is rebuilt for the new device type, and the
                // resulting condition is saved as the backup for its kind.
                RedrawControlTriggerTypeConditionDevice();

                // デバイス情報変更後のデータタイプを復元する
                this.ReSettingDetailDeviceCondition();

                // 前回詳細データ保存
                this.SetDeviceConditionBackup();
            }


        }

        /// <summary>
        /// 任意時収集条件式の条件判定デバイスのValidatingイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtTriggerDeviceName_Validating( object sender, CancelEventArgs e )
        {
            // Only runs for the trigger device box itself.
            if ( sender == txtTriggerDeviceName )
            {
                // キャンセルボタンがクリックされた場合はチェックしない
                if ((this.ActiveControl == this.btnCancel) && ((GetKeyState(0x09) & 0x8000) == 0))
                {
                    // Moving focus to Cancel, unless key 0x09 is down, skips the check and records
                    // this box. FormClosing then returns here if the user declines to discard.
                    this.m_InpuCtrl = this.txtTriggerDeviceName;
                    return;
                }

                // 別項目を入力中は簡易チェックだけ
                if ((this.ActiveControl == this.rdoTriggerTypeCondition) || (this.ActiveControl == this.rdoTriggerTypeCycle) || (this.ActiveControl == this.rdoTriggerTypeEvent) || (this.ActiveControl == this.cmbConditionDeviceLabel) || !this.txtTriggerDeviceName.Enabled)
                {
                    // When focus moves to a radio, to the device/label selector, or the box is
                    // disabled, a quick check runs: invalid text is cleared, valid text is
                    // rewritten by DataManager.GetDeviceText.
                    if (!this.IsValidDeviceName(this.txtTriggerDeviceName.StringValue))
                    {
                        this.txtTriggerDeviceName.StringValue = "";
                        this.isValidDeviceName = false;
                    }
                    else
                    {
                        this.txtTriggerDeviceName.StringValue = DataManager.GetDeviceText(this.txtTriggerDeviceName.StringValue);	//大文字に変換
                    }
                }
                else
                {
                    // Empty text is allowed while editing; CheckRequired reports it on OK.
                    if ( string.IsNullOrEmpty( this.txtTriggerDeviceName.StringValue ) == true )
                    {
                        return;
                    }

                    // A failed full check keeps focus here and rolls the text back to the last
                    // accepted value.
                    if ( this.CheckInputDevice( this.txtTriggerDeviceName, true, false ) == false)
                    {
                        e.Cancel = true;
                        this.txtTriggerDeviceName.RollbackText();
                    }
                    else
                    {
                        // Accepted text is rewritten by DataManager.GetDeviceText.
                        this.txtTriggerDeviceName.StringValue = DataManager.GetDeviceText(this.txtTriggerDeviceName.StringValue);	//大文字に変換

                    }
                }

            }
        }

        /// <summary>
        /// 任意時収集条件式の条件判定ラベルのValidatedイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtTriggerLabelName_Validated( object sender, EventArgs e )
        {
            // Same sequence as the device handler: recheck validity, redraw the label controls,
            // rebuild the condition list and save the condition backup.
            if ( sender == txtTriggerLabelName )
            {
                this.isValidLabelName = this.IsValidLabelName( this.txtTriggerLabelName.StringValue );

                RedrawControlTriggerTypeConditionLabel();

                // デバイス情報変更後のデータタイプを復元する
                this.ReSettingDetailDeviceCondition();

                // 前回詳細データ保存
                this.SetDeviceConditionBackup();
            }
        }

        /// <summary>
        /// 任意時収集条件式の条件判定ラベルのValidatingイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtTriggerLabelName_Validating( object sender, CancelEventArgs e )
        {
            // The popup is hidden first, so it does not stay open over the next control when focus
            // moves.
            if (m_autoCompleteIF != null)
            {
                m_autoCompleteIF.HideAutoComplete();
            }

            if ( sender == txtTriggerLabelName )
            {
                // キャンセルボタンがクリックされた場合はチェックしない
                if ((this.ActiveControl == this.btnCancel) && ((GetKeyState(0x09) & 0x8000) == 0))
                {
                    // Focus moving to Cancel skips the check and records the box, as for the
                    // device box.
                    this.m_InpuCtrl = this.txtTriggerLabelName;
                    return;
                }

                // 別項目を入力中は簡易チェックだけ
                if ((this.ActiveControl == this.rdoTriggerTypeCondition) || (this.ActiveControl == this.rdoTriggerTypeCycle) || (this.ActiveControl == this.rdoTriggerTypeEvent) || (this.ActiveControl == this.cmbConditionDeviceLabel) || !this.txtTriggerLabelName.Enabled)
                {
                    // Focus moving to a radio or the selector only clears labels that
                    // IsValidLabelName refuses.
                    if (!this.IsValidLabelName(this.txtTriggerLabelName.StringValue))
                    {
                        this.txtTriggerLabelName.StringValue = "";
                        this.isValidLabelName = false;
                    }
                }
                else
                {
                    // Empty text is allowed here and caught by CheckRequired on OK.
                    if ( string.IsNullOrEmpty( this.txtTriggerLabelName.StringValue ) == true )
                    {
                        return;
                    }

                    // 前回の設定から変更されたラベルは手入力として扱う
                    Boolean bType = String.IsNullOrEmpty(_triggerData.StrLabelName)
                                    || (_triggerData.StrLabelName != this.txtTriggerLabelName.StringValue);

                    // A failed full check keeps focus here and restores the last accepted label.
                    if ( this.CheckInputLabel( this.txtTriggerLabelName, bType, false ) == false )
                    {
                        e.Cancel = true;
                        txtTriggerLabelName.RollbackText();
                    }
                }

            }
        }

        /// <summary>
        /// コンペデータデバイスのKeyPressイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtCompDataValue_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Ctrlキーが押されている場合は無条件で受付
            if ((GetKeyState(0x11) & 0x8000) != 0)
            {
                // With Ctrl held, every key is let through, so Ctrl shortcuts are not filtered.
                return;
            }

            // Decimal input allows digits, '-' and backspace. For Real and DReal it also allows
            // '+', 'e', 'E' and '.', so "-1.5E+3" can be typed for real types but not for integer
            // types.
            if (this.cmbCompDataType.IntValue == (int)TriggerDataType.DecimalSpecification)
            {
                if (((e.KeyChar >= '0' && e.KeyChar <= '9')
                        || e.KeyChar == '-'
                        || e.KeyChar == '\b'
                        || ((this.cmbConditionDataType.IntValue == (int)DataType.DReal
                            || this.cmbConditionDataType.IntValue == (int)DataType.Real)
                            && (e.KeyChar == '+' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '.'))))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else if (this.cmbCompDataType.IntValue == (int)TriggerDataType.HexadecimalSpecification)
            {
                // Hex input allows digits, a to f, A to F and backspace. Device and label
                // comparison types get no filter.
                if (((e.KeyChar >= '0' && e.KeyChar <= '9')
                        || ((e.KeyChar >= 'a' && e.KeyChar <= 'f')
                        || (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
                        || e.KeyChar == '\b'))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// コンペデータ値のValidatingイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtCompDataValue_Validating( object sender, CancelEventArgs e)
        {
            // キャンセルボタンがクリックされた場合はチェックしない
            if ((this.ActiveControl == this.btnCancel) && ((GetKeyState(0x09) & 0x8000) == 0))
            {
                // Focus moving to Cancel skips the value check and records the box for
                // FormClosing.
                this.m_InpuCtrl = this.txtCompDataValue;
                return;
            }

            // Empty text passes here; CheckRequired reports it on OK.
            if (String.IsNullOrEmpty( this.txtCompDataValue.StringValue) == true)
            {
                return;
            }

            if ( sender == this.txtCompDataValue )
            {
                // Uppercased before validating so hex letters are consistent.
                this.txtCompDataValue.StringValue = this.txtCompDataValue.StringValue.ToUpper();
                if ( this.txtCompDataValue.TextBoxValidating( "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4 ) == true )
                {
                    // The range check also normalises the text. On failure the value has already
                    // been put back, and the rollback restores the box's backup.
                    if (this.CheckDeviceCondition() == false)
                    {
                        e.Cancel = true;
                        txtCompDataValue.RollbackText();
                    }
                }
                else
                {
                    // A validation failure keeps focus in the box without a rollback.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// コンペデータラベルのValidatingイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtCompDataLabelName_Validating( object sender, CancelEventArgs e )
        {
            // Hides the popup before any check, as the trigger label handler does.
            if (m_autoCompleteIF != null)
            {
                m_autoCompleteIF.HideAutoComplete();
            }

            // キャンセルボタンがクリックされた場合はチェックしない
            if ((this.ActiveControl == this.btnCancel) && ((GetKeyState(0x09) & 0x8000) == 0))
            {
                // Focus moving to Cancel skips the check and records the box.
                this.m_InpuCtrl = this.txtCompDataLabelName;
                return;
            }

            // Empty text passes here; CheckRequired reports it on OK.
            if (String.IsNullOrEmpty( this.txtCompDataLabelName.StringValue) == true)
            {
                return;
            }

            // The manual-input rule uses the saved comparison label. CheckInputLabel also requires
            // the label's type to equal the selected data type.
            if ( sender == this.txtCompDataLabelName )
            {
                // 前回の設定から変更されたラベルは手入力として扱う
                Boolean bType = String.IsNullOrEmpty(_triggerData.StrConditionLabel)
                                || (_triggerData.StrConditionLabel != this.txtCompDataLabelName.StringValue);

                if ( this.CheckInputLabel( this.txtCompDataLabelName, bType, true ) == false )
                {
                    e.Cancel = true;
                    txtCompDataLabelName.RollbackText();
                }
            }
        }

        /// <summary>
        /// コンペデータデバイスのValidatingイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtCompDataDeviceName_Validating( object sender, CancelEventArgs e )
        {
            // キャンセルボタンがクリックされた場合はチェックしない
            if ((this.ActiveControl == this.btnCancel) && ((GetKeyState(0x09) & 0x8000) == 0))
            {
                // Focus moving to Cancel skips the check and records the box.
                this.m_InpuCtrl = this.txtCompDataDeviceName;
                return;
            }

            // Empty text passes here; CheckRequired reports it on OK.
            if (String.IsNullOrEmpty( this.txtCompDataDeviceName.StringValue) == true)
            {
                return;
            }

            if ( sender == this.txtCompDataDeviceName )
            {
                // Passing true for the comparison operand also checks that the selected data type
                // fits this device.
                if ( this.CheckInputDevice( this.txtCompDataDeviceName, true, true ) == false )
                {
                    e.Cancel = true;
                    this.txtCompDataDeviceName.RollbackText();
                }
                else
                {
                    // Accepted text is uppercased through DataManager.ToUpperDevice.
                    this.txtCompDataDeviceName.StringValue = DataManager.ToUpperDevice(this.txtCompDataDeviceName.StringValue);	//大文字に変換
                }

            }
        }

        /// <summary>
        /// コンペデータタイプコンボボックスSelectedIndexChangedイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void cmbCompDataType_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Runs only while the comparison type combo is enabled; otherwise all operand boxes
            // are hidden.
            if (this.cmbCompDataType.Enabled)
            {
                if ((TriggerDataType)this.cmbCompDataType.IntValue == TriggerDataType.DeviceSpecification)
                {
                    SetEnableCompData(true, false, false);
                }
                else if (TriggerDataType.LabelSpecification == (TriggerDataType)this.cmbCompDataType.IntValue)
                {
                    SetEnableCompData(false, true, false);
                }
                else if (TriggerDataType.DecimalSpecification == (TriggerDataType)this.cmbCompDataType.IntValue || TriggerDataType.HexadecimalSpecification == (TriggerDataType)cmbCompDataType.IntValue)
                {
                    SetEnableCompData(false, false, true);

                    // Uppercased before any conversion so hex text parses the same whatever case
                    // was typed.
                    this.txtCompDataValue.StringValue = this.txtCompDataValue.StringValue.ToUpper();

                    // 表示形式変更チェック
                    PointType specifiedType;

                    // Choosing hex for a real data type is refused with a message, and the combo
                    // and text go back to the saved pair, with a saved radix of 3 changed to 2
                    // first.
                    if (TriggerDataType.HexadecimalSpecification == (TriggerDataType)cmbCompDataType.IntValue)
                    {
                        if (DataType.Real == (DataType)this.cmbConditionDataType.IntValue
                            || DataType.DReal == (DataType)this.cmbConditionDataType.IntValue)
                        {
                            // 実数型は16進数指定できない
                            String temp = GetCheckValueErrorMessage((TriggerDataType)this.cmbCompDataType.IntValue, (DataType)this.cmbConditionDataType.IntValue);
                            CtrlError error = new CtrlError(GuiIconIdType.IconNo4, 0, 0, temp);
                            error.ShowMessageBox();

                            if (this.DeviceRadixBackup == 3)
                            {
                                this.DeviceRadixBackup = 2;
                            }
                            this.cmbCompDataType.IntValue = this.DeviceRadixBackup;

                            this.txtCompDataValue.StringValue = this.DeviceConditionBackup;
                            return;
                        }
                    }

                    // If the radix has not changed, the text needs no conversion.
                    if (this.DeviceRadixBackup == this.cmbCompDataType.IntValue)
                    {
                        return;
                    }
                    else if ((int)this.DeviceRadixBackup == 2)
                    {
                        specifiedType = PointType.PointDec;
                    }
                    else
                    {
                        specifiedType = PointType.PointHex;
                    }

                    // Text that does not fit the old radix is replaced with "1" before conversion.
                    if (!CheckDeviceCondition(specifiedType))
                    {
                        // デバイス比較値に初期値入力
                        txtCompDataValue.Text = "1";
                    }

                    // With a saved radix of 2 the text is read as a decimal Int64 and written as
                    // hex. For example, "255" with Word becomes "FF". With a saved radix of 3 the
                    // text is read as hex and written as decimal, so "FF" becomes "255".
                    if (this.txtCompDataValue.StringValue.Length > 0)
                    {
                        if (this.DeviceRadixBackup == 2)
                        {
                            this.txtCompDataValue.StringValue = GetHexText(Convert.ToInt64(this.txtCompDataValue.StringValue), (DataType)cmbConditionDataType.IntValue);
                        }
                        else if (this.DeviceRadixBackup == 3)
                        {
                            this.txtCompDataValue.StringValue = string.Format("{0:d}", GetHexValue(this.txtCompDataValue.StringValue, (DataType)cmbConditionDataType.IntValue));
                        }
                    }

                    // The converted value is range-checked. On success the box's backup is
                    // updated, so a later RollbackText returns to this value.
                    if (this.CheckDeviceCondition() == true)
                    {
                        this.txtCompDataValue.BackupText();
                    }

                    // The length limit is set last, for the new radix, after the text has been
                    // converted.
                    this.txtCompDataValue.MaxLength = this.GetLength((TriggerDataType)this.cmbCompDataType.IntValue, (DataType)this.cmbConditionDataType.IntValue);
                }

                // Counted as an edit only outside Load, like DataChanged.
                if (!_isNowRefreshing)
                {
                    _isChanged = true;
                }
            }
            else
            {
                // A disabled combo hides all three operand boxes.
                SetEnableCompData(false, false, false);
            } 
        }

        /// <summary>
        /// トリガイベントのValidatingイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtTriggerTypeEvent_Validating( object sender, CancelEventArgs e )
        {
            // キャンセルボタンがクリックされた場合はチェックしない
            if ((this.ActiveControl == this.btnCancel) && ((GetKeyState(0x09) & 0x8000) == 0))
            {
                // Focus moving to Cancel skips the event check and records the box.
                this.m_InpuCtrl = this.txtTriggerTypeEvent;
                return;
            }
            // Event codes are parsed on leaving the box. A failure keeps focus and the previous
            // accepted text.
            if (!CheckEventCode(this.txtTriggerTypeEvent.StringValue))
            {
                e.Cancel = true;
                this.txtTriggerTypeEvent.Focus();
                return;
            }
        }

        /// <summary>
        /// 条件判定データ型コンボボックスSelectedIndexChangedイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void cmbConditionDataType_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Selecting the type that was last handled does nothing, which also stops the reverts
            // below from running this handler twice.
            if (DetailWordDataTypeBackup_DeviceLabel == cmbConditionDataType.IntValue)
            {
                return;
            }

            // The timer/counter test reads the device box even in label mode.
            bool bTime = DataManager.GetTimeCounterType(txtTriggerDeviceName.StringValue);
            // Only word-type selections that are not timer/counter are checked and remembered
            // here; Bit and None are not.
            if ((this.cmbConditionDataType.IntValue != (int)DataType.None)
                && (this.cmbConditionDataType.IntValue != (int)DataType.Bit)
                && !bTime)
            {
                
                // Changing to Real or DReal while hex is selected shows a message and undoes one
                // of the two choices.
                if(DataType.Real == (DataType)cmbConditionDataType.IntValue 
                    || DataType.DReal == (DataType)cmbConditionDataType.IntValue)
                {
                    // 実数型は16進数指定できない
                    if (this.cmbCompDataType.Enabled && TriggerDataType.HexadecimalSpecification == (TriggerDataType)this.cmbCompDataType.IntValue)
                    {
                        MessageBox.Show(
                            Properties.Resources.TriggerCondFormDataTypeChangeErrorMessage,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk );

                        if((TriggerDataType)this.cmbConditionDeviceLabel.IntValue  == TriggerDataType.LabelSpecification)
                        {
                            // In label mode, where the label fixes the data type, the comparison
                            // type is switched to 2 instead.
                            this.cmbCompDataType.IntValue = 2;
                        }
                        else
                        {
                            // In device mode, the data type goes back to the last word type
                            // chosen.
                            this.cmbConditionDataType.IntValue = DetailWordDataTypeBackup;
                        }

                        // Recorded so the SelectedIndexChanged fired by the revert returns at the
                        // check above.
                        DetailWordDataTypeBackup_DeviceLabel = cmbConditionDataType.IntValue;

                        return;
                    }
                }
                if ((TriggerDataType)this.cmbConditionDeviceLabel.IntValue == TriggerDataType.DeviceSpecification)
                {
                    // Only device mode updates the word data type backup used when the device
                    // changes.
                    DetailWordDataTypeBackup = this.cmbConditionDataType.IntValue;
                }

                DetailWordDataTypeBackup_DeviceLabel = cmbConditionDataType.IntValue;
            }

            // The device type is worked out again for the new selection, with real labels counted
            // as double-word.
            DeviceType conditionDeviceType = DeviceType.None;

            switch ((TriggerDataType)cmbConditionDeviceLabel.IntValue)
            {
                case TriggerDataType.DeviceSpecification:
                    conditionDeviceType = DataManager.GetDeviceType(this.txtTriggerDeviceName.StringValue);
                    break;
                case TriggerDataType.LabelSpecification:
                    conditionDeviceType = DataManager.GetDeviceTypeFromDataType((DataType)cmbConditionDataType.IntValue);

                    if (DataType.Real == (DataType)cmbConditionDataType.IntValue || DataType.DReal == (DataType)cmbConditionDataType.IntValue)
                    {
                        conditionDeviceType = DeviceType.DWordDevice;
                    }
                    break;
            }

            // For a word or double-word device with a decimal or hex comparison value, the value
            // is checked against the new type and reset to "1" if it no longer fits. For example,
            // "70000" is out of range for a new Int type.
            if (conditionDeviceType == DeviceType.WordDevice || conditionDeviceType == DeviceType.DWordDevice)
            {
                if (ConditionalExpression2.DeviceConditionSpecification == (ConditionalExpression2)cmbConditionType.IntValue)
                {
                    if (TriggerDataType.DecimalSpecification == (TriggerDataType)cmbCompDataType.IntValue || TriggerDataType.HexadecimalSpecification == (TriggerDataType)cmbCompDataType.IntValue)
                    {
                        if (!CheckDeviceCondition())
                        {
                            // デバイス比較値に初期値入力
                            txtCompDataValue.Text = "1";
                        }

                        // The length limit follows the new data type.
                        this.txtCompDataValue.MaxLength = this.GetLength((TriggerDataType)this.cmbCompDataType.IntValue, (DataType)this.cmbConditionDataType.IntValue);
                    }
                }
            }

            // Counted as an edit only outside Load.
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// トリガ周期値のValidatingイベントハンドラです。
        /// </summary>
        #region 引数説明
        /// <na>sender</na>
        /// <nj>オブジェクト</nj>
        /// <na>e</na>
        /// <nj>オブジェクト</nj>
        #endregion
        #region 戻り値説明
        #endregion
        private void txtTriggerTypeCycle_Validating( object sender, CancelEventArgs e )
        {
            // キャンセルボタンがクリックされた場合はチェックしない
            if ((this.ActiveControl == this.btnCancel) && ((GetKeyState(0x09) & 0x8000) == 0))
            {
                // Focus moving to Cancel skips the cycle check and records the box.
                this.m_InpuCtrl = this.txtTriggerTypeCycle;
                return;
            }

            // The integer box's own validation applies the range from the designer; failure keeps
            // focus and restores the last accepted value.
            if ( this.txtTriggerTypeCycle.TextBoxValidating( "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4,
                                            "", GuiIconIdType.IconNo4 )  == false )
            {
                e.Cancel = true;
                this.txtTriggerTypeCycle.RollbackText();
            }
        }

        /// <summary>
        /// イベントコードチェック
        /// </summary>
        /// <param name="eventCode">イベントコード文字列</param>
        private bool CheckEventCode(string eventCode)
        {
            // Empty text passes. CheckRequired checks for empty text with its own message before
            // calling this.
            if (string.IsNullOrEmpty(eventCode))
            {
                return true;
            }
            // Parses comma-separated event codes, each an H followed by five hex digits, or a
            // range "Hxxxxx-Hyyyyy". For example, "h00001, H00010-H00020" gives one single code 1
            // and one range 16 to 32.
            string inputString = eventCode.ToUpper();
            string[] entries = inputString.Split(',');
            int count = 0;
            bool empty = true;
            // Results are built in a temporary array, so eventCodeData changes only when every
            // entry is valid.
            EventCodeData[] eventCodeDataTemp = new EventCodeData[36];
            foreach (string a in entries)
            {
                // An empty first entry stops the loop with nothing parsed and fails below. An
                // empty entry later on, such as after a trailing comma in "H00001,", fails at
                // once.
                if (string.IsNullOrEmpty(a))
                {
                    if (empty)
                    {
                        break;
                    }
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormEventInvalidErrorMessage,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    this.txtTriggerTypeEvent.StringValue = this.backEventCode;
                    return false;
                }
                empty = false;
                // At most 36 entries are accepted; the 37th entry is refused.
                if (count >= 36)
                {
                    MessageBox.Show(
                        Properties.Resources.TriggerCondFormEventMaxErrorMessage,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk );
                    this.txtTriggerTypeEvent.StringValue = this.backEventCode;
                    return false;
                }
                // Only the whole entry is trimmed, so spaces around the '-' in a range make an end
                // fail the pattern.
                string code = a.Trim();
                if (code.Contains("-"))
                {
                    string[] rangeEnds = code.Split('-');
                    // A range must split into exactly two ends, so "H00001-H00002-H00003" is
                    // refused.
                    if (2 != rangeEnds.Length)
                    {
                        MessageBox.Show(
                            Properties.Resources.TriggerCondFormEventInvalidErrorMessage,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk );
                        this.txtTriggerTypeEvent.StringValue = this.backEventCode;
                        return false;
                    }
                    // Each end must match H plus exactly five hex digits.
                    if (!Regex.Match(rangeEnds[0], @"^(H)([0-9A-F]{5})$").Success)
                    {
                        MessageBox.Show(
                            Properties.Resources.TriggerCondFormEventInvalidErrorMessage,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk );
                        this.txtTriggerTypeEvent.StringValue = this.backEventCode;
                        return false;
                    }
                    if (!Regex.Match(rangeEnds[1], @"^(H)([0-9A-F]{5})$").Success)
                    {
                        MessageBox.Show(
                            Properties.Resources.TriggerCondFormEventInvalidErrorMessage,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk );
                        this.txtTriggerTypeEvent.StringValue = this.backEventCode;
                        return false;
                    }
                    // The H prefix is dropped and the digits are parsed as hex. For example,
                    // "H0001A" gives 26.
                    int num = Convert.ToInt32(rangeEnds[0].Substring(1), 16);
                    int num1 = Convert.ToInt32(rangeEnds[1].Substring(1), 16);
                    // A range must go up strictly, so "H00010-H00010" and "H00020-H00010" are both
                    // refused.
                    if (num >= num1)
                    {
                        MessageBox.Show(
                            Properties.Resources.TriggerCondFormEventInvalidErrorMessage,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk );
                        this.txtTriggerTypeEvent.StringValue = this.backEventCode;
                        return false;
                    }
                    // A range is stored with InclusionLoop and both ends.
                    EventCodeData data = new EventCodeData();
                    data.EventClassification = EventClassification.InclusionLoop;
                    data.UIEventCode1 = (uint)num;
                    data.UIEventCode2 = (uint)num1;
                    eventCodeDataTemp[count] = data;
                    count++;
                }
                else
                {
                    // A single code must match the same pattern as a range end.
                    if (!Regex.Match(code, @"^(H)([0-9A-F]{5})$").Success)
                    {
                        MessageBox.Show(
                            Properties.Resources.TriggerCondFormEventInvalidErrorMessage,
                            Properties.Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk );
                        this.txtTriggerTypeEvent.StringValue = this.backEventCode;
                        return false;
                    }
                    // A single code is stored with SingleEvent and the same value in both code
                    // fields.
                    int num2 = Convert.ToInt32(code.Substring(1), 16);
                    EventCodeData data1 = new EventCodeData();
                    data1.EventClassification = EventClassification.SingleEvent;
                    data1.UIEventCode1 = (uint)num2;
                    data1.UIEventCode2 = (uint)num2;
                    eventCodeDataTemp[count] = data1;
                    count++;
                }
            }
            // Covers text that produced no entries, such as a leading comma.
            if (empty)
            {
                MessageBox.Show(
                    Properties.Resources.TriggerCondFormEventInvalidErrorMessage,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk );
                this.txtTriggerTypeEvent.StringValue = this.backEventCode;
                return false;
            }
            // On success the parsed array replaces the stored one, and the box shows the
            // uppercased input.
            this.eventCodeData = eventCodeDataTemp;
            this.txtTriggerTypeEvent.StringValue = inputString;
            return true;
        }

        /// <summary>
        /// オートコンプリート機能の初期化を行います
        /// </summary>
        private void InitializeAutoComplete()
        {
            // Creates the controller only once; FormClosing's Cancel path drops it.
            if (m_autoCompleteIF == null)
            {
                m_autoCompleteIF = new AutoCompleteController(this);
            }
        }
        /// <summary>選択が行われ、ユーザーが選択したオートコンプリートアイテムを取得します。</summary>
        /// <param name="item">オートコンプリートアイテム情報</param>
        public void AutoCompleteDecided(AutoCompleteDecidedEventArgs item)
        {
            // The flag is set before the label text changes, so the TextChanged handlers do not
            // reopen the popup for the text being written.
            flg_AutoComplete = true;
            // レイアウトの崩れを防ぐためにフォームにフォーカスを戻す
            this.Focus();

            // ラベル名(条件)
            if (this.txtTriggerLabelName.Focused)
            {
                // ユーザーが選択した文字列をテキストボックスに反映
                // プログラムブロック名/ラベル名, の形式でもラベルの途中からの置き換えが効くように
                int labelIndex = 0;
                // Only the part after the last '/' is replaced. For example, "Main/Fl" with item
                // "Flag" becomes "Main/Flag".
                int sepIndex = this.txtTriggerLabelName.Text.LastIndexOfAny(new char[] { '/' });
                // A '/' at position 0 is not treated as a separator, so the whole text is
                // replaced.
                if (sepIndex > 0)
                {
                    labelIndex = sepIndex + 1;
                }
                else
                {
                    labelIndex = 0;
                }
                // The flag is cleared right after the text is set, so later typing can open the
                // popup again.
                this.txtTriggerLabelName.Text = this.txtTriggerLabelName.Text.Substring(0, labelIndex) + item.ItemName;
                // 途中からの置き換え後もカーソル位置を末尾にする
                flg_AutoComplete = false;
                // The caret goes to the end so the user can keep typing after the chosen name.
                this.txtTriggerLabelName.SelectionStart = this.txtTriggerLabelName.TextLength;
            }
            else if (this.txtCompDataLabelName.Focused)
            {
                // ユーザーが選択した文字列をテキストボックスに反映
                // プログラムブロック名/ラベル名, の形式でもラベルの途中からの置き換えが効くように
                int labelIndex = 0;
                // Same replacement for the comparison label box: only text after the last '/' is
                // replaced.
                int sepIndex = this.txtCompDataLabelName.Text.LastIndexOfAny(new char[] { '/' });
                if (sepIndex > 0)
                {
                    labelIndex = sepIndex + 1;
                }
                else
                {
                    labelIndex = 0;
                }
                this.txtCompDataLabelName.Text = this.txtCompDataLabelName.Text.Substring(0, labelIndex) + item.ItemName;
                // 途中からの置き換え後もカーソル位置を末尾にする
                flg_AutoComplete = false;
                // The caret goes to the end of the comparison label.
                this.txtCompDataLabelName.SelectionStart = this.txtCompDataLabelName.TextLength;
            }
        }
        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">キーイベントデータ</param>
        private void LabelName_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys the popup uses for navigation are marked handled so the text box does not also
            // act on them.
            if (m_autoCompleteIF != null && m_autoCompleteIF.AutoCompleteKeyDown(e.KeyCode))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// フォームのキーダウンイベントハンドラです。
        /// オートコンプリート非表示時のEnterキーでOKボタンを押下します。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">キーイベントデータ</param>
        private void TriggerCondForm_M2GCPU_KeyDown(object sender, KeyEventArgs e)
        {
             // Enter presses OK only when no popup is open, so Enter inside the popup selects an
             // item instead of closing the dialog.
             if(e.KeyCode == Keys.Enter && (m_autoCompleteIF == null || m_autoCompleteIF.AutoCompleteIsVisible() == false))
              {
                    this.btnOk.PerformClick();
              }
        }

        /// <summary>
        /// トリガ周期値のKeyPressイベントハンドラです。
        /// 数字とBackSpaceのみ受け付けます。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">キーイベントデータ</param>
        private void txtTriggerTypeCycle_KeyPress( object sender, KeyPressEventArgs e )
        {
            // With Ctrl held, every key is let through, so Ctrl shortcuts are not filtered.
            if ((GetKeyState(0x11) & 0x8000) != 0)
            {
                // Ctrlキーが押されている場合は無条件で受付
                return;
            }
            // Only digits and backspace can be typed into the cycle box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

        }

        
        /// <summary>
        /// The comparison label has its own TextChanged handler instead of DataChanged, so typing
        /// here opens the popup and marks an edit but does not run RedrawControls.
        /// </summary>
        private void txtCompDataLabelName_TextChanged(object sender, EventArgs e)
        {
            //ポイントを計算する
            int pointX = this.txtCompDataLabelName.Location.X;
            // The popup is placed just below the comparison label box, in screen coordinates.
            int pointY = this.txtCompDataLabelName.Location.Y + this.txtCompDataLabelName.Height;
            Point p = this.txtCompDataLabelName.Parent.PointToScreen(new Point(pointX, pointY));
            DataManager dataManager = DataManager.GetInstance();
            // Same popup conditions as for the trigger label: controller, project ID, connection,
            // focus, and no item being written back.
            if (m_autoCompleteIF != null && dataManager.GXW3ProjectID != null && dataManager.GXW3ProjectConnected 
                && txtCompDataLabelName.Focused && !flg_AutoComplete)
            {
                m_autoCompleteIF.ShowAutoComplete(dataManager.GXW3ProjectID, txtCompDataLabelName.Text, p, 100, this);
            }

            // Counted as an edit only outside Load.
            if (!_isNowRefreshing)
            {
                _isChanged = true;
            }
        }

        /// <summary>
        /// リーブイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void LabelName_Leave(object sender, EventArgs e)
        {
            // The popup closes whenever either label box loses focus.
            if (m_autoCompleteIF != null)
            {
                m_autoCompleteIF.HideAutoComplete();
            }
        }

        /// <summary>
        /// プロセスコマンドを呼び出します。
        /// 候補が表示されている時にTabキーを押すと、選択中の候補を確定します。
        /// </summary>
        /// <param name="msg">キーメッセージ</param>
        /// <param name="keyData">キーデータ</param>
        /// <returns>処理結果</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While the popup is shown, Tab selects the current item. Every other command key
            // returns false, so the base form's handling is skipped until the popup closes.
            if (m_autoCompleteIF != null && m_autoCompleteIF.AutoCompleteIsVisible() == true)
            {
                if (keyData == Keys.Tab)
                {
                    m_autoCompleteIF.DecideCurrentRow();
                    return true;
                }
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region win32api

        /// <summary>
        /// Imported so the Validating and KeyPress handlers can read whether a key is down: the
        /// 0x8000 bit of the result is set while the key is pressed.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        #endregion win32api

    }
}

#pragma warning restore 1591
