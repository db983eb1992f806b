/*
 * Serializable options for the CSV recording format: which columns and annotations to write,
 * together with their text or source values. The columns cover date, collection interval, step
 * number, program name, trigger marker, index, device and program comments, file comment and
 * logging settings. Only the date is output by default, using the pattern YYYY/MM/DD hh:mm:ss.sss;
 * every other output flag starts off and every string starts empty. Text fields such as the
 * trigger string or the comment file name keep their values even while the matching flag is off.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// CSV出力(記録形式)の設定データ
    /// </summary>
    [Serializable]
    public class LoggingCsvData : ICloneable
    {
        /// <summary>日付を出力</summary>
        public bool BDateOutput { get; set; } = true;

        /// <summary>日付の書式</summary>
        public string StrDateFormat { get; set; } = "YYYY/MM/DD hh:mm:ss.sss";

        /// <summary>データ収集間隔を出力</summary>
        public bool BDataCollectionIntervalOutput { get; set; }

        /// <summary>ステップ番号を出力</summary>
        public bool BStepNoOutput { get; set; }

        /// <summary>プログラム名を出力</summary>
        public bool BProgramNameOutput { get; set; }

        /// <summary>トリガ情報を出力</summary>
        public bool BTriggerOutput { get; set; }

        /// <summary>トリガ発生時の出力文字列</summary>
        public string StrTriggerOccurrence { get; set; } = "";

        /// <summary>インデックスを出力</summary>
        public bool BIndexOutput { get; set; }

        /// <summary>デバイスコメントを出力</summary>
        public bool BDeviceCommentOutput { get; set; }

        /// <summary>デバイスコメントファイル名</summary>
        public string StrDeviceCommentFileName { get; set; } = "";

        /// <summary>デバイスコメントファイルのドライブ</summary>
        public DeviceCommentDriveNo DeviceCommentDriveNo { get; set; }

        /// <summary>デバイスコメントの番号</summary>
        public int IDeviceCommentNumber { get; set; }

        /// <summary>プログラムのデバイスコメントを出力</summary>
        public bool BProgramDeviceCommentOutput { get; set; }

        /// <summary>プログラムのデバイスコメントファイルのドライブ</summary>
        public DeviceCommentDriveNo ProgramDeviceCommentDriveNo { get; set; }

        /// <summary>ファイルコメントを出力</summary>
        public bool BFileCommentOutput { get; set; }

        /// <summary>ファイルコメント</summary>
        public string StrFileComment { get; set; } = "";

        /// <summary>ロギング設定を出力</summary>
        public bool BLoggingSettingOutput { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // A shallow copy suffices for the bool, int and string members, since strings are
            // immutable; the two drive-number members are copied as they are.
            return this.MemberwiseClone();
        }
    }
}
