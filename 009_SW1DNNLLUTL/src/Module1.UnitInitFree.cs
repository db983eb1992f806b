/*
 * Converts native, pointer-addressed logging structures into managed settings, and sets up or
 * releases the heap blocks those structures point to. LoadDeviceData walks a device table and
 * fills the device arrays of a LoggingSettingData. The Init* methods zero a pointer field, and the
 * matching Free* methods delete that block only when the field is non-zero. Pointers are kept as
 * 32-bit integers at fixed byte offsets.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer6;

internal partial class Module1
{
	/// <summary>
	/// The block at offset 8 holds one 24-byte type entry per device, followed by one 16-byte name
	/// entry per device. The device count is at offset 4. With 3 devices, the name entries start at
	/// byte 72. Nothing is read when src is null or the count is zero.
	/// </summary>
	internal unsafe static void LoadDeviceData(tagDeviceDataConStruct* s, LoggingSettingData src)
	{
        if (src != null)
        {
			byte* ptr = (byte*)(*(int*)((byte*)s + 8));
			ushort deviceCounts = *(ushort*)((byte*)s + 4);
			int num = 0;
			if (num < (int)deviceCounts)
			{
				int num2 = 0;
				// ptr2 points 2 bytes into the name entry, so the two code bytes are read at
				// ptr2-2 and ptr2-1.
				byte* ptr2 = ptr + deviceCounts * 24 + 2;
				byte* ptr3 = ptr + 6;
				for (; ; )
				{
					DeviceData deviceData = new DeviceData();
					// The stored type is one less than the DataType value, so a stored 2 gives
					// DataType 3.
					deviceData.DataType = (DataType)(sbyte)(*(ushort*)ptr3 + 1);
					DataManager.SetNumberOutputTypeInit2(deviceData.OutputTypeData, deviceData.DataType);
					deviceData.ISize = (int)(*(ushort*)(ptr3 + 2));
					// The subtraction is unsigned, so only stored types 1 to 6 pass. A stored 0
					// wraps to 65535 and is skipped.
					if ((ushort)(*(ushort*)ptr3 - 1) <= 5)
					{
						if (src.LoggingTypeData.FileType == FileType.Binary)
						{
							var outputType = deviceData.OutputTypeData;
                            // Codes outside 1 to 6 keep the binary output type set by
                            // SetNumberOutputTypeInit2.
                            switch ((int)(*(ushort*)(ptr3 + 4)))
							{
							case 1:
                                outputType.NumberBinOutputType = DataType.WordUnsigned;
								break;
							case 2:
                                outputType.NumberBinOutputType = DataType.WordSigned;
								break;
							case 3:
                                outputType.NumberBinOutputType = DataType.DoubleWordUnsigned;
								break;
							case 4:
                                outputType.NumberBinOutputType = DataType.DoubleWordSigned;
								break;
							case 5:
                                outputType.NumberBinOutputType = DataType.FloatSingle;
								break;
							case 6:
                                outputType.NumberBinOutputType = DataType.FloatDouble;
								break;
							}
						}
						else
						{
							OutputTypeData outputTypeData = deviceData.OutputTypeData;
                            // Text output reads the CSV output type at +4 and the digit count at
                            // +6 of the same entry.
                            outputTypeData.NumberCsvOutputType = (NumberCsvOutputType)(sbyte)(*(ushort*)(ptr3 + 4));
                            outputTypeData.IDigit = (int)(*(ushort*)(ptr3 + 6));
						}
					}
					EDeviceName2 edeviceName = new EDeviceName2();
                    edeviceName.cDevCode = *(ptr2 - 2); edeviceName.cExtCode = *(ptr2 - 1); edeviceName.wDevNo = (uint)(*(int*)ptr2); edeviceName.wExtNo = (uint)(*(int*)(ptr2 + 4));
                    edeviceName.wDevMod = *(ushort*)(ptr2 + 8); edeviceName.wDevModInfo = *(ushort*)(ptr2 + 10); edeviceName.wExtMod = *(ptr2 + 12); edeviceName.wExtModInfo = *(ptr2 + 13);
                    deviceData.StrDeviceStart = DataManager.ConvertToStringFromEDevCode2(edeviceName);
					IDisposable disposable = edeviceName as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
					// Entry i goes to slot i, and the index array gets the identity mapping. Both
					// arrays must hold at least the device count.
					src.DeviceDataArray[num2] = deviceData;
					src.IDeviceDataIndexArray[num2] = num2;
					num2++;
					ptr3 = ptr3 + 24;
					ptr2 = ptr2 + 16;
					// The count is read again from offset 4 on each pass.
					if (num2 >= (int)(*(ushort*)((byte*)s + 4)))
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Gives the pointer at offset 18 a known zero before use, so FreeTriggerData can tell whether
	/// anything was allocated.
	/// </summary>
	internal unsafe static tagLoggingTriggerDataStruct* InitTriggerData(tagLoggingTriggerDataStruct* s)
	{
		*(int*)((byte*)s + 18) = 0;
		return s;
	}

	/// <summary>
	/// The field is reset to zero after deletion, so a second call does nothing.
	/// </summary>
	internal unsafe static void FreeTriggerData(tagLoggingTriggerDataStruct* s)
	{
		uint num = (uint)(*(int*)((byte*)s + 18));
		if (num != 0u)
		{
			delete((void*)num);
			*(int*)((byte*)s + 18) = 0;
		}
	}

	internal unsafe static tagLoggingOutSettiong* InitOutSetting(tagLoggingOutSettiong* s)
	{
		*(int*)((byte*)s + 6) = 0;
		return s;
	}

	/// <summary>
	/// Only zeroes the pointer at offset 6. It does not delete the block.
	/// </summary>
	internal unsafe static void ClearOutSetting(tagLoggingOutSettiong* s)
	{
		if (*(int*)((byte*)s + 6) != 0)
		{
			*(int*)((byte*)s + 6) = 0;
		}
	}

	internal unsafe static tagLoggingSave* InitLoggingSave(tagLoggingSave* s)
	{
		*(int*)((byte*)s + 152) = 0;
		return s;
	}

	/// <summary>
	/// Same pattern as FreeTriggerData, using the pointer at offset 152.
	/// </summary>
	internal unsafe static void FreeLoggingSave(tagLoggingSave* s)
	{
		uint num = (uint)(*(int*)((byte*)s + 152));
		if (num != 0u)
		{
			delete((void*)num);
			*(int*)((byte*)s + 152) = 0;
		}
	}

	/// <summary>
	/// Each SetAdditionalInfo* method writes three shorts: a type code, a second value, and a zero.
	/// Every one returns 0.
	/// </summary>
	internal unsafe static int SetAdditionalInfoNone(tagAdditionalInfo* s)
	{
		*(short*)s = 0;
		*(short*)((byte*)s + 2) = 0;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	/// <summary>
	/// Differs from SetAdditionalInfoType1 only in writing 4 instead of 2 as the second short.
	/// </summary>
	internal unsafe static int SetAdditionalInfoType1Wide(tagAdditionalInfo* s)
	{
		*(short*)s = 1;
		*(short*)((byte*)s + 2) = 4;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	internal unsafe static int SetAdditionalInfoType1(tagAdditionalInfo* s)
	{
		*(short*)s = 1;
		*(short*)((byte*)s + 2) = 2;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	internal unsafe static int SetAdditionalInfoType2(tagAdditionalInfo* s)
	{
		*(short*)s = 2;
		*(short*)((byte*)s + 2) = 2;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	internal unsafe static int SetAdditionalInfoType3(tagAdditionalInfo* s)
	{
		*(short*)s = 3;
		*(short*)((byte*)s + 2) = 2;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	internal unsafe static int SetAdditionalInfoType4(tagAdditionalInfo* s)
	{
		*(short*)s = 4;
		*(short*)((byte*)s + 2) = 3;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	internal unsafe static int SetAdditionalInfoType5(tagAdditionalInfo* s)
	{
		*(short*)s = 5;
		*(short*)((byte*)s + 2) = 2;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	internal unsafe static int SetAdditionalInfoType6(tagAdditionalInfo* s)
	{
		*(short*)s = 6;
		*(short*)((byte*)s + 2) = 2;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	internal unsafe static int SetAdditionalInfoType7(tagAdditionalInfo* s)
	{
		*(short*)s = 7;
		*(short*)((byte*)s + 2) = 2;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	/// <summary>
	/// Type code 255 marks a string entry, and the string length goes in the second short.
	/// setString must be non-null.
	/// </summary>
	internal unsafe static int SetAdditionalInfoString(tagAdditionalInfo* s, string setString)
	{
		*(short*)s = 255;
		*(short*)((byte*)s + 2) = (short)setString.Length;
		*(short*)((byte*)s + 4) = 0;
		return 0;
	}

	/// <summary>
	/// Bit 0 of the first ushort governs the pointer at offset 4, and bit 1 governs the pointer at
	/// offset 10. Neither pointer nor flag is cleared afterward.
	/// </summary>
	internal unsafe static void FreeExtendFunction(tagExtendFunction* s)
	{
		if ((*(ushort*)s & 1) != 0)
		{
			uint num = (uint)(*(int*)((byte*)s + 4));
			if (num != 0u)
			{
				tagLoggingForwardSetting* ptr = (tagLoggingForwardSetting*)((void*)num);
				// jk runs on the forward setting before its memory is deleted.
				jk(ptr);
				delete(ptr);
			}
		}
		if ((*(ushort*)s & 2) != 0)
		{
			uint num = (uint)(*(int*)((byte*)s + 10));
			if (num != 0u)
			{
				delete((void*)num);
			}
		}
	}

	/// <summary>
	/// jk always runs. The memory is deleted only when bit 0 of t is set, and s is returned in both
	/// cases.
	/// </summary>
	internal unsafe static void* DestroyForwardSetting(tagLoggingForwardSetting* s, uint t)
	{
		jk(s);
		if ((t & 1u) != 0u)
		{
			delete(s);
		}
		return s;
	}

	internal unsafe static uint GetSettingDataSizeVer6(tagLoggingSettingDataStructVer6* s)
	{
		// Adds jl of the extend-function block at offset 538 to lh of the same struct, read
		// through the base structure layout.
		return jl((tagExtendFunction*)((byte*)s + 538)) + lh((tagLoggingSettingDataStruct*)s);
	}
}
