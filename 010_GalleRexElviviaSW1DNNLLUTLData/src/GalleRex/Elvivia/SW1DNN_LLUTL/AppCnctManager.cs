/*
 * Reads PLC connection settings for EasySocketW communication and passes them to the DataManager
 * singleton. SetCnctInfo stops at once when the project does not support EasySocketW. Otherwise it
 * loads registry startup data for the PC series, fills nine values through GetCnctInfo by
 * reference and hands them unchanged to DataManager.SetCnctInfo. SetCnctInfoGXW3 first rebuilds
 * that registry input from a colon-separated value under HKEY_CURRENT_USER, writes it under a
 * series-specific name, then runs SetCnctInfo.
 */
using System;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// 通信情報の取得と取得した通信情報のドライバ情報登録を管理するクラス
    /// </summary>
    public class AppCnctManager
    {
        /// <summary>通信構成要素数を取得するために使用</summary>
        private enum STCNCTDATAOrder : int
        {
            /// <summary>構造体サイズ</summary>
            StructSize = 0,

            /// <summary>ネットワークNo.</summary>
            NetworkNumber,

            /// <summary>局No.</summary>                              
            StationNumber,

            /// <summary>ユニットNo.</summary>
            UnitNumber,

            /// <summary>連携ユニットNo.</summary>
            ConnectUnitNumber,

            /// <summary>先頭入出力番号</summary>
            IONumber,

            /// <summary>CPUタイプ</summary>
            CpuType,

            /// <summary>ユニットタイプ</summary>
            UnitType,

            /// <summary>パケットタイプ</summary>
            PacketType,

            /// <summary>プロトコルタイプ</summary>
            ProtocolType,

            /// <summary>ポート番号</summary>
            PortNumber,

            /// <summary>通信速度</summary>
            BaudRate,

            /// <summary>データビット</summary>
            DataBits,

            /// <summary>パリティ</summary>
            Parity,

            /// <summary>ストップビット</summary>
            StopBits,

            /// <summary>コントロールモード</summary>
            Control,

            /// <summary>ホストアドレス</summary>
            HostAddress,

            /// <summary>CPUタイムアウト</summary>
            CpuTimeOut,

            /// <summary>タイムアウト</summary>
            TimeOut,

            /// <summary>交信データバッファサイズ</summary>
            BufferSize,

            /// <summary>サムチェックコードあり/なし設定</summary>
            SumCheck,

            /// <summary>指定ネットワーク機器管理/自局ネットワーク機器のみ管理設定</summary>
            DeviceSet,

            /// <summary>送信元ネットワークNo.</summary>
            SourceNetworkNumber,

            /// <summary>送信元局No.</summary>
            SourceStationNumber,

            /// <summary>宛先ポート番号</summary>
            DestinationPortNumber,

            /// <summary>宛先入出力番号</summary>
            DestinationIONumber,

            /// <summary>常駐する接続先のチャンネル番号</summary>
            ConnectChannelNumber,

            /// <summary>マルチドロップで通信する接続先のチャンネル番号</summary>
            MultiDropChannelNumber,

            /// <summary>通信ルートのネットワーク形式</summary>
            ThroughNetworkType,

            /// <summary>インテリジェント機能ユニットの優先指定ビット</summary>
            IntelligentPreferenceBit,

            /// <summary>ヘッダーコードあり/なしビット</summary>
            DidPropertyBit,

            /// <summary>拡張ヘッダーコードあり/なしビット</summary>
            DsidPropertyBit

        }

        /// <summary>
        /// 通信情報を設定する
        /// </summary>
        public static void SetCnctInfo()
        {
            DataManager dataManager = DataManager.GetInstance();
            ProjectData projectData = dataManager.ProjectData;
            ProjectFileData projectFileData = projectData.ProjectFileData;
            // Returns before the registry load and both DataManager calls, so none of them run for
            // a project without EasySocketW support.
            if (!projectFileData.IsSupportEasySocketW())
            {
                return;
            }

            // These start at zero or empty; any value that GetCnctInfo leaves unassigned reaches
            // DataManager.SetCnctInfo as this default.
            int StNetworkNo = 0;
            int StPcLogNo = 0;
            string StCommunicationPath = String.Empty;
            int StEasySockeWRetryCount = 0;
            int StEasySockeWMultiCPUInfo = 0;
            UInt16 StEasySockeWTimeOutValue = 0;
            int StMultiDropHostNumber = 0;
            int StMultiDropNumberOfConnectedStations = 0;
            int StMultiDropAllStationScanTime = 0;


            //レジストリからEasySocketWの通信情報を取得
            dataManager.LoadRegistryStartupData(projectFileData.PCSeriesData);

            DataManager.GetInstance().GetCnctInfo(ref StNetworkNo, ref StPcLogNo, ref StCommunicationPath, ref StEasySockeWRetryCount,
              ref StEasySockeWMultiCPUInfo, ref StEasySockeWTimeOutValue, ref StMultiDropHostNumber, ref StMultiDropNumberOfConnectedStations, ref StMultiDropAllStationScanTime);

            //EasySocketWベースから取得したドライバ情報を元に通信情報を設定
            DataManager.GetInstance().SetCnctInfo(StNetworkNo, StPcLogNo, StCommunicationPath, StEasySockeWRetryCount,
              StEasySockeWMultiCPUInfo, StEasySockeWTimeOutValue, StMultiDropHostNumber, StMultiDropNumberOfConnectedStations, StMultiDropAllStationScanTime);
        }

        /// <summary>
        /// SW1DNN_LLUTLライブラリに通信情報を設定する
        /// </summary>
        /// <returns>取得成功不成功</returns>
        public static bool SetCnctInfoGXW3()
        {
            // Declared outside try so finally can close it. OpenSubKey returns null for a missing
            // subkey, and the next GetValue then throws, which ends in false.
            RegistryKey key = null;
            try
            {
                // Opened writable because the rebuilt string is written back here; without write
                // access OpenSubKey throws and the catch returns false.
                key = Registry.CurrentUser.OpenSubKey(@"Software\MELVIRIX\SWnDN-LLUTL\PC\", true);
                // A missing value makes Split throw, and a non-string value makes the cast throw;
                // either way the method returns false.
                string GXW3Info = (string)key.GetValue(@"GXWorks3ReceiveCnctInfo");
                //GXWorks3レジストから通信情報を取得
                string[] GXW3InfoArray = GXW3Info.Split(':');

                // These may be null when absent; string.Format renders a null argument as empty,
                // so those fields come out blank instead of failing.
                string GXW3InfoRetryCount = (string)key.GetValue(@"GXWorks3ReceiveRetryCount");
                string GXW3InfoMultiCPUInfo = (string)key.GetValue(@"GXWorks3ReceiveMultiCPUInfo");

                bool CheckInfo = false;
                using (AppCnctESInfoChecker checker = new AppCnctESInfoChecker())
                {
                    // Fields up to index 18 are read below, so fewer than 19 throw
                    // IndexOutOfRangeException and give false, unless Check has already rejected
                    // them.
                    CheckInfo = checker.Check(GXW3InfoArray);
                }

                if (CheckInfo != false)
                {

                    // Fields 7, 9, 16, 5 and 18 are copied as text, then the two registry values,
                    // then fields 11 and 10 read as hexadecimal. For example "1F" becomes 31, and
                    // non-hex text throws FormatException, giving false.
                    string EasyWInfo = string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}",
                        GXW3InfoArray[7],//ネットワークNo.
                        GXW3InfoArray[9],//PCログNo.
                        GXW3InfoArray[16],//通信経路
                        GXW3InfoArray[5],//ポート番号
                        GXW3InfoArray[18],//EasySocketW通信最大登録数
                        GXW3InfoRetryCount, //リトライ処理回数
                        GXW3InfoMultiCPUInfo, //マルチCPU 運転モード
                        Convert.ToInt32(GXW3InfoArray[11], 16),
                        Convert.ToInt32(GXW3InfoArray[10], 16));

                    // Field 6 selects the value name by exact, case-sensitive comparison with
                    // "210"; any other text, spaced variants included, selects RCPUCnctInfo.
                    string regStr = String.Empty;
                    //FXか否か
                    if (GXW3InfoArray[6] == "210")
                    {
                        regStr = "FX5CPUCnctInfo";
                    }
                    else
                    {
                        regStr = "RCPUCnctInfo";
                    }
                    // Overwrites any earlier value of that name with the nine-field string.
                    key.SetValue(regStr, EasyWInfo);

                    //EasySocketW通信でグローバル変数を初期化する
                    SetCnctInfo();
                    // SetCnctInfo is void, so true comes back even when it returned early for a
                    // project without EasySocketW support.
                    return true;
                }
                return false;
            }
            catch
            {
                // Every exception ends here, including one from SetCnctInfo after the registry
                // write, so false can follow a value already stored.
                return false;
            }
            finally
            {
                if (key != null)
                {
                    // Runs on every return path, so the registry handle is released on success, on
                    // a failed check and on an exception.
                    key.Close();
                }
            }
        }

    }

}
