/*
 * Checks one device name for the RCPU family and, if it is valid, gives the name of the last
 * device in a block of `points` devices. CheckDevice_RCPU upper-cases the text and has the
 * DataManager singleton convert it into an EDeviceName2 code. It copies the code's modification
 * words into a DeviceInfo and rebuilds a name from the code with ConvertToDeviceName2. Names with
 * indirect or index qualification are then refused, and the check mode adds more refusals. The
 * rebuilt name is tried against a chain of anchored regular expressions, one per device family.
 * The first family that matches fills the DeviceInfo, checks the start and end numbers against
 * DataManagerCheck2Define limits and formats deviceEnd. A name that no pattern matches ends as an
 * error.
 */
using System;
using System.Text.RegularExpressions;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
	/// <summary>
	/// データ管理クラス
	/// </summary>
	public partial class DataManager
	{
		/// <summary>
		/// デバイスチェック(RCPU)
		/// </summary>
		/// <param name="device">デバイス</param>
		/// <param name="points">ポイント数</param>
		/// <param name="mode">チェックモード</param>
		/// <param name="deviceEnd">最終デバイス</param>
		/// <param name="deviceInfo">デバイス情報</param>
		/// <returns>チェック結果</returns>
		private static DataManagerCheckResult CheckDevice_RCPU(string device, int points, DeviceCheckMode mode, out string deviceEnd, out DeviceInfo deviceInfo)
		{
			// deviceEnd is assigned only just before a successful return in the family branches
			// below. After any error it is still null, and the empty-input return also leaves it
			// null.
			deviceEnd = null;
			// A new DeviceInfo is handed out on every path, failures included. Fields filled
			// before an error keep their values, so a caller has to go by the returned result, not
			// by whether deviceInfo looks populated.
			deviceInfo = new DeviceInfo();

			// Holds the argument exactly as given until a matching branch overwrites it with the
			// normalised name. A failure before that point leaves the raw text here.
			deviceInfo.StrDevice = device;

			// Null or empty input returns the same no-argument result that the success paths
			// return. It does so without touching the DataManager and with deviceEnd still null.
			if(string.IsNullOrEmpty(device))
			{
				// Same construction as every successful return below, so the result alone does not
				// tell a caller that no device was checked.
				return new DataManagerCheckResult();
			}

			// This upper-cased copy is only passed to ConvertToEDevCodeFromString. After a
			// successful conversion strDevice is replaced by the name from ConvertToDeviceName2,
			// before any pattern or mode check runs.
			string strDevice = device.ToUpper();

			// Prefix for indirect designation. It becomes "@" only when the low two bits of the
			// device-modification word are set, and is otherwise empty.
			string strIndirectAssignment = "";
			// Qualifier kind ("Z", "LZ" or empty) decoded from the device-modification word. Every
			// family format uses it on the device-number part.
			string strIndexQualification = "";
			// Decimal text of the qualifier number that goes with strIndexQualification.
			string strIndexQualificationDevice = "";
			// The _Ext2 pair has the same meaning but is decoded from the extension-modification
			// word. Only the two-part branches (BL\, J\, U\) apply it, to the part before the
			// backslash.
			string strIndexQualification_Ext2 = "";
			string strIndexQualificationDevice_Ext2 = "";
		
		
			// Receives the code produced from the text. Its fields are copied into deviceInfo only
			// after the conversion returns zero.
			EDeviceName2 edev2 = new EDeviceName2();

			// The method is static but does all its conversion work through the shared DataManager
			// instance.
			DataManager dataManager = DataManager.GetInstance();

			// Invoked on the same instance just before the text-to-code conversion call.
			dataManager.StartUseDNavi();

			// A return of 0 is treated as success. Any other value goes to the else branch at the
			// end of this block, which returns the error result.
			if(dataManager.ConvertToEDevCodeFromString(strDevice, ref edev2) == 0)	// 引数strDeviceは大文字小文字OK
			{
				// The converted fields are cast to int and stored in deviceInfo. Later checks read
				// them, for example the High-mode test on IIntermediateCodeExtension and the 0x30
				// test on IDeviceModification2.
				deviceInfo.IExtensionDeviceNo2 = (int)(edev2.wExtNo);
				deviceInfo.IIntermediateCodeDevice = (int)(edev2.cDevCode);
				deviceInfo.IIntermediateCodeExtension = (int)(edev2.cExtCode);

				/// デバイス修飾
				deviceInfo.IDeviceModification2 = (int)(edev2.wDevMod);

				/// デバイス修飾情報
				deviceInfo.IDeviceModificationInfo2 = (int)(edev2.wDevModInfo);

				/// 拡張修飾情報
				deviceInfo.IExtensionModification2 = (int)(edev2.wExtMod);

				/// 拡張修飾情報
				deviceInfo.IExtensionModificationInfo2 = (int)(edev2.wExtModInfo);

				/// 間接
				if((deviceInfo.IDeviceModification2 & 0x3) > 0)
				{
					// Either of the two low bits of the device-modification word marks indirect
					// designation. For example, a wDevMod of 0x1, 0x2 or 0x3 all set the flag and
					// the "@" prefix.
					deviceInfo.BIndirectAssignment = true;
					strIndirectAssignment = "@";
				}
				
				/// 修飾あり
				if((deviceInfo.IDeviceModification2 & 0x300) > 0)
				{
					// Bits 0x300 flag index qualification. The qualifier number is bits 10–15 of
					// wDevModInfo: wDevModInfo 0x1400 gives (0x1400 & 0xFC00) >> 10 = 5. Its kind
					// is decided by the 0x7000 field of wDevMod.
					deviceInfo.BIndexQualification = true;

					// インデックス修飾値
					long inteval = (deviceInfo.IDeviceModificationInfo2 & 0xfc00) >> 10;

					// Z修飾/LZ修飾
					if((deviceInfo.IDeviceModification2 & 0x7000) == 0)
					{
						// The 0x7000 field being all zero selects a Z qualifier. A number above
						// Z_MAX returns the error result at once, before the RCPU refusal further
						// down.
						strIndexQualification = "Z";
						if(inteval > DataManagerCheck2Define.Z_MAX)
						{
							return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
						}
					}
					else if((deviceInfo.IDeviceModification2 & 0x7000) == 0x3000)
					{
						// The value 0x3000 in that field selects LZ, which is bounded by LZ_MAX
						// instead of Z_MAX.
						strIndexQualification = "LZ";
						if(inteval > DataManagerCheck2Define.LZ_MAX)
						{
							return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
						}
					}
					else
					{
						// Any other value in the 0x7000 field keeps BIndexQualification set but
						// leaves the kind empty. Only the number text is recorded.
						strIndexQualification = "";
					}
					// The number is written in decimal whatever the kind, so the example value 5
					// becomes "5".
					strIndexQualificationDevice = string.Format("{0}", inteval);
				}

				/// 修飾あり２
				if((deviceInfo.IExtensionModification2 & 0x3) > 0)
				{
					// The extension word uses a narrower layout: flag in bits 0x3, kind in bits
					// 0x70 and number in the low six bits of wExtModInfo. For example, wExtModInfo
					// 0x25 gives 37. This sets the same BIndexQualification flag as the device
					// word.
					deviceInfo.BIndexQualification = true;

					// インデックス修飾値
					long inteval = deviceInfo.IExtensionModificationInfo2 & 0x3f;

					// Z修飾/LZ修飾
					if((deviceInfo.IExtensionModification2 & 0x70) == 0)
					{
						// Same Z/LZ choice as above: 0 in the 0x70 field means Z and 0x30 means
						// LZ. The results go into the _Ext2 strings, and the same Z_MAX and LZ_MAX
						// bounds apply.
						strIndexQualification_Ext2 = "Z";
						if(inteval > DataManagerCheck2Define.Z_MAX)
						{
							return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
						}
					}
					else if((deviceInfo.IExtensionModification2 & 0x70) == 0x30)
					{
						strIndexQualification_Ext2 = "LZ";
						if(inteval > DataManagerCheck2Define.LZ_MAX)
						{
							return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
						}
					}
					else
					{
						// Other values in the 0x70 field leave the _Ext2 kind empty while the flag
						// stays set.
						strIndexQualification_Ext2 = "";
					}
					strIndexQualificationDevice_Ext2 = string.Format("{0}", inteval);
				}

				// ConvertToDeviceName2 rebuilds a name from the converted code. Any exception it
				// raises is caught and turned into the common error result, so this call never
				// makes the method throw.
				try
				{
					// From here on strDevice is the rebuilt name, not the caller's text. Every
					// mode pattern and family pattern below tests this converted form.
					strDevice = ConvertToDeviceName2(edev2);

					// A null or empty rebuilt name is treated as a failed conversion.
					if(string.IsNullOrEmpty(strDevice))
					{
						return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
					}
				}
				catch(System.Exception)
				{
					// The exception itself is discarded, so its message is not passed on to the
					// caller.
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
			}
			else
			{
				// A nonzero return from ConvertToEDevCodeFromString means the text was not
				// recognised as a device.
				return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
			}

			/// RCPUは修飾不可
			if(deviceInfo.BIndexQualification)
			{
				// Index qualification from either modification word is refused for this CPU
				// family. The decoding above still runs first, so an out-of-range qualifier number
				// fails there, with the same error value.
				return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
			}
			// Indirect designation is refused here as well. After these two checks the remaining
			// code handles only names that carry neither flag.
			if(deviceInfo.BIndirectAssignment)
			{
				return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
			}

			// The mode adds refusals before any family branch runs. Low refuses the TC/CC group
			// and all DX/DY names, and Mid adds nothing. High refuses those plus some
			// modification, extension-code and Z/LZ cases. Any other mode value adds no refusal.
			if(mode == DeviceCheckMode.Low)
			{
				// Matches TC, CC, STC, LTC, LCC or LSTC followed by 1–9 decimal digits, for
				// example "TC10" or "LSTC0". These names would otherwise succeed in their own
				// branches further down.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(TC|CC|STC|LTC|LCC|LSTC)([0-9]{1,9})$");
				if(m.Success)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// DX/DY with 1–5 hex digits covers every number the DX/DY branch accepts (1–4
				// digits), so no plain DX/DY name succeeds in Low mode. K-digit forms such as
				// "K4DX0" start with K and are not caught here.
				m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(DX|DY)([0-9A-F]{1,5})$");
				if(m.Success)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
			}
			else if(mode == DeviceCheckMode.Mid)
			{
			}
			else if(mode == DeviceCheckMode.High)
			{
				// High mode also refuses a device-modification word with either of the 0x30 bits
				// set. This test reads the word saved on deviceInfo, not the rebuilt name.
				if((deviceInfo.IDeviceModification2 & 0x30) > 0)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// Intermediate extension codes 208 through 210, both ends included, are refused in
				// High mode.
				if(deviceInfo.IIntermediateCodeExtension >= 208 && deviceInfo.IIntermediateCodeExtension <= 210)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// The same two name refusals as in Low mode follow, so TC/CC-group and DX/DY names
				// also fail in High mode.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(TC|CC|STC|LTC|LCC|LSTC)([0-9]{1,9})$");
				if(m.Success)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(DX|DY)([0-9A-F]{1,5})$");
				if(m.Success)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// High mode also refuses Z and LZ names with one or two digits. As a result, the Z
				// and LZ branches near the end can succeed only when mode is not High.
				m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(Z|LZ)([0-9]{1,2})$");
				if(m.Success)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
			}
			/// L、F、V
			if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(L|F|V)([0-9]{1,5})$"))
			{
				// Branches are tried in order and the first anchored match wins. Each branch runs
				// its pattern twice: once in the IsMatch test and once here to get the groups.
				// Here group 1 is the family prefix and group 2 the decimal number.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(L|F|V)([0-9]{1,5})$");

				// The format keeps the prefix as literal text and leaves {0} for the number. The
				// same string then produces both the normalised start name and deviceEnd.
				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				// AddStringQualification receives the format together with the indirect marker and
				// the device-part qualifier strings gathered at the top.
				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				// BNormalOnly and BBitExpression are cleared for this plain bit family. The
				// K-digit, two-part and dotted branches further down set them instead.
				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				// Parsed in base 10. The pattern allows at most five digits, so the value always
				// fits in an int.
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Bit;

				// The limit is an inclusive maximum: a number equal to it passes and one above it
				// fails.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.L_F_V_MAX;
		
				// Rebuilding from the parsed number drops leading zeros, so a name reaching here
				// as "L007" is stored as "L7".
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				// The four parts split the name into link prefix, digit designation,
				// device-plus-number and bit suffix. A simple family fills only the
				// device-plus-number part, copied verbatim from the match, so it keeps any leading
				// zeros.
				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				// A start number above the maximum fails before the end number is computed.
				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// The block is `points` devices starting at IDeviceNo, so its last number is
				// IDeviceNo + points - 1. L100 with points 10 ends at L109, and with points 1 the
				// end equals the start.
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				// Only the upper bound is compared. With points 0 the end falls one below the
				// start (L100 gives L99), and this check does not refuse it.
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// deviceEnd uses the same format as StrDevice, so it carries the same prefix and
				// any qualifier text.
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				// The no-argument result signals success, the same value returned for empty input
				// at the top.
				return new DataManagerCheckResult();
			}
			/// TS、TC、CS、CC、STS、STC
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(TS|TC|CS|CC|STS|STC)([0-9]{1,7})$"))
			{
				// Six prefixes with 1–7 decimal digits. TC, CC and STC succeed only when mode is
				// neither Low nor High, because both of those modes refused them earlier. TS, CS
				// and STS are not affected by the mode checks.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(TS|TC|CS|CC|STS|STC)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Bit;

				// One maximum covers all six prefixes, so TS, TC, CS, CC, STS and STC have the
				// same highest number.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.TS_TC_CS_CC_STS_STC_MAX;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// TS10 with points 5 ends at TS14.
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// LTS、LTC、LSTS、LSTC
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(LTS|LTC|LSTS|LSTC)([0-9]{1,7})$"))
			{
				// LTC and LSTC again pass only outside Low and High modes, while LTS and LSTS are
				// not affected. The digits must follow the prefix directly, so "LTS5" cannot be
				// taken by the later LT|LST pattern.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(LTS|LTC|LSTS|LSTC)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Bit;

				// The four long-timer-style prefixes share this single limit.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.LTS_LTC_LSTS_LSTC_MAX;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// LCS、LCC
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(LCS|LCC)([0-9]{1,7})$"))
			{
				// LCC is one of the names Low and High refuse, and LCS is not. Both use
				// LCS_LCC_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(LCS|LCC)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Bit;

				// A start of LCS_LCC_MAX with points 2 fails the end check below, because the end
				// is one above the limit.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.LCS_LCC_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// SM
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(SM)([0-9]{1,5})$"))
			{
				// SM takes at most five decimal digits. Its limit SM_MAX is reused by the K-digit
				// SM branches later on.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(SM)([0-9]{1,5})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SM_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// M
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(M)([0-9]{1,9})$"))
			{
				// M allows up to nine decimal digits, the widest decimal field here. 999999999
				// still fits in an int, so the Convert.ToInt32 call below cannot overflow.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(M)([0-9]{1,9})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Bit;

				// The K-digit M branches check against this same M_MAX.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.M_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// X、Y
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(X|Y)([0-9A-F]{1,4})$"))
			{
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(X|Y)([0-9A-F]{1,4})$");

				// A hexadecimal family: {0:X} prints the number back in uppercase hex without
				// leading zeros.
				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				// Parsed in base 16, so "X1F" gives 31.
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				// The K-digit X/Y branches also use this constant, while the plain DX/DY branch
				// uses DX_DY_MAX.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.X_Y_DX_DY_MAX;

				// Unlike the decimal branches, StrDevice is built from the caller's original
				// device argument, not upper-cased and not rebuilt, passed through
				// ConvertToCorrectDeviceName.
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// The arithmetic is done on the parsed value, so carries cross hex digits. X1F
				// with points 16 gives 31 + 15 = 46, which is formatted as "X2E".
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				// The formatted end name goes through the same normaliser as StrDevice, so both
				// come out of the same helper.
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// DX、DY
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(DX|DY)([0-9A-F]{1,4})$"))
			{
				// Reached only when mode is neither Low nor High, since both of those refuse every
				// DX/DY name. It accepts 1–4 hex digits, so a five-digit DX/DY name ends at the
				// final error even in Mid mode.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(DX|DY)([0-9A-F]{1,4})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				// DX and DY have their own limit, DX_DY_MAX, separate from X_Y_DX_DY_MAX used by
				// plain X/Y.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.DX_DY_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// SB
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(SB)([0-9A-F]{1,7})$"))
			{
				// At most seven hex digits. The largest, 0xFFFFFFF, is 268435455, which fits in an
				// int.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(SB)([0-9A-F]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SB_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// SB1F0 with points 16 gives 0x1F0 + 15 = 0x1FF, so the end is "SB1FF".
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// B
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(B)([0-9A-F]{1,7})$"))
			{
				// Single-letter B with up to seven hex digits. "SB…" names never reach this
				// pattern, because S is not B.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(B)([0-9A-F]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.B_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// B3FF with points 1024 gives 1023 + 1023 = 2046, formatted as "B7FE".
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// FX、FY
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(FX|FY)([0-9A-F]{1})$"))
			{
				// Exactly one hex digit, so IDeviceNo is 0–15 before the limit check. FX_FY_MAX
				// then bounds how many points fit after it.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(FX|FY)([0-9A-F]{1})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.FX_FY_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// BL\S
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(BL)([0-9]{1,3})(\\)(S)([0-9]{1,5})$"))
			{
				if((mode == DeviceCheckMode.Mid) && deviceInfo.BIndexQualification)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
		
				// A two-part name: group 2 is the block number (decimal, 1–3 digits), group 3 the
				// literal backslash, group 4 "S" and group 5 the decimal device number.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(BL)([0-9]{1,3})(\\)(S)([0-9]{1,5})$");

				// The block number is checked against BLS_INDEX_MIN/MAX only after the DeviceInfo
				// fields are filled. If that check fails, StrDevice and the parts are already set.
				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				string strPart = "";
				string strPart2 = "";

				// Only the second part carries the {0} placeholder. The block number stays fixed
				// text, so deviceEnd always keeps the same block.
				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0}";

				// The first part gets the indirect marker and the extension-word qualifier. The
				// second part gets no indirect marker and the device-word qualifier.
				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				// Before any qualifier text is added, "BL1\S20" splits into "BL1", "\" and "S{0}",
				// which join to "BL1\S{0}".
				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				// BNormalOnly is set for two-part names, unlike the single-prefix families above.
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 10);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.BLS_MAX;

				// Here StrDevice is rebuilt with the decimal format, whereas the hex two-part J\
				// branches use the normaliser on the original argument.
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				// The link part keeps the backslash: "BL1\S20" gives link "BL1\" and number part
				// "S20".
				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

					
				// The block-number range is inclusive at both ends.
				if(DataManagerCheck2Define.BLS_INDEX_MIN > index || DataManagerCheck2Define.BLS_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				// "BL1\S20" with points 8 ends at "BL1\S27", with the block number unchanged.
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// J\X、J\Y
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(X|Y)([0-9A-F]{1,4})$"))
			{
				// J name with a decimal network number of 1–3 digits and an X or Y device in 1–4
				// hex digits. The network number is parsed in base 10 and the device number in
				// base 16.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(X|Y)([0-9A-F]{1,4})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				// {0:X} keeps the second part in hex, matching how the device number was parsed.
				strPart2 = m.Groups[4].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JX_JY_MAX;

				// StrDevice comes from the caller's original string through
				// ConvertToCorrectDeviceName, as in the other hex families.
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

				// The network number must lie within JX_JY_INDEX_MIN..JX_JY_INDEX_MAX. This is
				// checked before the device number.
				if(DataManagerCheck2Define.JX_JY_INDEX_MIN > index || DataManagerCheck2Define.JX_JY_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				// "J1\X10" with points 32 gives 0x10 = 16 and an end of 16 + 31 = 47 = 0x2F, so
				// deviceEnd is "J1\X2F" after normalising.
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// J\SB
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(SB)([0-9A-F]{1,3})$"))
			{
				// Inside a J name, SB allows only 1–3 hex digits, fewer than the seven of the
				// standalone SB family.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(SB)([0-9A-F]{1,3})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				// J\SB has its own limit, JSB_MAX, separate from SB_MAX.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.JSB_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

				
				// JSB_INDEX_MIN/MAX bound the network number for this family.
				if(DataManagerCheck2Define.JSB_INDEX_MIN > index || DataManagerCheck2Define.JSB_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// J\B
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(B)([0-9A-F]{1,4})$"))
			{
				// J\B takes up to four hex digits and is bounded by JB_MAX and the JB index range.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(B)([0-9A-F]{1,4})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JB_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

				
				if(DataManagerCheck2Define.JB_INDEX_MIN > index || DataManagerCheck2Define.JB_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// J\W
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(W)([0-9A-F]{1,5})$"))
			{
				// Word device inside a J name, with up to five hex digits. DeviceType is Word
				// here, while the J\X, J\SB and J\B branches above use Bit.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(W)([0-9A-F]{1,5})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 16);
				// Word is the only difference in the type settings from the J\ bit branches; the
				// format, parts and checks follow the same pattern.
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JW_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

				
				if(DataManagerCheck2Define.JW_INDEX_MIN > index || DataManagerCheck2Define.JW_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// J\SW
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(SW)([0-9A-F]{1,4})$"))
			{
				// J\SW takes up to four hex digits and is also a Word device, with its own limits
				// JSW_MAX and the JSW index range.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(SW)([0-9A-F]{1,4})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JSW_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

				
				if(DataManagerCheck2Define.JSW_INDEX_MIN > index || DataManagerCheck2Define.JSW_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// D
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(D)([0-9]{1,8})$"))
			{
				// Word family with up to eight decimal digits. D names are not among those the
				// mode checks refuse.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(D)([0-9]{1,8})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				// From here the plain families are Word or DWord rather than Bit, which DeviceType
				// records.
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.D_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// D100 with points 10 ends at D109.
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// R
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(R)([0-9]{1,5})$"))
			{
				// R takes up to five decimal digits, bounded by R_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(R)([0-9]{1,5})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.R_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// TN、CN、STN
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(TN|CN|STN)([0-9]{1,7})$"))
			{
				// Word type with seven digits. This is tried before T|C|ST, but digits must follow
				// the prefix directly, so "TN5" cannot match ^(T|C|ST)[0-9]; the order between the
				// two does not decide anything.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(TN|CN|STN)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				// TN, CN and STN share this limit.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.TN_CN_STN_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// T、C、ST
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(T|C|ST)([0-9]{1,7})$"))
			{
				// Single-letter T and C plus ST. "ST5" is not confused with STN, STS or STC names,
				// because those have a letter before the digits.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(T|C|ST)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				// These are Word devices, unlike the TS/TC group above, which is Bit.
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.T_C_ST_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// LTN、LSTN
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(LTN|LSTN)([0-9]{1,7})$"))
			{
				// LTN and LSTN are DWord, twice the width of the Word TN/CN/STN group.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(LTN|LSTN)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.DWord;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.LTN_LSTN_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// LCN
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(LCN)([0-9]{1,7})$"))
			{
				// LCN is DWord, bounded by LCN_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(LCN)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.DWord;
		
				deviceInfo.IDeviceMax = DataManagerCheck2Define.LCN_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// LT、LST
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(LT|LST)([0-9]{1,7})$"))
			{
				// LT and LST are DWord. "LTN5" or "LTS5" never get here, because they matched
				// their own prefixes with digits directly after.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(LT|LST)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.DWord;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.LT_LST_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// LC
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(LC)([0-9]{1,7})$"))
			{
				// LC is DWord. "LCS", "LCC" and "LCN" names are taken by earlier branches, so only
				// "LC" followed by digits reaches this one.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(LC)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.DWord;
		
				deviceInfo.IDeviceMax = DataManagerCheck2Define.LC_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// SD
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(SD)([0-9]{1,5})$"))
			{
				// SD takes up to five decimal digits and is Word, with its own limit SD_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(SD)([0-9]{1,5})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SD_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// W
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(W)([0-9A-F]{1,7})$"))
			{
				// Hex word family with up to seven digits. StrDevice and deviceEnd both pass
				// through the normaliser.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(W)([0-9A-F]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.W_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				// W100 with points 0x20 gives 0x100 + 31 = 0x11F, so the end is "W11F".
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// SW
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(SW)([0-9A-F]{1,7})$"))
			{
				// SW mirrors W with its own limit, SW_MAX. "SW…" is tested after "W…", but the
				// leading S means the W pattern never matches it.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(SW)([0-9A-F]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SW_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// Z
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(Z)([0-9]{1,2})$"))
			{
				// Index register by name, with 1–2 decimal digits bounded by Z_MAX, the same limit
				// that bounds qualifier numbers at the top. Reached only when mode is not High.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(Z)([0-9]{1,2})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.Z_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// Z10 with points 5 ends at Z14, provided Z_MAX is at least 14; otherwise the end
				// check fails.
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}

			/// LZ
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(LZ)([0-9]{1,2})$"))
			{
				// LZ is a DWord register, bounded by LZ_MAX. Like Z, it is refused earlier in High
				// mode.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(LZ)([0-9]{1,2})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.DWord;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.LZ_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}

			/// FD
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(FD)([0-4]{1})$"))
			{
				// Exactly one digit from 0 to 4, so the pattern already limits the start. FD_MAX
				// then bounds the end of the block.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(FD)([0-4]{1})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.FD_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}

			/// ZR
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(ZR)([0-9]{1,8})$"))
			{
				// ZR takes up to eight decimal digits and is Word, bounded by ZR_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(ZR)([0-9]{1,8})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.ZR_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// U\G
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(U)([0-9A-F]{1,2})(\\)(G)([0-9]{1,9})$"))
			{
				// Module number in 1–2 hex digits, parsed in base 16 for the UG index range,
				// followed by a decimal G number of up to nine digits. One- and two-digit module
				// numbers always land here, because this branch comes before the 1–3 digit one
				// below.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(U)([0-9A-F]{1,2})(\\)(G)([0-9]{1,9})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 16);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				// The G part uses {0}, so it is decimal, unlike the hex device part of the J\
				// families.
				strPart2 = m.Groups[4].Value + "{0}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.UG_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

				
				// For "U1F\G100" the index is 0x1F = 31, and it must lie within
				// UG_INDEX_MIN..UG_INDEX_MAX.
				if(DataManagerCheck2Define.UG_INDEX_MIN > index || DataManagerCheck2Define.UG_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// U\G
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(U)([0-9A-F]{1,3})(\\)(G)([0-9]{1,9})$"))
			{
				// Same shape as above with 1–3 hex digits. Shorter module numbers were taken
				// above, so only three-digit ones reach this branch, and they use the U3EG limits.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(U)([0-9A-F]{1,3})(\\)(G)([0-9]{1,9})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 16);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.U3EG_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

				
				if(DataManagerCheck2Define.U3EG_INDEX_MIN > index || DataManagerCheck2Define.U3EG_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// U\HG
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(U)([0-9A-F]{1,3})(\\)(HG)([0-9]{1,9})$"))
			{
				// HG with 1–3 hex digits. No shorter HG variant comes before it, so every length
				// from 1 to 3 is checked against the U3EHG limits.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(U)([0-9A-F]{1,3})(\\)(HG)([0-9]{1,9})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 16);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.U3EHG_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = "";

				
				if(DataManagerCheck2Define.U3EHG_INDEX_MIN > index || DataManagerCheck2Define.U3EHG_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				// "U3E0\HG10" with points 4 ends at "U3E0\HG13", with the module part kept as
				// fixed text.
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// RD
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(RD)([0-9]{1,7})$"))
			{
				// RD is a Word family with up to seven decimal digits, bounded by RD_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(RD)([0-9]{1,7})$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = false;
				deviceInfo.BBitExpression = false;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.RD_MAX;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}

			/// K[1-4]L、F、V
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([1-4])(L|F|V)([0-9]{1,5})$"))
			{
				// Digit-designated form: group 2 is the K digit 1–4, group 3 the bit family and
				// group 4 its decimal number. The 1–4 and 5–8 ranges have separate branches whose
				// bodies are the same.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([1-4])(L|F|V)([0-9]{1,5})$");
				
				// digitsfact is the single K digit. IDeviceDegit below is four times it, so K1
				// gives 4 and K4 gives 16.
				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				// digitsfact.ToString() reproduces the one matched digit, so the format becomes,
				// for example, "K4L{0}".
				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				// BDeviceDegit marks the K form. DeviceType is Word even though the underlying
				// family is a bit family.
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				// The limit is that of the plain L/F/V family, applied to the device number after
				// the K digit.
				deviceInfo.IDeviceMax = DataManagerCheck2Define.L_F_V_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				// For "K4L100" the digit part is "K4" and the number part "L100".
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";


				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// The end is computed from IDeviceNo and points alone, without the digit width:
				// K4L100 with points 3 ends at "K4L102".
				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// K[5-8]L、F、V
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([5-8])(L|F|V)([0-9]{1,5})$"))
			{
				// Same body as the K1–K4 branch, with only the allowed digit differing. K8 gives
				// IDeviceDegit 32.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([5-8])(L|F|V)([0-9]{1,5})$");
				
				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.L_F_V_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";


				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// K[1-4]SM
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([1-4])(SM)([0-9]{1,5})$"))
			{
				// K-digit SM with a decimal number of up to five digits, checked against the same
				// SM_MAX as plain SM.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([1-4])(SM)([0-9]{1,5})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SM_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit =  m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// K[5-8]SM
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([5-8])(SM)([0-9]{1,5})$"))
			{
				// The K5–K8 SM variant, identical apart from the digit range.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([5-8])(SM)([0-9]{1,5})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SM_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit =  m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// K[1-4]M
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([1-4])(M)([0-9]{1,9})$"))
			{
				// K-digit M with up to nine decimal digits, bounded by M_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([1-4])(M)([0-9]{1,9})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.M_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit =  m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// K[5-8]M
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([5-8])(M)([0-9]{1,9})$"))
			{
				// The K5–K8 M variant. K6M0 gives IDeviceDegit 24.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([5-8])(M)([0-9]{1,9})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.M_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit =  m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				return new DataManagerCheckResult();
			}
			/// K[1-4]SB
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([1-4])(SB)([0-9A-F]{1,7})$"))
			{
				// Hex number with a {0:X} format, so StrDevice and deviceEnd use the normaliser as
				// in plain SB.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([1-4])(SB)([0-9A-F]{1,7})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SB_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// K[5-8]SB
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([5-8])(SB)([0-9A-F]{1,7})$"))
			{
				// The K5–K8 SB variant. K5SB0 with points 16 ends at "K5SBF".
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([5-8])(SB)([0-9A-F]{1,7})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SB_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// K[1-4]X|Y
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([1-4])(X|Y)([0-9A-F]{1,4})$"))
			{
				// Four hex digits, bounded by X_Y_DX_DY_MAX as in plain X/Y.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([1-4])(X|Y)([0-9A-F]{1,4})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.X_Y_DX_DY_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// K[5-8]X|Y
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([5-8])(X|Y)([0-9A-F]{1,4})$"))
			{
				// The K5–K8 X/Y variant. K8X0 gives IDeviceDegit 32, while the end still advances
				// by points - 1 numbers.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([5-8])(X|Y)([0-9A-F]{1,4})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.X_Y_DX_DY_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// K[1-4]B
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([1-4])(B)([0-9A-F]{1,7})$"))
			{
				// K-digit B with up to seven hex digits, bounded by B_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([1-4])(B)([0-9A-F]{1,7})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.B_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// K[5-8]B
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([5-8])(B)([0-9A-F]{1,7})$"))
			{
				// The K5–K8 B variant, with the same limit and normaliser use.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([5-8])(B)([0-9A-F]{1,7})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.B_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// BL\K[1-4]S
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(BL)([0-9]{1,3})(\\)(K)([1-4])(S)([0-9]{1,5})$"))
			{
				// Digit designation inside a two-part name: groups 4–6 are "K", the digit and "S",
				// and group 7 is the device number. The K text stays in the second part as fixed
				// text.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(BL)([0-9]{1,3})(\\)(K)([1-4])(S)([0-9]{1,5})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				int digitsfact = System.Convert.ToInt32(m.Groups[5].Value, 10);

				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				// "BL1\K4S0" gives the second part "K4S{0}", and the qualifier strings are applied
				// to that whole part.
				strPart2 = m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value + "{0}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[7].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.BLS_MAX;
				// BLS_MAX bounds the S number just as it does for the plain BL\S branch.
				deviceInfo.IDeviceDegit = digitsfact * 4;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsNo = m.Groups[6].Value + m.Groups[7].Value;
				deviceInfo.StrDevicePartsBit = "";

					
				// The block number is checked with the same BLS index range as the plain form.
				if(DataManagerCheck2Define.BLS_INDEX_MIN > index || DataManagerCheck2Define.BLS_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}
			/// BL\K[5-8]S
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(BL)([0-9]{1,3})(\\)(K)([5-8])(S)([0-9]{1,5})$"))
			{
				// The K5–K8 BL\S variant, otherwise the same as the K1–K4 one.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(BL)([0-9]{1,3})(\\)(K)([5-8])(S)([0-9]{1,5})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				int digitsfact = System.Convert.ToInt32(m.Groups[5].Value, 10);

				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value + "{0}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[7].Value, 10);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.BLS_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;

				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsNo = m.Groups[6].Value + m.Groups[7].Value;
				deviceInfo.StrDevicePartsBit = "";

					
				if(DataManagerCheck2Define.BLS_INDEX_MIN > index || DataManagerCheck2Define.BLS_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);

				return new DataManagerCheckResult();
			}

			/// J\K[1-4]X|Y
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([1-4])(X|Y)([0-9A-F]{1,4})$"))
			{
				// Seven groups: network number in group 2 (decimal), K digit in group 5 and hex
				// device number in group 7.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([1-4])(X|Y)([0-9A-F]{1,4})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				int digitsfact = System.Convert.ToInt32(m.Groups[5].Value, 10);

				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				// "J1\K4X10" gives the second part "K4X{0:X}" and the first part "J1".
				strPart2 = m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JX_JY_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsNo = m.Groups[6].Value + m.Groups[7].Value;
				deviceInfo.StrDevicePartsBit = "";

					
				if(DataManagerCheck2Define.JX_JY_INDEX_MIN > index || DataManagerCheck2Define.JX_JY_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// J\K[5-8]X|Y
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([5-8])(X|Y)([0-9A-F]{1,4})$"))
			{
				// The K5–K8 J\X variant with the same JX_JY limits.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([5-8])(X|Y)([0-9A-F]{1,4})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				int digitsfact = System.Convert.ToInt32(m.Groups[5].Value, 10);

				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;
				deviceInfo.IDeviceMax = DataManagerCheck2Define.JX_JY_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsNo = m.Groups[6].Value + m.Groups[7].Value;
				deviceInfo.StrDevicePartsBit = "";

					
				if(DataManagerCheck2Define.JX_JY_INDEX_MIN > index || DataManagerCheck2Define.JX_JY_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// J\K[1-4]SB
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([1-4])(SB)([0-9A-F]{1,3})$"))
			{
				// SB inside a J name with a K digit allows only 1–3 hex digits, like plain J\SB.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([1-4])(SB)([0-9A-F]{1,3})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				int digitsfact = System.Convert.ToInt32(m.Groups[5].Value, 10);

				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value + "{0:X}";
	
				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JSB_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsNo = m.Groups[6].Value + m.Groups[7].Value;
				deviceInfo.StrDevicePartsBit = "";
					
				if(DataManagerCheck2Define.JSB_INDEX_MIN > index || DataManagerCheck2Define.JSB_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// J\K[5-8]SB
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([5-8])(SB)([0-9A-F]{1,3})$"))
			{
				// The K5–K8 J\SB variant.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([5-8])(SB)([0-9A-F]{1,3})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				int digitsfact = System.Convert.ToInt32(m.Groups[5].Value, 10);

				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JSB_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsNo = m.Groups[6].Value + m.Groups[7].Value;
				deviceInfo.StrDevicePartsBit = "";
					
				if(DataManagerCheck2Define.JSB_INDEX_MIN > index || DataManagerCheck2Define.JSB_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// J\K[1-4]B
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([1-4])(B)([0-9A-F]{1,4})$"))
			{
				// J\K B with up to four hex digits, bounded by JB_MAX and the JB index range.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([1-4])(B)([0-9A-F]{1,4})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				int digitsfact = System.Convert.ToInt32(m.Groups[5].Value, 10);

				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JB_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsNo = m.Groups[6].Value + m.Groups[7].Value;
				deviceInfo.StrDevicePartsBit = "";
					
				if(DataManagerCheck2Define.JB_INDEX_MIN > index || DataManagerCheck2Define.JB_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}	

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// J\K[5-8]B
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([5-8])(B)([0-9A-F]{1,4})$"))
			{
				// The K5–K8 J\B variant.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(K)([5-8])(B)([0-9A-F]{1,4})$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				int digitsfact = System.Convert.ToInt32(m.Groups[5].Value, 10);

				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2;
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JB_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsNo = m.Groups[6].Value + m.Groups[7].Value;
				deviceInfo.StrDevicePartsBit = "";
					
				if(DataManagerCheck2Define.JB_INDEX_MIN > index || DataManagerCheck2Define.JB_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// K[1-4]DX|DY
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([1-4])(DX|DY)([0-9A-F]{1,3})$"))
			{
				// Only 1–3 hex digits here, against up to four in the plain DX/DY branch. This
				// form begins with K, so the Low/High DX/DY refusal does not catch it.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([1-4])(DX|DY)([0-9A-F]{1,3})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.DX_DY_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// K[5-8]DX|DY
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(K)([5-8])(DX|DY)([0-9A-F]{1,3})$"))
			{
				// The K5–K8 DX/DY variant with the same DX_DY_MAX bound.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(K)([5-8])(DX|DY)([0-9A-F]{1,3})$");

				int digitsfact = System.Convert.ToInt32(m.Groups[2].Value, 10);

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + digitsfact.ToString() + m.Groups[3].Value + @"{0:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = false;
				deviceInfo.BDeviceDegit = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Word;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.DX_DY_MAX;
				deviceInfo.IDeviceDegit = digitsfact * 4;
		
				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsNo =  m.Groups[3].Value + m.Groups[4].Value;
				deviceInfo.StrDevicePartsBit = "";

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + points - 1;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}
				
				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// D.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(D)([0-9]{1,8})(\.)([0-9A-F])$"))
			{
				// Bit-of-word form: group 2 is the decimal word number, group 3 the literal dot
				// and group 4 one hex digit giving bit 0–F.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(D)([0-9]{1,8})(\.)([0-9A-F])$");

				// Two placeholders: {0} is the word number in decimal and {1:X} the bit in hex, so
				// word 100 with bit 10 prints "D100.A".
				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}" + m.Groups[3].Value + "{1:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				// BBitExpression marks the dotted form. DeviceType is Bit because a single bit of
				// the word is addressed.
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				// The bit index is parsed in base 16, so "F" is 15.
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.D_MAX;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[3].Value + m.Groups[4].Value;

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// Counting runs through the bits of consecutive words, 16 per word. D100.E with
				// points 5 gives 14 + 4 = 18, so devnoend = 100 + 18/16 = 101 and bitcntend = 18 %
				// 16 = 2, giving "D101.2".
				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				// Only the end word is checked against the maximum. The end bit is always 0–15
				// because of the modulo.
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);

				return new DataManagerCheckResult();
			}
			/// R.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(R)([0-9]{1,5})(\.)([0-9A-F])$"))
			{
				// R.b uses the same bit arithmetic with R's five-digit word number and R_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(R)([0-9]{1,5})(\.)([0-9A-F])$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}" + m.Groups[3].Value + "{1:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.R_MAX;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[3].Value + m.Groups[4].Value;

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);

				return new DataManagerCheckResult();
			}
			/// SD.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(SD)([0-9]{1,5})(\.)([0-9A-F])$"))
			{
				// SD.b follows the same pattern, with SD_MAX bounding the end word.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(SD)([0-9]{1,5})(\.)([0-9A-F])$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}" + m.Groups[3].Value + "{1:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SD_MAX;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[3].Value + m.Groups[4].Value;

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);

				return new DataManagerCheckResult();
			}
			/// W.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(W)([0-9A-F]{1,6})(\.)([0-9A-F])$"))
			{
				// Hex word number of up to six digits and a hex bit, so both placeholders use X.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(W)([0-9A-F]{1,6})(\.)([0-9A-F])$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}" + m.Groups[3].Value + "{1:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				// The limit here is a literal number rather than a DataManagerCheck2Define
				// constant.
				deviceInfo.IDeviceMax = 0x9A61FF;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[3].Value + m.Groups[4].Value;

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// W1F.F with points 2 gives 15 + 1 = 16, so the word becomes 0x1F + 1 = 0x20 and
				// the bit 0, giving "W20.0" before normalising.
				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// SW.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(SW)([0-9A-F]{1,6})(\.)([0-9A-F])$"))
			{
				// SW.b mirrors W.b but takes its limit from SW_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(SW)([0-9A-F]{1,6})(\.)([0-9A-F])$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0:X}" + m.Groups[3].Value + "{1:X}"; /// 16進数

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 16);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.SW_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[3].Value + m.Groups[4].Value;

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// ZR.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(ZR)([0-9]{1,8})(\.)([0-9A-F])$"))
			{
				// ZR.b uses an eight-digit decimal word number with ZR_MAX.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(ZR)([0-9]{1,8})(\.)([0-9A-F])$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}" + m.Groups[3].Value + "{1:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.ZR_MAX;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[3].Value + m.Groups[4].Value;

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);

				return new DataManagerCheckResult();
			}
			/// FD.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(FD)([0-4]{1})(\.)([0-9A-F])$"))
			{
				// The word number is a single digit 0–4, taken from the pattern. A block that runs
				// past the last word fails the end check.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(FD)([0-4]{1})(\.)([0-9A-F])$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}" + m.Groups[3].Value + "{1:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.FD_MAX;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[3].Value + m.Groups[4].Value;

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);

				return new DataManagerCheckResult();
			}
			/// U\G.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(U)([0-9A-F]{1,2})(\\)(G)([0-9]{1,9})(\.)([0-9A-F])$"))
			{
				// Two-digit module form with a dotted bit. The ".{1:X}" is appended after the
				// qualified second part.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(U)([0-9A-F]{1,2})(\\)(G)([0-9]{1,9})(\.)([0-9A-F])$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 16);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				// The order is qualified first part, backslash, qualified second part, then dot
				// and bit placeholder, so no qualifier text lands after the bit.
				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2 + m.Groups[6].Value + "{1:X}";
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 10);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.UG_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[6].Value + m.Groups[7].Value;
					
				if(DataManagerCheck2Define.UG_INDEX_MIN > index || DataManagerCheck2Define.UG_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// U\G.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(U)([0-9A-F]{3})(\\)(G)([0-9]{1,9})(\.)([0-9A-F])$"))
			{
				// The dotted form requires exactly three hex digits here rather than 1–3. Shorter
				// module numbers were handled by the branch above.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(U)([0-9A-F]{3})(\\)(G)([0-9]{1,9})(\.)([0-9A-F])$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 16);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2 + m.Groups[6].Value + "{1:X}";
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 10);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.U3EG_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[6].Value + m.Groups[7].Value;
					
				if(DataManagerCheck2Define.U3EG_INDEX_MIN > index || DataManagerCheck2Define.U3EG_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// U\HG.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(U)([0-9A-F]{3})(\\)(HG)([0-9]{1,9})(\.)([0-9A-F])$"))
			{
				// Unlike plain U\HG, the dotted form requires exactly three hex digits. One- and
				// two-digit module numbers with HG and a bit match no branch and end at the final
				// error.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(U)([0-9A-F]{3})(\\)(HG)([0-9]{1,9})(\.)([0-9A-F])$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 16);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2 + m.Groups[6].Value + "{1:X}";
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 10);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.U3EHG_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[6].Value + m.Groups[7].Value;
					
				if(DataManagerCheck2Define.U3EHG_INDEX_MIN > index || DataManagerCheck2Define.U3EHG_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}

			/// J\W.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(W)([0-9A-F]{1,5})(\.)([0-9A-F])$"))
			{
				// Five-hex-digit word inside a J name with a dotted bit, bounded by JW_MAX and the
				// JW index range.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(W)([0-9A-F]{1,5})(\.)([0-9A-F])$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2 + m.Groups[6].Value + "{1:X}";
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 16);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JW_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[6].Value + m.Groups[7].Value;
					
				if(DataManagerCheck2Define.JW_INDEX_MIN > index || DataManagerCheck2Define.JW_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				// J1\W10.F with points 3 gives 15 + 2 = 17, so the word is 0x11 and the bit 1,
				// giving "J1\W11.1".
				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// J\SW.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(J)([0-9]{1,3})(\\)(SW)([0-9A-F]{1,3})(\.)([0-9A-F])$"))
			{
				// Only 1–3 hex digits here, though plain J\SW accepts four.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(J)([0-9]{1,3})(\\)(SW)([0-9A-F]{1,3})(\.)([0-9A-F])$");

				int index = System.Convert.ToInt32(m.Groups[2].Value, 10);
				string strPart = "";
				string strPart2 = "";

				strPart = m.Groups[1].Value + m.Groups[2].Value;
				strPart2 = m.Groups[4].Value + "{0:X}";

				strPart = AddStringQualification(strPart, strIndirectAssignment, strIndexQualification_Ext2, strIndexQualificationDevice_Ext2);
				strPart2 = AddStringQualification(strPart2, "", strIndexQualification, strIndexQualificationDevice);

				deviceInfo.StrDeviceFormat = strPart + m.Groups[3].Value + strPart2 + m.Groups[6].Value + "{1:X}";
		
				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[5].Value, 16);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[7].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.JSW_MAX;

				deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);

				deviceInfo.StrDevicePartsLink = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[4].Value + m.Groups[5].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[6].Value + m.Groups[7].Value;
					
				if(DataManagerCheck2Define.JSW_INDEX_MIN > index || DataManagerCheck2Define.JSW_INDEX_MAX < index)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);
				deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

				return new DataManagerCheckResult();
			}
			/// RD.b
			else if(System.Text.RegularExpressions.Regex.IsMatch(strDevice, @"^(RD)([0-9]{1,7})(\.)([0-9A-F])$"))
			{
				// RD.b uses a seven-digit decimal word number and RD_MAX with the same 16-bit
				// carry.
				Match m = System.Text.RegularExpressions.Regex.Match(strDevice, @"^(RD)([0-9]{1,7})(\.)([0-9A-F])$");

				deviceInfo.StrDeviceFormat = m.Groups[1].Value + "{0}" + m.Groups[3].Value + "{1:X}";

				deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strIndirectAssignment, strIndexQualification, strIndexQualificationDevice);

				deviceInfo.BNormalOnly = true;
				deviceInfo.BBitExpression = true;
				deviceInfo.IDeviceNo = System.Convert.ToInt32(m.Groups[2].Value, 10);
				deviceInfo.IDeviceBit = System.Convert.ToInt32(m.Groups[4].Value, 16);
				deviceInfo.DeviceType = DeviceType.Bit;

				deviceInfo.IDeviceMax = DataManagerCheck2Define.RD_MAX;
		
				deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo, deviceInfo.IDeviceBit);

				deviceInfo.StrDevicePartsLink = "";
				deviceInfo.StrDevicePartsDegit = "";
				deviceInfo.StrDevicePartsNo = m.Groups[1].Value + m.Groups[2].Value;
				deviceInfo.StrDevicePartsBit = m.Groups[3].Value + m.Groups[4].Value;

				if(deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				int devnoend = deviceInfo.IDeviceNo + ((deviceInfo.IDeviceBit + points - 1)/ 16);
				int bitcntend = (deviceInfo.IDeviceBit + points - 1) % 16;
				if(deviceInfo.IDeviceMax < devnoend)
				{
					return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
				}

				deviceEnd = string.Format(deviceInfo.StrDeviceFormat, devnoend, bitcntend);

				return new DataManagerCheckResult();
			}

			// No family pattern matched the rebuilt name. As with every other failure in this
			// method, the error is built from the same DataManagerErrorCode(0, 0) arguments.
			return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
		}
	}
}
