/*
 * Tests DataManager's static checks and its edit state on the shared singleton. Each test first
 * starts a fresh project of one series through CpuFolderTests.NewProject. The checks return a
 * result whose IsError flag and ErrorList entries the tests read. The count test fills the logging
 * slots up to the series maximum. The change test nests StartChange calls to show that one
 * Rollback undoes only the innermost change, and that Commit keeps the rest.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DataManager: device name checks per series, the setting-count limit, changes rolled back and committed, the save file name format.
    /// One class, so the tests that share the DataManager instance run one after another.
    /// </summary>
    public class DataManagerTests
    {
        private static DataManager Project(ProjectPLCSeriesNo series)
        {
            // An empty model name is passed, so only the series is set.
            return CpuFolderTests.NewProject(series, "");
        }

        /// <summary>
        /// Each row gives two devices the series accepts and one it refuses.
        /// </summary>
        [Theory]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_QCPU, "D100", "X1FFF", "X2000")]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_LCPU, "K4M0", "SM2047", "D1.G")]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_RCPU, "D100", "M0", "QQ1")]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_FX5CPU, "D100", "X17", "X8")]
        public void DeviceCheckAcceptsTheSeriesDevicesAndRejectsOthers(ProjectPLCSeriesNo series, string good1, string good2, string bad)
        {
            Project(series);
            Assert.False(DataManager.CheckDevice(good1, DeviceCheckMode.NO_FLAG).IsError);
            Assert.False(DataManager.CheckDevice(good2, DeviceCheckMode.NO_FLAG).IsError);
            Assert.True(DataManager.CheckDevice(bad, DeviceCheckMode.NO_FLAG).IsError);
        }

        [Fact]
        public void DeviceEndFollowsTheDataTypeAndStopsAtTheRange()
        {
            Project(ProjectPLCSeriesNo.ePLCSeries_QCPU);
            // A DWord spans two words, so D100 ends at D101. On bit devices it spans 32 bits, so
            // M0 ends at M31.
            Assert.Equal("D101", DataManager.GetDeviceEnd("D100", DataType.DWord, 1));
            Assert.Equal("M31", DataManager.GetDeviceEnd("M0", DataType.DWord, 1));
            // The end would fall past the range of SD, so no end is returned.
            Assert.Null(DataManager.GetDeviceEnd("SD2047", DataType.DWord, 1));
            // The device name is normalized: upper case, and the leading zeros are dropped from
            // both numbers.
            Assert.Equal(@"U3\G100", DataManager.ConvertToCorrectDeviceName(@"u03\g0100"));
        }

        [Fact]
        public void SettingCountIsLimitedToTheSeriesMaximum()
        {
            DataManager dm = Project(ProjectPLCSeriesNo.ePLCSeries_RCPU);
            int max = dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            int index;
            for (int i = 0; i < max; i++)
            {
                // The index returned is the first free slot, which equals i because the slots are
                // filled in order.
                Assert.False(DataManager.CheckAddSettingCount(SettingType.Logging, out index).IsError);
                Assert.Equal(i, index);
                dm.SettingData.LoggingSettingDataArray[index] = new LoggingSettingData();
            }
            // Once all max slots are used the check is an error, and index is -1.
            Assert.True(DataManager.CheckAddSettingCount(SettingType.Logging, out index).IsError);
            Assert.Equal(-1, index);
            // Exactly the maximum number of settings is not an error.
            Assert.False(DataManager.CheckSettingCount().IsError);
        }

        [Fact]
        public void ChangeRolledBackIsDroppedAndCommittedIsKept()
        {
            DataManager dm = Project(ProjectPLCSeriesNo.ePLCSeries_FX5CPU);
            dm.StartChange();
            dm.SettingData.LoggingSettingDataArray[0] = new LoggingSettingData();
            Assert.Equal(DataManagerStatusType.Editing, dm.Status);
            // Undoes the assignment made since StartChange, so the slot is null again.
            dm.Rollback();
            Assert.Null(dm.SettingData.LoggingSettingDataArray[0]);

            dm.StartChange();
            dm.SettingData.LoggingSettingDataArray[0] = new LoggingSettingData();
            dm.StartChange();
            dm.SettingData.LoggingSettingDataArray[1] = new LoggingSettingData();
            // Undoes only the inner change, which is slot 1. Commit then keeps the outer change in
            // slot 0.
            dm.Rollback();
            dm.Commit();
            Assert.Equal(DataManagerStatusType.Confirmed, dm.Status);
            Assert.NotNull(dm.SettingData.LoggingSettingDataArray[0]);
            Assert.Null(dm.SettingData.LoggingSettingDataArray[1]);
        }

        [Fact]
        public void LabelCheckRefusesBadNamesWithALabelError()
        {
            Project(ProjectPLCSeriesNo.ePLCSeries_RCPU);
            Assert.False(DataManager.CheckLabel("Label_1", DeviceCheckMode.General).IsError);
            // The bad names are one with a leading digit, one with a space, and one that is a
            // device name.
            foreach (string bad in new[] { "1Label", "Lab el", "D100" })
            {
                Assert.IsType<GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.Error.LabelCheckError>(DataManager.CheckLabel(bad, DeviceCheckMode.General).ErrorList[0]);
            }
        }

        [Fact]
        public void SaveFileNameFormatTakesThePageDefaultsAndRefusesWhatItsMessagesName()
        {
            Assert.False(DataManager.CheckSaveFileNameFormat("YYYYMMDD_ddd_hhmmss").IsError);
            // An empty format is accepted.
            Assert.False(DataManager.CheckSaveFileNameFormat("").IsError);
            // An unclosed quote gives the consistency error, a slash gives the format error, and
            // unquoted text gives the quotation error.
            Assert.IsType<GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error.SaveFileNameFormatCheckQuotationConsistencyError>(DataManager.CheckSaveFileNameFormat("\"PUMP_YYYYMMDD").ErrorList[0]);
            Assert.IsType<GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error.SaveFileNameFormatCheckError>(DataManager.CheckSaveFileNameFormat("\"PUMP\"/YYYYMMDD").ErrorList[0]);
            Assert.IsType<GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error.SaveFileNameFormatCheckQuotationError>(DataManager.CheckSaveFileNameFormat("PUMP_YYYYMMDD").ErrorList[0]);
        }
    }
}
