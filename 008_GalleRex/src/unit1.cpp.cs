/*
 * Converts logging settings and device entries between managed data objects and fixed-layout
 * binary records, addressing every field by a byte offset from a raw pointer. hj writes a
 * LoggingSettingData into a version-8 logging record and hk reads one back. Both hand the device
 * slots and the interval, trigger, CSV, save and forward sections to helper methods at fixed
 * offsets. Both also copy the record's code page into the shared CSettingBinary.m_iUnitCodePage,
 * which ip later uses to decode names. The remaining methods pack version-1 unit records, free
 * buffers referenced by forward-setting records and total extend-function block sizes from a flag
 * word.
 */
using System;
using System.Text;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using ProjectFileVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using ProjectFileVer5 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5;
using ProjectFileVer8 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer8;
using UnitFileVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;
using UnitFileVer4 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer4;
using UnitFileVer7 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer7;
using UnitFileVer8 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer8;

partial class Module1
{
    /// <summary>
    /// Decodes one device slot; slots sit 41 bytes apart in the logging record. The output type is
    /// a byte at 0, the digit count an int at 1, the name is read by ho at 5, the data type is a
    /// byte at 37, the size a short at 38, and byte 40 marks whether the slot is used.
    /// </summary>
    internal static unsafe DeviceData hi(ProjectFileVer8._DEVICEDATASTRUCT_8* t)
    {
        // A zero marker byte means an empty slot, so the caller's DeviceDataArray entry becomes
        // null instead of an object.
        if (*(sbyte*)((sbyte*)(t) + 40) == 0)
        {
            return null;
        }

        DeviceData res = new DeviceData();

        // 変数名
        res.StrDeviceStart = ho((l*)((sbyte*)(t) + 5));
        // データ型
        res.DataType = (DataType)(int)(*(sbyte*)((sbyte*)(t) + 37));
        // データ長
        res.ISize = (int)(*(short*)((sbyte*)(t) + 38));

        // CSV出力方法設定データ
        OutputTypeData outputTypeData = new OutputTypeData();

        // 出力形式
        outputTypeData.NumberCsvOutputType = (NumberCsvOutputType)(int)(*(sbyte*)(t));

        // This int is unaligned and occupies bytes 1 to 4, which ends right where the name at
        // offset 5 begins.
        outputTypeData.IDigit = *(int*)((sbyte*)(t) + 1);

        res.OutputTypeData = outputTypeData;

        return res;
    }

    /// Return Type: _LOGGINGSETTINGDATASTRUCT_VER8*
    ///t: _LOGGINGSETTINGDATASTRUCT_VER8*
    ///src: LoggingSettingData*
    internal static unsafe ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8* hj(ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8* t, LoggingSettingData src)
    {
        // A code page of zero means unset, so the process default code page is stored in its place
        // and this path never writes zero.
        if ((src.ICodePage == 0))
        {
            ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8* this1 = ((ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8*)((sbyte*)(t) + 6574));
            *(int*)this1 = Encoding.Default.CodePage;
        }
        else
        {
            ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8* this2 = ((ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8*)((sbyte*)(t) + 6574));
            *(int*)this2 = src.ICodePage;
        }

        // Mirrors the stored code page into shared static state; hk does the same on read, so the
        // global holds the value from the last record handled.
        CSettingBinary.m_iUnitCodePage = *(int*)((sbyte*)(t) + 6574);

        // First pass: a freshly constructed LoggingSettingData is written into every section,
        // filling the record with default values. The second pass, starting at the name write
        // below, overwrites the record from src. Any section that pass skips, namely trigger and
        // line counts when the type is not Trigger, keeps these defaults.
        LoggingSettingData tmpLoggingSettingData = new LoggingSettingData();
        // ログ設定名
        hn((l*)((sbyte*)(t) + 6542), tmpLoggingSettingData.StrLoggingName);

        // デバイスデータ全体
        for (int i = 0; (i < 128); i = (i + 1))
        {
            // デバイスデータ
            hh((ProjectFileVer8._DEVICEDATASTRUCT_8*)((sbyte*)(t) + (41 * i)), tmpLoggingSettingData.DeviceDataArray[i]);

            // デバイスデータインデックス
            *(int*)((sbyte*)(t) + 5319 + (4 * i)) = tmpLoggingSettingData.IDeviceDataIndexArray[i];
        }

        LoggingTypeData tmpLoggingTypeData = tmpLoggingSettingData.LoggingTypeData;

        // ログタイプ
        *((sbyte*)((sbyte*)(t) + 5248)) = (sbyte)((int)(tmpLoggingTypeData.LoggingType));


        // 時間指定
        gd((ProjectFileVer1._LOGGINGINTERVALDATASTRUCT*)((sbyte*)(t) + 5249), tmpLoggingSettingData.LoggingIntervalData);

        // 指定条件
        gf((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT*)((sbyte*)(t) + 5831), tmpLoggingSettingData.LoggingTriggerData);

        // 上限登録行数
        LoggingLineData tmpLoggingLineData = tmpLoggingSettingData.LoggingLineData;
        // Line data is two ints, the before-trigger count at 5890 and the after-trigger count at
        // 5894. These are written twice, and only the second write to each address remains.
        ProjectFileVer1._LOGGINGLINEDATASTRUCT* this3 = (ProjectFileVer1._LOGGINGLINEDATASTRUCT*)((sbyte*)(t) + 5890);
        LoggingLineData loggingLineData = new LoggingLineData();

        // トリガー発生前
        *(int*)this3 = loggingLineData.IBeforeTriggerRecordLineValue;

        // トリガー発生後
        *(int*)((sbyte*)(this3) + 4) = loggingLineData.IAfterTriggerRecordLineValue;

        // トリガー発生前
        *(int*)this3 = tmpLoggingLineData.IBeforeTriggerRecordLineValue;
        // トリガー発生後
        *(int*)((sbyte*)(this3) + 4) = tmpLoggingLineData.IAfterTriggerRecordLineValue;


        // CSVファイル設定
        gj((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((sbyte*)(t) + 5898), tmpLoggingSettingData.LoggingCsvData);

        // 保存時設定
        gl((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((sbyte*)(t) + 6493), tmpLoggingSettingData.LoggingSaveData);


        // 転送時設定
        gt((ProjectFileVer5._LOGGINGFORWARDSETTING*)((sbyte*)(t) + 6578), tmpLoggingSettingData.LoggingForwardSetting);

        // Second pass: the same offsets as the first, now filled from src.
        hn((l*)((sbyte*)(t) + 6542), src.StrLoggingName);

        // Slot i starts at 41 * i, so the 128 slots fill bytes 0 to 5247 and end at the
        // logging-type byte at 5248. Index i sits at 5319 + 4 * i, so the index array spans 5319
        // to 5830, just before the trigger data at 5831.
        for (int i = 0; (i < 128); i = (i + 1))
        {
            hh((ProjectFileVer8._DEVICEDATASTRUCT_8*)((sbyte*)(t) + (41 * i)), src.DeviceDataArray[i]);
            *(int*)((sbyte*)(t) + 5319 + (4 * i)) = src.IDeviceDataIndexArray[i];
        }

        LoggingTypeData src_LoggingTypeData = src.LoggingTypeData;

        *(sbyte*)((sbyte*)(t) + 5248) = (sbyte)((int)(src_LoggingTypeData.LoggingType));

        gd((ProjectFileVer1._LOGGINGINTERVALDATASTRUCT*)((sbyte*)(t) + 5249), src.LoggingIntervalData);

        // Trigger conditions and line counts are taken from src only for the Trigger type; for any
        // other type the defaults from the first pass stay.
        if (src.LoggingTypeData.LoggingType == LoggingType.Trigger)
        {
            gf((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT*)((sbyte*)(t) + 5831), src.LoggingTriggerData);

            LoggingLineData src_LoggingLineData = src.LoggingLineData;

            ProjectFileVer1._LOGGINGLINEDATASTRUCT* lineStruct = (ProjectFileVer1._LOGGINGLINEDATASTRUCT*)((sbyte*)(t) + 5890);
            // The default counts are stored first and then replaced at the same addresses by src's
            // counts.
            LoggingLineData defaultLineData = new LoggingLineData();

            // トリガー発生前
            *(int*)lineStruct = defaultLineData.IBeforeTriggerRecordLineValue;

            // トリガー発生後
            *(int*)((sbyte*)(lineStruct) + 4) = defaultLineData.IAfterTriggerRecordLineValue;

            // トリガー発生前
            *(int*)lineStruct = src_LoggingLineData.IBeforeTriggerRecordLineValue;
            // トリガー発生後
            *(int*)((sbyte*)(lineStruct) + 4) = src_LoggingLineData.IAfterTriggerRecordLineValue;
        }

        // The CSV, save and forward sections come from src whatever the logging type is.
        gj((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((sbyte*)(t) + 5898), src.LoggingCsvData);
        gl((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((sbyte*)(t) + 6493), src.LoggingSaveData);
        gt((ProjectFileVer5._LOGGINGFORWARDSETTING*)((sbyte*)(t) + 6578), src.LoggingForwardSetting);
        *(byte*)((sbyte*)(t) + 6780) = (byte)(int)(src.LoggingSaveData.BFormatSettingEnable);
        // These are the fields beyond the forward section: the format flag byte at 6780, the
        // file-format string written by hv at 6781 and the extend-forward byte at 6845. hk reads
        // back the same offsets.
        hv((p*)((sbyte*)(t) + 6781), src.LoggingSaveData.strSaveFileFormat);
        *(byte*)((sbyte*)(t) + 6845) = src.LoggingForwardSetting.BExtendForwardSetting;
        return t;
    }

    /// <summary>
    /// Builds a new LoggingSettingData from a version-8 record using the same offsets hj writes. If
    /// the record's code page is zero, it is replaced in the record itself, so the caller's buffer
    /// is modified.
    /// </summary>
    internal static unsafe LoggingSettingData hk(ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8* t)
    {
        LoggingSettingData result = new LoggingSettingData();

        if (*(int*)((sbyte*)(t) + 6574) == 0)
        {
            *(int*)((sbyte*)(t) + 6574) = 932; // JPN
        }

        // マルチバイト文字列コードページ
        result.ICodePage = *(int*)((sbyte*)(t) + 6574);
        // The code page is published before any string is decoded below.
        CSettingBinary.m_iUnitCodePage = *(int*)((sbyte*)(t) + 6574);

        // ログ設定名
        result.StrLoggingName = ho((l*)((sbyte*)(t) + 6542));

        // デバイスデータ全体
        for (int i = 0; (i < 128); i = (i + 1))
        {
            // Empty slots come back as null from hi.
            result.DeviceDataArray[i] = hi((ProjectFileVer8._DEVICEDATASTRUCT_8*)((sbyte*)(t) + (41 * i)));
            result.IDeviceDataIndexArray[i] = *(int*)((sbyte*)(t) + 5319 + (4 * i));
        }

        // ログタイプ
        LoggingTypeData src_LoggingTypeData_tmp_1 = new LoggingTypeData();
        // The logging type is one signed byte cast straight to the enum, with no range check.
        src_LoggingTypeData_tmp_1.LoggingType = (LoggingType)(int)(*(sbyte*)((sbyte*)(t) + 5248));
        result.LoggingTypeData = src_LoggingTypeData_tmp_1;

        // 時間指定

        result.LoggingIntervalData = ge((ProjectFileVer1._LOGGINGINTERVALDATASTRUCT*)((sbyte*)(t) + 5249));

        // 指定条件
        result.LoggingTriggerData = gg((ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT*)((sbyte*)(t) + 5831));

        // 上限登録行数
        LoggingLineData src_LoggingLineData_tmp_1 = new LoggingLineData();
        // The before-trigger count is read from 5890 and the after-trigger count from 5894.
        src_LoggingLineData_tmp_1.IBeforeTriggerRecordLineValue = *(int*)((sbyte*)(t) + 5890);
        src_LoggingLineData_tmp_1.IAfterTriggerRecordLineValue = *(int*)(((sbyte*)(t) + 5890) + 4);
        result.LoggingLineData = src_LoggingLineData_tmp_1;


        // CSVファイル設定
        result.LoggingCsvData = gk((ProjectFileVer1._LOGGINGCSVDATASTRUCT*)((sbyte*)(t) + 5898));

        // 保存時設定
        result.LoggingSaveData = gm((ProjectFileVer1._LOGGINGSAVEDATASTRUCT*)((sbyte*)(t) + 6493));

        // The forward section is decoded inline here, while hj writes it through gt. The enable
        // byte is at +0, FTP data at +1 through gs, the timeout int at +194 and the retry int at
        // +198.
        ProjectFileVer5._LOGGINGFORWARDSETTING* pForward = (ProjectFileVer5._LOGGINGFORWARDSETTING*)((sbyte*)(t) + 6578);

        // 転送時設定
        LoggingForwardSetting tmp = new LoggingForwardSetting();
        // Any nonzero enable byte reads as true.
        tmp.BTransferEnable = ((*(sbyte*)(pForward) != 0) ? 1 : 0) != 0;

        // FTP設定(ログ転送時)
        tmp.FtpSetting = gs((ProjectFileVer5._FTPDATA*)(((sbyte*)(pForward) + 1)));

        // 転送タイムアウト
        tmp.ITimeOut = *(int*)((sbyte*)(pForward) + 194);
        // 転送リトライ時間
        tmp.IRetryTime = *(int*)((sbyte*)(pForward) + 198);

        result.LoggingForwardSetting = tmp;

        // 保存件数を超えた際ファイルフォーマット表示
        result.LoggingSaveData.BFormatSettingEnable = (SaveFileSettingType)(int)(*(sbyte*)((sbyte*)(t) + 6780));
        // ファイルフォーマット
        result.LoggingSaveData.strSaveFileFormat = hw((p*)((sbyte*)(t) + 6781));

        // The extension fields at 6780, 6781 and 6845 are read after the save and forward sections
        // are assigned, so they are set on the objects already held by result.
        result.LoggingForwardSetting.BExtendForwardSetting = *(byte*)((sbyte*)(t) + 6845);

        return result;

    }

    /// <summary>
    /// Packs a DeviceInfo into bytes 0 to 9 of a device reference. The two intermediate codes go to
    /// bytes 0 and 1, the device numbers as 16-bit values to 2 and 4, and the modifications to 6
    /// and 8. A null src leaves the record unchanged.
    /// </summary>
    internal static unsafe UnitFileVer1._EXPRESSIONDEVICESTRUCT* hx(UnitFileVer1._EXPRESSIONDEVICESTRUCT* t, DeviceInfo src)
    {
        if ((src != null))
        {
            *(byte*)(t) = (byte)src.IIntermediateCodeDevice;
            *(Int16*)((sbyte*)(t) + 2) = (Int16)(src.IDeviceNo);
            *(ushort*)((sbyte*)(t) + 6) = src.IDeviceModification;
            *(byte*)((sbyte*)(t) + 1) = (byte)src.IIntermediateCodeExtension;
            *(ushort*)((sbyte*)(t) + 4) = (UInt16)(src.IExtensionDeviceNo);
            *(ushort*)((sbyte*)(t) + 8) = src.IExtensionModification;
        }

        return t;

    }

    /// <summary>
    /// Returns 8 times the ushort at offset 0, plus 10 times the ushort at offset 2, plus 4, in
    /// uint arithmetic. For example, counts 3 and 2 give 3*8 + 2*10 + 4 = 48.
    /// </summary>
    internal static unsafe UInt32 hy(UnitFileVer1.tagDeviceDataConStruct* t)
    {
        return ((((uint)(*(ushort*)(t))) * 8u
                    + (*(ushort*)((sbyte*)(t) + 2) * 10u) + 4u));
    }

    /// <summary>
    /// Frees up to four buffers whose addresses are held as 32-bit ints at offsets 14, 18, 22 and
    /// 26, skipping any zero entry. The pointer fields are not reset afterwards.
    /// </summary>
    internal static unsafe void hz(UnitFileVer4.tagLoggingForwardSetting* t)
    {
        uint addr_lstFile = (uint)(*(int*)((sbyte*)(t) + 14));
        if ((addr_lstFile != 0))
        {
            delete((void*)addr_lstFile);
        }

        uint addr_filetime = (uint)(*(int*)((sbyte*)(t) + 18));
        if ((addr_filetime != 0))
        {
            delete((void*)addr_filetime);
        }

        uint addr_lstDor = (uint)(*(int*)((sbyte*)(t) + 22));
        if ((addr_lstDor != 0))
        {
            delete((void*)addr_lstDor);
        }

        uint addr_pData = (uint)(*(int*)((sbyte*)(t) + 26));
        if ((addr_pData != 0))
        {
            delete((void*)addr_pData);
        }
    }

    /// <summary>
    /// Totals the size of an extend-function block from the flag word at offset 0. Zero flags give
    /// 0; otherwise the total starts at 2 and each set bit adds the ushort length at its entry plus
    /// 2.
    /// </summary>
    internal static unsafe uint ia(UnitFileVer4.tagExtendFunction* t)
    {
        uint size = 0x00;

        ushort flags = *(ushort*)t;
        if ((flags != 0))
        {
            size = 0x00000002;
            sbyte* ptr = ((sbyte*)(t) + 2);
            // shift takes the values 2, 6, 10 and 14, and each pass tests four bits, so bits 0 to
            // 15 are each tested once in order.
            for (int shift = 2; (shift
                        < 18); shift = (shift + 4))
            {
                // The cursor moves 12 bytes past a set entry and 6 past a clear one. For example,
                // with flags 0x0003 the length for bit 0 is read at offset 2 and the length for
                // bit 1 at offset 14. The total is then 2 + (len0 + 2) + (len1 + 2).
                if ((((1 << (shift - 2)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                    ptr = ptr + 6;
                }
                ptr = ptr + 6;

                if ((((1 << (shift - 1)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                    ptr = ptr + 6;
                }
                ptr = ptr + 6;

                if ((((1 << shift) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                    ptr = ptr + 6;
                }
                ptr = ptr + 6;

                if ((((1 << (shift + 1)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                    ptr = ptr + 6;
                }
                ptr = ptr + 6;
            }
        }

        return size;
    }

    /// <summary>
    /// Uses the same release rule and offsets 14, 18, 22 and 26 as hz, applied to the version-7
    /// forward setting.
    /// </summary>
    internal static unsafe void ib(UnitFileVer7.tagLoggingForwardSetting* t)
    {
        uint addr_lstFile = (uint)(*(int*)((sbyte*)(t) + 14));
        if ((addr_lstFile != 0))
        {
            delete((void*)addr_lstFile);
        }

        uint addr_filetime = (uint)(*(int*)((sbyte*)(t) + 18));
        if ((addr_filetime != 0))
        {
            delete((void*)addr_filetime);
        }

        uint addr_lstDor = (uint)(*(int*)((sbyte*)(t) + 22));
        if ((addr_lstDor != 0))
        {
            delete((void*)addr_lstDor);
        }

        uint addr_pData = (uint)(*(int*)((sbyte*)(t) + 26));
        if ((addr_pData != 0))
        {
            delete((void*)addr_pData);
        }
    }

    /// <summary>
    /// Uses the same cursor walk as ia over the version-7 extend-function layout.
    /// </summary>
    internal static unsafe uint ic(UnitFileVer7.tagExtendFunction* t)
    {
        uint size = 0x00;

        ushort flags = *(ushort*)t;
        if ((flags != 0))
        {
            size = 0x00000002;
            sbyte* ptr = ((sbyte*)(t) + 2);
            for (int shift = 2; (shift
                        < 18); shift = (shift + 4))
            {
                if ((((1 << (shift - 2)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                    ptr = ptr + 6;
                }
                ptr = ptr + 6;

                if ((((1 << (shift - 1)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                    ptr = ptr + 6;
                }
                ptr = ptr + 6;

                if ((((1 << shift) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                    ptr = ptr + 6;
                }
                ptr = ptr + 6;

                if ((((1 << (shift + 1)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                    ptr = ptr + 6;
                }
                ptr = ptr + 6;
            }
        }

        return size;
    }

    /// <summary>
    /// Uses the same release rule and offsets as hz and ib, applied to the version-8 forward
    /// setting.
    /// </summary>
    internal static unsafe void id(UnitFileVer8.tagLoggingForwardSetting* t)
    {
        uint addr_lstFile = (uint)(*(int*)((sbyte*)(t) + 14));
        if ((addr_lstFile != 0))
        {
            delete((void*)addr_lstFile);
        }

        uint addr_filetime = (uint)(*(int*)((sbyte*)(t) + 18));
        if ((addr_filetime != 0))
        {
            delete((void*)addr_filetime);
        }

        uint addr_lstDor = (uint)(*(int*)((sbyte*)(t) + 22));
        if ((addr_lstDor != 0))
        {
            delete((void*)addr_lstDor);
        }

        uint addr_pData = (uint)(*(int*)((sbyte*)(t) + 26));
        if ((addr_pData != 0))
        {
            delete((void*)addr_pData);
        }
    }

    /// <summary>
    /// Has an empty body and leaves the record unchanged, as does ig.
    /// </summary>
    internal static unsafe void ie(UnitFileVer8.tagExtendSaveSetting* t)
    {
    }

    internal static unsafe void ig(UnitFileVer8.tagExtendLoggingForwardSetting* t)
    {
    }

    /// <summary>
    /// Totals the block size with the same rule as ia, but every entry is 6 bytes apart whether its
    /// bit is set or not. Bit k's length is read at offset 2 + 6k. For example, flags 0x0005 read
    /// the lengths at offsets 2 and 14.
    /// </summary>
    internal static unsafe uint ih(UnitFileVer8.tagExtendFunction* t)
    {
        uint size = 0x00;

        ushort flags = *(ushort*)t;

        if ((flags != 0))
        {
            size = 0x00000002;
            sbyte* ptr = ((sbyte*)(t) + 8);
            for (int shift = 2; (shift
                        < 18); shift = (shift + 4))
            {
                if ((((1 << (shift - 2)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr - 6) + size) + 2);
                }
                if ((((1 << (shift - 1)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr) + size) + 2);
                }
                if ((((1 << shift) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr + 6) + size) + 2);
                }
                if ((((1 << (shift + 1)) & flags) != 0))
                {
                    size = ((*(ushort*)(ptr + 12) + size) + 2);
                }

                // Each pass covers four entries of 6 bytes, so the base moves 24 bytes.
                ptr = ptr + 24;
            }
        }

        return size;
    }

    /// <summary>
    /// Stamps the header with DataManager.UnitFileVersion at offset 0 and the process default code
    /// page at offset 2. The code page is cut to 16 bits.
    /// </summary>
    internal static unsafe UnitFileVer1._tagUnitFileInfo* il(UnitFileVer1._tagUnitFileInfo* t)
    {
        *(ushort*)(t) = DataManager.UnitFileVersion;
        *(short*)((sbyte*)(t) + 2) = (short)(Encoding.Default.CodePage); // コードページ情報を更新

        return t;
    }

    /// <summary>
    /// Writes the version-1 logging-type record. The type code minus one goes to byte 0, with ip
    /// adding the one back. Byte 1 is set to 0 and byte 2 to 2. ik copies the name into at most 32
    /// bytes at offset 3, and byte 35 is zeroed so a terminator always follows the name field. A
    /// null src changes nothing.
    /// </summary>
    internal static unsafe UnitFileVer1.tagLoggingTypeDataStruct* io(UnitFileVer1.tagLoggingTypeDataStruct* t, LoggingSettingData src)
    {
        if ((src != null))
        {
            *(sbyte*)(t) = (sbyte)((((int)(src.LoggingTypeData.LoggingType)) - 1));
            *(sbyte*)((sbyte*)(t) + 1) = 0;
            *(sbyte*)((sbyte*)(t) + 2) = 2;
            ik(src.StrLoggingName, ((sbyte*)(t) + 3), 32);
            *(sbyte*)((sbyte*)(t) + 35) = 0;
        }
        return t;
    }

    /// <summary>
    /// Reverses io and updates src in place.
    /// </summary>
    internal static unsafe void ip(UnitFileVer1.tagLoggingTypeDataStruct* t, LoggingSettingData src)
    {
        LoggingTypeData tmp_LoggingTypeData_src = new LoggingTypeData();
        // The stored byte plus one becomes the type; for example, a stored 1 gives enum value 2.
        // The sum is computed as an int and cast to sbyte, so a stored 255 gives 0.
        tmp_LoggingTypeData_src.LoggingType = (LoggingType)(int)(sbyte)(*(byte*)(t) + 1);
        src.LoggingTypeData = tmp_LoggingTypeData_src;
        sbyte* t_szLogSettingName = ((sbyte*)(t) + 3);
        sbyte* nullterminator_ptr = t_szLogSettingName;
        // This scan only decides whether the name is empty; the length actually decoded comes from
        // strnlen and is capped at 32 bytes.
        while ((*nullterminator_ptr != 0))
        {
            nullterminator_ptr = nullterminator_ptr + 1;
        }
        if ((nullterminator_ptr - t_szLogSettingName) > 0)
        {
            // The name is decoded with the code page CSettingBinary.m_iUnitCodePage holds at this
            // moment, for example one set by the last hj or hk call. An empty name leaves
            // src.StrLoggingName unchanged.
            src.StrLoggingName = new string(t_szLogSettingName, 0, ((int)(strnlen(t_szLogSettingName, 32u))), Encoding.GetEncoding(CSettingBinary.m_iUnitCodePage));
        }
    }

    /// <summary>
    /// Writes a version-1 device entry: the type code at offset 2, a byte size at offset 4 and the
    /// output format at offset 6. A null src changes nothing.
    /// </summary>
    internal static unsafe UnitFileVer1.tagDeviceDataStruct* it(UnitFileVer1.tagDeviceDataStruct* t, DeviceData src)
    {
        if ((src != null))
        {
            // The type code is DataType minus one. A DataType of 0 wraps to 65535 and falls to the
            // default size branch.
            ushort ty = (ushort)((((ushort)(src.DataType)) - 1));
            *(ushort*)((sbyte*)(t) + 2) = ty;

            // Codes 0, 1 and 3 get size 2, codes 2, 4 and 5 get 4, and code 6 gets 8. Any other
            // code uses src.ISize; for example, DataType 3 gives code 2 and size 4.
            switch (ty)
            {
                case 0:
                case 1:
                case 3:
                    *(short*)((sbyte*)(t) + 4) = 2;
                    break;
                case 2:
                case 4:
                case 5:
                    *(short*)((sbyte*)(t) + 4) = 4;
                    break;
                case 6:
                    *(short*)((sbyte*)(t) + 4) = 8;
                    break;
                default:
                    *(short*)((sbyte*)(t) + 4) = (short)(src.ISize);
                    break;
            }

            // Reading the code back from the record yields the value just written.
            ty = *(ushort*)((sbyte*)(t) + 2);

            // Only codes 1 to 6 receive output-format data; for code 0 and codes above 6, offset 6
            // is left untouched.
            if (((0u < ty)
                        && (ty < 7)))
            {
                // The output type goes in the low byte and IDigit in the high byte, cut to 16
                // bits. For example, type 1 with 3 digits stores 0x0301.
                OutputTypeData tmp_OutputTypeData_src;
                tmp_OutputTypeData_src = (OutputTypeData)(src.OutputTypeData);
                *(ushort*)((sbyte*)(t) + 6) = (ushort)((int)(tmp_OutputTypeData_src.NumberCsvOutputType));
                *(short*)((sbyte*)(t) + 6) = (short)(((((int)(tmp_OutputTypeData_src.IDigit)) << 8) | *(ushort*)((sbyte*)(t) + 6)));
            }
        }

        return t;
    }
}
