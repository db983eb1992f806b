/*
 * Converts logging settings between LoggingSettingData objects and fixed-layout binary records for
 * project layouts 2, 5 and 6, reading and writing each field at a fixed byte offset from the start
 * of the record. Get methods build objects from a record, and Set methods fill a record from an
 * object. Nested blocks such as device entries, FTP data and forward settings have their own
 * Get/Set pairs, which the outer methods call at fixed offsets. Set methods first write the values
 * of a newly constructed object and then overwrite them from the source, so any field the source
 * skips keeps its default value. The layout 2 and 6 readers and the layout 6 writer also store the
 * record's code page in the static CSettingBinary.m_iUnitCodePage.
 */
using System;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using _DEVICEDATASTRUCT = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._DEVICEDATASTRUCT;
using _LOGGINGINTERVALDATASTRUCT = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGINTERVALDATASTRUCT;
using _LOGGINGTRIGGERDATASTRUCT = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT;
using _LOGGINGCSVDATASTRUCT = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGCSVDATASTRUCT;
using _LOGGINGSAVEDATASTRUCT = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGSAVEDATASTRUCT;
using _OUTPUTTYPEDATASTRUCT = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT;
using _LOGGINGSETTINGDATASTRUCT_VER2 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2;
using _FTPDATA = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5._FTPDATA;
using _LOGGINGFORWARDSETTING = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5._LOGGINGFORWARDSETTING;
using _LOGGINGSETTINGDATASTRUCT_VER5 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5._LOGGINGSETTINGDATASTRUCT_VER5;
using _DEVICEDATASTRUCT_6 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer6._DEVICEDATASTRUCT_6;
using _LOGGINGSETTINGDATASTRUCT_VER6 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer6._LOGGINGSETTINGDATASTRUCT_VER6;

internal partial class Module1
{
    /// <summary>
    /// Reads a layout 2 record in order: the code page, the name, 128 device entries with their
    /// index values, the logging type, the interval, the trigger, the line counts, CSV output and
    /// save settings.
    /// </summary>
    internal static unsafe LoggingSettingData GetBinLogSetting(_LOGGINGSETTINGDATASTRUCT_VER2* t)
    {
        byte* p = (byte*)t;
        // A zero byte at offset 4530 means the record holds no setting, so the method returns
        // null. The layout 5 reader depends on this null to skip the forward block.
        if (*(sbyte*)(p + 4530) == 0)
        {
            return null;
        }

        /// ロギングデータ情報オブジェクト生成		
        LoggingSettingData logSetting = new LoggingSettingData();

        //デフォルトコードページはShift-JIS
        int* codePage = (int*)(p + 4526);
        // The substitution is written back into the record itself, so reading modifies the
        // caller's buffer.
        if (*codePage == 0)
        {
            *codePage = 932;
        }
        logSetting.ICodePage = *codePage;
        //読み込んだファイル毎に設定されるタイミングを準備しておく
        //これ自体がstatic変数なのでマルチファイルの同時使用には対応して居ないと思われる
        CSettingBinary.m_iUnitCodePage = *codePage;

        /// ロギング名を取得
        logSetting.StrLoggingName = GetFixedLenString((FixedLenString*)(p + 4494));

        /// デバイスデータ配列生成
        int index = 0;
        // Device entries are 25 bytes apart and index values 4 bytes apart. For example, entry 3
        // starts at p+75 and its index value is at p+3283. The index array spans 3271 to 3783,
        // where the trigger block begins.
        for (byte* wbsf = p, wi = p + 3271; index < 128; ++index, wbsf += 25, wi += 4)
        {
            /// デバイスデータ情報オブジェクト生成
            logSetting.DeviceDataArray[index] = GetBinDeviceData((_DEVICEDATASTRUCT*)wbsf);

            /// デバイスデータ配置数
            logSetting.IDeviceDataIndexArray[index] = *(int*)wi;
        }

        /// ロギング種別オブジェクト生成
        LoggingTypeData loggingType = new LoggingTypeData();
        // 128 entries of 25 bytes end at offset 3200, so the logging type byte follows the device
        // array directly.
        loggingType.LoggingType = (LoggingType)(*(sbyte*)(p + 3200));
        logSetting.LoggingTypeData = loggingType;

        /// ロギング周期を取得
        logSetting.LoggingIntervalData = GetBinLoggingInterval((_LOGGINGINTERVALDATASTRUCT*)(p + 3201));

        /// ロギングトリガー条件を取得
        logSetting.LoggingTriggerData = GetBinLoggingTrigger((_LOGGINGTRIGGERDATASTRUCT*)(p + 3783));

        /// ロギングライン数オブジェクト生成
        LoggingLineData loggingLine = new LoggingLineData();
        // The trigger block at 3783 takes 59 bytes, so the two line counts sit at 3842 and 3846,
        // just before the CSV block at 3850.
        loggingLine.IBeforeTriggerRecordLineValue = *(int*)(p + 3842);
        loggingLine.IAfterTriggerRecordLineValue = *(int*)(p + 3846);
        logSetting.LoggingLineData = loggingLine;

        /// CSVファイル出力設定
        logSetting.LoggingCsvData = GetBinLoggingCsv((_LOGGINGCSVDATASTRUCT*)(p + 3850));

        /// 保存設定
        logSetting.LoggingSaveData = GetBinLoggingSave((_LOGGINGSAVEDATASTRUCT*)(p + 4445));

        return logSetting;
    }

    /// <summary>
    /// Writes an FTP block of 193 bytes: server name at 0 (64 bytes), user at 64 and password at 96
    /// (32 bytes each), directory at 128 (64 bytes), and the mode byte at 192. It returns the same
    /// pointer.
    /// </summary>
    internal static unsafe _FTPDATA* SetBinFtpData(_FTPDATA* t, FtpData src)
    {
        byte* p = (byte*)t;
        FtpData dest = new FtpData();
        SetFixedStringToBinString((FixedBinString*)p, dest.StrFtpServerName);
        SetFixedLenString((FixedLenString*)(p + 64), dest.StrLoginUserName);
        SetFixedLenString((FixedLenString*)(p + 96), dest.StrLoginPassword);
        FixedBinString* wbft = (FixedBinString*)(p + 128);
        SetFixedStringToBinString(wbft, dest.StrDirectry);
        *(sbyte*)(p + 192) = (sbyte)dest.FtpModeType;
        // The default object is disposed only if its type implements IDisposable; otherwise
        // nothing happens.
        IDisposable disposable = (object)dest as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
        // With a null source the block keeps the defaults written above, so the block is never
        // left partly filled.
        if(src != null)
        {
            SetFixedStringToBinString((FixedBinString*)p, src.StrFtpServerName);
            SetFixedLenString((FixedLenString*)(p + 64), src.StrLoginUserName);
            SetFixedLenString((FixedLenString*)(p + 96), src.StrLoginPassword);
            SetFixedStringToBinString(wbft, src.StrDirectry);
            *(sbyte*)(p + 192) = (sbyte)src.FtpModeType;
        }
        return t;
    }

    /// <summary>
    /// Reads the FTP block using the same offsets and string helpers that SetBinFtpData writes
    /// with. Names and directories use the FixedBinString form, and login fields use the
    /// FixedLenString form.
    /// </summary>
    internal static unsafe FtpData GetBinFtpData(_FTPDATA* t)
    {
        byte* p = (byte*)t;
        FtpData data = new FtpData();
        data.StrFtpServerName = GetFixedStringFromBinString((FixedBinString*)p);
        data.StrLoginUserName = GetFixedLenString((FixedLenString*)(p + 64));
        data.StrLoginPassword = GetFixedLenString((FixedLenString*)(p + 96));
        FixedBinString* wbft = (FixedBinString*)(p + 128);
        data.StrDirectry = GetFixedStringFromBinString(wbft);
        data.FtpModeType = (FtpModeType)(*(sbyte*)(p + 192));
        return data;
    }

    /// <summary>
    /// The forward block is 202 bytes: an enable byte at 0 (nonzero means true), the nested FTP
    /// block at 1, the timeout int at 194 and the retry int at 198.
    /// </summary>
    internal static unsafe _LOGGINGFORWARDSETTING* SetBinLoggingForwardSetting(_LOGGINGFORWARDSETTING* t, LoggingForwardSetting src)
    {
        byte* p = (byte*)t;
        LoggingForwardSetting dest = new LoggingForwardSetting();
        *(sbyte*)p = (sbyte)(dest.BTransferEnable ? 1 : 0);
        _FTPDATA* wbft = (_FTPDATA*)(p + 1);
        // The nested FTP block occupies bytes 1 to 193, which is why the timeout starts at 194.
        SetBinFtpData(wbft, dest.FtpSetting);
        *(int*)(p + 194) = dest.ITimeOut;
        *(int*)(p + 198) = dest.IRetryTime;
        IDisposable disposable = (object)dest as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
        if (src != null)
        {
            *(sbyte*)p = (sbyte)(src.BTransferEnable ? 1 : 0);
            SetBinFtpData(wbft, src.FtpSetting);
            *(int*)(p + 194) = src.ITimeOut;
            *(int*)(p + 198) = src.IRetryTime;
        }
        return t;
    }

    internal static unsafe LoggingForwardSetting GetBinLoggingForwardSetting(_LOGGINGFORWARDSETTING* t)
    {
        byte* p = (byte*)t;
        LoggingForwardSetting data = new LoggingForwardSetting();
        data.BTransferEnable = *(sbyte*)p != 0;
        _FTPDATA* wbft = (_FTPDATA*)(p + 1);
        data.FtpSetting = GetBinFtpData(wbft);
        data.ITimeOut = *(int*)(p + 194);
        data.IRetryTime = *(int*)(p + 198);
        return data;
    }

    /// <summary>
    /// Writes the layout 2 portion through the shared prefix, then appends the forward block at
    /// 4531, directly after the byte at 4530.
    /// </summary>
    internal static unsafe _LOGGINGSETTINGDATASTRUCT_VER5* SetBinLogSetting(_LOGGINGSETTINGDATASTRUCT_VER5* t, LoggingSettingData src)
    {
        SetBinLogSetting((_LOGGINGSETTINGDATASTRUCT_VER2*)t, src);
        byte* p = (byte*)t;
        // The forward block is written only when the byte at 4530 is nonzero, which matches the
        // reader returning null in that case.
        if (*(sbyte*)(p + 4530) != 0)
        {
            _LOGGINGFORWARDSETTING* wbll = (_LOGGINGFORWARDSETTING*)(p + 4531);
            SetBinLoggingForwardSetting(wbll, src.LoggingForwardSetting);
        }
        return t;
    }

    /// <summary>
    /// The layout 5 record begins with the layout 2 fields, so the layout 2 reader handles them.
    /// The forward block is read only when that reader returns an object.
    /// </summary>
    internal static unsafe LoggingSettingData GetBinLogSetting(_LOGGINGSETTINGDATASTRUCT_VER5* t)
    {
        LoggingSettingData data = GetBinLogSetting((_LOGGINGSETTINGDATASTRUCT_VER2*)t);
        if (data != null)
        {
            _LOGGINGFORWARDSETTING* wbll = (_LOGGINGFORWARDSETTING*)((byte*)t + 4531);
            data.LoggingForwardSetting = GetBinLoggingForwardSetting(wbll);
        }
        return data;
    }

    /// <summary>
    /// A layout 6 device entry is 41 bytes: the output type at 0 (a format byte plus an int digit
    /// count at 1), the start string at 5 (32 bytes), the data type at 37, the size short at 38 and
    /// a presence byte at 40.
    /// </summary>
    internal static unsafe _DEVICEDATASTRUCT_6* SetBinDeviceData(_DEVICEDATASTRUCT_6* t, DeviceData src)
    {
        byte* p = (byte*)t;
        // A null device only clears the presence byte, and the other 40 bytes keep whatever they
        // held before.
        if (src == null)
        {
            *(sbyte*)(p + 40) = 0;
            return t;
        }

        *(sbyte*)(p + 40) = 1;
        DeviceData dest = new DeviceData();
        FixedLenString* wba = (FixedLenString*)(p + 5);
        SetFixedLenString(wba, dest.StrDeviceStart);
        *(sbyte*)(p + 37) = (sbyte)dest.DataType;
        *(short*)(p + 38) = (short)dest.ISize;
        OutputTypeData otd = dest.OutputTypeData;
        // The output-type fields are written from a fresh OutputTypeData and then from the default
        // DeviceData's own OutputTypeData, so the second pair of values is what stays before the
        // source is applied.
        OutputTypeData initialOutputType = new OutputTypeData();
        *(sbyte*)p = (sbyte)initialOutputType.NumberCsvOutputType;
        *(int*)(p + 1) = initialOutputType.IDigit;
        *(sbyte*)p = (sbyte)otd.NumberCsvOutputType;
        *(int*)(p + 1) = otd.IDigit;

        SetFixedLenString(wba, src.StrDeviceStart);
        *(sbyte*)(p + 37) = (sbyte)src.DataType;

        // Only the two binary string types store the source size. Every other type keeps the
        // default size written above.
        if(src.DataType == DataType.BinaryAscii || src.DataType == DataType.BinaryShiftJis)
        {
            *(short*)(p + 38) = (short)src.ISize;
        }

        //コメントテキスト・文字列以外の型は出力形式データを記録
        if (src.DataType != DataType.Comment
            && src.DataType != DataType.BinaryShiftJis
            && src.DataType != DataType.BinaryAscii)
        {
            // The output type structure starts at offset 0 of the device entry, so the entry
            // pointer itself is passed.
            SetBinOutputTypeData((_OUTPUTTYPEDATASTRUCT*)t, src.OutputTypeData);

            //この型は既定の出力形式を再度設定する
            if (src.DataType == DataType.Bit)
            {
                // For Bit, the source's output format is overwritten again with defaults. A Bit
                // device therefore always reads back with new OutputTypeData() values, whatever
                // the source holds.
                OutputTypeData outputType = new OutputTypeData();
                *(sbyte*)p = (sbyte)outputType.NumberCsvOutputType;
                *(int*)(p + 1) = outputType.IDigit;
            }
        }
        return t;
    }

    /// <summary>
    /// Returns null when the presence byte at 40 is zero. Otherwise it reads every field, including
    /// the output type, even for types whose writer stored only defaults.
    /// </summary>
    internal static unsafe DeviceData GetBinDeviceData(_DEVICEDATASTRUCT_6* t)
    {
        byte* p = (byte*)t;
        if (*(sbyte*)(p + 40) == 0)
        {
            return null;
        }
        DeviceData data = new DeviceData();
        data.StrDeviceStart = GetFixedLenString((FixedLenString*)(p + 5));
        data.DataType = (DataType)(*(sbyte*)(p + 37));
        data.ISize = *(short*)(p + 38);

        OutputTypeData outputType = new OutputTypeData();
        outputType.NumberCsvOutputType = (NumberCsvOutputType)(*(sbyte*)p);
        outputType.IDigit = *(int*)(p + 1);
        data.OutputTypeData = outputType;

        return data;
    }

    /// <summary>
    /// Fills a layout 6 record in two passes: first from a new LoggingSettingData, then from the
    /// source. Blocks the source pass skips are left holding default values.
    /// </summary>
    internal static unsafe _LOGGINGSETTINGDATASTRUCT_VER6* SetBinLogSetting(_LOGGINGSETTINGDATASTRUCT_VER6* t, LoggingSettingData src)
    {
        byte* p = (byte*)t;
        int* codePage = (int*)(p + 6574);
        // A zero code page is stored as the current Encoding.Default code page. The reader, in
        // contrast, turns a stored zero into 932.
        if (src.ICodePage == 0)
        {
            *codePage = Encoding.Default.CodePage;
        }
        else
        {
            *codePage = src.ICodePage;
        }
        CSettingBinary.m_iUnitCodePage = *codePage;

        // This default object drives the first pass, so every block is initialised before the
        // source values are applied.
        LoggingSettingData logSetting = new LoggingSettingData();

        SetFixedLenString((FixedLenString*)(p + 6542), logSetting.StrLoggingName);

        int index = 0;
        // Layout 6 device entries are 41 bytes apart. For example, entry 2 starts at p+82 and its
        // index value is at p+5327.
        for (byte* wbsf = p, wi = p + 5319; index < 128; ++index, wbsf += 41, wi += 4)
        {
            SetBinDeviceData((_DEVICEDATASTRUCT_6*)wbsf, logSetting.DeviceDataArray[index]);

            *(int*)wi = logSetting.IDeviceDataIndexArray[index];
        }

        LoggingTypeData loggingType = logSetting.LoggingTypeData;
        *(sbyte*)(p + 5248) = (sbyte)loggingType.LoggingType;

        SetBinLoggingInterval((_LOGGINGINTERVALDATASTRUCT*)(p + 5249), logSetting.LoggingIntervalData);

        SetBinLoggingTrigger((_LOGGINGTRIGGERDATASTRUCT*)(p + 5831), logSetting.LoggingTriggerData);

        LoggingLineData loggingLine = logSetting.LoggingLineData;
        int* recordLine = (int*)(p + 5890);
        LoggingLineData initialLine = new LoggingLineData();
        // The two line counts are stored as adjacent ints at 5890 and 5894.
        recordLine[0] = initialLine.IBeforeTriggerRecordLineValue;
        recordLine[1] = initialLine.IAfterTriggerRecordLineValue;
        recordLine[0] = loggingLine.IBeforeTriggerRecordLineValue;
        recordLine[1] = loggingLine.IAfterTriggerRecordLineValue;

        SetBinLoggingCsv((_LOGGINGCSVDATASTRUCT*)(p + 5898), logSetting.LoggingCsvData);

        SetBinLoggingSave((_LOGGINGSAVEDATASTRUCT*)(p + 6493), logSetting.LoggingSaveData);

        _LOGGINGFORWARDSETTING* wbll = (_LOGGINGFORWARDSETTING*)(p + 6578);
        SetBinLoggingForwardSetting(wbll, logSetting.LoggingForwardSetting);

        // Second pass: the source values replace the defaults written above.
        SetFixedLenString((FixedLenString*)(p + 6542), src.StrLoggingName);

        index = 0;
        for (byte* wbsf = p, wi = p + 5319; index < 128; ++index, wbsf += 41, wi += 4)
        {
            SetBinDeviceData((_DEVICEDATASTRUCT_6*)wbsf, src.DeviceDataArray[index]);

            *(int*)wi = src.IDeviceDataIndexArray[index];
        }

        loggingType = src.LoggingTypeData;
        *(sbyte*)(p + 5248) = (sbyte)loggingType.LoggingType;

        SetBinLoggingInterval((_LOGGINGINTERVALDATASTRUCT*)(p + 5249), src.LoggingIntervalData);
        // The trigger and line counts are taken from the source only for trigger logging. For
        // other types the record keeps the default trigger and line values from the first pass.
        if (src.LoggingTypeData.LoggingType == LoggingType.Trigger)
        {
            SetBinLoggingTrigger((_LOGGINGTRIGGERDATASTRUCT*)(p + 5831), src.LoggingTriggerData);
            loggingLine = src.LoggingLineData;
            initialLine = new LoggingLineData();
            recordLine[0] = initialLine.IBeforeTriggerRecordLineValue;
            recordLine[1] = initialLine.IAfterTriggerRecordLineValue;
            recordLine[0] = loggingLine.IBeforeTriggerRecordLineValue;
            recordLine[1] = loggingLine.IAfterTriggerRecordLineValue;
        }

        SetBinLoggingCsv((_LOGGINGCSVDATASTRUCT*)(p + 5898), src.LoggingCsvData);

        SetBinLoggingSave((_LOGGINGSAVEDATASTRUCT*)(p + 6493), src.LoggingSaveData);

        SetBinLoggingForwardSetting(wbll, src.LoggingForwardSetting);

        return t;
    }

    /// <summary>
    /// Reads a layout 6 record with the same sequence as the layout 2 reader, shifted to the layout
    /// 6 offsets. It has no presence check, so it always returns an object, and it also reads the
    /// forward block.
    /// </summary>
    internal static unsafe LoggingSettingData GetBinLogSetting(_LOGGINGSETTINGDATASTRUCT_VER6* t)
    {
        byte* p = (byte*)t;

        /// ロギングデータ情報オブジェクト生成		
        LoggingSettingData logSetting = new LoggingSettingData();

        //デフォルトコードページはShift-JIS
        int* codePage = (int*)(p + 6574);
        if (*codePage == 0)
        {
            *codePage = 932;
        }
        logSetting.ICodePage = *codePage;
        //読み込んだファイル毎に設定されるタイミングを準備しておく
        //これ自体がstatic変数なのでマルチファイルの同時使用には対応して居ないと思われる
        CSettingBinary.m_iUnitCodePage = *codePage;

        /// ロギング名を取得
        logSetting.StrLoggingName = GetFixedLenString((FixedLenString*)(p + 6542));

        /// デバイスデータ配列生成
        int index = 0;
        // Uses the 41-byte entry stride and the index array at 5319, ending at 5831, where the
        // trigger block starts.
        for (byte* wbsf = p, wi = p + 5319; index < 128; ++index, wbsf += 41, wi += 4)
        {
            /// デバイスデータ情報オブジェクト生成
            logSetting.DeviceDataArray[index] = GetBinDeviceData((_DEVICEDATASTRUCT_6*)wbsf);

            /// デバイスデータ配置数
            logSetting.IDeviceDataIndexArray[index] = *(int*)wi;
        }

        /// ロギング種別オブジェクト生成
        LoggingTypeData loggingType = new LoggingTypeData();
        // 128 entries of 41 bytes end at offset 5248, so the logging type byte follows the device
        // array directly.
        loggingType.LoggingType = (LoggingType)(*(sbyte*)(p + 5248));
        logSetting.LoggingTypeData = loggingType;

        /// ロギング周期を取得
        logSetting.LoggingIntervalData = GetBinLoggingInterval((_LOGGINGINTERVALDATASTRUCT*)(p + 5249));

        /// ロギングトリガー条件を取得
        logSetting.LoggingTriggerData = GetBinLoggingTrigger((_LOGGINGTRIGGERDATASTRUCT*)(p + 5831));

        /// ロギングライン数オブジェクト生成
        LoggingLineData loggingLine = new LoggingLineData();
        loggingLine.IBeforeTriggerRecordLineValue = *(int*)(p + 5890);
        loggingLine.IAfterTriggerRecordLineValue = *(int*)(p + 5894);
        logSetting.LoggingLineData = loggingLine;

        /// CSVファイル出力設定
        logSetting.LoggingCsvData = GetBinLoggingCsv((_LOGGINGCSVDATASTRUCT*)(p + 5898));

        /// 保存設定
        logSetting.LoggingSaveData = GetBinLoggingSave((_LOGGINGSAVEDATASTRUCT*)(p + 6493));

        /// 自動転送設定取得
        LoggingForwardSetting loggingForwardSetting = new LoggingForwardSetting();
        // The forward block is read inline with the same offsets as GetBinLoggingForwardSetting:
        // the flag at 0, FTP at 1, the timeout at 194 and the retry at 198.
        byte* wbll = p + 6578;
        loggingForwardSetting.BTransferEnable = *(sbyte*)wbll == 0 ? false : true;
        _FTPDATA* wbft = (_FTPDATA*)(wbll + 1);
        loggingForwardSetting.FtpSetting = GetBinFtpData(wbft);
        loggingForwardSetting.ITimeOut = *(int*)(wbll + 194);
        loggingForwardSetting.IRetryTime = *(int*)(wbll + 198);
        logSetting.LoggingForwardSetting = loggingForwardSetting;

        return logSetting;
    }
}
