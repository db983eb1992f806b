/*
 * Converts unit logging settings between managed data objects and fixed-layout native structures
 * by reading and writing bytes at fixed offsets through raw pointers. GetLoggingCsvData and
 * GetLoggingSaveData decode bit flags and bounded strings into objects. SetLoggingSave writes a
 * save object back and skips the file-change fields in file transport mode. Each structure version
 * has a size calculator and release routines that follow 32-bit addresses stored in extension
 * blocks. The Ver8 helpers encode date-format text into 8-byte slots of kind and width records.
 * String decoding needs CSettingBinary.m_iUnitCodePage to be set first.
 */
using System;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using Ver1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;
using Ver4 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer4;
using Ver7 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer7;
using Ver8 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer8;

internal partial class Module1
{
	// LoggingCsvData取得
	internal static unsafe LoggingCsvData GetLoggingCsvData(Ver1.tagLoggingOutSettiong* t)
	{
		LoggingCsvData ret = new LoggingCsvData();
		// The file comment, trigger text and device comment file name are decoded with this code
		// page taken from shared static state.
		Encoding enc = Encoding.GetEncoding(CSettingBinary.m_iUnitCodePage);

		// ダイアログデータセット処理
		ret.BFileCommentOutput = ((*(ushort*)t >> 7) & 0x1) != 0;
		sbyte* pc1 = (sbyte*)((byte*)t + 2);
		// A zero first byte leaves StrFileComment unset. Otherwise at most 514 bytes are read,
		// stopping at the first zero.
		if (*pc1 != 0)
		{
			ret.StrFileComment = new string(pc1,
				0,
				(int)strnlen(pc1, 514u),
				enc);
		}

		ret.BDateOutput = ((*(ushort*)t >> 0) & 0x1) != 0;
		// The date format is read only when bit 0 is set, scanning at most 170 bytes from offset
		// 551.
		if (((*(ushort*)t >> 0) & 0x1) != 0)
		{
			sbyte* pd = (sbyte*)((byte*)t + 551);
			ret.StrDateFormat = new string(pd,
				0,
				(int)strnlen(pd, 170u));
		}
		ret.BDataCollectionIntervalOutput = ((*(ushort*)t >> 1) & 0x1) != 0;
		ret.BStepNoOutput = ((*(ushort*)t >> 2) & 0x1) != 0;
		ret.BProgramNameOutput = ((*(ushort*)t >> 3) & 0x1) != 0;
		ret.BTriggerOutput = ((*(ushort*)t >> 4) & 0x1) != 0;
		if (((*(ushort*)t >> 4) & 0x1) != 0)
		{
			sbyte* temp = (sbyte*)((byte*)t + 721);
			ret.StrTriggerOccurrence = new string(temp,
				0,
				(int)strnlen(temp, 34u),
				enc);
		}
		ret.BIndexOutput = ((*(ushort*)t >> 5) & 0x1) != 0;
		ret.BDeviceCommentOutput = ((*(ushort*)t >> 6) & 0x1) != 0;
		if (((*(ushort*)t >> 6) & 0x1) != 0)
		{
			// A drive number other than 0, 2 or 4 leaves DeviceCommentDriveNo at its default
			// value.
			switch (*(ushort*)((byte*)t + 755))
			{
			case 0:
				ret.DeviceCommentDriveNo = DeviceCommentDriveNo.Drive0;
				break;
			case 2:
				ret.DeviceCommentDriveNo = DeviceCommentDriveNo.Drive2;
				break;
			case 4:
				ret.DeviceCommentDriveNo = DeviceCommentDriveNo.Drive4;
				break;
			}
			*(sbyte*)((byte*)t + 765) = 0;
			sbyte* pc = (sbyte*)((byte*)t + 757);
			string str = new string(pc,
										0,
										(int)strnlen(pc, 14u),
										enc);
			char[] trimChars = { ' ' };
			ret.StrDeviceCommentFileName = str.TrimEnd(trimChars);
		}
		return ret;
	}

	// ファイル出力フォーマットSAVE構造体データセット
	internal static unsafe Ver1.tagLoggingSave* SetLoggingSave(Ver1.tagLoggingSave* t, LoggingSettingData src)
	{
		// A null source or missing save data leaves the structure untouched and returns the same
		// pointer.
		if ((src == null) || (src.LoggingSaveData == null)) return t;
		ik(src.LoggingSaveData.StrFileName, (sbyte*)t, 34);
		// In file transport mode the change type at offset 34 and the size at offset 35 are not
		// written, so their earlier contents stay.
		if (src.LoggingTypeData.LoggingType != LoggingType.LoggingFileTransportMode)
		{
			*(((byte*)t) + 34) = (byte)src.LoggingSaveData.FileChangeType;
		}
		if (src.LoggingTypeData.LoggingType != LoggingType.LoggingFileTransportMode)
		{
			// The change type just written decides the meaning of the int at offset 35: 0 stores
			// the line size, and any other value stores the file size.
			if (*(((byte*)t) + 34) == 0)
			{
				*(int*)(((byte*)t) + 35) = src.LoggingSaveData.ILineSize;
			}
			else
			{
				*(int*)(((byte*)t) + 35) = src.LoggingSaveData.IFileSize;
			}

		}
		*(sbyte*)(((byte*)t) + 39) = (sbyte)(
			(src.LoggingSaveData.BFileAddName ? 1 : 0) +
			((src.LoggingSaveData.BFileAddDate ? 1 : 0) << 1) +
			((src.LoggingSaveData.BFileAddTime ? 1 : 0) << 2));
		*(int*)(((byte*)t) + 40) = src.LoggingSaveData.IFileCount;

		// Outside transport mode, byte 44 holds the excess type; in transport mode it is cleared
		// to 0.
		if (src != null &&
			src.LoggingTypeData != null &&
			src.LoggingTypeData.LoggingType != LoggingType.LoggingFileTransportMode)
		{
			*(((byte*)t) + 44) = (byte)src.LoggingSaveData.FileExcessType;
		}
		else
		{
			*(sbyte*)(((byte*)t) + 44) = 0;
		}

		return t;
	}

	/// <summary>
	/// Reverses SetLoggingSave. In transport mode, FileChangeType, ILineSize and IFileSize keep
	/// their default values.
	/// </summary>
	internal static unsafe LoggingSaveData GetLoggingSaveData(Ver1.tagLoggingSave* t, LoggingSettingData src)
	{
		LoggingSaveData ret = new LoggingSaveData();
		// The file name is the first field, scanned for at most 34 bytes.
		ret.StrFileName = new string((sbyte*)t,
			0,
			(int)strnlen((sbyte*)t, 34u));
		if (LoggingType.LoggingFileTransportMode != src.LoggingTypeData.LoggingType)
		{
			ret.FileChangeType = (FileChangeType)(*(sbyte*)(((byte*)t) + 34));
			if (*(((byte*)t) + 34) == 0)
			{
				ret.ILineSize = (*(int*)(((byte*)t) + 35));
			}
			else
			{
				ret.IFileSize = (*(int*)(((byte*)t) + 35));
			}

		}
		// Bits 0, 1 and 2 of byte 39 hold add-name, add-date and add-time as packed by
		// SetLoggingSave, so a value of 5 means name and time.
		ret.BFileAddName = (*(((byte*)t) + 39) & 0x1) != 0;
		ret.BFileAddDate = ((*(((byte*)t) + 39) & 0x2) >> 1) != 0;
		ret.BFileAddTime = ((*(((byte*)t) + 39) & 0x4) >> 2) != 0;
		ret.IFileCount = *((int*)(((byte*)t) + 40));
		ret.FileExcessType = (FileExcessType)(*(sbyte*)(((byte*)t) + 44));
		return ret;
	}

	//＝＝＝バージョン差分のため　ver1用
	internal static unsafe uint GetLoggingSettingDataSizeVer1(Ver1.tagLoggingSettingDataStruct* t)
	{
		// The size is 1164 bytes, plus 8 for each item counted by the ushort at offset 218 and 10
		// for each counted at 220. Counts 3 and 2 give 1164 + 24 + 20 = 1208.
		return *(ushort*)((byte*)t + 218) * 8u + *(ushort*)((byte*)t + 218 + 2) * 10u + 1164u;
	}

	//----------------
	internal static unsafe void FreeExtendFunctionVer4(Ver4.tagExtendFunction* t)
	{
		//バージョン差分であちこち参照されていたので調停用の関数作っておく
		if (((*((ushort*)(t))) & 0x0001) != 0)
		{
			// Bit 0 of the flag word marks a forward setting whose address is stored as a 32-bit
			// value at offset 4. A zero address means nothing to release; otherwise hz is called
			// on it before delete.
			uint ofile = *((uint*)(((byte*)t + 4)));
			if (ofile != 0u)
			{
				Ver4.tagLoggingForwardSetting* ptr = (Ver4.tagLoggingForwardSetting*)ofile;
				hz(ptr);
				delete(ptr);
			}
		}

	}

	//移送・転送設定を破棄する
	internal static unsafe void* FreeLoggingForwardSettingVer4(Ver4.tagLoggingForwardSetting* t, uint freeType)
	{
		// hz is always called on the structure. Bit 0 of freeType decides whether the structure
		// itself is also deleted, and the same address is returned either way.
		hz(t);
		if ((freeType & 0x00000001) != 0)
		{
			delete(t);
		}
		return t;
	}

	internal static unsafe uint GetLoggingSettingDataSizeVer4(Ver4.tagLoggingSettingDataStructVer4* t)
	{
		// Same sum as the Ver1 size, plus the value ia returns for the extension block at offset
		// 1172.
		return *(ushort*)((byte*)t + 218) * 8u + ia((Ver4.tagExtendFunction*)((byte*)t + 1172)) + *(ushort*)((byte*)t + 218 + 2) * 10u + 1164u;
	}

	//----------------
	internal static unsafe void FreeExtendFunctionVer7(Ver7.tagExtendFunction* t)
	{
		//バージョン差分であちこち参照されていたので調停用の関数作っておく
		if (((*((ushort*)(t))) & 0x0001) != 0)
		{
			// Same layout and release order as the Ver4 routine, but calling ib.
			uint ofile = *((uint*)(((byte*)t + 4)));
			if (ofile != 0u)
			{
				Ver7.tagLoggingForwardSetting* ptr = (Ver7.tagLoggingForwardSetting*)ofile;
				ib(ptr);
				delete(ptr);
			}
		}

	}

	//移送・転送設定を破棄する
	internal static unsafe void* FreeLoggingForwardSettingVer7(Ver7.tagLoggingForwardSetting* t, uint freeType)
	{
		ib(t);
		if ((freeType & 0x00000001) != 0)
		{
			delete(t);
		}
		return t;
	}

	internal static unsafe uint GetLoggingSettingDataSizeVer7(Ver7.tagLoggingSettingDataStructVer4* t)
	{
		// Matches the Ver4 calculation, with ic applied to the extension block.
		return *(ushort*)((byte*)t + 218) * 8u + ic((Ver7.tagExtendFunction*)((byte*)t + 1172)) + *(ushort*)((byte*)t + 218 + 2) * 10u + 1164u;
	}

	//----------------
	internal static unsafe void FreeExtendFunctionVer8(Ver8.tagExtendFunction* t)
	{
		// Index of the next 6-byte entry after offset 4. Each set flag bit claims one entry, in
		// bit order.
		int nextStartByte = 0;
		//バージョン差分であちこち参照されていたので調停用の関数作っておく
		//移送・転送設定
		if (((*((ushort*)(t))) & 0x0001) != 0)
		{
			uint ofile = *((uint*)(((byte*)t + 4)));
			if (ofile != 0u)
			{
				Ver8.tagLoggingForwardSetting* ptr = (Ver8.tagLoggingForwardSetting*)ofile;
				id(ptr);
				delete(ptr);
			}
			nextStartByte = 1;
		}
		//そのPC上にあるファイルに保存
		if (((*((ushort*)(t))) & (0x0002)) != 0)
		{
			//そのPC上にあるファイルに保存するデータは構造体はらないので
			//ファイルのパスだけ破棄する
			uint apath = *((uint*)(((byte*)t + nextStartByte * 6 + 4)));
			if (0u != apath)
			{
				delete((void*)apath);
			}
			nextStartByte++;
		}
		//拡張ログ転送設定
		if (((*((ushort*)(t))) & (0x0004)) != 0)
		{
			// With flags 0x7 the forward setting sits at offset 4, the save path at 10 and this
			// entry at 16. With flags 0x4 alone, this entry is read from offset 4.
			uint apath = *((uint*)(((byte*)t + nextStartByte * 6 + 4)));
			if (0u != apath)
			{
				delete((void*)apath);
			}
		}
	}

	//移送・転送設定を破棄する
	internal static unsafe void* FreeLoggingForwardSettingVer8(Ver8.tagLoggingForwardSetting* t, uint freeType)
	{
		id(t);
		if ((freeType & 0x00000001) != 0)
		{
			delete(t);
		}
		return t;
	}

	//そのPC上にあるファイルに保存データを破棄する
	internal static unsafe void* FreeExtendSaveSetting(Ver8.tagExtendSaveSetting* t, uint freeType)
	{
		// Nothing inside is released first; only bit 0 of freeType decides whether the block is
		// deleted.
		if ((freeType & 0x00000001) != 0)
		{
			delete(t);
		}
		return t;
	}

	//拡張ログ転送データを破棄する
	internal static unsafe void* FreeExtendLoggingForwardSetting(Ver8.tagExtendLoggingForwardSetting* t, uint freeType)
	{
		if ((freeType & 0x00000001) != 0)
		{
			delete(t);
		}
		return t;
	}

	internal static unsafe uint GetLoggingSettingDataSizeVer8(Ver8.tagLoggingSettingDataStructVer8* t)
	{
		// Matches the Ver4 calculation, with ih applied to the extension block.
		return *(ushort*)((byte*)t + 218) * 8u + ih((Ver8.tagExtendFunction*)((byte*)t + 1172)) + *(ushort*)((byte*)t + 218 + 2) * 10u + 1164u;
	}

	//追加情報(NULL TERMINATED)セット
	internal static unsafe int SetTerminator(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x00;
		*((byte*)t + 1) = 0x00;
		*((byte*)t + 2) = 0x00;
		// Each Set helper writes a three-byte record of kind code, digit width and a zero byte,
		// then returns 0. This all-zero record ends a list, and SetMessageString uses kind 0xFF
		// with the text length as its width.
		return 0x00;
	}

	//年(YYYY)
	internal static unsafe int SetYear4(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x01;
		*((byte*)t + 1) = 0x04;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//年(YY)
	internal static unsafe int SetYear2(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x01;
		*((byte*)t + 1) = 0x02;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//月(MM)
	internal static unsafe int SetMonth(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x02;
		*((byte*)t + 1) = 0x02;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//日(DD)
	internal static unsafe int SetDay(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x03;
		*((byte*)t + 1) = 0x02;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//曜日(ddd)
	internal static unsafe int SetDayOfWeek(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x04;
		*((byte*)t + 1) = 0x03;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//時(hh)
	internal static unsafe int SetHour(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x05;
		*((byte*)t + 1) = 0x02;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//分(mm)
	internal static unsafe int SetMinute(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x06;
		*((byte*)t + 1) = 0x02;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//秒(ss)
	internal static unsafe int SetSecond(Ver8.tagAdditionalInformation* t)
	{
		*(byte*)t = 0x07;
		*((byte*)t + 1) = 0x02;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	internal static unsafe int SetIndex(Ver8.tagAdditionalInformation* t, int index)
	{
		*(byte*)t = 0x08;
		*((byte*)t + 1) = 0x02;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//追加メッセージ文字列
	internal static unsafe int SetMessageString(Ver8.tagAdditionalInformation* t, string setString)
	{
		*(byte*)t = 0xFF;
		*((byte*)t + 1) = (byte)setString.Length;
		*((byte*)t + 2) = 0x00;
		return 0x00;
	}

	//Dateの拡張ファイル保存日時のフォーマット
	internal static unsafe int SetExtendSaveDateFormat(Ver8.tagExtendSaveSetting* t, string strFormat)
	{
		// Records start at offset 78 in 8-byte slots. cnt counts the slots written, so the closing
		// records go at 78 + cnt * 8, the position ptr has reached.
		byte* ptr = (byte*)t + 78;
		string tmpString1 = "";
		int cnt = 0;
		bool textFlg = false;

		string tmpFormat = strFormat;
		//空でない時だけ処理する
		while (tmpFormat.Length > 0)
		{
			// A double quote toggles literal mode and is itself dropped, so quoted letters such as
			// "YY" stay as text instead of becoming a year token.
			if (tmpFormat.StartsWith("\""))
			{
				tmpFormat = tmpFormat.Substring(1);
				textFlg = !textFlg;
			}
			else if (textFlg == true)
			{
				tmpString1 += tmpFormat[0];
				tmpFormat = tmpFormat.Substring(1);
			}
			else
			{
				// Matching is case-sensitive: MM is month and mm is minute, DD is day and ddd is
				// weekday. YYYY is tested before YY so a four-digit year is not split into
				// two-digit years.
				bool YYYY = tmpFormat.StartsWith("YYYY");
				bool YY = tmpFormat.StartsWith("YY");
				bool MM = tmpFormat.StartsWith("MM");
				bool DD = tmpFormat.StartsWith("DD");
				bool ddd = tmpFormat.StartsWith("ddd");
				bool hh = tmpFormat.StartsWith("hh");
				bool mm = tmpFormat.StartsWith("mm");
				bool ss = tmpFormat.StartsWith("ss");

				if (YYYY == false &&
					YY == false &&
					MM == false &&
					DD == false &&
					ddd == false &&
					hh == false &&
					mm == false &&
					ss == false
					)
				{
					// Characters that start no token build up into one literal run. The run is
					// flushed as a single 0xFF record when the next token or the end of the format
					// is reached.
					tmpString1 += tmpFormat[0];
					tmpFormat = tmpFormat.Substring(1);
				}
				else
				{
					if (tmpString1.Length > 0)
					{
						SetMessageString((Ver8.tagAdditionalInformation*)ptr, tmpString1);
						cnt++;
						ptr += 8;
						tmpString1 = "";
					}

					if (YYYY == true)
					{
						*ptr = 0x01;
						*(ptr + 1) = 0x04;
						*(ptr + 2) = 0x00;
						cnt++;
						ptr += 8;
						tmpFormat = tmpFormat.Substring(4);
					}
					else if (YY == true)
					{
						*ptr = 0x01;
						*(ptr + 1) = 0x02;
						*(ptr + 2) = 0x00;
						cnt++;
						ptr += 8;
						tmpFormat = tmpFormat.Substring(2);
					}
					else if (MM == true)
					{
						*ptr = 0x02;
						*(ptr + 1) = 0x02;
						*(ptr + 2) = 0x00;
						cnt++;
						ptr += 8;
						tmpFormat = tmpFormat.Substring(2);
					}
					else if (DD == true)
					{
						*ptr = 0x03;
						*(ptr + 1) = 0x02;
						*(ptr + 2) = 0x00;
						cnt++;
						ptr += 8;
						tmpFormat = tmpFormat.Substring(2);
					}
					else if (ddd == true)
					{
						*ptr = 0x04;
						*(ptr + 1) = 0x03;
						*(ptr + 2) = 0x00;
						cnt++;
						ptr += 8;
						tmpFormat = tmpFormat.Substring(3);
					}
					else if (hh == true)
					{
						*ptr = 0x05;
						*(ptr + 1) = 0x02;
						*(ptr + 2) = 0x00;
						cnt++;
						ptr += 8;
						tmpFormat = tmpFormat.Substring(2);
					}
					else if (mm == true)
					{
						*ptr = 0x06;
						*(ptr + 1) = 0x02;
						*(ptr + 2) = 0x00;
						cnt++;
						ptr += 8;
						tmpFormat = tmpFormat.Substring(2);
					}
					else if (ss == true)
					{
						*ptr = 0x07;
						*(ptr + 1) = 0x02;
						*(ptr + 2) = 0x00;
						cnt++;
						ptr += 8;
						tmpFormat = tmpFormat.Substring(2);
					}
				}
			}
		}
		// "YYYY/MM" writes the year at 78, a one-character literal at 86, the month at 94 and the
		// terminator at 102. An empty format writes only the terminator at 78.
		if (tmpString1.Length > 0)
		{
			*((byte*)t + 78 + cnt * 8) = 0xFF;
			*((byte*)t + 78 + cnt * 8 + 1) = (byte)tmpString1.Length;
			*((byte*)t + 78 + cnt * 8 + 2) = 0x00;
			cnt++;
		}
		*((byte*)t + 78 + cnt * 8) = 0x00;
		*((byte*)t + 78 + cnt * 8 + 1) = 0x00;
		*((byte*)t + 78 + cnt * 8 + 2) = 0x00;
		return 0;
	}

	internal static unsafe ExtendLoggingForwardSetting GetExtendLoggingForwardSetting(Ver8.tagExtendLoggingForwardSetting* t)
	{
		ExtendLoggingForwardSetting ret = new ExtendLoggingForwardSetting();

		// Only the first byte of the structure is read.
		ret.BExtendForwardSetting = *((byte*)t);

		return ret;
	}

	internal static unsafe int CopyDeviceCommentFile(sbyte* _Dest, sbyte* _Source)
	{
		// The destination is assumed to hold 34 bytes, and the result of strcpy_s is returned
		// unchanged.
		return strcpy_s(_Dest, 34u, _Source);
	}
}
