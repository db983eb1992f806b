/*
 * Validates a device address string for the FX5CPU checks and parses it into a DeviceInfo, plus
 * the name of the last device in a run of points. The input first goes through the DataManager
 * singleton's converter. When conversion succeeds, the converted fields are copied into
 * deviceInfo, certain modification bits are rejected, and the text is re-rendered through
 * ConvertToDeviceName2 before matching. The string is then tried against a fixed sequence of
 * anchored regular expressions, one per device family. The first match fills deviceInfo, checks
 * the start and end numbers against that family's maximum, and formats deviceEnd. Every rejection
 * returns a result wrapping a DeviceCheckError, and input that matches no pattern ends in the same
 * kind of error.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using System.Text.RegularExpressions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    public partial class DataManager
    {
        /// <summary>
        /// Returns an error result for any rejection and the argument-free result otherwise.
        /// deviceEnd is assigned only on the success path of a matched family, so callers see null
        /// after any early return. deviceInfo is filled before the range checks run, so an
        /// out-of-range address still leaves its parsed number, type and format in deviceInfo.
        /// points is used as given: with points of 1 the end equals the start, and zero or negative
        /// values give an end below the start, which the maximum check lets through.
        /// </summary>
        private static DataManagerCheckResult CheckDevice_FX5CPU(string device, int points, DeviceCheckMode mode, out string deviceEnd, out DeviceInfo deviceInfo)
        {
            // Set before any check so that every return path, including the early ones, leaves
            // both out parameters assigned.
            deviceEnd = null;
            deviceInfo = new DeviceInfo();
            // Holds the caller's raw text so early returns report what was passed in; each matched
            // branch later overwrites it with the normalized form.
            deviceInfo.StrDevice = device;

            // Null or empty input returns the same argument-free result that successful branches
            // use, without calling the converter or setting any parsed fields.
            if (string.IsNullOrEmpty(device))
            {
                return new DataManagerCheckResult();
            }
            // Upper-casing lets every later pattern use capital letters only; this is also the
            // text that gets matched when the converter does not return 0.
            string strDevice = device.ToUpper();

            // 文字列修飾を捕捉.
            string strQualificationStart = "";
            string strQualificationMiddle = "";
            string strQualificationEnd = "";

            // Used only in the U\G branch, where they fill the middle and end qualification slots
            // for the unit part; like the other qualification strings, nothing in this method
            // changes them from empty.
            string LD0_Start = "";
            string LD0_End = "";

            // Receives the converter's parsed fields; it is passed by ref, so the converter writes
            // into this fresh instance.
            EDeviceName2 edeviceName2 = new EDeviceName2();
            // The method is static, so it fetches the shared instance to reach the instance-level
            // converter.
            DataManager dm = GetInstance();
            // Called on the shared instance before the conversion below, which runs through that
            // same instance.
            dm.StartUseDNavi();
            // A return of 0 is treated as a successful conversion. Any other value skips the whole
            // block and leaves strDevice as the upper-cased input, so the regular expressions
            // below still get a chance to match it.
            uint ret_conv = dm.ConvertToEDevCodeFromString(strDevice, ref edeviceName2);
            if (ret_conv == 0)
            {
                // Copies the converter's fields into deviceInfo; they stay set even when a later
                // check rejects the address.
                deviceInfo.IExtensionDeviceNo2 = edeviceName2.wExtNo;
                deviceInfo.IIntermediateCodeDevice = edeviceName2.cDevCode;
                deviceInfo.IIntermediateCodeExtension = edeviceName2.cExtCode;
                deviceInfo.IDeviceModification2 = edeviceName2.wDevMod;
                deviceInfo.IDeviceModificationInfo2 = edeviceName2.wDevModInfo;
                deviceInfo.IExtensionModification2 = edeviceName2.wExtMod;
                deviceInfo.IExtensionModificationInfo2 = edeviceName2.wExtModInfo;

                // Any bit of the 0x0003 mask in the device modification rejects the address before
                // it is renamed or matched; for example, 0x0001 fails here while 0x0004 passes on.
                if ((deviceInfo.IDeviceModification2 & 0x0003) > 0)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                // The same rule applies to the 0x0300 mask: a value with 0x0100 or 0x0200 set
                // returns an error.
                if ((deviceInfo.IDeviceModification2 & 0x0300) > 0)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }

                try
                {
                    // Re-renders the name from the parsed fields, so the patterns below see the
                    // converter's spelling rather than the caller's.
                    strDevice = ConvertToDeviceName2(edeviceName2);
                    // An empty rendering is treated as a failed conversion.
                    if (string.IsNullOrEmpty(strDevice))
                    {
                        return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                    }
                    if ((edeviceName2.cDevCode == 0x10) || (edeviceName2.cDevCode == 0x11))
                    {
                        // LDi, LDiDiを変換すると正常に変換できない場合があるため、変換前の値を使用する.
                        strDevice = device.ToUpper();
                    }
                }
                catch (Exception)
                {
                    // Any exception from the renaming is turned into an error result instead of
                    // propagating to the caller.
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
            }


            // In Low and High mode, TC, STC, CC and LCC with 1 to 4 digits are refused outright.
            // In any other mode they fall through: TC, STC and CC to the TS/TC/CS/CC/STS/STC
            // branch, and LCC to the LCS/LCC branch.
            if (mode == DeviceCheckMode.Low)
            {
                Match mtchLCC = Regex.Match(strDevice, "^(LCC|TC|STC|CC)([0-9]{1,4})$");
                if (mtchLCC.Success)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
            }
            else if (mode == DeviceCheckMode.High)
            {
                Match mtchLCC = Regex.Match(strDevice, "^(LCC|TC|STC|CC)([0-9]{1,4})$");
                if (mtchLCC.Success)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
            }

            // Each family branch below has the same shape. The regex captures the prefix and the
            // number, the prefix becomes a format string, and the number is parsed in the family's
            // radix. Both the start and start + points - 1 are then compared with the family
            // maximum. The patterns are anchored and need digits directly after the prefix, so for
            // example L does not claim 'LC12'.
            Match mtchLF = Regex.Match(strDevice, "^(L|F)([0-9]{1,5})$");
            if (mtchLF.Success)
            {
                // The format keeps only the prefix and re-inserts the number with string.Format,
                // which drops leading zeros, so 'L007' is stored as StrDevice 'L7'.
                deviceInfo.StrDeviceFormat = mtchLF.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                // The regex allows at most five decimal digits, so the parse stays within int; the
                // family maximum decides what is actually allowed.
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchLF.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.L_F_V_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                // Built from the captured prefix and digits as they appear, so unlike StrDevice it
                // keeps leading zeros: 'L007' stays 'L007'.
                deviceInfo.StrDevicePartsNo = mtchLF.Groups[1].Value + mtchLF.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                // IDeviceMax is inclusive: a start equal to the maximum passes, while one above it
                // fails before points is considered.
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                // The last address of the run. For 'L100' with points 16, endNo is 100 + 16 - 1 =
                // 115, and deviceEnd becomes 'L115' if 115 is within the maximum.
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // TC, CC and STC reach this branch only when mode is neither Low nor High, because
            // those two modes return an error for them earlier.
            Match mtchTS_CS = Regex.Match(strDevice, @"^(TS|TC|CS|CC|STS|STC)([0-9]{1,4})$");
            if (mtchTS_CS.Success)
            {
                deviceInfo.StrDeviceFormat = mtchTS_CS.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchTS_CS.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.TS_TC_CS_CC_STS_STC_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchTS_CS.Groups[1].Value + mtchTS_CS.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // R is the first family recorded as DeviceType.Word; the range arithmetic still counts
            // single addresses, whatever the type.
            Match mtchR = Regex.Match(strDevice, "^(R)([0-9]{1,5})$");
            if (mtchR.Success)
            {
                deviceInfo.StrDeviceFormat = mtchR.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchR.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.R_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchR.Groups[1].Value + mtchR.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // SM is tested before M, but because the M pattern needs a digit right after M, the
            // two patterns cannot match the same string.
            Match mtchSM = Regex.Match(strDevice, @"^(SM)([0-9]{1,4})$");
            if (mtchSM.Success)
            {
                deviceInfo.StrDeviceFormat = mtchSM.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchSM.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.SM_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchSM.Groups[1].Value + mtchSM.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // M takes up to five decimal digits and is checked against its own maximum.
            Match mtchM = Regex.Match(strDevice, @"^(M)([0-9]{1,5})$");
            if (mtchM.Success)
            {
                deviceInfo.StrDeviceFormat = mtchM.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchM.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.M_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchM.Groups[1].Value + mtchM.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // X and Y numbers are octal. The pattern admits only digits 0 to 7, so 'X8' or 'Y19'
            // matches no branch and ends in the final error.
            Match mtchX_Y = Regex.Match(strDevice, "^(X|Y)([0-7]{1,4})$");
            if (mtchX_Y.Success)
            {
                // The value later formatted here is already an octal string, so the '0' specifier
                // has no effect and the digits are inserted as given.
                deviceInfo.StrDeviceFormat = mtchX_Y.Groups[1].Value + "{0:0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                // Parsed in base 8: 'X17' gives IDeviceNo 15, and the range checks compare that
                // decimal value with the maximum.
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchX_Y.Groups[2].Value, 8);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.X_Y_DX_DY_MAX_FX5CPU;
                // Converting back to octal keeps the name in the caller's numbering but drops
                // leading zeros, so 'X017' is stored as 'X17'.
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, Convert.ToString(deviceInfo.IDeviceNo, 8));
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchX_Y.Groups[1].Value + mtchX_Y.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                // The end is computed in decimal and converted back: 'X17' with points 8 gives 15
                // + 8 - 1 = 22, written in octal as '26', so deviceEnd is 'X26'.
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, Convert.ToString(endNo, 8));

                return new DataManagerCheckResult();
            }
            // SB, B, W and SW numbers are hexadecimal, and the pattern accepts only upper-case A
            // to F.
            Match mtchSB = Regex.Match(strDevice, "^(SB)([0-9A-F]{1,4})$");
            if (mtchSB.Success)
            {
                // The 'X' specifier writes the number as upper-case hexadecimal without leading
                // zeros.
                deviceInfo.StrDeviceFormat = mtchSB.Groups[1].Value + "{0:X}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                // Parsed in base 16: 'SB1F' gives 31.
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchSB.Groups[2].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.SB_MAX_FX5CPU;
                // Unlike the decimal families, StrDevice here comes from
                // ConvertToCorrectDeviceName applied to the caller's original, non-upper-cased
                // text, not from the format string.
                deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchSB.Groups[1].Value + mtchSB.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                // Example: 'SB1F' with points 16 gives 31 + 15 = 46, formatted as '2E', so the end
                // is 'SB2E' before ConvertToCorrectDeviceName is applied to it too.
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);
                deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

                return new DataManagerCheckResult();
            }
            // B mirrors SB: hex parse, hex format, and both StrDevice and deviceEnd passed through
            // ConvertToCorrectDeviceName, against B's own maximum.
            Match mtchB = Regex.Match(strDevice, "^(B)([0-9A-F]{1,4})$");
            if (mtchB.Success)
            {
                deviceInfo.StrDeviceFormat = mtchB.Groups[1].Value + "{0:X}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchB.Groups[2].Value, 16);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.B_MAX_FX5CPU;
                deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchB.Groups[1].Value + mtchB.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);
                deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

                return new DataManagerCheckResult();
            }
            // D is decimal and limited to four digits, so 'D12345' matches no pattern and falls
            // through to the final error.
            Match mtchD = Regex.Match(strDevice, "^(D)([0-9]{1,4})$");
            if (mtchD.Success)
            {
                deviceInfo.StrDeviceFormat = mtchD.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchD.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.D_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchD.Groups[1].Value + mtchD.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                // Example: 'D100' with points 10 gives endNo 109 and deviceEnd 'D109', provided
                // 109 does not exceed the D maximum.
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // TN, CN and STN share one maximum and are recorded as word devices, while the TS/CS
            // group above is recorded as bit devices.
            Match mtchTN_CN_STN = Regex.Match(strDevice, "^(TN|CN|STN)([0-9]{1,4})$");
            if (mtchTN_CN_STN.Success)
            {
                deviceInfo.StrDeviceFormat = mtchTN_CN_STN.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchTN_CN_STN.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.TN_CN_STN_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchTN_CN_STN.Groups[1].Value + mtchTN_CN_STN.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // T, C and ST also share one maximum; because digits must follow the prefix directly,
            // 'TN5' or 'CS5' cannot match here.
            Match mtchT_C_ST = Regex.Match(strDevice, "^(T|C|ST)([0-9]{1,4})$");
            if (mtchT_C_ST.Success)
            {
                deviceInfo.StrDeviceFormat = mtchT_C_ST.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchT_C_ST.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.T_C_ST_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchT_C_ST.Groups[1].Value + mtchT_C_ST.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // SD takes up to five decimal digits, one more than SM allows.
            Match mtchSD = Regex.Match(strDevice, @"^(SD)([0-9]{1,5})$");
            if (mtchSD.Success)
            {
                deviceInfo.StrDeviceFormat = mtchSD.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchSD.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.SD_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchSD.Groups[1].Value + mtchSD.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // W is a hexadecimal word family handled like B: 'W1F0' with points 16 gives 496 + 15
            // = 511, formatted as 'W1FF'.
            Match mtchW = Regex.Match(strDevice, "^(W)([0-9A-F]{1,4})$");
            if (mtchW.Success)
            {
                deviceInfo.StrDeviceFormat = mtchW.Groups[1].Value + "{0:X}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchW.Groups[2].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.W_MAX_FX5CPU;
                deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchW.Groups[1].Value + mtchW.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);
                deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

                return new DataManagerCheckResult();
            }
            // SW uses the same hexadecimal handling as W, with its own maximum.
            Match mtchSW = Regex.Match(strDevice, "^(SW)([0-9A-F]{1,4})$");
            if (mtchSW.Success)
            {
                deviceInfo.StrDeviceFormat = mtchSW.Groups[1].Value + "{0:X}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchSW.Groups[2].Value, 16);
                deviceInfo.DeviceType = DeviceType.Word;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.SW_MAX_FX5CPU;
                deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchSW.Groups[1].Value + mtchSW.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);
                deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

                return new DataManagerCheckResult();
            }
            // LC is the first family recorded as DeviceType.DWord. It shares its maximum with LCS
            // and LCC, which are recorded below as bit devices.
            Match mtchLC = Regex.Match(strDevice, "^(LC)([0-9]{1,4})$");
            if (mtchLC.Success)
            {
                deviceInfo.StrDeviceFormat = mtchLC.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchLC.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.DWord;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.LC_LCS_LCC_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchLC.Groups[1].Value + mtchLC.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // LCN accepts up to seven decimal digits; 9999999 still fits the int that
            // Convert.ToInt32 returns.
            Match mtchLCN = Regex.Match(strDevice, "^(LCN)([0-9]{1,7})$");
            if (mtchLCN.Success)
            {
                deviceInfo.StrDeviceFormat = mtchLCN.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchLCN.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.DWord;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.LCN_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchLCN.Groups[1].Value + mtchLCN.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // LCC arrives here only outside Low and High mode, while LCS reaches this branch in
            // every mode.
            Match mtchLCS_LCC = Regex.Match(strDevice, "^(LCS|LCC)([0-9]{1,4})$");
            if (mtchLCS_LCC.Success)
            {
                deviceInfo.StrDeviceFormat = mtchLCS_LCC.Groups[1].Value + "{0}";
                deviceInfo.StrDeviceFormat = AddStringQualification(deviceInfo.StrDeviceFormat, strQualificationStart, strQualificationMiddle, strQualificationEnd);
                deviceInfo.BNormalOnly = false;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchLCS_LCC.Groups[2].Value, 10);
                deviceInfo.DeviceType = DeviceType.Bit;
                deviceInfo.IDeviceMax = DataManagerCheck2Define.LC_LCS_LCC_MAX_FX5CPU;
                deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceInfo.IDeviceNo);
                deviceInfo.StrDevicePartsLink = "";
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchLCS_LCC.Groups[1].Value + mtchLCS_LCC.Groups[2].Value;
                deviceInfo.StrDevicePartsBit = "";
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);

                return new DataManagerCheckResult();
            }
            // Matches U, one or two hex digits, a backslash, G and up to six decimal digits, such
            // as 'U3\G100'; in the verbatim pattern, the doubled backslash matches one literal
            // backslash.
            Match mtchU_G = Regex.Match(strDevice, @"^(U)([0-9A-F]{1,2})(\\)(G)([0-9]{1,6})$");
            if (mtchU_G.Success)
            {
                // インデックス値関連.
                int iIndexNo = Convert.ToInt32(mtchU_G.Groups[2].Value, 16);

                // The unit index was parsed in base 16 just above, so 'U1A\G0' has index 26. The
                // format is built in two halves so each can get its own qualification: for
                // 'U3\G100' the halves are 'U3' and 'G{0}', later joined by the captured
                // backslash.
                string convDeviceName = mtchU_G.Groups[1].Value + mtchU_G.Groups[2].Value;
                string convDeviceNoName = mtchU_G.Groups[4].Value + "{0}";
                // The unit part takes the start qualification plus the LD0 slots, and the G part
                // gets an empty start with the middle and end slots, so any start qualification is
                // placed once, before the unit.
                convDeviceName = AddStringQualification(convDeviceName, strQualificationStart, LD0_Start, LD0_End);
                convDeviceNoName = AddStringQualification(convDeviceNoName, "", strQualificationMiddle, strQualificationEnd);

                deviceInfo.StrDeviceFormat = convDeviceName + mtchU_G.Groups[3].Value + convDeviceNoName;
                // This is the only branch that sets BNormalOnly to true.
                deviceInfo.BNormalOnly = true;
                deviceInfo.BBitExpression = false;
                deviceInfo.IDeviceNo = Convert.ToInt32(mtchU_G.Groups[5].Value, 10);
                deviceInfo.DeviceType = DeviceType.Word;     //Word；
                deviceInfo.IDeviceMax = DataManagerCheck2Define.UG_MAX_FX5CPU;
                deviceInfo.StrDevice = ConvertToCorrectDeviceName(device);
                // Holds the unit prefix through the backslash, for example 'U3\'; every other
                // branch leaves it empty.
                deviceInfo.StrDevicePartsLink = mtchU_G.Groups[1].Value + mtchU_G.Groups[2].Value + mtchU_G.Groups[3].Value;
                deviceInfo.StrDevicePartsDegit = "";
                deviceInfo.StrDevicePartsNo = mtchU_G.Groups[4].Value + mtchU_G.Groups[5].Value;
                deviceInfo.StrDevicePartsBit = "";
                // The unit index is checked first, so a bad index is reported even when the G
                // number and run length are in range; both index bounds are inclusive.
                if ((iIndexNo < DataManagerCheck2Define.UG_INDEX_MIN_FX5CPU) || (iIndexNo > DataManagerCheck2Define.UG_INDEX_MAX_FX5CPU))
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                if (deviceInfo.IDeviceMax < deviceInfo.IDeviceNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                // 'U3\G100' with points 5 gives endNo 104 and deviceEnd 'U3\G104', which is then
                // passed through ConvertToCorrectDeviceName.
                int endNo = deviceInfo.IDeviceNo + points - 1;
                if (deviceInfo.IDeviceMax < endNo)
                {
                    return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
                }
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);
                deviceEnd = ConvertToCorrectDeviceName(deviceEnd);

                return new DataManagerCheckResult();
            }

            // Reached when no family pattern matches, including names the converter accepted but
            // rendered into a form none of the patterns cover.
            return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
        }
    }
}
