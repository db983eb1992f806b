/*
 * Replaces devices in logging settings using a grid of up to 32 rows, each giving an old start
 * device, a new start device and a point count. The Replace button first runs CheckRows, which
 * collects the filled rows in row order and stops at the first invalid row. It then opens a
 * DataManager change and runs ReplaceDevices on every logging setting, or only on the one at
 * SettingIndex. After that it commits and reports how many device fields changed. ReplaceDevice
 * maps one device by its offset from the old start onto the same offset from the new start.
 * IsReplaced stays true across clicks once any replacement happened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// RCPU デバイス一括置換画面クラス．
    /// <para>行ごとに「置換前デバイス・置換後デバイス・点数」を指定し、置換前デバイスから点数分の範囲にある
    /// デバイスを、同じ位置の置換後デバイスへ置き換えます．対象はロギング設定のデータ・トリガ・インターバル・
    /// 保存の各デバイス（ラベル指定のデータは対象外）です．</para>
    /// </summary>
    public partial class DeviceDataReplaceForm_RCPU : DialogForm
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x0520;

        /// <summary>置換指定の行数</summary>
        private const int ROW_COUNT = 32;

        /// <summary>点数の上限</summary>
        private const int POINT_MAX = 999999;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="activeForm">表示中の画面（置換前の反映と置換後の再描画は呼出し元が行う）</param>
        public DeviceDataReplaceForm_RCPU(FormControl activeForm)
        {
            InitializeComponent();
            colDeviceOld.HeaderText = Resources.DeviceReplaceGridColDeviceOldText;
            colDeviceNew.HeaderText = Resources.DeviceReplaceGridColDeviceNewText;
            // CheckRows reads rows 0 to ROW_COUNT-1 directly by index, so exactly these rows must
            // exist before any click.
            grdReplace.Rows.Add(ROW_COUNT);
            for (int row = 0; row < ROW_COUNT; row++)
            {
                // Row headers are 1-based, so data row 0 is labelled "1".
                grdReplace.Rows[row].HeaderCell.Value = (row + 1).ToString();
            }
            cmbSettingPlace.SelectedIndex = 0;
        }

        /// <summary>置換対象（全設定／表示中の設定）</summary>
        public SettingPlace CmbSettingPlace
        {
            // The combo index is cast straight to SettingPlace, so the item order must match the
            // enum values.
            get { return (SettingPlace)cmbSettingPlace.SelectedIndex; }
            // An out-of-range value selects item 0 instead of throwing; for example, 5 with two
            // items selects item 0.
            set { cmbSettingPlace.SelectedIndex = ((int)value >= 0 && (int)value < cmbSettingPlace.Items.Count) ? (int)value : 0; }
        }

        /// <summary>設定種別（ロギング設定画面から開かれた場合はLogging）</summary>
        public SettingType SettingType { private get; set; }

        /// <summary>表示中の設定のインデックス</summary>
        public int SettingIndex { private get; set; }

        /// <summary>置換を1件以上行ったか</summary>
        public bool IsReplaced { get; private set; }

        /// <summary>
        /// 1つのデバイスを置換指定で置き換えます．
        /// </summary>
        /// <param name="device">元のデバイス</param>
        /// <param name="detail">置換指定</param>
        /// <param name="replaced">置換後のデバイス（範囲外なら元のまま）</param>
        /// <returns>範囲内で置き換えた場合true</returns>
        public static bool ReplaceDevice(string device, DeviceReplaceDetailInfo detail, out string replaced)
        {
            // Assigned first so every false return hands back the device unchanged.
            replaced = device;
            DeviceInfo deviceInfo;
            DeviceInfo oldInfo;
            // Empty devices, local devices, names that fail to parse, and devices whose format
            // differs from the old start are left alone.
            if (string.IsNullOrEmpty(device) || DataManager.IsLocalDevice(device)
                || DataManager.GetDeviceInfo(device, out deviceInfo).IsError
                || DataManager.GetDeviceInfo(detail.StrDeviceOld, out oldInfo).IsError
                || deviceInfo.StrDeviceFormat != oldInfo.StrDeviceFormat)
            {
                return false;
            }
            // 桁指定のデバイスは1点が桁数分のビット
            int step = oldInfo.BDeviceDegit ? oldInfo.IDeviceDegit : 1;
            // Example with step 1, old start number 100 and 10 points: device number 105 gives
            // diff 5 and point index 5, while 110 gives index 10 and is outside the range.
            int diff = deviceInfo.IDeviceNo - oldInfo.IDeviceNo;
            // This rejects devices before the old start and devices not on a point boundary, such
            // as diff 6 with step 4. It also rejects devices at or past the point count.
            if (diff < 0 || diff % step != 0 || diff / step >= detail.IPoint)
            {
                return false;
            }
            // Offset zero only normalises the new start's name. Otherwise the new start is
            // advanced by the same point index, so index 5 gives the device five points after the
            // new start.
            string next = (diff == 0) ? DataManager.ConvertToCorrectDeviceName(detail.StrDeviceNew)
                : DataManager.GetNextDevice(detail.StrDeviceNew, diff / step, DeviceCheckMode.NO_FLAG);
            // A null result counts as no replacement, and the device stays as it was.
            if (next == null)
            {
                return false;
            }
            replaced = next;
            return true;
        }

        /// <summary>
        /// 1つのロギング設定のデバイスを、置換指定の先頭の行から順に置き換えます（1つのデバイスは1回だけ置き換えます）．
        /// </summary>
        /// <param name="setting">ロギング設定</param>
        /// <param name="details">置換指定</param>
        /// <returns>置き換えたデバイスの数</returns>
        public static int ReplaceDevices(LoggingSettingData setting, IList<DeviceReplaceDetailInfo> details)
        {
            // The delegate below captures count and adds one for each field it actually replaces.
            int count = 0;
            Func<string, string> replace = delegate (string device)
            {
                // Rows are tried in list order and the first match wins. A replaced device is
                // never passed through later rows, so rows A→B and B→C do not turn A into C.
                foreach (DeviceReplaceDetailInfo detail in details)
                {
                    string replaced;
                    if (ReplaceDevice(device, detail, out replaced))
                    {
                        count++;
                        return replaced;
                    }
                }
                // When no row matches, the original string is returned, so assigning it back
                // changes nothing.
                return device;
            };
            foreach (DeviceData deviceData in setting.DeviceDataArray)
            {
                // Null entries and label-specified data are skipped.
                if (deviceData != null && !deviceData.IsLabel())
                {
                    deviceData.StrDeviceStart = replace(deviceData.StrDeviceStart);
                }
            }
            // The trigger and specified-period data share a type, so both get their device and
            // condition device replaced; either may be null.
            foreach (LoggingTriggerData trigger in new LoggingTriggerData[] { setting.LoggingTriggerData, setting.LoggingSpecifiedPeriodData })
            {
                if (trigger != null)
                {
                    trigger.StrDeviceName = replace(trigger.StrDeviceName);
                    trigger.StrConditionDevice = replace(trigger.StrConditionDevice);
                }
            }
            // These four fields are read without null checks, so the interval and save data must
            // be present.
            setting.LoggingIntervalData.StrExpressionDevice = replace(setting.LoggingIntervalData.StrExpressionDevice);
            setting.LoggingIntervalData.StrConditionAssignmentDevice = replace(setting.LoggingIntervalData.StrConditionAssignmentDevice);
            setting.LoggingSaveData.StrDeviceName = replace(setting.LoggingSaveData.StrDeviceName);
            setting.LoggingSaveData.StrFileAddDeviceValue = replace(setting.LoggingSaveData.StrFileAddDeviceValue);
            // This is the number of fields replaced in this one setting, not the number of rows
            // used.
            return count;
        }

        /// <summary>
        /// 置換指定の入力チェック（空行は読み飛ばす）
        /// </summary>
        /// <param name="details">チェック済みの置換指定</param>
        /// <returns>エラー無：True、エラー有：False（エラーの行を選択する）</returns>
        private bool CheckRows(List<DeviceReplaceDetailInfo> details)
        {
            // Rows are appended to details in grid order, and that order sets which row wins in
            // ReplaceDevices.
            for (int row = 0; row < ROW_COUNT; row++)
            {
                // Convert.ToString turns a null cell into an empty string, so Trim is safe on
                // blank cells.
                string oldDevice = Convert.ToString(grdReplace[colDeviceOld.Index, row].Value).Trim();
                string newDevice = Convert.ToString(grdReplace[colDeviceNew.Index, row].Value).Trim();
                string point = Convert.ToString(grdReplace[colPoint.Index, row].Value).Trim();
                // Only fully blank rows are skipped; a partly filled row goes through every check.
                if (oldDevice.Length == 0 && newDevice.Length == 0 && point.Length == 0)
                {
                    continue;
                }

                CtrlError error = null;
                DeviceInfo oldInfo;
                DeviceInfo newInfo;
                DeviceReplaceDetailInfo detail = new DeviceReplaceDetailInfo();
                detail.StrDeviceOld = oldDevice;
                detail.StrDeviceNew = newDevice;
                detail.StrPoint = point;
                detail.PointType = PointType.Dec;
                int iPoint;
                // Checks run in this order and only the first failure is reported: missing device,
                // point count, unknown device, type mismatch, end of range.
                if (oldDevice.Length == 0 || newDevice.Length == 0)
                {
                    error = new ReplaceDeviceCheckError(CLASS_CODE, 0, oldDevice.Length == 0 ? colDeviceOld.HeaderText : colDeviceNew.HeaderText);
                }
                else if (!int.TryParse(point, out iPoint) || iPoint < 1 || iPoint > POINT_MAX)
                {
                    error = new ReplaceDevicePointCheckError(CLASS_CODE, 0, colPoint.HeaderText);
                }
                else if (DataManager.GetDeviceInfo(oldDevice, out oldInfo).IsError || DataManager.GetDeviceInfo(newDevice, out newInfo).IsError)
                {
                    error = new ReplaceDeviceDeviceCheckError(CLASS_CODE, 0);
                }
                else if (oldInfo.DeviceType != newInfo.DeviceType || oldInfo.BDeviceDegit != newInfo.BDeviceDegit || oldInfo.IDeviceDegit != newInfo.IDeviceDegit)
                {
                    error = new ReplaceDeviceTypeCheckError(CLASS_CODE, 0, oldDevice);
                }
                else if (DataManager.GetNextDevice(oldDevice, iPoint - 1, DeviceCheckMode.NO_FLAG) == null
                    || DataManager.GetNextDevice(newDevice, iPoint - 1, DeviceCheckMode.NO_FLAG) == null)
                {
                    error = new ReplaceDeviceDeviceEndCheckError(CLASS_CODE, 0);
                }
                if (error != null)
                {
                    // The cursor moves to the failing row. details may already hold earlier rows,
                    // but the caller discards it on false.
                    error.ShowMessageBox(this);
                    grdReplace.CurrentCell = grdReplace[colDeviceOld.Index, row];
                    return false;
                }
                details.Add(detail);
            }
            return true;
        }

        /// <summary>
        /// [置換]ボタン：入力チェックののち対象の設定のデバイスを置き換えて確定する
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Ends any cell edit in progress so its text is included in the check.
            grdReplace.EndEdit();
            List<DeviceReplaceDetailInfo> details = new List<DeviceReplaceDetailInfo>();
            // Nothing is changed when a row fails or when every row is blank.
            if (!CheckRows(details) || details.Count == 0)
            {
                return;
            }

            DataManager dataManager = DataManager.GetInstance();
            // Every replacement below happens between StartChange and Commit.
            dataManager.StartChange();
            LoggingSettingData[] settings = dataManager.SettingData.LoggingSettingDataArray;
            // Only the shown setting is changed when "all" is not selected, the dialog came from a
            // logging setting and SettingIndex is in range; in every other case all non-null
            // settings are changed.
            bool currentOnly = CmbSettingPlace != SettingPlace.AllSettingPlace && SettingType == SettingType.Logging
                && SettingIndex >= 0 && SettingIndex < settings.Length;
            int count = 0;
            for (int index = 0; index < settings.Length; index++)
            {
                if (settings[index] != null && (!currentOnly || index == SettingIndex))
                {
                    count += ReplaceDevices(settings[index], details);
                }
            }
            dataManager.Commit();

            // The |= keeps the flag true after an earlier successful click, even if this run
            // replaced nothing.
            IsReplaced |= count > 0;
            // The message format comes from this form's resources, with count as its only
            // argument.
            string format = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataReplaceForm_RCPU)).GetString("ReplaceResultMessageFormat");
            MessageBox.Show(this, string.Format(format, count), Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
