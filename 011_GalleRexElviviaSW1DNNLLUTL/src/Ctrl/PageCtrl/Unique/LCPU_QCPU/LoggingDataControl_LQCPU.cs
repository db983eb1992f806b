/*
 * Edits the device data rows of one logging setting for L and Q CPUs. EnterPage opens a
 * DataManager change and clones each device named by IDeviceDataIndexArray into rowData, so grid
 * row i shows the device at IDeviceDataIndexArray[i]. Cell edits, the edit menu and the
 * output-type dialog work only on these clones, and RedrawGrid rebuilds the whole grid from
 * rowData after each change. LeavePage validates the used rows, packs them back into the setting
 * and commits. Copied or cut rows are kept in static fields, so they stay available after the page
 * or setting changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// ロギングデータ設定画面（LCPU,QCPU共用）
    /// <para>1行が1つのデバイスデータ（先頭デバイス、データ型、サイズ、出力形式）で、行番号が
    /// IDeviceDataIndexArrayの位置になります。</para>
    /// </summary>
    public partial class LoggingDataControl_LQCPU : PageControl
    {
        //画面コード
        private const ushort CLASS_CODE = 0x505;

        /// <summary>グリッドの列</summary>
        private enum ColIndex
        {
            /// <summary>
            /// These values are the grid column numbers; column 0 is the fixed number column.
            /// </summary>
            No = 0,
            Device,
            DataType,
            Size,
            OutputType,
        }

        /// <summary>編集メニューでコピー・切り取りした行（ページをまたいで貼り付け可能）</summary>
        private static List<DeviceData> copyRows = null;

        /// <summary>copyRowsが切り取りで得た行ならtrue（切り取りの挿入だけを使用可能にします）</summary>
        private static bool isCutRows = false;

        /// <summary>各行のデバイスデータ（未使用行はnull）</summary>
        private DeviceData[] rowData = new DeviceData[LoggingSettingData.DEVICE_MAX];

        /// <summary>データ型のプルダウン</summary>
        private CellStyle cellStyleDataType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingDataControl_LQCPU()
        {
            InitializeComponent();

            grdLoggingData.ItemName = Resources.LoggingDataControlGrdLoggingDataItemName;
            // One fixed header row plus DEVICE_MAX data rows, so data row i is grid row Rows.Fixed
            // + i.
            grdLoggingData.Rows.Count = grdLoggingData.Rows.Fixed + LoggingSettingData.DEVICE_MAX;

            // Keys are DataType values as sbyte, the same type the cells store. SortedList orders
            // the dropdown by value, and DataType.None shows as blank.
            SortedList<sbyte, string> dataTypeMap = new SortedList<sbyte, string>();
            dataTypeMap.Add((sbyte)DataType.None, "");
            dataTypeMap.Add((sbyte)DataType.Bit, Resources.DataTypeBitText);
            dataTypeMap.Add((sbyte)DataType.Word, Resources.DataTypeWordText);
            dataTypeMap.Add((sbyte)DataType.DWord, Resources.DataTypeDWordText);
            dataTypeMap.Add((sbyte)DataType.Int, Resources.DataTypeIntText);
            dataTypeMap.Add((sbyte)DataType.DInt, Resources.DataTypeDIntText);
            dataTypeMap.Add((sbyte)DataType.Real, Resources.DataTypeRealText);
            dataTypeMap.Add((sbyte)DataType.DReal, Resources.DataTypeDRealText);
            dataTypeMap.Add((sbyte)DataType.String, Resources.DataTypeStringText);
            cellStyleDataType = grdLoggingData.Styles.Add("DataType");
            cellStyleDataType.DataType = typeof(sbyte);
            cellStyleDataType.DataMap = dataTypeMap;
            grdLoggingData.Cols[(int)ColIndex.DataType].Style = cellStyleDataType;
            grdLoggingData.Cols[(int)ColIndex.Size].DataType = typeof(int);

            for (int i = 0; i < LoggingSettingData.DEVICE_MAX; i++)
            {
                // The number column shows 1-based row numbers.
                grdLoggingData[grdLoggingData.Rows.Fixed + i, (int)ColIndex.No] = i + 1;
            }
        }

        #region ページ
        /// <summary>
        /// 設定データを画面に表示します。
        /// </summary>
        public override void EnterPage()
        {
            base.EnterPage();

            DataManager dataManager = DataManager.GetInstance();
            // LeavePage ends this change with Commit, CancelPage with Rollback.
            dataManager.StartChange();

            LoggingSettingData data = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            for (int i = 0; i < rowData.Length; i++)
            {
                // A row is empty when its index is negative, out of range or points at a null
                // entry; with no setting data, every row is empty.
                int id = (data != null && i < data.IDeviceDataIndexArray.Length) ? data.IDeviceDataIndexArray[i] : -1;
                // Rows are clones, so the setting is untouched until SetSettingDataToDataManager
                // runs.
                rowData[i] = (id >= 0 && id < data.DeviceDataArray.Length && data.DeviceDataArray[id] != null)
                    ? (DeviceData)data.DeviceDataArray[id].Clone() : null;
            }
            RedrawGrid();
            // Filling the grid on entry does not count as a change.
            _isChanged = false;
        }

        /// <summary>
        /// 画面の内容を検査し、設定データに書き込みます。
        /// </summary>
        /// <param name="isCanceled">ページの移動を取り止める場合はtrue</param>
        /// <param name="isRequiredCheck">必須チェックをする場合はtrue</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // Applies a cell still being edited before the rows are checked.
            grdLoggingData.FinishEditing();
            base.LeavePage(ref isCanceled, isRequiredCheck);
            if (isCanceled)
            {
                return;
            }

            // The required check only asks for at least one used row.
            if (isRequiredCheck && !CheckPageRequired())
            {
                ShowError(Resources.LoggingControlErrMsgDataTab, 0);
                isCanceled = true;
                return;
            }

            // Each used row must name a device that exists and whose range fits the data type and size.
            for (int i = 0; i < rowData.Length; i++)
            {
                DeviceData device = rowData[i];
                if (device == null)
                {
                    continue;
                }
                string deviceEnd;
                AppCheckResult result = DataManager.CheckDevice(device.StrDeviceStart, DeviceCheckMode.LoggingData);
                // The end check runs only when a data type is set, because it needs the type and
                // size.
                if (!result.IsError && device.DataType != DataType.None)
                {
                    result = DataManager.CheckDeviceEnd(device.StrDeviceStart, device.DataType, device.ISize, out deviceEnd);
                }
                // A row with no data type is rejected even if its device is valid.
                if (result.IsError || device.DataType == DataType.None)
                {
                    grdLoggingData.Select(grdLoggingData.Rows.Fixed + i, (int)ColIndex.Device);
                    grdLoggingData.Focus();
                    if (result.IsError)
                    {
                        result.ShowMessageBox(CLASS_CODE, 0);
                    }
                    else
                    {
                        // ShowError selects the same row again and shows the data-type message.
                        ShowError(Resources.DataDeviceTypeError, i);
                    }
                    isCanceled = true;
                    return;
                }
            }

            // The setting is written only after every row passes. A failed commit keeps the user
            // on the page.
            SetSettingDataToDataManager();
            try
            {
                DataManager.GetInstance().Commit();
            }
            catch (AppException ae)
            {
                ae.ShowMessageBox(0, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// 1行以上デバイスが設定されているかを返します。
        /// </summary>
        public override bool CheckPageRequired()
        {
            foreach (DeviceData device in rowData)
            {
                if (device != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ロギング画面のサイズに合わせてグリッドを広げます。
        /// </summary>
        /// <param name="size">ロギング画面のページ領域</param>
        public override void SetControlPos(Size size)
        {
            // The grid only ever grows; for example, Left 10 and page width 800 make it at least
            // 780 wide.
            grdLoggingData.Width = Math.Max(grdLoggingData.Width, size.Width - grdLoggingData.Left * 2);
        }
        #endregion

        #region 編集メニュー
        /// <summary>
        /// Every edit-menu action needs at least one data row selected; header rows do not count.
        /// </summary>
        public override bool IsMenuCopySettingEnabled() { return SelectedDataRows().Count > 0; }
        public override bool IsMenuCutSettingEnabled() { return SelectedDataRows().Count > 0; }
        public override bool IsMenuDeleteSettingEnabled() { return SelectedDataRows().Count > 0; }
        /// <summary>
        /// Paste also needs something copied or cut earlier, possibly on another page.
        /// </summary>
        public override bool IsMenuPasteSettingEnabled() { return copyRows != null && SelectedDataRows().Count > 0; }
        /// <summary>
        /// Copied rows are offered as copy-insert and cut rows as cut-insert, never both.
        /// </summary>
        public override bool IsMenuCopyInsertSettingEnabled() { return IsMenuPasteSettingEnabled() && !isCutRows; }
        public override bool IsMenuCutInsertSettingEnabled() { return IsMenuPasteSettingEnabled() && isCutRows; }
        /// <summary>
        /// Up is disabled when the selection starts at the first data row, and Down when it ends at
        /// the last.
        /// </summary>
        public override bool IsMenuUpSettingEnabled() { return SelectedDataRows().Count > 0 && SelectedDataRows()[0] > 0; }
        public override bool IsMenuDownSettingEnabled()
        {
            List<int> rows = SelectedDataRows();
            return rows.Count > 0 && rows[rows.Count - 1] < rowData.Length - 1;
        }

        /// <summary>選択行をコピーします。</summary>
        public override void MenuCopySetting()
        {
            // Empty rows are copied as null, so pasting keeps the gaps between rows.
            copyRows = new List<DeviceData>();
            foreach (int i in SelectedDataRows())
            {
                copyRows.Add(rowData[i] == null ? null : (DeviceData)rowData[i].Clone());
            }
            isCutRows = false;
        }

        /// <summary>選択行を切り取ります。</summary>
        public override void MenuCutSetting()
        {
            MenuCopySetting();
            MenuDeleteSetting();
            // Set after MenuCopySetting, which clears the flag.
            isCutRows = true;
        }

        /// <summary>コピーした行を選択行から上書きで貼り付けます（最終行を超える分は捨てます）。</summary>
        public override void MenuPasteSetting()
        {
            // Pasting overwrites from the first selected row whatever the selection size. For
            // example, 3 copied rows pasted at the second-to-last row keep only the first 2.
            int top = SelectedDataRows()[0];
            for (int i = 0; i < copyRows.Count && top + i < rowData.Length; i++)
            {
                rowData[top + i] = copyRows[i] == null ? null : (DeviceData)copyRows[i].Clone();
            }
            DataChanged();
        }

        /// <summary>コピーした行を選択行の前に挿入します（下の行は押し下げます）。</summary>
        public override void MenuCopyInsertSetting()
        {
            int top = SelectedDataRows()[0];
            // The last copyRows.Count rows are pushed off by the shift, so they must all be empty
            // and none may lie above top. For example, inserting 2 rows needs the last 2 rows
            // empty and top no lower than length-2.
            for (int i = rowData.Length - copyRows.Count; i < rowData.Length; i++)
            {
                // 押し出される行にデータがあれば挿入できません
                if (i < top || rowData[i] != null)
                {
                    new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.DataInsertOverError).ShowMessageBox();
                    return;
                }
            }
            // Array.Copy handles this overlapping shift correctly, moving rows from top onward
            // down by copyRows.Count.
            Array.Copy(rowData, top, rowData, top + copyRows.Count, rowData.Length - top - copyRows.Count);
            for (int i = 0; i < copyRows.Count; i++)
            {
                rowData[top + i] = copyRows[i] == null ? null : (DeviceData)copyRows[i].Clone();
            }
            DataChanged();
        }

        /// <summary>切り取った行を選択行の前に挿入します（切り取った行は切り取りで空になっています）。</summary>
        public override void MenuCutInsertSetting()
        {
            // The cut rows are already empty, so this only inserts them, with the same overflow
            // check.
            MenuCopyInsertSetting();
        }

        /// <summary>選択行を空にします。</summary>
        public override void MenuDeleteSetting()
        {
            foreach (int i in SelectedDataRows())
            {
                rowData[i] = null;
            }
            DataChanged();
        }

        /// <summary>選択行を1行上へ移動します。</summary>
        public override void MenuMoveUp()
        {
            MoveRows(-1);
        }

        /// <summary>選択行を1行下へ移動します。</summary>
        public override void MenuMoveDown()
        {
            MoveRows(1);
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 選択行をoffset行動かし、押し出された行を反対側に回します。
        /// </summary>
        private void MoveRows(int offset)
        {
            List<int> rows = SelectedDataRows();
            int top = rows[0], bottom = rows[rows.Count - 1];
            // other is the row just outside the selection in the direction of the move; the
            // Up/Down enable checks make sure it exists.
            int other = (offset < 0) ? top - 1 : bottom + 1;
            DeviceData moved = rowData[other];
            if (offset < 0)
            {
                // Example: rows 3-5 moving up go to rows 2-4, and the old row 2 goes to row 5.
                Array.Copy(rowData, top, rowData, top - 1, bottom - top + 1);
                rowData[bottom] = moved;
            }
            else
            {
                Array.Copy(rowData, top, rowData, top + 1, bottom - top + 1);
                rowData[top] = moved;
            }
            DataChanged();
            // Reselects the moved block across all columns so repeated moves keep working.
            grdLoggingData.Select(grdLoggingData.Rows.Fixed + top + offset, 0, grdLoggingData.Rows.Fixed + bottom + offset, grdLoggingData.Cols.Count - 1);
        }

        /// <summary>
        /// 選択されているデータ行（0始まり、昇順）を返します。
        /// </summary>
        private List<int> SelectedDataRows()
        {
            List<int> rows = new List<int>();
            CellRange range = grdLoggingData.Selection;
            // Header rows are clipped off, and the returned indexes are 0-based data rows in
            // ascending order.
            for (int r = Math.Max(range.TopRow, grdLoggingData.Rows.Fixed); r <= range.BottomRow && r < grdLoggingData.Rows.Count; r++)
            {
                rows.Add(r - grdLoggingData.Rows.Fixed);
            }
            return rows;
        }

        /// <summary>
        /// 行の内容をグリッドに表示します。
        /// </summary>
        private void RedrawGrid()
        {
            // Csv is used when the setting is missing; the file type affects the output-type text.
            FileType fileType = FileType.Csv;
            LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            if (data != null)
            {
                fileType = data.LoggingTypeData.FileType;
            }
            for (int i = 0; i < rowData.Length; i++)
            {
                int row = grdLoggingData.Rows.Fixed + i;
                DeviceData device = rowData[i];
                grdLoggingData[row, (int)ColIndex.Device] = (device == null) ? "" : device.StrDeviceStart;
                // Stored as sbyte so the cell matches the DataMap keys.
                grdLoggingData[row, (int)ColIndex.DataType] = (sbyte)((device == null) ? DataType.None : device.DataType);
                // Empty rows show a blank size instead of 0.
                grdLoggingData[row, (int)ColIndex.Size] = (device == null) ? (object)null : device.ISize;
                grdLoggingData[row, (int)ColIndex.OutputType] = (device == null || device.DataType == DataType.None)
                    ? "" : DataManager.GetOutputTypeData2(device.DataType, device.OutputTypeData, fileType);
            }
        }

        /// <summary>
        /// 変更を記録し、グリッドを描き直します。
        /// </summary>
        private void DataChanged()
        {
            _isChanged = true;
            RedrawGrid();
        }

        /// <summary>
        /// 行の内容を設定データに書き込みます（使用行だけを前から詰めてDeviceDataArrayに置きます）。
        /// </summary>
        private void SetSettingDataToDataManager()
        {
            // Used rows are packed from the front; for example, if only rows 0 and 3 are used,
            // they become devices[0] and devices[1] with indexes [0,-1,-1,1,-1,...]. Both arrays
            // keep the setting's current lengths.
            LoggingSettingData data = DataManager.GetInstance().SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];
            DeviceData[] devices = new DeviceData[data.DeviceDataArray.Length];
            int[] indexes = new int[data.IDeviceDataIndexArray.Length];
            int next = 0;
            for (int i = 0; i < indexes.Length; i++)
            {
                indexes[i] = -1;
                if (i < rowData.Length && rowData[i] != null)
                {
                    devices[next] = (DeviceData)rowData[i].Clone();
                    indexes[i] = next++;
                }
            }
            data.DeviceDataArray = devices;
            data.IDeviceDataIndexArray = indexes;
        }

        /// <summary>
        /// エラーメッセージを表示します。
        /// </summary>
        private void ShowError(string message, int dataRow)
        {
            grdLoggingData.Select(grdLoggingData.Rows.Fixed + dataRow, (int)ColIndex.Device);
            grdLoggingData.Focus();
            new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message).ShowMessageBox();
        }

        /// <summary>
        /// 出力形式は出力形式の設定画面で選ぶため、直接の編集はさせません。データ型とサイズは
        /// デバイスを入れた行だけ、サイズは文字列の行だけ編集できます（ファイルは文字列のサイズだけを持ちます）。
        /// </summary>
        private void grdLoggingData_BeforeEdit(object sender, RowColEventArgs e)
        {
            int i = e.Row - grdLoggingData.Rows.Fixed;
            // The output-type column is never edited directly. Other non-device columns need a
            // used row, and size also needs a String row. The second clause makes sure rowData[i]
            // is not null before the third clause reads it.
            e.Cancel = (e.Col == (int)ColIndex.OutputType)
                || (e.Col != (int)ColIndex.Device && (i < 0 || i >= rowData.Length || rowData[i] == null))
                || (e.Col == (int)ColIndex.Size && rowData[i].DataType != DataType.String);
        }

        /// <summary>
        /// セル編集後、行のデバイスデータを更新します。デバイスを入れた行はデバイスの種類から
        /// データ型（ビットデバイスはビット、他はワード）、サイズ1、出力形式の初期値を得ます。
        /// 文字列以外の行のサイズは1です。
        /// </summary>
        private void grdLoggingData_AfterEdit(object sender, RowColEventArgs e)
        {
            int i = e.Row - grdLoggingData.Rows.Fixed;
            if (i < 0 || i >= rowData.Length)
            {
                return;
            }
            // The device cell is read whatever column was edited, so an edit on any column of a
            // row without device text clears that row.
            string text = Convert.ToString(grdLoggingData[e.Row, (int)ColIndex.Device]).Trim();
            if (text.Length == 0)
            {
                rowData[i] = null;
                DataChanged();
                return;
            }
            // The first device entry on an empty row creates its DeviceData.
            DeviceData device = rowData[i] ?? new DeviceData();
            rowData[i] = device;
            if (e.Col == (int)ColIndex.Device)
            {
                device.StrDeviceStart = DataManager.ToUpperDevice(text);
                // The type is reset when it is None or when the device's bit-ness disagrees with a
                // Bit type. A word row given a bit device becomes Bit with fresh output settings,
                // while a Real row moved to another word device stays Real.
                if (device.DataType == DataType.None || (DataManager.GetDeviceType(device.StrDeviceStart) == DeviceType.Bit) != (device.DataType == DataType.Bit))
                {
                    device.DataType = (DataManager.GetDeviceType(device.StrDeviceStart) == DeviceType.Bit) ? DataType.Bit : DataType.Word;
                    DataManager.SetNumberOutputTypeInit2(device.OutputTypeData, device.DataType);
                }
                // Size is at least 1.
                device.ISize = Math.Max(device.ISize, 1);
            }
            else if (e.Col == (int)ColIndex.DataType)
            {
                // A null cell is read as 0; the output type is reset only when the type actually
                // changes.
                DataType dataType = (DataType)Convert.ToSByte(grdLoggingData[e.Row, e.Col] ?? (sbyte)0);
                if (dataType != device.DataType)
                {
                    device.DataType = dataType;
                    DataManager.SetNumberOutputTypeInit2(device.OutputTypeData, dataType);
                }
            }
            else if (e.Col == (int)ColIndex.Size)
            {
                int size;
                // Text that is not a positive integer becomes 1; for example, "0" or "x" give 1
                // and "20" gives 20.
                device.ISize = (int.TryParse(Convert.ToString(grdLoggingData[e.Row, e.Col]), out size) && size > 0) ? size : 1;
            }
            // Only String rows keep a size other than 1, whichever column was edited.
            if (device.DataType != DataType.String)
            {
                device.ISize = 1;
            }
            DataChanged();
        }

        /// <summary>
        /// 出力形式のセルをダブルクリックすると出力形式の設定画面を開きます。
        /// </summary>
        private void grdLoggingData_DoubleClick(object sender, EventArgs e)
        {
            int i = grdLoggingData.Row - grdLoggingData.Rows.Fixed;
            // Opens only from the output-type column of a used row that has a data type.
            if (grdLoggingData.Col != (int)ColIndex.OutputType || i < 0 || rowData[i] == null || rowData[i].DataType == DataType.None)
            {
                return;
            }
            using (OutputTypeNumberForm_LQCPU frm = new OutputTypeNumberForm_LQCPU())
            {
                frm.SettingType = _settingControl.SettingType;
                frm.SettingIndex = _settingControl.SettingIndex;
                frm.DataType = rowData[i].DataType;
                // The dialog gets a clone, and only OK writes it back, so Cancel leaves the row
                // unchanged.
                frm.OutputTypeData = (OutputTypeData)rowData[i].OutputTypeData.Clone();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    rowData[i].OutputTypeData = frm.OutputTypeData;
                    DataChanged();
                }
            }
        }
        #endregion
    }
}
