/*
 * Copies logging settings between managed objects and fixed-layout version 9 structs by reading
 * and writing raw fields at hard-coded byte offsets from a struct pointer. Each writer first fills
 * the target with the values of a freshly constructed default object, then overwrites fields from
 * the source, some only under conditions, so skipped fields hold defaults rather than earlier
 * memory contents. Each reader builds a new object from the same offsets its matching writer uses,
 * so a layout change must be made to both. The CSV writer also reads the static settings in
 * CSettingBinary2, which must be loaded before it runs.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer9;

internal partial class Module1
{
  /// <summary>
  /// Fills the CSV struct and returns the same pointer. Layout: date flag at 0, date format from 1,
  /// trigger flag at 65, trigger text from 66, output flags at 578 to 583, drive number at 584,
  /// comment file name from 585, comment number int at 705, file comment flag at 709 and file
  /// comment from 710.
  /// </summary>
  internal static unsafe _LOGGINGCSVDATASTRUCT_9* hb(_LOGGINGCSVDATASTRUCT_9* s, LoggingCsvData src)
  {
    var t = new LoggingCsvData();
    *(sbyte*) s = (sbyte) (t.BDateOutput ? 1 : 0);
    _LOGGINGCSVDATASTRUCT_9* pointer;
    // The default date format depends on the logging interval: a fixed interval gets three
    // decimals of a second, any other interval type gets one.
    if (CSettingBinary2.loggingSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.Fix)
    {
      pointer = (_LOGGINGCSVDATASTRUCT_9*) ((byte*) s + 1);
      Module1.ja((x*) pointer, "YYYY/MM/DD hh:mm:ss.sss");
    }
    else
    {
      pointer = (_LOGGINGCSVDATASTRUCT_9*) ((byte*) s + 1);
      Module1.ja((x*) pointer, "YYYY/MM/DD hh:mm:ss.s");
    }
    *(sbyte*) ((byte*) s + 65) = (sbyte) (t.BTriggerOutput ? 1 : 0);
    Module1.jc((y*) ((byte*) s + 66), t.StrTriggerOccurrence);
    *(sbyte*) ((byte*) s + 578) = (sbyte) (t.BIndexOutput ? 1 : 0);
    *(sbyte*) ((byte*) s + 709) = (sbyte) (t.BFileCommentOutput ? 1 : 0);
    _LOGGINGCSVDATASTRUCT_9* fileCommentPointer = (_LOGGINGCSVDATASTRUCT_9*) ((byte*) s + 710);
    Module1.je((z*) fileCommentPointer, t.StrFileComment);
    *(sbyte*) s = (sbyte) (src.BDateOutput ? 1 : 0);
    // The source date format is written only when date output is on; otherwise the interval-based
    // default chosen above stays in place.
    if (src.BDateOutput)
      Module1.ja((x*) pointer, src.StrDateFormat);
    // Trigger output survives only in trigger-type logging settings. A non-logging setting records
    // an assert and clears the flag, and any other logging type clears it silently. The trigger
    // text at 66 keeps its default unless the source enables trigger output.
    if (CSettingBinary2._setttingType != SettingType.Logging)
    {
      AssertInfo assertInfo = new AssertInfo("LOGGINGCSVDATASTRUCT", "this setting is Trigger ", "", "not logging");
      DataManager.GetInstance().AddAssertInfo(assertInfo);
      *(sbyte*) ((byte*) s + 65) = (sbyte) 0;
    }
    else if (CSettingBinary2.loggingSettingData.LoggingTypeData.LoggingType == LoggingType.Trigger)
    {
      *(sbyte*) ((byte*) s + 65) = (sbyte) (src.BTriggerOutput ? 1 : 0);
      if (src.BTriggerOutput)
        Module1.jc((y*) ((byte*) s + 66), src.StrTriggerOccurrence);
    }
    else
      *(sbyte*) ((byte*) s + 65) = (sbyte) 0;
    *(sbyte*) ((byte*) s + 578) = (sbyte) (src.BIndexOutput ? 1 : 0);
    *(sbyte*) ((byte*) s + 579) = (sbyte) (src.BDataCollectionIntervalOutput ? 1 : 0);
    *(sbyte*) ((byte*) s + 580) = (sbyte) (src.BProgramNameOutput ? 1 : 0);
    *(sbyte*) ((byte*) s + 581) = (sbyte) (src.BStepNoOutput ? 1 : 0);
    *(sbyte*) ((byte*) s + 582) = (sbyte) (src.BDeviceCommentOutput ? 1 : 0);
    *(sbyte*) ((byte*) s + 583) = (sbyte) (src.BLoggingSettingOutput ? 1 : 0);
    *(sbyte*) ((byte*) s + 584) = (sbyte) (int) src.DeviceCommentDriveNo;
    // The drive number goes through int to sbyte, so enum values outside -128 to 127 wrap, for
    // example 200 is stored as -56.
    Module1.iy((w*) ((byte*) s + 585), src.StrDeviceCommentFileName);
    *(int*) ((byte*) s + 705) = src.IDeviceCommentNumber;
    *(sbyte*) ((byte*) s + 709) = (sbyte) (src.BFileCommentOutput ? 1 : 0);
    // Reuses the pointer to offset 710 computed for the default comment.
    Module1.je((z*) fileCommentPointer, src.StrFileComment);
    return s;
  }

  /// <summary>
  /// Reads the CSV struct back into a new object. Any nonzero byte reads as true, and enum bytes
  /// are cast straight back, so a value that wrapped when written comes back as the wrapped number.
  /// </summary>
  internal static unsafe LoggingCsvData hc(_LOGGINGCSVDATASTRUCT_9* s)
  {
    var t = new LoggingCsvData();
    var flag1 = *(sbyte*) s != (sbyte) 0 ? 1 : 0;
    t.BDateOutput = flag1 != 0;
    t.StrDateFormat = Module1.jb((x*) ((byte*) s + 1));
    var flag2 = *(sbyte*) ((byte*) s + 65) != (sbyte) 0 ? 1 : 0;
    t.BTriggerOutput = flag2 != 0;
    t.StrTriggerOccurrence = Module1.jd((y*) ((byte*) s + 66));
    var flag3 = *(sbyte*) ((byte*) s + 578) != (sbyte) 0 ? 1 : 0;
    t.BIndexOutput = flag3 != 0;
    var flag4 = *(sbyte*) ((byte*) s + 579) != (sbyte) 0 ? 1 : 0;
    t.BDataCollectionIntervalOutput = flag4 != 0;
    var flag5 = *(sbyte*) ((byte*) s + 580) != (sbyte) 0 ? 1 : 0;
    t.BProgramNameOutput = flag5 != 0;
    var flag6 = *(sbyte*) ((byte*) s + 581) != (sbyte) 0 ? 1 : 0;
    t.BStepNoOutput = flag6 != 0;
    var flag7 = *(sbyte*) ((byte*) s + 582) != (sbyte) 0 ? 1 : 0;
    t.BDeviceCommentOutput = flag7 != 0;
    var flag8 = *(sbyte*) ((byte*) s + 583) != (sbyte) 0 ? 1 : 0;
    t.BLoggingSettingOutput = flag8 != 0;
    t.DeviceCommentDriveNo = (DeviceCommentDriveNo) (*(sbyte*) ((byte*) s + 584));
    t.StrDeviceCommentFileName = Module1.iz((w*) ((byte*) s + 585));
    t.IDeviceCommentNumber = *(int*) ((byte*) s + 705);
    var flag9 = *(sbyte*) ((byte*) s + 709) != (sbyte) 0 ? 1 : 0;
    t.BFileCommentOutput = flag9 != 0;
    t.StrFileComment = Module1.jf((z*) ((byte*) s + 710));
    return t;
  }

  /// <summary>
  /// Fills the save struct and returns the same pointer. Layout: file name from 0, change type at
  /// 120, line size int at 121, file size int at 125, name, date and time flags at 129 to 131, file
  /// count int at 132, excess type at 136, date type at 137, save file format from 138, folder date
  /// and time flags at 266 and 267.
  /// </summary>
  internal static unsafe _LOGGINGSAVEDATASTRUCT_9* hd(_LOGGINGSAVEDATASTRUCT_9* s, LoggingSaveData src)
  {
    var t = new LoggingSaveData();
    Module1.iy((w*) s, t.StrFileName);
    *(sbyte*) ((byte*) s + 120) = (sbyte) t.FileChangeType;
    *(int*) ((byte*) s + 121) = t.ILineSize;
    *(int*) ((byte*) s + 125) = t.IFileSize;
    *(sbyte*) ((byte*) s + 129) = (sbyte) (t.BFileAddName ? 1 : 0);
    *(sbyte*) ((byte*) s + 130) = (sbyte) (t.BFileAddDate ? 1 : 0);
    *(sbyte*) ((byte*) s + 131) = (sbyte) (t.BFileAddTime ? 1 : 0);
    *(int*) ((byte*) s + 132) = t.IFileCount;
    *(sbyte*) ((byte*) s + 136) = (sbyte) t.FileExcessType;
    *(sbyte*) ((byte*) s + 137) = (sbyte) t.SaveFileNameDateType;
    _LOGGINGSAVEDATASTRUCT_9* saveFileFormatPointer = (_LOGGINGSAVEDATASTRUCT_9*) ((byte*) s + 138);
    Module1.jg((aa*) saveFileFormatPointer, t.strSaveFileFormat);
    *(sbyte*) ((byte*) s + 266) = (sbyte) (t.BFolderAddDate ? 1 : 0);
    *(sbyte*) ((byte*) s + 267) = (sbyte) (t.BFolderAddTime ? 1 : 0);
    // Overwrites the default file name written at the start.
    Module1.iy((w*) s, src.StrFileName);
    *(sbyte*) ((byte*) s + 120) = (sbyte) src.FileChangeType;
    // Only the size matching the change type comes from the source. With change type Line, the
    // source line size goes to 121 and the default file size stays at 125; any other change type
    // besides Line or Size keeps both defaults.
    switch (src.FileChangeType)
    {
      case FileChangeType.Line:
        *(int*) ((byte*) s + 121) = src.ILineSize;
        break;
      case FileChangeType.Size:
        *(int*) ((byte*) s + 125) = src.IFileSize;
        break;
    }
    *(sbyte*) ((byte*) s + 129) = (sbyte) (src.BFileAddName ? 1 : 0);
    *(sbyte*) ((byte*) s + 130) = (sbyte) (src.BFileAddDate ? 1 : 0);
    *(sbyte*) ((byte*) s + 131) = (sbyte) (src.BFileAddTime ? 1 : 0);
    *(int*) ((byte*) s + 132) = src.IFileCount;
    *(sbyte*) ((byte*) s + 136) = (sbyte) src.FileExcessType;
    *(sbyte*) ((byte*) s + 137) = (sbyte) src.SaveFileNameDateType;
    Module1.jg((aa*) saveFileFormatPointer, src.strSaveFileFormat);
    *(sbyte*) ((byte*) s + 266) = (sbyte) (src.BFolderAddDate ? 1 : 0);
    *(sbyte*) ((byte*) s + 267) = (sbyte) (src.BFolderAddTime ? 1 : 0);
    return s;
  }

  /// <summary>
  /// Reads both sizes whatever the change type, so the unused one comes back as the default the
  /// writer left there.
  /// </summary>
  internal static unsafe LoggingSaveData he(_LOGGINGSAVEDATASTRUCT_9* s)
  {
    var t = new LoggingSaveData();
    t.StrFileName = Module1.iz((w*) s);
    t.FileChangeType = (FileChangeType) (*(sbyte*) ((byte*) s + 120));
    t.ILineSize = *(int*) ((byte*) s + 121);
    t.IFileSize = *(int*) ((byte*) s + 125);
    var flag1 = *(sbyte*) ((byte*) s + 129) != (sbyte) 0 ? 1 : 0;
    t.BFileAddName = flag1 != 0;
    var flag2 = *(sbyte*) ((byte*) s + 130) != (sbyte) 0 ? 1 : 0;
    t.BFileAddDate = flag2 != 0;
    var flag3 = *(sbyte*) ((byte*) s + 131) != (sbyte) 0 ? 1 : 0;
    t.BFileAddTime = flag3 != 0;
    t.IFileCount = *(int*) ((byte*) s + 132);
    t.FileExcessType = (FileExcessType) (*(sbyte*) ((byte*) s + 136));
    t.SaveFileNameDateType = (SaveFileNameDateType) (*(sbyte*) ((byte*) s + 137));
    t.strSaveFileFormat = Module1.jh((aa*) ((byte*) s + 138));
    var flag4 = *(sbyte*) ((byte*) s + 266) != (sbyte) 0 ? 1 : 0;
    t.BFolderAddDate = flag4 != 0;
    var flag5 = *(sbyte*) ((byte*) s + 267) != (sbyte) 0 ? 1 : 0;
    t.BFolderAddTime = flag5 != 0;
    return t;
  }

  /// <summary>
  /// Fills the forward-setting struct: enable flag at 0, FTP settings from 1 written by gr, timeout
  /// int at 194 and retry int at 198.
  /// </summary>
  internal static unsafe _LOGGINGFORWARDSETTING_9* hf(_LOGGINGFORWARDSETTING_9* s, LoggingForwardSetting src)
  {
    var t = new LoggingForwardSetting();
    *(sbyte*) s = (sbyte) (t.BTransferEnable ? 1 : 0);
    var pointer = (_LOGGINGFORWARDSETTING_9*) ((byte*) s + 1);
    Module1.gr((_FTPDATA_9*) pointer, t.FtpSetting);
    *(int*) ((byte*) s + 194) = t.ITimeOut;
    *(int*) ((byte*) s + 198) = t.IRetryTime;
    ((object) t as IDisposable)?.Dispose();
    // With a null source the struct keeps the defaults written above and the pointer is still
    // returned.
    if (src != null)
    {
      *(sbyte*) s = (sbyte) (src.BTransferEnable ? 1 : 0);
      Module1.gr((_FTPDATA_9*) pointer, src.FtpSetting);
      *(int*) ((byte*) s + 194) = src.ITimeOut;
      *(int*) ((byte*) s + 198) = src.IRetryTime;
    }
    return s;
  }

  /// <summary>
  /// Reads the forward-setting struct; the FTP block is decoded by gs from the same offset gr
  /// writes to.
  /// </summary>
  internal static unsafe LoggingForwardSetting hg(_LOGGINGFORWARDSETTING_9* s)
  {
    var t = new LoggingForwardSetting();
    var flag = *(sbyte*) s != (sbyte) 0 ? 1 : 0;
    t.BTransferEnable = flag != 0;
    t.FtpSetting = Module1.gs((_FTPDATA_9*) ((byte*) s + 1));
    t.ITimeOut = *(int*) ((byte*) s + 194);
    t.IRetryTime = *(int*) ((byte*) s + 198);
    return t;
  }

  /// <summary>
  /// Six-byte block: CSV output type at 0, digit count int at 1, binary output type at 5. The
  /// defaults are written and then immediately replaced, so the result always holds the source
  /// values.
  /// </summary>
  internal static unsafe _OUTPUTTYPEDATASTRUCT_9* hh(_OUTPUTTYPEDATASTRUCT_9* s, OutputTypeData src)
  {
    var t = new OutputTypeData();
    *(sbyte*) s = (sbyte) t.NumberCsvOutputType;
    *(int*) ((byte*) s + 1) = t.IDigit;
    *(sbyte*) ((byte*) s + 5) = (sbyte) t.NumberBinOutputType;
    *(sbyte*) s = (sbyte) src.NumberCsvOutputType;
    *(int*) ((byte*) s + 1) = src.IDigit;
    *(sbyte*) ((byte*) s + 5) = (sbyte) src.NumberBinOutputType;
    return s;
  }

  /// <summary>
  /// Reads the output-type block back; enum bytes are cast directly to their types.
  /// </summary>
  internal static unsafe OutputTypeData hi(_OUTPUTTYPEDATASTRUCT_9* s)
  {
    var t = new OutputTypeData();
    t.NumberCsvOutputType = (NumberCsvOutputType) (*(sbyte*) s);
    t.IDigit = *(int*) ((byte*) s + 1);
    t.NumberBinOutputType = (DataType) (*(sbyte*) ((byte*) s + 5));
    return t;
  }

  /// <summary>
  /// Fills the device struct: output-type block at 0 to 5, device start from 6, data type at 38,
  /// size short at 39, presence byte at 41.
  /// </summary>
  internal static unsafe _DEVICEDATASTRUCT_9* hj(_DEVICEDATASTRUCT_9* s, DeviceData src)
  {
    // For a null source only the presence byte is cleared; the rest of the struct is left as it
    // was, and hk returns null for it.
    if (src == null)
    {
      *(sbyte*) ((byte*) s + 41) = (sbyte) 0;
      return s;
    }
    *(sbyte*) ((byte*) s + 41) = (sbyte) 1;
    var t = new DeviceData();
    _DEVICEDATASTRUCT_9* deviceStartPointer = (_DEVICEDATASTRUCT_9*) ((byte*) s + 6);
    Module1.iu((u*) deviceStartPointer, t.StrDeviceStart);
    *(sbyte*) ((byte*) s + 38) = (sbyte) t.DataType;
    *(short*) ((byte*) s + 39) = (short) t.ISize;
    // hh is called on the device pointer itself because the output-type block sits at the start of
    // the device struct.
    Module1.hh((_OUTPUTTYPEDATASTRUCT_9*) s, t.OutputTypeData);
    Module1.iu((u*) deviceStartPointer, src.StrDeviceStart);
    *(sbyte*) ((byte*) s + 38) = (sbyte) src.DataType;
    // Only character types take the source size; other types keep the default. The size is cast to
    // short, so values beyond 32767 wrap, for example 70000 is stored as 4464.
    if (src.DataType == DataType.Character || src.DataType == DataType.UnicodeCharacter)
      *(short*) ((byte*) s + 39) = (short) src.ISize;
    // Bit and character types keep the default output-type block written above.
    if (src.DataType != DataType.Bit && src.DataType != DataType.Character && src.DataType != DataType.UnicodeCharacter)
    {
      Module1.hh((_OUTPUTTYPEDATASTRUCT_9*) s, src.OutputTypeData);
      // For HexadecimalInteger (the error type) the CSV output type and digit count are reset to defaults, while
      // the binary output type at byte 5 keeps the source value.
      if (src.DataType == DataType.HexadecimalInteger)
      {
        var outputTypeData = new OutputTypeData();
        *(sbyte*) s = (sbyte) outputTypeData.NumberCsvOutputType;
        *(int*) ((byte*) s + 1) = outputTypeData.IDigit;
      }
    }

    return s;
  }

  /// <summary>
  /// Returns null when the presence byte at 41 is zero, matching what hj writes for a null source.
  /// </summary>
  internal static unsafe DeviceData hk(_DEVICEDATASTRUCT_9* s)
  {
    if (*(sbyte*) ((byte*) s + 41) == (sbyte) 0)
      return null;
    var t = new DeviceData();
    t.StrDeviceStart = Module1.iv((u*) ((byte*) s + 6));
    t.DataType = (DataType) (*(sbyte*) ((byte*) s + 38));
    // The short is sign-extended, so a wrapped size reads back as that wrapped value, not the
    // original.
    t.ISize = (int) *(short*) ((byte*) s + 39);
    // Reads the output-type block inline at the same offsets hi uses.
    t.OutputTypeData = new OutputTypeData
    {
      NumberCsvOutputType = (NumberCsvOutputType) (*(sbyte*) s),
      IDigit = *(int*) ((byte*) s + 1),
      NumberBinOutputType = (DataType) (*(sbyte*) ((byte*) s + 5))
    };
    return t;
  }
}
