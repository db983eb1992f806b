using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Logging settings written to the CPU, read back and deleted through the communication classes the
    /// forms call, against the simulated CPU in a temporary folder (run under xvfb-run).
    /// </summary>
    public class OnlineJobsTests : CpuFolderTests
    {
        /// <summary>The selection the settings form makes: both logging settings on the memory (L/Q: and the common settings).</summary>
        private static DZClientlibCommunicationData Selection(PLCDriveNo drive)
        {
            DZClientlibCommunicationData data = new DZClientlibCommunicationData();
            data.DriveNo = drive;
            data.isBuffer = !DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU();
            for (int i = 0; i < 2; i++)
            {
                LoggingSettingData s = DataManager.GetInstance().SettingData.LoggingSettingDataArray[i];
                data.isLoggingSetting[i] = true;
                data.loggingSettingFileNum[i] = i + 1;
                data.loggingSettingFilename[i] = s.StrLoggingName;
                data.loggingSettingKind[i] = s.StrLoggingType;
            }
            return data;
        }

        /// <summary>The settings the CPU holds on the memory, as the settings form lists them for a read.</summary>
        private static DZClientlibCommunicationData OnCpu(PLCDriveNo drive)
        {
            DZClientlibCommunicationData data = new DZClientlibCommunicationData();
            data.DriveNo = drive;
            new DZClientlibCommunication().getUnitDataSetting(data, DZClientlibCommunication.ScreenType.LoggingSettingRead);
            return data;
        }

        private static string[] Names(DZClientlibCommunicationData data)
        {
            return Enumerable.Range(0, 10).Where(i => data.isLoggingSetting[i]).Select(i => data.loggingSettingFilename[i]).ToArray();
        }

        [Theory]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU", PLCDriveNo.SD_CARD)]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_FX5CPU, "FX5U", PLCDriveNo.PLCDRIVE_NO_ROM)]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_QCPU, "Q03UDV", PLCDriveNo.PLCDRIVE_NO_ROM)]
        public void SettingsWrittenToTheCpuAreReadBackAndDeleted(ProjectPLCSeriesNo series, string model, PLCDriveNo drive)
        {
            DataManager dm = DataManager.GetInstance();
            OnlineOperationTests.Written(series, model, null);
            uint ret = 1;
            Assert.Single(OnlineOperationTests.Answering(() => ret = new PLCCommunicationWirte(m_owner, Selection(drive)).Execute(false)));
            Assert.Equal(0u, ret);
            DZClientlibCommunicationData read = OnCpu(drive);
            Assert.Equal(new[] { "LINE1", "LINE2" }, Names(read));

            // Read back into a project that lost them.
            dm.SettingData.LoggingSettingDataArray[0] = dm.SettingData.LoggingSettingDataArray[1] = null;
            OnlineOperationTests.Answering(() => ret = new PLCCommunicationRead(m_owner, read).Execute(false));
            Assert.Equal(0u, ret);
            // The data page lists row i as DeviceDataArray[IDeviceDataIndexArray[i]].
            LoggingSettingData back = dm.SettingData.LoggingSettingDataArray[1];
            Assert.Equal("D200", back.DeviceDataArray[back.IDeviceDataIndexArray[0]].StrDeviceStart);

            OnlineOperationTests.Answering(() => ret = new PLCCommunicationDelete(m_owner, Selection(drive)).Execute(false));
            Assert.Equal(0u, ret);
            Assert.Empty(Names(OnCpu(drive)));
        }

        /// <summary>The CPU has what its series offers: an L setting in the user file name format and an R setting kept on the SD card are written.</summary>
        [Theory]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_LCPU, "L26-BT")]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU")]
        public void SettingsUsingTheCpuFunctionsAreWritten(ProjectPLCSeriesNo series, string model)
        {
            DZClientlibCommunicationData data = OnlineOperationTests.Written(series, model, null);
            LoggingSettingData s = DataManager.GetInstance().SettingData.LoggingSettingDataArray[0];
            s.LoggingSaveData.BFormatSettingEnable = SaveFileSettingType.On;
            if (series == ProjectPLCSeriesNo.ePLCSeries_RCPU)
            {
                s.LoggingTypeData.MemoryType = MemoryType.SecureDigital;
            }
            uint ret = 1;
            Assert.Single(OnlineOperationTests.Answering(() => ret = new PLCCommunicationWirte(m_owner, data).Execute(false)));
            Assert.Equal(0u, ret);
            Assert.Equal(2, Directory.GetFiles(m_dir, "LOG0?.*", SearchOption.AllDirectories).Length);
        }

        /// <summary>A write refused before it starts (file transfer on a CPU without an SD card) leaves nothing on the CPU.</summary>
        [Fact]
        public void RefusedWriteWritesNothing()
        {
            DZClientlibCommunicationData data = OnlineOperationTests.Written(ProjectPLCSeriesNo.ePLCSeries_QCPU, "Q03UDV", null);
            data.isLoggingFtpSettingEnable[0] = true;
            Directory.Delete(Path.Combine(m_dir, "SDCard"), true);
            uint ret = 0;
            Assert.Single(OnlineOperationTests.Answering(() => ret = new PLCCommunicationWirte(m_owner, data).Execute(false)));
            Assert.Equal(CDZClientlibErr.DNaviZERO_USERCANCEL, ret);
            Assert.Empty(Directory.GetFiles(m_dir, "LOG0?.*", SearchOption.AllDirectories));
        }

        /// <summary>Two settings written again together under one logging name: the write stops and the CPU keeps the old ones.</summary>
        [Fact]
        public void SettingsSharingALoggingNameAreNotWrittenTogether()
        {
            DZClientlibCommunicationData data = OnlineOperationTests.Written(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU", m_owner);
            DataManager.GetInstance().SettingData.LoggingSettingDataArray[1].StrLoggingName = "LINE1";
            uint ret = 0;
            Assert.Single(OnlineOperationTests.Answering(() => ret = new PLCCommunicationWirte(m_owner, data).Execute(false)));
            Assert.Equal(CDZClientlibErr.DNaviZERO_USERCANCEL, ret);
            Assert.Equal(new[] { "LINE1", "LINE2" }, Names(OnCpu(PLCDriveNo.PLCDRIVE_NO_ROM)));
        }

        /// <summary>Logging operation's "SD memory card Free (K bytes)" on R: the card's free space in kilobytes.</summary>
        [Fact]
        public void RSeriesShowsTheSdCardFreeSpaceInKilobytes()
        {
            OnlineOperationTests.Written(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU", m_owner);
            long kb = DriveInfo.GetDrives().Where(d => Path.GetFullPath(m_dir).StartsWith(d.RootDirectory.FullName))
                .OrderByDescending(d => d.RootDirectory.FullName.Length).First().AvailableFreeSpace / 1024;
            Assert.InRange(DZClientlibCommunication.GetPLCSDEmpty(), kb * 99 / 100, kb * 101 / 100);
        }
    }
}
