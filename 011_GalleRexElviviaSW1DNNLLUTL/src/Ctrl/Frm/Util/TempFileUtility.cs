/*
 * Builds a full path for a file inside the application's install folder, read from a registry
 * value under HKEY_LOCAL_MACHINE, and returns an empty string if anything fails.
 */
using System;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util
{
    public class TempFileUtility
    {
        /// <summary>
        /// テンポラリーファイル名作成メソッド
        /// </summary>
        /// <param name="filename">一時ファイル名</param>
        /// <returns>作成したテンポラリーファイル名</returns>
        public static string createTempMovieFile(string filename)
        {
            string returnfile = "";
            try 
            {
                RegistryKey regKey = null;

                try 
                {
                    regKey = Registry.LocalMachine.OpenSubKey(Resources.CurrentVersionRegistry);
                    // If the value is absent, the current working directory is used instead.
                    string strCurrentVersionInstallPath = (string)regKey.GetValue(Resources.CurrentVersionInstallPathRegistryKey, System.IO.Directory.GetCurrentDirectory());
                    // Trailing backslashes are removed so that exactly one separator comes before
                    // filename.
                    strCurrentVersionInstallPath = strCurrentVersionInstallPath.TrimEnd(new char[] { '\\' });
                    returnfile = strCurrentVersionInstallPath + "\\" + filename;
                 } 
                finally 
                {
                    if (regKey != null) 
                    {
                        regKey.Close();
                    }
                }
            } 
            catch {}
            
            // Any exception, including a subkey that cannot be opened, leaves returnfile empty.
            return returnfile;
        }
    }
}
