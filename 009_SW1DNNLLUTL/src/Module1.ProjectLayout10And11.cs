/*
 * Converts logging settings between managed data objects and the fixed-layout project-file records
 * of layout versions 10 and 11, reading and writing each field at a hard-coded byte offset through
 * unsafe pointers. Writers take a destination pointer and a source object and return the same
 * pointer. Readers build a fresh object from a record. Nested blocks are handed to sibling
 * converters at their offsets, so the offsets here must agree with those structs' sizes. The
 * version-10 setting writer and reader both store the record's code page into the static
 * CSettingBinary2.m_iUnitCodePage, which stays set after the call returns.
 */
using System;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer9;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer10;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer11;

internal partial class Module1
{
   /// <summary>
   /// Reads a version-10 trigger record byte by byte: four flags at offsets 0-3, the
   /// trigger-operation flag at 4, device name at 5, data type at 37, a four-byte size at 38,
   /// condition and base at 42-43, condition value at 44, program at 66, step number at 186 and
   /// execution condition at 190.
   /// </summary>
   internal static unsafe LoggingTriggerData hq(_LOGGINGTRIGGERDATASTRUCT_10* s)
   {
    LoggingTriggerData result = new LoggingTriggerData();
    result.BDeviceCondition = (*(byte*)s != 0);
    result.BLogTrg = (*((byte*)s + 1) != 0);
    result.BDeviceChanging = (*((byte*)s + 2) != 0);
    result.BDeviceStepNo = (*((byte*)s + 3) != 0);
    result.StrDeviceName = iv((u*)((byte*)s + 5));
    result.DataType = (DataType)(*((sbyte*)s + 37));
    result.ISize = *(int*)((byte*)s + 38);
    result.DeviceConditionalExpression2 = (ConditionalExpression2)(*((sbyte*)s + 42));
    result.CardinalNumber = (PointType)(*((sbyte*)s + 43));
    result.StrConditionValue = jj((ab*)((byte*)s + 44));
    result.StrProgram = iz((w*)((byte*)s + 66));
    result.IStepNumber = *(int*)((byte*)s + 186);
    // A stored execution condition of 0 becomes WhenConditionIsReached; any other value is cast
    // straight to the enum.
    sbyte b = *((sbyte*)s + 190);
    if (b == 0)
    {
     result.ExecutionCondition = CollectionCondition.WhenConditionIsReached;
    }
    else
    {
     result.ExecutionCondition = (CollectionCondition)b;
    }
    result.BTriggerOperation = (*((byte*)s + 4) != 0);
    // A record that names a device but has DataType NULL reads back as WORD, while an empty device
    // name leaves NULL in place.
    if ("" != result.StrDeviceName && DataType.NULL == result.DataType)
    {
     result.DataType = DataType.WORD;
    }
    return result;
   }

   /// <summary>
   /// Fills a version-10 setting record from src and returns the same pointer. It first writes
   /// every block from a freshly constructed LoggingSettingData, then overwrites them with src, so
   /// any block that src skips keeps the default object's values.
   /// </summary>
   internal static unsafe _LOGGINGSETTINGDATASTRUCT_VER10* hr(_LOGGINGSETTINGDATASTRUCT_VER10* s, LoggingSettingData src)
   {
    // A code page of 0 in src is replaced by the process default encoding's code page, and this
    // happens before any other field is written.
    if (0 == src.ICodePage)
    {
     *(int*)((byte*)s + 7856) = Encoding.Default.CodePage;
    }
    else
    {
     *(int*)((byte*)s + 7856) = src.ICodePage;
    }
    CSettingBinary2.m_iUnitCodePage = *(int*)((byte*)s + 7856);
    LoggingSettingData loggingSettingData = new LoggingSettingData();
    ja((x*)((byte*)s + 7792), loggingSettingData.StrLoggingName);
    // The 128 device records of 42 bytes fill offsets 0 to 5375, with entry 127 starting at 5334.
    // The 128 four-byte indexes run from 5589 to 6100, with entry 127 at 6097.
    for (int i = 0; i < 128; i++)
    {
     hj((_DEVICEDATASTRUCT_9*)((byte*)s + i * 42), loggingSettingData.DeviceDataArray[i]);
     *(int*)((byte*)s + 5589 + i * 4) = loggingSettingData.IDeviceDataIndexArray[i];
    }
    LoggingTypeData loggingTypeData = loggingSettingData.LoggingTypeData;
    // The type block is two signed bytes at 5376: the logging type, then the file type.
    _LOGGINGTYPEDATASTRUCT_9* ptr = (_LOGGINGTYPEDATASTRUCT_9*)((byte*)s + 5376);
    *(sbyte*)ptr = (sbyte)loggingTypeData.LoggingType;
    *((sbyte*)ptr + 1) = (sbyte)loggingTypeData.FileType;
    hn((_LOGGINGINTERVALDATASTRUCT_10*)((byte*)s + 5378), loggingSettingData.LoggingIntervalData);
    hp((_LOGGINGTRIGGERDATASTRUCT_10*)((byte*)s + 6101), loggingSettingData.LoggingTriggerData);
    LoggingLineData loggingLineData = loggingSettingData.LoggingLineData;
    int* ptr2 = (int*)((byte*)s + 6292);
    LoggingLineData loggingLineData2 = new LoggingLineData();
    ptr2[0] = loggingLineData2.IBeforeTriggerRecordLineValue;
    ptr2[1] = loggingLineData2.IAfterTriggerRecordLineValue;
    ptr2[0] = loggingLineData.IBeforeTriggerRecordLineValue;
    ptr2[1] = loggingLineData.IAfterTriggerRecordLineValue;
    hb((_LOGGINGCSVDATASTRUCT_9*)((byte*)s + 6300), loggingSettingData.LoggingCsvData);
    hd((_LOGGINGSAVEDATASTRUCT_9*)((byte*)s + 7524), loggingSettingData.LoggingSaveData);
    hf((_LOGGINGFORWARDSETTING_9*)((byte*)s + 7860), loggingSettingData.LoggingForwardSetting);
    ja((x*)((byte*)s + 7792), src.StrLoggingName);
    for (int j = 0; j < 128; j++)
    {
     hj((_DEVICEDATASTRUCT_9*)((byte*)s + j * 42), src.DeviceDataArray[j]);
     *(int*)((byte*)s + 5589 + j * 4) = src.IDeviceDataIndexArray[j];
    }
    LoggingTypeData loggingTypeData2 = src.LoggingTypeData;
    _LOGGINGTYPEDATASTRUCT_9* ptr3 = (_LOGGINGTYPEDATASTRUCT_9*)((byte*)s + 5376);
    *(sbyte*)ptr3 = (sbyte)loggingTypeData2.LoggingType;
    *((sbyte*)ptr3 + 1) = (sbyte)loggingTypeData2.FileType;
    hn((_LOGGINGINTERVALDATASTRUCT_10*)((byte*)s + 5378), src.LoggingIntervalData);
    // Trigger data and the before/after line counts come from src only for RecordMemory logging;
    // for other types, offsets 6101 and 6292 keep the defaults written above.
    if (LoggingType.RecordMemory == src.LoggingTypeData.LoggingType)
    {
     hp((_LOGGINGTRIGGERDATASTRUCT_10*)((byte*)s + 6101), src.LoggingTriggerData);
     LoggingLineData loggingLineData3 = src.LoggingLineData;
     int* ptr4 = (int*)((byte*)s + 6292);
     LoggingLineData loggingLineData4 = new LoggingLineData();
     ptr4[0] = loggingLineData4.IBeforeTriggerRecordLineValue;
     ptr4[1] = loggingLineData4.IAfterTriggerRecordLineValue;
     ptr4[0] = loggingLineData3.IBeforeTriggerRecordLineValue;
     ptr4[1] = loggingLineData3.IAfterTriggerRecordLineValue;
    }
    hb((_LOGGINGCSVDATASTRUCT_9*)((byte*)s + 6300), src.LoggingCsvData);
    hd((_LOGGINGSAVEDATASTRUCT_9*)((byte*)s + 7524), src.LoggingSaveData);
    hf((_LOGGINGFORWARDSETTING_9*)((byte*)s + 7860), src.LoggingForwardSetting);
    *((byte*)s + 8062) = (byte)src.LoggingSaveData.BFormatSettingEnable;
    // The format string at 8063 follows the save-format flag byte at 8062, and the
    // extended-forward byte at 8575 is the last field; all three come from src's save and forward
    // settings.
    jc((y*)((byte*)s + 8063), src.LoggingSaveData.strSaveFileFormat);
    byte* ptr5 = (byte*)s + 8575;
    *ptr5 = src.LoggingForwardSetting.BExtendForwardSetting;
    return s;
   }

   internal static unsafe LoggingSettingData hs(_LOGGINGSETTINGDATASTRUCT_VER10* s)
   {
    LoggingSettingData loggingSettingData = new LoggingSettingData();
    // A zero code page is written back into the record as 932, so the caller's buffer changes.
    // ICodePage and the static unit code page then both read 932.
    if (0 == *(int*)((byte*)s + 7856))
    {
     *(int*)((byte*)s + 7856) = 932;
    }
    loggingSettingData.ICodePage = *(int*)((byte*)s + 7856);
    CSettingBinary2.m_iUnitCodePage = *(int*)((byte*)s + 7856);
    loggingSettingData.StrLoggingName = jb((x*)((byte*)s + 7792));
    for (int i = 0; i < 128; i++)
    {
     loggingSettingData.DeviceDataArray[i] = hk((_DEVICEDATASTRUCT_9*)((byte*)s + i * 42));
     loggingSettingData.IDeviceDataIndexArray[i] = *(int*)((byte*)s + 5589 + i * 4);
    }
    LoggingTypeData loggingTypeData = new LoggingTypeData();
    loggingTypeData.LoggingType = (LoggingType)(*((sbyte*)s + 5376));
    loggingTypeData.FileType = (FileType)(*((sbyte*)s + 5376 + 1));
    loggingSettingData.LoggingTypeData = loggingTypeData;
    loggingSettingData.LoggingIntervalData = ho((_LOGGINGINTERVALDATASTRUCT_10*)((byte*)s + 5378));
    // Trigger and line data are always read, whatever the logging type, whereas hr writes src's
    // values there only for RecordMemory.
    loggingSettingData.LoggingTriggerData = hq((_LOGGINGTRIGGERDATASTRUCT_10*)((byte*)s + 6101));
    LoggingLineData loggingLineData = new LoggingLineData();
    loggingLineData.IBeforeTriggerRecordLineValue = *(int*)((byte*)s + 6292);
    loggingLineData.IAfterTriggerRecordLineValue = *(int*)((byte*)s + 6292 + 4);
    loggingSettingData.LoggingLineData = loggingLineData;
    loggingSettingData.LoggingCsvData = hc((_LOGGINGCSVDATASTRUCT_9*)((byte*)s + 6300));
    loggingSettingData.LoggingSaveData = he((_LOGGINGSAVEDATASTRUCT_9*)((byte*)s + 7524));
    // The forward block is decoded inline: transfer flag at its offset 0, FTP data at 1, timeout
    // at 194 and retry count at 198. These are absolute offsets 7860, 7861, 8054 and 8058.
    _LOGGINGFORWARDSETTING_9* ptr = (_LOGGINGFORWARDSETTING_9*)((byte*)s + 7860);
    LoggingForwardSetting loggingForwardSetting = new LoggingForwardSetting();
    loggingForwardSetting.BTransferEnable = (*(byte*)ptr != 0);
    loggingForwardSetting.FtpSetting = gs((_FTPDATA_9*)((byte*)ptr + 1));
    loggingForwardSetting.ITimeOut = *(int*)((byte*)ptr + 194);
    loggingForwardSetting.IRetryTime = *(int*)((byte*)ptr + 198);
    loggingSettingData.LoggingForwardSetting = loggingForwardSetting;
    // These fields are set after the save and forward blocks are read, so they override any values
    // those blocks carried; the format flag is read as a signed byte before the enum cast.
    loggingSettingData.LoggingSaveData.BFormatSettingEnable = (SaveFileSettingType)(sbyte)(*((byte*)s + 8062));
    loggingSettingData.LoggingSaveData.strSaveFileFormat = jd((y*)((byte*)s + 8063));
    loggingSettingData.LoggingForwardSetting.BExtendForwardSetting = *((byte*)s + 8575);
    return loggingSettingData;
   }

   /// <summary>
   /// Writes a version-11 FTP record: port as a four-byte int at 0, server type at 4, server name
   /// at 5, user name at 517, password at 581, directory at 645 and mode at 773. Defaults from a
   /// new FtpData are written first, so a null src leaves a record of default values.
   /// </summary>
   internal static unsafe _FTPDATA_11* ht(_FTPDATA_11* s, FtpData src)
   {
    FtpData ftpData = new FtpData();
    *((byte*)s + 4) = (byte)ftpData.FtpServerType;
    *(int*)s = ftpData.IPortNumber;
    jc((y*)((byte*)s + 5), ftpData.StrFtpServerName);
    ja((x*)((byte*)s + 517), ftpData.StrLoginUserName);
    ja((x*)((byte*)s + 581), ftpData.StrLoginPassword);
    _FTPDATA_11* ptr = (_FTPDATA_11*)((byte*)s + 645);
    jg((aa*)ptr, ftpData.StrDirectry);
    *((byte*)s + 773) = (byte)ftpData.FtpModeType;
    // The default object is disposed only if FtpData implements IDisposable; otherwise the cast
    // yields null and nothing happens.
    IDisposable disposable = (object)ftpData as IDisposable;
    if (disposable != null)
    {
     disposable.Dispose();
    }
    if (src != null)
    {
     *((byte*)s + 4) = (byte)src.FtpServerType;
     *(int*)s = src.IPortNumber;
     jc((y*)((byte*)s + 5), src.StrFtpServerName);
     ja((x*)((byte*)s + 517), src.StrLoginUserName);
     ja((x*)((byte*)s + 581), src.StrLoginPassword);
     // ptr still points at offset 645, so src's directory lands where the default directory was
     // written.
     jg((aa*)ptr, src.StrDirectry);
     *((byte*)s + 773) = (byte)src.FtpModeType;
    }
    return s;
   }

   /// <summary>
   /// Reads an FTP record at the same offsets ht writes; the server and mode types are read as
   /// signed bytes before their enum casts.
   /// </summary>
   internal static unsafe FtpData hu(_FTPDATA_11* s)
   {
    FtpData ftpData = new FtpData();
    ftpData.FtpServerType = (FtpServerType)(*((sbyte*)s + 4));
    ftpData.IPortNumber = *(int*)s;
    ftpData.StrFtpServerName = jd((y*)((byte*)s + 5));
    ftpData.StrLoginUserName = jb((x*)((byte*)s + 517));
    ftpData.StrLoginPassword = jb((x*)((byte*)s + 581));
    ftpData.StrDirectry = jh((aa*)((byte*)s + 645));
    ftpData.FtpModeType = (FtpModeType)(*((sbyte*)s + 773));
    return ftpData;
   }

   /// <summary>
   /// Writes a version-11 forward record: transfer flag at 0, the FTP record from offset 1 (its
   /// mode byte lands at 774), timeout at 775, retry count at 779 and two more flags at 783 and
   /// 784. As in ht, defaults are written first and a null src leaves them; each boolean is stored
   /// as 1 or 0.
   /// </summary>
   internal static unsafe _LOGGINGFORWARDSETTING_11* hv(_LOGGINGFORWARDSETTING_11* s, LoggingForwardSetting src)
   {
    LoggingForwardSetting loggingForwardSetting = new LoggingForwardSetting();
    *(byte*)s = (byte)((loggingForwardSetting.BTransferEnable ? 1 : 0) & 0xFF);
    _LOGGINGFORWARDSETTING_11* ptr = (_LOGGINGFORWARDSETTING_11*)((byte*)s + 1);
    ht((_FTPDATA_11*)ptr, loggingForwardSetting.FtpSetting);
    *(int*)((byte*)s + 775) = loggingForwardSetting.ITimeOut;
    *(int*)((byte*)s + 779) = loggingForwardSetting.IRetryTime;
    *((byte*)s + 783) = (byte)((loggingForwardSetting.BMatchDirectoryConfigurationEnable ? 1 : 0) & 0xFF);
    *((byte*)s + 784) = (byte)((loggingForwardSetting.BDeleteFileEnable ? 1 : 0) & 0xFF);
    IDisposable disposable = (object)loggingForwardSetting as IDisposable;
    if (disposable != null)
    {
     disposable.Dispose();
    }
    if (src != null)
    {
     *(byte*)s = (byte)((src.BTransferEnable ? 1 : 0) & 0xFF);
     // ht receives src.FtpSetting, so if that is null the nested FTP record keeps the defaults
     // just written.
     ht((_FTPDATA_11*)ptr, src.FtpSetting);
     *(int*)((byte*)s + 775) = src.ITimeOut;
     *(int*)((byte*)s + 779) = src.IRetryTime;
     *((byte*)s + 783) = (byte)((src.BMatchDirectoryConfigurationEnable ? 1 : 0) & 0xFF);
     *((byte*)s + 784) = (byte)((src.BDeleteFileEnable ? 1 : 0) & 0xFF);
    }
    return s;
   }

   /// <summary>
   /// Reads the forward record at the offsets hv uses; any nonzero flag byte reads as true.
   /// </summary>
   internal static unsafe LoggingForwardSetting hw(_LOGGINGFORWARDSETTING_11* s)
   {
    LoggingForwardSetting loggingForwardSetting = new LoggingForwardSetting();
    loggingForwardSetting.BTransferEnable = (*(byte*)s != 0);
    loggingForwardSetting.FtpSetting = hu((_FTPDATA_11*)((byte*)s + 1));
    loggingForwardSetting.ITimeOut = *(int*)((byte*)s + 775);
    loggingForwardSetting.IRetryTime = *(int*)((byte*)s + 779);
    loggingForwardSetting.BMatchDirectoryConfigurationEnable = (*((byte*)s + 783) != 0);
    loggingForwardSetting.BDeleteFileEnable = (*((byte*)s + 784) != 0);
    return loggingForwardSetting;
   }

   /// <summary>
   /// Stores the logging type, file type and memory type as three single bytes; unlike the
   /// version-10 type block, this one includes the memory type.
   /// </summary>
   internal static unsafe _LOGGINGTYPEDATASTRUCT_11* hx(_LOGGINGTYPEDATASTRUCT_11* s, LoggingTypeData src)
   {
    *(byte*)s = (byte)src.LoggingType;
    *((byte*)s + 1) = (byte)src.FileType;
    *((byte*)s + 2) = (byte)src.MemoryType;
    return s;
   }

   /// <summary>
   /// Reads the three bytes hx writes, each as a signed byte before its enum cast.
   /// </summary>
   internal static unsafe LoggingTypeData hy(_LOGGINGTYPEDATASTRUCT_11* s)
   {
    LoggingTypeData loggingTypeData = new LoggingTypeData();
    loggingTypeData.LoggingType = (LoggingType)(*(sbyte*)s);
    loggingTypeData.FileType = (FileType)(*((sbyte*)s + 1));
    loggingTypeData.MemoryType = (MemoryType)(*((sbyte*)s + 2));
    return loggingTypeData;
   }
}
