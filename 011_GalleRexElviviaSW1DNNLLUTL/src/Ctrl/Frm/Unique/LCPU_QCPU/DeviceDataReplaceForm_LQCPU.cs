/*
 * Replaces one device name with another across logging settings, in the start device of each
 * device data entry and in the device and condition device of the trigger and specified-period
 * data. The caller sets SettingType and SettingIndex before showing, and Load decides whether the
 * scope may stay on one setting. The click handler validates both names, edits between StartChange
 * and Commit, and reports through IsReplaced whether anything changed.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    /// <summary>
    /// デバイス一括置換画面（LCPU,QCPU共用）
    /// <para>ロギング設定のデバイスデータ、トリガ条件のデバイスの中で、置換前デバイスと同じ
    /// デバイスを置換後デバイスに置き換えます。対象は全設定、またはロギング設定編集画面から
    /// 開いたときはその設定です。</para>
    /// </summary>
    public partial class DeviceDataReplaceForm_LQCPU : DialogForm
    {
        //画面コード
        private const ushort CLASS_CODE = 0x520;

        /// <summary>開いた時の画面（ロギング設定編集画面なら、その設定だけを対象に選べる）</summary>
        private FormControl activeForm;

        /// <summary>設定タイプ</summary>
        private SettingType settingType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="activeForm">メイン画面で表示中の画面</param>
        public DeviceDataReplaceForm_LQCPU(FormControl activeForm)
        {
            InitializeComponent();
            this.activeForm = activeForm;
            txtDeviceOld.ItemName = Resources.DeviceReplaceGridColDeviceOldText;
            txtDeviceNew.ItemName = Resources.DeviceReplaceGridColDeviceNewText;
        }

        /// <summary>置換する設定の範囲</summary>
        public SettingPlace CmbSettingPlace
        {
            // An unselected combo (-1) reads as enum value 0, and both casts rely on the enum
            // order matching the combo item order.
            get { return (SettingPlace)Math.Max(cmbSettingPlace.SelectedIndex, 0); }
            set { cmbSettingPlace.SelectedIndex = (int)value; }
        }

        /// <summary>設定タイプ（ロギング設定編集画面から開いた時はLogging）</summary>
        public SettingType SettingType
        {
            set { settingType = value; }
        }

        /// <summary>設定インデックス</summary>
        public int SettingIndex { private get; set; }

        /// <summary>1つ以上置き換えた場合true</summary>
        public bool IsReplaced { get; private set; }

        /// <summary>
        /// 表示時、ロギング設定編集画面から開いた時だけ「この設定」を選べるようにします。
        /// </summary>
        private void DeviceDataReplaceForm_LQCPU_Load(object sender, EventArgs e)
        {
            // Load runs at show time. So, unless the dialog was opened from a SettingControl for
            // Logging, this overrides any scope set earlier through CmbSettingPlace and locks the
            // scope to all settings.
            if (!(settingType == SettingType.Logging && activeForm is SettingControl))
            {
                cmbSettingPlace.SelectedIndex = (int)SettingPlace.AllSettingPlace;
                cmbSettingPlace.Enabled = false;
            }
        }

        /// <summary>
        /// 置換ボタン：入力を検査し、対象の設定のデバイスを置き換えて閉じます。
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Both names are trimmed and normalized once here, so IsSame can compare them against
            // stored names normalized the same way.
            string oldDevice = DataManager.ToUpperDevice(txtDeviceOld.Text.Trim());
            string newDevice = DataManager.ToUpperDevice(txtDeviceNew.Text.Trim());
            foreach (string device in new string[] { oldDevice, newDevice })
            {
                // The first failing name stops the click. Its text, possibly empty, goes into the
                // message, and focus moves to its box.
                if (device.Length == 0 || DataManager.CheckDevice(device, DeviceCheckMode.LoggingData).IsError)
                {
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                        string.Format(Resources.ReplaceDeviceCheckErrorMessageFormat, device)).ShowMessageBox();
                    (device == oldDevice ? txtDeviceOld : txtDeviceNew).Focus();
                    return;
                }
            }

            DataManager dataManager = DataManager.GetInstance();
            // Data objects are edited in place below, and every exit after this point calls either
            // Rollback or Commit.
            dataManager.StartChange();
            int count = 0;
            LoggingSettingData[] settings = dataManager.SettingData.LoggingSettingDataArray;
            for (int i = 0; i < settings.Length; i++)
            {
                // Null slots are skipped. With a single-setting scope only SettingIndex is
                // touched, so SettingIndex 2 edits settings[2] alone.
                if (settings[i] == null || (CmbSettingPlace != SettingPlace.AllSettingPlace && i != SettingIndex))
                {
                    continue;
                }
                foreach (DeviceData data in settings[i].DeviceDataArray)
                {
                    if (data != null && IsSame(data.StrDeviceStart, oldDevice))
                    {
                        string deviceEnd;
                        // The new start must still fit the entry's data type and size. One failing
                        // entry calls Rollback instead of Commit and returns with the dialog still
                        // open.
                        if (DataManager.CheckDeviceEnd(newDevice, data.DataType, data.ISize, out deviceEnd).IsError)
                        {
                            dataManager.Rollback();
                            new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.ReplaceDeviceDeviceEndCheckErrorMessage).ShowMessageBox();
                            txtDeviceNew.Focus();
                            return;
                        }
                        data.StrDeviceStart = newDevice;
                        count++;
                    }
                }
                // Either object may be null. Each matching field adds one, so a trigger whose
                // device and condition device both equal the old name adds 2.
                foreach (LoggingTriggerData trigger in new LoggingTriggerData[] { settings[i].LoggingTriggerData, settings[i].LoggingSpecifiedPeriodData })
                {
                    if (trigger != null && IsSame(trigger.StrDeviceName, oldDevice))
                    {
                        trigger.StrDeviceName = newDevice;
                        count++;
                    }
                    if (trigger != null && IsSame(trigger.StrConditionDevice, oldDevice))
                    {
                        trigger.StrConditionDevice = newDevice;
                        count++;
                    }
                }
            }

            try
            {
                dataManager.Commit();
            }
            catch (AppException ae)
            {
                // A failed Commit shows its message and keeps the dialog open with IsReplaced
                // unchanged.
                ae.ShowMessageBox(0, 0);
                return;
            }
            // OK closes the dialog even when nothing matched; IsReplaced is then false.
            IsReplaced = (count > 0);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 大文字・小文字を区別せずにデバイス名が同じかを返します。
        /// </summary>
        private static bool IsSame(string device, string target)
        {
            // Null or empty stored names never match. With both sides normalized, stored "d100"
            // equals typed "D100".
            return !string.IsNullOrEmpty(device) && string.Equals(DataManager.ToUpperDevice(device), target, StringComparison.Ordinal);
        }
    }
}
