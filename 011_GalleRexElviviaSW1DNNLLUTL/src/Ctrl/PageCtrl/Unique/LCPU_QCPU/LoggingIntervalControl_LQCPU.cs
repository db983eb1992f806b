/*
 * Edits the logging-interval part of one logging setting, chosen by `_settingControl.SettingIndex`
 * in the `DataManager` singleton. There are four modes: continuous, fixed time with a unit,
 * multi-CPU interval, and a detailed mode that triggers on a device condition and/or a program
 * step number. `EnterPage` opens a change with `StartChange`, normalizes the stored device name,
 * loads every control through `SetSettingDataToScreen` and sets the enabled states with
 * `RedrawControls`. `LeavePage` runs `CheckRequired`, writes the controls back with
 * `SetSettingDataToDataManager` and calls `Commit`, in that order. The per-control Validating
 * handlers and the `Check*` methods share a set of backup fields that hold the last accepted
 * value, and a failed check puts that value back. The multi-CPU mode is refused, with a message,
 * whenever the project's PLC series is `In_Lcpu`.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// 多重化データ収集ページ（ロギングインターバル）のコントロールクラスです。
    /// </summary>
    public partial class LoggingIntervalControl_LQCPU : PageControl
    {
        #region 列挙型

        /// <summary>
        /// 時間単位種類を定義する列挙型です。
        /// </summary>
        private enum TimeUnitType : sbyte
        {
            /// <summary>
            /// 秒。
            /// </summary>
            Second = 1,
            /// <summary>
            /// ミリ秒。
            /// </summary>
            MilliSecond = 2
        }

        #endregion

        #region 定数

        /// <summary>
        /// このクラス生成したメッセージに付けるクラスコード。
        /// </summary>
        private const UInt16 CLASS_CODE = 1288;						// このクラス生成したメッセージに付けるクラスコード

        #endregion

        #region フィールド

        /// <summary>
        /// Container handed to every custom combo box, check box and radio button at construction;
        /// `Dispose(true)` releases it and, with it, those components.
        /// </summary>
        private System.ComponentModel.IContainer components;// コンポーネントコレクションです。
        /// <summary>
        /// Static description label; its text and layout come from the resource file through
        /// `ApplyResources`.
        /// </summary>
        private System.Windows.Forms.Label lblLoggingIntervalDescription;
        private System.Windows.Forms.Label lblLoggingIntervalTypeAlways;
        private System.Windows.Forms.Label lblLoggingIntervalTypeTime;
        private System.Windows.Forms.Label lblLoggingIntervalTypeDetail;
        /// <summary>
        /// Group holding the device-condition inputs of the detailed mode: name, condition, radix
        /// and condition value.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDetailDevice;
        private System.Windows.Forms.Label lblDetailDeviceConditionValue;
        private System.Windows.Forms.Label lblDetailDeviceRadix;
        private System.Windows.Forms.Label lblDetailDeviceCondition;
        private System.Windows.Forms.Label lblDetailDeviceName;
        /// <summary>
        /// Group holding the program-name, step-number and start-condition inputs of the detailed
        /// mode.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDetailStepNo;
        private System.Windows.Forms.Label lblDetailStepStartCondition;
        private System.Windows.Forms.Label lblDetailStepNoValue;
        private System.Windows.Forms.Label lblDetailStepProgramName;
        /// <summary>
        /// Interval value for the fixed-time mode. The designer allows 1..86400000, but the code
        /// applies a narrower range per unit: 1..32767 for milliseconds and 1..86400 for seconds.
        /// </summary>
        private CustomIntegerTextBox txtLoggingIntervalTypeTime;
        /// <summary>
        /// Step number for the detailed mode, limited by the designer to 0..266239; `CheckStepNo`
        /// uses the same bounds.
        /// </summary>
        private CustomIntegerTextBox txtDetailStepNoValue;
        /// <summary>
        /// Program name for the step condition; it is uppercased and checked for reserved words
        /// before it is kept.
        /// </summary>
        private CustomPrgrmNameTextBox txtDetailStepProgramName;
        /// <summary>
        /// Turns the device-condition part of the detailed mode on or off; `RedrawControlDetail`
        /// enables it only while the detailed radio is checked.
        /// </summary>
        private CustomCheckBox chkDetailDevice;
        /// <summary>
        /// Turns the step-number part of the detailed mode on or off; at least one of this box and
        /// the device box must be checked for `CheckRequired` to pass.
        /// </summary>
        private CustomCheckBox chkDetailStepNo;
        /// <summary>
        /// Unit selector whose `IntValue` is a `TimeUnitType` value: 1 is seconds, 2 is
        /// milliseconds. `SetSettingDataToScreen` fills its `DataMap` with those two keys.
        /// </summary>
        private CustomComboBox cmbLoggingIntervalTypeTime;
        /// <summary>
        /// Radix of the condition value: key 1 is decimal and key 2 is hexadecimal, as filled in
        /// `SetSettingDataToScreen`. `DeviceRadixBackup` tracks the last accepted choice.
        /// </summary>
        private CustomComboBox cmbDetailDeviceRadix;
        /// <summary>
        /// Condition kind. Keys 1 and 2 are offered for word devices and keys 3 and 4 for bit
        /// devices, so `GetDeviceType` can infer the device type from the selected key.
        /// </summary>
        private CustomComboBox cmbDetailDeviceCondition;
        /// <summary>
        /// Start condition for the step trigger; its keys are `CollectionCondition` values cast to
        /// int.
        /// </summary>
        private CustomComboBox cmbDetailStepStartCondition;
        /// <summary>
        /// First of the four mode radio buttons held in `groupBox1`; many Validating handlers test
        /// whether focus is moving onto one of them.
        /// </summary>
        private CustomRadioButton rdoLoggingIntervalTypeAlways;
        private CustomRadioButton rdoLoggingIntervalTypeTime;
        private CustomRadioButton rdoLoggingIntervalTypeDetail;
        /// <summary>
        /// Device name for the device condition; the constructor limits it to 32 characters. Each
        /// text change while it is enabled reruns the Validated logic through `DataChanged`.
        /// </summary>
        private CustomDeviceDataTextBox txtDetailDeviceName;
        /// <summary>
        /// Option that belongs to the fixed-time mode and is enabled together with the time value
        /// and unit.
        /// </summary>
        private CustomCheckBox chkLoggingIntervalTypeTimeEnd;
        /// <summary>
        /// Condition value typed in the radix chosen in `cmbDetailDeviceRadix`. `MaxLength` is 6 in
        /// decimal and 4 in hex, and `KeyPress` filters the characters.
        /// </summary>
        private CustomCharTextBox txtDetailDeviceCondition;
        /// <summary>
        /// Outer group containing all mode radios and their dependent controls.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLoggingIntervalTypeStep;
        /// <summary>
        /// Fourth mode radio. Entering it, or validating other controls while focus moves onto it,
        /// calls `CheckSelectingMultiCPUIntervalTime`.
        /// </summary>
        private CustomRadioButton rdoLoggingIntervalTypeMultiCPUIntervalTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Multi-CPU interval value. The designer sets 1..99 with default 50, while the code's
        /// range checks use 1..50.
        /// </summary>
        private CustomIntegerTextBox txtLoggingIntervalTypeMultiCPUTime;

        #endregion

        // ***************** 共通変数 ***************

        bool isValidDeviceName;						// デバイス名の有効フラグ
        /// <summary>
        /// Last multi-CPU interval accepted by `CheckMultiCPUIntervalTime`, and the value written
        /// back when a later entry is out of range. It starts at 50, the designer default, until
        /// `SetSettingDataToScreen` overwrites it.
        /// </summary>
        int IMultiCPUIntervalTimeBackup = 50;	// 多重CPUインターバル時間のバックアップ
        /// <summary>
        /// Last time value accepted by `CheckLoggingIntervalTime`. A failed range check writes it
        /// back into the text box, so the box returns to the previous good number rather than to 1.
        /// </summary>
        int IntervalTimeValueBackup;				// 時間のバックアップ
        /// <summary>
        /// Unit (`TimeUnitType` value) stored together with `IntervalTimeValueBackup` each time a
        /// time value is loaded or accepted.
        /// </summary>
        int IntervalTimeTypeBackup;					// 時間単位のバックアップ
        /// <summary>
        /// Radix in effect when the condition value was last accepted. The radix-change handler
        /// reads it to know which base the current text is in, and failed checks restore the combo
        /// box to it.
        /// </summary>
        int DeviceRadixBackup;						// 基数のバックアップ
        /// <summary>
        /// Bit-device condition key (3 or 4) remembered while the device name points to a word
        /// device, so switching back restores it; 0 means nothing has been remembered yet.
        /// </summary>
        int DetailBitDeviceConditionBackup;			// Bitデバイス条件のバックアップ
        /// <summary>
        /// Word-device condition key (1 or 2) remembered while the device name points to a bit
        /// device; 0 means none yet, and then 1 is chosen.
        /// </summary>
        int DetailWordDeviceConditionBackup;		// ワードデバイス条件のバックアップ
        /// <summary>
        /// Condition text that goes with `DeviceRadixBackup`; failed condition or radix checks put
        /// both back together so that text and radix stay consistent.
        /// </summary>
        string DeviceConditionBackup = "";			// 条件値のバックアップ
        /// <summary>
        /// Device name as loaded, recorded only when `IsValidDeviceName` accepts it.
        /// </summary>
        string DeviceNameBackup = "";				// デバイス名のバックアップ
        /// <summary>
        /// Last step-number text accepted by `CheckStepNo`, restored when a new entry fails to
        /// parse or falls outside 0..266239.
        /// </summary>
        string StepNoValueBackup = "";				// ステップ番号のバックアップ

        /// <summary>
        /// キーボード上でキーが現在押されているかどうかを判断します。
        /// </summary>
        /// <param name="nVirtKey">仮想キー</param>
        /// <returns>指定された仮想キーの状態。</returns>
        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        extern static short GetKeyState(int nVirtKey);

        /// <summary>
        /// アンマネージリソースを解放し、オプションでマネージリソースも解放します。
        /// </summary>
        /// <param name="disposing">マネージリソースが解放される場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // `components` is released only on the explicit `Dispose` path, not from a finalizer,
            // because by then the managed objects it holds may already be gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always forwarded, on both paths, so the base control performs its own disposal after
            // the container.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// コンポーネント デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU.LoggingIntervalControl_LQCPU));
      this.lblLoggingIntervalDescription = new System.Windows.Forms.Label();
      this.lblLoggingIntervalTypeAlways = new System.Windows.Forms.Label();
      this.lblLoggingIntervalTypeTime = new System.Windows.Forms.Label();
      this.lblLoggingIntervalTypeDetail = new System.Windows.Forms.Label();
      this.grpDetailDevice = new System.Windows.Forms.GroupBox();
      this.txtDetailDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
      this.txtDetailDeviceName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomDeviceDataTextBox();
      this.cmbDetailDeviceRadix = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
      this.cmbDetailDeviceCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
      this.chkDetailDevice = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
      this.lblDetailDeviceConditionValue = new System.Windows.Forms.Label();
      this.lblDetailDeviceRadix = new System.Windows.Forms.Label();
      this.lblDetailDeviceCondition = new System.Windows.Forms.Label();
      this.lblDetailDeviceName = new System.Windows.Forms.Label();
      this.grpDetailStepNo = new System.Windows.Forms.GroupBox();
      this.lblLoggingIntervalTypeStep = new System.Windows.Forms.Label();
      this.cmbDetailStepStartCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
      this.chkDetailStepNo = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
      this.txtDetailStepNoValue = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
      this.txtDetailStepProgramName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomPrgrmNameTextBox();
      this.lblDetailStepStartCondition = new System.Windows.Forms.Label();
      this.lblDetailStepNoValue = new System.Windows.Forms.Label();
      this.lblDetailStepProgramName = new System.Windows.Forms.Label();
      this.txtLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
      this.cmbLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox(this.components);
      this.rdoLoggingIntervalTypeAlways = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
      this.rdoLoggingIntervalTypeTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
      this.rdoLoggingIntervalTypeDetail = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
      this.chkLoggingIntervalTypeTimeEnd = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txtLoggingIntervalTypeMultiCPUTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
      this.grpDetailDevice.SuspendLayout();
      this.grpDetailStepNo.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblLoggingIntervalDescription
      // 
      this.lblLoggingIntervalDescription.AccessibleDescription = null;
      this.lblLoggingIntervalDescription.AccessibleName = null;
      resources.ApplyResources(this.lblLoggingIntervalDescription, "lblLoggingIntervalDescription");
      this.lblLoggingIntervalDescription.Name = "lblLoggingIntervalDescription";
      // 
      // lblLoggingIntervalTypeAlways
      // 
      this.lblLoggingIntervalTypeAlways.AccessibleDescription = null;
      this.lblLoggingIntervalTypeAlways.AccessibleName = null;
      resources.ApplyResources(this.lblLoggingIntervalTypeAlways, "lblLoggingIntervalTypeAlways");
      this.lblLoggingIntervalTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblLoggingIntervalTypeAlways.Name = "lblLoggingIntervalTypeAlways";
      // 
      // lblLoggingIntervalTypeTime
      // 
      this.lblLoggingIntervalTypeTime.AccessibleDescription = null;
      this.lblLoggingIntervalTypeTime.AccessibleName = null;
      resources.ApplyResources(this.lblLoggingIntervalTypeTime, "lblLoggingIntervalTypeTime");
      this.lblLoggingIntervalTypeTime.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblLoggingIntervalTypeTime.Name = "lblLoggingIntervalTypeTime";
      // 
      // lblLoggingIntervalTypeDetail
      // 
      this.lblLoggingIntervalTypeDetail.AccessibleDescription = null;
      this.lblLoggingIntervalTypeDetail.AccessibleName = null;
      resources.ApplyResources(this.lblLoggingIntervalTypeDetail, "lblLoggingIntervalTypeDetail");
      this.lblLoggingIntervalTypeDetail.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblLoggingIntervalTypeDetail.Name = "lblLoggingIntervalTypeDetail";
      // 
      // grpDetailDevice
      // 
      this.grpDetailDevice.AccessibleDescription = null;
      this.grpDetailDevice.AccessibleName = null;
      resources.ApplyResources(this.grpDetailDevice, "grpDetailDevice");
      this.grpDetailDevice.BackgroundImage = null;
      this.grpDetailDevice.Controls.Add(this.txtDetailDeviceCondition);
      this.grpDetailDevice.Controls.Add(this.txtDetailDeviceName);
      this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceRadix);
      this.grpDetailDevice.Controls.Add(this.cmbDetailDeviceCondition);
      this.grpDetailDevice.Controls.Add(this.chkDetailDevice);
      this.grpDetailDevice.Controls.Add(this.lblDetailDeviceConditionValue);
      this.grpDetailDevice.Controls.Add(this.lblDetailDeviceRadix);
      this.grpDetailDevice.Controls.Add(this.lblDetailDeviceCondition);
      this.grpDetailDevice.Controls.Add(this.lblDetailDeviceName);
      this.grpDetailDevice.Font = null;
      this.grpDetailDevice.Name = "grpDetailDevice";
      this.grpDetailDevice.TabStop = false;
      // 
      // txtDetailDeviceCondition
      // 
      this.txtDetailDeviceCondition.AccessibleDescription = null;
      this.txtDetailDeviceCondition.AccessibleName = null;
      resources.ApplyResources(this.txtDetailDeviceCondition, "txtDetailDeviceCondition");
      this.txtDetailDeviceCondition.BackgroundImage = null;
      this.txtDetailDeviceCondition.BaseWndPrcFlg = false;
      this.txtDetailDeviceCondition.InputKanaFlg = false;
      this.txtDetailDeviceCondition.IsRequired = true;
      this.txtDetailDeviceCondition.ItemName = null;
      this.txtDetailDeviceCondition.Name = "txtDetailDeviceCondition";
      this.txtDetailDeviceCondition.StringValue = "";
      this.txtDetailDeviceCondition.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtDetailDeviceCondition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDetailDeviceCondition_KeyPress);
      this.txtDetailDeviceCondition.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceCondition_Validating);
      // 
      // txtDetailDeviceName
      // 
      this.txtDetailDeviceName.AccessibleDescription = null;
      this.txtDetailDeviceName.AccessibleName = null;
      resources.ApplyResources(this.txtDetailDeviceName, "txtDetailDeviceName");
      this.txtDetailDeviceName.BackgroundImage = null;
      this.txtDetailDeviceName.BaseWndPrcFlg = false;
      this.txtDetailDeviceName.InputKanaFlg = false;
      this.txtDetailDeviceName.IsRequired = true;
      this.txtDetailDeviceName.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
      this.txtDetailDeviceName.Name = "txtDetailDeviceName";
      this.txtDetailDeviceName.StringValue = "";
      this.txtDetailDeviceName.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtDetailDeviceName.Validated += new System.EventHandler(this.txtDetailDeviceName_Validated);
      this.txtDetailDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailDeviceName_Validating);
      // 
      // cmbDetailDeviceRadix
      // 
      this.cmbDetailDeviceRadix.AccessibleDescription = null;
      this.cmbDetailDeviceRadix.AccessibleName = null;
      resources.ApplyResources(this.cmbDetailDeviceRadix, "cmbDetailDeviceRadix");
      this.cmbDetailDeviceRadix.BackgroundImage = null;
      this.cmbDetailDeviceRadix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDetailDeviceRadix.FormattingEnabled = true;
      this.cmbDetailDeviceRadix.IntValue = 0;
      this.cmbDetailDeviceRadix.ItemName = null;
      this.cmbDetailDeviceRadix.Name = "cmbDetailDeviceRadix";
      this.cmbDetailDeviceRadix.Validating += new System.ComponentModel.CancelEventHandler(this.cmbDetailDeviceRadix_Validating);
      this.cmbDetailDeviceRadix.SelectedIndexChanged += new System.EventHandler(this.cmbDetailDeviceRadix_SelectedIndexChanged);
      // 
      // cmbDetailDeviceCondition
      // 
      this.cmbDetailDeviceCondition.AccessibleDescription = null;
      this.cmbDetailDeviceCondition.AccessibleName = null;
      resources.ApplyResources(this.cmbDetailDeviceCondition, "cmbDetailDeviceCondition");
      this.cmbDetailDeviceCondition.BackgroundImage = null;
      this.cmbDetailDeviceCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDetailDeviceCondition.FormattingEnabled = true;
      this.cmbDetailDeviceCondition.IntValue = 0;
      this.cmbDetailDeviceCondition.ItemName = null;
      this.cmbDetailDeviceCondition.Name = "cmbDetailDeviceCondition";
      this.cmbDetailDeviceCondition.Validating += new System.ComponentModel.CancelEventHandler(this.cmbDetailDeviceCondition_Validating);
      this.cmbDetailDeviceCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
      // 
      // chkDetailDevice
      // 
      this.chkDetailDevice.AccessibleDescription = null;
      this.chkDetailDevice.AccessibleName = null;
      resources.ApplyResources(this.chkDetailDevice, "chkDetailDevice");
      this.chkDetailDevice.BackgroundImage = null;
      this.chkDetailDevice.BoolValue = false;
      this.chkDetailDevice.Name = "chkDetailDevice";
      this.chkDetailDevice.UseVisualStyleBackColor = true;
      this.chkDetailDevice.Validating += new System.ComponentModel.CancelEventHandler(this.chkDetailDevice_Validating);
      this.chkDetailDevice.CheckedChanged += new System.EventHandler(this.chkDetailDevice_CheckedChanged);
      // 
      // lblDetailDeviceConditionValue
      // 
      this.lblDetailDeviceConditionValue.AccessibleDescription = null;
      this.lblDetailDeviceConditionValue.AccessibleName = null;
      resources.ApplyResources(this.lblDetailDeviceConditionValue, "lblDetailDeviceConditionValue");
      this.lblDetailDeviceConditionValue.Name = "lblDetailDeviceConditionValue";
      // 
      // lblDetailDeviceRadix
      // 
      this.lblDetailDeviceRadix.AccessibleDescription = null;
      this.lblDetailDeviceRadix.AccessibleName = null;
      resources.ApplyResources(this.lblDetailDeviceRadix, "lblDetailDeviceRadix");
      this.lblDetailDeviceRadix.Name = "lblDetailDeviceRadix";
      // 
      // lblDetailDeviceCondition
      // 
      this.lblDetailDeviceCondition.AccessibleDescription = null;
      this.lblDetailDeviceCondition.AccessibleName = null;
      resources.ApplyResources(this.lblDetailDeviceCondition, "lblDetailDeviceCondition");
      this.lblDetailDeviceCondition.Name = "lblDetailDeviceCondition";
      // 
      // lblDetailDeviceName
      // 
      this.lblDetailDeviceName.AccessibleDescription = null;
      this.lblDetailDeviceName.AccessibleName = null;
      resources.ApplyResources(this.lblDetailDeviceName, "lblDetailDeviceName");
      this.lblDetailDeviceName.Name = "lblDetailDeviceName";
      // 
      // grpDetailStepNo
      // 
      this.grpDetailStepNo.AccessibleDescription = null;
      this.grpDetailStepNo.AccessibleName = null;
      resources.ApplyResources(this.grpDetailStepNo, "grpDetailStepNo");
      this.grpDetailStepNo.BackgroundImage = null;
      this.grpDetailStepNo.Controls.Add(this.lblLoggingIntervalTypeStep);
      this.grpDetailStepNo.Controls.Add(this.cmbDetailStepStartCondition);
      this.grpDetailStepNo.Controls.Add(this.chkDetailStepNo);
      this.grpDetailStepNo.Controls.Add(this.txtDetailStepNoValue);
      this.grpDetailStepNo.Controls.Add(this.txtDetailStepProgramName);
      this.grpDetailStepNo.Controls.Add(this.lblDetailStepStartCondition);
      this.grpDetailStepNo.Controls.Add(this.lblDetailStepNoValue);
      this.grpDetailStepNo.Controls.Add(this.lblDetailStepProgramName);
      this.grpDetailStepNo.Font = null;
      this.grpDetailStepNo.Name = "grpDetailStepNo";
      this.grpDetailStepNo.TabStop = false;
      // 
      // lblLoggingIntervalTypeStep
      // 
      this.lblLoggingIntervalTypeStep.AccessibleDescription = null;
      this.lblLoggingIntervalTypeStep.AccessibleName = null;
      resources.ApplyResources(this.lblLoggingIntervalTypeStep, "lblLoggingIntervalTypeStep");
      this.lblLoggingIntervalTypeStep.ForeColor = System.Drawing.Color.CadetBlue;
      this.lblLoggingIntervalTypeStep.Name = "lblLoggingIntervalTypeStep";
      // 
      // cmbDetailStepStartCondition
      // 
      this.cmbDetailStepStartCondition.AccessibleDescription = null;
      this.cmbDetailStepStartCondition.AccessibleName = null;
      resources.ApplyResources(this.cmbDetailStepStartCondition, "cmbDetailStepStartCondition");
      this.cmbDetailStepStartCondition.BackgroundImage = null;
      this.cmbDetailStepStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDetailStepStartCondition.FormattingEnabled = true;
      this.cmbDetailStepStartCondition.IntValue = 0;
      this.cmbDetailStepStartCondition.ItemName = null;
      this.cmbDetailStepStartCondition.Name = "cmbDetailStepStartCondition";
      this.cmbDetailStepStartCondition.Validating += new System.ComponentModel.CancelEventHandler(this.cmbDetailStepStartCondition_Validating);
      this.cmbDetailStepStartCondition.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
      // 
      // chkDetailStepNo
      // 
      this.chkDetailStepNo.AccessibleDescription = null;
      this.chkDetailStepNo.AccessibleName = null;
      resources.ApplyResources(this.chkDetailStepNo, "chkDetailStepNo");
      this.chkDetailStepNo.BackgroundImage = null;
      this.chkDetailStepNo.BoolValue = false;
      this.chkDetailStepNo.Name = "chkDetailStepNo";
      this.chkDetailStepNo.UseVisualStyleBackColor = true;
      this.chkDetailStepNo.Validating += new System.ComponentModel.CancelEventHandler(this.chkDetailStepNo_Validating);
      this.chkDetailStepNo.CheckedChanged += new System.EventHandler(this.chkDetailStepNo_CheckedChanged);
      // 
      // txtDetailStepNoValue
      // 
      this.txtDetailStepNoValue.AccessibleDescription = null;
      this.txtDetailStepNoValue.AccessibleName = null;
      resources.ApplyResources(this.txtDetailStepNoValue, "txtDetailStepNoValue");
      this.txtDetailStepNoValue.BackgroundImage = null;
      this.txtDetailStepNoValue.BaseWndPrcFlg = false;
      this.txtDetailStepNoValue.InputKanaFlg = false;
      this.txtDetailStepNoValue.IntValue = 0;
      this.txtDetailStepNoValue.IsRequired = true;
      this.txtDetailStepNoValue.ItemName = null;
      this.txtDetailStepNoValue.Max = 266239;
      this.txtDetailStepNoValue.Min = 0;
      this.txtDetailStepNoValue.Name = "txtDetailStepNoValue";
      this.txtDetailStepNoValue.StringValue = "";
      this.txtDetailStepNoValue.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
      this.txtDetailStepNoValue.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtDetailStepNoValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailStepNoValue_Validating);
      // 
      // txtDetailStepProgramName
      // 
      this.txtDetailStepProgramName.AccessibleDescription = null;
      this.txtDetailStepProgramName.AccessibleName = null;
      resources.ApplyResources(this.txtDetailStepProgramName, "txtDetailStepProgramName");
      this.txtDetailStepProgramName.BackgroundImage = null;
      this.txtDetailStepProgramName.BaseWndPrcFlg = false;
      this.txtDetailStepProgramName.InputKanaFlg = true;
      this.txtDetailStepProgramName.IsRequired = true;
      this.txtDetailStepProgramName.ItemName = null;
      this.txtDetailStepProgramName.Name = "txtDetailStepProgramName";
      this.txtDetailStepProgramName.StringValue = "";
      this.txtDetailStepProgramName.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtDetailStepProgramName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDetailStepProgramName_Validating);
      // 
      // lblDetailStepStartCondition
      // 
      this.lblDetailStepStartCondition.AccessibleDescription = null;
      this.lblDetailStepStartCondition.AccessibleName = null;
      resources.ApplyResources(this.lblDetailStepStartCondition, "lblDetailStepStartCondition");
      this.lblDetailStepStartCondition.Name = "lblDetailStepStartCondition";
      // 
      // lblDetailStepNoValue
      // 
      this.lblDetailStepNoValue.AccessibleDescription = null;
      this.lblDetailStepNoValue.AccessibleName = null;
      resources.ApplyResources(this.lblDetailStepNoValue, "lblDetailStepNoValue");
      this.lblDetailStepNoValue.Name = "lblDetailStepNoValue";
      // 
      // lblDetailStepProgramName
      // 
      this.lblDetailStepProgramName.AccessibleDescription = null;
      this.lblDetailStepProgramName.AccessibleName = null;
      resources.ApplyResources(this.lblDetailStepProgramName, "lblDetailStepProgramName");
      this.lblDetailStepProgramName.Name = "lblDetailStepProgramName";
      // 
      // txtLoggingIntervalTypeTime
      // 
      this.txtLoggingIntervalTypeTime.AccessibleDescription = null;
      this.txtLoggingIntervalTypeTime.AccessibleName = null;
      resources.ApplyResources(this.txtLoggingIntervalTypeTime, "txtLoggingIntervalTypeTime");
      this.txtLoggingIntervalTypeTime.BackgroundImage = null;
      this.txtLoggingIntervalTypeTime.BaseWndPrcFlg = false;
      this.txtLoggingIntervalTypeTime.InputKanaFlg = false;
      this.txtLoggingIntervalTypeTime.IntValue = 1;
      this.txtLoggingIntervalTypeTime.IsRequired = true;
      this.txtLoggingIntervalTypeTime.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
      this.txtLoggingIntervalTypeTime.Max = 86400000;
      this.txtLoggingIntervalTypeTime.Min = 1;
      this.txtLoggingIntervalTypeTime.Name = "txtLoggingIntervalTypeTime";
      this.txtLoggingIntervalTypeTime.StringValue = "1";
      this.txtLoggingIntervalTypeTime.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.RedundantDataLoggingMsgFormatWrite2;
      this.txtLoggingIntervalTypeTime.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtLoggingIntervalTypeTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingIntervalTypeTime_Validating);
      // 
      // cmbLoggingIntervalTypeTime
      // 
      this.cmbLoggingIntervalTypeTime.AccessibleDescription = null;
      this.cmbLoggingIntervalTypeTime.AccessibleName = null;
      resources.ApplyResources(this.cmbLoggingIntervalTypeTime, "cmbLoggingIntervalTypeTime");
      this.cmbLoggingIntervalTypeTime.BackgroundImage = null;
      this.cmbLoggingIntervalTypeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLoggingIntervalTypeTime.FormattingEnabled = true;
      this.cmbLoggingIntervalTypeTime.IntValue = 0;
      this.cmbLoggingIntervalTypeTime.ItemName = null;
      this.cmbLoggingIntervalTypeTime.Name = "cmbLoggingIntervalTypeTime";
      this.cmbLoggingIntervalTypeTime.Validating += new System.ComponentModel.CancelEventHandler(this.cmbLoggingIntervalTypeTime_Validating);
      this.cmbLoggingIntervalTypeTime.SelectedIndexChanged += new System.EventHandler(this.cmbLoggingIntervalTypeTime_SelectedIndexChanged);
      // 
      // rdoLoggingIntervalTypeAlways
      // 
      this.rdoLoggingIntervalTypeAlways.AccessibleDescription = null;
      this.rdoLoggingIntervalTypeAlways.AccessibleName = null;
      resources.ApplyResources(this.rdoLoggingIntervalTypeAlways, "rdoLoggingIntervalTypeAlways");
      this.rdoLoggingIntervalTypeAlways.BackgroundImage = null;
      this.rdoLoggingIntervalTypeAlways.BoolValue = false;
      this.rdoLoggingIntervalTypeAlways.Name = "rdoLoggingIntervalTypeAlways";
      this.rdoLoggingIntervalTypeAlways.UseVisualStyleBackColor = true;
      this.rdoLoggingIntervalTypeAlways.Validating += new System.ComponentModel.CancelEventHandler(this.rdoLoggingIntervalTypeAlways_Validating);
      this.rdoLoggingIntervalTypeAlways.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeAlways_CheckedChanged);
      // 
      // rdoLoggingIntervalTypeTime
      // 
      this.rdoLoggingIntervalTypeTime.AccessibleDescription = null;
      this.rdoLoggingIntervalTypeTime.AccessibleName = null;
      resources.ApplyResources(this.rdoLoggingIntervalTypeTime, "rdoLoggingIntervalTypeTime");
      this.rdoLoggingIntervalTypeTime.BackgroundImage = null;
      this.rdoLoggingIntervalTypeTime.BoolValue = false;
      this.rdoLoggingIntervalTypeTime.Name = "rdoLoggingIntervalTypeTime";
      this.rdoLoggingIntervalTypeTime.UseVisualStyleBackColor = true;
      this.rdoLoggingIntervalTypeTime.Validating += new System.ComponentModel.CancelEventHandler(this.rdoLoggingIntervalTypeTime_Validating);
      this.rdoLoggingIntervalTypeTime.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeTime_CheckedChanged);
      // 
      // rdoLoggingIntervalTypeDetail
      // 
      this.rdoLoggingIntervalTypeDetail.AccessibleDescription = null;
      this.rdoLoggingIntervalTypeDetail.AccessibleName = null;
      resources.ApplyResources(this.rdoLoggingIntervalTypeDetail, "rdoLoggingIntervalTypeDetail");
      this.rdoLoggingIntervalTypeDetail.BackgroundImage = null;
      this.rdoLoggingIntervalTypeDetail.BoolValue = false;
      this.rdoLoggingIntervalTypeDetail.Name = "rdoLoggingIntervalTypeDetail";
      this.rdoLoggingIntervalTypeDetail.UseVisualStyleBackColor = true;
      this.rdoLoggingIntervalTypeDetail.Validating += new System.ComponentModel.CancelEventHandler(this.rdoLoggingIntervalTypeDetail_Validating);
      this.rdoLoggingIntervalTypeDetail.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeDetail_CheckedChanged);
      // 
      // chkLoggingIntervalTypeTimeEnd
      // 
      this.chkLoggingIntervalTypeTimeEnd.AccessibleDescription = null;
      this.chkLoggingIntervalTypeTimeEnd.AccessibleName = null;
      resources.ApplyResources(this.chkLoggingIntervalTypeTimeEnd, "chkLoggingIntervalTypeTimeEnd");
      this.chkLoggingIntervalTypeTimeEnd.BackgroundImage = null;
      this.chkLoggingIntervalTypeTimeEnd.BoolValue = false;
      this.chkLoggingIntervalTypeTimeEnd.Name = "chkLoggingIntervalTypeTimeEnd";
      this.chkLoggingIntervalTypeTimeEnd.UseVisualStyleBackColor = true;
      this.chkLoggingIntervalTypeTimeEnd.Validating += new System.ComponentModel.CancelEventHandler(this.chkLoggingIntervalTypeTimeEnd_Validating);
      this.chkLoggingIntervalTypeTimeEnd.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.txtLoggingIntervalTypeMultiCPUTime);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeMultiCPUIntervalTime);
      this.groupBox1.Controls.Add(this.chkLoggingIntervalTypeTimeEnd);
      this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeDetail);
      this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeTime);
      this.groupBox1.Controls.Add(this.rdoLoggingIntervalTypeAlways);
      this.groupBox1.Controls.Add(this.cmbLoggingIntervalTypeTime);
      this.groupBox1.Controls.Add(this.txtLoggingIntervalTypeTime);
      this.groupBox1.Controls.Add(this.grpDetailStepNo);
      this.groupBox1.Controls.Add(this.grpDetailDevice);
      this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeDetail);
      this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeTime);
      this.groupBox1.Controls.Add(this.lblLoggingIntervalTypeAlways);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // txtLoggingIntervalTypeMultiCPUTime
      // 
      this.txtLoggingIntervalTypeMultiCPUTime.AccessibleDescription = null;
      this.txtLoggingIntervalTypeMultiCPUTime.AccessibleName = null;
      resources.ApplyResources(this.txtLoggingIntervalTypeMultiCPUTime, "txtLoggingIntervalTypeMultiCPUTime");
      this.txtLoggingIntervalTypeMultiCPUTime.BackgroundImage = null;
      this.txtLoggingIntervalTypeMultiCPUTime.BaseWndPrcFlg = false;
      this.txtLoggingIntervalTypeMultiCPUTime.InputKanaFlg = false;
      this.txtLoggingIntervalTypeMultiCPUTime.IntValue = 50;
      this.txtLoggingIntervalTypeMultiCPUTime.IsRequired = true;
      this.txtLoggingIntervalTypeMultiCPUTime.ItemName = "- No.{0:d2}[{1}][{2}]";
      this.txtLoggingIntervalTypeMultiCPUTime.Max = 99;
      this.txtLoggingIntervalTypeMultiCPUTime.Min = 1;
      this.txtLoggingIntervalTypeMultiCPUTime.Name = "txtLoggingIntervalTypeMultiCPUTime";
      this.txtLoggingIntervalTypeMultiCPUTime.StringValue = "50";
      this.txtLoggingIntervalTypeMultiCPUTime.StrNumberCheckErrMsg = "- No.{0:d2}[{1}][{2}]";
      this.txtLoggingIntervalTypeMultiCPUTime.TextChanged += new System.EventHandler(this.DataChanged);
      this.txtLoggingIntervalTypeMultiCPUTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingIntervalTypeMultiCPUIntervalTime_Validating);
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.CadetBlue;
      this.label1.Name = "label1";
      // 
      // rdoLoggingIntervalTypeMultiCPUIntervalTime
      // 
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime.AccessibleDescription = null;
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime.AccessibleName = null;
      resources.ApplyResources(this.rdoLoggingIntervalTypeMultiCPUIntervalTime, "rdoLoggingIntervalTypeMultiCPUIntervalTime");
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime.BackgroundImage = null;
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime.BoolValue = false;
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Name = "rdoLoggingIntervalTypeMultiCPUIntervalTime";
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime.UseVisualStyleBackColor = true;
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Enter += new System.EventHandler(this.rdoLoggingIntervalTypeMultiCPUIntervalTime_Enter);
      this.rdoLoggingIntervalTypeMultiCPUIntervalTime.CheckedChanged += new System.EventHandler(this.rdoLoggingIntervalTypeMultiCPUIntervalTime_CheckedChanged);
      // 
      // LoggingIntervalControl_LQCPU
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.lblLoggingIntervalDescription);
      this.Name = "LoggingIntervalControl_LQCPU";
      this.grpDetailDevice.ResumeLayout(false);
      this.grpDetailDevice.PerformLayout();
      this.grpDetailStepNo.ResumeLayout(false);
      this.grpDetailStepNo.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// 多重化データ収集設定値入力コントロールクラスのコンストラクタです。
        /// </summary>
        public LoggingIntervalControl_LQCPU()
            : base()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // エラー出力用の項目名をセット
            this.txtLoggingIntervalTypeTime.ItemName   = Properties.Resources.LoggingIntervalControlTxtLoggingIntervalTypeTimeItemName;
            // These assignments replace the `ItemName` values the designer set, so the names used
            // for error output are the resource strings given here.
            this.txtDetailDeviceName.ItemName          = Properties.Resources.LoggingIntervalControlTxtDetailDeviceName;
            this.txtDetailDeviceCondition.ItemName     = Properties.Resources.LoggingIntervalControlTxtDetailDeviceCondition;
            this.txtDetailStepProgramName.ItemName     = Properties.Resources.LoggingIntervalControlTxtDetailStepProgramName;
            this.txtDetailStepNoValue.ItemName         = Properties.Resources.LoggingIntervalControlTxtDetailStepNoValue;

            // 最大文字数の設定
            this.txtDetailDeviceName.MaxLength = 32;

            // ステップNO間違いメッセージ設定（数値？）
            this.txtDetailStepNoValue.StrNumberCheckErrMsg = Properties.Resources.IntervalStepNoError;

            // 多重CPUインターバル時間の項目名
            this.txtLoggingIntervalTypeMultiCPUTime.ItemName = Properties.Resources.LoggingIntervalTypeMultiCPUIntervalTimeItemName;
		}

        /// <summary>
        /// 当該ページが選択表示された時に実行する前処理を提供します。
        /// </summary>
        public override void EnterPage()
        {
            // The base page logic runs before the change is opened and before any control is
            // loaded.
            base.EnterPage();

            // The same singleton instance is read here and in every helper; there is no per-page
            // copy of the setting data.
            DataManager dataManager = DataManager.GetInstance();

            // DataManager.Change開始
            dataManager.StartChange();

            // デバイスを変換
            ConvDeviceStart();

            // データクラスの値を表示
            SetSettingDataToScreen();

            // 画面を再描画
            RedrawControls(null);

            // 変更フラグ初期化
            _isChanged = false;

            // `Refresh` repaints the page and its children right away, before the focus checks
            // that follow may show a message box.
            this.Refresh();

            // フォーカスが多重CPUインターバル時間に移った場合チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // 多重CPUインターバル時間を選んでいた場合値をロード
                if (this.rdoLoggingIntervalTypeMultiCPUIntervalTime.BoolValue == true)
                {
                    // 格納されている値の表示
                    this.txtLoggingIntervalTypeMultiCPUTime.Text =
                        dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.IMultiCPUIntervalSecond.ToString();
                }
                // 取扱いが違う場合実行
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // Focus is taken by the page and then moved back onto the multi-CPU radio, so
                    // the user stays on the refused choice after the message. The early return
                    // skips the device-name reload below.
                    this.Select();
                    this.Focus();
                    this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Select();
                    return;
                }
            }

            // ドット→アンダーバーに変換したデバイス名を戻す
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BDetailedSetting == true)
            {
                // The device name is reloaded only when the stored setting is in detailed mode
                // with the device condition enabled and a non-empty name.
                if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionDevice == true)
                {
                    if ((dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice) != "")
                    {
                        // `ConvDeviceStart` has already rewritten `StrExpressionDevice` with
                        // `GetDeviceText`, so the converted form is the one shown.
                        this.txtDetailDeviceName.Text = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice.ToString();

                        // 入力値の判定
                        // 一時的な退避
                        string temptxt = this.txtDetailDeviceName.Text;
                        // Validating may alter the text box, so the text saved just before is put
                        // back on failure; the stored name stays visible for the user to correct.
                        if (this.txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.Unknown, "",
                            GuiIconIdType.Unknown, Properties.Resources.IntervalDeviceNameError, GuiIconIdType.Unknown) == false)
                        {
                            // 退避した値を戻す
                            this.txtDetailDeviceName.Text = temptxt;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// 設定内容に問題がある場合、該当するコントロールにフォーカスを移動します。
        /// </summary>
        public override void MoveFocus()
        {
            // マネージャーの取得
            DataManager dataManager = DataManager.GetInstance();

            // 選択中のロギング設定インデックス
            int settingIndex = this._settingControl.SettingIndex;
            
            //多重CPUインターバル時間
            if (dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BMultiCPUIntervalTime == true)
            {
                // The project-level interval check covers the whole setting; when it fails in
                // multi-CPU mode the radio that chose that mode receives focus.
                if (DataManager.CheckIntervalSettingInfoForProject(dataManager.SettingData.LoggingSettingDataArray[settingIndex]) == false)
                {
                    // If the device branch below also fails, its later `Focus` call wins and the
                    // device name ends up focused.
                    this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Focus();
                }
            }
            
            // 詳細設定:デバイス
            if (dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BDetailedSetting == true)
            {
                // The same project check is repeated for a detailed setting with a device
                // condition and a non-empty name, and then focus goes to the device-name box.
                if (dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.BLoggingCollectionDevice == true)
                {
                    if ((dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice) != "")
                    {
                        if (DataManager.CheckIntervalSettingInfoForProject(dataManager.SettingData.LoggingSettingDataArray[settingIndex]) == false)
                        {
                            this.txtDetailDeviceName.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当該ページが他ページに移る時に実行する後処理を提供します。
        /// </summary>
        /// <param name="isCanceled">他ページへの移動が中止された時に true。それ以外の場合は false。</param>
        /// <param name="isRequiredCheck">入力チェックを行う場合は true。それ以外の場合は false。</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class may already cancel the move; in that case nothing is validated or
            // saved.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // 処理が中止されている場合はここで終わり
            if (isCanceled == true)
            {
                return;
            }

            // 必須入力チェック
            if (CheckRequired() == false)
            {
                // Setting `isCanceled` keeps the user on this page; nothing is written to the data
                // manager and the change is not committed.
                isCanceled = true;
                return;
            }

            // データクラスの値を更新
            SetSettingDataToDataManager();

            // The write-back to the data manager has already happened at this point, so `Commit`
            // confirms the values just taken from the controls.
            DataManager manager = DataManager.GetInstance();

            // DataManager.Change確定
            manager.Commit();
        }

        #region private・protectedメソッド

        /// <summary>
        /// 必須入力チェックを実行します。
        /// </summary>
        /// <returns>入力内容に問題がない場合は true。それ以外の場合は false。</returns>
        private bool CheckRequired()
        {
            // 時間
            if (this.rdoLoggingIntervalTypeTime.BoolValue == true)
            {
                // Only the inputs of the selected mode are checked, and only while enabled. Values
                // left in other modes are not validated here, because `RedrawControls` resets them
                // to defaults when their mode is turned off.
                if (this.txtLoggingIntervalTypeTime.Enabled == true)
                {
                    // Format check on the time value with no custom messages; on failure the text
                    // is rolled back and focus stays in the box.
                    if (this.txtLoggingIntervalTypeTime.TextBoxValidating("", GuiIconIdType.Unknown, "", 
                        GuiIconIdType.Unknown,  "", GuiIconIdType.Unknown) == false)
                    {
                        // 退避した値を戻す
                        this.txtLoggingIntervalTypeTime.RollbackText();
                        // Returning `false` here makes `LeavePage` cancel the move to another
                        // page.
                        this.txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }

                    // Unit-dependent range check. For example, 40000 with the millisecond unit
                    // exceeds 32767, so `CheckLoggingIntervalTime` shows the message and writes
                    // back the last accepted value before the rollback.
                    if (CheckLoggingIntervalTime() == false)
                    {
                        // 退避した値を戻す
                        this.txtLoggingIntervalTypeTime.RollbackText();
                        this.txtLoggingIntervalTypeTime.Focus();
                        return false;
                    }
                }
            }

            // 多重CPUインターバル時間
            else if (this.rdoLoggingIntervalTypeMultiCPUIntervalTime.BoolValue == true)
            {
                // For multi-CPU mode the order is project permission, then format, then the 1..50
                // range, so a refused project never reaches the numeric checks.
                if (this.txtLoggingIntervalTypeMultiCPUTime.Enabled == true)
                {
                    if (CheckSelectingMultiCPUIntervalTime() == false)
                    {
                        // `CheckSelectingMultiCPUIntervalTime` has already shown its message; this
                        // only puts focus back on the radio.
                        this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Focus();
                        return false;
                    }

                    // Format check on the multi-CPU interval; on failure the text is rolled back
                    // and focus stays in the box.
                    if (this.txtLoggingIntervalTypeMultiCPUTime.TextBoxValidating("", GuiIconIdType.Unknown, "",
                        GuiIconIdType.Unknown, "", GuiIconIdType.Unknown) == false)
                    {
                        // 退避した値を戻す
                        this.txtLoggingIntervalTypeMultiCPUTime.RollbackText();
                        this.txtLoggingIntervalTypeMultiCPUTime.Focus();
                        return false;
                    }

                    // Range check 1..50; for example 75 fails, and the last accepted interval is
                    // written back.
                    if (CheckMultiCPUIntervalTime() == false)
                    {
                        // 退避した値を戻す
                        this.txtLoggingIntervalTypeMultiCPUTime.RollbackText();
                        this.txtLoggingIntervalTypeMultiCPUTime.Focus();
                        return false;
                    }
                }
            }

            // 詳細
            else if (this.rdoLoggingIntervalTypeDetail.BoolValue == true)
            {
                // ************************************************************
                // デバイス
                // ************************************************************
                if (this.chkDetailDevice.Enabled == true && this.chkDetailDevice.BoolValue == true)
                {
                    // デバイス名
                    if (this.txtDetailDeviceName.Enabled == true)
                    {
                        // 各ウイジェットのデータチェック
                        // 退避
                        string temptxt = this.txtDetailDeviceName.Text;
                        // The device name is checked in three stages: format through
                        // `TextBoxValidating`, uppercasing, and then whether `GetDeviceEnd` knows
                        // the device.
                        if (this.txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.Unknown, "",
                            GuiIconIdType.Unknown, Properties.Resources.IntervalDeviceNameError, GuiIconIdType.Unknown) == false)
                        {
                            // 退避した値を戻す
                            this.txtDetailDeviceName.Text = temptxt;
                            this.txtDetailDeviceName.Focus();
                            return false;
                        }

                        // 入力値を大文字に変換
                        this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();

                        #region デバイスタイプのチェック

                        // デバイスチェックをする
                        // デバイスタイプを取得
                        DeviceType devType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);

                        // データタイプを、ビットデバイスならビット、それ以外はワードにする
                        DataType valueType = DataType.Dec;
                        // A bit device is looked up with `DataType.Bit` and any other type with
                        // `DataType.Dec`, matching how `IsValidDeviceName` queries the end number.
                        if (devType == DeviceType.Bit)
                        {
                            valueType = DataType.Bit;
                        }
                        // デバイスの終端番号取得
                        string devEndValue
                            = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, valueType, 1);

                        // もしnullがかえってきたら存在しないデバイス
                        if (devEndValue == null)
                        {
                            // 「デバイス名称が正しくありません。」
                            MessageBox.Show(Properties.Resources.IntervalDeviceNameError,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // A null end number means the device does not exist; after the message
                            // box, focus returns to the name.
                            this.txtDetailDeviceName.Focus();
                            return false;
                        }
                        #endregion
                    }

                    // 条件値（Bitデバイスの時は空でも良い）
                    if (this.txtDetailDeviceCondition.Enabled == true)
                    {
                        // The condition value is checked only when enabled. It is disabled for bit
                        // devices and for the word condition with key 2, so those cases pass with
                        // any text.
                        if (this.txtDetailDeviceCondition.TextBoxValidating("", GuiIconIdType.Unknown, "", 
                            GuiIconIdType.Unknown,  "", GuiIconIdType.Unknown) == false)
                        {
                            // 退避した値を戻す
                            this.txtDetailDeviceCondition.RollbackText();
                            this.txtDetailDeviceCondition.Focus();
                            return false;
                        }
                        // `CheckDeviceCondition` shows its own message and restores the radix and
                        // text backups before the rollback here.
                        if (CheckDeviceCondition() == false)
                        {
                            // 退避した値を戻す
                            this.txtDetailDeviceCondition.RollbackText();
                            this.txtDetailDeviceCondition.Focus();
                            return false;
                        }
                    }
                }

                // ************************************************************
                // 番号
                // ************************************************************
                if (this.chkDetailStepNo.Enabled == true && this.chkDetailStepNo.BoolValue == true)
                {
                    // プログラム名
                    if (this.txtDetailStepProgramName.Enabled == true)
                    {
                        // 退避
                        string temptxt = this.txtDetailStepProgramName.Text;
                        // The program name passes its error text as the second message argument.
                        // On failure only focus moves; the text stays as entered.
                        if (this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.Unknown, 
                            Properties.Resources.IntervalProgramNameError, GuiIconIdType.Unknown, "",
                            GuiIconIdType.Unknown) == false)
                        {
                            this.txtDetailStepProgramName.Focus();
                            return false;
                        }
                    }

                    // ステップ番号
                    if (this.txtDetailStepNoValue.Enabled == true)
                    {
                        // 退避
                        string temptxt = this.txtDetailStepNoValue.Text;
                        // Step-number format and range are left to the text box's own limits,
                        // 0..266239 from the designer.
                        if (this.txtDetailStepNoValue.TextBoxValidating("", GuiIconIdType.Unknown, 
                            "", GuiIconIdType.Unknown, "", GuiIconIdType.Unknown) == false)
                        {
                            // 退避した値を戻す
                            this.txtDetailStepNoValue.RollbackText();
                            this.txtDetailStepNoValue.Focus();
                            return false;
                        }
                    }
                }

                // ************************************************************
                // デバイスと番号の一方の設定チェック
                // ************************************************************
                if (this.chkDetailDevice.Enabled == true && this.chkDetailStepNo.Enabled == true
                    && this.chkDetailDevice.BoolValue == false && this.chkDetailStepNo.BoolValue == false)
                {
                    // In detailed mode at least one trigger must be chosen; with both check boxes
                    // enabled and unchecked, the page cannot be left.
                    MessageBox.Show(Properties.Resources.LoggingIntervalControlErrMsg1,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // No control receives focus here; the user is left to tick one of the two
                    // boxes.
                    return false;
                }
            }

            // Continuous mode, or a mode whose inputs are disabled, reaches here without any
            // check.
            return true;
        }

        /// <summary>
        /// コントロールの状態を再描画します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        private void RedrawControls(object sender)
        {
            // 常時
            this.RedrawControlAlways(this.rdoLoggingIntervalTypeAlways.Checked);

            // 時間指定
            this.RedrawControlTime(this.rdoLoggingIntervalTypeTime.Checked);

            // 多重CPUインターバル時間
            RedrawControlMultiCPUIntervalTime(this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Checked);

            // 詳細設定
            this.RedrawControlDetail(this.rdoLoggingIntervalTypeDetail.Checked);
        }

        /// <summary>
        /// 「常時」チェックボックス選択状態が変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void rdoLoggingIntervalTypeAlways_CheckedChanged(object sender, EventArgs e)
        {
            // 各ウィジェットの有効状態見直し
            this.RedrawControls(sender);

            //入力フラグセット
            this._isChanged = true;
        }

        /// <summary>
        /// 「時間指定」チェックボックス選択状態が変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void rdoLoggingIntervalTypeTime_CheckedChanged(object sender, EventArgs e)
        {
            // 各ウィジェットの有効状態見直し
            this.RedrawControls(sender);

            // 時間入力に自動でフォーカスを移す
            if (this.rdoLoggingIntervalTypeTime.Checked)
            {
                // Focus goes to the time radio itself, not to the value box, after
                // `RedrawControls` has enabled the time inputs.
                rdoLoggingIntervalTypeTime.Focus();
            }

            //入力フラグセット
            this._isChanged = true;
        }

        /// <summary>
        /// 「詳細」チェックボックス選択状態が変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void rdoLoggingIntervalTypeDetail_CheckedChanged(object sender, EventArgs e)
        {
            // 各ウィジェットの有効状態見直し
            this.RedrawControls(sender);

            //入力フラグセット
            this._isChanged = true;
        }

        /// <summary>
        /// 「多重CPUインターバル時間」チェックボックス選択状態が変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void rdoLoggingIntervalTypeMultiCPUIntervalTime_CheckedChanged(object sender, EventArgs e)
        {
            // 各ウィジェットの有効状態見直し
            this.RedrawControls(sender);

            //入力フラグセット
            this._isChanged = true;
        }

        /// <summary>
        /// 「常時」チェックボックス関連コントロールの有効状態を再描画します。
        /// </summary>
        /// <param name="isEnabled">関連コントロールに設定する有効状態。</param>
        private void RedrawControlAlways(bool isEnabled)
        {
            // テキストフォーカスセット
            if (isEnabled == true)
            {
                // This runs on every `RedrawControls` call while continuous mode is checked,
                // including calls from `DataChanged`, so focus is pulled back to that radio each
                // time.
                rdoLoggingIntervalTypeAlways.Focus();
            }
        }

        /// <summary>
        /// 「時間指定」チェックボックス関連コントロールの有効状態を再描画します。
        /// </summary>
        /// <param name="isEnabled">関連コントロールに設定する有効状態。</param>
        private void RedrawControlTime(bool isEnabled)
        {
            // When the time mode is turned off, an out-of-range value is silently replaced by 1 so
            // that a disabled box never holds a bad number. For example, 40000 with the
            // millisecond unit becomes 1, while 40000 with the second unit is kept.
            if (isEnabled == false)
            {
                int textValue = this.txtLoggingIntervalTypeTime.IntValue;
                if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                {
                    if (textValue < 1 || textValue > 32767)
                    {
                        this.txtLoggingIntervalTypeTime.IntValue = 1;
                    }
                }
                else if (textValue < 1 || textValue > 86400)
                {
                    this.txtLoggingIntervalTypeTime.IntValue = 1;
                }
            }

            // The value, unit and option always share one enabled state, the checked state of the
            // time radio.
            this.txtLoggingIntervalTypeTime.Enabled = isEnabled;
            this.cmbLoggingIntervalTypeTime.Enabled = isEnabled;
            this.chkLoggingIntervalTypeTimeEnd.Enabled = isEnabled;
        }

        /// <summary>
        /// 「多重CPUインターバル時間」チェックボックス関連コントロールの有効状態を再描画します。
        /// </summary>
        /// <param name="isEnabled">関連コントロールに設定する有効状態。</param>
        private void RedrawControlMultiCPUIntervalTime(bool isEnabled)
        {
            // テキスト中身チェック
            if (isEnabled == false)
            {
                // Leaving multi-CPU mode resets a value outside 1..50 to 1; for example, a
                // leftover 75 becomes 1.
                int textValue = this.txtLoggingIntervalTypeMultiCPUTime.IntValue;
                if (textValue < 1 || textValue > 50)
                {
                    this.txtLoggingIntervalTypeMultiCPUTime.IntValue = 1;
                }
            }

            // The value box is the only control tied to this mode; the radio itself stays enabled.
            this.txtLoggingIntervalTypeMultiCPUTime.Enabled = isEnabled;
        }

        /// <summary>
        /// 「詳細」チェックボックス関連コントロールの有効状態を再描画します。
        /// </summary>
        /// <param name="isEnabled">関連コントロールに設定する有効状態。</param>
        private void RedrawControlDetail(bool isEnabled)
        {
            // Both sub-section check boxes follow the detailed radio, so leaving detailed mode
            // also disables everything below them.
            this.chkDetailDevice.Enabled = isEnabled;
            this.chkDetailStepNo.Enabled = isEnabled;

            bool isEnabledDevice = isEnabled;
            // While the check box is enabled, the sub-section follows its ticked state. Otherwise
            // `isEnabled` is false and so is the sub-section; for example, detailed off with the
            // device box ticked still passes false.
            if (this.chkDetailDevice.Enabled == true)
            {
                isEnabledDevice = this.chkDetailDevice.BoolValue;
            }
            this.RedrawControlDetailDevice(isEnabledDevice);

            bool isEnabledStepNo = isEnabled;
            if (this.chkDetailStepNo.Enabled == true)
            {
                isEnabledStepNo = this.chkDetailStepNo.BoolValue;
            }
            // The step section uses the same rule, independently of the device section.
            this.RedrawControlDetailStepNo(isEnabledStepNo);
        }

        /// <summary>
        /// 「詳細」→「デバイス」チェックボックス関連コントロールの有効状態を再描画します。
        /// </summary>
        /// <param name="isEnabled">関連コントロールに設定する有効状態。</param>
        private void RedrawControlDetailDevice(bool isEnabled)
        {
            // テキストチェック
            if (isEnabled == false)
            {
                // 条件値
                if (this.txtDetailDeviceCondition.StringValue != "")
                {
                    // Disabling the device section normalizes the condition text so that a valid
                    // value is always stored. Non-empty text is uppercased and then parsed in the
                    // current radix.
                    this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                    int indTextValue = 0;
                    // The parameterless `TextBoxValidating` returns an int; only 0 leads to the
                    // radix-specific checks below, and other results leave the text as it is.
                    if (this.txtDetailDeviceCondition.TextBoxValidating() == 0)
                    {
                        if (cmbDetailDeviceRadix.IntValue == 1)
                        {
                            // When decimal parsing fails, `indTextValue` stays 0, so the range
                            // check below cannot undo the "0". For example, "70000" parses but
                            // lies outside -32768..32767 and becomes "0".
                            if (!int.TryParse(this.txtDetailDeviceCondition.StringValue, out indTextValue))
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }

                            // 16進と10進でデフォルト値が違う
                            if (indTextValue < Int16.MinValue || indTextValue > Int16.MaxValue)
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }
                        }
                        else if (cmbDetailDeviceRadix.IntValue == 2)
                        {
                            try
                            {
                                // `Convert.ToInt16` in base 16 throws on non-hex characters or
                                // more than 16 bits, and the catch turns those into "0". A value
                                // such as "FFFF" is accepted and read as -1.
                                indTextValue = Convert.ToInt16(this.txtDetailDeviceCondition.StringValue, 16);

                                // 16進と10進でデフォルト値が違う
                                if (indTextValue < Int16.MinValue || indTextValue > Int16.MaxValue)
                                {
                                    this.txtDetailDeviceCondition.StringValue = "0";
                                }
                            }
                            catch
                            {
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }
                        }
                    }
                }
                else
                {
                    // Empty condition text becomes "0" when the section is switched off.
                    this.txtDetailDeviceCondition.StringValue = "0";
                }

                // デバイス名が無効の場合は、クリアする
                if (this.IsValidDeviceName(this.txtDetailDeviceName.StringValue) == false)
                {
                    // An invalid device name is cleared together with the flag, so the dependent
                    // controls below are disabled.
                    this.txtDetailDeviceName.StringValue = "";
                    this.isValidDeviceName = false;
                }
                else
                {
                    // A valid name is kept and uppercased.
                    this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();
                }
            }

            // デバイス名
            this.txtDetailDeviceName.Enabled = isEnabled;

            // 後続コントロールの有効状態
            if (this.isValidDeviceName == true)
            {
                // The condition kind is enabled only when the device name is valid; otherwise the
                // final else disables all three dependent controls.
                this.cmbDetailDeviceCondition.Enabled = isEnabled;

                // The device type picks between the two layouts. Word devices may use a radix and
                // value, and every other type disables them.
                DeviceType testType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
                if (testType == DeviceType.Word)
                {
                    if (isEnabled == true)
                    {
                        // Key 2 is the second word condition, `ConditionalExpressionChanging` in
                        // `SetSettingDataToScreen`. It needs no value, so the text is normalized
                        // to a storable number and then radix and value are disabled.
                        if (this.cmbDetailDeviceCondition.IntValue == 2)
                        {
                            if (this.txtDetailDeviceCondition.StringValue != "")
                            {
                                this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                                int indTextValue = 0;
                                if (this.txtDetailDeviceCondition.TextBoxValidating() == 0)
                                {
                                    if (cmbDetailDeviceRadix.IntValue == 1)
                                    {
                                        // Same decimal normalization as above. For example,
                                        // "-40000" is outside Int16 and becomes "0", and an
                                        // unparsable text becomes "0".
                                        if (!int.TryParse(this.txtDetailDeviceCondition.StringValue, out indTextValue))
                                        {
                                            this.txtDetailDeviceCondition.StringValue = "0";
                                        }

                                        // 16進と10進でデフォルト値が違う
                                        if (indTextValue < Int16.MinValue || indTextValue > Int16.MaxValue)
                                        {
                                            this.txtDetailDeviceCondition.StringValue = "0";
                                        }
                                    }
                                    else if (cmbDetailDeviceRadix.IntValue == 2)
                                    {
                                        try
                                        {
                                            // Hex text that `Convert.ToInt16` rejects, such as
                                            // "G1" or "12345", is replaced by "0" in the catch.
                                            indTextValue = Convert.ToInt16(this.txtDetailDeviceCondition.StringValue, 16);

                                            // 16進と10進でデフォルト値が違う
                                            if (indTextValue < Int16.MinValue || indTextValue > Int16.MaxValue)
                                            {
                                                this.txtDetailDeviceCondition.StringValue = "0";
                                            }
                                        }
                                        catch
                                        {
                                            this.txtDetailDeviceCondition.StringValue = "0";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty value becomes "0" before the value field is disabled.
                                this.txtDetailDeviceCondition.StringValue = "0";
                            }

                            // Radix and value are disabled for this condition even though the
                            // section is enabled.
                            this.cmbDetailDeviceRadix.Enabled = false;
                            this.txtDetailDeviceCondition.Enabled = false;
                        }
                        else
                        {
                            // With key 1 the word condition compares against a value, so radix and
                            // value follow the section's state.
                            this.cmbDetailDeviceRadix.Enabled = isEnabled;
                            this.txtDetailDeviceCondition.Enabled = isEnabled;
                        }
                    }
                    else
                    {
                        // When the section is off, radix and value are disabled along with it.
                        this.cmbDetailDeviceRadix.Enabled = isEnabled;
                        this.txtDetailDeviceCondition.Enabled = isEnabled;
                    }
                }
                else
                {
                    // Bit devices use only conditions 3 and 4, so radix and value are never
                    // enabled for them.
                    this.cmbDetailDeviceRadix.Enabled = false;
                    this.txtDetailDeviceCondition.Enabled = false;
                }
            }
            else
            {
                // Without a valid device name nothing after the name can be edited.
                this.cmbDetailDeviceCondition.Enabled = false;
                this.cmbDetailDeviceRadix.Enabled = false;
                this.txtDetailDeviceCondition.Enabled = false;
            }
        }

        /// <summary>
        /// 「詳細」→「番号」チェックボックス関連コントロールの有効状態を再描画します。
        /// </summary>
        /// <param name="isEnabled">関連コントロールに設定する有効状態。</param>
        private void RedrawControlDetailStepNo(bool isEnabled)
        {
            // テキストチェック
            if (isEnabled == false)
            {
                // プログラム名
                if (this.txtDetailStepProgramName.Enabled == true)
                {
                    // When the step section is switched off, an enabled program name is uppercased
                    // and cleared if it fails validation, so no bad name is kept in a disabled
                    // box.
                    this.txtDetailStepProgramName.StringValue = this.txtDetailStepProgramName.StringValue.ToUpper();

                    // A non-zero result from the parameterless validation clears the name.
                    if (this.txtDetailStepProgramName.TextBoxValidating() != 0)
                    {
                        this.txtDetailStepProgramName.StringValue = "";
                    }
                    else
                    {
                        // 予約語のチェック
                        if (!SettingFileBinOut.ChkReservWord(this.txtDetailStepProgramName.StringValue))
                        {
                            // The name is also cleared when `SettingFileBinOut.ChkReservWord`
                            // returns false for it.
                            this.txtDetailStepProgramName.StringValue = "";
                        }
                    }
                }

                // ステップ番号
                if (this.txtDetailStepNoValue.Enabled == true)
                {
                    // 数値のチェック＆上限以下かも見る
                    if (this.txtDetailStepNoValue.TextBoxValidating() != 0)
                    {
                        // An invalid step number is replaced by "0", the lower end of its range.
                        this.txtDetailStepNoValue.StringValue = "0";
                    }
                }
            }

            // All three step inputs share the section's enabled state.
            this.txtDetailStepProgramName.Enabled = isEnabled;
            this.txtDetailStepNoValue.Enabled = isEnabled;
            this.cmbDetailStepStartCondition.Enabled = isEnabled;
        }

        /// <summary>
        /// 「詳細」→「デバイス」チェックボックスの状態が変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void chkDetailDevice_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is compared so that only this check box triggers the device redraw, which
            // uses its own ticked state directly rather than going through `RedrawControlDetail`.
            if (sender == this.chkDetailDevice)
            {
                this.RedrawControlDetailDevice(this.chkDetailDevice.BoolValue);

                // Any change in the check box marks the page as edited.
                this._isChanged = true;
            }
        }

        /// <summary>
        /// 「詳細」→「番号」チェックボックスの状態が変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void chkDetailStepNo_CheckedChanged(object sender, EventArgs e)
        {
            // The same sender guard applies to the step check box; it redraws only the step
            // section.
            if (sender == this.chkDetailStepNo)
            {
                this.RedrawControlDetailStepNo(this.chkDetailStepNo.BoolValue);

                // Toggling the step check box marks the page as edited.
                this._isChanged = true;
            }
        }

        /// <summary>
        /// プログラム名テキストボックスの入力内容を検証する時に実行する処理を定義します。
        /// チェック用（エラー）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void txtDetailStepProgramName_Validating(object sender, CancelEventArgs e)
        {
            // `_bleavePage` is reset to true at the start of every validation and set to false
            // whenever a check below fails.
            this._bleavePage = true;

            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // If focus is moving onto a multi-CPU radio that the project refuses, cancelling
                // keeps focus in this box and `_bleavePage` records the refusal.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    this._bleavePage = false;
                    return;
                }
            }

            // The name is uppercased before any check, so a lowercase entry is compared in its
            // stored form.
            this.txtDetailStepProgramName.StringValue = this.txtDetailStepProgramName.StringValue.ToUpper();

            // When focus moves to a mode radio or to the step check box, validation is skipped
            // unless Shift+Tab is held, so only moving backwards with the keyboard validates.
            if (this.ActiveControl == this.rdoLoggingIntervalTypeAlways ||
                this.ActiveControl == this.rdoLoggingIntervalTypeTime ||
                this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime ||
                this.ActiveControl == this.chkDetailStepNo)
            {
                // `GetKeyState` sets the high bit (0x8000) while a key is down. Here it tests
                // Shift (16), and then Tab (9).
                short retVal = GetKeyState(16);
                if ((retVal & 0x8000) != 0)//Shiftキーが押されたかどうか
                {
                    retVal = GetKeyState(9);
                    if ((retVal & 0x8000) != 0)//Tabキーが押されたかどうか
                    {
                        //何もせず進める
                    }
                    else
                    {
                        // Shift without Tab means a mouse or other move onto those controls, so
                        // the name is not checked.
                        return;
                    }
                }
                else
                {
                    // Without Shift the move onto a mode radio or the step check box is accepted
                    // without checking.
                    return;
                }

            }
            else if (this.ActiveControl == null)
            {
                // A null `ActiveControl` means focus has left this page. If the parent's cancel
                // button holds it, validation is skipped. The cast requires `_settingControl` to
                // be a `LoggingControl_LQCPU`, or it throws `InvalidCastException`.
                if (((LoggingControl_LQCPU)(this._settingControl)).IsCancelBtmFocused(
                       this.txtDetailStepProgramName) == true)
                {
                    // Cancelling the dialog must not be blocked by an invalid name.
                    return;
                }

            }

            // While the parent `BaseForm` reports a form change in progress, validation is
            // skipped.
            if ((this.ParentForm is BaseForm) && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            // A Shift+Tab move is validated with the program-name error text; failure cancels the
            // move.
            short ret = GetKeyState(16);
            if ((ret & 0x8000) != 0)//Shiftキーが押されたかどうか
            {
                ret = GetKeyState(9);
                if ((0x8000 == (ret & 0x8000)) && sender == this.txtDetailStepProgramName)
                {
                    // プログラム名
                    this._bleavePage = this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.Unknown,
                        Properties.Resources.IntervalProgramNameError, GuiIconIdType.Unknown, "",
                        GuiIconIdType.Unknown);
                    if (!this._bleavePage)
                    {
                        // Cancelling keeps focus in the program-name box.
                        e.Cancel = true;
                    }
                }

            }

            // チェックボックスからフォーカスが移った場合
            if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeMultiCPUIntervalTime &&
                this.ActiveControl != this.chkDetailStepNo)
                && sender == this.txtDetailStepProgramName)
            {
                // プログラム名
                this._bleavePage = this.txtDetailStepProgramName.TextBoxValidating("", GuiIconIdType.Unknown, 
                    Properties.Resources.IntervalProgramNameError, GuiIconIdType.Unknown, "",
                    GuiIconIdType.Unknown);
                // Every other move away from this box runs the same validation, and failure
                // cancels it.
                if (!this._bleavePage)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 装置置き換え操作実行直前にデータを反映するための前処理を提供します。
        /// </summary>
        public override void MenuReplaceDevicePreProcess()
        {
            // データクラスの値を更新
            SetSettingDataToDataManager();
        }

        /// <summary>
        /// 装置置き換え操作実行完了直後に画面を再表示するための前処理を提供します。
        /// </summary>
        public override void MenuRedraw()
        {
            // After a device replacement the controls are reloaded from the data manager, which
            // `MenuReplaceDevicePreProcess` filled before the operation.
            SetSettingDataToScreen();
        }

        /// <summary>
        /// マネージャークラスのインスタンスから各ウイジェットにデータをセットします。
        /// </summary>
        private void SetSettingDataToScreen()
        {
            // マネージャーの取得
            DataManager manager = DataManager.GetInstance();

            // 選択中のロギング設定インデックス
            int settingIndex = this._settingControl.SettingIndex;
            // `intervalData` is a reference to the stored object for the selected setting; this
            // method only reads it.
            LoggingIntervalData intervalData =
                manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

            // 設定タイプ
            // 「常時」
            this.rdoLoggingIntervalTypeAlways.BoolValue = intervalData.BContinuous;

            // 「時間指定」
            this.rdoLoggingIntervalTypeTime.BoolValue = intervalData.BTimeDesignation;

            // 「多重CPUインターバル時間指定」
            this.rdoLoggingIntervalTypeMultiCPUIntervalTime.BoolValue = intervalData.BMultiCPUIntervalTime;

            // 「詳細」
            this.rdoLoggingIntervalTypeDetail.BoolValue = intervalData.BDetailedSetting;

            // 時間
            // コンボボックスの中身
            SortedList<int, string> data = new SortedList<int, string>();
            // The unit list is keyed by `TimeUnitType` values, so the combo box's `IntValue` can
            // be compared directly with those enum values.
            data.Add((int)TimeUnitType.Second, Properties.Resources.TimeUnitTypeSecond);
            data.Add((int)TimeUnitType.MilliSecond, Properties.Resources.TimeUnitTypeMilliSecond);
            this.cmbLoggingIntervalTypeTime.DataMap = data;

            // 時間
            if (intervalData.LoggingIntervalType == LoggingIntervalType.MilliSecond)
            {
                // The stored interval type chooses which field is shown. For example, a
                // millisecond setting with `IMilliSecond` 500 shows 500 with the millisecond unit,
                // and any other type shows `ISecond` with the second unit.
                this.txtLoggingIntervalTypeTime.IntValue = intervalData.IMilliSecond;
                this.cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.MilliSecond;
            }
            else
            {
                this.txtLoggingIntervalTypeTime.IntValue = intervalData.ISecond;
                this.cmbLoggingIntervalTypeTime.IntValue = (int)TimeUnitType.Second;
            }

            // バックアップ
            this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
            // Both backups start from the loaded values, so the first failed range check falls
            // back to what was stored.
            this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;

            // 計測開始時の前回終了時刻から継続する
            this.chkLoggingIntervalTypeTimeEnd.BoolValue = intervalData.BLoggingCollectionEndtiming;

            // 多重CPUインターバル時間
            this.txtLoggingIntervalTypeMultiCPUTime.IntValue = intervalData.IMultiCPUIntervalSecond;

            // バックアップ
            this.IMultiCPUIntervalTimeBackup = this.txtLoggingIntervalTypeMultiCPUTime.IntValue;

            // 詳細
            // ********************
            // デバイス
            // ********************
            this.chkDetailDevice.BoolValue = intervalData.BLoggingCollectionDevice;
            // The name is shown as stored; the validity flag computed next controls whether the
            // condition controls can be enabled.
            this.txtDetailDeviceName.StringValue = intervalData.StrExpressionDevice;
            isValidDeviceName = this.IsValidDeviceName(this.txtDetailDeviceName.StringValue);
            if (isValidDeviceName == true)
            {
                DeviceNameBackup = this.txtDetailDeviceName.StringValue;
            }

            // The condition list depends on the loaded device type: keys 3 and 4 for bit, 1 and 2
            // for word, and an empty list for any other type.
            DeviceType devType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
            data = new SortedList<int, string>();
            if (devType == DeviceType.Bit)
            {
                data.Add((int)3, Properties.Resources.ConditionalExpressionOffOn);
                data.Add((int)4, Properties.Resources.ConditionalExpressionOnOff);
            }
            else if (devType == DeviceType.Word)
            {
                data.Add((int)1, Properties.Resources.ConditionalExpressionEqual);
                data.Add((int)2, Properties.Resources.ConditionalExpressionChanging);
            }

            this.cmbDetailDeviceCondition.DataMap = data;
            // The stored `ConditionalExpression` is selected by its numeric value in the list just
            // built.
            this.cmbDetailDeviceCondition.IntValue = (int)intervalData.ConditionalExpression;

            data = new SortedList<int, string>();
            data.Add((int)1, Properties.Resources.PointTypeDecText);
            data.Add((int)2, Properties.Resources.PointTypeHexText);
            // The radix list always holds 1 (decimal) and 2 (hexadecimal), whatever the device
            // type.
            this.cmbDetailDeviceRadix.DataMap = data;
            this.cmbDetailDeviceRadix.IntValue = (int)intervalData.CardinalNumber;

            // The condition text is loaded before `MaxLength` is set from the radix.
            this.txtDetailDeviceCondition.StringValue = intervalData.StrConditionValue;
            // 基数 = 1（10進）の時
            if (cmbDetailDeviceRadix.IntValue == 1)
            {
                // Six characters fit a signed decimal Int16 such as "-32768"; four fit a hex word
                // such as "7FFF".
                this.txtDetailDeviceCondition.MaxLength = 6;
            }
            else
            {
                this.txtDetailDeviceCondition.MaxLength = 4;
            }

            // バックアップ
            this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
            // Radix and text are recorded as a pair so later failures can restore a consistent
            // combination.
            this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;
            
            // 番号
            this.chkDetailStepNo.BoolValue = intervalData.BLoggingCollectionStep;
            this.txtDetailStepProgramName.StringValue = intervalData.StrProgram;
            // The step number is assigned as an integer, so the text box shows its decimal form.
            this.txtDetailStepNoValue.IntValue = intervalData.IStepNumber;

            data = new SortedList<int, string>();
            // The start-condition list holds all five `CollectionCondition` values, keyed by their
            // numeric values.
            data.Add((int)CollectionCondition.AlwaysCollection, Properties.Resources.CollectionConditionAlwaysText);
            data.Add((int)CollectionCondition.CollectionInOn, Properties.Resources.CollectionConditionOnText);
            data.Add((int)CollectionCondition.CollectionInOff, Properties.Resources.CollectionConditionOffText);
            data.Add((int)CollectionCondition.CollectionInPointWaiting, Properties.Resources.CollectionConditionApprovalText);
            data.Add((int)CollectionCondition.CollectionNoPointWaiting, Properties.Resources.CollectionConditionNonApprovalText);
            this.cmbDetailStepStartCondition.DataMap = data;
            // The stored execution condition is selected by its numeric value.
            this.cmbDetailStepStartCondition.IntValue = (int)intervalData.ExecutionCondition;
        }

        /// <summary>
        /// 各ウイジェットにセットされたデータをマネージャークラスのインスタンスにデータをセットします。
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            // マネージャーの取得
            DataManager manager = DataManager.GetInstance();

            // 選択中のロギング設定インデックス
            int settingIndex = this._settingControl.SettingIndex;
            // Writes go straight into the stored object, which `LeavePage` then confirms with
            // `Commit`.
            LoggingIntervalData intervalData =
                manager.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

            // 設定タイプ
            // 「常時」
            intervalData.BContinuous = this.rdoLoggingIntervalTypeAlways.BoolValue;

            // 「時間指定」
            intervalData.BTimeDesignation = this.rdoLoggingIntervalTypeTime.BoolValue;

            // 「多重CPUインターバル」
            intervalData.BMultiCPUIntervalTime = this.rdoLoggingIntervalTypeMultiCPUIntervalTime.BoolValue;

            // 「詳細」
            intervalData.BDetailedSetting = this.rdoLoggingIntervalTypeDetail.BoolValue;

            // ********************
            // 時間
            // ********************
            if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.Second)
            {
                // Both time fields are always written so that they agree. For example, 5 seconds
                // stores `ISecond` 5 and `IMilliSecond` 5000.
                intervalData.IMilliSecond = this.txtLoggingIntervalTypeTime.IntValue * 1000;
                intervalData.ISecond = this.txtLoggingIntervalTypeTime.IntValue;
                intervalData.LoggingIntervalType = LoggingIntervalType.Second;
            }
            else
            {
                // In milliseconds, `ISecond` is the integer quotient: 1500 ms stores 1 and 999 ms
                // stores 0.
                intervalData.IMilliSecond = this.txtLoggingIntervalTypeTime.IntValue;
                intervalData.ISecond = this.txtLoggingIntervalTypeTime.IntValue / 1000;
                intervalData.LoggingIntervalType = LoggingIntervalType.MilliSecond;
            }

            // 計測開始時の前回終了時刻から継続する
            intervalData.BLoggingCollectionEndtiming = this.chkLoggingIntervalTypeTimeEnd.BoolValue;

            // 多重CPUインターバル時間
            intervalData.IMultiCPUIntervalSecond = this.txtLoggingIntervalTypeMultiCPUTime.IntValue;

            // ********************
            // 詳細
            // ********************
            // デバイス
            intervalData.BLoggingCollectionDevice = this.chkDetailDevice.BoolValue;
            // The device name is written in its current form; the redraw methods may already have
            // uppercased or cleared it.
            intervalData.StrExpressionDevice = this.txtDetailDeviceName.StringValue;
            // The combo box's int key is narrowed to `sbyte` before the enum cast; this matches
            // the enum's underlying type, and the keys 1..4 fit.
            intervalData.ConditionalExpression = (ConditionalExpression)((sbyte)this.cmbDetailDeviceCondition.IntValue);
            // The radix key 1 or 2 becomes a `PointType` in the same way.
            intervalData.CardinalNumber = (PointType)((sbyte)this.cmbDetailDeviceRadix.IntValue);
            intervalData.StrConditionValue = this.txtDetailDeviceCondition.StringValue;

            // 番号
            intervalData.BLoggingCollectionStep = this.chkDetailStepNo.BoolValue;
            // The program name and step number are stored even when the step check box is
            // unticked.
            intervalData.StrProgram = this.txtDetailStepProgramName.StringValue;
            intervalData.IStepNumber = this.txtDetailStepNoValue.IntValue;
            // The start-condition key is narrowed to `sbyte` and cast to `CollectionCondition`.
            intervalData.ExecutionCondition
                = (CollectionCondition)((sbyte)this.cmbDetailStepStartCondition.IntValue);
        }

        /// <summary>
        /// デバイス名は有効かどうかを返します。
        /// </summary>
        private bool IsValidDeviceName(string deviceName)
        {
            // Null or empty names are invalid without calling `CheckDevice`.
            bool isValid = false;
            if (string.IsNullOrEmpty(deviceName) == false)
            {
                // First check: `CheckDevice` in name-and-comment mode must report no error.
                isValid = !(DataManager.CheckDevice(deviceName, DeviceCheckMode.DeviceNameAndComment).IsError);
            }

            // デバイスの先頭アドレスが取れるかどうかを調べる
            if (isValid == true)
            {
                // 入力値を大文字に変換
                string textTemp = deviceName.ToUpper();

                // Second check: the uppercased name must have a known end number for its data
                // type; otherwise the name is rejected even though its syntax passed.
                DeviceType devType = DataManager.GetDeviceType(textTemp);

                // データタイプを、ビットデバイスならビット、それ以外はワードにする
                DataType valueType = DataType.Dec;
                if (devType == DeviceType.Bit)
                {
                    valueType = DataType.Bit;
                }

                // デバイスの終端番号取得
                string devEndValue
                    = DataManager.GetDeviceEnd(textTemp, valueType, 1);

                // もしnullがかえってきたら存在しないデバイス
                if(devEndValue == null)
                {
                    // A null end number marks a device that does not exist.
                    isValid = false;
                }
            }

            // `RedrawControlDetailDevice` and the name's Validated handler use this result to
            // enable the condition controls.
            return isValid;
        }

        /// <summary>
        /// 「詳細」→「デバイス」→「条件値」に許可されたキーを押した時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void txtDetailDeviceCondition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While Ctrl is held every key passes, so copy and paste shortcuts still work in the
            // box.
            short sh = GetKeyState((int)Keys.ControlKey);
            if ((sh & 0x8000) != 0)
            {
                return;
            }

            // In decimal (radix 1) only digits, '-' and backspace (0x08) are accepted; in hex only
            // 0-9, a-f, A-F and backspace. Lowercase hex digits are uppercased later during
            // validation.
            if(cmbDetailDeviceRadix.IntValue == 1)
            {
                // 数値と"-"Keyかを調べるために（BackキーCopy等を排除しない）
                if((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '-' || e.KeyChar == 0x08) 
                {
                    // 入力を許可
                    e.Handled = false;
                }
                else
                {
                    // 入力キャンセル
                    e.Handled = true;
                }
            }
            else
            {
                // 入力された文字が、「0～9、A～F」
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f')
                    || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || e.KeyChar == 0x08)
                {
                    // 入力を許可
                    e.Handled = false;
                }
                else
                {
                    // 入力キャンセル
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 「詳細」→「デバイス」→「条件値」の入力内容を検証する時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void txtDetailDeviceCondition_Validating(object sender, CancelEventArgs e)
        {
            // `_bleavePage` starts true and is set false only by a failed full check below.
            this._bleavePage = true;
            
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // A refused move onto the multi-CPU radio cancels validation and keeps focus in
                // the condition box.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }

            if (this.ActiveControl == null)
            {
                // When focus has left the page for the parent's cancel button, the condition value
                // is not checked.
                if (((LoggingControl_LQCPU)(this._settingControl)).IsCancelBtmFocused(
                        this.txtDetailDeviceCondition) == true)
                {
                    return;
                }
            }

            // No check runs while the parent form reports a form change.
            if ((this.ParentForm is BaseForm) && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            // When moving to the condition-kind combo box the value is normalized silently instead
            // of raising errors; for example, decimal "40000" becomes "0".
            if (this.ActiveControl == this.cmbDetailDeviceCondition)
            {
                // 大文字へ変換
                this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                // A non-zero validation result replaces the text with "0".
                if (this.txtDetailDeviceCondition.TextBoxValidating() != 0)
                {
                    this.txtDetailDeviceCondition.Text = "0";
                }
                else
                {
                    if (this.cmbDetailDeviceRadix.IntValue == 1)
                    {
                        int indTextValue = 0;

                        // A failed parse leaves `indTextValue` at 0, which passes the range test,
                        // so an unparsable decimal text is kept here and is caught by the full
                        // check later.
                        Int32.TryParse(this.txtDetailDeviceCondition.Text, out indTextValue);

                        // 16進と10進でデフォルト値が違う
                        if (indTextValue < Int16.MinValue || indTextValue > Int16.MaxValue)
                        {
                            this.txtDetailDeviceCondition.Text = "0";
                        }
                    }
                }
            }
            else if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeMultiCPUIntervalTime &&
                this.ActiveControl != this.chkDetailDevice)

                && sender == this.txtDetailDeviceCondition)
            {
                // 大文字へ変換
                this.txtDetailDeviceCondition.StringValue = this.txtDetailDeviceCondition.StringValue.ToUpper();

                // 条件値
                this._bleavePage = this.txtDetailDeviceCondition.TextBoxValidating("", GuiIconIdType.Unknown,
                    "", GuiIconIdType.Unknown, "", GuiIconIdType.Unknown);
                // After format validation, `CheckDeviceCondition` applies the radix and range
                // rules; on failure it restores the radix and text backups, and `RollbackText`
                // then sets the box's own saved text.
                if (this._bleavePage == true)
                {
                    if (this.CheckDeviceCondition() == false)
                    {
                        this._bleavePage = false;
                        e.Cancel = true;

                        //条件値のバックアップがうまくいかないので、退避していたテキスト文字をとる
                        this.txtDetailDeviceCondition.RollbackText();
                        return;
                    }
                }
                else
                {
                    // A format failure cancels the move without running the radix check.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 「詳細」→「デバイス」→「条件値」基数 コンボボックスの選択が変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void cmbDetailDeviceRadix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the combo box back to `DeviceRadixBackup`, as the failure paths do, lands
            // here with equal values and returns at once, so a restore does not convert the text a
            // second time.
            if (this.DeviceRadixBackup == this.cmbDetailDeviceRadix.IntValue)
            {
                // 前回の値と変更がなければ何もしない
                return;
            }

            // 入力チェック
            if (this.txtDetailDeviceCondition.StringValue.Length > 0)
            {
                // The backup holds the radix before the change, so the text is still in that
                // radix. Examples: "-1" in decimal becomes "FFFF", and "7FFF" in hex becomes
                // "32767". Decimal text that does not fit in Int16 shows the error and puts the
                // radix and the text back to the last values that passed.
                if (this.DeviceRadixBackup == 1)
                {
                    // Decimal text is parsed as Int16, so "-1" becomes "FFFF" through the "X"
                    // format of a negative short.
                    Int16 decValue;
                    if (!Int16.TryParse(this.txtDetailDeviceCondition.StringValue, out decValue))
                    {
                        // On failure the radix and text are restored as a pair and the method
                        // returns before `_isChanged` is set.
                        new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                            Properties.Resources.IntervalDeviceConditionDecError).ShowMessageBox();
                        this.cmbDetailDeviceRadix.IntValue = DeviceRadixBackup;
                        this.txtDetailDeviceCondition.StringValue = DeviceConditionBackup;
                        // The return also skips the `MaxLength` update, so the length limit of the
                        // restored radix remains.
                        return;
                    }
                    // 10進から16進へ変換
                    this.txtDetailDeviceCondition.StringValue = string.Format("{0:X}", decValue);
                }
                else
                {
                    // 16進から10進へ変換
                    this.txtDetailDeviceCondition.StringValue =
                        string.Format("{0:d}", Convert.ToInt16(this.txtDetailDeviceCondition.StringValue, 16));
                }

            }

            // 値のチェック
            this.CheckDeviceCondition();

            // 基数 = 1（10進）の時
            if (this.cmbDetailDeviceRadix.IntValue == 1)
            {
                // `MaxLength` follows the new radix only after the text has been converted, so a
                // six-character decimal value is never cut to four.
                this.txtDetailDeviceCondition.MaxLength = 6;
            }
            else
            {
                this.txtDetailDeviceCondition.MaxLength = 4;
            }

            // A successful radix switch marks the page as edited.
            this._isChanged = true;
        }

        /// <summary>
        /// 時間指定の入力内容を検証する時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void txtLoggingIntervalTypeTime_Validating(object sender, CancelEventArgs e)
        {
            // `_bleavePage` starts true for each validation of the time value.
            this._bleavePage = true;

            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // A refused move onto the multi-CPU radio cancels validation here as well.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }

            // When moving to the unit combo box the value is normalized silently to a value that
            // fits the current unit, so the user can change the unit first without an error. For
            // example, 50000 with milliseconds becomes 1.
            if (this.ActiveControl == this.cmbLoggingIntervalTypeTime)
            {
                // 値チェック
                if (this.txtLoggingIntervalTypeTime.TextBoxValidating() != 0)
                {
                    // A value that fails format validation becomes 1.
                    this.txtLoggingIntervalTypeTime.IntValue = 1;
                }
                else
                {
                    if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
                    {
                        if (this.txtLoggingIntervalTypeTime.IntValue < 1 ||
                            this.txtLoggingIntervalTypeTime.IntValue > 32767)
                        {
                            this.txtLoggingIntervalTypeTime.IntValue = 1;
                        }
                    }
                    else
                    {
                        if (this.txtLoggingIntervalTypeTime.IntValue < 1 ||
                            this.txtLoggingIntervalTypeTime.IntValue > 86400)
                        {
                            this.txtLoggingIntervalTypeTime.IntValue = 1;
                        }
                    }
                }
                // The full check is skipped for this move; the unit-change handler handles the
                // next step.
                return;
            }

            // Moving to the parent's cancel button skips validation.
            if (this.ActiveControl == null)
            {
                if (((LoggingControl_LQCPU)(this._settingControl)).IsCancelBtmFocused(
                        this.txtLoggingIntervalTypeTime) == true)
                {
                    return;
                }
            }

            // No check runs during a form change.
            if ((this.ParentForm is BaseForm) && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            // Moving onto another mode radio skips the check, because `RedrawControlTime`
            // normalizes the value when the mode changes.
            if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeMultiCPUIntervalTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeDetail)

                && sender == this.txtLoggingIntervalTypeTime)
            {
                // 時間
                this._bleavePage = this.txtLoggingIntervalTypeTime.TextBoxValidating("", GuiIconIdType.Unknown, "",
                    GuiIconIdType.Unknown, "", GuiIconIdType.Unknown);
                if (this._bleavePage == true)
                {
                    if(this.ActiveControl != this.cmbLoggingIntervalTypeTime)
                    {
                        // Range check for the current unit; on failure the backup value is
                        // written, then `RollbackText` sets the box's own saved text and the move
                        // is cancelled.
                        this._bleavePage = CheckLoggingIntervalTime();
                        if (!this._bleavePage)
                        {
                            e.Cancel = true;

                            //値のバックアップがうまくいかないので、退避していたテキスト文字をとる
                            this.txtLoggingIntervalTypeTime.RollbackText();
                        }
                    }
                }
                else
                {
                    // A format failure alone also cancels the move.
                    e.Cancel = true;
                }   
            }
        }

        /// <summary>
        /// 多重CPUインターバル時間の入力内容を検証する時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void txtLoggingIntervalTypeMultiCPUIntervalTime_Validating(object sender, CancelEventArgs e)
        {
            // `_bleavePage` starts true for the multi-CPU interval validation.
            this._bleavePage = true;

            // Moving to the parent's cancel button skips validation.
            if (this.ActiveControl == null)
            {
                if (((LoggingControl_LQCPU)(this._settingControl)).IsCancelBtmFocused(
                        this.txtLoggingIntervalTypeMultiCPUTime) == true)
                {
                    return;
                }
            }

            // No check runs during a form change.
            if ((this.ParentForm is BaseForm) && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            // Moving onto another mode radio skips the check; `RedrawControlMultiCPUIntervalTime`
            // handles the value when the mode changes.
            if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeDetail
                && sender == this.txtLoggingIntervalTypeMultiCPUTime)
            {
                // ０００と入ってしまった場合、はじく、範囲の一番初めがNGになるより先にはじく
                try
                {
                    // The raw text is parsed as a decimal before the text box's own check, so an
                    // entry like "000" reads as 0 and gets the 1..50 range message.
                    Decimal x = Decimal.Parse(this.txtLoggingIntervalTypeMultiCPUTime.Text);
                    if (x < 1 || x > 50)
                    {
                        // 範囲外の場合
                        CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                            Properties.Resources.MultiCPUSettingIntervalSecondError);
                        // Out-of-range input shows the range message, cancels the move and rolls
                        // the text back.
                        err.ShowMessageBox();
                        e.Cancel = true;
                        this.txtLoggingIntervalTypeMultiCPUTime.RollbackText();
                        this._bleavePage = false;
                        // Returning here prevents a second message from the checks below.
                        return;
                    }
                }
                catch (Exception)
                {
                }
                
                // 多重CPUインターバル時間
                this._bleavePage = this.txtLoggingIntervalTypeMultiCPUTime.TextBoxValidating("", GuiIconIdType.Unknown,
                    "", GuiIconIdType.Unknown, "", GuiIconIdType.Unknown);
                // Text that `Decimal.Parse` rejected reaches this format check, because the catch
                // above ignores the exception.
                if (this._bleavePage == true)
                {
                    // `CheckMultiCPUIntervalTime` repeats the 1..50 test on `IntValue` and records
                    // the backup when it passes.
                    this._bleavePage = this.CheckMultiCPUIntervalTime();
                    if (!this._bleavePage)
                    {
                        e.Cancel = true;

                        //値のバックアップがうまくいかないので、退避していたテキスト文字をとる
                        this.txtLoggingIntervalTypeMultiCPUTime.RollbackText();
                    }
                }
                else
                {
                    // A format failure cancels the move.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 時間指定 単位 コンボボックスの選択が変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void cmbLoggingIntervalTypeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A unit change made by the user resets the value to 1 and moves focus to the value
            // box; for example, 20000 seconds switched to milliseconds becomes 1.
            if (this.ActiveControl == this.cmbLoggingIntervalTypeTime)
            {
                // 時間のチェックは行わず数値を1に
                this.txtLoggingIntervalTypeTime.IntValue = 1;

                // Focus goes to the value so a new number can be typed for the new unit.
                this.txtLoggingIntervalTypeTime.Focus();
            }
            else if (this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeMultiCPUIntervalTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeDetail)
            {
                // 時間のチェック
                this.CheckLoggingIntervalTime();
            }

            // Every unit change, made by the user or in code, marks the page as edited.
            this._isChanged = true;
        }

        /// <summary>
        /// 「詳細」→「デバイス」→「条件値」の入力チェックを実行します。
        /// </summary>
        /// <returns>入力内容に問題がない場合は true。それ以外の場合は false。</returns>
        private bool CheckDeviceCondition()
        {
            // The check works on the text; the radix decides how it is parsed.
            string checkText = this.txtDetailDeviceCondition.StringValue;

            // 条件がないときは何もしない
            if (checkText == "" || !this.txtDetailDeviceCondition.Enabled)
            {
                // An empty or disabled value is accepted and records the current radix and text as
                // the new pair of backups.
                this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
                this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;

                return true;
            }

            int text = 0;
            // 基数 = 1（10進）の時
            if (this.cmbDetailDeviceRadix.IntValue == 1)
            {
                // Decimal text is parsed as Int32 so that values such as "40000" parse and reach
                // the Int16 range test below.
                bool isOK = Int32.TryParse(checkText, out text);
                if (!isOK)
                {
                    CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                        Properties.Resources.IntervalDeviceConditionDecError);
                    err.ShowMessageBox();
                    // Setting the radix back fires its change handler, which returns at once
                    // because the value equals `DeviceRadixBackup`.
                    this.cmbDetailDeviceRadix.IntValue = DeviceRadixBackup;
                    this.txtDetailDeviceCondition.StringValue = DeviceConditionBackup;
                    return false;
                }
            }
            // 基数 = 16進の時
            else if (this.cmbDetailDeviceRadix.IntValue == 2)
            {
                // More than four hex digits is rejected before conversion.
                if (checkText.Length > 4)
                {
                    CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                        Properties.Resources.IntervalDeviceConditionHexError);
                    err.ShowMessageBox();
                    this.cmbDetailDeviceRadix.IntValue = DeviceRadixBackup;
                    this.txtDetailDeviceCondition.StringValue = DeviceConditionBackup;
                    return false;
                }

                // 条件が16進数の時は基数を10進化
                try
                {
                    // `Convert.ToInt16` in base 16 reads "FFFF" as -1 and "7FFF" as 32767, and
                    // throws on characters that are not hex.
                    text = Convert.ToInt16(checkText, 16);
                }
                catch (Exception)
                {
                    // 変換できなかったとき
                    this.cmbDetailDeviceRadix.IntValue = DeviceRadixBackup;
                    // Radix and text are restored before the message box appears.
                    this.txtDetailDeviceCondition.StringValue = DeviceConditionBackup;
                    CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                        Properties.Resources.IntervalDeviceConditionHexError);
                    err.ShowMessageBox();
                    return false;
                }
            }

            // 範囲チェック
            if (text < Int16.MinValue || text > Int16.MaxValue)
            {
                // The message follows the radix. For example, decimal "40000" is above 32767 and
                // gets the decimal error text.
                string message = Properties.Resources.IntervalDeviceConditionDecError;
                if (this.cmbDetailDeviceRadix.IntValue == 2)
                {
                    message = Properties.Resources.IntervalDeviceConditionHexError;
                }

                CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0, message);
                err.ShowMessageBox();
                // The restore order matches the other failure paths: radix first, then text.
                this.cmbDetailDeviceRadix.IntValue = DeviceRadixBackup;
                this.txtDetailDeviceCondition.StringValue = DeviceConditionBackup;
                return false;
            }

            // The accepted pair becomes the fallback for the next failure.
            this.DeviceRadixBackup = this.cmbDetailDeviceRadix.IntValue;
            this.DeviceConditionBackup = this.txtDetailDeviceCondition.StringValue;

            return true;
        }

        /// <summary>
        /// 時間指定のチェックを実行します。
        /// </summary>
        /// <returns>入力内容に問題がない場合は true。それ以外の場合は false。</returns>
        private bool CheckLoggingIntervalTime()
        {
            // The check reads the text to detect an empty box and `IntValue` for the range.
            string checkText = this.txtLoggingIntervalTypeTime.StringValue;
            // 入力がないときはチェックしない
            if (checkText == "")
            {
                // An empty value is accepted without a message and still refreshes both backups.
                this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
                this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;

                return true; 
            }

            // The range depends on the unit selected at this moment.
            int text = this.txtLoggingIntervalTypeTime.IntValue;

            // ミリ秒の時
            if (this.cmbLoggingIntervalTypeTime.IntValue == (int)TimeUnitType.MilliSecond)
            {
                // 範囲チェック
                if (text < 1 || text > 32767)
                {
                    // Milliseconds must be within 1..32767. Both units format the same message
                    // with all four bounds, 1, 32767, 1 and 86400.
                    CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                        string.Format(Properties.Resources.IntervalMilliSecondError, 1, 32767, 1, 86400));
                    err.ShowMessageBox();
                    // The box goes back to the last accepted value; for example, 40000 ms entered
                    // after 100 returns to 100.
                    this.txtLoggingIntervalTypeTime.IntValue = this.IntervalTimeValueBackup;
                    return false;
                }
            }
            // 秒の時
            else
            {
                // Seconds must be within 1..86400.
                if (text < 1 || text > 86400)
                {
                    CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                        string.Format(Properties.Resources.IntervalMilliSecondError, 1, 32767, 1, 86400));
                    err.ShowMessageBox();
                    this.txtLoggingIntervalTypeTime.IntValue = this.IntervalTimeValueBackup;
                    return false;
                }
            }

            // A passing value and its unit become the new backups.
            this.IntervalTimeValueBackup = this.txtLoggingIntervalTypeTime.IntValue;
            this.IntervalTimeTypeBackup = this.cmbLoggingIntervalTypeTime.IntValue;
            return true;
        }

        /// <summary>
        /// 多重CPUインターバル時間のチェックを実行します。
        /// </summary>
        /// <returns>入力内容に問題がない場合は true。それ以外の場合は false。</returns>
        private bool CheckMultiCPUIntervalTime()
        {
            // The empty-text case is checked the same way as for the time value.
            string checkText = this.txtLoggingIntervalTypeMultiCPUTime.StringValue;
            // 入力がないときはチェックしない
            if (checkText == "")
            {
                // An empty value is accepted and records the current `IntValue` as the backup.
                this.IMultiCPUIntervalTimeBackup = this.txtLoggingIntervalTypeMultiCPUTime.IntValue;
                return true;
            }

            int text = this.txtLoggingIntervalTypeMultiCPUTime.IntValue;

            // 範囲チェック
            if (text < 1 || text > 50)
            {
                // Values outside 1..50 show the range message; for example, 60 fails.
                CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                    Properties.Resources.MultiCPUSettingIntervalSecondError);
                err.ShowMessageBox();
                // The last accepted interval is written back into the box.
                this.txtLoggingIntervalTypeMultiCPUTime.IntValue = this.IMultiCPUIntervalTimeBackup;
                return false;
            }

            // A passing value becomes the new fallback.
            this.IMultiCPUIntervalTimeBackup = this.txtLoggingIntervalTypeMultiCPUTime.IntValue;
            return true;
        }

        /// <summary>
        /// 「詳細」→「デバイス」→「条件値」コントロールの中身の再設定をします。
        /// </summary>
        private void ReSettingDetailDeviceCondition()
        {
            // The type of the new device name is compared with the type implied by the current
            // condition key; if they match, the list and selection are kept.
            DeviceType nowTextType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);
            if (this.GetDeviceType() == nowTextType)
            {
                return;
            }

            // A fresh list replaces the old one only when the type has changed.
            SortedList<int, string> data = new SortedList<int, string>();

            // This holds a key, not a list position. It stays 0 when the new type is neither bit
            // nor word, which leaves an empty list with key 0 selected.
            int newSelectIndex = 0;
            // チェンジしたデバイスタイプがビットデバイスの時
            if (nowTextType == DeviceType.Bit)
            {
                // Bitデバイス設定の追加
                data.Add(3, Properties.Resources.ConditionalExpressionOffOn);
                data.Add(4, Properties.Resources.ConditionalExpressionOnOff);

                // コントロールに指定する値
                if (this.DetailBitDeviceConditionBackup == 0)
                {
                    // Without a remembered bit key, the first bit condition, key 3, is selected.
                    newSelectIndex = 3;
                }
                else
                {
                    // The key remembered for bit devices is restored.
                    newSelectIndex = this.DetailBitDeviceConditionBackup;
                }

                // 現在の条件値のバックアップ
                if (this.cmbDetailDeviceCondition.IntValue == 1
                    || this.cmbDetailDeviceCondition.IntValue == 2 )
                {
                    // The outgoing selection is saved under its own type before the list is
                    // replaced. For example, word key 2 is saved, the bit list takes over, and
                    // switching back to a word device selects 2 again.
                    this.DetailWordDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailBitDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
            }
            // チェンジしたデバイスタイプがワードデバイスの時
            else if (nowTextType == DeviceType.Word)
            {
                // ワードデバイス設定の追加
                data.Add(1, Properties.Resources.ConditionalExpressionEqual);
                data.Add(2, Properties.Resources.ConditionalExpressionChanging);

                // コントロールに指定する値
                if (this.DetailWordDeviceConditionBackup == 0)
                {
                    // Without a remembered word key, key 1 is selected.
                    newSelectIndex = 1;
                }
                else
                {
                    // The key remembered for word devices is restored.
                    newSelectIndex = this.DetailWordDeviceConditionBackup;
                }

                // 現在の条件値のバックアップ
                if (this.cmbDetailDeviceCondition.IntValue == 1
                    || this.cmbDetailDeviceCondition.IntValue == 2 )
                {
                    // The outgoing selection is saved under the backup for its own type.
                    this.DetailWordDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
                else
                {
                    this.DetailBitDeviceConditionBackup = this.cmbDetailDeviceCondition.IntValue;
                }
            }

            // The new list is assigned before the key is set, so the key refers to an item that
            // exists.
            this.cmbDetailDeviceCondition.DataMap = data;
            this.cmbDetailDeviceCondition.IntValue = newSelectIndex;
        }

        /// <summary>
        /// 「詳細」→「デバイス」→「条件値」コントロールから現在のデバイスタイプを返却し
        /// ます。
        /// </summary>
        /// <returns>DeviceType型のデバイスタイプを返却します。</returns>
        private DeviceType GetDeviceType()
        {
            // The default is the `DeviceType` member with value 0, returned when the combo box is
            // disabled or holds a key outside 1..4.
            DeviceType result = 0;

            int temp = this.cmbDetailDeviceCondition.IntValue;

            // A disabled combo box reports value 0, so after a redraw that disabled it the
            // comparison in `ReSettingDetailDeviceCondition` fails and the list is rebuilt.
            if(!this.cmbDetailDeviceCondition.Enabled)
            {
                return result;
            }

            // ワードデバイスの条件値がはいっていれば
            if (temp == 1 || temp == 2)
            {
                // Keys 1 and 2 are only offered for word devices.
                result = DeviceType.Word;
            }

            // ビットデバイスの条件値だったら
            if (temp == 3 || temp == 4)
            {
                // Keys 3 and 4 are only offered for bit devices.
                result = DeviceType.Bit;
            }

            return result;
        }

        /// <summary>
        /// デバイス名の入力が確定した時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void txtDetailDeviceName_Validated(object sender, EventArgs e)
        {            
            // Order matters: the validity flag must be set before the redraw, and the redraw sets
            // the condition combo's enabled state that `GetDeviceType` reads when the list is
            // rebuilt.
            if (sender == this.txtDetailDeviceName)
            {
                // The flag is recomputed from the current text, so an emptied or unknown name
                // disables the dependent controls.
                this.isValidDeviceName = this.IsValidDeviceName(this.txtDetailDeviceName.StringValue);
                this.RedrawControlDetailDevice(this.chkDetailDevice.BoolValue);
                // The condition list is rebuilt only after the enabled states are final.
                this.ReSettingDetailDeviceCondition();
            }
        }

        /// <summary>
        /// データが変更された時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Each text change in an enabled device-name box runs the Validated logic, so the
            // condition controls follow the name as it is typed.
            if (sender == this.txtDetailDeviceName && this.txtDetailDeviceName.Enabled == true)
            {
                // 入力された値で更新
                this.txtDetailDeviceName_Validated(sender, e);
            }

            // 各ウィジェットの有効状態見直し
            this.RedrawControls(sender);

            //入力フラグセット
            this._isChanged = true;
        }

        /// <summary>
        /// デバイス名テキストボックスの入力内容を検証する時に実行する処理を定義します。
        /// チェック用（エラー）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void txtDetailDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // `_bleavePage` starts true for the device-name validation.
            this._bleavePage = true;

            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // A refused move onto the multi-CPU radio cancels validation and keeps focus here.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }

            // Moving to the device check box, the time radio or the continuous radio skips the
            // check unless Shift+Tab is held; the high bit of `GetKeyState` marks a key as down.
            if (this.ActiveControl == this.chkDetailDevice ||
                this.ActiveControl == this.rdoLoggingIntervalTypeTime ||
                this.ActiveControl == this.rdoLoggingIntervalTypeAlways)
            {
                short retVal = GetKeyState(16);
                if ((retVal & 0x8000) != 0)//Shiftキーが押されたかどうか
                {
                    retVal = GetKeyState(9);
                    if ((retVal & 0x8000) != 0)//Tabキーが押されたかどうか
                    {
                        //何もせず進める
                    }
                    else
                    {
                        // Shift without Tab skips validation.
                        return;
                    }
                }
                else
                {
                    // Without Shift, moves onto those controls are not checked.
                    return;
                }

            }
            else if (this.ActiveControl == null)
            {
                // Moving to the parent's cancel button skips validation.
                if (((LoggingControl_LQCPU)(this._settingControl)).IsCancelBtmFocused(
                       this.txtDetailDeviceName) == true)
                {
                    return;
                }

            }

            // No check runs during a form change.
            if ((this.ParentForm is BaseForm) && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            // A Shift+Tab move runs the full name check, but only while the box is enabled.
            short ret = GetKeyState(16);
            if ((ret & 0x8000) != 0)//Shiftキーが押されたかどうか
            {
                ret = GetKeyState(9);
                if ((0x8000 == (ret & 0x8000)) && sender == this.txtDetailDeviceName
                    && this.txtDetailDeviceName.Enabled == true)
                {
                    // デバイス名
                    if (this.txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.Unknown, "", GuiIconIdType.Unknown,
                         Properties.Resources.IntervalDeviceNameError, GuiIconIdType.Unknown) == false)
                    {
                        // A format failure cancels the move and records it in `_bleavePage`.
                        e.Cancel = true;
                        this._bleavePage = false;
                    }
                    else
                    {
                        // 入力値を大文字に変換
                        this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();

                        #region デバイスタイプのチェック

                        // デバイスチェックをする
                        // デバイスタイプを取得
                        DeviceType devType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);

                        // データタイプを、ビットデバイスならビット、それ以外はワードにする
                        DataType valueType = DataType.Dec;
                        // As in `IsValidDeviceName`, a bit device is queried with `DataType.Bit`
                        // and any other type with `DataType.Dec`.
                        if (devType == DeviceType.Bit)
                        {
                            valueType = DataType.Bit;
                        }
                        // デバイスの終端番号取得
                        string devEndValue
                            = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, valueType, 1);

                        // もしnullがかえってきたら存在しないデバイス
                        if (devEndValue == null)
                        {
                            // 「デバイス名は正しくありません。」
                            MessageBox.Show(Properties.Resources.IntervalDeviceNameError,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // An unknown device cancels the move after the message, and
                            // `RollbackText` puts back the box's saved text.
                            e.Cancel = true;

                            this.txtDetailDeviceName.RollbackText();

                            this._bleavePage = false;
                        }
                        #endregion
                    }
                }

            }
            // チェックボックスからフォーカスが移った場合
            if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeMultiCPUIntervalTime &&
                this.ActiveControl != this.chkDetailDevice)
                && sender == this.txtDetailDeviceName
                && this.txtDetailDeviceName.Enabled == true)
            {
                // デバイス名
                if (this.txtDetailDeviceName.TextBoxValidating("", GuiIconIdType.Unknown, "", GuiIconIdType.Unknown,
                     Properties.Resources.IntervalDeviceNameError, GuiIconIdType.Unknown) == false)
                {
                    // A format failure returns at once so that the device lookup is not attempted.
                    e.Cancel = true;
                    this._bleavePage = false;
                    return;
                }

                // 入力値を大文字に変換
                this.txtDetailDeviceName.StringValue = this.txtDetailDeviceName.StringValue.ToUpper();

                #region デバイスタイプのチェック

                // デバイスチェックをする
                // デバイスタイプを取得
                DeviceType devType = DataManager.GetDeviceType(this.txtDetailDeviceName.StringValue);

                // データタイプを、ビットデバイスならビット、それ以外はワードにする
                DataType valueType = DataType.Dec;
                // The data type chosen for the lookup follows the device type.
                if (devType == DeviceType.Bit)
                {
                    valueType = DataType.Bit;
                }
                // デバイスの終端番号取得
                string devEndValue
                    = DataManager.GetDeviceEnd(this.txtDetailDeviceName.StringValue, valueType, 1);

                // もしnullがかえってきたら存在しないデバイス
                if (devEndValue == null)
                {
                    // 「デバイス名は正しくありません。」
                    MessageBox.Show(Properties.Resources.IntervalDeviceNameError, 
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // An unknown device shows the message, cancels the move, rolls back the text
                    // and returns.
                    e.Cancel = true;

                    this.txtDetailDeviceName.RollbackText();

                    this._bleavePage = false;
                    return;
                }
                #endregion
            }
        }

        /// <summary>
        /// 「詳細」→「番号」→「ステップ」の入力内容を検証する時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void txtDetailStepNoValue_Validating(object sender, CancelEventArgs e)
        {
            // `_bleavePage` starts true for the step-number validation.
            this._bleavePage = true;

            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // A refused move onto the multi-CPU radio cancels the move.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }

            // Moving to the parent's cancel button skips validation.
            if (this.ActiveControl == null)
            {
                if (((LoggingControl_LQCPU)(this._settingControl)).IsCancelBtmFocused(
                        this.txtDetailStepNoValue) == true)
                {
                    return;
                }
            }

            // No check runs during a form change.
            if ((this.ParentForm is BaseForm) && ((BaseForm)(this.ParentForm)).IsChangeForm())
            {
                return;
            }

            // チェックボックスからフォーカスが移った場合
            if ((this.ActiveControl != this.rdoLoggingIntervalTypeAlways &&
                this.ActiveControl != this.rdoLoggingIntervalTypeTime &&
                this.ActiveControl != this.rdoLoggingIntervalTypeMultiCPUIntervalTime &&
                this.ActiveControl != this.chkDetailStepNo)

                && sender == this.txtDetailStepNoValue)
            {
                // ステップ番号
                if (this.txtDetailStepNoValue.TextBoxValidating("", GuiIconIdType.Unknown, "",
                    GuiIconIdType.Unknown, Properties.Resources.IntervalStepNoError,
                    GuiIconIdType.Unknown) == false)
                {
                    // Only the text box's own validation runs, with the step-number error text;
                    // the 0..266239 range comes from its `Min` and `Max`.
                    e.Cancel = true;
                    this._bleavePage = false;
                }
            }
        }

        /// <summary>
        /// 「詳細」→「番号」→「ステップ」の数値をチェックし、範囲外なら戻します。
        /// </summary>
        /// <returns>入力値問題なしならTrue</returns>
        private bool CheckStepNo()
        {
            // An empty text is accepted and recorded as the backup.
            string checkText = this.txtDetailStepNoValue.StringValue;
            // 入力チェック
            if (checkText == "")
            {
                this.StepNoValueBackup = this.txtDetailStepNoValue.StringValue;

                return true;
            }

            int text = 0;
            // Text that is not an integer, such as "12a", shows the message and restores the last
            // accepted text.
            bool isOK = Int32.TryParse(checkText, out text);
            if (!isOK)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                    Properties.Resources.IntervalStepNoErrorMessage);
                err.ShowMessageBox();
                this.txtDetailStepNoValue.StringValue = this.StepNoValueBackup;
                return false;
            }

            // The bounds match the designer range 0..266239; for example, 300000 fails and the
            // backup text returns.
            if (text < 0 || text > 266239)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                    Properties.Resources.IntervalStepNoErrorMessage);
                err.ShowMessageBox();
                this.txtDetailStepNoValue.StringValue = this.StepNoValueBackup;
                return false;
            }

            // Passing text becomes the new fallback.
            this.StepNoValueBackup = this.txtDetailStepNoValue.StringValue;

            return true;
        }

        /// <summary>
        /// 多重CPU間インターバル設定運用チェック
        /// </summary>
        /// <returns>多重CPU間インターバル設定が使用できる場合はTrue</returns>
        private bool CheckSelectingMultiCPUIntervalTime()
        {
            // マネージャーの取得
            DataManager manager = DataManager.GetInstance();
            // A project whose PLC series is `In_Lcpu` refuses the multi-CPU mode; the message is
            // shown and focus moves to the multi-CPU radio before `false` is returned.
            if (manager.ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.In_Lcpu)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Unknown, CLASS_CODE, (ushort)0,
                    Properties.Resources.IntervalMultiCPUSettingErrorMessage);
                err.ShowMessageBox();

                this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Focus();
                return false;
            }

            // Every other series allows the mode.
            return true;
        }

        /// <summary>
        /// 「常時」のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoLoggingIntervalTypeAlways_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // When focus moves from continuous mode onto a refused multi-CPU radio, the move
                // is cancelled.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 「時間指定」のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoLoggingIntervalTypeTime_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The same refusal applies when leaving the time radio.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 時間指定 単位のValidate
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void cmbLoggingIntervalTypeTime_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The same refusal applies when leaving the unit combo box.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }
            
        /// <summary>
        /// 「計測終了時刻」のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLoggingIntervalTypeTimeEnd_Validating(object sender, CancelEventArgs e)
        {
            // The check runs only while the option is enabled, that is, in time mode.
            if (this.chkLoggingIntervalTypeTimeEnd.Enabled == true)
            {
                // マネージャーの取得
                DataManager manager = DataManager.GetInstance();
                // 多重CPUインターバル設定
                if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
                {
                    // チェックを入れていたか
                    if (this.rdoLoggingIntervalTypeMultiCPUIntervalTime.BoolValue == true)
                    {
                        // 格納されている値の表示
                        this.txtLoggingIntervalTypeMultiCPUTime.Text =
                            manager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.IMultiCPUIntervalSecond.ToString();
                    }

                    // When the move onto a refused multi-CPU radio fails the project check, the
                    // move is cancelled and focus is reset through the page as in `EnterPage`.
                    if (CheckSelectingMultiCPUIntervalTime() == false)
                    {
                        e.Cancel = true;

                        this.Select();
                        this.Focus();
                        // Selecting the radio after the page leaves focus on it, matching the
                        // `EnterPage` behaviour.
                        this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Select();
                    }
                }
            }
        }

        /// <summary>
        /// 「詳細」ボタンのValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoLoggingIntervalTypeDetail_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The same refusal applies when leaving the detailed radio.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 「詳細 デバイス」のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDetailDevice_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The same refusal applies when leaving the device check box.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 「詳細 番号」のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDetailStepNo_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The same refusal applies when leaving the step check box.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 「詳細 デバイス 条件」のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDetailDeviceCondition_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The same refusal applies when leaving the condition-kind combo box.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 「詳細 デバイス 基数」のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDetailDeviceRadix_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The same refusal applies when leaving the radix combo box.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 「詳細 番号 開始条件」のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDetailStepStartCondition_Validating(object sender, CancelEventArgs e)
        {
            // 多重CPUインターバル時間の場合運用チェック
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The same refusal applies when leaving the start-condition combo box.
                if (CheckSelectingMultiCPUIntervalTime() == false)
                {
                    // フォーカスを自発的に動かしたら戻る
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// ロギング設定ページを開始した時点でのデバイス名を表示用のテキストに変換します。
        /// </summary>
        private void ConvDeviceStart()
        {
            // Each level of the path to the stored device name is checked for null, and the method
            // returns without change if any level is missing.
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager == null)
            {
                return;
            }
            if (dataManager.SettingData == null)
            {
                return;
            }
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex] == null)
            {
                return;
            }
            if (dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData == null)
            {
                return;
            }

            // The stored name is replaced in place with `GetDeviceText`'s result. This happens
            // after `StartChange`, so the replacement becomes part of the current change.
            dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice
                = DataManager.GetDeviceText(dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingIntervalData.StrExpressionDevice);
        }


        /// <summary>
        /// 「多重CPUインターバル時間」ボタンにフォーカスが入った時に実行する処理を定義します。
        /// </summary>
        /// <param name="sender">イベント発生をさせたオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void rdoLoggingIntervalTypeMultiCPUIntervalTime_Enter(object sender, EventArgs e)
        {
            // 多重CPU間インターバル設定にフォーカスを入ってはいけないプロジェクトの場合対処
            if (this.ActiveControl == this.rdoLoggingIntervalTypeMultiCPUIntervalTime)
            {
                // The check runs only when focus enters the radio while it is unchecked; a project
                // that already uses the mode is left alone.
                if (this.rdoLoggingIntervalTypeMultiCPUIntervalTime.BoolValue == false)
                {
                    if (this.CheckSelectingMultiCPUIntervalTime() == false)
                    {
                        // On refusal, focus goes back to whichever mode radio is checked. For
                        // example, with the time mode checked the time radio receives it.
                        if (this.rdoLoggingIntervalTypeAlways.BoolValue == true)
                        {
                            this.rdoLoggingIntervalTypeAlways.Focus();
                        }
                        else if (this.rdoLoggingIntervalTypeTime.BoolValue == true)
                        {
                            this.rdoLoggingIntervalTypeTime.Focus();
                        }
                        else if (this.rdoLoggingIntervalTypeDetail.BoolValue == true)
                        {
                            this.rdoLoggingIntervalTypeDetail.Focus();
                        }
                        else
                        {
                            // If no mode radio is checked, focus stays on the multi-CPU radio.
                            this.rdoLoggingIntervalTypeMultiCPUIntervalTime.Focus();
                        }
                    }
                }
            }
        }

    }
    #endregion
}
