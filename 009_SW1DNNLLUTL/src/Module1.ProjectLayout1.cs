/*
 * Copies logging settings between managed objects (LoggingTriggerData, LoggingLineData,
 * LoggingCsvData, LoggingSaveData, LoggingSettingData) and native structs addressed by fixed byte
 * offsets. For non-null input, each writer first fills the struct from a freshly constructed
 * managed object and then writes again from src. Any field that src is not allowed to set under
 * the current conditions therefore keeps the constructor's value. The readers (fm, fo, fq, fs)
 * read every field back, turning any nonzero flag byte into true. ft composes the other writers
 * into one block, and fp decides some writes from the static CSettingBinary2 state, so that state
 * must be set before writing.
 */
using System;
using Microsoft.VisualC;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
unsafe internal partial class Module1
{
    /// <summary>
    /// Fills offsets 0 through 179 and returns s. Every field written from the default t is written
    /// again from src, so the final contents depend only on src.
    /// </summary>
    internal static unsafe _LOGGINGTRIGGERDATASTRUCT* fl(_LOGGINGTRIGGERDATASTRUCT* s, LoggingTriggerData src)
    {
        LoggingTriggerData t = new LoggingTriggerData();
        *(sbyte*)s = (sbyte)(t.BDeviceCondition ? 1 : 0);
        *(sbyte*)((byte*)s + 1) = (sbyte)(t.BLogTrg ? 1 : 0);
        *(sbyte*)((byte*)s + 2) = (sbyte)(t.BDeviceChanging ? 1 : 0);
        *(sbyte*)((byte*)s + 3) = (sbyte)(t.BDeviceStepNo ? 1 : 0);
        // Offset 5 follows the five flag bytes 0 to 4; BTriggerOperation sits at 4 and is written
        // last. The next field is at 37, so this region spans 32 bytes.
        id((l*)((byte*)s + 5), t.StrDeviceName);
        *(sbyte*)((byte*)s + 37) = (sbyte)t.DataType;
        *(int*)((byte*)s + 38) = t.ISize;
        *(sbyte*)((byte*)s + 42) = (sbyte)t.DeviceConditionalExpression2;
        *(sbyte*)((byte*)s + 43) = (sbyte)t.CardinalNumber;
        // by and intPtr keep the addresses of offsets 44 and 55 for reuse in the src pass. 44 to
        // 55 leaves 11 bytes for the condition value, and 55 to 175 leaves 120 bytes for the
        // program.
        IntPtr by = (IntPtr)s + 44;
        ig((m*)(void*)by, t.StrConditionValue);
        IntPtr intPtr = (IntPtr)s + 55;
        ii((n*)(void*)intPtr, t.StrProgram);
        *(int*)((byte*)s + 175) = t.IStepNumber;
        *(sbyte*)((byte*)s + 179) = (sbyte)t.ExecutionCondition;
        *(sbyte*)((byte*)s + 4) = (sbyte)(t.BTriggerOperation ? 1 : 0);
        *(sbyte*)s = (sbyte)(src.BDeviceCondition ? 1 : 0);
        *(sbyte*)((byte*)s + 1) = (sbyte)(src.BLogTrg ? 1 : 0);
        *(sbyte*)((byte*)s + 2) = (sbyte)(src.BDeviceChanging ? 1 : 0);
        *(sbyte*)((byte*)s + 3) = (sbyte)(src.BDeviceStepNo ? 1 : 0);
        id((l*)((byte*)s + 5), src.StrDeviceName);
        *(sbyte*)((byte*)s + 37) = (sbyte)src.DataType;
        *(int*)((byte*)s + 38) = src.ISize;
        *(sbyte*)((byte*)s + 42) = (sbyte)src.DeviceConditionalExpression2;
        *(sbyte*)((byte*)s + 43) = (sbyte)src.CardinalNumber;
        ig((m*)(void*)by, src.StrConditionValue);
        ii((n*)(void*)intPtr, src.StrProgram);
        *(int*)((byte*)s + 175) = src.IStepNumber;
        *(sbyte*)((byte*)s + 179) = (sbyte)src.ExecutionCondition;
        *(sbyte*)((byte*)s + 4) = (sbyte)(src.BTriggerOperation ? 1 : 0);
        return s;
    }
    /// <summary>
    /// Reads the layout that fl writes. Each flag byte is normalised so any nonzero value becomes
    /// true, and enums are cast straight from signed bytes with no range check.
    /// </summary>
    internal static unsafe LoggingTriggerData fm(_LOGGINGTRIGGERDATASTRUCT* s)
    {
        LoggingTriggerData t = new LoggingTriggerData();
        byte b;
        if (*(sbyte*)s == 0)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        sbyte b2;
        byte b3;
        byte b4;
        byte b5;
        byte b6 = b;
        t.BDeviceCondition = b6 != 0;
        byte b7;
        if (*(sbyte*)((byte*)s + 1) == 0)
        {
            b7 = 0;
        }
        else
        {
            b7 = 1;
        }
        b5 = b7;
        t.BLogTrg = b5 != 0;
        byte b8;
        if (*(sbyte*)((byte*)s + 2) == 0)
        {
            b8 = 0;
        }
        else
        {
            b8 = 1;
        }
        b4 = b8;
        t.BDeviceChanging = b4 != 0;
        byte b9;
        if (*(sbyte*)((byte*)s + 3) == 0)
        {
            b9 = 0;
        }
        else
        {
            b9 = 1;
        }
        b3 = b9;
        t.BDeviceStepNo = b3 != 0;
        t.StrDeviceName = ie((l*)((byte*)s + 5));
        t.DataType = (DataType)(*(sbyte*)((byte*)s + 37));
        t.ISize = *(int*)((byte*)s + 38);
        t.DeviceConditionalExpression2 = (ConditionalExpression2)(*(sbyte*)((byte*)s + 42));
        t.CardinalNumber = (PointType)(*(sbyte*)((byte*)s + 43));
        t.StrConditionValue = ih((m*)((byte*)s + 44));
        t.StrProgram = ij((n*)((byte*)s + 55));
        t.IStepNumber = *(int*)((byte*)s + 175);
        // A stored 0 for the execution condition is read as CollectionCondition.RECORDING. Any
        // other byte, including a negative one, is cast directly.
        b2 = *(sbyte*)((byte*)s + 179);
        if (b2 == 0)
        {
            t.ExecutionCondition = CollectionCondition.RECORDING;
        }
        else
        {
            t.ExecutionCondition = (CollectionCondition)b2;
        }
        byte b10;
        if (*(sbyte*)((byte*)s + 4) == 0)
        {
            b10 = 0;
        }
        else
        {
            b10 = 1;
        }
        b = b10;
        t.BTriggerOperation = b != 0;
        // When StrDeviceName differs from the empty string and the type reads as WORDFLOAT_, the
        // returned object reports MOTOR_ instead. Writing that combination with fl and reading it
        // back therefore does not return the same DataType.
        if ("" != t.StrDeviceName && DataType.WORDFLOAT_ == t.DataType)
        {
            t.DataType = DataType.MOTOR_;
        }
        return t;
    }
    /// <summary>
    /// Fills 8 bytes: the before-trigger count as an int at 0 and the after-trigger count at 4.
    /// Both defaults are replaced from src.
    /// </summary>
    internal static unsafe _LOGGINGLINEDATASTRUCT* fn(_LOGGINGLINEDATASTRUCT* s, LoggingLineData src)
    {
        LoggingLineData t = new LoggingLineData();
        *(int*)s = t.IBeforeTriggerRecordLineValue;
        *(int*)((byte*)s + 4) = t.IAfterTriggerRecordLineValue;
        *(int*)s = src.IBeforeTriggerRecordLineValue;
        *(int*)((byte*)s + 4) = src.IAfterTriggerRecordLineValue;
        return s;
    }
    /// <summary>
    /// Reads the two ints written by fn, with no validation.
    /// </summary>
    internal static unsafe LoggingLineData fo(_LOGGINGLINEDATASTRUCT* s)
    {
        LoggingLineData t = new LoggingLineData();
        t.IBeforeTriggerRecordLineValue = *(int*)s;
        t.IAfterTriggerRecordLineValue = *(int*)((byte*)s + 4);
        return t;
    }
    /// <summary>
    /// Writes the CSV struct. Unlike fl, several src values are applied only under conditions.
    /// Whenever a condition fails, the default written first is what remains.
    /// </summary>
    internal static unsafe _LOGGINGCSVDATASTRUCT* fp(_LOGGINGCSVDATASTRUCT* s, LoggingCsvData src)
    {
        LoggingCsvData t = new LoggingCsvData();
        *(sbyte*)s = (sbyte)(t.BDateOutput ? 1 : 0);
        IntPtr intPtr;
        // The default date format comes from the static CSettingBinary2 interval type, not from
        // src. A DATETIME_ interval gives three fractional second digits; any other type gives
        // one.
        if (CSettingBinary2.loggingSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.DATETIME_)
        {
            intPtr = (IntPtr)s + 1;
            id((l*)(void*)intPtr, "YYYY/MM/DD hh:mm:ss.sss");
        }
        else
        {
            intPtr = (IntPtr)s + 1;
            id((l*)(void*)intPtr, "YYYY/MM/DD hh:mm:ss.s");
        }
        *(sbyte*)((byte*)s + 33) = (sbyte)(t.BTriggerOutput ? 1 : 0);
        // Offset 34 to the index flag at 546 leaves 512 bytes for the trigger occurrence text.
        ik((o*)((byte*)s + 34), t.StrTriggerOccurrence);
        *(sbyte*)((byte*)s + 546) = (sbyte)(t.BIndexOutput ? 1 : 0);
        *(sbyte*)((byte*)s + 677) = (sbyte)(t.BFileCommentOutput ? 1 : 0);
        IntPtr by = (IntPtr)s + 678;
        // by points at 678 and is reused for the src pass at the end.
        im((p*)(void*)by, t.StrFileComment);
        *(sbyte*)s = (sbyte)(src.BDateOutput ? 1 : 0);
        // src's date format replaces the default only when date output is on. With it off, byte 0
        // becomes 0 and offset 1 keeps the interval-based default.
        if (src.BDateOutput)
        {
            id((l*)(void*)intPtr, src.StrDateFormat);
        }
        // Trigger output survives only when the static setting type is TRIGER and the static
        // logging type is TRIGGER_. Otherwise byte 33 is forced to 0 and offset 34 keeps the
        // default text. A non-TRIGER setting type also records an AssertInfo with DataManager.
        if (CSettingBinary2._setttingType != SettingType.TRIGER)
        {
            AssertInfo assertInfo = new AssertInfo("LOGGINGCSVDATASTRUCT", "this setting is Trigger ", "", "not logging");
            DataManager.GetInstance().AddAssertInfo(assertInfo);
            *(sbyte*)((byte*)s + 33) = 0;
        }
        else if (CSettingBinary2.loggingSettingData.LoggingTypeData.LoggingType == LoggingType.TRIGGER_)
        {
            *(sbyte*)((byte*)s + 33) = (sbyte)(src.BTriggerOutput ? 1 : 0);
            // Occurrence text from src is written only when its output flag is set; with it off,
            // the default text stays.
            if (src.BTriggerOutput)
            {
                ik((o*)((byte*)s + 34), src.StrTriggerOccurrence);
            }
        }
        else
        {
            *(sbyte*)((byte*)s + 33) = 0;
        }
        *(sbyte*)((byte*)s + 546) = (sbyte)(src.BIndexOutput ? 1 : 0);
        *(sbyte*)((byte*)s + 547) = (sbyte)(src.BDataCollectionIntervalOutput ? 1 : 0);
        *(sbyte*)((byte*)s + 548) = (sbyte)(src.BProgramNameOutput ? 1 : 0);
        *(sbyte*)((byte*)s + 549) = (sbyte)(src.BStepNoOutput ? 1 : 0);
        *(sbyte*)((byte*)s + 550) = (sbyte)(src.BDeviceCommentOutput ? 1 : 0);
        *(sbyte*)((byte*)s + 551) = (sbyte)(src.BLoggingSettingOutput ? 1 : 0);
        *(sbyte*)((byte*)s + 552) = (sbyte)src.DeviceCommentDriveNo;
        // Offsets 547 to 552 are written only from src, because the defaults pass never touches
        // them. 553 to 673 leaves 120 bytes for the device comment file name.
        ii((n*)((byte*)s + 553), src.StrDeviceCommentFileName);
        *(int*)((byte*)s + 673) = src.IDeviceCommentNumber;
        *(sbyte*)((byte*)s + 677) = (sbyte)(src.BFileCommentOutput ? 1 : 0);
        im((p*)(void*)by, src.StrFileComment);
        return s;
    }
    /// <summary>
    /// Reads every field unconditionally, including the date format and occurrence text when their
    /// flags are off. In those cases it returns whatever fp left there, which is the defaults.
    /// </summary>
    internal static unsafe LoggingCsvData fq(_LOGGINGCSVDATASTRUCT* s)
    {
        LoggingCsvData t = new LoggingCsvData();
        byte b;
        byte b2;
        byte b3;
        byte b4;
        byte b5;
        byte b6;
        byte b7;
        byte b8;
        byte b9;
        if (*(sbyte*)s == 0)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        byte b10 = b;
        t.BDateOutput = b10 != 0;
        t.StrDateFormat = ie((l*)((byte*)s + 1));
        byte b11;
        if (*(sbyte*)((byte*)s + 33) == 0)
        {
            b11 = 0;
        }
        else
        {
            b11 = 1;
        }
        b9 = b11;
        t.BTriggerOutput = b9 != 0;
        t.StrTriggerOccurrence = il((o*)((byte*)s + 34));
        byte b12;
        if (*(sbyte*)((byte*)s + 546) == 0)
        {
            b12 = 0;
        }
        else
        {
            b12 = 1;
        }
        b8 = b12;
        t.BIndexOutput = b8 != 0;
        byte b13;
        if (*(sbyte*)((byte*)s + 547) == 0)
        {
            b13 = 0;
        }
        else
        {
            b13 = 1;
        }
        b7 = b13;
        t.BDataCollectionIntervalOutput = b7 != 0;
        byte b14;
        if (*(sbyte*)((byte*)s + 548) == 0)
        {
            b14 = 0;
        }
        else
        {
            b14 = 1;
        }
        b6 = b14;
        t.BProgramNameOutput = b6 != 0;
        byte b15;
        if (*(sbyte*)((byte*)s + 549) == 0)
        {
            b15 = 0;
        }
        else
        {
            b15 = 1;
        }
        b5 = b15;
        t.BStepNoOutput = b5 != 0;
        byte b16;
        if (*(sbyte*)((byte*)s + 550) == 0)
        {
            b16 = 0;
        }
        else
        {
            b16 = 1;
        }
        b4 = b16;
        t.BDeviceCommentOutput = b4 != 0;
        byte b17;
        if (*(sbyte*)((byte*)s + 551) == 0)
        {
            b17 = 0;
        }
        else
        {
            b17 = 1;
        }
        b3 = b17;
        t.BLoggingSettingOutput = b3 != 0;
        t.DeviceCommentDriveNo = (DeviceCommentDriveNo)(*(sbyte*)((byte*)s + 552));
        t.StrDeviceCommentFileName = ij((n*)((byte*)s + 553));
        t.IDeviceCommentNumber = *(int*)((byte*)s + 673);
        byte b18;
        if (*(sbyte*)((byte*)s + 677) == 0)
        {
            b18 = 0;
        }
        else
        {
            b18 = 1;
        }
        b2 = b18;
        t.BFileCommentOutput = b2 != 0;
        t.StrFileComment = io((p*)((byte*)s + 678));
        return t;
    }
    /// <summary>
    /// Writes offsets 0 through 211. The file name region at 0 spans 64 bytes up to the change type
    /// at 64, and the ints at 65, 69 and 76 are not 4-byte aligned.
    /// </summary>
    internal static unsafe _LOGGINGSAVEDATASTRUCT* fr(_LOGGINGSAVEDATASTRUCT* s, LoggingSaveData src)
    {
        LoggingSaveData t = new LoggingSaveData();
        ip((q*)s, t.StrFileName);
        *(sbyte*)((byte*)s + 64) = (sbyte)t.FileChangeType;
        *(int*)((byte*)s + 65) = t.ILineSize;
        *(int*)((byte*)s + 69) = t.IFileSize;
        *(sbyte*)((byte*)s + 73) = (sbyte)(t.BFileAddName ? 1 : 0);
        *(sbyte*)((byte*)s + 74) = (sbyte)(t.BFileAddDate ? 1 : 0);
        *(sbyte*)((byte*)s + 75) = (sbyte)(t.BFileAddTime ? 1 : 0);
        *(int*)((byte*)s + 76) = t.IFileCount;
        *(sbyte*)((byte*)s + 80) = (sbyte)t.FileExcessType;
        *(sbyte*)((byte*)s + 81) = (sbyte)t.SaveFileNameDateType;
        IntPtr by = (IntPtr)s + 82;
        // by holds offset 82 for reuse. 82 to 210 leaves 128 bytes for the save file format.
        ir((r*)(void*)by, t.strSaveFileFormat);
        *(sbyte*)((byte*)s + 210) = (sbyte)(t.BFolderAddDate ? 1 : 0);
        *(sbyte*)((byte*)s + 211) = (sbyte)(t.BFolderAddTime ? 1 : 0);
        ip((q*)s, src.StrFileName);
        *(sbyte*)((byte*)s + 64) = (sbyte)src.FileChangeType;
        // Only the size matching the change type is taken from src: 0 writes ILineSize at 65, and
        // 1 writes IFileSize at 69. With FileChangeType cast to 1, offset 69 gets src.IFileSize
        // while 65 keeps the default ILineSize. Any other value leaves both defaults.
        switch ((int)src.FileChangeType)
        {
            case 0:
            {
                *(int*)((byte*)s + 65) = src.ILineSize;
                break;
            }
            case 1:
            {
                *(int*)((byte*)s + 69) = src.IFileSize;
                break;
            }
        }
        *(sbyte*)((byte*)s + 73) = (sbyte)(src.BFileAddName ? 1 : 0);
        *(sbyte*)((byte*)s + 74) = (sbyte)(src.BFileAddDate ? 1 : 0);
        *(sbyte*)((byte*)s + 75) = (sbyte)(src.BFileAddTime ? 1 : 0);
        *(int*)((byte*)s + 76) = src.IFileCount;
        *(sbyte*)((byte*)s + 80) = (sbyte)src.FileExcessType;
        *(sbyte*)((byte*)s + 81) = (sbyte)src.SaveFileNameDateType;
        ir((r*)(void*)by, src.strSaveFileFormat);
        *(sbyte*)((byte*)s + 210) = (sbyte)(src.BFolderAddDate ? 1 : 0);
        *(sbyte*)((byte*)s + 211) = (sbyte)(src.BFolderAddTime ? 1 : 0);
        return s;
    }
    /// <summary>
    /// Reads both sizes regardless of FileChangeType, so the one fr skipped comes back as the
    /// constructor default.
    /// </summary>
    internal static unsafe LoggingSaveData fs(_LOGGINGSAVEDATASTRUCT* s)
    {
        LoggingSaveData t = new LoggingSaveData();
        t.StrFileName = iq((q*)s);
        t.FileChangeType = (FileChangeType)(*(sbyte*)((byte*)s + 64));
        t.ILineSize = *(int*)((byte*)s + 65);
        t.IFileSize = *(int*)((byte*)s + 69);
        byte b;
        byte b4;
        byte b5;
        byte b6;
        byte b7;
        if (*(sbyte*)((byte*)s + 73) == 0)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        byte b8 = b;
        t.BFileAddName = b8 != 0;
        byte b9;
        if (*(sbyte*)((byte*)s + 74) == 0)
        {
            b9 = 0;
        }
        else
        {
            b9 = 1;
        }
        b7 = b9;
        t.BFileAddDate = b7 != 0;
        byte b10;
        if (*(sbyte*)((byte*)s + 75) == 0)
        {
            b10 = 0;
        }
        else
        {
            b10 = 1;
        }
        b6 = b10;
        t.BFileAddTime = b6 != 0;
        t.IFileCount = *(int*)((byte*)s + 76);
        t.FileExcessType = (FileExcessType)(*(sbyte*)((byte*)s + 80));
        t.SaveFileNameDateType = (SaveFileNameDateType)(*(sbyte*)((byte*)s + 81));
        t.strSaveFileFormat = it((r*)((byte*)s + 82));
        byte b11;
        if (*(sbyte*)((byte*)s + 210) == 0)
        {
            b11 = 0;
        }
        else
        {
            b11 = 1;
        }
        b5 = b11;
        t.BFolderAddDate = b5 != 0;
        byte b12;
        if (*(sbyte*)((byte*)s + 211) == 0)
        {
            b12 = 0;
        }
        else
        {
            b12 = 1;
        }
        b4 = b12;
        t.BFolderAddTime = b4 != 0;
        return t;
    }
    /// <summary>
    /// Writes the whole setting block by placing the other writers' structs at fixed offsets, then
    /// returns s.
    /// </summary>
    internal static unsafe _LOGGINGSETTINGDATASTRUCT* ft(_LOGGINGSETTINGDATASTRUCT* s, LoggingSettingData src)
    {
        // A null src writes only the presence byte at 5666, as 0, and leaves every other byte of s
        // unchanged.
        if (src == null)
        {
            *(sbyte*)((byte*)s + 5666) = 0;
            return s;
        }
        *(sbyte*)((byte*)s + 5666) = 1;
        LoggingSettingData t = new LoggingSettingData();
        // The name region starts at 5634, directly after the save struct (5422 + 212), and spans
        // 32 bytes up to the presence byte at 5666.
        id((l*)((byte*)s + 5634), t.StrLoggingName);
        int num = 0;
        byte* ptr = (byte*)s;
        byte* ptr2 = (byte*)s + 3530;
        // Runs exactly 128 times, so DeviceDataArray and IDeviceDataIndexArray need at least 128
        // elements each or an IndexOutOfRangeException is thrown. Device slots are 26 bytes from
        // offset 0, ending at 128 × 26 = 3328. Index ints run from 3530 to 3530 + 512 = 4042,
        // where the trigger struct starts.
        do
        {
            ff((_DEVICEDATASTRUCT*)ptr, t.DeviceDataArray[num]);
            *(int*)ptr2 = t.IDeviceDataIndexArray[num];
            num++;
            ptr += 26;
            ptr2 += 4;
        }
        while (num < 128);
        LoggingLineData loggingLineData;
        _LOGGINGLINEDATASTRUCT* ptr3;
        LoggingLineData loggingLineData3;
        _LOGGINGTYPEDATASTRUCT* ptr4;
        LoggingTypeData loggingTypeData2;
        loggingTypeData2 = t.LoggingTypeData;
        // The two-byte type struct at 3328 is written inline. The interval struct follows at 3330
        // and has 200 bytes before the index array.
        ptr4 = (_LOGGINGTYPEDATASTRUCT*)((IntPtr)s + 3328);
        *(sbyte*)ptr4 = (sbyte)loggingTypeData2.LoggingType;
        *(sbyte*)((byte*)ptr4 + 1) = (sbyte)loggingTypeData2.FileType;
        fj((_LOGGINGINTERVALDATASTRUCT*)((IntPtr)s + 3330), t.LoggingIntervalData);
        fl((_LOGGINGTRIGGERDATASTRUCT*)((IntPtr)s + 4042), t.LoggingTriggerData);
        loggingLineData3 = t.LoggingLineData;
        // The line struct at 4222 follows the trigger struct (4042 + 180) and is written inline in
        // fn's default-then-value order.
        ptr3 = (_LOGGINGLINEDATASTRUCT*)((IntPtr)s + 4222);
        loggingLineData = new LoggingLineData();
        *(int*)ptr3 = loggingLineData.IBeforeTriggerRecordLineValue;
        *(int*)((byte*)ptr3 + 4) = loggingLineData.IAfterTriggerRecordLineValue;
        *(int*)ptr3 = loggingLineData3.IBeforeTriggerRecordLineValue;
        *(int*)((byte*)ptr3 + 4) = loggingLineData3.IAfterTriggerRecordLineValue;
        // fp consults the static CSettingBinary2 settings, not t or src, for its conditional
        // writes in both passes.
        fp((_LOGGINGCSVDATASTRUCT*)((IntPtr)s + 4230), t.LoggingCsvData);
        fr((_LOGGINGSAVEDATASTRUCT*)((IntPtr)s + 5422), t.LoggingSaveData);
        // The second pass covers the same offsets from src and overwrites the defaults.
        id((l*)((byte*)s + 5634), src.StrLoggingName);
        int num2 = 0;
        byte* ptr5 = (byte*)s;
        byte* ptr6 = (byte*)s + 3530;
        do
        {
            ff((_DEVICEDATASTRUCT*)ptr5, src.DeviceDataArray[num2]);
            *(int*)ptr6 = src.IDeviceDataIndexArray[num2];
            num2++;
            ptr5 += 26;
            ptr6 += 4;
        }
        while (num2 < 128);
        _LOGGINGTYPEDATASTRUCT* ptr7;
        _LOGGINGLINEDATASTRUCT* ptr8;
        LoggingTypeData loggingTypeData3;
        loggingTypeData3 = src.LoggingTypeData;
        ptr7 = (_LOGGINGTYPEDATASTRUCT*)((IntPtr)s + 3328);
        *(sbyte*)ptr7 = (sbyte)loggingTypeData3.LoggingType;
        *(sbyte*)((byte*)ptr7 + 1) = (sbyte)loggingTypeData3.FileType;
        fj((_LOGGINGINTERVALDATASTRUCT*)((IntPtr)s + 3330), src.LoggingIntervalData);
        // Trigger and line data from src are written only when src's logging type is TRIGGER_. For
        // any other type, offsets 4042 to 4229 keep the first pass's defaults.
        if (src.LoggingTypeData.LoggingType == LoggingType.TRIGGER_)
        {
            fl((_LOGGINGTRIGGERDATASTRUCT*)((IntPtr)s + 4042), src.LoggingTriggerData);
            LoggingLineData loggingLineData4;
            loggingLineData4 = src.LoggingLineData;
            ptr8 = (_LOGGINGLINEDATASTRUCT*)((IntPtr)s + 4222);
            loggingLineData = new LoggingLineData();
            *(int*)ptr8 = loggingLineData.IBeforeTriggerRecordLineValue;
            *(int*)((byte*)ptr8 + 4) = loggingLineData.IAfterTriggerRecordLineValue;
            *(int*)ptr8 = loggingLineData4.IBeforeTriggerRecordLineValue;
            *(int*)((byte*)ptr8 + 4) = loggingLineData4.IAfterTriggerRecordLineValue;
        }
        // The CSV struct spans 1192 bytes, from 4230 up to the save struct at 5422.
        fp((_LOGGINGCSVDATASTRUCT*)((IntPtr)s + 4230), src.LoggingCsvData);
        fr((_LOGGINGSAVEDATASTRUCT*)((IntPtr)s + 5422), src.LoggingSaveData);
        return s;
    }
}
