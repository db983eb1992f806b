using System;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.ModuleDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.Utility;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine
{
	public class CSettingBinary2 : IDisposable
	{
        public static Enum _setttingType;
        public static int m_iUnitCodePage; // コードページ
        public static LoggingSettingData loggingSettingData;

        // <summary>
        // value を 少数誤差の数値に変更してその値を返す
        // 参照渡しでないため、元の割合は変更しない
        // </summary>
        // <param name="value">変更分</param>
        // <returns>少数誤差分の数値</returns>
        private static double CalcValueOffset( string value )
	    {
			double valueInverse, valueOffset;

			int pos = value.LastIndexOf(".");			// 小数点の位置を算出
		    int posInverse ;							// 小数点の位置を反転させた位置

			if (pos != -1)							// 小数点が存在する場合
			{
				// Counts the characters after the last '.'. "12.34" has length 5 and its dot at 2,
				// giving 2.
				posInverse = value.Length - pos -1;
			}
			else									// 小数点が無い場合
			{
				posInverse = 0;
			}

			if(posInverse >0)			// 小数点の反転した位置が0より大きいの場合
			{
				posInverse = posInverse;
			}			
			else
			{
				posInverse = 0;					// 小数点の反転した位置を0にする
			}

		    valueInverse = 1;
			for(int i = 0; i < posInverse ; i++)
			{
                valueInverse = valueInverse * 10;
			}
			// Offset is 0.5 divided by 10 raised to the count of characters after the last '.', so
			// "12.34" gives 0.005, while "12" or "12." gives 0.5.
			valueOffset = 0.5 / valueInverse;		// 少数誤差分を計算する

		    return valueOffset;
		}


		// <summary>
		// 設定の上限値の計算結果を返す
		// </summary>
		// <param name="value">指定の数値</param>
		// <returns>指定の数値 + 少数誤差分の数値</returns>
		public static double GetUpperValue(string value)
		{
			double valueUpper, valueOffset;

			// Trimming before the offset is taken keeps trailing spaces from counting as fraction
			// digits.
			value = value.Trim();

			// On a parse failure an assert entry is recorded and 0.0 is returned, which callers
			// cannot tell from a parsed zero.
			if (!Double.TryParse(value, out valueUpper))
			{
				AssertInfo stAssertInfo = new AssertInfo("CSettingBinary", "GetUpperValue", "", "try parse error");
				DataManager.GetInstance().AddAssertInfo( stAssertInfo );
				return 0.0;
			}

		    valueOffset = CalcValueOffset(value);

			// "1.5" gives 1.55, the top of the half-digit tolerance.
			return (valueOffset + valueUpper);
		}


	    // <summary>
	    // 設定の下限値の計算結果を返す
	    // </summary>
	    // <param name="value">指定の数値</param>
	    // <returns>指定の数値 - 少数誤差分の数値</returns>
	    public static double GetLowerValue(string value)
	    {

			double valueLower, valueOffset;

			value = value.Trim();

			if (!Double.TryParse(value, out valueLower))
			{
				AssertInfo stAssertInfo = new AssertInfo("CSettingBinary", "GetLowerValue", "", "try parse error");
				DataManager.GetInstance().AddAssertInfo( stAssertInfo );
				return 0.0;
			}

		    valueOffset = CalcValueOffset(value);

			// "1.5" gives 1.45, the bottom of the half-digit tolerance.
			return (valueLower - valueOffset);
		}

	    [return: MarshalAs(UnmanagedType.U1)]
	    public static bool IsUnitPCFlg_FX5CPU(byte[] src)
        {
            return Module1.jx(src);
        }

	    [return: MarshalAs(UnmanagedType.U1)]
	    public static bool IsUnitPCFlg_RCPU(byte[] src)
        {
            return Module1.jy(src);
        }

        public static ushort GetFileVersion(byte[] src)
        {
            return Module1.ka(src);
        }

        public static int GetUnitFileType(byte[] src)
        {
            return Module1.js(src);
        }

        public static int GetUnitCommonFileSize()
        {
            return 142;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
	}
}
