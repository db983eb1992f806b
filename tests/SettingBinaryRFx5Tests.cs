using System.IO;
using System.Linq;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using Xunit;

namespace Tests
{
    /// <summary>R/FX5 setting binaries (009): project file blocks 6 to 11, unit files 1 and 6, version checks.</summary>
    public class SettingBinaryRFx5Tests
    {
        private static LoggingSettingData Sample()
        {
            LoggingSettingData s = new LoggingSettingData();
            s.ICodePage = Encoding.Default.CodePage;
            s.StrLoggingName = "Line1";
            s.LoggingTypeData.LoggingType = LoggingType.Trigger;
            DeviceData word = new DeviceData();
            word.StrDeviceStart = "D100";
            word.DataType = DataType.Word;
            DeviceData bit = new DeviceData();
            bit.StrDeviceStart = "M20";
            bit.DataType = DataType.Bit;
            s.DeviceDataArray[0] = word;
            s.DeviceDataArray[1] = bit;
            s.IDeviceDataIndexArray[0] = 0;
            s.IDeviceDataIndexArray[1] = 1;
            s.LoggingIntervalData.IMilliSecond = 250;
            s.LoggingIntervalData.StrProgram = "MAIN";
            s.LoggingIntervalData.IStepNumber = 42;
            s.LoggingTriggerData.StrDeviceName = "X20";
            s.LoggingTriggerData.IStepNumber = 9;
            s.LoggingLineData.IBeforeTriggerRecordLineValue = 30;
            s.LoggingLineData.IAfterTriggerRecordLineValue = 70;
            s.LoggingCsvData.BDateOutput = true;
            s.LoggingCsvData.StrDateFormat = "YYYY/MM/DD";
            s.LoggingCsvData.StrFileComment = "comment";
            s.LoggingSaveData.StrFileName = "LOGFILE";
            s.LoggingSaveData.IFileCount = 12;
            s.LoggingForwardSetting.BTransferEnable = true;
            s.LoggingForwardSetting.FtpSetting.StrFtpServerName = "192.168.3.1";
            s.LoggingForwardSetting.FtpSetting.StrDirectry = "/log";
            s.LoggingForwardSetting.ITimeOut = 20;
            return s;
        }

        /// <summary>
        /// The fields every layout carries, as text. Unit files keep device codes, which only the
        /// CPU client converts to names.
        /// </summary>
        private static string Describe(LoggingSettingData d, bool forward, bool names = true)
        {
            StringBuilder b = new StringBuilder();
            b.Append(d.StrLoggingName).Append('|').Append(d.LoggingTypeData.LoggingType).Append('|').Append(d.ICodePage);
            for (int i = 0; i < 2; i++)
            {
                b.Append('|').Append(names ? d.DeviceDataArray[i].StrDeviceStart : "").Append(d.DeviceDataArray[i].DataType).Append(d.IDeviceDataIndexArray[i]);
            }
            b.Append('|').Append(d.DeviceDataArray[2] == null);
            b.Append('|').Append(d.LoggingIntervalData.IMilliSecond).Append(d.LoggingIntervalData.StrProgram).Append(d.LoggingIntervalData.IStepNumber);
            b.Append('|').Append(d.LoggingTriggerData.StrDeviceName).Append(d.LoggingTriggerData.IStepNumber);
            b.Append('|').Append(d.LoggingLineData.IBeforeTriggerRecordLineValue).Append(',').Append(d.LoggingLineData.IAfterTriggerRecordLineValue);
            b.Append('|').Append(d.LoggingCsvData.BDateOutput).Append(d.LoggingCsvData.StrDateFormat).Append(d.LoggingCsvData.StrFileComment);
            b.Append('|').Append(d.LoggingSaveData.StrFileName).Append(d.LoggingSaveData.IFileCount);
            if (forward)
            {
                b.Append('|').Append(d.LoggingForwardSetting.BTransferEnable).Append(d.LoggingForwardSetting.FtpSetting.StrFtpServerName)
                    .Append(d.LoggingForwardSetting.FtpSetting.StrDirectry).Append(d.LoggingForwardSetting.ITimeOut);
            }
            return b.ToString();
        }

        [Theory]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(8)]
        [InlineData(9)]
        [InlineData(10)]
        [InlineData(11)]
        public void ProjectBlockOfEachLayoutComesBack(int layout)
        {
            LoggingSettingData src = Sample();
            byte[] bin = CSettingBinary2.LoggingSettingDatatoBINForProject(src, (ushort)layout);
            Assert.Equal(Describe(src, true), Describe(CSettingBinary2.BINtoLoggingSettingData(bin, (ushort)(layout - 5), 0), true));
            if (layout >= 10)
            {
                Assert.Equal(Describe(src, true), Describe(CSettingBinary2.BINtoLoggingSettingData_FX5CPU(bin, (ushort)(layout - 10), 0), true));
            }
        }

        [Fact]
        public void ProjectWritersUseTheNewestLayoutAndAnUnknownVersionIsRefused()
        {
            LoggingSettingData src = Sample();
            byte[] r = CSettingBinary2.LoggingSettingDatatoBINForProject(src);
            byte[] f = CSettingBinary2.LoggingSettingDatatoBINForProject_FX5CPU(src);
            Assert.Equal(Describe(src, true), Describe(CSettingBinary2.BINtoLoggingSettingData(r, 6, 0), true));
            Assert.Equal(Describe(src, true), Describe(CSettingBinary2.BINtoLoggingSettingData_FX5CPU(f, 1, 0), true));
            Assert.Null(CSettingBinary2.BINtoLoggingSettingData(r, 7, 0));
            Assert.Null(CSettingBinary2.BINtoLoggingSettingData_FX5CPU(f, 2, 0));
        }

        [Fact]
        public void UnitFilesComeBackAndCarryTheirCpuAndVersion()
        {
            DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.ePLCSeries_RCPU;
            LoggingSettingData src = Sample();
            byte[] r = CSettingBinary2.LoggingSettingDatatoBINForUnit(src);
            byte[] f = CSettingBinary2.LoggingSettingDatatoBINForUnit_FX5CPU(src);
            Assert.Equal(6, CSettingBinary2.GetFileVersion(r));
            Assert.Equal(1, CSettingBinary2.GetFileVersion(f));
            Assert.Equal(1, CSettingBinary2.GetUnitFileType(r));
            Assert.True(CSettingBinary2.IsUnitPCFlg_RCPU(r) && CSettingBinary2.IsUnitPCFlg_FX5CPU(f));
            Assert.False(CSettingBinary2.IsUnitPCFlg_FX5CPU(r));
            Assert.Equal(Describe(src, true, false), Describe(CSettingBinary2.BINtoLoggingSettingDataForUnit(r), true, false));
            // Version 1 files have no extension block, so no forward setting.
            Assert.Equal(Describe(src, false, false), Describe(CSettingBinary2.BINtoLoggingSettingDataForUnit_FX5CPU(f), false, false));
            Assert.Null(CSettingBinary2.BINtoLoggingSettingDataForUnit_FX5CPU(r));
        }

        [Fact]
        public void SystemSettingComesBackAndAUnitFileKeepsThePartNotWritten()
        {
            DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.ePLCSeries_RCPU;
            SystemSettingData src = new SystemSettingData();
            src.AutoStartData.BAutoStart = true;
            src.AutoStartData.BTimerStop = true;
            src.AutoStartData.ITime = 15;
            src.BufferCapacityDataArray[2] = new BufferCapacityData();
            src.BufferCapacityDataArray[2].iBufferCapacity = 64;
            SystemSettingData back = CSettingBinary2.BINtoSystemSettingData(CSettingBinary2.SystemSettingDatatoBINForProject(src));
            Assert.True(back.AutoStartData.BAutoStart && back.AutoStartData.BTimerStop);
            Assert.Equal(15, back.AutoStartData.ITime);
            Assert.Equal(128, back.BufferCapacityDataArray[1].iBufferCapacity);
            Assert.Equal(64, back.BufferCapacityDataArray[2].iBufferCapacity);

            byte[] unit = CSettingBinary2.SystemSettingDatatoBINForUnit(src, null, 0);
            Assert.Equal(CSettingBinary2.GetUnitCommonFileSize(), unit.Length);
            Assert.Equal(0, CSettingBinary2.GetUnitFileType(unit));
            // Buffering only (1): the auto start part of the file given stays as it was.
            byte[] buffering = CSettingBinary2.SystemSettingDatatoBINForUnit(new SystemSettingData(), unit, 1);
            back = CSettingBinary2.BINtoSystemSettingDataForUnit(buffering);
            Assert.Equal(15, back.AutoStartData.ITime);
            Assert.Equal(128, back.BufferCapacityDataArray[2].iBufferCapacity);
        }

        [Fact]
        public void SettingReadFromACardFolderIsWrittenAgainWithOnlyItsOwnRows()
        {
            string card = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(card);
            DataManager dm = CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
            try
            {
                dm.SettingData.LoggingSettingDataArray[0] = Sample();
                bool[] chosen = new bool[dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
                chosen[0] = true;
                SettingDataCreateInstraction write = new SettingDataCreateInstraction { strFilePath = card + "/", isLoggingSetting = chosen };
                SettingFileBinOut.GetInstance().UnitSettingFileSave(write);

                dm.SettingData.LoggingSettingDataArray[0] = null;
                Assert.True(SettingFileBinOut.UnitSettingFileOpen(new SettingDataCreateInstraction { strFilePath = card + "/LOGSETTING", isLoggingSetting = chosen }));
                SettingFileBinOut.GetInstance().UnitSettingFileSave(write);
                string file = Directory.GetFiles(card, "LOG01*", SearchOption.AllDirectories)[0];
                LoggingSettingData again = CSettingBinary2.BINtoLoggingSettingDataForUnit(File.ReadAllBytes(file));
                Assert.Equal(2, System.Array.FindAll(again.DeviceDataArray, d => d != null).Length);
            }
            finally
            {
                dm.Initilize();
                Directory.Delete(card, true);
            }
        }

        [Fact]
        public void LProjectChangedToRcpuWritesEverySettingToTheCard()
        {
            string card = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(card);
            DataManager dm = CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_LCPU, "L26-BT");
            try
            {
                dm.SettingData.LoggingSettingDataArray[0] = Sample();
                // A setting that holds no data rows yet, as an L/Q file or CPU can hand one over.
                dm.SettingData.LoggingSettingDataArray[1] = new LoggingSettingData { StrLoggingName = "VALVE" };
                // As Project > Change PLC series does: a new R project gets the settings back, set to the R defaults.
                SettingData settings = dm.SettingData;
                CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU").SettingData = settings;
                PLCSeriesCheckBase.GetPLCSeriesCheckObj().SetAllSettingDataDefault(settings, ProjectPLCSeriesNo.ePLCSeries_LCPU);
                bool[] chosen = new bool[dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
                chosen[0] = chosen[1] = true;
                SettingFileBinOut.GetInstance().UnitSettingFileSave(new SettingDataCreateInstraction { strFilePath = card + "/", isAutoLogging = true, isLoggingSetting = chosen });
                Assert.Equal(new[] { "LOG01.LIS", "LOG02.LIS", "LOGCOM.LCS" }, Directory.GetFiles(Path.Combine(card, "LOGSETTING")).Select(Path.GetFileName).OrderBy(n => n, System.StringComparer.Ordinal));
            }
            finally
            {
                dm.Initilize();
                Directory.Delete(card, true);
            }
        }
    }
}
