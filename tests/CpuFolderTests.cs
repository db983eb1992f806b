using System;
using System.IO;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace Tests
{
    /// <summary>
    /// Base of the test classes that run against the simulated CPU: it keeps its memories in a temporary folder of
    /// the test's own, an owner window is at hand for the forms, and the project is reset afterwards.
    /// </summary>
    public abstract class CpuFolderTests : IDisposable
    {
        protected readonly string m_dir = Path.Combine(Path.GetTempPath(), "Cpu" + Guid.NewGuid().ToString("N"));
        protected readonly Form m_owner = new Form();

        protected CpuFolderTests()
        {
            Environment.SetEnvironmentVariable("CPUPLATFORM_DIR", m_dir);
        }

        /// <summary>An empty project of the series and model, connected to the CPU client.</summary>
        internal static DataManager NewProject(ProjectPLCSeriesNo series, string model)
        {
            DataManager dm = DataManager.GetInstance();
            dm.ProjectData.ProjectFileData.PCSeriesData = series;
            dm.ProjectData.ProjectFileData.PCTypeData = model;
            dm.InitilizeDZ(IntPtr.Zero, 932, "test");
            dm.Initilize();
            return dm;
        }

        public void Dispose()
        {
            m_owner.Dispose();
            DataManager.GetInstance().Initilize();
            Environment.SetEnvironmentVariable("CPUPLATFORM_DIR", null);
            if (Directory.Exists(m_dir))
            {
                Directory.Delete(m_dir, true);
            }
        }
    }
}
