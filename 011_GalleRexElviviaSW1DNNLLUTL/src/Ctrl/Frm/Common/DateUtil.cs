using System;
using System.Globalization;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// クラス:DateUtil
    /// 説明　:日時の表示文字列
    /// </summary>
    public static class DateUtil
    {
        /// <summary>
        /// 日時を表示文字列（yyyy/MM/dd HH:mm:ss）にする
        /// </summary>
        public static string MakeDateTimeString(DateTime dt)
        {
            return dt.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
