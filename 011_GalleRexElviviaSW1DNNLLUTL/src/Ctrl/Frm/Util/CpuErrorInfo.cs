/*
 * Holds one CPU error entry as three strings: the error code, its description and how to deal with
 * it. The struct has no logic of its own.
 */
using System.Windows.Forms;


using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util
{
    public struct CpuErrorInfo
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        public string errorCode;

        /// <summary>
        /// 内容
        /// </summary>
        public string contents;

        /// <summary>
        /// 対処方法
        /// </summary>
        public string desposal;
    }
}
