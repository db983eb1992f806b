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
    /// The online jobs (connection, write/read/delete, logging operation, CPU files, forward) through
    /// the communication classes the forms call, against the simulated CPU in a temporary folder.
    /// Message boxes they show are answered by a timer and their texts kept (run under xvfb-run).
    /// </summary>
    public class OnlineJobsTests : CpuFolderTests
    {
        /// <summary>A project of the series with two logging settings, connected to the CPU.</summary>
        private static DataManager Project(ProjectPLCSeriesNo series, string model)
        {
            DataManager dm = DataManager.GetInstance();
            dm.ProjectData.ProjectFileData.PCSeriesData = series;
            dm.ProjectData.ProjectFileData.PCTypeData = model;
            dm.InitilizeDZ(IntPtr.Zero, 932, "test");
            dm.Initilize();
            for (int i = 0; i < 2; i++)
            {
                LoggingSettingData s = new LoggingSettingData();
                s.ICodePage = Encoding.Default.CodePage;
                s.StrLoggingName = "LINE" + (i + 1);
                s.DeviceDataArray[0] = new DeviceData();
                s.DeviceDataArray[0].StrDeviceStart = "D" + (100 * (i + 1));
                s.DeviceDataArray[0].DataType = DataType.Word;
                s.IDeviceDataIndexArray[0] = 0;
                s.LoggingSaveData.StrFileName = "LINE" + (i + 1);
                dm.SettingData.LoggingSettingDataArray[i] = s;
            }
            return dm;
        }

        /// <summary>The selection the settings form makes: both logging settings on the memory.</summary>
        private static DZClientlibCommunicationData Selection(PLCDriveNo drive)
        {
            DZClientlibCommunicationData data = new DZClientlibCommunicationData();
            data.DriveNo = drive;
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

        /// <summary>
        /// Runs the action while a timer answers each message box it shows; returns their texts.
        /// </summary>
        private static List<string> Answering(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown.Add(string.Join("|", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.Name + "=" + f.GetValue(box))));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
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
            DataManager dm = Project(series, model);
            uint ret = 1;
            Assert.Single(Answering(() => ret = new PLCCommunicationWirte(m_owner, Selection(drive)).Execute(false)));
            Assert.Equal(0u, ret);
            DZClientlibCommunicationData read = OnCpu(drive);
            Assert.Equal(new[] { "LINE1", "LINE2" }, Names(read));

            // Read back into a project that lost them.
            dm.SettingData.LoggingSettingDataArray[0] = dm.SettingData.LoggingSettingDataArray[1] = null;
            Answering(() => ret = new PLCCommunicationRead(m_owner, read).Execute(false));
            Assert.Equal(0u, ret);
            Assert.Equal("D200", dm.SettingData.LoggingSettingDataArray[1].DeviceDataArray[0].StrDeviceStart);

            Answering(() => ret = new PLCCommunicationDelete(m_owner, Selection(drive)).Execute(false));
            Assert.Equal(0u, ret);
            Assert.Empty(Names(OnCpu(drive)));
        }

        [Theory]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU", PLCDriveNo.SD_CARD)]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_FX5CPU, "FX5U", PLCDriveNo.PLCDRIVE_NO_ROM)]
        [InlineData(ProjectPLCSeriesNo.ePLCSeries_QCPU, "Q03UDV", PLCDriveNo.PLCDRIVE_NO_ROM)]
        public void LoggingStartsPausesAndStopsAsTheMonitorShows(ProjectPLCSeriesNo series, string model, PLCDriveNo drive)
        {
            Project(series, model);
            Answering(() => new PLCCommunicationWirte(m_owner, Selection(drive)).Execute(false));
            DZClientlibCommunication com = new DZClientlibCommunication();
            DZClientlibCommunicationData op = new DZClientlibCommunicationData();
            op.DriveNo = drive;
            Assert.Equal(0u, com.getUnitDataSetting(op, DZClientlibCommunication.ScreenType.LOGGING));
            Func<string> monitor = () =>
            {
                DZClientlibCommunicationData shown = new DZClientlibCommunicationData();
                com.getLoggingData(shown);
                Assert.Equal(shown.loggingOperationError[0], shown.loggingOperationError[1]);
                return shown.loggingOperationError[0];
            };
            List<string> states = new List<string> { monitor() };
            Assert.Equal(0u, com.loggingExtern(op));
            states.Add(monitor());
            Assert.Equal(0u, com.loggingPassStop(op));
            states.Add(monitor());
            Assert.Equal(0u, com.loggingStop(op));
            states.Add(monitor());
            // Stopped, running, paused, stopped again, each shown as such.
            Assert.Equal(states[0], states[3]);
            Assert.Equal(3, states.Take(3).Distinct().Count());
        }
    }
}
