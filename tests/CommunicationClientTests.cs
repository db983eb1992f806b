/*
 * Drives the L/Q client library the way DataManager calls it: Initialize, SetDriveData, then
 * DataLoggingOpen, each returning 0 on success, against the simulated CPU folder that the
 * CpuFolderTests base class provides. One test reads a setting that was never written; the other
 * takes one logging through write, register, run, stop and free, reading its state after each step
 * with WorkDevice065Read.
 */
using System;
using System.Linq;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The L/Q client library, called as DataManager calls it, against the simulated CPU in a
    /// temporary folder (the R/FX5 client is tested in OnlineJobsTests).
    /// </summary>
    public class CommunicationClientTests : CpuFolderTests
    {
        /// <summary>
        /// Builds the 11 file entries that DataLoggingWrite takes and fills only slot id, to match
        /// a logging mask of 1 &lt;&lt; id.
        /// </summary>
        private static STLOGGINGPARAFILEDUM[] Files(int id, string name, byte[] data)
        {
            STLOGGINGPARAFILEDUM[] files = Enumerable.Range(0, 11).Select(i => new STLOGGINGPARAFILEDUM()).ToArray();
            files[id].strFileName = name;
            files[id].lpbFileData = data;
            files[id].lFileDataSize = data.Length;
            return files;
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
                // The failed read is also reported by the following progress query, and
                // GetNaviErrorCode then gives the detailed code.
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
                // The mask 1 << 1 = 2 selects logging 1, matching the slot that Files(1, ...)
                // filled.
                Assert.Equal(0u, client.DataLoggingWrite(0, 0, 1 << 1, Files(1, "LOG01.QLG", new byte[] { 9 })));
                Assert.Equal(0u, client.DataLoggingRegist(1 << 1, ref sts, ref errors));
                Assert.Equal(0u, client.DataLoggingRun(1 << 1));
                client.WorkDevice065Read(ref status);
                // The state read back for this logging is 2 while running, 3 after stopping and 1
                // after freeing.
                Assert.Equal(2, status.acIndividualData[0].wLoggingStatus);

                // A running logging's setting file cannot be overwritten, nor registered again.
                client.DataLoggingWrite(0, 0, 1 << 1, Files(1, "LOG01.QLG", new byte[] { 8 }));
                // The refusal shows in DataLoggingGetWriteResult, whose sts holds the mask of the
                // refused loggings, here 2.
                Assert.Equal(CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE, client.DataLoggingGetWriteResult(ref sts, ref errors));
                Assert.Equal(1 << 1, sts);
                client.DataLoggingRegist(1 << 1, ref sts, ref errors);
                // The per-logging error array is indexed by logging number, so the refused
                // registration's code sits in errors[1].
                Assert.Equal(17009, errors[1]);

                Assert.Equal(0u, client.DataLoggingStop(1 << 1));
                client.WorkDevice065Read(ref status);
                Assert.Equal(3, status.acIndividualData[0].wLoggingStatus);

                Assert.Equal(0u, client.DataLoggingFree(2, 1 << 1, ref sts, ref errors));
                client.WorkDevice065Read(ref status);
                Assert.Equal(1, status.acIndividualData[0].wLoggingStatus);
                // The second status entry stays 0 throughout, since only one logging was used.
                Assert.Equal(0, status.acIndividualData[1].wLoggingStatus);
            }
        }
    }
}
