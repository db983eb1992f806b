/*
 * Converts logging settings between LoggingSettingData objects and fixed-offset binary records, in
 * a first layout and a second layout that adds a code page. gn and gp encode a whole record and go
 * decodes the first layout. All three reach the CSV block through gj/gk and the save block through
 * gl/gm. Each encoder first writes values from a freshly built default object, then overwrites
 * them from the source, so any field a condition skips keeps its default. gj reads the shared
 * CSettingBinary state, and it can add an AssertInfo to DataManager. gp and go both set
 * CSettingBinary.m_iUnitCodePage.
 */
using System;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer2;

internal partial class Module1
{
	/// <summary>
	/// Fills the CSV output block at t from src and returns t. The block holds the date flag at 0,
	/// a field at 1 running to 32, the trigger flag at 33, a field at 34 running to 65, output
	/// flags at 66 to 70, the drive number at 71, a field at 72 running to 79, the file comment
	/// flag at 80 and a field from 81.
	/// </summary>
	internal unsafe static _LOGGINGCSVDATASTRUCT* gj(_LOGGINGCSVDATASTRUCT* t, LoggingCsvData src)
	{
		// Values from a new LoggingCsvData are written first, so every field holds a default
		// before the src pass below.
		LoggingCsvData loggingCsvData = new LoggingCsvData();
		*(sbyte*)t = (sbyte)(loggingCsvData.BDateOutput ? 1 : 0);
		_LOGGINGCSVDATASTRUCT* ptr;
		// The global interval type only picks the default pattern handed to hn for offset 1. ptr
		// points at offset 1 in both branches and is reused when src supplies its own format.
		if (CSettingBinary.loggingSettingData.LoggingIntervalData.LoggingIntervalType == LoggingIntervalType.IntervalNormal)
		{
			ptr = (_LOGGINGCSVDATASTRUCT*)((nint)((void*)t) + 1);
			Module1.hn((l*)ptr, "YYYY/MM/DD hh:mm:ss.sss");
		}
		else
		{
			ptr = (_LOGGINGCSVDATASTRUCT*)((nint)((void*)t) + 1);
			Module1.hn((l*)ptr, "YYYY/MM/DD hh:mm:ss.s");
		}
		*(sbyte*)((nint)((void*)t) + 33) = (sbyte)(loggingCsvData.BTriggerOutput ? 1 : 0);
		Module1.hn((l*)((nint)((void*)t) + 34), loggingCsvData.StrTriggerOccurrence);
		*(sbyte*)((nint)((void*)t) + 66) = (sbyte)(loggingCsvData.BIndexOutput ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 80) = (sbyte)(loggingCsvData.BFileCommentOutput ? 1 : 0);
		// s keeps offset 81 so that the second pass over the file comment reuses the same address.
		_LOGGINGCSVDATASTRUCT* s = (_LOGGINGCSVDATASTRUCT*)((nint)((void*)t) + 81);
		Module1.ht((o*)s, loggingCsvData.StrFileComment);
		*(sbyte*)t = (sbyte)(src.BDateOutput ? 1 : 0);
		// If src turns date output off, the default pattern chosen above stays in the record.
		if (src.BDateOutput)
		{
			Module1.hn((l*)ptr, src.StrDateFormat);
		}
		// The trigger flag depends on global state as well as on src. For a non-Trigger setting
		// type an AssertInfo is queued and the flag is cleared. For a Trigger setting, only
		// DeviceData logging copies src.BTriggerOutput, and every other logging type clears the
		// flag.
		if (CSettingBinary._setttingType != SettingType.Trigger)
		{
			AssertInfo errObj = new AssertInfo("LOGGINGCSVDATASTRUCT", "this setting is Trigger ", "", "not logging");
			DataManager.GetInstance().AddAssertInfo(errObj);
			*(sbyte*)((nint)((void*)t) + 33) = 0;
		}
		else if (CSettingBinary.loggingSettingData.LoggingTypeData.LoggingType == LoggingType.DeviceData)
		{
			*(sbyte*)((nint)((void*)t) + 33) = (sbyte)(src.BTriggerOutput ? 1 : 0);
			// The occurrence string is replaced only when trigger output is on; otherwise the
			// default from the first pass remains at offset 34.
			if (src.BTriggerOutput)
			{
				Module1.hn((l*)((nint)((void*)t) + 34), src.StrTriggerOccurrence);
			}
		}
		else
		{
			*(sbyte*)((nint)((void*)t) + 33) = 0;
		}
		*(sbyte*)((nint)((void*)t) + 66) = (sbyte)(src.BIndexOutput ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 67) = (sbyte)(src.BDataCollectionIntervalOutput ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 68) = (sbyte)(src.BProgramNameOutput ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 69) = (sbyte)(src.BStepNoOutput ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 70) = (sbyte)(src.BDeviceCommentOutput ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 71) = (sbyte)src.DeviceCommentDriveNo;
		// The device comment file name sits between offset 72 and the file comment flag at 80. The
		// flags at 66 to 71 are copied from src unconditionally.
		Module1.hr((n*)((nint)((void*)t) + 72), src.StrDeviceCommentFileName);
		*(sbyte*)((nint)((void*)t) + 80) = (sbyte)(src.BFileCommentOutput ? 1 : 0);
		Module1.ht((o*)s, src.StrFileComment);
		return t;
	}

	/// <summary>
	/// Inverse of gj: builds a LoggingCsvData from the block at t. Each flag byte reads as true
	/// when it is nonzero, so a stored 1 or -1 both give true. Strings are read whatever their
	/// flags say, so the defaults gj left in place come back as values.
	/// </summary>
	internal unsafe static LoggingCsvData gk(_LOGGINGCSVDATASTRUCT* t)
	{
		LoggingCsvData loggingCsvData = new LoggingCsvData();
		byte bDateOutput;
		if (*(sbyte*)t == 0)
		{
			bDateOutput = 0;
		}
		else
		{
			bDateOutput = 1;
		}
		byte b = bDateOutput;
		loggingCsvData.BDateOutput = b != 0;
		loggingCsvData.StrDateFormat = Module1.ho((l*)((nint)((void*)t) + 1));
		byte bTriggerOutput;
		if (*(sbyte*)((nint)((void*)t) + 33) == 0)
		{
			bTriggerOutput = 0;
		}
		else
		{
			bTriggerOutput = 1;
		}
		byte b2 = bTriggerOutput;
		loggingCsvData.BTriggerOutput = b2 != 0;
		loggingCsvData.StrTriggerOccurrence = Module1.ho((l*)((nint)((void*)t) + 34));
		byte bIndexOutput;
		if (*(sbyte*)((nint)((void*)t) + 66) == 0)
		{
			bIndexOutput = 0;
		}
		else
		{
			bIndexOutput = 1;
		}
		byte b3 = bIndexOutput;
		loggingCsvData.BIndexOutput = b3 != 0;
		byte bDataCollectionIntervalOutput;
		if (*(sbyte*)((nint)((void*)t) + 67) == 0)
		{
			bDataCollectionIntervalOutput = 0;
		}
		else
		{
			bDataCollectionIntervalOutput = 1;
		}
		byte b4 = bDataCollectionIntervalOutput;
		loggingCsvData.BDataCollectionIntervalOutput = b4 != 0;
		byte bProgramNameOutput;
		if (*(sbyte*)((nint)((void*)t) + 68) == 0)
		{
			bProgramNameOutput = 0;
		}
		else
		{
			bProgramNameOutput = 1;
		}
		byte b5 = bProgramNameOutput;
		loggingCsvData.BProgramNameOutput = b5 != 0;
		byte bStepNoOutput;
		if (*(sbyte*)((nint)((void*)t) + 69) == 0)
		{
			bStepNoOutput = 0;
		}
		else
		{
			bStepNoOutput = 1;
		}
		byte b6 = bStepNoOutput;
		loggingCsvData.BStepNoOutput = b6 != 0;
		byte bDeviceCommentOutput;
		if (*(sbyte*)((nint)((void*)t) + 70) == 0)
		{
			bDeviceCommentOutput = 0;
		}
		else
		{
			bDeviceCommentOutput = 1;
		}
		byte b7 = bDeviceCommentOutput;
		loggingCsvData.BDeviceCommentOutput = b7 != 0;
		// The signed byte is cast straight to the enum, so a number the enum does not name passes
		// through unchanged.
		loggingCsvData.DeviceCommentDriveNo = (DeviceCommentDriveNo)(*(sbyte*)((nint)((void*)t) + 71));
		loggingCsvData.StrDeviceCommentFileName = Module1.hs((n*)((nint)((void*)t) + 72));
		byte bFileCommentOutput;
		if (*(sbyte*)((nint)((void*)t) + 80) == 0)
		{
			bFileCommentOutput = 0;
		}
		else
		{
			bFileCommentOutput = 1;
		}
		byte b8 = bFileCommentOutput;
		loggingCsvData.BFileCommentOutput = b8 != 0;
		loggingCsvData.StrFileComment = Module1.hu((o*)((nint)((void*)t) + 81));
		return loggingCsvData;
	}

	/// <summary>
	/// Fills the save block at t: name from 0 to 31, change type at 32, unaligned ints for line
	/// size at 33 and file size at 37, three flags at 41 to 43, file count at 44 and excess type at
	/// 48. Defaults go in first, then the values from src.
	/// </summary>
	internal unsafe static _LOGGINGSAVEDATASTRUCT* gl(_LOGGINGSAVEDATASTRUCT* t, LoggingSaveData src)
	{
		LoggingSaveData loggingSaveData = new LoggingSaveData();
		Module1.hn((l*)t, loggingSaveData.StrFileName);
		*(sbyte*)((nint)((void*)t) + 32) = (sbyte)loggingSaveData.FileChangeType;
		*(int*)((nint)((void*)t) + 33) = loggingSaveData.ILineSize;
		*(int*)((nint)((void*)t) + 37) = loggingSaveData.IFileSize;
		*(sbyte*)((nint)((void*)t) + 41) = (sbyte)(loggingSaveData.BFileAddName ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 42) = (sbyte)(loggingSaveData.BFileAddDate ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 43) = (sbyte)(loggingSaveData.BFileAddTime ? 1 : 0);
		*(int*)((nint)((void*)t) + 44) = loggingSaveData.IFileCount;
		*(sbyte*)((nint)((void*)t) + 48) = (sbyte)loggingSaveData.FileExcessType;
		Module1.hn((l*)t, src.StrFileName);
		*(sbyte*)((nint)((void*)t) + 32) = (sbyte)src.FileChangeType;
		// Only the size matching the change type comes from src. For Line, offset 37 keeps the
		// default file size; for Size, offset 33 keeps the default line size; any other type keeps
		// both defaults.
		switch (src.FileChangeType)
		{
		case FileChangeType.Line:
			*(int*)((nint)((void*)t) + 33) = src.ILineSize;
			break;
		case FileChangeType.Size:
			*(int*)((nint)((void*)t) + 37) = src.IFileSize;
			break;
		}
		*(sbyte*)((nint)((void*)t) + 41) = (sbyte)(src.BFileAddName ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 42) = (sbyte)(src.BFileAddDate ? 1 : 0);
		*(sbyte*)((nint)((void*)t) + 43) = (sbyte)(src.BFileAddTime ? 1 : 0);
		*(int*)((nint)((void*)t) + 44) = src.IFileCount;
		*(sbyte*)((nint)((void*)t) + 48) = (sbyte)src.FileExcessType;
		return t;
	}

	/// <summary>
	/// Inverse of gl. Both sizes are read regardless of the change type, so the one not chosen
	/// returns its default.
	/// </summary>
	internal unsafe static LoggingSaveData gm(_LOGGINGSAVEDATASTRUCT* t)
	{
		LoggingSaveData loggingSaveData = new LoggingSaveData();
		loggingSaveData.StrFileName = Module1.ho((l*)t);
		loggingSaveData.FileChangeType = (FileChangeType)(*(sbyte*)((nint)((void*)t) + 32));
		loggingSaveData.ILineSize = *(int*)((nint)((void*)t) + 33);
		loggingSaveData.IFileSize = *(int*)((nint)((void*)t) + 37);
		byte bFileAddName;
		if (*(sbyte*)((nint)((void*)t) + 41) == 0)
		{
			bFileAddName = 0;
		}
		else
		{
			bFileAddName = 1;
		}
		byte b = bFileAddName;
		loggingSaveData.BFileAddName = b != 0;
		byte bFileAddDate;
		if (*(sbyte*)((nint)((void*)t) + 42) == 0)
		{
			bFileAddDate = 0;
		}
		else
		{
			bFileAddDate = 1;
		}
		byte b2 = bFileAddDate;
		loggingSaveData.BFileAddDate = b2 != 0;
		byte bFileAddTime;
		if (*(sbyte*)((nint)((void*)t) + 43) == 0)
		{
			bFileAddTime = 0;
		}
		else
		{
			bFileAddTime = 1;
		}
		byte b3 = bFileAddTime;
		loggingSaveData.BFileAddTime = b3 != 0;
		loggingSaveData.IFileCount = *(int*)((nint)((void*)t) + 44);
		loggingSaveData.FileExcessType = (FileExcessType)(*(sbyte*)((nint)((void*)t) + 48));
		return loggingSaveData;
	}

	/// <summary>
	/// Encodes a first-layout record. 128 slots of 25 bytes fill 0 to 3199, then come the logging
	/// type at 3200, interval data from 3201, 128 index ints from 3271, trigger data from 3783, two
	/// line ints at 3842, the CSV block at 3850, the save block at 4445, the name at 4494 and the
	/// presence flag at 4526. For a null src only the flag is cleared and the rest of the buffer is
	/// untouched.
	/// </summary>
	internal unsafe static _LOGGINGSETTINGDATASTRUCT* gn(_LOGGINGSETTINGDATASTRUCT* t, LoggingSettingData src)
	{
		if (src == null)
		{
			*(sbyte*)((nint)((void*)t) + 4526) = 0;
			return t;
		}
		*(sbyte*)((nint)((void*)t) + 4526) = 1;
		// This first pass writes a default LoggingSettingData into every field before src
		// overwrites them.
		LoggingSettingData loggingSettingData = new LoggingSettingData();
		Module1.hn((l*)((nint)((void*)t) + 4494), loggingSettingData.StrLoggingName);
		int i = 0;
		_LOGGINGSETTINGDATASTRUCT* ptr = t;
		// ptr2 starts at the index array. 128 ints of 4 bytes end at 3271 + 512 = 3783, where the
		// trigger data begins.
		_LOGGINGSETTINGDATASTRUCT* ptr2 = (_LOGGINGSETTINGDATASTRUCT*)((nint)((void*)t) + 3271);
		// Walks both arrays together, so slot i lands at i*25 and its index at 3271 + i*4; for
		// example, i = 2 gives 50 and 3279. Both arrays must hold at least 128 elements.
		do
		{
			Module1.fz((_DEVICEDATASTRUCT*)ptr, loggingSettingData.DeviceDataArray[i]);
			*(int*)ptr2 = loggingSettingData.IDeviceDataIndexArray[i];
			i++;
			ptr = (_LOGGINGSETTINGDATASTRUCT*)((nint)ptr + 25);
			ptr2 = (_LOGGINGSETTINGDATASTRUCT*)((nint)ptr2 + 4);
		}
		while (i < 128);
		LoggingTypeData loggingTypeData = loggingSettingData.LoggingTypeData;
		*(sbyte*)((nint)((void*)t) + 3200) = (sbyte)loggingTypeData.LoggingType;
		Module1.gd((_LOGGINGINTERVALDATASTRUCT*)((nint)((void*)t) + 3201), loggingSettingData.LoggingIntervalData);
		Module1.gf((_LOGGINGTRIGGERDATASTRUCT*)((nint)((void*)t) + 3783), loggingSettingData.LoggingTriggerData);
		LoggingLineData loggingLineData = loggingSettingData.LoggingLineData;
		_LOGGINGLINEDATASTRUCT* ptr3 = (_LOGGINGLINEDATASTRUCT*)((nint)((void*)t) + 3842);
		// The line data is written as two ints at 3842 and 3846, defaults first and then values
		// from the settings object, ending at 3850 where the CSV block starts.
		LoggingLineData loggingLineData2 = new LoggingLineData();
		*(int*)ptr3 = loggingLineData2.IBeforeTriggerRecordLineValue;
		*(int*)((nint)ptr3 + 4) = loggingLineData2.IAfterTriggerRecordLineValue;
		*(int*)ptr3 = loggingLineData.IBeforeTriggerRecordLineValue;
		*(int*)((nint)ptr3 + 4) = loggingLineData.IAfterTriggerRecordLineValue;
		// The CSV block runs from 3850 to 4444 and the save block from 4445 to 4493, just before
		// the name field at 4494.
		Module1.gj((_LOGGINGCSVDATASTRUCT*)((nint)((void*)t) + 3850), loggingSettingData.LoggingCsvData);
		Module1.gl((_LOGGINGSAVEDATASTRUCT*)((nint)((void*)t) + 4445), loggingSettingData.LoggingSaveData);
		// Second pass: the same layout is written again from src, with the same 128-slot walk.
		Module1.hn((l*)((nint)((void*)t) + 4494), src.StrLoggingName);
		i = 0;
		ptr = t;
		ptr2 = (_LOGGINGSETTINGDATASTRUCT*)((nint)((void*)t) + 3271);
		do
		{
			Module1.fz((_DEVICEDATASTRUCT*)ptr, src.DeviceDataArray[i]);
			*(int*)ptr2 = src.IDeviceDataIndexArray[i];
			i++;
			ptr = (_LOGGINGSETTINGDATASTRUCT*)((nint)ptr + 25);
			ptr2 = (_LOGGINGSETTINGDATASTRUCT*)((nint)ptr2 + 4);
		}
		while (i < 128);
		loggingTypeData = src.LoggingTypeData;
		*(sbyte*)((nint)((void*)t) + 3200) = (sbyte)loggingTypeData.LoggingType;
		Module1.gd((_LOGGINGINTERVALDATASTRUCT*)((nint)((void*)t) + 3201), src.LoggingIntervalData);
		// Trigger data and line counts come from src only for DeviceData logging; otherwise the
		// defaults from the first pass remain at 3783 and 3842.
		if (src.LoggingTypeData.LoggingType == LoggingType.DeviceData)
		{
			Module1.gf((_LOGGINGTRIGGERDATASTRUCT*)((nint)((void*)t) + 3783), src.LoggingTriggerData);
			loggingLineData = src.LoggingLineData;
			ptr3 = (_LOGGINGLINEDATASTRUCT*)((nint)((void*)t) + 3842);
			loggingLineData2 = new LoggingLineData();
			*(int*)ptr3 = loggingLineData2.IBeforeTriggerRecordLineValue;
			*(int*)((nint)ptr3 + 4) = loggingLineData2.IAfterTriggerRecordLineValue;
			*(int*)ptr3 = loggingLineData.IBeforeTriggerRecordLineValue;
			*(int*)((nint)ptr3 + 4) = loggingLineData.IAfterTriggerRecordLineValue;
		}
		Module1.gj((_LOGGINGCSVDATASTRUCT*)((nint)((void*)t) + 3850), src.LoggingCsvData);
		Module1.gl((_LOGGINGSAVEDATASTRUCT*)((nint)((void*)t) + 4445), src.LoggingSaveData);
		return t;
	}

	/// <summary>
	/// Decodes a first-layout record with the same offsets gn writes. A cleared presence flag at
	/// 4526 returns null.
	/// </summary>
	internal unsafe static LoggingSettingData go(_LOGGINGSETTINGDATASTRUCT* t)
	{
		if (*(sbyte*)((nint)((void*)t) + 4526) == 0)
		{
			return null;
		}
		LoggingSettingData loggingSettingData = new LoggingSettingData();
		// The shared unit code page is set to the fixed value 932 before any string field of the
		// record is read.
		CSettingBinary.m_iUnitCodePage = 932;
		loggingSettingData.StrLoggingName = Module1.ho((l*)((nint)((void*)t) + 4494));
		int i = 0;
		_LOGGINGSETTINGDATASTRUCT* ptr = t;
		_LOGGINGSETTINGDATASTRUCT* ptr2 = (_LOGGINGSETTINGDATASTRUCT*)((nint)((void*)t) + 3271);
		do
		{
			// The arrays on the new object are indexed directly, so they must already hold at
			// least 128 elements.
			loggingSettingData.DeviceDataArray[i] = Module1.ga((_DEVICEDATASTRUCT*)ptr);
			loggingSettingData.IDeviceDataIndexArray[i] = *(int*)ptr2;
			i++;
			ptr = (_LOGGINGSETTINGDATASTRUCT*)((nint)ptr + 25);
			ptr2 = (_LOGGINGSETTINGDATASTRUCT*)((nint)ptr2 + 4);
		}
		while (i < 128);
		// Only the logging type byte at 3200 is restored into LoggingTypeData.
		LoggingTypeData loggingTypeData = new LoggingTypeData();
		loggingTypeData.LoggingType = (LoggingType)(*(sbyte*)((nint)((void*)t) + 3200));
		loggingSettingData.LoggingTypeData = loggingTypeData;
		loggingSettingData.LoggingIntervalData = Module1.ge((_LOGGINGINTERVALDATASTRUCT*)((nint)((void*)t) + 3201));
		loggingSettingData.LoggingTriggerData = Module1.gg((_LOGGINGTRIGGERDATASTRUCT*)((nint)((void*)t) + 3783));
		LoggingLineData loggingLineData = new LoggingLineData();
		loggingLineData.IBeforeTriggerRecordLineValue = *(int*)((nint)((void*)t) + 3842);
		// The two line ints are read back from 3842 and 3846, the same pair gn writes.
		loggingLineData.IAfterTriggerRecordLineValue = *(int*)((nint)((void*)t) + 3842 + 4);
		loggingSettingData.LoggingLineData = loggingLineData;
		loggingSettingData.LoggingCsvData = Module1.gk((_LOGGINGCSVDATASTRUCT*)((nint)((void*)t) + 3850));
		loggingSettingData.LoggingSaveData = Module1.gm((_LOGGINGSAVEDATASTRUCT*)((nint)((void*)t) + 4445));
		return loggingSettingData;
	}

	/// <summary>
	/// Encodes a second-layout record. It matches gn's layout through the name at 4494, then adds
	/// the code page as an int at 4526 to 4529 and moves the presence flag to 4530. A null src only
	/// clears that flag.
	/// </summary>
	internal unsafe static _LOGGINGSETTINGDATASTRUCT_VER2* gp(_LOGGINGSETTINGDATASTRUCT_VER2* t, LoggingSettingData src)
	{
		if (src == null)
		{
			*(sbyte*)((nint)((void*)t) + 4530) = 0;
			return t;
		}
		*(sbyte*)((nint)((void*)t) + 4530) = 1;
		// A code page of 0 in src is replaced by Encoding.Default.CodePage, so the stored value is
		// never 0 on this path; a nonzero value such as 65001 is stored as given.
		if (src.ICodePage == 0)
		{
			int* ptr = (int*)((nint)((void*)t) + 4526);
			*ptr = Encoding.Default.CodePage;
		}
		else
		{
			int* ptr = (int*)((nint)((void*)t) + 4526);
			*ptr = src.ICodePage;
		}
		// The shared unit code page takes the stored value before any string field of this record
		// is written below.
		CSettingBinary.m_iUnitCodePage = *(int*)((nint)((void*)t) + 4526);
		LoggingSettingData loggingSettingData = new LoggingSettingData();
		Module1.hn((l*)((nint)((void*)t) + 4494), loggingSettingData.StrLoggingName);
		int i = 0;
		_LOGGINGSETTINGDATASTRUCT_VER2* ptr2 = t;
		_LOGGINGSETTINGDATASTRUCT_VER2* ptr3 = (_LOGGINGSETTINGDATASTRUCT_VER2*)((nint)((void*)t) + 3271);
		do
		{
			Module1.fz((_DEVICEDATASTRUCT*)ptr2, loggingSettingData.DeviceDataArray[i]);
			*(int*)ptr3 = loggingSettingData.IDeviceDataIndexArray[i];
			i++;
			ptr2 = (_LOGGINGSETTINGDATASTRUCT_VER2*)((nint)ptr2 + 25);
			ptr3 = (_LOGGINGSETTINGDATASTRUCT_VER2*)((nint)ptr3 + 4);
		}
		while (i < 128);
		LoggingTypeData loggingTypeData = loggingSettingData.LoggingTypeData;
		*(sbyte*)((nint)((void*)t) + 3200) = (sbyte)loggingTypeData.LoggingType;
		Module1.gd((_LOGGINGINTERVALDATASTRUCT*)((nint)((void*)t) + 3201), loggingSettingData.LoggingIntervalData);
		Module1.gf((_LOGGINGTRIGGERDATASTRUCT*)((nint)((void*)t) + 3783), loggingSettingData.LoggingTriggerData);
		LoggingLineData loggingLineData = loggingSettingData.LoggingLineData;
		_LOGGINGLINEDATASTRUCT* ptr4 = (_LOGGINGLINEDATASTRUCT*)((nint)((void*)t) + 3842);
		LoggingLineData loggingLineData2 = new LoggingLineData();
		*(int*)ptr4 = loggingLineData2.IBeforeTriggerRecordLineValue;
		*(int*)((nint)ptr4 + 4) = loggingLineData2.IAfterTriggerRecordLineValue;
		*(int*)ptr4 = loggingLineData.IBeforeTriggerRecordLineValue;
		*(int*)((nint)ptr4 + 4) = loggingLineData.IAfterTriggerRecordLineValue;
		Module1.gj((_LOGGINGCSVDATASTRUCT*)((nint)((void*)t) + 3850), loggingSettingData.LoggingCsvData);
		Module1.gl((_LOGGINGSAVEDATASTRUCT*)((nint)((void*)t) + 4445), loggingSettingData.LoggingSaveData);
		// From here the record is rewritten from src, with the same order and offsets as gn's
		// second pass.
		Module1.hn((l*)((nint)((void*)t) + 4494), src.StrLoggingName);
		i = 0;
		ptr2 = t;
		ptr3 = (_LOGGINGSETTINGDATASTRUCT_VER2*)((nint)((void*)t) + 3271);
		do
		{
			Module1.fz((_DEVICEDATASTRUCT*)ptr2, src.DeviceDataArray[i]);
			*(int*)ptr3 = src.IDeviceDataIndexArray[i];
			i++;
			ptr2 = (_LOGGINGSETTINGDATASTRUCT_VER2*)((nint)ptr2 + 25);
			ptr3 = (_LOGGINGSETTINGDATASTRUCT_VER2*)((nint)ptr3 + 4);
		}
		while (i < 128);
		loggingTypeData = src.LoggingTypeData;
		*(sbyte*)((nint)((void*)t) + 3200) = (sbyte)loggingTypeData.LoggingType;
		Module1.gd((_LOGGINGINTERVALDATASTRUCT*)((nint)((void*)t) + 3201), src.LoggingIntervalData);
		// As in gn, trigger and line data come from src only for DeviceData logging; other types
		// keep the first-pass defaults.
		if (src.LoggingTypeData.LoggingType == LoggingType.DeviceData)
		{
			Module1.gf((_LOGGINGTRIGGERDATASTRUCT*)((nint)((void*)t) + 3783), src.LoggingTriggerData);
			loggingLineData = src.LoggingLineData;
			ptr4 = (_LOGGINGLINEDATASTRUCT*)((nint)((void*)t) + 3842);
			loggingLineData2 = new LoggingLineData();
			*(int*)ptr4 = loggingLineData2.IBeforeTriggerRecordLineValue;
			*(int*)((nint)ptr4 + 4) = loggingLineData2.IAfterTriggerRecordLineValue;
			*(int*)ptr4 = loggingLineData.IBeforeTriggerRecordLineValue;
			*(int*)((nint)ptr4 + 4) = loggingLineData.IAfterTriggerRecordLineValue;
		}
		Module1.gj((_LOGGINGCSVDATASTRUCT*)((nint)((void*)t) + 3850), src.LoggingCsvData);
		Module1.gl((_LOGGINGSAVEDATASTRUCT*)((nint)((void*)t) + 4445), src.LoggingSaveData);
		return t;
	}
}
