/*
 * Converts logging and project settings between managed objects and fixed-layout unmanaged
 * structures, with one method to write each structure and one to rebuild the object. Writers take
 * a structure pointer and a source object, fill the fields and return the same pointer so calls
 * can be chained. Many writers first store the values of a freshly constructed default object and
 * then overwrite them with the source's, so any field the source does not supply keeps its
 * default. Optional blocks carry a HasValue byte (0 or 1) that the readers turn back into null or
 * an object. Nested structures are reached by casting addresses and delegating to the matching
 * writer or reader.
 */
using SW1DNN_LLUTL = GalleRex.Elvivia.SW1DNN_LLUTL;
using System;
using System.Data.OleDb;
using GalleRex.Elvivia;
using DZClientlib2;

partial class Module1
{


	// 機能ごとのデータ
	unsafe internal static SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagExtendFunction* en( SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagExtendFunction* s, SW1DNN_LLUTL.Data.Detail.LoggingSettingData src ) 
	{

		// true の時
		bool tru = true;

		//=====================================================
		// 転送
		//=====================================================
		if( null != src.LoggingForwardSetting && src.LoggingForwardSetting.BTransferEnable == tru )
		{
			// フラグON
			s->Flag = (short)( s->Flag | (int)SW1DNN_LLUTL.Data.Common.ExtendFunction.Transfer );
			// Only the first extension slot carries the transfer data; el fills it from the
			// forward settings and writes nothing when transfer is disabled.
			el( &s->Individualclass, src.LoggingForwardSetting );
		}


		//=====================================================
		// ファイル保存形式
		//=====================================================
		if( (null != src.LoggingTypeData) && (src.LoggingTypeData.MemoryType == SW1DNN_LLUTL.Data.Common.MemoryType.EIndexDataRegister ))
		{
			// フラグON
			s->Flag = (short)( s->Flag | (int)SW1DNN_LLUTL.Data.Common.ExtendFunction.FileType );
			// The file-type data goes in the second slot, and el receives the whole settings
			// object rather than one sub-object.
			el( &s->Individualclass2, src );
		}


		// Flags are only ever ORed in, so bits already set in s->Flag stay set; ew clears the
		// slots but not Flag.
		return s;
	}


	
	// 機能ごとのデータ
	unsafe internal static SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting eo( SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagExtendFunction* s ) 
	{

		// Returned unchanged when the Transfer bit is clear, so callers always get an object and
		// never null.
		var ret = new SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();

		//=====================================================
		// 転送
		//=====================================================
		if( (uint)(s->Flag & (int)SW1DNN_LLUTL.Data.Common.ExtendFunction.Transfer) != 0 )
		{
			var strc = &s->Individualclass;

			ret = new SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
			UInt32 size = (uint)strc->IRealSize;

			if( size != 0 )
			{
				// The object is rebuilt only when a nonzero real size was stored; with size 0 the
				// default object from the line above is returned.
				ret = ll( (uint)(strc->IRealSize) );
			}
		}

		return ret;
	}


	/// <summary>
	/// 構造体から値をセットするメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagLoggingSettingDataStructVer6* ep( SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagLoggingSettingDataStructVer6* s, SW1DNN_LLUTL.Data.Detail.LoggingSettingData src ) 
	{
		// A null source leaves the whole structure untouched rather than clearing it.
		if ( null != src )
		{
			
			// The Ver6 structure is passed as a Ver1 pointer, so eh writes the fields that the two
			// layouts share at the start of the structure.
			eh( (SW1DNN_LLUTL.StructureDefine.UnitFileVer1.tagLoggingSettingDataStruct*)s, src );
			// The address of ExtendFunctionDatePtr is treated as the start of a tagExtendFunction
			// block, so the extension flags and slots are written in place at that field.
			en((SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagExtendFunction*)&s->ExtendFunctionDatePtr, src );
		}
		return s;
	}


	/// <summary>
	/// 構造体からクラスを生成して返すメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.Data.Detail.LoggingSettingData eq( SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagLoggingSettingDataStructVer6* s ) 
	{
		// ei builds the object from the leading Ver1 part, and the extension block is then read on
		// top of it.
		var ret = ei( (SW1DNN_LLUTL.StructureDefine.UnitFileVer1.tagLoggingSettingDataStruct*)s );

		var strc = (SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagExtendFunction*)&s->ExtendFunctionDatePtr;

		// Starts from a default forward setting, so the result is non-null even when the Transfer
		// bit is clear. Of the extension flags, only the Transfer bit is checked in this method.
		ret.LoggingForwardSetting = new SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
		//=====================================================
		// 転送設定
		//=====================================================
		if( (uint)(strc->Flag & (int)SW1DNN_LLUTL.Data.Common.ExtendFunction.Transfer) != 0 )
		{
			var strc2 = &strc->Individualclass;

			ret.LoggingForwardSetting = new SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
			UInt32 size = (uint)strc2->IRealSize;

			if( size != 0 )
			{
				// With IRealSize 0 the default set just above stays in place.
				ret.LoggingForwardSetting = ll( (uint)(strc2->IRealSize) );
			}
		}


		return ret;
	}
	


	// 全てクリアする
	unsafe internal static SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagExtendFunction* ew( SW1DNN_LLUTL.StructureDefine.UnitFileVer6.tagExtendFunction* s ) 
	{

		// Walks 16 consecutive slots of the Individualclass type starting at Individualclass (i
		// counts 15 down to 0), so it relies on the slots being laid out back to back in the
		// structure.
		var pStrc = &s->Individualclass;

		for( Int32 i = 15; i >= 0; --i )
		{
			pStrc->Function = 0;
			pStrc->IRealSize = 0;
			pStrc = pStrc + 1;
		}

		return s;
	}
	

	/// <summary>
	/// 構造体から値をセットするメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagBufferCapacityData* ex( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagBufferCapacityData* s, SW1DNN_LLUTL.Data.Detail.BufferCapacityData src ) 
	{

		// A null source marks the block as absent; IBufferCapacity keeps whatever bytes it held
		// before.
		if ( null == src )
		{
			s->HasValue = 0;
		}
		else
		{
			s->HasValue = 1;
			var parm = new SW1DNN_LLUTL.Data.Detail.BufferCapacityData();
			// The default capacity is written first and then overwritten by the source value, so
			// after this method the field always holds src.iBufferCapacity.
			s->IBufferCapacity = parm.iBufferCapacity;
			s->IBufferCapacity = src.iBufferCapacity;
		}
		return s;
	}


	/// <summary>
	/// 構造体からクラスを生成して返すメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.Data.Detail.BufferCapacityData ey( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagBufferCapacityData* s ) 
	{

		// HasValue 0 means the block was absent, which maps back to null as the inverse of ex.
		if ( s->HasValue == 0 )
		{
			return null;
		}
		else
		{
			var parm = new SW1DNN_LLUTL.Data.Detail.BufferCapacityData();
			parm.iBufferCapacity = s->IBufferCapacity;
			return parm;
		}
	}



	/// <summary>
	/// 構造体から値をセットするメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagAutoStartData* ez( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagAutoStartData* s, SW1DNN_LLUTL.Data.Detail.AutoStartData src ) 
	{

		// Unlike ex there is no null check, so src must not be null.
		var parm = new SW1DNN_LLUTL.Data.Detail.AutoStartData();
		s->BAutoStart = (sbyte)(parm.BAutoStart ? 1 : 0);
		s->BLoggingStop = (sbyte)(parm.BLoggingStop ? 1: 0);
		s->BTimerStop = (sbyte)(parm.BTimerStop ? 1 : 0);
		s->ITime = parm.ITime;
		s->BAutoStart = (sbyte)(src.BAutoStart ? 1 : 0);
		s->BLoggingStop = (sbyte)(src.BLoggingStop ? 1 : 0);
		s->BTimerStop = (sbyte)(src.BTimerStop ? 1 : 0);
		if( true == src.BTimerStop )	{	s->ITime = src.ITime;	}
		return s;
	}


	/// <summary>
	/// 構造体からクラスを生成して返すメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.Data.Detail.AutoStartData fa( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagAutoStartData* s ) 
	{
		// Any nonzero byte reads back as true, and ITime is read whatever BTimerStop holds.
		var ret = new SW1DNN_LLUTL.Data.Detail.AutoStartData();

		ret.BAutoStart = ( 0 == s->BAutoStart ? false : true );
		ret.BLoggingStop = ( 0 == s->BLoggingStop ) ? false : true;
		ret.BTimerStop = ( 0 == s->BTimerStop ) ? false : true;
		ret.ITime = s->ITime;
		return ret;
	}
	

	/// <summary>
	/// 構造体から値をセットするメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagSystemSettingData* fb( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagSystemSettingData* s, SW1DNN_LLUTL.Data.Detail.SystemSettingData src ) 
	{

		//==============================================================
		// コードページ
		//==============================================================
		s->ICodePage = SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().ProjectFileHeaderData.ICodePage;


		//==============================================================
		// バッファ容量設定データ
		//==============================================================
		SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagBufferCapacityData* pSsd = (SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagBufferCapacityData*)s;
		// Exactly 10 entries are written starting at the structure's own address, so
		// src.BufferCapacityDataArray needs at least 10 elements or indexing throws.
		for( int i = 0; i < 10; ++i )
		{
			// Each null element becomes HasValue 0, which fc turns back into a null element at the
			// same index.
			var parm = src.BufferCapacityDataArray[i];
			if ( null == parm )
			{
				pSsd->HasValue = 0;
			}
			else
			{
				pSsd->HasValue = 1;
				var bufferCapacityData = new SW1DNN_LLUTL.Data.Detail.BufferCapacityData();
				pSsd->IBufferCapacity = bufferCapacityData.iBufferCapacity;
				pSsd->IBufferCapacity = parm.iBufferCapacity;
			}
			// Advancing the pointer by one moves it forward by one whole tagBufferCapacityData
			// entry.
			++pSsd;
		}


		//==============================================================
		// 自動開始設定
		//==============================================================
		ez( &s->AutoStartData, src.AutoStartData );

		return s;
	}


	/// <summary>
	/// 構造体からクラスを生成して返すメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.Data.Detail.SystemSettingData fc( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagSystemSettingData* s ) 
	{
		var ret = new SW1DNN_LLUTL.Data.Detail.SystemSettingData();

		//==============================================================
		// バッファ容量設定データ
		//==============================================================
		SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagBufferCapacityData* pSsd = (SW1DNN_LLUTL.StructureDefine.ProjectFileVer1.tagBufferCapacityData*)s;
		// Reads the same 10 entries that fb wrote, assigning by index, so the new object's array
		// must already have 10 slots. ICodePage is not read back into the object.
		for( int i = 0; i < 10; ++i )
		{
			SW1DNN_LLUTL.Data.Detail.BufferCapacityData parm;
			if ( 0 == pSsd->HasValue )
			{
				parm = null;
			}
			else
			{
				parm = new SW1DNN_LLUTL.Data.Detail.BufferCapacityData();
				parm.iBufferCapacity = pSsd->IBufferCapacity;
			}
			ret.BufferCapacityDataArray[i] = parm;
			++pSsd;
		}


		//==============================================================
		// 自動開始設定
		//==============================================================
		ret.AutoStartData = fa( &s->AutoStartData );

		return ret;
	}
	

	/// <summary>
	/// 構造体から値をセットするメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT* fd( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT* s, SW1DNN_LLUTL.Data.Detail.OutputTypeData src ) 
	{

		// Defaults are written first, but all three fields are then replaced from src, so src must
		// not be null.
		var parm = new SW1DNN_LLUTL.Data.Detail.OutputTypeData();
		s->NumberCsvOutputType = (sbyte)(int)parm.NumberCsvOutputType;
		s->IDigit = parm.IDigit;
		s->NumberBinOutputType = (sbyte)(int)parm.NumberBinOutputType;
		// Enum values are stored as sbyte through an int cast, so only values from -128 to 127
		// survive the round trip through fe unchanged.
		s->NumberCsvOutputType = (sbyte)(int)src.NumberCsvOutputType;
		s->IDigit = src.IDigit;
		s->NumberBinOutputType = (sbyte)(int)src.NumberBinOutputType;
		return s;
	}


	/// <summary>
	/// 構造体からクラスを生成して返すメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.Data.Detail.OutputTypeData fe( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT* s ) 
	{
		var ret = new SW1DNN_LLUTL.Data.Detail.OutputTypeData();
		ret.NumberCsvOutputType = (SW1DNN_LLUTL.Data.Common.NumberCsvOutputType)(int)( s->NumberCsvOutputType );
		ret.IDigit = s->IDigit;
		ret.NumberBinOutputType = (SW1DNN_LLUTL.Data.Common.DataType)(int)( s->NumberBinOutputType );
		return ret;
	}
	

	/// <summary>
	/// 構造体から値をセットするメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._DEVICEDATASTRUCT* ff( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._DEVICEDATASTRUCT* s, SW1DNN_LLUTL.Data.Detail.DeviceData src ) 
	{

		// A null source only clears HasValue; fg then returns null without looking at the other
		// fields.
		if ( null == src )
		{
			s->HasValue = 0;
		}
		else
		{
			s->HasValue = 1;
			
			//
			// まずはデフォルトを入れる
			//
			var deviceData = new SW1DNN_LLUTL.Data.Detail.DeviceData();
			
			// The device-start string is written into a fixed buffer through the k pointer type,
			// and ic reads it back in fg.
			k* pDds = (k*)&s->StrDeviceStart;
			ib( pDds, deviceData.StrDeviceStart );
			
			s->DataType = (sbyte)(int)deviceData.DataType;
			s->ISize = (short)deviceData.ISize;

			// fd is given the device structure's own address as an output-type structure, so the
			// output-type fields are written through that reinterpreted pointer, the same fields
			// later set directly as s->NumberCsvOutputType and s->IDigit.
			fd( (SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT*)s, deviceData.OutputTypeData);
			
			//
			// ユーザー設定値も同じように入れる。
			//
			ib( pDds, src.StrDeviceStart );
			// The default DataType written above is always replaced, while ISize and the output
			// type are replaced only in the cases below.
			s->DataType = (sbyte)(int)( src.DataType );

			// Only bit and word devices take the user's size; for every other type the default
			// ISize stays.
			if ( src.DataType == SW1DNN_LLUTL.Data.Common.DataType.EBitDevice
				|| src.DataType == SW1DNN_LLUTL.Data.Common.DataType.EWordDevice	)
			{
				s->ISize = (short)( src.ISize );
			}

			// String, bit and word devices keep the default output type; every other type takes
			// the user's.
			if ( src.DataType != SW1DNN_LLUTL.Data.Common.DataType.EString
				&& src.DataType != SW1DNN_LLUTL.Data.Common.DataType.EBitDevice
				&& src.DataType != SW1DNN_LLUTL.Data.Common.DataType.EWordDevice	)
			{
				fd( (SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT*)s, src.OutputTypeData );
				// For a real value with src.IDigit 5, the CSV type and IDigit revert to the
				// defaults while NumberBinOutputType keeps the user's value set by fd.
				if( src.DataType == SW1DNN_LLUTL.Data.Common.DataType.EReal )
				{
					// 実数は出力タイプが@@.@@で固定にする。
					// 数はデフォルトのまま。
					var ota = new SW1DNN_LLUTL.Data.Detail.OutputTypeData();
					s->NumberCsvOutputType = (sbyte)(int)ota.NumberCsvOutputType;
					s->IDigit = ota.IDigit;
				}
			}
		}
		return s;
	}


	/// <summary>
	/// 構造体からクラスを生成して返すメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.Data.Detail.DeviceData fg( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._DEVICEDATASTRUCT* s ) 
	{

		// When HasValue is nonzero every field is read back, including the ISize and output-type
		// fields that ff may have left at their defaults.
		if ( 0 == s->HasValue )
		{
			return null;
		}


		var ret = new SW1DNN_LLUTL.Data.Detail.DeviceData();
		ret.StrDeviceStart = ic( (k*)&s->StrDeviceStart );
		ret.DataType = (SW1DNN_LLUTL.Data.Common.DataType)(int)( s->DataType );
		ret.ISize = (int)( s->ISize );
		var ota = new SW1DNN_LLUTL.Data.Detail.OutputTypeData();
		ota.NumberCsvOutputType = (SW1DNN_LLUTL.Data.Common.NumberCsvOutputType)(int)( s->NumberCsvOutputType );
		ota.IDigit = s->IDigit;
		ota.NumberBinOutputType = (SW1DNN_LLUTL.Data.Common.DataType)(int)( s->NumberBinOutputType );
		ret.OutputTypeData = ota;
		return ret;
	}


	/// <summary>
	/// 構造体から値をセットするメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGTYPEDATASTRUCT* fh( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGTYPEDATASTRUCT* s, SW1DNN_LLUTL.Data.Detail.LoggingTypeData src ) 
	{

		// No defaults and no null check, so src must not be null; fi reads the same two fields
		// back.
		s->LoggingType = (sbyte)(int)src.LoggingType;
		s->FileType = (sbyte)(int)src.FileType;
		return s;
	}


	/// <summary>
	/// 構造体からクラスを生成して返すメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.Data.Detail.LoggingTypeData fi( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGTYPEDATASTRUCT* s ) 
	{
		var ret = new SW1DNN_LLUTL.Data.Detail.LoggingTypeData();
		ret.LoggingType = (SW1DNN_LLUTL.Data.Common.LoggingType)(int)( s->LoggingType );
		ret.FileType = (SW1DNN_LLUTL.Data.Common.FileType)(int)( s->FileType );
		return ret;
	}


	/// <summary>
	/// 構造体から値をセットするメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGINTERVALDATASTRUCT* fj( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGINTERVALDATASTRUCT* s, SW1DNN_LLUTL.Data.Detail.LoggingIntervalData src ) 
	{

		// Every field is first given its default and then replaced from src, in the same order,
		// which leaves src's values in the structure; src must not be null.
		var parm = new SW1DNN_LLUTL.Data.Detail.LoggingIntervalData();
		s->LoggingIntervalType = (sbyte)(int)parm.LoggingIntervalType;
		s->IMilliSecond = parm.IMilliSecond;
		s->ISecond = parm.ISecond;
		s->BContinuous = (sbyte)(parm.BContinuous ? 1 : 0);
		s->BTimeDesignation = (sbyte)(parm.BTimeDesignation ? 1 : 0);
		s->BDetailedSetting = (sbyte)(parm.BDetailedSetting ? 1 : 0);
		s->BLoggingCollectionEndtiming = (sbyte)(parm.BLoggingCollectionEndtiming ? 1 : 0);
		s->BLoggingCollectionDevice = (sbyte)(parm.BLoggingCollectionDevice ? 1 : 0);
		s->BLoggingCollectionStep = (sbyte)(parm.BLoggingCollectionStep ? 1 : 0);
		id( (l*)&s->StrExpressionDevice, parm.StrExpressionDevice );
		s->ConditionalExpression2 = (sbyte)(int)parm.ConditionalExpression2;
		s->CardinalNumber = (sbyte)(int)parm.CardinalNumber;
		// pSv and pPgm are computed once and reused for both the default and the user write, since
		// the fields do not move.
		m* pSv = (m*)&s->StrConditionValue;
		ig( pSv, parm.StrConditionValue );
		n* pPgm = (n*)&s->StrProgram;
		ii( pPgm, parm.StrProgram );
		s->IStepNumber = parm.IStepNumber;
		s->ExecutionCondition = (sbyte)(int)parm.ExecutionCondition;
		s->BloggingIntervalStart = (sbyte)(parm.BloggingIntervalStart ? 1 : 0);
		s->BInterrupt = (sbyte)(parm.BInterrupt ? 1 : 0);
		s->IInterruptPointerNo = parm.IInterruptPointerNo;
		s->IInterruptMultiple = parm.IInterruptMultiple;
		s->DataType = (sbyte)(int)parm.DataType;
		s->ISize = parm.ISize;
		s->LoggingIntervalType = (sbyte)(int)( src.LoggingIntervalType );
		s->IMilliSecond = src.IMilliSecond;
		s->ISecond = src.ISecond;
		s->BContinuous = (sbyte)(src.BContinuous ? 1 : 0);
		s->BTimeDesignation = (sbyte)(src.BTimeDesignation ? 1 : 0);
		s->BDetailedSetting = (sbyte)(src.BDetailedSetting ? 1 : 0);
		s->BLoggingCollectionEndtiming = (sbyte)(src.BLoggingCollectionEndtiming ? 1 : 0);
		s->BLoggingCollectionDevice = (sbyte)(src.BLoggingCollectionDevice ? 1 : 0);
		s->BLoggingCollectionStep = (sbyte)(src.BLoggingCollectionStep ? 1 : 0);
		// id, ig and ii write the strings into fixed buffers through the l, m and n pointer types,
		// and ie, ih and ij in fk read them back.
		id( (l*)&s->StrExpressionDevice, src.StrExpressionDevice );
		s->ConditionalExpression2 = (sbyte)(int)( src.ConditionalExpression2 );
		s->CardinalNumber = (sbyte)(int)( src.CardinalNumber );
		ig( pSv, src.StrConditionValue );
		ii( pPgm, src.StrProgram );
		s->IStepNumber = src.IStepNumber;
		s->ExecutionCondition = (sbyte)(int)( src.ExecutionCondition );
		s->BloggingIntervalStart = (sbyte)(src.BloggingIntervalStart ? 1 : 0);
		s->BInterrupt = (sbyte)(src.BInterrupt ? 1 : 0);
		s->IInterruptPointerNo = src.IInterruptPointerNo;
		s->IInterruptMultiple = src.IInterruptMultiple;
		s->DataType = (sbyte)(int)( src.DataType );
		s->ISize = src.ISize;
		return s;
	}


	/// <summary>
	/// 構造体からクラスを生成して返すメソッド
	/// </summary>
	unsafe internal static SW1DNN_LLUTL.Data.Detail.LoggingIntervalData fk( SW1DNN_LLUTL.StructureDefine.ProjectFileVer1._LOGGINGINTERVALDATASTRUCT* s  ) 
	{
		// デフォルトを設定
		var ret = new SW1DNN_LLUTL.Data.Detail.LoggingIntervalData();

		// Although ret starts from defaults, every field listed here is overwritten from the
		// structure.
		ret.LoggingIntervalType = (SW1DNN_LLUTL.Data.Common.LoggingIntervalType)(int)( s->LoggingIntervalType );
		ret.IMilliSecond = s->IMilliSecond;
		ret.ISecond = s->ISecond;
		ret.BContinuous = ( 0 == s->BContinuous ) ? false : true;
		ret.BTimeDesignation = ( 0 == s->BTimeDesignation ) ? false : true;
		ret.BDetailedSetting = ( 0 == s->BDetailedSetting ) ? false : true;
		ret.BLoggingCollectionEndtiming = ( 0 == s->BLoggingCollectionEndtiming ) ? false : true;
		ret.BLoggingCollectionDevice = ( 0 == s->BLoggingCollectionDevice ) ? false : true;
		ret.BLoggingCollectionStep = ( 0 == s->BLoggingCollectionStep ) ? false : true;
		ret.StrExpressionDevice = ie( (l*)&s->StrExpressionDevice );
		ret.ConditionalExpression2 = (SW1DNN_LLUTL.Data.Common.ConditionalExpression2)(int)( s->ConditionalExpression2 );
		ret.CardinalNumber = (SW1DNN_LLUTL.Data.Common.PointType)(int)( s->CardinalNumber );
		m* pSv = (m*)&s->StrConditionValue;
		ret.StrConditionValue = ih( pSv );
		ret.StrProgram = ij( (n*)&s->StrProgram );
		ret.IStepNumber = s->IStepNumber;
		Int32 zc = s->ExecutionCondition;
		
		// A stored 0 is not cast directly but mapped to ToStep2. For example, a byte of 0 gives
		// ToStep2, while 3 gives (CollectionCondition)3.
		if( zc == 0 )
		{
			ret.ExecutionCondition = SW1DNN_LLUTL.Data.Common.CollectionCondition.ToStep2;
		}
		else
		{
			ret.ExecutionCondition = (SW1DNN_LLUTL.Data.Common.CollectionCondition)(int)( zc );
		}
		ret.BloggingIntervalStart = ( 0 == s->BloggingIntervalStart ) ? false : true;
		ret.BInterrupt = ( 0 == s->BInterrupt ) ? false : true;
		ret.IInterruptPointerNo = s->IInterruptPointerNo;
		ret.IInterruptMultiple = s->IInterruptMultiple;
		ret.DataType = (SW1DNN_LLUTL.Data.Common.DataType)(int)( s->DataType );
		ret.ISize = s->ISize;
		// If an expression device is set and the stored type is string, the type is changed to
		// EReal. A null from ie would also count as not equal to "" here.
		if ( ("" != ret.StrExpressionDevice )
			&& (SW1DNN_LLUTL.Data.Common.DataType.EString == ret.DataType) )
		{
			ret.DataType = SW1DNN_LLUTL.Data.Common.DataType.EReal;
		}
		return ret;
	}
}
