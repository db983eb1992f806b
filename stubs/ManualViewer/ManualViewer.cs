// Stand-in for the manual viewer library that the main window's Help menu calls to open the
// user's manual: it finds the viewer program that the registry names and starts it on the manual
// of the project's series, in the display language.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.ManualViewer
{
    /// <summary>
    /// Finds and starts the manual viewer.
    /// </summary>
    public class ManualViewer
    {
        /// <summary>
        /// Key under HKEY_CURRENT_USER that names the installed viewer program.
        /// </summary>
        private const string RegistryKeyName = @"Software\ManualViewer";

        /// <summary>
        /// Value of that key holding the viewer program's path.
        /// </summary>
        private const string RegistryValueName = "ExePath";

        /// <summary>
        /// Gets the viewer program's path.
        /// </summary>
        /// <param name="exePath">receives the path when the viewer is installed</param>
        /// <returns>1 when the viewer is installed, 0 when not</returns>
        public int GetFilePath(ref string exePath)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyName))
            {
                string path = (key == null) ? null : key.GetValue(RegistryValueName) as string;
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return 0;
                }
                exePath = path;
                return 1;
            }
        }

        /// <summary>
        /// Starts the viewer on a manual.
        /// </summary>
        /// <param name="exePath">viewer program</param>
        /// <param name="owner">window the viewer opens over</param>
        /// <param name="language">display language (culture name)</param>
        /// <param name="manualId">ID of the manual to open</param>
        /// <returns>1 when the viewer started, 0 when it could not</returns>
        public int OpenEManual(string exePath, IntPtr owner, string language, string manualId)
        {
            string args = string.Format("/owner {0} /lang \"{1}\" /id \"{2}\"", owner.ToInt64(), language, manualId);
            try
            {
                using (Process process = Process.Start(new ProcessStartInfo(exePath, args) { UseShellExecute = false }))
                {
                    return (process == null) ? 0 : 1;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
