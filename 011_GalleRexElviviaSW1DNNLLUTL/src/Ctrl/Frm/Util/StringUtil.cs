/*
 * Measures and truncates strings by encoded byte length rather than by character count. The
 * encoding is read from the project singleton on every call: UTF-16 when the project's CPU check
 * passes, otherwise Shift_JIS, so results follow the current project setting. The two-argument
 * truncation delegates to the three-argument one, which calls the byte counter for a quick
 * full-fit check.
 */
using System.Text;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util
{
    /// <summary>
    /// 文字列の操作機能群を定義したクラスです
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// 文字バイト数を取得する
        /// </summary>
        /// <param name="str">string クラス</param>
        /// <returns>文字バイト数</returns>
        public static int getByteSize(string str)
        {
            // A null string is measured as an empty string, giving 0 bytes.
            if (str == null)
            {
                str = "";
            }

            DataManager dataManager = DataManager.GetInstance();
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
                // The "UNICODE" name gives UTF-16 at two bytes per char, so "ab" counts 4 bytes
                // here against 2 in Shift_JIS.
                return Encoding.GetEncoding("UNICODE").GetByteCount(str);
            }
            else
            {
                // デフォルトはShift_JIS
                return Encoding.GetEncoding("Shift_JIS").GetByteCount(str);
            }
        }

        /// <summary>
        /// 指定したバイト数文字を切り出す
        /// </summary>
        /// <param name="str">対象string クラス</param>
        /// <param name="size">文字バイト数</param>
        /// <returns>切り出した文字列</returns>
        public static string subStringBytes(string str, int size)
        {
            if (str == null)
            {
                return "";
            }
            return subStringBytes(str, 0, size);
        }

        /// <summary>
        /// 指定したバイト数文字列を取得する
        /// </summary>
        /// <param name="str">対象文字列</param>
        /// <param name="stnum">文字列の開始位置</param>
        /// <param name="size">文字バイト数</param>
        /// <returns>指定したバイト数文字列</returns>
        public static string subStringBytes(string str, int stnum, int size)
        {
            if (str == null)
            {
                return "";
            }

            int length = getByteSize(str);
            // Only a start of 0 can return the input unchanged, because the byte count covers the
            // whole string.
            if (stnum == 0 && length <= size)
            {
                return str;
            }

            Encoding enc = Encoding.Unicode;
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
                enc = Encoding.GetEncoding("UNICODE");
            }
            else
            {
                // デフォルトはShift_JIS
                enc = Encoding.GetEncoding("Shift_JIS");
            }

            string ret = "";
            StringBuilder wsb = new StringBuilder();
            // The prefix grows one char at a time and is encoded again each step, and the loop
            // stops at the first char that overflows, so a multi-byte char is never cut in half.
            // For example, with Shift_JIS, "aあb" and size 2: "a" is 1 byte and "aあ" is 3 bytes, so
            // the result is "a".
            for (int i = stnum; i < str.Length; i++)
            {
                wsb.Append(str.Substring(i, 1));
                byte[] bword = enc.GetBytes(wsb.ToString());
                if (size < bword.Length)
                {
                    break;
                }
                ret = wsb.ToString();
            }
            // A start at or past the end of the string returns an empty string.
            return ret;
        }
    }
}
