using System;
using System.IO;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using Xunit;

namespace Tests
{
    /// <summary>L/Q setting binaries (008): project file blocks, unit setting files, version checks.</summary>
    public class SettingBinaryLQTests
    {
        /// <summary>
        /// Non-default values across every block, so a field a version drops or misreads changes
        /// Describe's text. The row indexes are compared only as numbers.
        /// </summary>
        private static LoggingSettingData Sample()
        {
            LoggingSettingData s = new LoggingSettingData();
            // The code page of the machine running the test.
            s.ICodePage = Encoding.Default.CodePage;
            s.StrLoggingName = "Line1";
            s.LoggingTypeData.LoggingType = LoggingType.Trigger;
            DeviceData word = new DeviceData();
            word.StrDeviceStart = "D100";
            word.DataType = DataType.Word;
            DeviceData dword = new DeviceData();
            dword.StrDeviceStart = "W1F";
            dword.DataType = DataType.DWord;
            dword.OutputTypeData.NumberCsvOutputType = NumberCsvOutputType.Hex;
            dword.OutputTypeData.IDigit = 6;
            s.DeviceDataArray[0] = word;
            s.DeviceDataArray[3] = dword;
            s.IDeviceDataIndexArray[0] = 1;
            s.IDeviceDataIndexArray[3] = 2;
            LoggingIntervalData interval = s.LoggingIntervalData;
            interval.IMilliSecond = 250;
            interval.ISecond = 7;
            interval.BDetailedSetting = true;
            interval.StrExpressionDevice = "M10";
            interval.StrConditionValue = "123";
            interval.StrProgram = "MAIN";
            interval.IStepNumber = 42;
            interval.ExecutionCondition = CollectionCondition.Off;
            LoggingTriggerData trigger = s.LoggingTriggerData;
            trigger.BDeviceCondition = true;
            trigger.StrDeviceName = "X20";
            trigger.StrConditionValue = "5";
            trigger.IStepNumber = 9;
            trigger.ExecutionCondition = CollectionCondition.On;
            s.LoggingLineData.IBeforeTriggerRecordLineValue = 30;
            s.LoggingLineData.IAfterTriggerRecordLineValue = 70;
            LoggingCsvData csv = s.LoggingCsvData;
            csv.BDateOutput = true;
            csv.StrDateFormat = "YYYY/MM/DD";
            csv.BTriggerOutput = true;
            csv.StrTriggerOccurrence = "TRG";
            csv.BIndexOutput = true;
            csv.BFileCommentOutput = true;
            csv.StrFileComment = "comment";
            csv.BDeviceCommentOutput = true;
            csv.StrDeviceCommentFileName = "COMM";
            s.LoggingSaveData.StrFileName = "LOGFILE";
            s.LoggingSaveData.FileChangeType = FileChangeType.Line;
            s.LoggingSaveData.ILineSize = 5000;
            s.LoggingSaveData.BFileAddDate = true;
            s.LoggingSaveData.IFileCount = 12;
            s.LoggingSaveData.BFormatSettingEnable = SaveFileSettingType.UserSetting;
            // The quoted part is literal text inside the file name format.
            s.LoggingSaveData.strSaveFileFormat = "YYYYMMDD\"_A\"";
            s.LoggingForwardSetting.BTransferEnable = true;
            s.LoggingForwardSetting.FtpSetting.StrFtpServerName = "192.168.3.1";
            s.LoggingForwardSetting.FtpSetting.StrLoginUserName = "user";
            s.LoggingForwardSetting.FtpSetting.StrLoginPassword = "pass";
            s.LoggingForwardSetting.FtpSetting.StrDirectry = "/log";
            s.LoggingForwardSetting.ITimeOut = 20;
            s.LoggingForwardSetting.IRetryTime = 3;
            return s;
        }

        /// <summary>The fields a block carries, as text; unit files hold no slot numbers and store a type's own size.</summary>
        private static string Describe(LoggingSettingData d, bool unit, bool forward, bool version8)
        {
            StringBuilder b = new StringBuilder();
            b.Append(d.StrLoggingName).Append('|').Append(d.LoggingTypeData.LoggingType).Append('|').Append(unit ? 0 : d.ICodePage);
            for (int i = 0; i < d.DeviceDataArray.Length; i++)
            {
                DeviceData v = d.DeviceDataArray[i];
                if (!unit)
                {
                    b.Append('|').Append(d.IDeviceDataIndexArray[i]);
                }
                if (v != null)
                {
                    // The slot number is part of the text, so a device read back into another slot
                    // shows up as a difference.
                    b.AppendFormat("|{0}:{1}:{2}:{3}:{4}:{5}", i, v.StrDeviceStart, v.DataType, v.ISize, v.OutputTypeData.NumberCsvOutputType, v.OutputTypeData.IDigit);
                }
            }
            LoggingIntervalData iv = d.LoggingIntervalData;
            b.AppendFormat("|{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}", iv.LoggingIntervalType, iv.IMilliSecond, iv.ISecond, iv.BDetailedSetting, iv.StrExpressionDevice, iv.StrConditionValue, iv.StrProgram, iv.IStepNumber, iv.ExecutionCondition);
            LoggingTriggerData tr = d.LoggingTriggerData;
            b.AppendFormat("|{0}:{1}:{2}:{3}:{4}", tr.BDeviceCondition, tr.StrDeviceName, tr.StrConditionValue, tr.IStepNumber, tr.ExecutionCondition);
            b.AppendFormat("|{0}:{1}", d.LoggingLineData.IBeforeTriggerRecordLineValue, d.LoggingLineData.IAfterTriggerRecordLineValue);
            LoggingCsvData c = d.LoggingCsvData;
            b.AppendFormat("|{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}", c.BDateOutput, c.StrDateFormat, c.BTriggerOutput, c.StrTriggerOccurrence, c.BIndexOutput, c.BFileCommentOutput, c.StrFileComment, c.BDeviceCommentOutput, c.StrDeviceCommentFileName);
            LoggingSaveData sv = d.LoggingSaveData;
            b.AppendFormat("|{0}:{1}:{2}:{3}:{4}:{5}", sv.StrFileName, sv.FileChangeType, sv.ILineSize, sv.IFileSize, sv.BFileAddDate, sv.IFileCount);
            if (forward)
            {
                LoggingForwardSetting f = d.LoggingForwardSetting;
                b.AppendFormat("|{0}:{1}:{2}:{3}:{4}:{5}:{6}", f.BTransferEnable, f.FtpSetting.StrFtpServerName, f.FtpSetting.StrLoginUserName, f.FtpSetting.StrLoginPassword, f.FtpSetting.StrDirectry, f.ITimeOut, f.IRetryTime);
            }
            if (version8)
            {
                b.AppendFormat("|{0}:{1}", sv.BFormatSettingEnable, sv.strSaveFileFormat);
            }
            return b.ToString();
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(8)]
        public void LoggingSettingComesBackFromEachProjectFileVersion(ushort version)
        {
            LoggingSettingData src = Sample();
            // Version 1 has no code page field; it is always read as page 932.
            if (version == 1)
            {
                // Resets to the default page, which is what version 1 reads back.
                src.ICodePage = new LoggingSettingData().ICodePage;
            }
            byte[] bin = CSettingBinary.LoggingSettingDataToProjectBinary(src, version);
            LoggingSettingData back = CSettingBinary.ProjectBinaryToLoggingSettingData(bin, version);
            // Forward settings are compared from project version 5 on, and the save format fields
            // only at version 8.
            Assert.Equal(Describe(src, false, version >= 5, version == 8), Describe(back, false, version >= 5, version == 8));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        [InlineData(7)]
        [InlineData(8)]
        public void LoggingSettingComesBackFromEachUnitFileVersion(ushort version)
        {
            LoggingSettingData src = Sample();
            byte[] bin = CSettingBinary.LoggingSettingDataToUnitBinary(src, version);
            // The header carries the version and file type 1 for logging settings; system settings
            // write type 0.
            Assert.Equal(version, CSettingBinary.GetFileVersion(bin));
            Assert.Equal(1, CSettingBinary.GetUnitFileType(bin));
            LoggingSettingData back = CSettingBinary.BINtoLoggingSettingDataForUnit(bin);
            // Unit files carry the forward block from version 4 on.
            Assert.Equal(Describe(src, true, version >= 4, version == 8), Describe(back, true, version >= 4, version == 8));
        }

        [Fact]
        public void EntryPointsWriteProjectsInVersion8AndQUnitsInVersion7()
        {
            LoggingSettingData src = Sample();
            string expected = Describe(src, false, true, false);
            // Compared without the version-8 format fields, for both the L and the QCPU entry
            // points.
            Assert.Equal(expected, Describe(CSettingBinary.BINtoLoggingSettingData(CSettingBinary.LoggingSettingDatatoBINForProject(src), 7, 8), false, true, false));
            Assert.Equal(expected, Describe(CSettingBinary.BINtoLoggingSettingData_QCPU(CSettingBinary.LoggingSettingDatatoBINForProject_QCPU(src), 7), false, true, false));
            Assert.Equal(8, CSettingBinary.GetFileVersion(CSettingBinary.LoggingSettingDatatoBINForUnit(src)));
            Assert.Equal(7, CSettingBinary.GetFileVersion(CSettingBinary.LoggingSettingDatatoBINForUnit_QCPU(src)));
        }

        [Fact]
        public void SystemSettingComesBackFromProjectAndUnitFiles()
        {
            SystemSettingData src = new SystemSettingData();
            src.AutoStartData.BAutoStart = true;
            src.AutoStartData.BTimerStop = true;
            src.AutoStartData.ITime = 120;
            src.BufferCapacityDataArray[2] = new BufferCapacityData();
            src.BufferCapacityDataArray[2].iBufferCapacity = 64;
            foreach (SystemSettingData back in new[] {
                CSettingBinary.BINtoSystemSettingData(CSettingBinary.SystemSettingDatatoBINForProject(src)),
                CSettingBinary.BINtoSystemSettingDataForUnit(CSettingBinary.SystemSettingDatatoBINForUnit(src, null, 0)) })
            {
                Assert.True(src.AutoStartData.Compare(back.AutoStartData));
                // All 10 capacity slots are compared, an empty slot counting as -1.
                for (int i = 0; i < 10; i++)
                {
                    Assert.Equal(src.BufferCapacityDataArray[i] == null ? -1 : src.BufferCapacityDataArray[i].iBufferCapacity,
                                 back.BufferCapacityDataArray[i] == null ? -1 : back.BufferCapacityDataArray[i].iBufferCapacity);
                }
            }
            // Drive flag 2 writes only the auto start and keeps the capacities of the file it starts from.
            byte[] unit = CSettingBinary.SystemSettingDatatoBINForUnit(src, null, 0);
            SystemSettingData other = new SystemSettingData();
            // Flag 2 merges into the bytes of the earlier file: capacities come from there, auto
            // start from the new data.
            SystemSettingData merged = CSettingBinary.BINtoSystemSettingDataForUnit(CSettingBinary.SystemSettingDatatoBINForUnit(other, unit, 2));
            Assert.Equal(64, merged.BufferCapacityDataArray[2].iBufferCapacity);
            Assert.False(merged.AutoStartData.BAutoStart);
            Assert.Equal(0, CSettingBinary.GetUnitFileType(unit));
        }

        [Theory]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_LCPU, "L26-BT")]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_QCPU, "Q26UDV")]
        public void SavedProjectKeepsEachRowsSizeAndTheUserFormat(ProjectPLCSeriesNo series, string model)
        {
            DataManager dm = CpuFolderTests.NewProject(series, model);
            LoggingSettingData s = Sample();
            s.DeviceDataArray[5] = new DeviceData { StrDeviceStart = "D200", DataType = DataType.String, ISize = 8 };
            // Each row shows the device record of its own slot, as the data page leaves them.
            s.IDeviceDataIndexArray[0] = 0;
            s.IDeviceDataIndexArray[3] = 3;
            s.IDeviceDataIndexArray[5] = 5;
            dm.SettingData.LoggingSettingDataArray[0] = s;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".LMD");
            try
            {
                SettingFileBinOut.GetInstance().ProjectFileSave(path);
                // Cleared before opening, so the values asserted must come from the file. Cleared
                // again in finally, so the next test finds an empty singleton.
                dm.Initilize();
                SettingFileBinOut.GetInstance().ProjectFileOpen(path);
                LoggingSettingData back = dm.SettingData.LoggingSettingDataArray[0];
                // The Word and DWord rows are each expected back with size 1, and the String row
                // keeps its 8.
                Assert.Equal(new[] { 1, 1, 8 }, new[] { back.DeviceDataArray[0].ISize, back.DeviceDataArray[3].ISize, back.DeviceDataArray[5].ISize });
                Assert.Equal(SaveFileSettingType.UserSetting, back.LoggingSaveData.BFormatSettingEnable);
                Assert.Equal(s.LoggingSaveData.strSaveFileFormat, back.LoggingSaveData.strSaveFileFormat);
            }
            finally
            {
                File.Delete(path);
                dm.Initilize();
            }
        }

        [Fact]
        public void BlockOfUnknownVersionIsRefused()
        {
            byte[] bin = CSettingBinary.LoggingSettingDataToUnitBinary(Sample(), 8);
            // Byte 64 is taken here as the block's version. 9 is past the highest version tested,
            // and reading must return null rather than throw.
            bin[64] = 9;
            Assert.Null(CSettingBinary.BINtoLoggingSettingDataForUnit(bin));
            // The version argument 9 is refused in the same way on the project side.
            Assert.Null(CSettingBinary.BINtoLoggingSettingData(CSettingBinary.LoggingSettingDatatoBINForProject(Sample()), 7, 9));
        }
    }
}
