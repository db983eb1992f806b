/*
 * Looks up a CPU error code in comma-separated text and fills in the matching contents and
 * disposal text.
 */
using System;
using System.IO;
using Microsoft.VisualBasic.FileIO;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Dev.CpuDiagnostics;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util
{
    public class CpuErrorCodeUtil
    {
        /// <summary>
        /// strCSVName is the CSV text itself, not a path. The first row whose first field equals
        /// errorCode wins, and the literal backslash-n becomes CRLF. With no match, cpuErrorInfo is
        /// left unchanged.
        /// </summary>
        public static void getCpuErrorCode(ref CpuErrorInfo cpuErrorInfo, string strCSVName)
        {
            //エラーコード取得
            string readData = strCSVName;

            //文字列読み込み
            StringReader stringReader = new StringReader(readData);
            using(TextFieldParser parser = new TextFieldParser(stringReader))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(new string[] { "," });
                while ( !parser.EndOfData )
                {
                    string[] fields = parser.ReadFields();
                    if ( fields[0] == cpuErrorInfo.errorCode )
                    {
                        cpuErrorInfo.contents = fields[1].Replace("\\n", "\r\n");
                        cpuErrorInfo.desposal = fields[2].Replace("\\n", "\r\n");
                        break;
                    }
                }
            }   
            stringReader.Close();
        }
    }
}
