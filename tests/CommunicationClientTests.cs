using System;
using System.IO;
using System.Linq;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client libraries, called as DataManager calls them, against the simulated CPU in a
    /// temporary folder.
    /// </summary>
    public class CommunicationClientTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "CpuPlatformTest" + Guid.NewGuid().ToString("N"));

        public CommunicationClientTests()
        {
            Environment.SetEnvironmentVariable("CPUPLATFORM_DIR", m_dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CPUPLATFORM_DIR", null);
            if (Directory.Exists(m_dir))
            {
                Directory.Delete(m_dir, true);
            }
        }

        private static STLOGGINGPARAFILEDUM[] Files(int id, string name, byte[] data)
        {
            STLOGGINGPARAFILEDUM[] files = Enumerable.Range(0, 11).Select(i => new STLOGGINGPARAFILEDUM()).ToArray();
            files[id].strFileName = name;
            files[id].lpbFileData = data;
            files[id].lFileDataSize = data.Length;
            return files;
        }

        private static CDZClientlib2 OpenRCpu()
        {
            CDZClientlib2 client = new CDZClientlib2();
            Assert.Equal(0u, client.Initialize(IntPtr.Zero, 932, "Tests", "RCPU"));
            Assert.Equal(0u, client.SetDriveData(2));
            Assert.Equal(0u, client.DataLoggingOpen());
            return client;
        }

        [Fact]
        public void SettingWrittenIsReadBackAndDeleted()
        {
            byte[] data = { 1, 2, 3, 4, 5 };
            ushort sts = 0;
            int[] errors = new int[11];
            using (CDZClientlib2 client = OpenRCpu())
            {
                Assert.Equal(0u, client.DataLoggingWrite(0, 0, 1 << 3, Files(3, "LOG03.LIS", data)));
                Assert.Equal(0u, client.DataLoggingGetWriteResult(ref sts, ref errors));

                int size = 0, offset = 0;
                Assert.Equal(0u, client.DataLoggingRead(@"\$MELPRJ$\LOG03.LIS"));
                Assert.Equal(0u, client.DataLoggingGetSize(ref size));
                byte[] read = new byte[size];
                Assert.Equal(0u, client.DataLoggingGetData(ref offset, ref size, read));
                Assert.Equal(data, read);

                Assert.Equal(0u, client.DataLoggingDeletion(0, 0, 1 << 3, Files(3, "LOG03.LIS", new byte[0]), ref sts, ref errors));
                Assert.Equal(CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR, client.DataLoggingRead(@"\$MELPRJ$\LOG03.LIS"));
            }
        }

        [Fact]
        public void ReadingASettingNeverWrittenFailsWithFileNotFound()
        {
            int progress = 0;
            using (CDZClientlib client = new CDZClientlib())
            {
                Assert.Equal(0u, client.Initialize(IntPtr.Zero, 932, "Tests"));
                Assert.Equal(0u, client.SetDriveData(4));
                Assert.Equal(0u, client.DataLoggingOpen());
                Assert.Equal(CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR, client.DataLoggingRead("LOG01.QLG"));
                Assert.Equal(CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR, client.DataLoggingGetProgress(ref progress));
                Assert.Equal(0x010A41C7u, client.GetNaviErrorCode());
            }
        }

        [Fact]
        public void LoggingRunsPausesAndStopsWithItsStateReported()
        {
            ushort sts = 0;
            int[] errors = new int[11];
            STWORKDEVICE_NO65 status = new STWORKDEVICE_NO65();
            using (CDZClientlib client = new CDZClientlib())
            {
                Assert.Equal(0u, client.Initialize(IntPtr.Zero, 932, "Tests"));
                Assert.Equal(0u, client.SetDriveData(2));
                Assert.Equal(0u, client.DataLoggingOpen());
                Assert.Equal(0u, client.DataLoggingWrite(0, 0, 1 << 1, Files(1, "LOG01.QLG", new byte[] { 9 })));
                Assert.Equal(0u, client.DataLoggingRegist(1 << 1, ref sts, ref errors));
                Assert.Equal(0u, client.DataLoggingRun(1 << 1));
                client.WorkDevice065Read(ref status);
                Assert.Equal(2, status.acIndividualData[0].wLoggingStatus);

                // A running logging's setting file cannot be overwritten, nor registered again.
                client.DataLoggingWrite(0, 0, 1 << 1, Files(1, "LOG01.QLG", new byte[] { 8 }));
                Assert.Equal(CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE, client.DataLoggingGetWriteResult(ref sts, ref errors));
                Assert.Equal(1 << 1, sts);
                client.DataLoggingRegist(1 << 1, ref sts, ref errors);
                Assert.Equal(17009, errors[1]);

                Assert.Equal(0u, client.DataLoggingStop(1 << 1));
                client.WorkDevice065Read(ref status);
                Assert.Equal(3, status.acIndividualData[0].wLoggingStatus);

                Assert.Equal(0u, client.DataLoggingFree(2, 1 << 1, ref sts, ref errors));
                client.WorkDevice065Read(ref status);
                Assert.Equal(1, status.acIndividualData[0].wLoggingStatus);
                Assert.Equal(0, status.acIndividualData[1].wLoggingStatus);
            }
        }

        [Fact]
        public void ConnectionSettingsSetAreReadBack()
        {
            int unit = 0, protocol = 0, io = 0, timeout = 0, multi = 0, port = 0, baud = 0;
            ushort retry = 0;
            string host = string.Empty;
            using (CDZClientlib2 client = OpenRCpu())
            {
                Assert.Equal(0u, client.SetCnctInfo(2, 1, "192.168.3.39", 0x3E1, 30, 3, 1, 5007, 115200));
                Assert.Equal(0u, client.GetCnctInfo(ref unit, ref protocol, ref host, ref io, ref timeout, ref retry, ref multi, ref port, ref baud));
                Assert.Equal(new object[] { 2, 1, "192.168.3.39", 0x3E1, 30, (ushort)3, 1, 5007, 115200 }, new object[] { unit, protocol, host, io, timeout, retry, multi, port, baud });
            }
        }

        [Fact]
        public void FileIsListedReadAndDeleted()
        {
            ushort sts = 0;
            int[] errors = new int[11];
            using (CDZClientlib2 client = OpenRCpu())
            {
                client.DataLoggingWrite(0, 0, 1, Files(0, "LOGCOM.LCS", new byte[] { 7, 7 }));
                STFILELIST_LLUTIL[] list = new STFILELIST_LLUTIL[0];
                int count = 1024;
                Assert.Equal(0u, client.GetAllFileListForLFN(@"\$MELPRJ$\", ref list, ref count));
                Assert.Equal(1, count);
                Assert.Equal("LOGCOM.LCS", list[0].szFileName);
                Assert.Equal(2, list[0].lFileSize);

                Assert.Equal(0u, client.DataLoggingRead(@"\$MELPRJ$\LOGCOM.LCS"));
                Assert.Equal(0u, client.Delete(@"\$MELPRJ$\LOGCOM.LCS"));
                Assert.Equal(0u, client.GetAllFileListForLFN(@"\$MELPRJ$\", ref list, ref count));
                Assert.Equal(0, count);
            }
        }
    }
}
