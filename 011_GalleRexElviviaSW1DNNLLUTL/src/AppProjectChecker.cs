using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// プロジェクトを扱える実行環境か判定する
    /// </summary>
    public static class AppProjectChecker
    {
        /// <summary>
        /// RCPU/FX5CPUの通信ライブラリ(EasySocketW)を使えるOSならtrueを返す。
        /// Windowsでは6.1(Windows 7)以降、それ以外の環境では代替の通信部品が動くのでtrue。
        /// </summary>
        public static bool IsSupportOSForEasySockeW()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
            {
                return os.Platform == PlatformID.Unix || os.Platform == PlatformID.MacOSX;
            }
            return os.Version >= new Version(6, 1);
        }
    }
}
