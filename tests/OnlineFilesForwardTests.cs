/*
 * Exercises the communication layer's file listing, download, delete and forward test calls
 * against the simulated CPU. Its SD card and FTP servers are folders under m_dir, which
 * CpuFolderTests provides. xUnit builds a new instance for each test, so the constructor shows
 * m_owner and starts an R04CPU project before every test. List turns the file list call into
 * sorted display names, so the assertions do not depend on the order in which the folder yields
 * files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Browsing the CPU's files and the forward (FTP) state, through the classes the forms call,
    /// against the simulated CPU in a temporary folder (run under xvfb-run: progress dialogs show).
    /// </summary>
    public class OnlineFilesForwardTests : CpuFolderTests
    {
        public OnlineFilesForwardTests()
        {
            m_owner.Show();
            NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
        }

        private static string[] List(string dir)
        {
            // files starts empty and is replaced through ref by the call; a nonzero return fails
            // the test.
            STFILELIST_LLUTIL[] files = new STFILELIST_LLUTIL[0];
            int max = 1000;
            Assert.Equal(0u, DataManager.GetAllFileListForLFN(dir, ref files, ref max));
            // An entry with a long file name uses it; otherwise the short name is used, trimmed of
            // padding.
            return files.Select(f => f.szLongFileName.Length > 0 ? f.szLongFileName : f.szFileName.Trim()).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void CpuFilesAreListedDownloadedAndDeleted()
        {
            // The listing below shows that the SDCard folder serves the SDMEMORY drive, with
            // \LOGGING\LOG01\ mapping to nested folders.
            string cpuDir = Path.Combine(m_dir, "SDCard", "LOGGING", "LOG01");
            Directory.CreateDirectory(cpuDir);
            File.WriteAllText(Path.Combine(cpuDir, "LOG01_00001.CSV"), "Date,D100");
            File.WriteAllText(Path.Combine(cpuDir, "LOG01_00002.CSV"), "Date,D200");
            string pc = Path.Combine(m_dir, "pc") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(pc);
            DZClientlibCommunication com = new DZClientlibCommunication();

            Assert.Equal(0u, DataManager.GetInstance().SetDriveData(PLCDriveNo.SDMEMORY));
            Assert.Equal(new[] { "LOG01_00001.CSV", "LOG01_00002.CSV" }, List("\\LOGGING\\LOG01\\"));
            // LOG01_00002.CSV is downloaded under the new PC name B.CSV; its content confirms that
            // the right file came.
            Assert.Equal(0u, com.LoadFileFromPLC("\\LOGGING\\LOG01\\", new[] { "LOG01_00002.CSV" }, pc, new[] { "B.CSV" }, PLCDriveNo.SDMEMORY));
            Assert.Equal("Date,D200", File.ReadAllText(pc + "B.CSV"));
            // After the delete, only the second file is left in the listing.
            Assert.Equal(0u, com.DeleteFileFroPLC("\\LOGGING\\LOG01\\LOG01_00001.CSV", PLCDriveNo.SDMEMORY));
            Assert.Equal(new[] { "LOG01_00002.CSV" }, List("\\LOGGING\\LOG01\\"));
        }

        [Fact]
        public void ForwardTestReachesTheServerAndAFailureIsKeptInTheHistory()
        {
            // The backslash directory becomes nested folders under FtpServers\ftp1, where the
            // forward test leaves exactly one file.
            FtpData ftp = new FtpData { StrFtpServerName = "ftp1", StrDirectry = "log\\line1", PLCSeries = ProjectPLCSeriesNo.ePLCSeries_RCPU };
            Assert.Equal(0u, DZClientlibCommunication.ExecForwardTest(1, ftp));
            Assert.Single(Directory.GetFiles(Path.Combine(m_dir, "FtpServers", "ftp1", "log", "line1")));
            STFORDSTATE_LLUTIL[] states = null;
            Assert.Equal(0u, DZClientlibCommunication.GetForwardState(ref states));
            // The first state entry must show server ftp1 with a completion count of 1 and state
            // 0.
            Assert.Equal(new object[] { "ftp1", 1u, (ushort)0 }, new object[] { states[0].strSrvName, states[0].dwCompNum, states[0].wState });

            // A server that cannot be reached: the failure is kept in the error history until cleared.
            File.WriteAllText(Path.Combine(m_dir, "FtpServers", "ftp2"), "");
            // ftp2 exists as a plain file where a server folder would be, so the forward test to
            // it fails.
            ftp.StrFtpServerName = "ftp2";
            Assert.NotEqual(0u, DZClientlibCommunication.ExecForwardTest(2, ftp));
            // The 20 slots are filled through ref. Exactly one non-null entry is expected before
            // ClearErrHistory, and none after it.
            STFORDHISTORY_LLUTIL[] history = new STFORDHISTORY_LLUTIL[20];
            Assert.Equal(0u, DZClientlibCommunication.GetErrHistoryData(ref history));
            Assert.Single(history.Where(h => h != null));
            Assert.Equal(0u, DZClientlibCommunication.ClearErrHistory());
            Assert.Equal(0u, DZClientlibCommunication.GetErrHistoryData(ref history));
            Assert.All(history, Assert.Null);
        }
    }
}
