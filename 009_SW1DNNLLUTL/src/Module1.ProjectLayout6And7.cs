/*
 * Copies logging settings between managed objects and fixed-layout binary records, reading and
 * writing each field at a hard-coded byte offset from the record start. gf and gg handle the whole
 * settings record, gh and gi the interval block, gj and gk a single device entry. Each writer
 * first fills the record from a freshly constructed object, then overwrites it from the source, so
 * any field the source step skips keeps its default value. gf and gg also store the record's code
 * page in the static CSettingBinary2.m_iUnitCodePage before any other field is written.
 */
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer6;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer7;

internal partial class Module1
{
	/// <summary>
	/// Fills the settings record at s from src and returns the same pointer. The fields are placed
	/// back to back: 128 devices of 42 bytes fill 0..5375, type bytes sit at 5376 and 5377,
	/// interval data spans 5378..5577 and the index array spans 5578..6089, so a size change in any
	/// block shifts every later offset.
	/// </summary>
	internal static unsafe _LOGGINGSETTINGDATASTRUCT_VER6* gf(_LOGGINGSETTINGDATASTRUCT_VER6* s, LoggingSettingData src)
	{
		byte* p = (byte*)s;
		int* codePage = (int*)(p + 7714);
		// A code page of 0 in src means unset and is replaced by the process default encoding's
		// code page.
		if (src.ICodePage == 0)
		{
			*codePage = Encoding.Default.CodePage;
		}
		else
		{
			*codePage = src.ICodePage;
		}
		// Shared static state: whatever code reads m_iUnitCodePage afterwards sees this record's
		// code page, so setting it first keeps the later steps consistent with it.
		CSettingBinary2.m_iUnitCodePage = *codePage;
		// Default pass: a new LoggingSettingData is written into every block, so the record has
		// defined contents even where the src pass below does not write.
		LoggingSettingData loggingSettingData = new LoggingSettingData();
		Module1.id((l*)(p + 7682), loggingSettingData.StrLoggingName);
		// Entry i lives at i * 42, and its index at 5578 + i * 4; for example i = 127 gives 5334
		// and 6086, each ending just before the next block.
		for (int i = 0; i < 128; i++)
		{
			Module1.gd((_DEVICEDATASTRUCT_6*)(p + i * 42), loggingSettingData.DeviceDataArray[i]);
			*(int*)(p + 5578 + i * 4) = loggingSettingData.IDeviceDataIndexArray[i];
		}
		LoggingTypeData loggingTypeData = loggingSettingData.LoggingTypeData;
		*(sbyte*)(p + 5376) = (sbyte)loggingTypeData.LoggingType;
		*(sbyte*)(p + 5377) = (sbyte)loggingTypeData.FileType;
		Module1.fj((_LOGGINGINTERVALDATASTRUCT*)(p + 5378), loggingSettingData.LoggingIntervalData);
		Module1.fl((_LOGGINGTRIGGERDATASTRUCT*)(p + 6090), loggingSettingData.LoggingTriggerData);
		LoggingLineData loggingLineData = loggingSettingData.LoggingLineData;
		// Before and after trigger line counts are two consecutive ints at 6270 and 6274, ending
		// at 6278 where the CSV block starts.
		int* ptr = (int*)(p + 6270);
		LoggingLineData loggingLineData2 = new LoggingLineData();
		ptr[0] = loggingLineData2.IBeforeTriggerRecordLineValue;
		ptr[1] = loggingLineData2.IAfterTriggerRecordLineValue;
		ptr[0] = loggingLineData.IBeforeTriggerRecordLineValue;
		ptr[1] = loggingLineData.IAfterTriggerRecordLineValue;
		Module1.fp((_LOGGINGCSVDATASTRUCT*)(p + 6278), loggingSettingData.LoggingCsvData);
		Module1.fr((_LOGGINGSAVEDATASTRUCT*)(p + 7470), loggingSettingData.LoggingSaveData);
		Module1.fz((_LOGGINGFORWARDSETTING*)(p + 7718), loggingSettingData.LoggingForwardSetting);
		// Source pass: overwrites the defaults field by field in the same order and at the same
		// offsets.
		Module1.id((l*)(p + 7682), src.StrLoggingName);
		for (int i = 0; i < 128; i++)
		{
			Module1.gd((_DEVICEDATASTRUCT_6*)(p + i * 42), src.DeviceDataArray[i]);
			*(int*)(p + 5578 + i * 4) = src.IDeviceDataIndexArray[i];
		}
		LoggingTypeData loggingTypeData2 = src.LoggingTypeData;
		*(sbyte*)(p + 5376) = (sbyte)loggingTypeData2.LoggingType;
		*(sbyte*)(p + 5377) = (sbyte)loggingTypeData2.FileType;
		Module1.fj((_LOGGINGINTERVALDATASTRUCT*)(p + 5378), src.LoggingIntervalData);
		// Trigger data and line counts are copied only for trigger logging; for any other type
		// they keep the defaults from the first pass.
		if (src.LoggingTypeData.LoggingType == LoggingType.Trigger)
		{
			Module1.fl((_LOGGINGTRIGGERDATASTRUCT*)(p + 6090), src.LoggingTriggerData);
			LoggingLineData loggingLineData3 = src.LoggingLineData;
			int* ptr2 = (int*)(p + 6270);
			LoggingLineData loggingLineData4 = new LoggingLineData();
			ptr2[0] = loggingLineData4.IBeforeTriggerRecordLineValue;
			ptr2[1] = loggingLineData4.IAfterTriggerRecordLineValue;
			ptr2[0] = loggingLineData3.IBeforeTriggerRecordLineValue;
			ptr2[1] = loggingLineData3.IAfterTriggerRecordLineValue;
		}
		Module1.fp((_LOGGINGCSVDATASTRUCT*)(p + 6278), src.LoggingCsvData);
		Module1.fr((_LOGGINGSAVEDATASTRUCT*)(p + 7470), src.LoggingSaveData);
		Module1.fz((_LOGGINGFORWARDSETTING*)(p + 7718), src.LoggingForwardSetting);
		return s;
	}

	/// <summary>
	/// Reads a full settings record back into a new LoggingSettingData, using the same offsets as
	/// gf.
	/// </summary>
	internal static unsafe LoggingSettingData gg(_LOGGINGSETTINGDATASTRUCT_VER6* s)
	{
		byte* p = (byte*)s;
		LoggingSettingData loggingSettingData = new LoggingSettingData();
		// An unset code page is replaced by 932 and written back into the record itself, so the
		// caller's buffer changes as a side effect of reading it.
		if (*(int*)(p + 7714) == 0)
		{
			*(int*)(p + 7714) = 932;
		}
		loggingSettingData.ICodePage = *(int*)(p + 7714);
		CSettingBinary2.m_iUnitCodePage = *(int*)(p + 7714);
		loggingSettingData.StrLoggingName = Module1.ie((l*)(p + 7682));
		// Reads all 128 device entries and their indices at the same 42-byte stride and 4-byte
		// slots that gf writes.
		for (int i = 0; i < 128; i++)
		{
			loggingSettingData.DeviceDataArray[i] = Module1.ge((_DEVICEDATASTRUCT_6*)(p + i * 42));
			loggingSettingData.IDeviceDataIndexArray[i] = *(int*)(p + 5578 + i * 4);
		}
		LoggingTypeData loggingTypeData = new LoggingTypeData();
		loggingTypeData.LoggingType = (LoggingType)(*(sbyte*)(p + 5376));
		loggingTypeData.FileType = (FileType)(*(sbyte*)(p + 5377));
		loggingSettingData.LoggingTypeData = loggingTypeData;
		loggingSettingData.LoggingIntervalData = Module1.fk((_LOGGINGINTERVALDATASTRUCT*)(p + 5378));
		loggingSettingData.LoggingTriggerData = Module1.fm((_LOGGINGTRIGGERDATASTRUCT*)(p + 6090));
		LoggingLineData loggingLineData = new LoggingLineData();
		loggingLineData.IBeforeTriggerRecordLineValue = *(int*)(p + 6270);
		loggingLineData.IAfterTriggerRecordLineValue = *(int*)(p + 6274);
		loggingSettingData.LoggingLineData = loggingLineData;
		loggingSettingData.LoggingCsvData = Module1.fq((_LOGGINGCSVDATASTRUCT*)(p + 6278));
		loggingSettingData.LoggingSaveData = Module1.fs((_LOGGINGSAVEDATASTRUCT*)(p + 7470));
		// The forward block is decoded here field by field: an enable byte at 0, FTP data from 1,
		// then timeout and retry as ints at 194 and 198.
		byte* ptr = p + 7718;
		LoggingForwardSetting loggingForwardSetting = new LoggingForwardSetting();
		loggingForwardSetting.BTransferEnable = *(sbyte*)ptr != 0;
		loggingForwardSetting.FtpSetting = Module1.fy((_FTPDATA*)(ptr + 1));
		loggingForwardSetting.ITimeOut = *(int*)(ptr + 194);
		loggingForwardSetting.IRetryTime = *(int*)(ptr + 198);
		loggingSettingData.LoggingForwardSetting = loggingForwardSetting;
		return loggingSettingData;
	}

	/// <summary>
	/// Writes interval data into the version 7 interval layout and returns s. Unlike the version 6
	/// settings record, offsets here are not aligned: ints sit at 1, 13, 53 and 190.
	/// </summary>
	internal static unsafe _LOGGINGINTERVALDATASTRUCT_7* gh(_LOGGINGINTERVALDATASTRUCT_7* s, LoggingIntervalData src)
	{
		byte* p = (byte*)s;
		// Default pass, as in gf, so that the record always starts from a new LoggingIntervalData.
		LoggingIntervalData loggingIntervalData = new LoggingIntervalData();
		*(sbyte*)p = (sbyte)loggingIntervalData.LoggingIntervalType;
		*(int*)(p + 1) = loggingIntervalData.IMilliSecond;
		*(int*)(p + 13) = loggingIntervalData.ISecond;
		*(sbyte*)(p + 5) = (sbyte)(loggingIntervalData.BContinuous ? 1 : 0);
		*(sbyte*)(p + 6) = (sbyte)(loggingIntervalData.BTimeDesignation ? 1 : 0);
		*(sbyte*)(p + 12) = (sbyte)(loggingIntervalData.BDetailedSetting ? 1 : 0);
		*(sbyte*)(p + 17) = (sbyte)(loggingIntervalData.BLoggingCollectionEndtiming ? 1 : 0);
		*(sbyte*)(p + 18) = (sbyte)(loggingIntervalData.BLoggingCollectionDevice ? 1 : 0);
		*(sbyte*)(p + 19) = (sbyte)(loggingIntervalData.BLoggingCollectionStep ? 1 : 0);
		Module1.id((l*)(p + 20), loggingIntervalData.StrExpressionDevice);
		*(sbyte*)(p + 52) = (sbyte)loggingIntervalData.DataType;
		*(int*)(p + 53) = loggingIntervalData.ISize;
		*(sbyte*)(p + 57) = (sbyte)loggingIntervalData.ConditionalExpression2;
		*(sbyte*)(p + 58) = (sbyte)loggingIntervalData.CardinalNumber;
		// Both block pointers are kept so the source pass can reuse them: 11 bytes from 59 and 120
		// bytes from 70, ending at the step number at 190.
		m* ptr = (m*)(p + 59);
		Module1.ig(ptr, loggingIntervalData.StrConditionValue);
		n* ptr2 = (n*)(p + 70);
		Module1.ii(ptr2, loggingIntervalData.StrProgram);
		*(int*)(p + 190) = loggingIntervalData.IStepNumber;
		*(sbyte*)(p + 194) = (sbyte)loggingIntervalData.ExecutionCondition;
		*(sbyte*)(p + 195) = (sbyte)(loggingIntervalData.BloggingIntervalStart ? 1 : 0);
		*(sbyte*)p = (sbyte)src.LoggingIntervalType;
		*(int*)(p + 1) = src.IMilliSecond;
		*(int*)(p + 13) = src.ISecond;
		*(sbyte*)(p + 5) = (sbyte)(src.BContinuous ? 1 : 0);
		*(sbyte*)(p + 6) = (sbyte)(src.BTimeDesignation ? 1 : 0);
		*(sbyte*)(p + 12) = (sbyte)(src.BDetailedSetting ? 1 : 0);
		*(sbyte*)(p + 17) = (sbyte)(src.BLoggingCollectionEndtiming ? 1 : 0);
		*(sbyte*)(p + 18) = (sbyte)(src.BLoggingCollectionDevice ? 1 : 0);
		*(sbyte*)(p + 19) = (sbyte)(src.BLoggingCollectionStep ? 1 : 0);
		Module1.id((l*)(p + 20), src.StrExpressionDevice);
		*(sbyte*)(p + 52) = (sbyte)src.DataType;
		*(int*)(p + 53) = src.ISize;
		*(sbyte*)(p + 57) = (sbyte)src.ConditionalExpression2;
		*(sbyte*)(p + 58) = (sbyte)src.CardinalNumber;
		// Source pass, repeating the default pass's offsets.
		Module1.ig(ptr, src.StrConditionValue);
		Module1.ii(ptr2, src.StrProgram);
		*(int*)(p + 190) = src.IStepNumber;
		*(sbyte*)(p + 194) = (sbyte)src.ExecutionCondition;
		*(sbyte*)(p + 195) = (sbyte)(src.BloggingIntervalStart ? 1 : 0);
		return s;
	}

	/// <summary>
	/// Reads a version 7 interval block into a new LoggingIntervalData with the offsets gh writes.
	/// </summary>
	internal static unsafe LoggingIntervalData gi(_LOGGINGINTERVALDATASTRUCT_7* s)
	{
		byte* p = (byte*)s;
		LoggingIntervalData loggingIntervalData = new LoggingIntervalData();
		loggingIntervalData.LoggingIntervalType = (LoggingIntervalType)(*(sbyte*)p);
		loggingIntervalData.IMilliSecond = *(int*)(p + 1);
		loggingIntervalData.ISecond = *(int*)(p + 13);
		loggingIntervalData.BContinuous = *(sbyte*)(p + 5) != 0;
		loggingIntervalData.BTimeDesignation = *(sbyte*)(p + 6) != 0;
		loggingIntervalData.BDetailedSetting = *(sbyte*)(p + 12) != 0;
		loggingIntervalData.BLoggingCollectionEndtiming = *(sbyte*)(p + 17) != 0;
		loggingIntervalData.BLoggingCollectionDevice = *(sbyte*)(p + 18) != 0;
		loggingIntervalData.BLoggingCollectionStep = *(sbyte*)(p + 19) != 0;
		loggingIntervalData.StrExpressionDevice = Module1.ie((l*)(p + 20));
		loggingIntervalData.DataType = (DataType)(*(sbyte*)(p + 52));
		loggingIntervalData.ISize = *(int*)(p + 53);
		loggingIntervalData.ConditionalExpression2 = (ConditionalExpression2)(*(sbyte*)(p + 57));
		loggingIntervalData.CardinalNumber = (PointType)(*(sbyte*)(p + 58));
		loggingIntervalData.StrConditionValue = Module1.ih((m*)(p + 59));
		loggingIntervalData.StrProgram = Module1.ij((n*)(p + 70));
		loggingIntervalData.IStepNumber = *(int*)(p + 190);
		// A stored execution condition of 0 is read as DevOrStep; any other byte is cast to
		// CollectionCondition unchanged.
		sbyte executionCondition = *(sbyte*)(p + 194);
		if (executionCondition == 0)
		{
			loggingIntervalData.ExecutionCondition = CollectionCondition.DevOrStep;
		}
		else
		{
			loggingIntervalData.ExecutionCondition = (CollectionCondition)executionCondition;
		}
		// Any non-zero byte counts as true, not only 1.
		if (*(sbyte*)(p + 195) != 0)
		{
			loggingIntervalData.BloggingIntervalStart = true;
		}
		else
		{
			loggingIntervalData.BloggingIntervalStart = false;
		}
		return loggingIntervalData;
	}

	/// <summary>
	/// Writes one version 7 device entry. Byte 41 marks whether the slot is used: a null src clears
	/// it and leaves every other byte untouched.
	/// </summary>
	internal static unsafe _DEVICEDATASTRUCT_7* gj(_DEVICEDATASTRUCT_7* s, DeviceData src)
	{
		byte* p = (byte*)s;
		if (src == null)
		{
			*(sbyte*)(p + 41) = 0;
			return s;
		}
		*(sbyte*)(p + 41) = 1;
		// Defaults are written first, covering the name at 6, type at 38, size as a short at 39
		// and the output type block that starts at offset 0.
		DeviceData deviceData = new DeviceData();
		l* deviceStart = (l*)(p + 6);
		Module1.id(deviceStart, deviceData.StrDeviceStart);
		*(sbyte*)(p + 38) = (sbyte)deviceData.DataType;
		*(short*)(p + 39) = (short)deviceData.ISize;
		Module1.fd((_OUTPUTTYPEDATASTRUCT*)s, deviceData.OutputTypeData);
		Module1.id(deviceStart, src.StrDeviceStart);
		*(sbyte*)(p + 38) = (sbyte)src.DataType;
		// The size is taken from src only for Raw and String; for other types it stays at the
		// default size.
		if (src.DataType == DataType.Raw || src.DataType == DataType.String)
		{
			*(short*)(p + 39) = (short)src.ISize;
		}
		// Output type settings apply only to types other than Bit, Raw and String; for those three
		// the default output type from the first pass remains.
		if (src.DataType != DataType.Bit && src.DataType != DataType.Raw && src.DataType != DataType.String)
		{
			Module1.fd((_OUTPUTTYPEDATASTRUCT*)s, src.OutputTypeData);
			// For Word, the numeric output type byte at 0 and the digit count at 1 go back to
			// their defaults after src's output settings are copied.
			if (src.DataType == DataType.Word)
			{
				OutputTypeData outputTypeData = new OutputTypeData();
				*(sbyte*)p = (sbyte)outputTypeData.NumberCsvOutputType;
				*(int*)(p + 1) = outputTypeData.IDigit;
			}
		}
		return s;
	}

	/// <summary>
	/// Returns null for an unused slot (byte 41 is 0), matching what gj writes for a null device.
	/// </summary>
	internal static unsafe DeviceData gk(_DEVICEDATASTRUCT_7* s)
	{
		byte* p = (byte*)s;
		if (*(sbyte*)(p + 41) == 0)
		{
			return null;
		}
		DeviceData deviceData = new DeviceData();
		deviceData.StrDeviceStart = Module1.ie((l*)(p + 6));
		deviceData.DataType = (DataType)(*(sbyte*)(p + 38));
		// The size is stored as a 16-bit value, so only values in short range survive a gj and gk
		// round trip.
		deviceData.ISize = *(short*)(p + 39);
		OutputTypeData outputTypeData = new OutputTypeData();
		outputTypeData.NumberCsvOutputType = (NumberCsvOutputType)(*(sbyte*)p);
		outputTypeData.IDigit = *(int*)(p + 1);
		// The binary output type is read from byte 5, just after the digit count at 1..4.
		outputTypeData.NumberBinOutputType = (DataType)(*(sbyte*)(p + 5));
		deviceData.OutputTypeData = outputTypeData;
		return deviceData;
	}
}
