using System;
using System.Collections.Generic;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail
{
    /// <summary>
    /// 画面の行コピーで保持する情報(コピー元の画面とグリッド、行、列、コピーしたデータ)です。
    /// クリップボードにも載せるため、シリアル化できます。
    /// </summary>
    [Serializable]
    public class CopyDataInfo
    {
        /// <summary>
        /// コピー元の画面名
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// コピー元のグリッド名
        /// </summary>
        public string GridName { get; set; }

        /// <summary>
        /// コピー元の列
        /// </summary>
        public int Col { get; set; }

        /// <summary>
        /// コピーした行(グリッドの行番号)
        /// </summary>
        public List<int> RowList { get; set; }

        /// <summary>
        /// コピーしたデータ(デバイスデータやトリガデータのリスト)
        /// </summary>
        public object CopyData { get; set; }

        /// <summary>
        /// コピー元プロジェクトのPCシリーズ(異なるシリーズへの貼り付けを拒否する)
        /// </summary>
        public Data.Common.ProjectPLCSeriesNo PLCSeries { get; set; }
    }
}
