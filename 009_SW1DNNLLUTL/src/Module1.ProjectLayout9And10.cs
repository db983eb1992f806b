/*
 * Converts logging settings between managed objects and fixed-offset native byte blocks: a whole
 * version-9 setting block in both directions, and version-10 interval and trigger sub-blocks. Each
 * writer first fills its block from a freshly constructed default object and then writes the
 * source values over the same offsets, so a field the second pass skips keeps its default. Readers
 * decode the same offsets back, handing sub-blocks to helper converters of the same class. Both
 * version-9 methods set the shared static CSettingBinary2.m_iUnitCodePage from the stored code
 * page before any string field is written or read.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer9;
using _LOGGINGSETTINGDATASTRUCT_VER9 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer9._LOGGINGSETTINGDATASTRUCT_VER9;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer10;

internal partial class Module1
{
    /// <summary>
    /// Serializes src into the version-9 buffer s and returns s. Layout traced from the offsets:
    /// 128 device records of 42 bytes fill bytes 0 to 5375, logging and file type at 5376 and 5377,
    /// interval at 5378, 128 device-index ints at 5578, trigger at 6090, line counts at 6270, CSV
    /// at 6278, save at 7502, name at 7770, code page at 7834, forward setting at 7838, then a
    /// format flag at 8040, a format string from 8041 and an extended-forward byte at 8553.
    /// </summary>
    internal static unsafe _LOGGINGSETTINGDATASTRUCT_VER9* hl(_LOGGINGSETTINGDATASTRUCT_VER9* s, LoggingSettingData src)
    {
        LoggingSettingData defaults;
        int index;
        int srcIndex;
        _LOGGINGLINEDATASTRUCT_9* lineData;
        // A code page of 0 in src is replaced by the process default code page, so the buffer
        // never receives 0 from this method, and everything after reads the stored value, not
        // src's.
        if (src.ICodePage == 0)
        {
            *(int*)((byte*)s + 7834) = Encoding.Default.CodePage;
        }
        else
        {
            *(int*)((byte*)s + 7834) = src.ICodePage;
        }
        // Assigned before the logging name and the other string fields are written below.
        CSettingBinary2.m_iUnitCodePage = *(int*)((byte*)s + 7834);
        // First pass: every block is filled from a default object, so blocks the second pass
        // skips, such as trigger data for non-trigger logging, still hold defined values.
        defaults = new LoggingSettingData();
        ja((x*)((byte*)s + 7770), defaults.StrLoggingName);
        index = 0;
        _LOGGINGSETTINGDATASTRUCT_VER9* device = s;
        // Device records advance 42 bytes and index slots 4 bytes per step; 128 × 42 = 5376, so
        // the device array ends exactly where the two type bytes begin, and 5578 + 128 × 4 = 6090
        // is where the trigger block starts.
        int* deviceIndex = (int*)((byte*)s + 5578);
        do
        {
            hj((_DEVICEDATASTRUCT_9*)device, defaults.DeviceDataArray[index]);
            *deviceIndex = defaults.IDeviceDataIndexArray[index];
            index++;
            device = (_LOGGINGSETTINGDATASTRUCT_VER9*)((byte*)device + 42);
            deviceIndex++;
        }
        while (index < 128);
        LoggingTypeData defaultTypeData = defaults.LoggingTypeData;
        int loggingType = (int)defaultTypeData.LoggingType;
        int fileType = (int)defaultTypeData.FileType;
        *(sbyte*)((byte*)s + 5376) = (sbyte)loggingType;
        *(sbyte*)((byte*)s + 5377) = (sbyte)fileType;
        // The interval block spans 5378 to 5577, ending right before the device-index array.
        gv((_LOGGINGINTERVALDATASTRUCT_9*)((byte*)s + 5378), defaults.LoggingIntervalData);
        gx((_LOGGINGTRIGGERDATASTRUCT_9*)((byte*)s + 6090), defaults.LoggingTriggerData);
        LoggingLineData loggingLineData = defaults.LoggingLineData;
        lineData = (_LOGGINGLINEDATASTRUCT_9*)((byte*)s + 6270);
        // The line counts are written from a new LoggingLineData and then from the defaults' copy;
        // the second pair of writes is what remains in the buffer.
        LoggingLineData emptyLineData = new LoggingLineData();
        *(int*)lineData = emptyLineData.IBeforeTriggerRecordLineValue;
        *(int*)((byte*)lineData + 4) = emptyLineData.IAfterTriggerRecordLineValue;
        *(int*)lineData = loggingLineData.IBeforeTriggerRecordLineValue;
        *(int*)((byte*)lineData + 4) = loggingLineData.IAfterTriggerRecordLineValue;
        hb((_LOGGINGCSVDATASTRUCT_9*)((byte*)s + 6278), defaults.LoggingCsvData);
        hd((_LOGGINGSAVEDATASTRUCT_9*)((byte*)s + 7502), defaults.LoggingSaveData);
        hf((_LOGGINGFORWARDSETTING_9*)((byte*)s + 7838), defaults.LoggingForwardSetting);
        // Second pass: src values overwrite the defaults at the same offsets, starting with the
        // name at 7770.
        ja((x*)((byte*)s + 7770), src.StrLoggingName);
        srcIndex = 0;
        _LOGGINGSETTINGDATASTRUCT_VER9* srcDevice = s;
        int* srcDeviceIndex = (int*)((byte*)s + 5578);
        do
        {
            hj((_DEVICEDATASTRUCT_9*)srcDevice, src.DeviceDataArray[srcIndex]);
            *srcDeviceIndex = src.IDeviceDataIndexArray[srcIndex];
            srcIndex++;
            srcDevice = (_LOGGINGSETTINGDATASTRUCT_VER9*)((byte*)srcDevice + 42);
            srcDeviceIndex++;
        }
        while (srcIndex < 128);
        LoggingTypeData loggingTypeData = src.LoggingTypeData;
        loggingType = (int)loggingTypeData.LoggingType;
        fileType = (int)loggingTypeData.FileType;
        *(sbyte*)((byte*)s + 5376) = (sbyte)loggingType;
        *(sbyte*)((byte*)s + 5377) = (sbyte)fileType;
        gv((_LOGGINGINTERVALDATASTRUCT_9*)((byte*)s + 5378), src.LoggingIntervalData);
        // Trigger and line-count blocks take src values only for trigger logging; for any other
        // type they keep the defaults written in the first pass.
        if (src.LoggingTypeData.LoggingType == LoggingType.Trigger)
        {
            gx((_LOGGINGTRIGGERDATASTRUCT_9*)((byte*)s + 6090), src.LoggingTriggerData);
            LoggingLineData srcLineData = src.LoggingLineData;
            lineData = (_LOGGINGLINEDATASTRUCT_9*)((byte*)s + 6270);
            LoggingLineData resetLineData = new LoggingLineData();
            *(int*)lineData = resetLineData.IBeforeTriggerRecordLineValue;
            *(int*)((byte*)lineData + 4) = resetLineData.IAfterTriggerRecordLineValue;
            *(int*)lineData = srcLineData.IBeforeTriggerRecordLineValue;
            *(int*)((byte*)lineData + 4) = srcLineData.IAfterTriggerRecordLineValue;
        }
        hb((_LOGGINGCSVDATASTRUCT_9*)((byte*)s + 6278), src.LoggingCsvData);
        hd((_LOGGINGSAVEDATASTRUCT_9*)((byte*)s + 7502), src.LoggingSaveData);
        // After the forward block, the format flag at 8040, the 512-byte span from 8041 holding
        // the save-file format string, and the extended-forward byte at 8553 are written from src
        // only, with no default pass.
        hf((_LOGGINGFORWARDSETTING_9*)((byte*)s + 7838), src.LoggingForwardSetting);
        *(sbyte*)((byte*)s + 8040) = (sbyte)src.LoggingSaveData.BFormatSettingEnable;
        jc((y*)((byte*)s + 8041), src.LoggingSaveData.strSaveFileFormat);
        *(sbyte*)((byte*)s + 8553) = (sbyte)src.LoggingForwardSetting.BExtendForwardSetting;
        return s;
    }
    /// <summary>
    /// Rebuilds a new LoggingSettingData from the version-9 buffer, reading the offsets hl writes.
    /// It also modifies s: a stored code page of 0 is overwritten with 932 in the buffer before
    /// being read.
    /// </summary>
    internal static unsafe LoggingSettingData hm(_LOGGINGSETTINGDATASTRUCT_VER9* s)
    {
        LoggingSettingData result = new LoggingSettingData();
        if (*(int*)((byte*)s + 7834) == 0)
        {
            *(int*)((byte*)s + 7834) = 932;
        }
        result.ICodePage = *(int*)((byte*)s + 7834);
        // Assigned before the logging name and the other string fields are decoded.
        CSettingBinary2.m_iUnitCodePage = *(int*)((byte*)s + 7834);
        result.StrLoggingName = jb((x*)((byte*)s + 7770));
        int index = 0;
        _LOGGINGSETTINGDATASTRUCT_VER9* device = s;
        int* deviceIndex = (int*)((byte*)s + 5578);
        do
        {
            // hk decodes each 42-byte device record; device and index arrays are filled at
            // matching positions, 128 entries each.
            result.DeviceDataArray[index] = hk((_DEVICEDATASTRUCT_9*)device);
            result.IDeviceDataIndexArray[index] = *deviceIndex;
            index++;
            device = (_LOGGINGSETTINGDATASTRUCT_VER9*)((byte*)device + 42);
            deviceIndex++;
        }
        while (index < 128);
        LoggingTypeData loggingTypeData;
        // Both bytes are cast straight to their enums with no range check, so an unknown byte
        // yields an unnamed enum value.
        loggingTypeData = new LoggingTypeData
        {
            LoggingType = (LoggingType)(*(sbyte*)((byte*)s + 5376)),
            FileType = (FileType)(*(sbyte*)((byte*)s + 5376 + 1))
        };
        result.LoggingTypeData = loggingTypeData;
        result.LoggingIntervalData = gw((_LOGGINGINTERVALDATASTRUCT_9*)((byte*)s + 5378));
        // Trigger data is decoded whatever the logging type, so a non-trigger setting written by
        // hl reads back the defaults stored in the first pass.
        result.LoggingTriggerData = gy((_LOGGINGTRIGGERDATASTRUCT_9*)((byte*)s + 6090));
        LoggingLineData loggingLineData = new LoggingLineData();
        loggingLineData.IBeforeTriggerRecordLineValue = *(int*)((byte*)s + 6270);
        loggingLineData.IAfterTriggerRecordLineValue = *(int*)((byte*)s + 6270 + 4);
        result.LoggingLineData = loggingLineData;
        result.LoggingCsvData = hc((_LOGGINGCSVDATASTRUCT_9*)((byte*)s + 6278));
        result.LoggingSaveData = he((_LOGGINGSAVEDATASTRUCT_9*)((byte*)s + 7502));
        // The forward block is decoded here rather than by a helper: enable flag at byte 0, FTP
        // data from byte 1, timeout int at 194 and retry int at 198, ending at 201.
        _LOGGINGFORWARDSETTING_9* forwardSetting = (_LOGGINGFORWARDSETTING_9*)((byte*)s + 7838);
        LoggingForwardSetting loggingForwardSetting = new LoggingForwardSetting();
        loggingForwardSetting.BTransferEnable = *(sbyte*)forwardSetting != 0;
        loggingForwardSetting.FtpSetting = gs((_FTPDATA_9*)((byte*)forwardSetting + 1));
        loggingForwardSetting.ITimeOut = *(int*)((byte*)forwardSetting + 194);
        loggingForwardSetting.IRetryTime = *(int*)((byte*)forwardSetting + 198);
        result.LoggingForwardSetting = loggingForwardSetting;
        // Read after the save and forward blocks, so these trailing bytes decide the final values
        // of these three properties.
        result.LoggingSaveData.BFormatSettingEnable = (SaveFileSettingType)(sbyte)(*((byte*)s + 8040));
        result.LoggingSaveData.strSaveFileFormat = jd((y*)((byte*)s + 8041));
        result.LoggingForwardSetting.BExtendForwardSetting = *((byte*)s + 8553);
        return result;
    }
    /// <summary>
    /// Writes src into a version-10 interval block and returns s, defaults first and then src.
    /// Offsets traced: type byte 0, milliseconds int at 1, flags 5 to 7, seconds int at 8, flags 12
    /// to 14, expression device from 15, comparison and cardinal bytes at 47 and 48, condition
    /// value from 49, program from 71, step int at 191, condition, start and interrupt bytes at 195
    /// to 197, ints at 198 and 202, data type at 206 and size int at 207 to 210.
    /// </summary>
    internal static unsafe _LOGGINGINTERVALDATASTRUCT_10* hn(_LOGGINGINTERVALDATASTRUCT_10* s, LoggingIntervalData src)
    {
        LoggingIntervalData defaults = new LoggingIntervalData();
        *(sbyte*)s = (sbyte)defaults.LoggingIntervalType;
        *(int*)((byte*)s + 1) = defaults.IMilliSecond;
        *(int*)((byte*)s + 8) = defaults.ISecond;
        *(sbyte*)((byte*)s + 5) = (sbyte)(defaults.BContinuous ? 1 : 0);
        *(sbyte*)((byte*)s + 6) = (sbyte)(defaults.BTimeDesignation ? 1 : 0);
        *(sbyte*)((byte*)s + 7) = (sbyte)(defaults.BDetailedSetting ? 1 : 0);
        *(sbyte*)((byte*)s + 12) = (sbyte)(defaults.BLoggingCollectionEndtiming ? 1 : 0);
        *(sbyte*)((byte*)s + 13) = (sbyte)(defaults.BLoggingCollectionDevice ? 1 : 0);
        *(sbyte*)((byte*)s + 14) = (sbyte)(defaults.BLoggingCollectionStep ? 1 : 0);
        iu((u*)((byte*)s + 15), defaults.StrExpressionDevice);
        *(sbyte*)((byte*)s + 206) = (sbyte)defaults.DataType;
        *(int*)((byte*)s + 207) = defaults.ISize;
        *(sbyte*)((byte*)s + 47) = (sbyte)defaults.ConditionalExpression2;
        *(sbyte*)((byte*)s + 48) = (sbyte)defaults.CardinalNumber;
        // The condition value span runs 22 bytes, from 49 up to the program string at 71.
        ji((ab*)((byte*)s + 49), defaults.StrConditionValue);
        // The program pointer is computed once and used by both passes.
        _LOGGINGINTERVALDATASTRUCT_10* program = (_LOGGINGINTERVALDATASTRUCT_10*)((byte*)s + 71);
        iy((w*)program, defaults.StrProgram);
        *(int*)((byte*)s + 191) = defaults.IStepNumber;
        *(sbyte*)((byte*)s + 195) = (sbyte)defaults.ExecutionCondition;
        *(sbyte*)((byte*)s + 196) = (sbyte)(defaults.BloggingIntervalStart ? 1 : 0);
        *(sbyte*)((byte*)s + 197) = (sbyte)(defaults.BInterrupt ? 1 : 0);
        *(int*)((byte*)s + 198) = defaults.IInterruptPointerNo;
        *(int*)((byte*)s + 202) = defaults.IInterruptMultiple;
        *(sbyte*)((byte*)s + 206) = (sbyte)defaults.DataType;
        *(int*)((byte*)s + 207) = defaults.ISize;
        *(sbyte*)s = (sbyte)src.LoggingIntervalType;
        *(int*)((byte*)s + 1) = src.IMilliSecond;
        *(int*)((byte*)s + 8) = src.ISecond;
        *(sbyte*)((byte*)s + 5) = (sbyte)(src.BContinuous ? 1 : 0);
        *(sbyte*)((byte*)s + 6) = (sbyte)(src.BTimeDesignation ? 1 : 0);
        *(sbyte*)((byte*)s + 7) = (sbyte)(src.BDetailedSetting ? 1 : 0);
        *(sbyte*)((byte*)s + 12) = (sbyte)(src.BLoggingCollectionEndtiming ? 1 : 0);
        *(sbyte*)((byte*)s + 13) = (sbyte)(src.BLoggingCollectionDevice ? 1 : 0);
        *(sbyte*)((byte*)s + 14) = (sbyte)(src.BLoggingCollectionStep ? 1 : 0);
        // Second pass: src values overwrite each default at the same offsets, in the same order.
        iu((u*)((byte*)s + 15), src.StrExpressionDevice);
        *(sbyte*)((byte*)s + 206) = (sbyte)src.DataType;
        *(int*)((byte*)s + 207) = src.ISize;
        *(sbyte*)((byte*)s + 47) = (sbyte)src.ConditionalExpression2;
        *(sbyte*)((byte*)s + 48) = (sbyte)src.CardinalNumber;
        ji((ab*)((byte*)s + 49), src.StrConditionValue);
        iy((w*)program, src.StrProgram);
        *(int*)((byte*)s + 191) = src.IStepNumber;
        *(sbyte*)((byte*)s + 195) = (sbyte)src.ExecutionCondition;
        *(sbyte*)((byte*)s + 196) = (sbyte)(src.BloggingIntervalStart ? 1 : 0);
        *(sbyte*)((byte*)s + 197) = (sbyte)(src.BInterrupt ? 1 : 0);
        *(int*)((byte*)s + 198) = src.IInterruptPointerNo;
        *(int*)((byte*)s + 202) = src.IInterruptMultiple;
        *(sbyte*)((byte*)s + 206) = (sbyte)src.DataType;
        *(int*)((byte*)s + 207) = src.ISize;
        return s;
    }
    /// <summary>
    /// Reads a version-10 interval block into a new LoggingIntervalData using hn's offsets, with
    /// two adjustments to the decoded values: execution condition and data type.
    /// </summary>
    internal static unsafe LoggingIntervalData ho(_LOGGINGINTERVALDATASTRUCT_10* s)
    {
        LoggingIntervalData result = new LoggingIntervalData();
        result.LoggingIntervalType = (LoggingIntervalType)(*(sbyte*)s);
        result.IMilliSecond = *(int*)((byte*)s + 1);
        result.ISecond = *(int*)((byte*)s + 8);
        result.BContinuous = *(sbyte*)((byte*)s + 5) != 0;
        result.BTimeDesignation = *(sbyte*)((byte*)s + 6) != 0;
        result.BDetailedSetting = *(sbyte*)((byte*)s + 7) != 0;
        result.BLoggingCollectionEndtiming = *(sbyte*)((byte*)s + 12) != 0;
        result.BLoggingCollectionDevice = *(sbyte*)((byte*)s + 13) != 0;
        result.BLoggingCollectionStep = *(sbyte*)((byte*)s + 14) != 0;
        result.StrExpressionDevice = iv((u*)((byte*)s + 15));
        result.DataType = (DataType)(*(sbyte*)((byte*)s + 206));
        result.ISize = *(int*)((byte*)s + 207);
        result.ConditionalExpression2 = (ConditionalExpression2)(*(sbyte*)((byte*)s + 47));
        result.CardinalNumber = (PointType)(*(sbyte*)((byte*)s + 48));
        result.StrConditionValue = jj((ab*)((byte*)s + 49));
        result.StrProgram = iz((w*)((byte*)s + 71));
        result.IStepNumber = *(int*)((byte*)s + 191);
        sbyte condition = *(sbyte*)((byte*)s + 195);
        // A stored 0 is mapped to CollectionCondition.ON; any other byte is cast directly to the
        // enum.
        result.ExecutionCondition = ((condition == 0) ? CollectionCondition.ON : ((CollectionCondition)condition));
        result.BloggingIntervalStart = *(sbyte*)((byte*)s + 196) != 0;
        result.BInterrupt = *(sbyte*)((byte*)s + 197) != 0;
        result.IInterruptPointerNo = *(int*)((byte*)s + 198);
        result.IInterruptMultiple = *(int*)((byte*)s + 202);
        result.DataType = (DataType)(*(sbyte*)((byte*)s + 206));
        result.ISize = *(int*)((byte*)s + 207);
        // A non-empty expression device stored with BIT type is returned as INT16; with an empty
        // device name, BIT is kept as stored.
        if (result.StrExpressionDevice != "" && result.DataType == DataType.BIT)
        {
            result.DataType = DataType.INT16;
        }
        return result;
    }
    /// <summary>
    /// Writes src into a version-10 trigger block and returns s, defaults first and then src.
    /// Offsets traced: four flag bytes at 0 to 3, trigger-operation flag at 4, device name from 5,
    /// data type at 37, size int at 38, comparison and cardinal bytes at 42 and 43, condition value
    /// from 44, program from 66, step int at 186 and execution condition at 190.
    /// </summary>
    internal static unsafe _LOGGINGTRIGGERDATASTRUCT_10* hp(_LOGGINGTRIGGERDATASTRUCT_10* s, LoggingTriggerData src)
    {
        LoggingTriggerData defaults = new LoggingTriggerData();
        *(sbyte*)s = (sbyte)(defaults.BDeviceCondition ? 1 : 0);
        *(sbyte*)((byte*)s + 1) = (sbyte)(defaults.BLogTrg ? 1 : 0);
        *(sbyte*)((byte*)s + 2) = (sbyte)(defaults.BDeviceChanging ? 1 : 0);
        *(sbyte*)((byte*)s + 3) = (sbyte)(defaults.BDeviceStepNo ? 1 : 0);
        iu((u*)((byte*)s + 5), defaults.StrDeviceName);
        *(sbyte*)((byte*)s + 37) = (sbyte)defaults.DataType;
        *(int*)((byte*)s + 38) = defaults.ISize;
        *(sbyte*)((byte*)s + 42) = (sbyte)defaults.DeviceConditionalExpression2;
        *(sbyte*)((byte*)s + 43) = (sbyte)defaults.CardinalNumber;
        // Both string pointers are computed once and used by the default and src passes alike.
        _LOGGINGTRIGGERDATASTRUCT_10* conditionValue = (_LOGGINGTRIGGERDATASTRUCT_10*)((byte*)s + 44);
        ji((ab*)conditionValue, defaults.StrConditionValue);
        _LOGGINGTRIGGERDATASTRUCT_10* program = (_LOGGINGTRIGGERDATASTRUCT_10*)((byte*)s + 66);
        iy((w*)program, defaults.StrProgram);
        *(int*)((byte*)s + 186) = defaults.IStepNumber;
        *(sbyte*)((byte*)s + 190) = (sbyte)defaults.ExecutionCondition;
        *(sbyte*)((byte*)s + 4) = (sbyte)(defaults.BTriggerOperation ? 1 : 0);
        *(sbyte*)s = (sbyte)(src.BDeviceCondition ? 1 : 0);
        *(sbyte*)((byte*)s + 1) = (sbyte)(src.BLogTrg ? 1 : 0);
        *(sbyte*)((byte*)s + 2) = (sbyte)(src.BDeviceChanging ? 1 : 0);
        *(sbyte*)((byte*)s + 3) = (sbyte)(src.BDeviceStepNo ? 1 : 0);
        iu((u*)((byte*)s + 5), src.StrDeviceName);
        *(sbyte*)((byte*)s + 37) = (sbyte)src.DataType;
        *(int*)((byte*)s + 38) = src.ISize;
        *(sbyte*)((byte*)s + 42) = (sbyte)src.DeviceConditionalExpression2;
        *(sbyte*)((byte*)s + 43) = (sbyte)src.CardinalNumber;
        ji((ab*)conditionValue, src.StrConditionValue);
        iy((w*)program, src.StrProgram);
        *(int*)((byte*)s + 186) = src.IStepNumber;
        *(sbyte*)((byte*)s + 190) = (sbyte)src.ExecutionCondition;
        *(sbyte*)((byte*)s + 4) = (sbyte)(src.BTriggerOperation ? 1 : 0);
        return s;
    }
}
