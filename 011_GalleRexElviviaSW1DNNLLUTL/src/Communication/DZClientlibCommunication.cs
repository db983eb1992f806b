/*
 * Wraps the DataManager singleton's logging-control calls for one PLC connection. It reads the
 * common and numbered logging setting files back from a drive, writes or deletes them, and starts,
 * stops and pauses logging. It also reads status words and error codes, and copies, deletes and
 * checks files on the PLC. Most operations follow one sequence: SetDriveData, DataLoggingOpen, one
 * or more read or control requests with progress polling, then DataLoggingClose in a finally
 * block. File names, binary converters, status strings and device addresses are chosen at each
 * call from the project's CPU family checks (IsRCPU_FX5CPU, IsRCPU, IsFX5CPU, IsLCPU). Results
 * come back as uint codes from CDZClientlibErr and are written into DZClientlibCommunicationData
 * objects supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using C1.Win.C1FlexGrid;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    internal partial class DZClientlibCommunication
    {
        /*****************
         * 定数定義
         *****************/
        private const int WDNO_LOGGING_INFO = 65;

        // 画面種別
        public enum ScreenType : byte
        {
            LoggingSettingWrite = 0, // ロギング設定書込
            LoggingSettingRead = 1, // ロギング設定読込
            LoggingSettingDelete = 2, // ロギング設定削除
            LoggingOperation = 3,  // ロギング操作
            /// <summary>
            /// LOGGING has the same underlying value as LoggingOperation (3), so a comparison with
            /// either name matches the same screen, and a switch cannot list both as separate
            /// cases.
            /// </summary>
            LOGGING = LoggingOperation, // ロギング操作(別名)
            ALL = 4, // 共通設定を含む全設定
            UNKNOWN = 255,
        }

        // 領域NO.に格納する値
        public enum MemoryIndex : byte
        {
            STANDARD = 0, // 標準メモリ
            SDMEMORY = 1, // SDメモリ
            /// <summary>
            /// STANDARDROM and SD_MEMORY are aliases of 0 and 1; getNowLoggingMemory reports values
            /// from this enum cast to int, with UNKNOWN (255) for drives it does not map.
            /// </summary>
            STANDARDROM = STANDARD,
            SD_MEMORY = SDMEMORY,
            UNKNOWN = 255,
        }

        /*************************
         * メンバ変数宣言
         *************************/
        //削除停止フラグ
        bool m_bDeleteStopFlg = false;
        /// <summary>
        /// These path prefixes are static, so every instance and the static filename builders share
        /// them. The field initializers hold until the first constructor runs, and each
        /// construction overwrites them for the whole process according to the project's CPU family
        /// at that moment.
        /// </summary>
        private static string SD_FILE_PATH_H = "\\LOGGING\\";
        private static string ROM_FILE_PATH_H = "";

        /// <summary>
        /// When IsRCPU_FX5CPU is false, SD files are under "\\LOGGING\\" and standard-memory files
        /// have no prefix; when it is true both drives use "\\$MELPRJ$\\". Example: after
        /// constructing with an IsRCPU_FX5CPU project,
        /// CreateLoggingSettingFilename(PLCDriveNo.FILE_STORAGE_DEVICE, 2) gives
        /// "\\$MELPRJ$\\LOG02.LIS".
        /// </summary>
        public DZClientlibCommunication()
        {
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() == false)
            {
                SD_FILE_PATH_H = "\\LOGGING\\";
                ROM_FILE_PATH_H = "";
            }
            else
            {
                SD_FILE_PATH_H = "\\$MELPRJ$\\";
                ROM_FILE_PATH_H = "\\$MELPRJ$\\";
            }
        }

        //進捗ダイアログ
        CtrlProgressDlg ProgressDlg = new CtrlProgressDlg();


        /// <summary>
        /// ユニットに格納されているロギング設定を取得する
        /// </summary>
        /// <param name="stUnitData">ユニット情報</param>
        /// <param name="type">画面種別</param>
        /// <returns>取得結果(成功:CDZClientlibErr.DZCLILIB_SUCCESS)</returns>
        public uint getUnitDataSetting(DZClientlibCommunicationData stUnitData, ScreenType type)
        {
            // Screen-level entry point: delegates to the overload below and, when the common
            // settings buffer is wanted, decodes it into auto-start and buffer-capacity data for
            // the unit view.
            DataManager dataManager = DataManager.GetInstance();

            byte[] ComData;

            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            // Because && binds tighter than ||, the common data is decoded for the read screen and
            // the all-settings screen on any drive, and for the write and delete screens only when
            // the drive is SD memory. Every other case takes the else branch and only fills the
            // per-setting flags.
            if (ScreenType.LoggingSettingRead == type || ScreenType.ALL == type
                ||
                (type == ScreenType.LoggingSettingWrite || type == ScreenType.LoggingSettingDelete)
                && (stUnitData.DriveNo == PLCDriveNo.SDMEMORY))
            {
                iRet = getUnitDataSetting(stUnitData, true, out ComData);
                // ComData stays null when the common file was missing, empty or never reached, so
                // the unit data keeps whatever auto-start and buffer values it already had.
                if (ComData != null)
                {
                    SystemSettingData systemSettingData;
                    // The decoder must match the binary layout of the CPU family: CSettingBinary2
                    // for IsRCPU_FX5CPU projects and CSettingBinary otherwise, the same split
                    // DeleteWriteSetting uses when building the common file.
                    if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)                    {
                        systemSettingData = CSettingBinary2.BINtoSystemSettingDataForUnit(ComData);
                    }
                    else
                    {
                        systemSettingData = CSettingBinary.BINtoSystemSettingDataForUnit(ComData);
                    }
                    stUnitData.isAutoLoggingEnable = systemSettingData.AutoStartData.BAutoStart;
                    stUnitData.m_AutoStartData = systemSettingData.AutoStartData;
                    stUnitData.m_bufferCapacityDataArray = systemSettingData.BufferCapacityDataArray;

                }
            }
            else
            {
                // The ComData produced by this call is discarded; only the flags and per-setting
                // entries written into stUnitData by the overload remain.
                iRet = getUnitDataSetting(stUnitData, false, out ComData);
            }
            return iRet;
        }

        /// <summary>
        /// ユニットに格納されているロギング設定を取得する
        /// </summary>
        /// <param name="stUnitData">ユニット情報</param>
        /// <param name="isWrite">共通設定データを取得するか</param>
        /// <param name="ComData">共通設定データ(Out)</param>
        /// <returns>取得結果(成功:CDZClientlibErr.DZCLILIB_SUCCESS)</returns>
        public uint getUnitDataSetting(DZClientlibCommunicationData stUnitData, bool isWrite,out byte[] ComData)
        {
            // Builds the list of expected file names, selects the drive, opens logging control,
            // lists the drive, then reads each present setting file and records what it finds in
            // stUnitData. ComData is filled only when isWrite is true and the common file has
            // content.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            uint iRetClose = CDZClientlibErr.DZCLILIB_SUCCESS;
            bool IsOpen = false;
            // ComData is assigned null before any early return, so the out parameter is defined on
            // every path, including drive or open failures.
            ComData = null;
            DataManager dataManager = DataManager.GetInstance();
            //通信対象ファイル名一覧の作成
            List<string> strFileNameAryList = new List<string>();
            STFILELIST_LLUTIL[] stFileNameAry = new STFILELIST_LLUTIL[0];
            // Index 0 of the list is the common file and index n is setting file n, so a setting
            // number can be used directly as a list index. With a maximum count of 10 the list
            // holds 11 names; for SD memory on a non-IsRCPU_FX5CPU project these are
            // "\\LOGGING\\LOGCOM.QLG", then "\\LOGGING\\LOG01.QLG" up to "\\LOGGING\\LOG10.QLG".
            strFileNameAryList.Add(CreateCommonSettingFilename(stUnitData.DriveNo));
            for (ushort i = 1; i <= (ushort)dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                strFileNameAryList.Add(CreateLoggingSettingFilename(stUnitData.DriveNo, i));
            }
            try
            {
                // The drive must be selected before logging control is opened. On failure the
                // method returns before IsOpen is set, so the finally block attempts no close.
                iRet = dataManager.SetDriveData(stUnitData.DriveNo);    // ドライブの設定
                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                {
                    return iRet;
                }
                //通信API前処理
                iRet = dataLoggingOpen();
                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                {
                    // ロギング制御オープンに失敗
                    return iRet;
                }
                // Marks that DataLoggingClose must run in the finally block; every return after
                // this point still passes through it.
                IsOpen = true;


                // For IsRCPU_FX5CPU projects the listing path is the SD prefix on any drive.
                // Otherwise it is the SD prefix only for SD memory, and an empty path for other
                // drives.
                String szDrivePath = "";
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                {
                    szDrivePath = SD_FILE_PATH_H;
                }
                else
                {
                    if (stUnitData.DriveNo == PLCDriveNo.SDMEMORY)
                    {
                        szDrivePath = SD_FILE_PATH_H;
                    }
                }
                // iFcenum is passed by reference. It goes in as the listing capacity (1024 or 256
                // entries), and the value left in it afterwards both chooses the branch below and
                // bounds the loop over stFileNameAry.
                Int32 iFcenum = 0;
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                {
                    iFcenum = 1024;
                }
                else
                {
                    iFcenum = 256;
                }
                iRet = DataManager.GetAllFileListForLFN(szDrivePath, ref stFileNameAry, ref iFcenum);

                if (iRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                     return iRet;   // ファイル名一覧の取得エラー
                }
                // With a drive other than FILE_STORAGE_DEVICE and iFcenum still at least 256,
                // names are probed directly in order 0 to 10. Otherwise the listing entries are
                // scanned and only files with matching names are read.
                if (stUnitData.DriveNo != PLCDriveNo.FILE_STORAGE_DEVICE && iFcenum >= 256)
                {
                    for (int i = 0; i < 11; i++)
                    {
                        // Index 0 reads the common file and indexes 1 to 10 read setting files 1
                        // to 10. The read only starts the transfer; waitCompleteReadSetting polls
                        // until it finishes before the buffer is inspected.
                        iRet = dataManager.DataLoggingRead(strFileNameAryList[i]);
                        if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
                        {
                            iRet = waitCompleteReadSetting(30.0f);
                            // A missing file is not an error here: its entry is skipped and the
                            // flags for that number stay unchanged.
                            if (CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR != iRet)
                            {
                                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                                {
                                    // A failed wait ends the scan. The code is kept in iRetClose,
                                    // the value returned after the close, so that failure reaches
                                    // the caller while settings already recorded stay in
                                    // stUnitData.
                                    iRetClose = iRet;
                                    break;
                                }
                                if (0 == i)
                                {
                                    int iSize = 0;
                                    iRet = dataManager.DataLoggingGetSize(ref iSize);
                                    // A common file of size zero is treated as absent; only a
                                    // non-empty one sets both isAutoLogging and isBuffer.
                                    if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet && 0 != iSize)
                                    {
                                        stUnitData.isAutoLogging = true;
                                        stUnitData.isBuffer = true;

                                        if (isWrite == true)
                                        {
                                            ComData = new byte[iSize];
                                            int index = 0;
                                            // The buffer is sized from DataLoggingGetSize and
                                            // fetched from index 0 in a single call.
                                            dataManager.DataLoggingGetData(ref index, ref iSize, ref ComData);
                                        }
                                    }
                                }
                                else
                                {
                                    // getIsSetting decodes the buffer just read. File i fills slot
                                    // i - 1, so setting file 1 sets isLoggingSetting[0]. A file
                                    // that exists but cannot be decoded leaves its flag false.
                                    if (CDZClientlibErr.DZCLILIB_SUCCESS == getIsSetting(i, stUnitData))
                                    {
                                        stUnitData.isLoggingSetting[i - 1] = true;
                                    }
                                }

                            }
                        }

                    } // end for
                }
                else
                {
                    // settingcount counts setting files read so far. IsLoggingSetting makes sure
                    // the common file is read at most once even if the listing repeats it.
                    // fileNameUpperCaseNo carries the parsed number from the read step to the
                    // decode step later in the same iteration.
                    ushort settingcount = 0;
                    bool IsLoggingSetting = false;
                    int fileNameUpperCaseNo = 0;
                    for (ushort i = 0; i < iFcenum; i++)
                    {
                        string RCPU_LoggingCommonName;
                        string RCPU_LoggingSettingName;
                        // The expected common file name and setting file extension come from
                        // resources, depend on the CPU family, and are fetched again on every
                        // iteration.
                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                        {
                            RCPU_LoggingCommonName = Properties.Resources.LoggingCommonName_RCPU;
                            RCPU_LoggingSettingName = Properties.Resources.LoggingSettingName_RCPU;
                        }
                        else
                        {
                            RCPU_LoggingCommonName = Properties.Resources.LoggingCommonName;
                            RCPU_LoggingSettingName = Properties.Resources.LoggingSettingName;
                        }

                        // This is an exact, case-sensitive match of the whole listed name, since
                        // == on strings compares ordinally.
                        if (RCPU_LoggingCommonName == stFileNameAry[i].szFileName && IsLoggingSetting == false)
                        {
                            //ロギング操作ファイル
                            iRet = dataManager.DataLoggingRead(strFileNameAryList[0]);
                            IsLoggingSetting = true;
                        }
                        else if (RCPU_LoggingSettingName != System.IO.Path.GetExtension(stFileNameAry[i].szFileName) || settingcount > dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount())
                        {
                            //ロギング設定ファイルでない、ロギング設定ファイルが11個より多った場合
                            continue;
                        }
                        else
                        {
                            // Characters 3 and 4 of the name are taken as the two-digit setting
                            // number. For example, "LOG07.LIS" gives "07" and then 7, which
                            // selects strFileNameAryList[7] and later slot 6.
                            String fileNameUpperCase = (String)stFileNameAry[i].szFileName.Substring(3, 2);   // チェック対象ファイルNo.(上位ファイル)
                            try
                            {
                                // Any exception here skips the entry before a read starts, so no
                                // wait is done for it. Examples are a name shorter than five
                                // characters, non-digit characters, or a number beyond the last
                                // list index.
                                fileNameUpperCaseNo = int.Parse(fileNameUpperCase);
                                iRet = dataManager.DataLoggingRead(strFileNameAryList[fileNameUpperCaseNo]);  // ロギング環境設定ファイル書込(中位ファイル)
                                settingcount ++;
                            }
                            catch
                            {
                                //2桁の数字でないロギング設定ファイル
                                continue;
                            }
                        }
                        // Every entry that reaches this point started a read, common or setting,
                        // so the wait always matches one pending transfer.
                        iRet = waitCompleteReadSetting(30.0f);
                        if (CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR != iRet)
                        {
                            //ファイルが存在している時
                            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                            {
                                iRetClose = iRet;
                                break;
                            }

                            // The common file is told apart from a setting file by comparing the
                            // name again, because the read step above did not record which kind it
                            // started.
                            if (RCPU_LoggingCommonName == stFileNameAry[i].szFileName)
                            {
                                int iSize = 0;
                                iRet = dataManager.DataLoggingGetSize(ref iSize);
                                if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet && 0 != iSize)
                                {
                                    stUnitData.isAutoLogging = true;
                                    stUnitData.isBuffer = true;
                                    if (isWrite == true)
                                    {
                                        ComData = new byte[iSize];
                                        int index = 0;
                                        dataManager.DataLoggingGetData(ref index, ref iSize, ref ComData);
                                    }

                                }
                            }
                            else if (RCPU_LoggingSettingName == System.IO.Path.GetExtension(stFileNameAry[i].szFileName))
                            {
                                // fileNameUpperCaseNo is the number parsed in this iteration. For
                                // example, "LOG03.LIS" marks isLoggingSetting[2], but only if
                                // decoding its buffer succeeds.
                                if (CDZClientlibErr.DZCLILIB_SUCCESS == getIsSetting(fileNameUpperCaseNo, stUnitData))
                                {
                                    stUnitData.isLoggingSetting[fileNameUpperCaseNo - 1] = true;
                                }
                            }
                        }

                    } 
                }

            }
            finally
            {
                if (IsOpen == true)
                {
                    dataLoggingClose();
                }
            }
            // Returns iRetClose, which only a failed wait changes from success.
            return iRetClose;
        }

        /// <summary>
        /// ロギングデータの取得
        /// </summary>
        /// <param name="dispData">設定値</param>
        /// <returns>取得結果(成功:CDZClientlibErr.DZCLILIB_SUCCESS)</returns>
        public uint getLoggingData(DZClientlibCommunicationData dispData)
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dataManager = DataManager.GetInstance();
            // IsRCPU_FX5CPU projects read work device structure 85, passing the series name from
            // resources (the RCPU name when IsRCPU is true, otherwise the FX5CPU name). Other
            // projects read structure 65. On success the structure is converted into dispData, and
            // the 85 variant is also stored in OnlineLoggingOperationForm.workDevice85. On failure
            // dispData is left as it was.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
            {
                STWORKDEVICE_NO85 tagWorkDevice85 = new STWORKDEVICE_NO85();
                String CpuType = string.Empty;
                if (dataManager.ProjectData.ProjectFileData.IsRCPU() == true)
                {
                    CpuType = Properties.Resources.RCPUSeriesName;
                }
                else
                {
                    CpuType = Properties.Resources.FX5CPUSeriesName;
                }

                iRet = dataManager.WorkDevice085Read(CpuType, ref tagWorkDevice85);

                if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
                {
                    DataManager.CnvrtBinToDZClientlibCommunicationData2(tagWorkDevice85, ref dispData);
                    OnlineLoggingOperationForm.workDevice85 = tagWorkDevice85;
                }
            }
            else
            {
                STWORKDEVICE_NO65 tagWorkDevice65 = new STWORKDEVICE_NO65();

                iRet = dataManager.WorkDevice065Read(ref tagWorkDevice65);

                if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
                {
                    DataManager.CnvrtBinToDZClientlibCommunicationData(tagWorkDevice65, ref dispData);
                }
            }
            return iRet;
        }

        /// <summary>
        /// エラーコード取得
        /// </summary>
        /// <param name="iNo">ロギング設定No. 0-11</param>
        /// <param name="uiLoggingErrorCode">ロギングエラーコード(Outパラメータ)</param>
        /// <returns>取得結果(成功:CDZClientlibErr.DZCLILIB_SUCCESS)</returns>
        public uint getErrorCode(int iNo, ref uint uiLoggingErrorCode)
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dataManager = DataManager.GetInstance();

            uint iDevNum = 1;
            string szDevice;

            // The device address is "SD" followed by a base plus ten per setting number. With
            // IsRCPU_FX5CPU true, iNo 2 gives "SD1236"; otherwise iNo 2 gives "SD1966". One word
            // is read, and uiLoggingErrorCode changes only when the read succeeds.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
            {
                int iDevBase1 = 1216; // エラーコード記録デバイス番号_先頭
                szDevice = "SD" + (iDevBase1 + iNo * 10).ToString();
            }
            else
            {
                int iDevBase1 = 1946; // エラーコード記録デバイス番号_先頭
                szDevice = "SD" + (iDevBase1 + iNo * 10).ToString();
            }

            uint[] iValueAry = new uint[1];

            iRet = dataManager.DeviceAllRead(iDevNum, szDevice, ref iValueAry);
            if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
            {
                uiLoggingErrorCode = iValueAry[0];
            }
            return iRet;
        }

        /// <summary>
        /// ロギング機能関連通信API前処理
        /// </summary>
        public uint dataLoggingOpen()
        {
            DataManager dataManager = DataManager.GetInstance();
            // This open must precede any read, size or data request, and the matching
            // dataLoggingClose must follow. File-reading methods in this class put the close in a
            // finally block.
            return dataManager.DataLoggingOpen();
        }

        /// <summary>
        /// ロギング機能関連通信API後処理
        /// </summary>
        public uint dataLoggingClose()
        {
            DataManager dataManager = DataManager.GetInstance();
            return dataManager.DataLoggingClose();
        }

        /// <summary>
        /// ロギング進行状況取得
        /// </summary>
        /// <param name="err">エラーコード</param>
        /// <returns>進捗状態(エラー時は-1)</returns>
        public int getProgress(ref uint err)
        {
            // Progress comes back as the int and the status through err. Any nonzero status forces
            // -1, so callers can test the return value alone, and GetProgress relies on that
            // negative value to pass err upward.
            int iVal = -1;
            DataManager dataManager = DataManager.GetInstance();
            err = dataManager.DataLoggingGetProgress(ref iVal);
            if (0 != err)
            {
                iVal = -1;
            }
            return iVal;            
        }

        /// <summary>
        /// [概要]:ロギング設定が見つかるか確認する
        /// </summary>
        /// <returns>ロギング設定が見つかるか(Flse:見つからない)</returns>
        public bool isDataCommon()
        {
            bool bRet = false;
            DataManager dataManager = DataManager.GetInstance();

            SystemSettingData tagSetShareData = new SystemSettingData();
            Int32 iSize = 0;
            Int32 iIndex = 0;
            // Only checks that the buffer left by the last read can be sized and fetched. The
            // bytes are not decoded, so true does not mean the content is a valid setting.
            if (0 == dataManager.DataLoggingGetSize(ref iSize))
            {
                byte[] ComData = new byte[iSize];
                if (0 == dataManager.DataLoggingGetData(ref iIndex, ref iSize, ref ComData))
                {
                    bRet = true;
                }

            }

            return bRet;
        }

        /// <summary>
        /// [概要]:通信データを取得
        /// </summary>
        /// <returns>通信データ</returns>
        public Byte[] getSettingData()
        {
            byte[] ComData = null;
            DataManager dataManager = DataManager.GetInstance();

            SystemSettingData tagSetShareData = new SystemSettingData();
            Int32 iSize = 0;
            Int32 iIndex = 0;
            // Returns the buffer from the last completed read. If the size or data request fails,
            // a new 92-byte zero-filled array is returned instead.
            if (0 == dataManager.DataLoggingGetSize(ref iSize))
            {
                ComData = new byte[iSize];
                if (0 != dataManager.DataLoggingGetData(ref iIndex, ref iSize, ref ComData))
                {
                    ComData = new byte[92];
                }
            }
            else
            {
                ComData = new byte[92];
            }

            return ComData;

        }


        /// <summary>
        /// 指定した番号のロギング設定を読み込む
        /// </summary>
        /// <param name="filenum">ファイル番号</param>
        /// <returns>成功、失敗</returns>
        public bool readSettings(int filenum)
        {
            DataManager dataManager = DataManager.GetInstance();

            String filename;
            // Builds the bare name without a drive prefix: filenum 4 gives "LOG04.LIS" or
            // "LOG04.QLG". D2 pads to at least two digits, so 12 stays "12". No progress wait is
            // done here; the return only reports whether the read request was accepted.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
            {
                filename = "LOG" + string.Format("{0,0:D2}", filenum) + ".LIS";
            }
            else
            {
                filename = "LOG" + string.Format("{0,0:D2}", filenum) + ".QLG";
            }


            return 0 == dataManager.DataLoggingRead(filename);
        }
        #region 拡張コメント
        /// <summary>
        /// [概要]:ロギング設定読込
        /// </summary>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>[成功]:CDZClientlibErr.DZCLILIB_SUCCESS</returns>
        #endregion
        public uint readSetting(String strFileName)
        {
            DataManager dataManager = DataManager.GetInstance();
            // Passes the name through unchanged, so any drive prefix must already be part of
            // strFileName; no wait is done.
            return dataManager.DataLoggingRead(strFileName);
        }

        /// <summary>
        /// ロギング設定読込 ユニットバッファメモリ格納時使用
        /// </summary>
        /// <param name="iFileNo">ファイル番号</param>
        /// <param name="ComFlg">格納対象(1:自動開始 2:バッファ容量 3:共通設定全体)</param>
        /// <returns></returns>
        public uint readSetting(int iFileNo, int ComFlg)
        {
            // Decodes the buffer left by the previous read into DataManager.SettingData. It sizes
            // and fetches the buffer, then rejects versions above the limit for the CPU family
            // with DZCLILIB_DISHONESTDATA: 6 for IsRCPU, 1 for IsFX5CPU, 8 otherwise. It then asks
            // the converter for the file type: 0 is the common file and 1 a setting file. Any
            // other type changes nothing and still returns success.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dataManager = DataManager.GetInstance();

            int iSize = 0;
            Int32 iIndex = 0;
            iRet = dataManager.DataLoggingGetSize(ref iSize);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                // サイズ取得に失敗
                return iRet;
            }
            byte[] ComData = new byte[iSize];
            iRet = dataManager.DataLoggingGetData(ref iIndex, ref iSize, ref ComData);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                //データ取得
                return iRet;
            }

            //ファイルバージョンチェック           
            if (dataManager.ProjectData.ProjectFileData.IsRCPU())
            {
                // For example, an IsRCPU project whose buffer reports version 7 returns
                // DZCLILIB_DISHONESTDATA before anything is stored.
                if (CSettingBinary2.GetFileVersion(ComData) > 6)
                {
                    return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
                }
            }
            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                if (CSettingBinary2.GetFileVersion(ComData) > 1)
                {
                    return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
                }
            }
            else
            {
                if (CSettingBinary.GetFileVersion(ComData) > 8)
                {
                    return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
                }

            }
            //共通ファイル：id=0 ロギング設定ファイル：id=1
            int type;
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true) {
                type = CSettingBinary2.GetUnitFileType(ComData);
            }
            else {
                type = CSettingBinary.GetUnitFileType(ComData);
            }

            if (type == 0)
            {
                SystemSettingData cTmpSetShareData;
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                {
                    cTmpSetShareData = CSettingBinary2.BINtoSystemSettingDataForUnit(ComData);
                }
                else
                {
                    cTmpSetShareData = CSettingBinary.BINtoSystemSettingDataForUnit(ComData);
                }
                // ComFlg chooses how much of the decoded common data replaces the current
                // settings. 3 replaces the whole SystemSettingData object, 1 only AutoStartData,
                // and 2 only BufferCapacityDataArray. Any other value decodes but stores nothing.
                if (ComFlg == 3)
                {
                    dataManager.SettingData.SystemSettingData = (SystemSettingData)cTmpSetShareData;
                }
                if (ComFlg == 1)
                {
                dataManager.SettingData.SystemSettingData.AutoStartData = cTmpSetShareData.AutoStartData;
                }
                if (ComFlg ==2)
                {
                    dataManager.SettingData.SystemSettingData.BufferCapacityDataArray = cTmpSetShareData.BufferCapacityDataArray;
                }
            }
            else if (type == 1)
            {
                LoggingSettingData cTmpLoggingSettingData = null;
                // The converter is chosen by CPU family in the order IsLCPU, IsRCPU, IsFX5CPU,
                // with the QCPU converter as the fallback. getIsSetting uses the same mapping, and
                // DeleteWriteSetting uses the matching encoders.
                if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                {
                    cTmpLoggingSettingData = CSettingBinary.BINtoLoggingSettingDataForUnit(ComData);
                }
                else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                {
                    cTmpLoggingSettingData = CSettingBinary2.BINtoLoggingSettingDataForUnit(ComData);
                }
                else if(dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    cTmpLoggingSettingData = CSettingBinary2.BINtoLoggingSettingDataForUnit_FX5CPU(ComData);
                }
                else 
                {
                    cTmpLoggingSettingData = CSettingBinary.BINtoLoggingSettingDataForUnit_QCPU(ComData);
                }
                // iFileNo is one-based, so file 1 replaces LoggingSettingDataArray[0]. A null
                // conversion leaves the stored setting unchanged.
                if (null != cTmpLoggingSettingData)
                {//生成できた場合
                    dataManager.SettingData.LoggingSettingDataArray[iFileNo - 1] = null;
                    dataManager.SettingData.LoggingSettingDataArray[iFileNo - 1] = cTmpLoggingSettingData;
                }
            }
            iRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            return iRet;
        }

        /// <summary>
        /// 読み込んだロギング設定ファイルの名称、種別、保存名、転送の有無を表示用データに入れる
        /// </summary>
        /// <param name="iFileNo">ファイル番号(1から)</param>
        /// <param name="stUnitData">ユニット情報</param>
        /// <returns>成功:CDZClientlibErr.DZCLILIB_SUCCESS、設定として読めない場合:DZCLILIB_DISHONESTDATA</returns>
        private uint getIsSetting(int iFileNo, DZClientlibCommunicationData stUnitData)
        {
            // Decodes the buffer of the setting file just read and copies its name, type, save
            // file name, transfer flag and the whole object into slot iFileNo - 1 of the unit
            // data. Converter exceptions are caught and, like a null result, turned into
            // DZCLILIB_DISHONESTDATA, so an unreadable file leaves its slot untouched.
            DataManager dataManager = DataManager.GetInstance();
            int iSize = 0;
            Int32 iIndex = 0;
            uint iRet = dataManager.DataLoggingGetSize(ref iSize);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                return iRet;
            }
            byte[] ComData = new byte[iSize];
            iRet = dataManager.DataLoggingGetData(ref iIndex, ref iSize, ref ComData);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                return iRet;
            }
            LoggingSettingData data = null;
            try
            {
                if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                {
                    data = CSettingBinary.BINtoLoggingSettingDataForUnit(ComData);
                }
                else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                {
                    data = CSettingBinary2.BINtoLoggingSettingDataForUnit(ComData);
                }
                else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    data = CSettingBinary2.BINtoLoggingSettingDataForUnit_FX5CPU(ComData);
                }
                else
                {
                    data = CSettingBinary.BINtoLoggingSettingDataForUnit_QCPU(ComData);
                }
            }
            catch (Exception)
            {
                data = null;
            }
            if (null == data)
            {
                return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
            }
            // For example, iFileNo 3 writes index 2 of each array, and loggingSettingFileNum[2]
            // becomes 3. The logging-control methods later use that number as the bit position in
            // their masks.
            stUnitData.loggingSettingFileNum[iFileNo - 1] = iFileNo;
            stUnitData.loggingSettingFilename[iFileNo - 1] = data.StrLoggingName;
            stUnitData.loggingSettingKind[iFileNo - 1] = data.StrLoggingType;
            // A missing save or forward section yields an empty save name and a false transfer
            // flag rather than a null dereference.
            stUnitData.loggingSettingSaveName[iFileNo - 1] = (null == data.LoggingSaveData) ? "" : data.LoggingSaveData.StrFileName;
            stUnitData.isLoggingFtpSettingEnable[iFileNo - 1] = (null != data.LoggingForwardSetting) && data.LoggingForwardSetting.BTransferEnable;
            stUnitData.m_LoggingSettingData[iFileNo - 1] = data;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// [概要]:ロギング設定ファイル書込
        /// </summary>
        /// <param name="cDZdata">ダイアログからのデータ</param>
        /// <param name="iIDError">エラー対象ファイルNo(Out)</param>
        /// <returns></returns>
        public uint writeSettings(DZClientlibCommunicationData cDZdata, ref Int32[] iIDError, ref Byte[] ComData)
        {            
            // ComData is handed to the common-file converter together with the current
            // SystemSettingData; Flg 0 selects writing.
            return DeleteWriteSetting(cDZdata,0U,ref  iIDError, ref  ComData);
        }

        /// <summary>
        /// [概要]:ロギング設定ファイル削除
        /// </summary>
        /// <param name="cDZdata">ダイアログからのデータ</param>
        /// <param name="iIDError">エラー対象ファイルNo(Out)</param>
        /// <returns></returns>
        public uint deleteSettings(DZClientlibCommunicationData cDZdata, ref Int32[] iIDError)
        {
            byte[] ComData = null;
            // ComData is null here. In delete mode the common binary is still built, but only the
            // file name goes into the request.
            uint iRet = DeleteWriteSetting(cDZdata , 1U, ref iIDError, ref ComData);
            return iRet;
        }

        /// <summary>
        /// [概要]:ロギング設定ファイル書込または削除
        /// </summary>
        /// <param name="cDZdata">ダイアログからのデータ</param>
        /// <param name="Flg">書込または削除Flg 0:書込 1:削除</param>
        /// <returns></returns>
        private uint DeleteWriteSetting(DZClientlibCommunicationData cDZdata , uint Flg, ref Int32[] iIDError, ref Byte[] ComData )
        {            
            // Builds one request of eleven slots, slot 0 for the common file and slot n for
            // setting file n, plus a mask IDCom with bit 0 for the common file and bit n for
            // setting n. Only slots whose bit is set are filled. Flg 0 fills names and converted
            // binaries and calls DataLoggingWrite. Flg 1 fills only resource-based names and calls
            // DataLoggingDeletion, which also returns per-file errors in iIDError. Any other Flg
            // sends nothing and returns success.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            ushort IDCom = 0;
            DataManager dataManager = DataManager.GetInstance();
            STLOGGINGPARAFILEDUM[] DLD;
            DLD = new STLOGGINGPARAFILEDUM[11];
            for (int i = 0; i < 11; i++)
            {
                DLD[i] = new STLOGGINGPARAFILEDUM();
            }
            //共通ファイル
            if (cDZdata.isAutoLogging || cDZdata.isBuffer) {
                int tagAutoStartData = 0 ;
                if (cDZdata.isAutoLogging == true && cDZdata.isBuffer == true) {
                    tagAutoStartData = 0;
                }else if (cDZdata.isAutoLogging == false && cDZdata.isBuffer == true) {
                    tagAutoStartData = 1;
                } else if (cDZdata.isAutoLogging == true && cDZdata.isBuffer == false) {
                    tagAutoStartData = 2;
                }
                // For example, auto logging selected with settings 1 and 3 gives IDCom = 1 | (1 <<
                // 1) | (1 << 3) = 0x0B.
                IDCom |= 1;
                Byte[] ddd;
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                {
                    ddd = CSettingBinary2.SystemSettingDatatoBINForUnit(dataManager.SettingData.SystemSettingData, ComData, tagAutoStartData);
                }
                else
                {
                    ddd = CSettingBinary.SystemSettingDatatoBINForUnit(dataManager.SettingData.SystemSettingData, ComData, tagAutoStartData);
                }

                switch (Flg)
                {
                    case 0://書込
                        DLD[0].lpbFileData = new byte[ddd.Length];
                        DLD[0].lpbFileData = ddd;
                        // The declared data size is taken from the length of the converted binary.
                        DLD[0].lFileDataSize = DLD[0].lpbFileData.Length;      // 書込データサイズ
                        DLD[0].strFileName = CreateCommonSettingFilename(cDZdata.DriveNo, false);  // RCPU/FX5CPUの場合：LOGCOM.LCS               LCPU/QCPUの場合：LOGCOM.QLG
                        break;
                    case 1://削除
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                        {
                            // The resource name starts with a slash, which TrimStart removes so
                            // the request carries a bare file name. Neither the write nor the
                            // delete mode adds a drive prefix.
                            DLD[0].strFileName = Properties.Resources.SettingFileUnit_SYSTEMFILEname_RCPU.TrimStart('/');
                        }
                        else
                        {
                            DLD[0].strFileName = Properties.Resources.SettingFileUnit_SYSTEMFILEname.TrimStart('/');
                        }
                    break;
                }
            }
            //各UNIT単体ファイル
            for (ushort ii = 1; ii <= dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
            {
                if (cDZdata.isLoggingSetting[ii - 1])
                {
                    // Setting ii maps to bit ii, one above its array index ii - 1, because bit 0
                    // belongs to the common file.
                    IDCom |= (ushort)(1 << ii);
                    switch (Flg)
                    {
                        case 0://書込
                            // The binary is built from a Clone of
                            // SettingData.LoggingSettingDataArray[ii - 1]. That entry must be
                            // non-null whenever its isLoggingSetting flag is set, or the Clone
                            // call throws NullReferenceException.
                            LoggingSettingData tmpSet = (LoggingSettingData)dataManager.SettingData.LoggingSettingDataArray[ii - 1].Clone();
                            DLD[ii].strFileName = CreateLoggingSettingFilename(cDZdata.DriveNo, ii, false);  // RCPU/FX5CPUの場合：LOGaa.LIS               LCPU/QCPUの場合：LOGaa.QLG

                            if (dataManager.ProjectData.ProjectFileData.IsRCPU()) {
                                //RCPUの場合               
                                DLD[ii].lpbFileData = CSettingBinary2.LoggingSettingDatatoBINForUnit(tmpSet);
                            }
                            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU()) {
                                //FX5CPUの場合               
                                DLD[ii].lpbFileData = CSettingBinary2.LoggingSettingDatatoBINForUnit_FX5CPU(tmpSet);
                            }
                            else if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                            {
                                //都度書込み
                                DLD[ii].lpbFileData = CSettingBinary.LoggingSettingDatatoBINForUnit(tmpSet);
                                }
                            else
                            {
                                //ユニットバッファメモリ格納
                                DLD[ii].lpbFileData = CSettingBinary.LoggingSettingDatatoBINForUnit_QCPU(tmpSet);
                                }
                            DLD[ii].lFileDataSize = DLD[ii].lpbFileData.Length;      // 書込データサイズ
                            break;
                        case 1://削除
                            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true) {
                                // The resource is a format string that takes the setting number;
                                // ii 5 fills its placeholder with 5. The leading slash is trimmed
                                // as for the common file.
                                DLD[ii].strFileName = String.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, ii).TrimStart('/');
                            }
                            else {
                                DLD[ii].strFileName = String.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, ii).TrimStart('/');
                            }
                            break;
                   }
                }
            }
            UInt16 wRealIDError = 0;
            switch (Flg)
            {
                case 0:
                    // Both calls receive the whole eleven-slot array; the mask IDCom tells the
                    // library which slots are meaningful.
                    iRet = dataManager.DataLoggingWrite(0, 0, IDCom, DLD);
                    break;
                case 1:
                    iRet = dataManager.DataLoggingDeletion(0, 0, IDCom, DLD, ref wRealIDError, ref iIDError);
                    break;
            }
            return iRet;

        }

        /// <summary>
        /// 現在のロギングメモリ(標準メモリ/SDメモリ)を取得
        /// </summary>
        /// <param name="iLoggingMemory">ロギングメモリ(標準メモリ/SDメモリ)(out)</param>
        /// <returns>処理結果(成功:CDZClientlibErr.DZCLILIB_SUCCESS</returns>
        public uint getNowLoggingMemory(ref int iLoggingMemory)
        {
            // Reads the current logging state through getLoggingData and maps its drive. SD memory
            // gives MemoryIndex.SDMEMORY, FILE_STORAGE_DEVICE gives STANDARD, and PLC_MEMORY or
            // any other value gives UNKNOWN. The mapping runs even when the read failed, using
            // whatever DriveNo a new DZClientlibCommunicationData holds, so callers should check
            // the returned code first.
            DataManager dataManager = DataManager.GetInstance();
            DZClientlibCommunicationData dispData = new DZClientlibCommunicationData();
            uint iRet = getLoggingData(dispData);
            switch (dispData.DriveNo)
            {
                case PLCDriveNo.SDMEMORY:
                    iLoggingMemory = (int)MemoryIndex.SDMEMORY;
                    break;
                case PLCDriveNo.FILE_STORAGE_DEVICE:
                    iLoggingMemory = (int)MemoryIndex.STANDARD;
                    break;

                case PLCDriveNo.PLC_MEMORY:
                default:
                    iLoggingMemory = (int)MemoryIndex.UNKNOWN;
                    break;
            }



            return iRet;
        }

        /// <summary>
        /// Copies the connection description shown in the status bar into
        /// ConnectSettingData.StrConnectRoute. On failure the stored route keeps its old value and
        /// false is returned.
        /// </summary>
        public static bool SetStrConnectRoute()
        {
            bool bRet = false;
            String cnctRoute = "";
            DataManager dataManager = DataManager.GetInstance();

            if (CDZClientlibErr.DZCLILIB_SUCCESS == dataManager.GetStatusBarCnctString(ref cnctRoute))
            {
                // ステータスバーの文字列取得に成功した場合
                dataManager.AttachedData.ConnectSettingData.StrConnectRoute = cnctRoute;
                bRet = true;
            }
            else
            {
                // ステータスバーの文字列取得に失敗した場合
            }

            return bRet;
        }

        /// <summary>
        /// Opens the main connection dialog while a DialogForm instance exists; the form is
        /// disposed as soon as the dialog returns. Only a successful connection refreshes the
        /// stored route, and the result reports whether that refresh succeeded.
        /// </summary>
        public bool connectionInfo()
        {
            bool bRet = false;
            DataManager dataManager = DataManager.GetInstance();

            bool bConnectOk;
            using (var f = new DialogForm())
            {
                bConnectOk = (dataManager.OpenMainConnectDlg() == CDZClientlibErr.DZCLILIB_SUCCESS);
            }
            if (bConnectOk)
            {
                //以前の接続情報を保持
                bRet = SetStrConnectRoute();
            }
            else
            {
                // ダイアログのキャンセル時、この関数は未実行
            }
            return bRet;
        }


        /// <summary>
        /// プロジェクトのPLCシリーズ名を取得し、対応するプロジェクトPLCシリーズ名IDを取得する
        /// </summary>
        public static bool SetStrProjectPLCSeriesReg()
        {
            // Gets the series name for the current PCSeriesData and normalizes PCSeriesData from
            // it. Names recognised as RCPU, FX5CPU or LCPU set that value, and any other name sets
            // QCPU. When the name cannot be obtained, it returns false and PCSeriesData is
            // unchanged.
            bool bRet = false;
            String cnctSeriesStr = "";
            DataManager dataManager = DataManager.GetInstance();
            if (CDZClientlibErr.DZCLILIB_SUCCESS == dataManager.GetStrProjectPLCSeries(dataManager.ProjectData.ProjectFileData.PCSeriesData, ref cnctSeriesStr))
            {
                // プロジェクトPLCシリーズ名IDの取得に成功した場合
                if(dataManager.ProjectData.ProjectFileData.IsRCPUSeriesName(cnctSeriesStr))
                {
                    dataManager.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.RCPU;
                }
                else if (dataManager.ProjectData.ProjectFileData.IsFX5CPUSeriesName(cnctSeriesStr))
                {
                    dataManager.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.FX5CPU;
                }
                else if (dataManager.ProjectData.ProjectFileData.IsLCPUSeriesName(cnctSeriesStr))
                {
                    dataManager.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.LCPU;
                }
                else
                {
                    dataManager.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.QCPU;
                }
               
                bRet = true;
            }
            else
            {
                // プロジェクトPLCシリーズ名IDの取得に失敗した場合
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// プロジェクトのPLCシリーズ名、PLC形名を取得
        /// </summary>
        public static bool SetStrProjectPLCTypeReg()
        {
            String cnctTypeStr = "";
            DataManager dataManager = DataManager.GetInstance();
            String cnctSeriesStr = "";
            // The series name is needed first because GetStrProjectPLCType takes the name rather
            // than the series number; PCTypeData is updated only when both lookups succeed.
            if (CDZClientlibErr.DZCLILIB_SUCCESS != dataManager.GetStrProjectPLCSeries(dataManager.ProjectData.ProjectFileData.PCSeriesData, ref cnctSeriesStr))
            {
                return false;
            }
            if (CDZClientlibErr.DZCLILIB_SUCCESS == dataManager.GetStrProjectPLCType(cnctSeriesStr, ref cnctTypeStr))
            {
                // プロジェクトPLC形名の取得に成功した場合
                dataManager.ProjectData.ProjectFileData.PCTypeData = cnctTypeStr;
                return true;
            }
            else
            {
                // プロジェクトPLC形名の取得に失敗した場合
            }
            return false;
        }
        /// <summary>
        /// 共通設定テーブルのファイルを読み込む
        /// </summary>
        /// <returns>成功したらtrue</returns>
        public bool readCommonSettings(string strFileName)
        {
            DataManager dataManager = DataManager.GetInstance();
            return (CDZClientlibErr.DZCLILIB_SUCCESS
                == dataManager.DataLoggingRead(strFileName));
        }

        /// <summary>
        /// ロギング操作の準備
        /// </summary>
        /// <param name="DZdata">ロギング操作内容</param>
        /// <returns>CDZClientlibErr</returns>
        private uint PrepareLoggingOperation(DZClientlibCommunicationData DZdata)
        {
            // Selects the drive and opens logging control for loggingExtern, loggingStop and
            // loggingPassStop. A successful return leaves control open, and each caller closes it
            // in its finally block. On failure nothing is open and the caller returns at once.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dataManager = DataManager.GetInstance();

            iRet = dataManager.SetDriveData(DZdata.DriveNo);    // ドライブの設定
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                uint iNaviError = DataManager.GetInstance().GetNaviErrorCode();
                // When the navi error's upper 16 bits equal 0x010A, the lower 16 bits are shown in
                // hex with an "H" suffix for every setting; 0x010A1234 gives "1234H". Any other
                // navi error leaves the per-setting fields untouched. The same mapping is repeated
                // after each later step in this class.
                if ((iNaviError & 0xFFFF0000) == 0x010A0000)
                {
                    iNaviError &= 0xFFFF;
                    for (int iCheck = 0; iCheck < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ++iCheck)
                    {
                        DZdata.ErrorCode[iCheck] = iNaviError.ToString("X") + "H";
                        DZdata.loggingOperationError[iCheck] = Properties.Resources.OnlineLoggingOperationInfoErr;
                    }
                }
                return iRet;
            }

            // ロギングオープン
            iRet = dataManager.DataLoggingOpen();
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                uint iNaviError = DataManager.GetInstance().GetNaviErrorCode();
                if ((iNaviError & 0xFFFF0000) == 0x010A0000)
                {
                    iNaviError &= 0xFFFF;
                    for (int iCheck = 0; iCheck < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ++iCheck)
                    {
                        DZdata.ErrorCode[iCheck] = iNaviError.ToString("X") + "H";
                        DZdata.loggingOperationError[iCheck] = Properties.Resources.OnlineLoggingOperationInfoErr;
                    }
                }
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// 外部制御
        /// </summary>
        /// <param name="DZdata">ロギング操作内容</param>
        /// <returns>CDZClientlibErr</returns>
        public uint loggingExtern(DZClientlibCommunicationData DZdata)
        {
            // Starts logging for the selected settings in four steps. It reads the current state
            // of every setting, decides from the state strings which settings to register and
            // which to run, asks the user to confirm when file transfer is enabled, then registers
            // and runs. Both masks use bit n for setting file n: IDFormatFileCom holds settings to
            // register and IDRealCom holds settings to run.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            iRet = PrepareLoggingOperation(DZdata);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                return iRet;
            }
            DataManager dataManager = DataManager.GetInstance();
            try
            {

                ushort IDFormatFileCom = 0; // ロギング環境設定ファイル登録
                ushort IDRegistCom = 0;     // ロギング環境登録
                ushort IDRealCom = 0;       // IDRealCom処理対象ID 
                int[] tagErrorID = new int[11];
                DZClientlibCommunicationData tagUnitInfoData = new DZClientlibCommunicationData();
                // The unit's current state strings go into tagUnitInfoData and drive the decisions
                // below, while results are written only into DZdata.
                iRet = getLoggingData(tagUnitInfoData);//ロギング操作ファイル存在確認用のデータ取得
                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                {
                    uint iNaviError = DataManager.GetInstance().GetNaviErrorCode();
                    if ((iNaviError & 0xFFFF0000) == 0x010A0000)
                    {
                        iNaviError &= 0xFFFF;
                        for (int iCheck = 0; iCheck < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ++iCheck)
                        {
                            DZdata.ErrorCode[iCheck] = iNaviError.ToString("X") + "H";
                            DZdata.loggingOperationError[iCheck] = Properties.Resources.OnlineLoggingOperationInfoErr;
                        }
                    }
                    return iRet;
                }

                for (int ii = 0; ii < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
                {//ロギング設定に合わせて、操作するロギングを決定
                    // The error slot for setting ii + 1 is cleared before registration; tagErrorID
                    // has eleven slots.
                    tagErrorID[ii + 1] = 0;
                    if (DZdata.isLoggingSetting[ii])
                    {
                        if(dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                        {
                            // For IsRCPU_FX5CPU projects a setting is run only when it is in one
                            // of the listed states, and a narrower subset of those states also
                            // needs registration first. For example, a setting in the
                            // LoggingStateString2 state with file number 2 sets bit 2 in both
                            // masks, while LoggingStateString17 sets it only in IDRealCom.
                            if (tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString1 ||    //030:記録停止中
                                tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString2 ||    //031:記録中
                                tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString3 ||    //032:設定情報記録中
                                tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString17 ||   // 950:再試行中
                                tagUnitInfoData.loggingOperationError[ii] ==Properties.Resources.LoggingStateString18 ||    // 960:記録停止処理中
                                tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString48 ||   // 970:保存中
                                tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString64 ||   // 1010:バッファ領域保存中
                                tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString144 ||  // 11400:間欠機能設定情報記録中
                                tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString145 ||  // 11401:間欠機能記録中
                                tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString146)   // 11402:間欠機能記録停止中
                            {
                                IDRealCom |= (ushort)(1 << (int)(DZdata.loggingSettingFileNum[ii]));
                                if (tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString1 || //030:記録停止中
                                    tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString2 || //031:記録中
                                    tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString3 ||    //032:設定情報記録中
                                    tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString48 ||   // 970:保存中
                                    tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.LoggingStateString64)     // 1010:バッファ領域保存中
                                {
                                    IDFormatFileCom |= (ushort)(1 << (int)(DZdata.loggingSettingFileNum[ii]));

                                }
                            }


                        }
                        else
                        {
                            // For other projects a paused or stopped setting is run, and only a
                            // stopped one is also registered.
                            if (tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.OnlineLoggingOperationInfoPassStop ||
                            tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.OnlineLoggingOperationInfoStop)
                            {
                                IDRealCom |= (ushort)(1 << (int)(DZdata.loggingSettingFileNum[ii]));
                                if (tagUnitInfoData.loggingOperationError[ii] == Properties.Resources.OnlineLoggingOperationInfoStop)
                                {
                                    IDFormatFileCom |= (ushort)(1 << (int)(DZdata.loggingSettingFileNum[ii]));

                                }
                            }
                        }
                        
                    }
                }

                // The transfer check applies only when IsRCPU is false and at least one setting
                // will be registered. One Yes/No dialog is shown for the first registered setting
                // with transfer enabled. No returns success with nothing registered or run, and
                // the finally block still closes control.
                if (dataManager.ProjectData.ProjectFileData.IsRCPU() == false
                    && 0 != IDFormatFileCom)
                {//FTP中のチェック・・・RCPU以外
                    bool[] FtpEnableAry = new bool[dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
                    iRet = GetLoggingForwardEnable(ref FtpEnableAry);
                    
                    if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                    {
                        uint iNaviError = DataManager.GetInstance().GetNaviErrorCode();
                        if ((iNaviError & 0xFFFF0000) == 0x010A0000)
                        {
                            iNaviError &= 0xFFFF;
                            for (int iCheck = 0; iCheck < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ++iCheck)
                            {
                                DZdata.ErrorCode[iCheck] = iNaviError.ToString("X") + "H";
                                DZdata.loggingOperationError[iCheck] = Properties.Resources.OnlineLoggingOperationInfoErr;
                            }
                        }
                        return iRet;
                    }

                    for (int ii = 0; ii < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
                    {
                        // Bit ii + 1 of IDFormatFileCom pairs with FtpEnableAry[ii], the same
                        // one-above offset used when the mask was built.
                        if ((IDFormatFileCom & (1 << (ii + 1))) != 0 && FtpEnableAry[ii])
                        {
                            // The dialog's owner is the most recently opened form, and the default
                            // button is No.
                            if (MessageBox.Show(Application.OpenForms[Application.OpenForms.Count - 1],
                            Properties.Resources.FtpDuringMsgLogggingStart,
                            Properties.Resources.OnlineLoggingOperationMessageTitle,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return CDZClientlibErr.DZCLILIB_SUCCESS;
                            }
                            break;

                        }
                    }


                }

                // IDCom starts at 1 and is shifted before each test, so the first iteration tests
                // bit 1 for setting index 0.
                ushort IDCom = 1;
                {   // ロギング設定 ロギング環境設定ファイル登録
                    // IDRegistCom comes back with a bit set for each setting whose registration
                    // reported a code, and tagErrorID holds that code at the matching index.
                    iRet = dataManager.DataLoggingRegist(IDFormatFileCom, ref IDRegistCom, ref tagErrorID);
                    if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                    {
                        uint iNaviError = DataManager.GetInstance().GetNaviErrorCode();
                        if ((iNaviError & 0xFFFF0000) == 0x010A0000)
                        {
                            iNaviError &= 0xFFFF;
                            for (int iCheck = 0; iCheck < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ++iCheck)
                            {
                                DZdata.ErrorCode[iCheck] = iNaviError.ToString("X") + "H";
                                DZdata.loggingOperationError[iCheck] = Properties.Resources.OnlineLoggingOperationInfoErr;
                            }
                        }
                        return iRet;

                    }
                    for (int ii = 0; ii < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
                    {
                        IDCom = (ushort)((IDCom) << 1);                     // 各ロギング制御のチェックビットマスク
                        if (IDCom == (IDCom & IDRegistCom))
                        {
                            // Code 17009 is not treated as a failure. The setting is shown as
                            // running, its code is cleared, and its bit is removed from
                            // IDRegistCom so the run step below does not exclude it.
                            if (tagErrorID[ii + 1] == 17009)      /* 既に記録中 */
                            {
                                DZdata.loggingOperationError[ii] = Properties.Resources.OnlineLoggingOperationInfoRun;
                                DZdata.ErrorCode[ii] = "";
                                IDRegistCom ^= IDCom;               // ロギング停止の操作は行わない
                            }
                            else
                            {
                                DZdata.loggingOperationError[ii] = Properties.Resources.OnlineLoggingOperationInfoErr;
                                DZdata.ErrorCode[ii] = tagErrorID[ii + 1].ToString("X") + "H";
                            }
                        }
                        else
                        {
                            // Settings without a registration code get a success status: the
                            // not-recording string for IsRCPU_FX5CPU projects and the running
                            // string otherwise.
                            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                            {
                                DZdata.loggingOperationError[ii] = Properties.Resources.LoggingStateString32;//記録中ではない
                            }
                            else
                            {
                                DZdata.loggingOperationError[ii] = Properties.Resources.OnlineLoggingOperationInfoRun;
                            }
                            
                            DZdata.ErrorCode[ii] = "";
                        }
                    }
                }                
                // For example, IDRealCom 0x0E with 0x04 left in IDRegistCom after the loop runs
                // 0x0A, so setting 2 is left out.
                IDRealCom = (ushort)(IDRealCom & ~IDRegistCom);         // 記録中のものを運転開始の操作はしない
                iRet = dataManager.DataLoggingRun(IDRealCom);
                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                {
                    uint iNaviError = DataManager.GetInstance().GetNaviErrorCode();
                    if ((iNaviError & 0xFFFF0000) == 0x010A0000)
                    {
                        iNaviError &= 0xFFFF;
                        for (int iCheck = 0; iCheck < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ++iCheck)
                        {
                            // Only entries whose ErrorCode is still empty receive the run failure,
                            // so a registration error already shown for a setting is kept.
                            if(DZdata.ErrorCode[iCheck] == "")
                            {
                                DZdata.ErrorCode[iCheck] = iNaviError.ToString("X") + "H";
                                DZdata.loggingOperationError[iCheck] = Properties.Resources.OnlineLoggingOperationInfoErr;
                            }
                        }
                    }
                    return iRet;
                }
            }
            finally
            {
                // Closes control on every path after a successful PrepareLoggingOperation,
                // including the early returns and the user's No.
                dataLoggingClose();
            }

            return iRet;

        }

        /// <summary>
        /// 外部制御記録停止
        /// </summary>
        /// <param name="DZdata">ロギング操作内容</param>
        /// <returns>CDZClientlibErr</returns>
        public uint loggingStop(DZClientlibCommunicationData DZdata)
        {
            // Builds a mask of the selected settings, bit n for setting file n, frees them with
            // one DataLoggingFree call, then fills each setting's status from its own error slot.
            // A nonzero slot shows its code in hex, so 0x41A gives "41AH". A zero slot shows the
            // stopped-halfway status, replaced by the navi error only when the whole call failed
            // with the 0x010A pattern.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            ushort IDCom = 0; // ロギング環境設定ファイルフォーマット
            ushort IDRegistCom = 0;     // ロギング環境登録
            int[] iErrID = new int[11];
            DataManager dataManager = DataManager.GetInstance();
            iRet = PrepareLoggingOperation(DZdata);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                return iRet;
            }
            try
            {

                for (int ii = 0; ii < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
                {                                           // ロギング設定に合わせて、操作するロギングを決定
                    // Clearing indexes 1 to the maximum before the call means any slot the call
                    // leaves alone reads as no error.
                    iErrID[ii + 1] = 0;
                    if (DZdata.isLoggingSetting[ii])
                    {
                        IDCom |= (ushort)(1 << (int)(DZdata.loggingSettingFileNum[ii]));
                    }
                }
                    iRet = dataManager.DataLoggingFree(2 , IDCom , ref IDRegistCom , ref iErrID);
                    for (int ii = 0; ii < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
                    {
                        if (iErrID[ii + 1] != 0)
                        {
                            DZdata.loggingOperationError[ii] = Properties.Resources.OnlineLoggingOperationInfoErr;
                            DZdata.ErrorCode[ii] = String.Format("{0:X}H", iErrID[ii + 1]);

                        }
                        else
                        {
                            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                            {
                                DZdata.loggingOperationError[ii] = Properties.Resources.OnlineLoggingOperationInfoStopHalfway;
                            }
                            else 
                            {
                                DZdata.loggingOperationError[ii] = Properties.Resources.OnlineLoggingOperationInfoStopHalfway;
                            }
                            DZdata.ErrorCode[ii] = "";
                            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                            {
                                uint iNaviError = DataManager.GetInstance().GetNaviErrorCode();
                                if ((iNaviError & 0xFFFF0000) == 0x010A0000)
                                {
                                    iNaviError &= 0xFFFF;
                                    DZdata.ErrorCode[ii] = iNaviError.ToString("X") + "H";
                                    DZdata.loggingOperationError[ii] = Properties.Resources.OnlineLoggingOperationInfoErr;
                                }
                            }
                        }
                   }
            }
            finally
            {
                dataLoggingClose();
            }


            return iRet;
        }

        /// <summary>
        /// ロギング記録一時停止
        /// </summary>
        /// <param name="DZdata">ロギング操作内容</param>
        /// <returns>CDZClientlibErr</returns>
        public uint loggingPassStop(DZClientlibCommunicationData DZdata)
        {
            // Pauses all selected settings with one DataLoggingStop call. The single result goes
            // into index 0 of the status and code arrays, then is copied to every other index
            // below the maximum count, so all rows show the same outcome.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            ushort IDCom = 0;                        
            int[] iErrID = new int[11];
            DataManager dataManager = DataManager.GetInstance();
            iRet = PrepareLoggingOperation(DZdata);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                return iRet;
            }
            try
            {

                for (int ii = 0; ii < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
                {                                               // ロギング設定に合わせて、操作するロギングを決定
                    iErrID[ii + 1] = 0;
                    if (DZdata.isLoggingSetting[ii])
                    {
                        IDCom |= (ushort)(1 << (int)(DZdata.loggingSettingFileNum[ii]));
                    }
                }
                    iRet = dataManager.DataLoggingStop(IDCom);
                    if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                    {
                        // The code field starts empty and is filled only when the navi error
                        // matches the 0x010A pattern. A failure with any other navi error
                        // therefore shows the error status with no code.
                        DZdata.loggingOperationError[0] = Properties.Resources.OnlineLoggingOperationInfoErr;
                        DZdata.ErrorCode[0] = "";
                        uint iNaviError = DataManager.GetInstance().GetNaviErrorCode();
                        if ((iNaviError & 0xFFFF0000) == 0x010A0000)
                        {
                            iNaviError &= 0xFFFF;
                            DZdata.ErrorCode[0] = iNaviError.ToString("X") + "H";
                            DZdata.loggingOperationError[0] = Properties.Resources.OnlineLoggingOperationInfoErr;
                        }
                    }
                    else
                    {
                        // On success, IsRCPU_FX5CPU projects show LoggingStateString18 and other
                        // projects the paused-halfway string.
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                        {
                            DZdata.loggingOperationError[0] = Properties.Resources.LoggingStateString18;
                        }
                        else
                        {
                            DZdata.loggingOperationError[0] = Properties.Resources.OnlineLoggingOperationInfoPassStopHalfway;
                        }
                        DZdata.ErrorCode[0] = "";
                    }

                    for (int iii = 1; iii < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); iii++)
                    {
                        DZdata.loggingOperationError[iii] = DZdata.loggingOperationError[0];
                        DZdata.ErrorCode[iii] = DZdata.ErrorCode[0];
                    }
            }
            finally
            {
                dataLoggingClose();
            }

            return iRet;
        }

        /// <summary>
        /// Shows the last navi error unless the code is success or a user cancel, so cancelled
        /// operations stay silent. The return value is success in every case.
        /// </summary>
        public uint ShowNaviErrorMessage(uint uiErrorCode)
        {
            if (CDZClientlibErr.DZCLILIB_SUCCESS != uiErrorCode
                && CDZClientlibErr.DNaviZERO_USERCANCEL != uiErrorCode)
            {
                DataManager.GetInstance().ShowNaviErrorMessage();
            }

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// [概要]:「LOGCOM.QLG」を作成
        /// </summary>
        /// <returns>「LOGCOM.QLG」ファイル名</returns>
        public static string CreateCommonSettingFilename()
        {
            // With bUsePath false the drive argument is ignored, so this returns "LOGCOM.LCS" or
            // "LOGCOM.QLG" with no prefix.
            return CreateCommonSettingFilename(PLCDriveNo.FILE_STORAGE_DEVICE, false);
        }        
        /// <summary>
        /// [概要]:CreateCommonSettingFilename
        /// </summary>
        public static string CreateCommonSettingFilename(PLCDriveNo eDriveNo)
        {
            // Adds the drive prefix held in the static fields; SD memory on a non-IsRCPU_FX5CPU
            // project gives "\\LOGGING\\LOGCOM.QLG".
            return CreateCommonSettingFilename(eDriveNo, true);
        }
        /// <summary>
        /// [概要]:CreateCommonSettingFilename
        /// </summary>
        public static string CreateCommonSettingFilename(PLCDriveNo eDriveNo, bool bUsePath)
        {
            String szRet;  // 戻り値
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
            {
                szRet = "LOGCOM.LCS";
            }
            else
            {
                szRet = "LOGCOM.QLG";
            }
            if (bUsePath)
            {
                // Every drive other than SD memory takes the standard-memory prefix, which is
                // empty outside IsRCPU_FX5CPU projects.
                szRet = (eDriveNo == PLCDriveNo.SDMEMORY ? SD_FILE_PATH_H : ROM_FILE_PATH_H) + szRet;
            }
            return szRet;
        }

        /// <summary>
        /// [概要]:CreateLoggingSettingFilename
        /// </summary>
        public static string CreateLoggingSettingFilename(int iLoggingNo)
        {
            return CreateLoggingSettingFilename(PLCDriveNo.FILE_STORAGE_DEVICE, iLoggingNo, false);
        }
        /// <summary>
        /// [概要]:CreateLoggingSettingFilename
        /// </summary>
        public static string CreateLoggingSettingFilename(PLCDriveNo eDriveNo, int iLoggingNo)
        {
            return CreateLoggingSettingFilename(eDriveNo, iLoggingNo, true);
        }
        /// <summary>
        /// [概要]:CreateLoggingSettingFilename
        /// </summary>
        public static string CreateLoggingSettingFilename(PLCDriveNo eDriveNo, int iLoggingNo, bool bUsePath)
        {
            String szRet;  // 戻り値
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
            {
                // The number is padded to at least two digits: 3 gives "LOG03.LIS" and 10 gives
                // "LOG10.LIS".
                szRet = "LOG" + string.Format("{0,0:D2}", iLoggingNo) + ".LIS";
            }
            else
            {
                szRet = "LOG" + string.Format("{0,0:D2}", iLoggingNo) + ".QLG";
            }
            if (bUsePath)
            {
                szRet = (eDriveNo == PLCDriveNo.SDMEMORY ? SD_FILE_PATH_H : ROM_FILE_PATH_H) + szRet;
            }
            return szRet;
        }

        /// <summary>
        /// Polls GetProgress every 100 ms until progress reaches 100, and returns a progress error
        /// as soon as one is reported. The deadline is checked after each sleep. With 30 seconds,
        /// the wait ends with DNaviZERO_TIMEOUT once more than 30 seconds have passed since the
        /// call, even if the last poll reached 100.
        /// </summary>
        protected uint waitCompleteReadSetting(double dTimeOutSec)
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            //経過表示する処理は入れていない
            int iVal = 0;
            int iDispVal = 0;
            DateTime stTimeOut = DateTime.Now.AddSeconds(dTimeOutSec);

            do
            {
                // 進捗状況の取得
                iRet = GetProgress(ref  iVal, ref  iDispVal);
                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                {
                    return iRet;
                }
                System.Threading.Thread.Sleep(100);
                if (stTimeOut < DateTime.Now)
                {
                    return CDZClientlibErr.DNaviZERO_TIMEOUT;
                }                
            }
            while (100 > iVal);

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// [概要]:ファイルの送受信進捗状況取得
        /// </summary>
        protected virtual uint GetProgress(ref int iPureProgress, ref int iDispProgress)
        {
            // Being virtual, this can be overridden by a derived class. The base version copies
            // the raw value into both outputs and turns a negative value into the status from
            // getProgress.
            uint retVal = 0;
            iPureProgress = getProgress(ref retVal);
            iDispProgress = iPureProgress;

            if (0 > iPureProgress)
            {
                return retVal;
            }

            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Copies PLC files to the PC one at a time: PLCFile[i] is read from PLCPath and saved as
        /// SavePath + saveFile[i]. The two arrays pair by index, so saveFile must be at least as
        /// long as PLCFile. The first failure or cancel stops the loop, and files saved before it
        /// stay on disk. A progress dialog owned by Application.OpenForms[0] shows overall
        /// progress.
        /// </summary>
        public uint LoadFileFromPLC(String PLCPath, String[] PLCFile, String SavePath, String[] saveFile , PLCDriveNo driveNo = PLCDriveNo.SDMEMORY)
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dataManager = DataManager.GetInstance();

            iRet = dataManager.SetDriveData(driveNo);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                //ドライブ設定に失敗
                return iRet;
            }

                // ロギングオープン
                iRet = dataManager.DataLoggingOpen();
                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                {
                    return iRet;
                }


                //進捗処理の開始
                CtrlProgressDlg ProgressDlg = new CtrlProgressDlg();
                ProgressDlg.Title = Properties.Resources.FileBrowseSaveTitle;
                ProgressDlg.Show(Application.OpenForms[0], true);
                try
                {
                    int CntMax = PLCFile.Length;
                    for (int tagCnt = 0; tagCnt < CntMax; tagCnt++)
                    {

                        // Paths are joined by plain concatenation, so PLCPath must end with its
                        // separator.
                        iRet = dataManager.DataLoggingRead(PLCPath + PLCFile[tagCnt]);
                        if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                        {
                            //ファイルリード失敗
                            break;
                        }

                        //ファイルリードの進捗を待つ
                        iRet = WaitCompliteAndUpdateDspProgressDlg(ref ProgressDlg, 300, PLCFile[tagCnt], tagCnt, CntMax);
                        // The wait allows 300 seconds per file and returns DNaviZERO_USERCANCEL
                        // when the dialog's cancel is pressed, which ends the loop like any other
                        // failure.
                        if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                        {
                            //ファイルリード進捗待ち条件合わず
                            break;
                        }



                        //バッファサイズ取得
                        int iSize = 0;
                        iRet = dataManager.DataLoggingGetSize(ref iSize);
                        if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                        {
                            //バッファサイズ取得失敗
                            break;
                        }
                        byte[] ComData = new byte[iSize];

                        //バッファのデータ取得
                        int index = 0;
                        iRet = dataManager.DataLoggingGetData(ref index, ref iSize, ref ComData);
                        if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                        {
                            //バッファデータ取得失敗
                            break;
                        }

                        //ファイルに保存

                        using (FileStream stream = new FileStream((SavePath + saveFile[tagCnt]), FileMode.Create, FileAccess.Write))
                        {
                            // FileMode.Create replaces an existing file of the same name, and the
                            // whole buffer is written in one call.
                            using (BinaryWriter bw = new BinaryWriter(stream))
                            {
                                bw.Write(ComData);
                                bw.Flush();
                            }
                        }
                    }
                }
                finally
                {
                    //ロギング制御終了
                    uint iRetTmp = dataManager.DataLoggingClose();

                    // The close status is returned only when everything before it succeeded, so a
                    // successful close cannot hide an earlier error or cancel.
                    if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        iRet = iRetTmp;
                    }

                    if (ProgressDlg != null)
                    {
                        ProgressDlg.Dispose();
                        ProgressDlg.Close();
                        ProgressDlg = null;
                    }
                }
            
            return iRet;
        }
        /// <summary>
        /// Polls progress every 100 ms and shows Message with an overall percentage of (iVal +
        /// FileNo * 100) / MaxNum. For example, the second of three files (FileNo 1) at 50 percent
        /// gives (50 + 100) / 3 = 50. It returns success when progress reaches 100, the error code
        /// on a progress error, and DNaviZERO_USERCANCEL when the dialog reports cancel.
        /// </summary>
        protected uint WaitCompliteAndUpdateDspProgressDlg(ref CtrlProgressDlg ProgressDlg,double dTimeOutSec, String Message,int FileNo,int MaxNum)
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            //経過表示する処理は入れていない
            int iVal = 0;
            DateTime stTimeOut = DateTime.Now.AddSeconds(dTimeOutSec);
            ProgressDlg.Message = Message;
            do
            {
                iRet = DataManager.GetInstance().DataLoggingGetProgress(ref  iVal);
                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                {
                    return iRet;
                }
                ProgressDlg.Value =((iVal)+(FileNo* 100))/ MaxNum;
                System.Threading.Thread.Sleep(100);
                if (100 < iVal)
                {
                    if (stTimeOut < DateTime.Now)
                    {
                        return CDZClientlibErr.DNaviZERO_TIMEOUT;
                    }
                }

                if (ProgressDlg.GetCansel())
                {
                    //キャンセル
                    return CDZClientlibErr.DNaviZERO_USERCANCEL;
                }
            } while (100 > iVal);
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }


        /// <summary>
        /// ファイルを指定の場所へ削除する
        /// </summary>
        /// <param name="PLCFileAry"></param>
        /// <returns></returns>
        public uint DeleteFileFroPLC( string PLCFileAry , PLCDriveNo driveNo = PLCDriveNo.SDMEMORY)
        {
            // Selects the drive, puts the file's display name into this instance's progress dialog
            // field, and asks DataManager to delete the path as given. The display name swaps the
            // PLC root path resource for the PC one and keeps the text after the last backslash,
            // so a path ending in "\\LOG\\A.CSV" shows "A.CSV".
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dataManager = DataManager.GetInstance();

            iRet = dataManager.SetDriveData(driveNo);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {
                //ドライブ設定に失敗
                return iRet;
            }

            String name = PLCFileAry.Replace(Properties.Resources.FileBrowseRootPath,Properties.Resources.FileBrowsePcRootPath);
            name = name.Substring(name.LastIndexOf( '\\')+1);
            ProgressDlg.Message = name;

            iRet = dataManager.Delete(PLCFileAry);
            return iRet;                        
        }


        public uint DeleteAllFroPLC(String PLCFileAry, ListView.SelectedListViewItemCollection listViewItemCollection, PLCDriveNo driveNo = PLCDriveNo.SDMEMORY)
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            // Checks the PLC type, selects the drive and starts deleting the directory, without
            // waiting for completion. DeleteAfterFroPLC polls until the deletion ends, and
            // DeleteLastFroPLC reads its end status.
            iRet = DataManager.CheckPLCType();

            if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                DataManager dataManager = DataManager.GetInstance();

                iRet = dataManager.SetDriveData(driveNo);
                if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
                {
                    //ドライブ設定に失敗
                    return iRet;
                }
                String name = PLCFileAry.Replace(Properties.Resources.FileBrowseRootPath, Properties.Resources.FileBrowsePcRootPath);

                name = name.Substring(name.LastIndexOf('\\') + 1);


                iRet = dataManager.DeleteDirectory(PLCFileAry);
            }

            return iRet;
        }


        /// <summary>
        /// フォルダ削除の完了を待つ
        /// </summary>
        /// <param name="ProgressDlg">進捗ダイアログ</param>
        /// <returns></returns>
        public uint DeleteAfterFroPLC( CtrlProgressDlg ProgressDlg )
        {
            // Polls every 100 ms until deletion is complete or a step fails. While a dialog is
            // given and no stop has been requested, a pressed cancel sends DeleteDirectoryCancel
            // and sets m_bDeleteStopFlg. That flag is an instance field this method does not
            // clear, so later calls on the same instance skip the cancel check.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            bool bCompleteDeleteFlg = false;

            do
            {
                DataManager dataManager = DataManager.GetInstance();

                if (ProgressDlg!= null && m_bDeleteStopFlg == false)
                {
                    if (ProgressDlg.GetCansel())
                    {
                        //キャンセル,削除停止
                        iRet = dataManager.DeleteDirectoryCancel();
                        if (iRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            //削除停止失敗
                            break;
                        }
                        m_bDeleteStopFlg = true;
                    }
                }
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                {
                    STWORKDEVICE_NO90 tagWorkDevice90 = new STWORKDEVICE_NO90();

                    iRet = dataManager.WorkDevice090Read(ref tagWorkDevice90);

                    // For IsRCPU_FX5CPU projects, a nonzero wEndStatus ends the loop at once with
                    // the read's success code and leaves the status for DeleteLastFroPLC; a
                    // nonzero wState counts as complete.
                    if (iRet != CDZClientlibErr.DZCLILIB_SUCCESS || tagWorkDevice90.wEndStatus != 0)
                    {
                        break;
                    }
                    if (tagWorkDevice90.wState != 0)
                    {
                        bCompleteDeleteFlg = true;
                    }


                }
                else 
                {
                    // Other projects use CompulsionClockStopStatus, which sets the flag once bit
                    // 14 and every bit above it are clear in the first status word.
                    iRet = CompulsionClockStopStatus(out  bCompleteDeleteFlg);
                    if (iRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        break;
                    }
                }
                System.Threading.Thread.Sleep(100);


            } while (bCompleteDeleteFlg == false && iRet == CDZClientlibErr.DZCLILIB_SUCCESS);

            return iRet;

        }

        /// <summary>
        /// フォルダ削除の終了状態を取得する
        /// </summary>
        /// <param name="IValue">終了状態</param>
        /// <returns></returns>
        public uint DeleteLastFroPLC(ref uint IValue)
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dataManager = DataManager.GetInstance();
            // For IsRCPU_FX5CPU projects, IValue is assigned wEndStatus from the structure whether
            // or not the read succeeded. Other projects read one word from "SD638" through
            // CheckDeleteDirectryErrCode, which changes IValue only on success.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
            {
                STWORKDEVICE_NO90 tagWorkDevice90 = new STWORKDEVICE_NO90();

                iRet = dataManager.WorkDevice090Read(ref tagWorkDevice90);

                IValue = tagWorkDevice90.wEndStatus;
            }
            else 
            {
                iRet = CheckDeleteDirectryErrCode(ref  IValue);

            }
            return iRet;

        }


        #region 拡張説明
        /// <summary>
        /// フォルダ削除時に、クロック停止状態になっているかを確認する。
        /// </summary>
        ///
        /// <returns></returns>
        #endregion
        public uint CompulsionClockStopStatus(out bool bCompleteDeleteFlg)
        {
            bCompleteDeleteFlg = false;
            DataManager dataManager = DataManager.GetInstance();

            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            // 38 words are read starting at "SM624", but only the first is examined. The flag is
            // set when bit 14 and every bit above it are clear: 0x3FFF shifts to 0 and counts as
            // complete, while 0x4000 shifts to 1. The flag stays false whenever the read fails.
            uint dataNum = 38;
            uint[] dataAry = new uint[38];
            String searchStr = "SM624";

            iRet = dataManager.DeviceAllReadRun(dataNum, searchStr, ref dataAry);

            if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                if (0 == ((dataAry[0]) >> 14))
                {
                    bCompleteDeleteFlg = true;
                }
            }

            return iRet;
        }

        #region 拡張説明
        /// <summary>
        /// フォルダ削除時のエラーコードを取得する。
        /// </summary>
        ///
        /// <returns></returns>
        #endregion
        public uint CheckDeleteDirectryErrCode( ref uint IValue)
        {
            DataManager dataManager = DataManager.GetInstance();

            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            uint dataNum = 1;
            uint[] dataAry = new uint[1];
            String searchStr = "SD638";

            iRet = dataManager.DeviceAllReadRun(dataNum, searchStr, ref dataAry);

            if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                IValue = dataAry[0];
            }

            return iRet;
        }

        /// <summary>
        /// SDメモリ残量取得
        /// </summary>
        /// <returns></returns>
        public static int GetPLCSDEmpty()
        {
            DataManager dataManager = DataManager.GetInstance();

            // Returns -1 when the card flag is clear or the four-word conversion throws, -2 when
            // any device read fails, and otherwise the value computed from the second read. The
            // flag is bit 8 (0x0100) of the last of 38 words read from the SDOnDevice resource
            // device. dataAry is reused for the second read, so only its first four or two words
            // matter there.
            int iRet = -1;

            uint dataNum = 38;
            uint[] dataAry = new uint[38];
            String searchStr = Properties.Resources.SDOnDevice;

            uint iNaviSts = dataManager.DeviceAllReadRun(dataNum, searchStr, ref dataAry);

            if (iNaviSts == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                if ((dataAry[37] & 0x0100) != 0)
                {
                    if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                    {
                        dataNum = 4;
                        searchStr = Properties.Resources.SDEmptyDevice_RCPU;

                        iNaviSts = dataManager.DeviceAllReadRun(dataNum, searchStr, ref dataAry);

                        if (iNaviSts == CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            try
                            {
                                // The four words are the free bytes, lowest word first, divided
                                // by 1024. For example, words {0, 2, 0, 0} give 131072 / 1024 = 128.
                                iRet = (Int32)((dataAry[0] + ((long)dataAry[1] << 16) + ((long)dataAry[2] << 32) + ((long)dataAry[3] << 48)) / 1024);
                            }
                            catch
                            {
                                //何もしない
                            }
                        }
                    }
                    else
                    {
                        dataNum = 2;
                        searchStr = Properties.Resources.SDEmptyDevice;

                        iNaviSts = dataManager.DeviceAllReadRun(dataNum, searchStr, ref dataAry);

                        if (iNaviSts == CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            // Two words, low word first: {5, 1} gives 5 + 65536 = 65541. No
                            // division by 1024 is applied on this path.
                            iRet = (Int32)dataAry[0] + ((Int32)dataAry[1] << 16);
                        }
                    }
                }
            }
            // iNaviSts holds the status of the last read made, so a failure of either the flag
            // read or the size read gives -2.
            if (iNaviSts != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                iRet = -2;
            }

            return iRet;
        }

        /// <summary>
        /// ファイルブラウズ機能機能に対応していないユニットが接続されていないかチェックする
        /// </summary>
        /// <returns></returns>
        public static bool ChkUnitFtpFunc(Form owner, CtrlProgressDlg ProgressDlg)
        {
            // Returns true for IsFX5CPU projects without any query. Otherwise, if the unit
            // functions cannot be read or lack FileBrowse, the given progress dialog is disposed
            // and closed before the error message appears, and false is returned.
            bool bretVal = true;
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
            {
                //FX5CPUは他ユニットが接続できない
                return true;
            }
            UnitFunc unitFunc;
            uint iRet = GetUnitFunc(out unitFunc);
            if (CDZClientlibErr.DZCLILIB_SUCCESS != iRet)
            {//ユニット機能取得失敗時はエラー
                if (ProgressDlg != null)
                {
                    ProgressDlg.Dispose();
                    ProgressDlg.Close();
                }
                DataManager.GetInstance().ShowNaviErrorMessage();
                bretVal = false;
            }
            else if ((UInt32)UnitFunc.FileBrowse != ((UInt32)unitFunc & (UInt32)UnitFunc.FileBrowse))
            {//FTP機能が使えない場合はエラー
                if (ProgressDlg != null)
                {
                    ProgressDlg.Dispose();
                    ProgressDlg.Close();
                }
                MessageBox.Show(owner,
                    Properties.Resources.FtpUnitFuncErrMsg,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                bretVal = false;

            }
            return bretVal;
        }

        /// <summary>
        /// ユニット機能取得
        /// </summary>
        /// <returns></returns>
        public static uint GetUnitFunc(out UnitFunc unitFunc)
        {
            // unitFunc stays zero unless the query succeeds, so a failed call reports no
            // functions.
            unitFunc = 0;
            DataManager dataManager = DataManager.GetInstance();
            uint iNaviSts = 0;
            uint iRet = dataManager.GetUnitFunc(ref iNaviSts);
            if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
            {
                unitFunc |= ((UnitFunc)iNaviSts);//機能リスト更新
            }
            return iRet;
        }

        /// <summary>
        /// 接続先がR01CPU/R02CPUかチェックする
        /// </summary>
        /// <returns></returns>
        public static uint IsMiddleRCPU(out bool isMiddle)
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            isMiddle = false;
            DataManager dataManager = DataManager.GetInstance();

            // Only IsRCPU projects query the connected CPU. For other projects, and for names
            // other than exactly "R01CPU" or "R02CPU", isMiddle stays false.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU())
            {
                string cpuType = string.Empty;
                iRet = DataManager.GetCnctCPU(ref cpuType);
                if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    if (cpuType == "R01CPU" ||
                    cpuType == "R02CPU")
                    {
                        isMiddle = true;
                    }

                }

            }

            return iRet;
        }

        /// <summary>
        /// 転送可能なロギング設定を取得
        /// </summary>
        /// <param name="bFtpEnableAry">転送可能なロギング設定</param>
        /// <returns>実行結果</returns>
        public static uint GetLoggingForwardEnable(ref Boolean[] bFtpEnableAry)
        {
            // IsFX5CPU projects return success with the array as the caller passed it. Otherwise
            // the array is filled only when the unit functions include FileBrowse and seven words
            // from "SM1936" are read successfully. The returned code is the one from GetUnitFunc.
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
            {
                //FX5CPUはロギング自動転送をサポートしていないのですべて未設定扱い
                return CDZClientlibErr.DZCLILIB_SUCCESS;
            }

            UnitFunc unitFunc;

            uint iRet = GetUnitFunc(out unitFunc);

            if ((iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
            && ((UInt32)UnitFunc.FileBrowse == ((UInt32)unitFunc & (UInt32)UnitFunc.FileBrowse)))
            {
                DataManager dataManager = DataManager.GetInstance();

                UInt32 dwSize = 7;
                UInt32[] dwDevice = new UInt32[7];
                string szCode = "SM1936"; //モニタ条件指定(LOG1). 
                uint iReadRet = dataManager.DeviceAllReadRun(dwSize, szCode, ref dwDevice);

                if (iReadRet == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    // 12(FTP転送の有無) から開始し、ロギング設定ごとに10点ずつ
                    for (int iOffset = 12, iIndex = 0;
                        1936 + iOffset < 2039 && iIndex < bFtpEnableAry.Length;
                        iOffset += 10, iIndex++)
                    {

                        // Offsets run 12, 22, up to 102 while 1936 + offset stays below 2039,
                        // which gives at most ten entries, further limited by the array length.
                        // The word index is offset / 16 and the bit is offset % 16: offset 22
                        // gives word 1, bit 6, and offset 102 gives word 6, bit 6, the last of the
                        // seven words read.
                        int index = iOffset / 16;


                        int bitPosition = 1 << (iOffset - 16 * index);
                        bFtpEnableAry[iIndex] = (0 != (dwDevice[index] & bitPosition));
                    }
                }

            }

            return iRet;
        }

        /// <summary>
        /// PLC側のフォーマット状態取得
        /// </summary>
        /// <param name="stFordStateDataAry">PLC側のフォーマット状態</param>
        /// <returns>実行結果</returns>
        public static uint GetForwardState(ref STFORDSTATE_LLUTIL[] stFordStateDataAry)
        {
            DataManager dataManager = DataManager.GetInstance();

            // Passes straight through to DataManager; the array is filled by that call.
            uint iRet = dataManager.GetForwardState(ref stFordStateDataAry);

            return iRet;

        }

        /// <summary>
        ///PLC側の転送履歴情報取得
        /// </summary>
        /// <param name="stErrHisDataAry">PLC側の転送履歴情報</param>
        /// <returns>実行結果</returns>
        public static uint GetErrHistoryData(ref STFORDHISTORY_LLUTIL[] stErrHisDataAry)
        {
            DataManager dataManager = DataManager.GetInstance();

            // Passes straight through to DataManager; the history array is filled by that call.
            uint iRet = dataManager.GetErrHistoryData(ref stErrHisDataAry);

            return iRet;

        }

        /// <summary>
        /// PLC側の転送履歴情報クリア
        /// </summary>
        /// <returns>実行結果</returns>
        public static uint ClearErrHistory()
        {
            DataManager dataManager = DataManager.GetInstance();

            uint iRet = dataManager.ClearErrHistory();

            return iRet;

        }

        /// <summary>
        /// SD メモリカード間転送を明示的に実行
        /// </summary>
        /// <param name="uiLogID">転送するロギング設定</param>
        /// <param name="ftpData">データ転送経路の情報</param>
        /// <returns>実行結果</returns>
        public static uint ExecForwardTest(ushort uiLogID, FtpData ftpData)
        {
            DataManager dataManager = DataManager.GetInstance();

            // uiLogID and ftpData go unchanged to DataManager.ExecForwardTest, and its status is
            // returned as is.
            uint iRet = dataManager.ExecForwardTest(uiLogID, ftpData);

            return iRet;

        }
    }
}
