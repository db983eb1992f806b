/*
 * Converts logging settings between fixed-layout unsafe project-file structs and managed data
 * objects. The V8 reader builds a whole LoggingSettingData from one struct, handing nested blocks
 * to V1, V5 and V8 helpers and then patching a few extra fields onto the objects they return. The
 * V9 Get methods copy each struct field into a new managed object, turning sbyte flags into
 * booleans and sbyte codes into enums, with a few defaulting rules. The V9 Set methods first write
 * the values of a freshly constructed managed object, then overwrite them from the source, and
 * return the same pointer so calls can be chained.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.ClassDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Group;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    partial class Module1
    {
        /// <summary>
        /// Reads a V8 settings struct into a new LoggingSettingData. It also writes into the struct
        /// (the code page) and into a static field, so the pointer must be writable and the call
        /// has effects beyond its return value.
        /// </summary>
        internal static unsafe LoggingSettingData GetLoggingSettingDataV8(ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8* s)
        {
            LoggingSettingData t = new LoggingSettingData();
            unsafe
            {
                //LOGGINGŠm”FŒ³
                if (s->CodePage == 0)
                {
                    // A zero code page is taken as unset and replaced with 932, which is written
                    // back into the struct, so the struct and the managed object hold the same
                    // value afterward.
                    s->CodePage = 932;
                }
                t.ICodePage = s->CodePage;
                //ƒƒOƒoƒCƒiƒŠ•ÏŠ·—p
                CSettingBinary2.m_iUnitCodePage = t.ICodePage;
                t.StrLoggingName = GetLoggingNameString(s->StrLoggingName);
                ProjectFileVer8._DEVICEDATASTRUCT_8* deviceData = (ProjectFileVer8._DEVICEDATASTRUCT_8*)s;
                // Copies 128 device entries and their index values in lockstep. Both managed
                // arrays must already have at least 128 slots, or the assignment throws
                // IndexOutOfRangeException.
                for (int i = 0; i < 128; i++)
                {
                    t.DeviceDataArray[i] = GetDeviceDataV8(deviceData + i);
                    t.IDeviceDataIndexArray[i] = s->IDeviceDataIndexArray[i];
                }
                t.LoggingTypeData = new LoggingTypeData
                {
                    LoggingType = (LoggingType)s->LoggingType,
                    FileType = (FileType)s->FileType
                };
                t.LoggingIntervalData = GetLoggingIntervalDataV1(&s->LoggingIntervalData);
                t.LoggingTriggerData = GetLoggingTriggerDataV1(&s->LoggingTriggerData);
                t.LoggingLineData = new LoggingLineData
                {
                    IBeforeTriggerRecordLineValue = s->IBeforeTriggerRecordLineValue,
                    IAfterTriggerRecordLineValue = s->IAfterTriggerRecordLineValue
                };
                t.LoggingCsvData = GetLoggingCsvDataV1(&s->LoggingCsvData);
                t.LoggingSaveData = GetLoggingSaveDataV1(&s->LoggingSaveData);
                // The forward setting sits in the V8 struct with the V5 layout, which is why the
                // V5 FTP reader is used for its FTP block.
                ProjectFileVer5._LOGGINGFORWARDSETTING* s2 = &s->LoggingForwardSetting;
                t.LoggingForwardSetting = new LoggingForwardSetting
                {
                    BTransferEnable = s2->BTransferEnable != 0,
                    FtpSetting = GetFtpDataV5(&s2->FtpSetting),
                    ITimeOut = s2->ITimeOut,
                    IRetryTime = s2->IRetryTime
                };
                // These three assignments must come after the objects are built above, because
                // they patch fields that the V8 struct keeps outside the nested save and forward
                // blocks onto those already-created objects.
                t.LoggingSaveData.BFormatSettingEnable = (SaveFileSettingType)(sbyte)s->BFormatSettingEnable;
                t.LoggingSaveData.strSaveFileFormat = GetString512(s->strSaveFileFormat);
                t.LoggingForwardSetting.BExtendForwardSetting = s->BExtendForwardSetting;
            }
            return t;
        }

        /// <summary>
        /// Writes an FtpData into a V9 struct in two passes. The first pass writes the defaults of
        /// a new FtpData. The second pass runs only when src is non-null and overwrites every field
        /// from src. A null src therefore leaves the struct holding defaults rather than its
        /// previous contents. Returns s for chaining.
        /// </summary>
        internal static unsafe ProjectFileVer9._FTPDATA_9* SetFtpDataV9(ProjectFileVer9._FTPDATA_9* s, FtpData src)
        {
            FtpData t = new FtpData();
            SetString64(s->strFtpServerName, t.StrFtpServerName);
            SetString32(s->strLoginUserName, t.StrLoginUserName);
            SetString32(s->strLoginPassword, t.StrLoginPassword);
            // The directory field address is kept in ptr so both passes write through the same
            // pointer.
            sbyte* ptr = s->strDirectry;
            SetString64(ptr, t.StrDirectry);
            s->FtpModeType = (sbyte)t.FtpModeType;
            // The temporary is needed only for its default values. It is disposed before src is
            // read if its type implements IDisposable.
            IDisposable disposable = t as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            if (src != null)
            {
                SetString64(s->strFtpServerName, src.StrFtpServerName);
                SetString32(s->strLoginUserName, src.StrLoginUserName);
                SetString32(s->strLoginPassword, src.StrLoginPassword);
                SetString64(ptr, src.StrDirectry);
                s->FtpModeType = (sbyte)src.FtpModeType;
            }
            return s;
        }

        /// <summary>
        /// Inverse of SetFtpDataV9. Each string is read with the same width (64 or 32) the writer
        /// uses for that field, so the two methods must change together.
        /// </summary>
        internal static unsafe FtpData GetFtpDataV9(ProjectFileVer9._FTPDATA_9* s)
        {
            FtpData t = new FtpData();
            t.StrFtpServerName = GetString64(s->strFtpServerName);
            t.StrLoginUserName = GetString32(s->strLoginUserName);
            t.StrLoginPassword = GetString32(s->strLoginPassword);
            t.StrDirectry = GetString64(s->strDirectry);
            t.FtpModeType = (FtpModeType)s->FtpModeType;
            return t;
        }

        /// <summary>
        /// No defaults pass here: only the two enum codes are written, each narrowed to sbyte.
        /// Because src is dereferenced without a check, it must be non-null.
        /// </summary>
        internal static unsafe ProjectFileVer9._LOGGINGTYPEDATASTRUCT_9* SetLoggingTypeDataV9(ProjectFileVer9._LOGGINGTYPEDATASTRUCT_9* s, LoggingTypeData src)
        {
            s->LoggingType = (sbyte)src.LoggingType;
            s->FileType = (sbyte)src.FileType;
            return s;
        }

        internal static unsafe LoggingTypeData GetLoggingTypeDataV9(ProjectFileVer9._LOGGINGTYPEDATASTRUCT_9* s)
        {
            LoggingTypeData t = new LoggingTypeData();
            t.LoggingType = (LoggingType)s->LoggingType;
            t.FileType = (FileType)s->FileType;
            return t;
        }

        /// <summary>
        /// Same two-pass scheme: first the defaults of a new LoggingIntervalData, then every field
        /// again from src, which must be non-null. Booleans are stored as 1 or 0. A field written
        /// only in the first pass would keep its default in the struct.
        /// </summary>
        internal static unsafe ProjectFileVer9._LOGGINGINTERVALDATASTRUCT_9* SetLoggingIntervalDataV9(ProjectFileVer9._LOGGINGINTERVALDATASTRUCT_9* s, LoggingIntervalData src)
        {
            LoggingIntervalData t = new LoggingIntervalData();
            s->LoggingIntervalType = (sbyte)t.LoggingIntervalType;
            s->IMilliSecond = t.IMilliSecond;
            s->ISecond = t.ISecond;
            s->BContinuous = (sbyte)(t.BContinuous ? 1 : 0);
            s->BTimeDesignation = (sbyte)(t.BTimeDesignation ? 1 : 0);
            s->BDetailedSetting = (sbyte)(t.BDetailedSetting ? 1 : 0);
            s->BLoggingCollectionEndtiming = (sbyte)(t.BLoggingCollectionEndtiming ? 1 : 0);
            s->BLoggingCollectionDevice = (sbyte)(t.BLoggingCollectionDevice ? 1 : 0);
            s->BLoggingCollectionStep = (sbyte)(t.BLoggingCollectionStep ? 1 : 0);
            SetString32(s->strExpressionDevice, t.StrExpressionDevice);
            s->DataType = (sbyte)t.DataType;
            s->ISize = t.ISize;
            s->ConditionalExpression2 = (sbyte)t.ConditionalExpression2;
            s->CardinalNumber = (sbyte)t.CardinalNumber;
            SetString11(s->StrConditionValue, t.StrConditionValue);
            // ptr holds the program field address so the default and src passes write the same
            // bytes.
            sbyte* ptr = s->StrProgram;
            SetString120(ptr, t.StrProgram);
            s->IStepNumber = t.IStepNumber;
            s->ExecutionCondition = (sbyte)t.ExecutionCondition;
            s->BloggingIntervalStart = (sbyte)(t.BloggingIntervalStart ? 1 : 0);
            s->BInterrupt = (sbyte)(t.BInterrupt ? 1 : 0);
            s->IInterruptPointerNo = t.IInterruptPointerNo;
            s->IInterruptMultiple = t.IInterruptMultiple;
            s->DataType = (sbyte)t.DataType;
            s->ISize = t.ISize;
            s->LoggingIntervalType = (sbyte)src.LoggingIntervalType;
            s->IMilliSecond = src.IMilliSecond;
            s->ISecond = src.ISecond;
            s->BContinuous = (sbyte)(src.BContinuous ? 1 : 0);
            s->BTimeDesignation = (sbyte)(src.BTimeDesignation ? 1 : 0);
            s->BDetailedSetting = (sbyte)(src.BDetailedSetting ? 1 : 0);
            s->BLoggingCollectionEndtiming = (sbyte)(src.BLoggingCollectionEndtiming ? 1 : 0);
            s->BLoggingCollectionDevice = (sbyte)(src.BLoggingCollectionDevice ? 1 : 0);
            s->BLoggingCollectionStep = (sbyte)(src.BLoggingCollectionStep ? 1 : 0);
            SetString32(s->strExpressionDevice, src.StrExpressionDevice);
            s->DataType = (sbyte)src.DataType;
            s->ISize = src.ISize;
            s->ConditionalExpression2 = (sbyte)src.ConditionalExpression2;
            s->CardinalNumber = (sbyte)src.CardinalNumber;
            SetString11(s->StrConditionValue, src.StrConditionValue);
            SetString120(ptr, src.StrProgram);
            s->IStepNumber = src.IStepNumber;
            s->ExecutionCondition = (sbyte)src.ExecutionCondition;
            s->BloggingIntervalStart = (sbyte)(src.BloggingIntervalStart ? 1 : 0);
            s->BInterrupt = (sbyte)(src.BInterrupt ? 1 : 0);
            s->IInterruptPointerNo = src.IInterruptPointerNo;
            s->IInterruptMultiple = src.IInterruptMultiple;
            s->DataType = (sbyte)src.DataType;
            s->ISize = src.ISize;
            return s;
        }

        /// <summary>
        /// Reverses SetLoggingIntervalDataV9. Any nonzero flag byte reads as true, so a stored 2
        /// comes back as true and is written as 1 on the next save.
        /// </summary>
        internal static unsafe LoggingIntervalData GetLoggingIntervalDataV9(ProjectFileVer9._LOGGINGINTERVALDATASTRUCT_9* s)
        {
            LoggingIntervalData t = new LoggingIntervalData();
            t.LoggingIntervalType = (LoggingIntervalType)s->LoggingIntervalType;
            t.IMilliSecond = s->IMilliSecond;
            t.ISecond = s->ISecond;
            t.BContinuous = s->BContinuous != 0;
            t.BTimeDesignation = s->BTimeDesignation != 0;
            t.BDetailedSetting = s->BDetailedSetting != 0;
            t.BLoggingCollectionEndtiming = s->BLoggingCollectionEndtiming != 0;
            t.BLoggingCollectionDevice = s->BLoggingCollectionDevice != 0;
            t.BLoggingCollectionStep = s->BLoggingCollectionStep != 0;
            t.StrExpressionDevice = GetString32(s->strExpressionDevice);
            t.DataType = (DataType)s->DataType;
            t.ISize = s->ISize;
            t.ConditionalExpression2 = (ConditionalExpression2)s->ConditionalExpression2;
            t.CardinalNumber = (PointType)s->CardinalNumber;
            t.StrConditionValue = GetString11(s->StrConditionValue);
            t.StrProgram = GetString120(s->StrProgram);
            t.IStepNumber = s->IStepNumber;
            // A stored 0 maps to CollectionCondition.Format, so a zero-filled struct gets that
            // condition rather than whatever enum member has value 0.
            t.ExecutionCondition = (s->ExecutionCondition != 0) ? (CollectionCondition)s->ExecutionCondition : CollectionCondition.Format;
            t.BloggingIntervalStart = s->BloggingIntervalStart != 0;
            t.BInterrupt = s->BInterrupt != 0;
            t.IInterruptPointerNo = s->IInterruptPointerNo;
            t.IInterruptMultiple = s->IInterruptMultiple;
            t.DataType = (DataType)s->DataType;
            t.ISize = s->ISize;
            // When an expression device is named but its data type reads as Uni, the type is
            // forced to Bit. For example, a file holding a device name with DataType Uni loads as
            // Bit, and saving it back stores Bit.
            if ("" != t.StrExpressionDevice && DataType.Uni == t.DataType)
            {
                t.DataType = DataType.Bit;
            }
            return t;
        }

        /// <summary>
        /// Same two-pass scheme as the interval setter: defaults from a new LoggingTriggerData,
        /// then all fields from src, which must be non-null. ptr and strProgram fix the two string
        /// addresses so both passes overwrite the same fields.
        /// </summary>
        internal static unsafe ProjectFileVer9._LOGGINGTRIGGERDATASTRUCT_9* SetLoggingTriggerDataV9(ProjectFileVer9._LOGGINGTRIGGERDATASTRUCT_9* s, LoggingTriggerData src)
        {
            LoggingTriggerData t = new LoggingTriggerData();
            s->BDeviceCondition = (sbyte)(t.BDeviceCondition ? 1 : 0);
            s->BLogTrg = (sbyte)(t.BLogTrg ? 1 : 0);
            s->BDeviceChanging = (sbyte)(t.BDeviceChanging ? 1 : 0);
            s->BDeviceStepNo = (sbyte)(t.BDeviceStepNo ? 1 : 0);
            SetString32(s->strDeviceName, t.StrDeviceName);
            s->DataType = (sbyte)t.DataType;
            s->ISize = t.ISize;
            s->DeviceConditionalExpression2 = (sbyte)t.DeviceConditionalExpression2;
            s->CardinalNumber = (sbyte)t.CardinalNumber;
            sbyte* ptr = s->StrConditionValue;
            SetString11(ptr, t.StrConditionValue);
            sbyte* strProgram = s->strProgram;
            SetString120(strProgram, t.StrProgram);
            s->IStepNumber = t.IStepNumber;
            s->ExecutionCondition = (sbyte)t.ExecutionCondition;
            s->BTriggerOperation = (sbyte)(t.BTriggerOperation ? 1 : 0);
            s->BDeviceCondition = (sbyte)(src.BDeviceCondition ? 1 : 0);
            s->BLogTrg = (sbyte)(src.BLogTrg ? 1 : 0);
            s->BDeviceChanging = (sbyte)(src.BDeviceChanging ? 1 : 0);
            s->BDeviceStepNo = (sbyte)(src.BDeviceStepNo ? 1 : 0);
            SetString32(s->strDeviceName, src.StrDeviceName);
            s->DataType = (sbyte)src.DataType;
            s->ISize = src.ISize;
            s->DeviceConditionalExpression2 = (sbyte)src.DeviceConditionalExpression2;
            s->CardinalNumber = (sbyte)src.CardinalNumber;
            SetString11(ptr, src.StrConditionValue);
            SetString120(strProgram, src.StrProgram);
            s->IStepNumber = src.IStepNumber;
            s->ExecutionCondition = (sbyte)src.ExecutionCondition;
            s->BTriggerOperation = (sbyte)(src.BTriggerOperation ? 1 : 0);
            return s;
        }

        /// <summary>
        /// Mirrors the interval reader. Nonzero flag bytes become true, and an ExecutionCondition
        /// of 0 becomes CollectionCondition.Format.
        /// </summary>
        internal static unsafe LoggingTriggerData GetLoggingTriggerDataV9(ProjectFileVer9._LOGGINGTRIGGERDATASTRUCT_9* s)
        {
            LoggingTriggerData t = new LoggingTriggerData();
            t.BDeviceCondition = s->BDeviceCondition != 0;
            t.BLogTrg = s->BLogTrg != 0;
            t.BDeviceChanging = s->BDeviceChanging != 0;
            t.BDeviceStepNo = s->BDeviceStepNo != 0;
            t.StrDeviceName = GetString32(s->strDeviceName);
            t.DataType = (DataType)s->DataType;
            t.ISize = s->ISize;
            t.DeviceConditionalExpression2 = (ConditionalExpression2)s->DeviceConditionalExpression2;
            t.CardinalNumber = (PointType)s->CardinalNumber;
            t.StrConditionValue = GetString11(s->StrConditionValue);
            t.StrProgram = GetString120(s->strProgram);
            t.IStepNumber = s->IStepNumber;
            t.ExecutionCondition = (s->ExecutionCondition != 0) ? (CollectionCondition)s->ExecutionCondition : CollectionCondition.Format;
            t.BTriggerOperation = s->BTriggerOperation != 0;
            // Same Uni-to-Bit rule as the interval reader, applied here when a trigger device name
            // is present.
            if ("" != t.StrDeviceName && DataType.Uni == t.DataType)
            {
                t.DataType = DataType.Bit;
            }
            return t;
        }

        /// <summary>
        /// Defaults are written first and then both counts from src, so the final values always
        /// come from src, which must be non-null.
        /// </summary>
        internal static unsafe ProjectFileVer9._LOGGINGLINEDATASTRUCT_9* SetLoggingLineDataV9(ProjectFileVer9._LOGGINGLINEDATASTRUCT_9* s, LoggingLineData src)
        {
            LoggingLineData t = new LoggingLineData();
            s->IBeforeTriggerRecordLineValue = t.IBeforeTriggerRecordLineValue;
            s->IAfterTriggerRecordLineValue = t.IAfterTriggerRecordLineValue;
            s->IBeforeTriggerRecordLineValue = src.IBeforeTriggerRecordLineValue;
            s->IAfterTriggerRecordLineValue = src.IAfterTriggerRecordLineValue;
            return s;
        }

        /// <summary>
        /// Copies the before- and after-trigger line counts directly, with no range check, so
        /// negative or oversized stored values pass through unchanged.
        /// </summary>
        internal static unsafe LoggingLineData GetLoggingLineDataV9(ProjectFileVer9._LOGGINGLINEDATASTRUCT_9* s)
        {
            LoggingLineData t = new LoggingLineData();
            t.IBeforeTriggerRecordLineValue = s->IBeforeTriggerRecordLineValue;
            t.IAfterTriggerRecordLineValue = s->IAfterTriggerRecordLineValue;
            return t;
        }
    }
}
