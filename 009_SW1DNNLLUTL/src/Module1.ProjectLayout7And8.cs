/*
 * Copies logging settings between the managed LoggingSettingData model and fixed-offset byte
 * layouts for project file versions 7 and 8, reading and writing through raw pointers. The writers
 * gl and gp fill every block twice: first from a freshly constructed LoggingSettingData, then from
 * the source. Any block the source pass skips therefore keeps constructor defaults. Both layouts
 * begin with 128 device records of 42 bytes, followed by type, interval, per-device index,
 * trigger, line, CSV, save, name, code page and forward blocks. Each layout-level reader and
 * writer also stores the code page into the shared static CSettingBinary2.m_iUnitCodePage.
 */
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer7;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer8;

internal partial class Module1
{
	/// <summary>
	/// Fills a version 7 block in place and returns the same pointer; the code page at +7710 and
	/// the shared static are set before any name or device string is written.
	/// </summary>
	internal unsafe static _LOGGINGSETTINGDATASTRUCT_VER7* gl(_LOGGINGSETTINGDATASTRUCT_VER7* s, LoggingSettingData src)
	{
		// Version 7 stores the code page exactly as given, zero included, whereas gp substitutes a
		// default for zero.
		int codePage = src.ICodePage;
		*(int*)((byte*)s + 7710) = codePage;
		CSettingBinary2.m_iUnitCodePage = codePage;
		// Default pass: every block is written from a new LoggingSettingData before the source
		// pass overwrites it.
		LoggingSettingData defaultData = new LoggingSettingData();
		id((l*)((byte*)s + 7678), defaultData.StrLoggingName);
		// Device record n lives at n*42 and its index int at 5574+n*4; after 128 records, 128*42 =
		// 5376 is where the type block starts, and 5574+512 = 6086 is where the trigger block
		// starts.
		int num = 0;
		byte* devicePtr = (byte*)s;
		byte* indexPtr = (byte*)s + 5574;
		do
		{
			gj((_DEVICEDATASTRUCT_7*)devicePtr, defaultData.DeviceDataArray[num]);
			*(int*)indexPtr = defaultData.IDeviceDataIndexArray[num];
			num++;
			devicePtr += 42;
			indexPtr += 4;
		}
		while (num < 128);
		LoggingTypeData loggingTypeData = defaultData.LoggingTypeData;
		_LOGGINGTYPEDATASTRUCT* typePtr = (_LOGGINGTYPEDATASTRUCT*)((byte*)s + 5376);
		*(sbyte*)typePtr = (sbyte)loggingTypeData.LoggingType;
		*((sbyte*)typePtr + 1) = (sbyte)loggingTypeData.FileType;
		// The version 7 interval block runs from 5378 to 5574, 196 bytes.
		gh((_LOGGINGINTERVALDATASTRUCT_7*)((byte*)s + 5378), defaultData.LoggingIntervalData);
		fl((_LOGGINGTRIGGERDATASTRUCT*)((byte*)s + 6086), defaultData.LoggingTriggerData);
		LoggingLineData loggingLineData = defaultData.LoggingLineData;
		_LOGGINGLINEDATASTRUCT* linePtr = (_LOGGINGLINEDATASTRUCT*)((byte*)s + 6266);
		LoggingLineData emptyLineData = new LoggingLineData();
		*(int*)linePtr = emptyLineData.IBeforeTriggerRecordLineValue;
		*(int*)((byte*)linePtr + 4) = emptyLineData.IAfterTriggerRecordLineValue;
		*(int*)linePtr = loggingLineData.IBeforeTriggerRecordLineValue;
		*(int*)((byte*)linePtr + 4) = loggingLineData.IAfterTriggerRecordLineValue;
		fp((_LOGGINGCSVDATASTRUCT*)((byte*)s + 6274), defaultData.LoggingCsvData);
		fr((_LOGGINGSAVEDATASTRUCT*)((byte*)s + 7466), defaultData.LoggingSaveData);
		fz((_LOGGINGFORWARDSETTING*)((byte*)s + 7714), defaultData.LoggingForwardSetting);
		// Source pass, in the same block order as the default pass.
		id((l*)((byte*)s + 7678), src.StrLoggingName);
		int num2 = 0;
		devicePtr = (byte*)s;
		indexPtr = (byte*)s + 5574;
		do
		{
			gj((_DEVICEDATASTRUCT_7*)devicePtr, src.DeviceDataArray[num2]);
			*(int*)indexPtr = src.IDeviceDataIndexArray[num2];
			num2++;
			devicePtr += 42;
			indexPtr += 4;
		}
		while (num2 < 128);
		loggingTypeData = src.LoggingTypeData;
		typePtr = (_LOGGINGTYPEDATASTRUCT*)((byte*)s + 5376);
		*(sbyte*)typePtr = (sbyte)loggingTypeData.LoggingType;
		*((sbyte*)typePtr + 1) = (sbyte)loggingTypeData.FileType;
		gh((_LOGGINGINTERVALDATASTRUCT_7*)((byte*)s + 5378), src.LoggingIntervalData);
		// Trigger and line values come from src only for SEQUENCE_HISTORY; for any other logging
		// type the values from the default pass stay in the buffer.
		if (src.LoggingTypeData.LoggingType == LoggingType.SEQUENCE_HISTORY)
		{
			fl((_LOGGINGTRIGGERDATASTRUCT*)((byte*)s + 6086), src.LoggingTriggerData);
			LoggingLineData srcLineData = src.LoggingLineData;
			linePtr = (_LOGGINGLINEDATASTRUCT*)((byte*)s + 6266);
			LoggingLineData emptyLineData2 = new LoggingLineData();
			*(int*)linePtr = emptyLineData2.IBeforeTriggerRecordLineValue;
			*(int*)((byte*)linePtr + 4) = emptyLineData2.IAfterTriggerRecordLineValue;
			*(int*)linePtr = srcLineData.IBeforeTriggerRecordLineValue;
			*(int*)((byte*)linePtr + 4) = srcLineData.IAfterTriggerRecordLineValue;
		}
		fp((_LOGGINGCSVDATASTRUCT*)((byte*)s + 6274), src.LoggingCsvData);
		fr((_LOGGINGSAVEDATASTRUCT*)((byte*)s + 7466), src.LoggingSaveData);
		fz((_LOGGINGFORWARDSETTING*)((byte*)s + 7714), src.LoggingForwardSetting);
		return s;
	}

	/// <summary>
	/// Rebuilds a LoggingSettingData from a version 7 block using the same offsets as gl; unlike
	/// gl, it reads trigger and line data whatever the logging type.
	/// </summary>
	internal unsafe static LoggingSettingData gm(_LOGGINGSETTINGDATASTRUCT_VER7* s)
	{
		LoggingSettingData loggingSettingData = new LoggingSettingData();
		loggingSettingData.ICodePage = *(int*)((byte*)s + 7710);
		CSettingBinary2.m_iUnitCodePage = *(int*)((byte*)s + 7710);
		loggingSettingData.StrLoggingName = ie((l*)((byte*)s + 7678));
		int num = 0;
		byte* devicePtr = (byte*)s;
		byte* indexPtr = (byte*)s + 5574;
		do
		{
			loggingSettingData.DeviceDataArray[num] = gk((_DEVICEDATASTRUCT_7*)devicePtr);
			loggingSettingData.IDeviceDataIndexArray[num] = *(int*)indexPtr;
			num++;
			devicePtr += 42;
			indexPtr += 4;
		}
		while (num < 128);
		LoggingTypeData loggingTypeData = new LoggingTypeData();
		loggingTypeData.LoggingType = (LoggingType)(*(sbyte*)((byte*)s + 5376));
		loggingTypeData.FileType = (FileType)(*(sbyte*)((byte*)s + 5376 + 1));
		loggingSettingData.LoggingTypeData = loggingTypeData;
		loggingSettingData.LoggingIntervalData = gi((_LOGGINGINTERVALDATASTRUCT_7*)((byte*)s + 5378));
		loggingSettingData.LoggingTriggerData = fm((_LOGGINGTRIGGERDATASTRUCT*)((byte*)s + 6086));
		LoggingLineData loggingLineData = new LoggingLineData();
		loggingLineData.IBeforeTriggerRecordLineValue = *(int*)((byte*)s + 6266);
		loggingLineData.IAfterTriggerRecordLineValue = *(int*)((byte*)s + 6266 + 4);
		loggingSettingData.LoggingLineData = loggingLineData;
		loggingSettingData.LoggingCsvData = fq((_LOGGINGCSVDATASTRUCT*)((byte*)s + 6274));
		loggingSettingData.LoggingSaveData = fs((_LOGGINGSAVEDATASTRUCT*)((byte*)s + 7466));
		// Forward block, relative to 7714: enable flag byte at +0, FTP data at +1, timeout int at
		// +194, retry int at +198.
		_LOGGINGFORWARDSETTING* forwardPtr = (_LOGGINGFORWARDSETTING*)((byte*)s + 7714);
		LoggingForwardSetting loggingForwardSetting = new LoggingForwardSetting();
		loggingForwardSetting.BTransferEnable = *(sbyte*)forwardPtr != 0;
		loggingForwardSetting.FtpSetting = fy((_FTPDATA*)((byte*)forwardPtr + 1));
		loggingForwardSetting.ITimeOut = *(int*)((byte*)forwardPtr + 194);
		loggingForwardSetting.IRetryTime = *(int*)((byte*)forwardPtr + 198);
		loggingSettingData.LoggingForwardSetting = loggingForwardSetting;
		return loggingSettingData;
	}

	/// <summary>
	/// Writes one 42-byte version 8 device record: byte 0 CSV output type, bytes 1-4 digit, byte 5
	/// bin output type (as go reads it), string at 6, data type at 38, short size at 39 and
	/// presence flag at 41.
	/// </summary>
	internal unsafe static _DEVICEDATASTRUCT_8* gn(_DEVICEDATASTRUCT_8* s, DeviceData src)
	{
		// A null device clears only the presence flag and leaves the other 41 bytes as they were;
		// go then returns null for this slot.
		if (src == null)
		{
			*((sbyte*)s + 41) = 0;
			return s;
		}
		*((sbyte*)s + 41) = 1;
		// Defaults are written first, so any field that src does not supply for its data type
		// keeps the DeviceData default.
		DeviceData deviceData = new DeviceData();
		l* deviceStart = (l*)((byte*)s + 6);
		id(deviceStart, deviceData.StrDeviceStart);
		*((sbyte*)s + 38) = (sbyte)deviceData.DataType;
		*(short*)((byte*)s + 39) = (short)deviceData.ISize;
		fd((_OUTPUTTYPEDATASTRUCT*)s, deviceData.OutputTypeData);
		id(deviceStart, src.StrDeviceStart);
		*((sbyte*)s + 38) = (sbyte)src.DataType;
		// The size is taken from src only for RAW and STRING; for example, a WORD_SIGNED device
		// keeps the default ISize, narrowed to short.
		if (src.DataType == DataType.RAW || src.DataType == DataType.STRING)
		{
			*(short*)((byte*)s + 39) = (short)src.ISize;
		}
		// Output type comes from src only for numeric types; BIT, RAW and STRING records keep the
		// default output type written above.
		if (src.DataType != DataType.BIT && src.DataType != DataType.RAW && src.DataType != DataType.STRING)
		{
			fd((_OUTPUTTYPEDATASTRUCT*)s, src.OutputTypeData);
			// For WORD_SIGNED, bytes 0-4 (CSV output type and digit) are reset to OutputTypeData
			// defaults after fd, while byte 5 written by fd stays.
			if (src.DataType == DataType.WORD_SIGNED)
			{
				OutputTypeData outputTypeData = new OutputTypeData();
				*(sbyte*)s = (sbyte)outputTypeData.NumberCsvOutputType;
				*(int*)((byte*)s + 1) = outputTypeData.IDigit;
			}
		}
		return s;
	}

	/// <summary>
	/// Reverses gn, but reads every field regardless of data type, so fields gn left at defaults
	/// come back as those defaults.
	/// </summary>
	internal unsafe static DeviceData go(_DEVICEDATASTRUCT_8* s)
	{
		if (*((sbyte*)s + 41) == 0)
		{
			return null;
		}
		DeviceData deviceData = new DeviceData();
		deviceData.StrDeviceStart = ie((l*)((byte*)s + 6));
		deviceData.DataType = (DataType)(*((sbyte*)s + 38));
		deviceData.ISize = (int)(*(short*)((byte*)s + 39));
		OutputTypeData outputTypeData = new OutputTypeData();
		outputTypeData.NumberCsvOutputType = (NumberCsvOutputType)(*(sbyte*)s);
		outputTypeData.IDigit = *(int*)((byte*)s + 1);
		outputTypeData.NumberBinOutputType = (DataType)(*((sbyte*)s + 5));
		deviceData.OutputTypeData = outputTypeData;
		return deviceData;
	}

	/// <summary>
	/// Version 8 matches version 7 except that the interval block is 4 bytes longer (5378 to 5578).
	/// Everything after it shifts by 4: indices at 5578, trigger at 6090, name at 7682, code page
	/// at 7714 and forward block at 7718.
	/// </summary>
	internal unsafe static _LOGGINGSETTINGDATASTRUCT_VER8* gp(_LOGGINGSETTINGDATASTRUCT_VER8* s, LoggingSettingData src)
	{
		int* codePagePtr = (int*)((byte*)s + 7714);
		// A code page of 0 is replaced by Encoding.Default.CodePage, so neither the stored value
		// nor the static is left as 0.
		if (src.ICodePage == 0)
		{
			*codePagePtr = Encoding.Default.CodePage;
		}
		else
		{
			*codePagePtr = src.ICodePage;
		}
		CSettingBinary2.m_iUnitCodePage = *codePagePtr;
		LoggingSettingData defaultData = new LoggingSettingData();
		id((l*)((byte*)s + 7682), defaultData.StrLoggingName);
		int num = 0;
		byte* devicePtr = (byte*)s;
		byte* indexPtr = (byte*)s + 5578;
		do
		{
			gn((_DEVICEDATASTRUCT_8*)devicePtr, defaultData.DeviceDataArray[num]);
			*(int*)indexPtr = defaultData.IDeviceDataIndexArray[num];
			num++;
			devicePtr += 42;
			indexPtr += 4;
		}
		while (num < 128);
		LoggingTypeData loggingTypeData = defaultData.LoggingTypeData;
		_LOGGINGTYPEDATASTRUCT* typePtr = (_LOGGINGTYPEDATASTRUCT*)((byte*)s + 5376);
		*(sbyte*)typePtr = (sbyte)loggingTypeData.LoggingType;
		*((sbyte*)typePtr + 1) = (sbyte)loggingTypeData.FileType;
		// Version 8 uses fj and the non-_7 interval struct, not gh.
		fj((_LOGGINGINTERVALDATASTRUCT*)((byte*)s + 5378), defaultData.LoggingIntervalData);
		fl((_LOGGINGTRIGGERDATASTRUCT*)((byte*)s + 6090), defaultData.LoggingTriggerData);
		LoggingLineData loggingLineData = defaultData.LoggingLineData;
		_LOGGINGLINEDATASTRUCT* linePtr = (_LOGGINGLINEDATASTRUCT*)((byte*)s + 6270);
		LoggingLineData emptyLineData = new LoggingLineData();
		*(int*)linePtr = emptyLineData.IBeforeTriggerRecordLineValue;
		*(int*)((byte*)linePtr + 4) = emptyLineData.IAfterTriggerRecordLineValue;
		*(int*)linePtr = loggingLineData.IBeforeTriggerRecordLineValue;
		*(int*)((byte*)linePtr + 4) = loggingLineData.IAfterTriggerRecordLineValue;
		fp((_LOGGINGCSVDATASTRUCT*)((byte*)s + 6278), defaultData.LoggingCsvData);
		fr((_LOGGINGSAVEDATASTRUCT*)((byte*)s + 7470), defaultData.LoggingSaveData);
		fz((_LOGGINGFORWARDSETTING*)((byte*)s + 7718), defaultData.LoggingForwardSetting);
		// Source pass, mirroring the default pass.
		id((l*)((byte*)s + 7682), src.StrLoggingName);
		int num2 = 0;
		devicePtr = (byte*)s;
		indexPtr = (byte*)s + 5578;
		do
		{
			gn((_DEVICEDATASTRUCT_8*)devicePtr, src.DeviceDataArray[num2]);
			*(int*)indexPtr = src.IDeviceDataIndexArray[num2];
			num2++;
			devicePtr += 42;
			indexPtr += 4;
		}
		while (num2 < 128);
		loggingTypeData = src.LoggingTypeData;
		typePtr = (_LOGGINGTYPEDATASTRUCT*)((byte*)s + 5376);
		*(sbyte*)typePtr = (sbyte)loggingTypeData.LoggingType;
		*((sbyte*)typePtr + 1) = (sbyte)loggingTypeData.FileType;
		fj((_LOGGINGINTERVALDATASTRUCT*)((byte*)s + 5378), src.LoggingIntervalData);
		// As in gl, trigger and line data from src are used only for SEQUENCE_HISTORY.
		if (src.LoggingTypeData.LoggingType == LoggingType.SEQUENCE_HISTORY)
		{
			fl((_LOGGINGTRIGGERDATASTRUCT*)((byte*)s + 6090), src.LoggingTriggerData);
			LoggingLineData srcLineData = src.LoggingLineData;
			linePtr = (_LOGGINGLINEDATASTRUCT*)((byte*)s + 6270);
			LoggingLineData emptyLineData2 = new LoggingLineData();
			*(int*)linePtr = emptyLineData2.IBeforeTriggerRecordLineValue;
			*(int*)((byte*)linePtr + 4) = emptyLineData2.IAfterTriggerRecordLineValue;
			*(int*)linePtr = srcLineData.IBeforeTriggerRecordLineValue;
			*(int*)((byte*)linePtr + 4) = srcLineData.IAfterTriggerRecordLineValue;
		}
		fp((_LOGGINGCSVDATASTRUCT*)((byte*)s + 6278), src.LoggingCsvData);
		fr((_LOGGINGSAVEDATASTRUCT*)((byte*)s + 7470), src.LoggingSaveData);
		// Three version 8-only fields follow the forward block: a format-enable byte at 7920, the
		// save file format string from 7921 via ik, and the extended forward byte at 8433, which
		// leaves 8433 - 7921 = 512 bytes for the string area.
		fz((_LOGGINGFORWARDSETTING*)((byte*)s + 7718), src.LoggingForwardSetting);
		*((byte*)s + 7920) = (byte)src.LoggingSaveData.BFormatSettingEnable;
		ik((o*)((byte*)s + 7921), src.LoggingSaveData.strSaveFileFormat);
		*((byte*)s + 8433) = src.LoggingForwardSetting.BExtendForwardSetting;
		return s;
	}
}
