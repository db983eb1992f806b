using System.Reflection;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// R/FX5 data page rows (read from files, no labels), their copy/paste and new rows, device replace,
    /// and settings kept through the project block (run under xvfb-run: the data page is a control).
    /// </summary>
    public class RSeriesEditTests
    {
        private static DataManager RProject()
        {
            return CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
        }

        private static LoggingSettingData Setting(params string[] devices)
        {
            LoggingSettingData s = new LoggingSettingData();
            for (int i = 0; i < devices.Length; i++)
            {
                s.DeviceDataArray[i] = new DeviceData { StrDeviceStart = devices[i], DataType = DataType.Word };
                s.IDeviceDataIndexArray[i] = i;
            }
            return s;
        }

        [Fact]
        public void RowReadWithoutALabelPassesThePasteCheckByItsDevice()
        {
            RProject();
            using (LoggingDataControl_RCPU page = new LoggingDataControl_RCPU())
            {
                MethodInfo check = typeof(LoggingDataControl_RCPU).GetMethod("CheckLabelName", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True((bool)check.Invoke(page, new object[] { new DeviceData { StrDeviceStart = "D100", DataType = DataType.Word } }));
                Assert.False((bool)check.Invoke(page, new object[] { new DeviceData { StrDeviceStart = "QQ1", DataType = DataType.Word } }));
            }
        }

        [Fact]
        public void PastedRowTakesAnEmptySlotNoRowRefersTo()
        {
            DataManager dm = RProject();
            dm.SettingData.LoggingSettingDataArray[0] = Setting("D100");
            try
            {
                int id = -1;
                Assert.False(DataManager.CheckAddDeviceDataCount(SettingType.NEW_SETTING, 0, ref id).IsError);
                Assert.Equal(1, id);
            }
            finally
            {
                dm.SettingData.LoggingSettingDataArray[0] = null;
            }
        }

        [Fact]
        public void DeviceReplaceMovesTheDevicesInItsRangeOnly()
        {
            RProject();
            LoggingSettingData s = Setting("D100", "D102", "D105");
            DeviceReplaceDetailInfo detail = new DeviceReplaceDetailInfo { StrDeviceOld = "D100", StrDeviceNew = "D500", StrPoint = "3", PointType = PointType.Dec };
            Assert.Equal(2, DeviceDataReplaceForm_RCPU.ReplaceDevices(s, new[] { detail }));
            Assert.Equal(new[] { "D500", "D502", "D105" }, new[] { s.DeviceDataArray[0].StrDeviceStart, s.DeviceDataArray[1].StrDeviceStart, s.DeviceDataArray[2].StrDeviceStart });
        }

        [Fact]
        public void UnicodeSettingKeepsItsNameAndDevicesThroughTheProjectBlock()
        {
            LoggingSettingData s = Setting("D600");
            s.ICodePage = 1200;
            s.StrLoggingName = "LOGA";
            LoggingSettingData r = CSettingBinary2.BINtoLoggingSettingData(CSettingBinary2.LoggingSettingDatatoBINForProject(s), 6, 0);
            LoggingSettingData f = CSettingBinary2.BINtoLoggingSettingData_FX5CPU(CSettingBinary2.LoggingSettingDatatoBINForProject_FX5CPU(s), 1, 0);
            Assert.Equal(new[] { "LOGA", "D600", "LOGA", "D600" }, new[] { r.StrLoggingName, r.DeviceDataArray[0].StrDeviceStart, f.StrLoggingName, f.DeviceDataArray[0].StrDeviceStart });
        }
    }
}
