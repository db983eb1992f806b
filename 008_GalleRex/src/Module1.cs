/*
 * Converts between managed settings objects (system settings, buffer capacity, auto start, output
 * type, device, logging type, interval, trigger and line data) and fixed byte layouts reached
 * through pointers, reading or writing each field at a hard-coded byte offset. Most Set methods
 * first write the values of a freshly constructed default object, then overwrite them with the
 * source, so any field the source step skips keeps its default; every Set method returns the
 * pointer it was given. Get methods read those offsets into new objects, turning a zero presence
 * flag into null where the layout has one. SetSystemSettingData and GetSystemSettingData lay ten
 * buffer entries and an auto start record at fixed offsets and call the smaller helpers for them,
 * while string regions are passed to hl through hs.
 */
using System;
using System.IO.Compression;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;

internal unsafe partial class Module1
{

    /// <summary>Byte配列をBufferCapacityData構造体に変換する</summary>
    /// <param name="t">元データ</param>
    /// <returns>BufferCapacityData構造体</returns>
    internal static BufferCapacityData GetBufferCapacityData(tagBufferCapacityData* t)
    {
        BufferCapacityData v_data = null;

        // Byte 0 is a presence flag: zero yields null. Otherwise the int at bytes 1..4 is the
        // capacity, giving the 5-byte entry that SetSystemSettingData steps through.
        if (*(sbyte*)t == 0)
        {
            return null;
        }

        v_data = new BufferCapacityData();
        v_data.iBufferCapacity = *(int*)((byte*)t + 1);

        return v_data;
    }

    // Var_AutoStartData -> Byte()
    internal static tagAutoStartData* SetAutoStartData(tagAutoStartData* t, AutoStartData src)
    {
        // The default pass sets every byte of the 7-byte record (three flag bytes at 0..2 and the
        // int at 3..6), so the time bytes hold a defined value even when the source time is not
        // copied below.
        AutoStartData v_data = new AutoStartData();

        // AutoStartDataをByte配列の長さ分初期化
        *(sbyte*)t = (sbyte)(v_data.BAutoStart ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 1) = (sbyte)(v_data.BLoggingStop ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 2) = (sbyte)(v_data.BTimerStop ? (sbyte)1 : (sbyte)0);
        *(int*)((byte*)t + 3) = v_data.ITime;

        // src内でByte配列の長さ分データあり状態としてデータを挿入する
        *(sbyte*)t = (sbyte)(src.BAutoStart ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 1) = (sbyte)(src.BLoggingStop ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 2) = (sbyte)(src.BTimerStop ? (sbyte)1 : (sbyte)0);

        // The time is taken from the source only when BTimerStop is true. For example, with
        // BTimerStop false and src.ITime 30, bytes 3..6 keep the default ITime rather than 30.
        if (src.BTimerStop)
        {
            *(int*)((byte*)t + 3) = src.ITime;
        }

        return t;
    }

    // Byte() -> Var_AutoStartData
    internal static AutoStartData GetAutoStartData(tagAutoStartData* t)
    {
        AutoStartData v_data = new AutoStartData();

        // Any nonzero byte reads as true. ITime is read whatever BTimerStop holds, so with the
        // timer flag off it returns whatever Set left there, normally the default.
        v_data.BAutoStart = *(sbyte*)t != 0;
        v_data.BLoggingStop = *(sbyte*)((byte*)t + 1) != 0;
        v_data.BTimerStop = *(sbyte*)((byte*)t + 2) != 0;
        v_data.ITime = *(int*)((byte*)t + 3);

        return v_data;
    }

    /// <summary>構造体SystemSettingData変数をByte配列に変換する</summary>
    /// <param name="t">変換先のByte配列</param>
    /// <param name="src">出力元データ</param>
    internal static tagSystemSettingData* SetSystemSettingData(tagSystemSettingData* t, SystemSettingData src)
    {
        tagSystemSettingData* dest;
        BufferCapacityData v_data;

        // The code page comes from the DataManager singleton's project header, not from src, and
        // goes to offset 57, just past the auto start record at 50..56.
        int iCnt;

        // コードページ
        *(int*)((byte*)t + 57) = DataManager.GetInstance().ProjectFileHeaderData.ICodePage;

        // dest walks ten 5-byte entries (flag byte plus int), so entry i starts at i*5 and the
        // entries fill bytes 0..49. Entry 3, for example, has its flag at 15 and its capacity at
        // 16..19.
        dest = t;
        // 容量のチェック
        for (iCnt = 0; iCnt < 10; iCnt++)
        {
            // BufferCapacityDataArray must hold at least ten elements. A null element writes only
            // flag 0 and leaves that entry's int bytes as they were.
            v_data = src.BufferCapacityDataArray[iCnt];
            if (v_data == null)
            {
                // 存在なし
                *(sbyte*)dest = 0;
            }
            else
            {
                // 存在フラグ
                *(sbyte*)dest = 1;

                // The default capacity is written and then immediately replaced by the source
                // capacity at the same offset.
                BufferCapacityData v_workdata = new BufferCapacityData();
                *(int*)((byte*)dest + 1) = v_workdata.iBufferCapacity;

                // サイズ
                *(int*)((byte*)dest + 1) = v_data.iBufferCapacity;
            }

            // After the tenth step dest stands at offset 50, the same place where the auto start
            // record is written next.
            dest = (tagSystemSettingData*)((byte*)dest + 5);
        }

        // 自動スタートデータのデータ移行
        SetAutoStartData((tagAutoStartData*)((byte*)t + 50), src.AutoStartData);

        return t;
    }

    /// <summary>Byte配列をSystemSettingData構造体に変換する</summary>
    /// <param name="t">元データ</param>
    /// <returns>SystemSettingData構造体</returns>
    internal static SystemSettingData GetSystemSettingData(tagSystemSettingData* t)
    {
        tagSystemSettingData* src;
        int i;

        SystemSettingData v_data = new SystemSettingData();

        i = 0;
        // The loop mirrors the Set side: exactly ten passes, 5 bytes apart. Each entry is null
        // when its flag is zero, otherwise a new object holding the int at bytes 1..4.
        src = t;
        // 容量のチェック
        do
        {
            BufferCapacityData v_workdata;

            if (*(sbyte*)src == 0)
            {
                v_workdata = null;
            }
            else
            {
                v_workdata = new BufferCapacityData();
                v_workdata.iBufferCapacity = *(int*)((byte*)src + 1);
            }

            v_data.BufferCapacityDataArray[i] = v_workdata;

            // After the tenth pass src is at offset 50, where GetAutoStartData reads the auto
            // start record.
            src = (tagSystemSettingData*)((byte*)src + 5);
            i += 1;
        } while (i < 10);

        // 自動スタートデータのデータ移行
        v_data.AutoStartData = GetAutoStartData((tagAutoStartData*)((byte*)t + 50));

        return v_data;
    }

    /// <summary>構造体OutputTypeData変数をByte配列に変換する</summary>
    /// <param name="t">変換先のByte配列</param>
    /// <param name="src">出力元データ</param>
    internal static _OUTPUTTYPEDATASTRUCT* SetOutputTypeData(_OUTPUTTYPEDATASTRUCT* t, OutputTypeData src)
    {
        // The record is 5 bytes: the output type enum truncated to one sbyte at byte 0 and the
        // digit count as an int at 1..4.
        OutputTypeData v_data = new OutputTypeData();

        // OutputTypeDataをByte配列の長さ分初期化
        *(sbyte*)t = (sbyte)v_data.NumberCsvOutputType;
        *(int*)((byte*)t + 1) = v_data.IDigit;

        // src内でByte配列の長さ分データあり状態としてデータを挿入する
        *(sbyte*)t = (sbyte)src.NumberCsvOutputType;
        *(int*)((byte*)t + 1) = src.IDigit;

        return t;
    }

    /// <summary>Byte配列をOutputTypeData構造体に変換する</summary>
    /// <param name="t">元データ</param>
    /// <returns>OutputTypeData構造体</returns>
    internal static OutputTypeData GetOutputTypeData(_OUTPUTTYPEDATASTRUCT* t)
    {
        OutputTypeData v_data = new OutputTypeData();

        // The single byte is cast straight back to the enum, so Set and Get agree only for enum
        // values that fit in an sbyte.
        v_data.NumberCsvOutputType = (NumberCsvOutputType)(*(sbyte*)t);
        v_data.IDigit = *(int*)((byte*)t + 1);

        return v_data;
    }

    /// <summary>構造体DeviceData変数をByte配列に変換する</summary>
    /// <param name="t">変換先のByte配列</param>
    /// <param name="src">出力元データ</param>
    internal static _DEVICEDATASTRUCT* SetDeviceData(_DEVICEDATASTRUCT* t, DeviceData src)
    {
        OutputTypeData v_OutType;
        // With a null source, only the presence flag at byte 24 is cleared and the other bytes
        // keep their previous contents. GetDeviceData then returns null from that flag alone.
        if (src == null)
        {
            *(sbyte*)((byte*)t + 24) = 0;
            return t;
        }
        else
        {
            *(sbyte*)((byte*)t + 24) = 1;
            // The default pass fills the string region at 5, the type at 21, the short size at
            // 22..23 and the output type at 0..4, so fields the type checks below skip still hold
            // defaults.
            DeviceData v_wData = new DeviceData();

            hl((k*)((byte*)t + 5), v_wData.StrDeviceStart);
            *(sbyte*)((byte*)t + 21) = (sbyte)v_wData.DataType;

            *(short*)((byte*)t + 22) = (short)v_wData.ISize;

            // The output type record shares the start of the device block (bytes 0..4) and ends
            // just before the string region at 5.
            SetOutputTypeData((_OUTPUTTYPEDATASTRUCT*)t, v_wData.OutputTypeData);
        }

        // The device start string and the data type are always taken from the source; size and
        // output type depend on the type.
        hl((k*)((byte*)t + 5), src.StrDeviceStart);
        *(sbyte*)((byte*)t + 21) = (sbyte)src.DataType;

        // The size is stored only for Bit or Word. For Offset or any other type the short at
        // 22..23 keeps the default ISize.
        if (src.DataType == DataType.Bit | src.DataType == DataType.Word)
        {
            *(short*)((byte*)t + 22) = (short)src.ISize;
        }

        // The output type is copied from the source only for types other than Offset, Bit and
        // Word. For DError, bytes 0..4 are then reset to a new OutputTypeData's values, so a
        // DError source with IDigit 3 still ends up storing the default digit.
        if (src.DataType != DataType.Offset & src.DataType != DataType.Bit & src.DataType != DataType.Word)
        {
            SetOutputTypeData((_OUTPUTTYPEDATASTRUCT*)t, src.OutputTypeData);

            // バイナリ出力CSV
            if (src.DataType == DataType.DError)
            {
                v_OutType = new OutputTypeData();
                *(sbyte*)t = (sbyte)v_OutType.NumberCsvOutputType;
                *(int*)((byte*)t + 1) = v_OutType.IDigit;
            }

        }

        return t;
    }

    /// <summary>Byte配列をDeviceData構造体に変換する</summary>
    /// <param name="t">元データ</param>
    /// <returns>DeviceData構造体</returns>
    internal static DeviceData GetDeviceData(_DEVICEDATASTRUCT* t)
    {
        // Byte 24 is the presence flag. When it is set, every field is read regardless of
        // DataType, so a Bit or Word device returns the default output type and size that Set left
        // in place.
        if (*(sbyte*)((byte*)t + 24) == 0)
        {
            return null;
        }
        else
        {
            DeviceData v_data = new DeviceData();

            // The string is read through hm from the same offset 5 that SetDeviceData passes to
            // hl. The type byte at 21 marks the end of that region.
            v_data.StrDeviceStart = hm((k*)((byte*)t + 5));
            v_data.DataType = (DataType)(*(sbyte*)((byte*)t + 21));
            v_data.ISize = *(short*)((byte*)t + 22);
            OutputTypeData v_Temp;
            v_Temp = new OutputTypeData();
            v_Temp.NumberCsvOutputType = (NumberCsvOutputType)(*(sbyte*)t);
            v_Temp.IDigit = *(int*)((byte*)t + 1);
            v_data.OutputTypeData = v_Temp;

            return v_data;
        }
    }

    /// <summary>構造体LoggingTypeData変数をByte配列に変換する</summary>
    /// <param name="t">変換先のByte配列</param>
    /// <param name="src">出力元データ</param>
    internal static _LOGGINGTYPEDATASTRUCT* SetLoggingTypeData(_LOGGINGTYPEDATASTRUCT* t, LoggingTypeData src)
    {
        *(sbyte*)t = (sbyte)src.LoggingType;

        // Only byte 0 is written, with the enum truncated to one sbyte; unlike most Set methods
        // there is no default pass.
        return t;
    }

    /// <summary>Byte配列をLoggingTypeData構造体に変換する</summary>
    /// <param name="t">元データ</param>
    /// <returns>LoggingTypeData構造体</returns>
    internal static LoggingTypeData GetLoggingTypeData(_LOGGINGTYPEDATASTRUCT* t)
    {
        LoggingTypeData v_data = new LoggingTypeData();
        // The single byte is cast back to LoggingType without any range check.
        v_data.LoggingType = (LoggingType)(*(sbyte*)t);

        return v_data;
    }

    /// <summary>構造体LoggingIntervalData変数をByte配列に変換する</summary>
    /// <param name="t">変換先のByte配列</param>
    /// <param name="src">出力元データ</param>
    internal static _LOGGINGINTERVALDATASTRUCT* SetLoggingIntervalData(_LOGGINGINTERVALDATASTRUCT* t, LoggingIntervalData src)
    {
        // The 70-byte record: type 0, milliseconds 1..4, flags 5..7, seconds 8..11, flags 12..14,
        // expression device region 15..46, condition 47, cardinal 48, condition value region
        // 49..55, program region 56..63, step 64..67, execution condition 68, start flag 69.
        LoggingIntervalData v_data = new LoggingIntervalData();
        *(sbyte*)t = (sbyte)v_data.LoggingIntervalType;
        *(int*)((byte*)t + 1) = v_data.IMilliSecond;
        *(int*)((byte*)t + 8) = v_data.ISecond;
        *(sbyte*)((byte*)t + 5) = (sbyte)(v_data.BContinuous ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 6) = (sbyte)(v_data.BTimeDesignation ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 7) = (sbyte)(v_data.BDetailedSetting ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 12) = (sbyte)(v_data.BLoggingCollectionEndtiming ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 13) = (sbyte)(v_data.BLoggingCollectionDevice ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 14) = (sbyte)(v_data.BLoggingCollectionStep ? (sbyte)1 : (sbyte)0);

        // Each string region is handed to its helper (hn, hp, hr) as a pointer to its first byte,
        // and the next fixed offset marks where the region ends.
        hn((l*)((byte*)t + 15), v_data.StrExpressionDevice);
        *(sbyte*)((byte*)t + 47) = (sbyte)v_data.ConditionalExpression;
        *(sbyte*)((byte*)t + 48) = (sbyte)v_data.CardinalNumber;

        hp((m*)((byte*)t + 49), v_data.StrConditionValue);

        hr((n*)((byte*)t + 56), v_data.StrProgram);
        *(int*)((byte*)t + 64) = v_data.IStepNumber;
        *(sbyte*)((byte*)t + 68) = (sbyte)v_data.ExecutionCondition;
        *(sbyte*)((byte*)t + 69) = (sbyte)(v_data.BloggingIntervalStart ? (sbyte)1 : (sbyte)0);


        //計測間隔データなので、必要な分だけデータの移行を行う
        *(sbyte*)t = (sbyte)src.LoggingIntervalType;
        *(int*)((byte*)t + 1) = src.IMilliSecond;
        *(int*)((byte*)t + 8) = src.ISecond;
        *(sbyte*)((byte*)t + 5) = (sbyte)(src.BContinuous ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 6) = (sbyte)(src.BTimeDesignation ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 7) = (sbyte)(src.BDetailedSetting ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 12) = (sbyte)(src.BLoggingCollectionEndtiming ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 13) = (sbyte)(src.BLoggingCollectionDevice ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 14) = (sbyte)(src.BLoggingCollectionStep ? (sbyte)1 : (sbyte)0);

        // The source pass rewrites every field the default pass wrote, so unlike auto start no
        // default value survives in this record.
        hn((l*)((byte*)t + 15), src.StrExpressionDevice);
        *(sbyte*)((byte*)t + 47) = (sbyte)src.ConditionalExpression;
        *(sbyte*)((byte*)t + 48) = (sbyte)src.CardinalNumber;

        hp((m*)((byte*)t + 49), src.StrConditionValue);

        hr((n*)((byte*)t + 56), src.StrProgram);
        *(int*)((byte*)t + 64) = src.IStepNumber;
        *(sbyte*)((byte*)t + 68) = (sbyte)src.ExecutionCondition;
        *(sbyte*)((byte*)t + 69) = (sbyte)(src.BloggingIntervalStart ? (sbyte)1 : (sbyte)0);

        return t;
    }

    /// <summary>Byte配列をLoggingIntervalData構造体に変換する</summary>
    /// <param name="t">元データ</param>
    /// <returns>LoggingIntervalData構造体</returns>
    internal static LoggingIntervalData GetLoggingIntervalData(_LOGGINGINTERVALDATASTRUCT* t)
    {
        LoggingIntervalData v_data;
        sbyte v_Temp;
        v_data = new LoggingIntervalData();
        v_data.LoggingIntervalType = (LoggingIntervalType)(*(sbyte*)t);
        v_data.IMilliSecond = *(int*)((byte*)t + 1);
        v_data.ISecond = *(int*)((byte*)t + 8);
        v_data.BContinuous = *(sbyte*)((byte*)t + 5) != 0;
        v_data.BTimeDesignation = *(sbyte*)((byte*)t + 6) != 0;
        v_data.BDetailedSetting = *(sbyte*)((byte*)t + 7) != 0;
        v_data.BLoggingCollectionEndtiming = *(sbyte*)((byte*)t + 12) != 0;
        v_data.BLoggingCollectionDevice = *(sbyte*)((byte*)t + 13) != 0;
        v_data.BLoggingCollectionStep = *(sbyte*)((byte*)t + 14) != 0;
        v_data.StrExpressionDevice = ho((l*)((byte*)t + 15));
        v_data.ConditionalExpression = (ConditionalExpression)(*(sbyte*)((byte*)t + 47));
        v_data.CardinalNumber = (PointType)(*(sbyte*)((byte*)t + 48));
        v_data.StrConditionValue = hq((m*)((byte*)t + 49));
        v_data.StrProgram = hs((n*)((byte*)t + 56));
        v_data.IStepNumber = *(int*)((byte*)t + 64);
        // A stored 0 becomes SampleEquality and any other byte is cast directly. For example, byte
        // 0 gives SampleEquality and byte 2 gives (CollectionCondition)2.
        v_Temp = *(sbyte*)((byte*)t + 68);
        if (v_Temp == 0)
            v_data.ExecutionCondition = CollectionCondition.SampleEquality;
        else
            v_data.ExecutionCondition = (CollectionCondition)v_Temp;
        v_data.BloggingIntervalStart = *(sbyte*)((byte*)t + 69) != 0;

        return v_data;
    }

    /// <summary>構造体LoggingTriggerData変数をByte配列に変換する</summary>
    /// <param name="t">変換先のByte配列</param>
    /// <param name="src">出力元データ</param>
    internal static _LOGGINGTRIGGERDATASTRUCT* SetLoggingTriggerData(_LOGGINGTRIGGERDATASTRUCT* t, LoggingTriggerData src)
    {
        // Layout: flags at 0..3, trigger operation flag at 4 (written last), device name region
        // 5..36, condition 37, cardinal 38, condition value region 39..45, program region 46..53,
        // step 54..57, execution condition 58.
        LoggingTriggerData v_data = new LoggingTriggerData();
        *(sbyte*)t = (sbyte)(v_data.BDeviceCondition ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 1) = (sbyte)(v_data.BLogTrg ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 2) = (sbyte)(v_data.BDeviceChanging ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 3) = (sbyte)(v_data.BDeviceStepNo ? (sbyte)1 : (sbyte)0);

        hn((l*)((byte*)t + 5), v_data.StrDeviceName);
        *(sbyte*)((byte*)t + 37) = (sbyte)v_data.DeviceConditionalExpression;
        *(sbyte*)((byte*)t + 38) = (sbyte)v_data.CardinalNumber;

        hp((m*)((byte*)t + 39), v_data.StrConditionValue);

        hr((n*)((byte*)t + 46), v_data.StrProgram);
        *(int*)((byte*)t + 54) = v_data.IStepNumber;
        *(sbyte*)((byte*)t + 58) = (sbyte)v_data.ExecutionCondition;
        *(sbyte*)((byte*)t + 4) = (sbyte)(v_data.BTriggerOperation ? (sbyte)1 : (sbyte)0);


        *(sbyte*)t = (sbyte)(src.BDeviceCondition ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 1) = (sbyte)(src.BLogTrg ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 2) = (sbyte)(src.BDeviceChanging ? (sbyte)1 : (sbyte)0);
        *(sbyte*)((byte*)t + 3) = (sbyte)(src.BDeviceStepNo ? (sbyte)1 : (sbyte)0);

        hn((l*)((byte*)t + 5), src.StrDeviceName);
        *(sbyte*)((byte*)t + 37) = (sbyte)src.DeviceConditionalExpression;
        *(sbyte*)((byte*)t + 38) = (sbyte)src.CardinalNumber;

        hp((m*)((byte*)t + 39), src.StrConditionValue);

        hr((n*)((byte*)t + 46), src.StrProgram);
        *(int*)((byte*)t + 54) = src.IStepNumber;
        *(sbyte*)((byte*)t + 58) = (sbyte)src.ExecutionCondition;
        *(sbyte*)((byte*)t + 4) = (sbyte)(src.BTriggerOperation ? (sbyte)1 : (sbyte)0);

        return t;
    }

    /// <summary>Byte配列をLoggingTriggerData構造体に変換する</summary>
    /// <param name="t">元データ</param>
    /// <returns>LoggingTriggerData構造体</returns>
    internal static LoggingTriggerData GetLoggingTriggerData(_LOGGINGTRIGGERDATASTRUCT* t)
    {
        LoggingTriggerData v_data;
        sbyte v_Temp;
        v_data = new LoggingTriggerData();
        v_data.BDeviceCondition = *(sbyte*)t != 0;
        v_data.BLogTrg = *(sbyte*)((byte*)t + 1) != 0;
        v_data.BDeviceChanging = *(sbyte*)((byte*)t + 2) != 0;
        v_data.BDeviceStepNo = *(sbyte*)((byte*)t + 3) != 0;
        v_data.StrDeviceName = ho((l*)((byte*)t + 5));
        v_data.DeviceConditionalExpression = (ConditionalExpression)(*(sbyte*)((byte*)t + 37));
        v_data.CardinalNumber = (PointType)(*(sbyte*)((byte*)t + 38));
        v_data.StrConditionValue = hq((m*)((byte*)t + 39));
        v_data.StrProgram = hs((n*)((byte*)t + 46));
        v_data.IStepNumber = *(int*)((byte*)t + 54);
        // This uses the same rule as the interval record: byte 0 maps to SampleEquality, and other
        // values are cast to CollectionCondition.
        v_Temp = *(sbyte*)((byte*)t + 58);
        if (v_Temp == 0)
            v_data.ExecutionCondition = CollectionCondition.SampleEquality;
        else
            v_data.ExecutionCondition = (CollectionCondition)v_Temp;
        // Byte 4 is read last to match the Set order. The fields do not overlap, so the order does
        // not change the result.
        v_data.BTriggerOperation = *(sbyte*)((byte*)t + 4) != 0;

        return v_data;
    }

    /// <summary>構造体LoggingLineData変数をByte配列に変換する</summary>
    /// <param name="t">変換先のByte配列</param>
    /// <param name="src">出力元データ</param>
    internal static _LOGGINGLINEDATASTRUCT* SetLoggingLineData(_LOGGINGLINEDATASTRUCT* t, LoggingLineData src)
    {
        // The record holds two ints: before-trigger lines at 0..3 and after-trigger lines at 4..7.
        // The defaults are written and then fully replaced by the source.
        LoggingLineData v_data = new LoggingLineData();

        *(int*)t = v_data.IBeforeTriggerRecordLineValue;
        *(int*)((byte*)t + 4) = v_data.IAfterTriggerRecordLineValue;

        *(int*)t = src.IBeforeTriggerRecordLineValue;
        *(int*)((byte*)t + 4) = src.IAfterTriggerRecordLineValue;

        return t;
    }

    /// <summary>Byte配列をLoggingLineData構造体に変換する</summary>
    /// <param name="t">元データ</param>
    /// <returns>LoggingLineData構造体</returns>
    internal static LoggingLineData GetLoggingLineData(_LOGGINGLINEDATASTRUCT* t)
    {
        LoggingLineData v_data = new LoggingLineData();
        // Both ints are read back from the same offsets, 0 and 4.
        v_data.IBeforeTriggerRecordLineValue = *(int*)t;
        v_data.IAfterTriggerRecordLineValue = *(int*)((byte*)t + 4);

        return v_data;
    }
}
