/*
 * Saves a project to a temporary .LMD file through the SettingFileBinOut singleton, then checks
 * that reopening it brings back its settings, that damaged files are refused with an exception
 * whose type is named SettingFileBinOutException, that a refused file leaves the open project's
 * series alone, and which file names count as reserved. Every test first builds its project
 * through CpuFolderTests.NewProject, because the project state lives in the shared DataManager
 * singleton.
 */
using System;
using System.IO;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Project files (SettingFileBinOut): save and open of one project, refused files, reserved file names.
    /// One class, so the tests that share the DataManager instance run one after another.
    /// </summary>
    public class AppTests
    {
        private static string SavedProject(string comment)
        {
            CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_LCPU, "L26-BT").SettingData.StrComment = comment;
            // The GUID in "N" format gives each test its own file name, so no two runs write to
            // the same file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".LMD");
            SettingFileBinOut.GetInstance().ProjectFileSave(path);
            return path;
        }

        [Fact]
        public void SavedProjectOpensWithItsSettings()
        {
            string path = SavedProject("line comment");
            try
            {
                DataManager dm = DataManager.GetInstance();
                // The comment is changed before opening, so the later assert can only pass if the
                // value was read from the file.
                dm.SettingData.StrComment = "changed";
                SettingFileBinOut.GetInstance().ProjectFileOpen(path);
                Assert.Equal("line comment", dm.SettingData.StrComment);
                Assert.True(dm.ProjectData.ProjectFileData.IsLCPU());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(-1)]    // cut short: smaller than a header
        [InlineData(4)]     // first byte of the tool name in the header
        [InlineData(-2)]    // last byte of the compressed data: the checksum no longer matches
        public void OpenRefusesABrokenFile(int offset)
        {
            string path = SavedProject("comment");
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                // An offset of -1 is a marker for truncating the file to 100 bytes, not an index
                // into it.
                if (offset == -1)
                {
                    Array.Resize(ref bytes, 100);
                }
                else
                {
                    // A negative offset counts from the end: for a 500-byte file, -2 gives 500 - 2
                    // + 1 = 499, the last byte.
                    int at = offset >= 0 ? offset : bytes.Length + offset + 1;
                    // XOR with the nonzero 0x5A always changes the byte.
                    bytes[at] ^= 0x5A;
                }
                File.WriteAllBytes(path, bytes);
                Exception refused = Assert.ThrowsAny<Exception>(() => SettingFileBinOut.GetInstance().ProjectFileOpen(path));
                Assert.Equal("SettingFileBinOutException", refused.GetType().Name);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void BrokenFileKeepsTheOpenProjectSeries()
        {
            string path = SavedProject("comment");
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                bytes[bytes.Length - 1] ^= 0x5A;
                File.WriteAllBytes(path, bytes);
                // The RCPU project is opened after the file was written, so the assert shows that
                // a failed open keeps RCPU rather than the file's LCPU.
                DataManager dm = CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_RCPU, "R04CPU");
                Assert.ThrowsAny<Exception>(() => SettingFileBinOut.GetInstance().ProjectFileOpen(path));
                Assert.True(dm.ProjectData.ProjectFileData.IsRCPU());
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The cases show that a reserved device name is refused with or without an extension and
        /// in any letter case, while a name that only begins with one (CONFIG) or a folder named
        /// con is allowed.
        /// </summary>
        [Theory]
        [InlineData(@"C:\work\con.LMD", false)]
        [InlineData(@"C:\work\Lpt3", false)]
        [InlineData(@"C:\work\CONFIG.LMD", true)]
        [InlineData(@"C:\con\plant.LMD", true)]
        public void ReservedFileNamesAreRefused(string path, bool allowed)
        {
            CpuFolderTests.NewProject(ProjectPLCSeriesNo.ePLCSeries_LCPU, "L26-BT");
            Assert.Equal(allowed, SettingFileBinOut.ChkReservWord(path));
        }
    }
}
