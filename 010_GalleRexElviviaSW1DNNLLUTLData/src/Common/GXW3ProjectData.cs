/*
 * Serializable holder for what was read from a linked engineering-tool project: its path, a read
 * call ID, a global-label CRC and a safety-CPU flag. It also holds the program files twice: as a
 * list, and as a dictionary keyed by program block name. The two collections are separate public
 * properties, so whoever fills them keeps them consistent. Membership queries look at the list
 * alone.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 連携するエンジニアリングツールのプロジェクトから読み込んだ情報
    /// </summary>
    [Serializable]
    public class GXW3ProjectData
    {
        /// <summary>
        /// プログラムファイルの名前とCRC
        /// </summary>
        public struct STGXW3PROGRAMFILEINFO
        {
            /// <summary>プログラムファイル名</summary>
            public string Name;
            /// <summary>CRC</summary>
            public ulong CRC;
        }

        /// <summary>プロジェクトのパス</summary>
        public string GXW3ProjectPath { get; set; } = "";

        /// <summary>読込みの呼出しID</summary>
        public byte[] CallID { get; set; }

        /// <summary>グローバルラベルのCRC</summary>
        public ulong GvlCRC { get; set; }

        /// <summary>安全CPUのプロジェクトか</summary>
        public bool IsSFCPU { get; set; }

        /// <summary>プログラムファイルの一覧</summary>
        public List<STGXW3PROGRAMFILEINFO> ProgramFileInfoList { get; set; } = new List<STGXW3PROGRAMFILEINFO>();

        /// <summary>プログラムブロック名(大文字)ごとのプログラムファイル</summary>
        public Dictionary<string, STGXW3PROGRAMFILEINFO> ProgramBlockDic { get; set; } = new Dictionary<string, STGXW3PROGRAMFILEINFO>();

        /// <summary>
        /// プロジェクトに指定のプログラムファイルがあるか
        /// </summary>
        /// <param name="programFileName">プログラムファイル名</param>
        /// <returns>true：ある</returns>
        public bool ContainsProgramFileName(string programFileName)
        {
            // Matches Name against the list only with a case-insensitive ordinal comparison;
            // ProgramBlockDic is not consulted. A null argument matches only an entry whose Name
            // is also null, and an empty list returns false.
            return this.ProgramFileInfoList.Exists(info => string.Equals(info.Name, programFileName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
