/*
 * Describes when a logging setting collects data. The options are each scan, a fixed millisecond
 * or second interval, an interrupt, a multi-CPU interval, or a condition on a device, label,
 * program step or network cycle, plus start and stop behaviour. The owning LoggingSettingData
 * clones it and reads its flags for the interval display text. It also reads the condition device
 * when collecting program files and asks whether that device is local. String members start empty,
 * and the condition defaults to Equal on a Bit device of size 1.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// ロギング間隔(収集タイミング)の設定データ
    /// </summary>
    [Serializable]
    public class LoggingIntervalData : ICloneable
    {
        /// <summary>収集間隔の種別</summary>
        public LoggingIntervalType LoggingIntervalType { get; set; }

        /// <summary>ミリ秒単位の間隔</summary>
        public int IMilliSecond { get; set; }

        /// <summary>秒単位の間隔</summary>
        public int ISecond { get; set; }

        /// <summary>毎スキャン収集</summary>
        public bool BContinuous { get; set; }

        /// <summary>時間指定</summary>
        public bool BTimeDesignation { get; set; }

        /// <summary>詳細設定あり</summary>
        public bool BDetailedSetting { get; set; }

        /// <summary>マルチCPU間隔で収集</summary>
        public bool BMultiCPUIntervalTime { get; set; }

        /// <summary>マルチCPU間隔</summary>
        public int IMultiCPUIntervalSecond { get; set; }

        /// <summary>割込みで収集</summary>
        public bool BInterrupt { get; set; }

        /// <summary>割込みポインタ番号</summary>
        public int IInterruptPointerNo { get; set; }

        /// <summary>割込み倍率</summary>
        public int IInterruptMultiple { get; set; }

        /// <summary>収集完了タイミングで収集</summary>
        public bool BLoggingCollectionEndtiming { get; set; }

        /// <summary>デバイスで指定</summary>
        public bool BLoggingCollectionDevice { get; set; }

        /// <summary>ステップ数で指定</summary>
        public bool BLoggingCollectionStep { get; set; }

        /// <summary>指定したロギング間隔で開始</summary>
        public bool BloggingIntervalStart { get; set; }

        /// <summary>条件式のデバイス</summary>
        public string StrExpressionDevice { get; set; } = "";

        /// <summary>条件式のラベル名</summary>
        public string StrLabelName { get; set; } = "";

        /// <summary>条件値に指定したデバイス</summary>
        public string StrConditionAssignmentDevice { get; set; } = "";

        /// <summary>条件式(旧形式)</summary>
        public ConditionalExpression ConditionalExpression { get; set; }

        /// <summary>条件式</summary>
        public ConditionalExpression2 ConditionalExpression2 { get; set; } = ConditionalExpression2.Equal;

        /// <summary>条件値の基数</summary>
        public PointType CardinalNumber { get; set; }

        /// <summary>条件デバイスのデータ型</summary>
        public DataType DataType { get; set; } = DataType.Bit;

        /// <summary>条件デバイスのサイズ</summary>
        public int ISize { get; set; } = 1;

        /// <summary>条件値の指定方法</summary>
        public DataConstant DataConstant { get; set; }

        /// <summary>詳細設定の指定方法</summary>
        public DetailSpecify DetailSpecify { get; set; }

        /// <summary>条件値</summary>
        public string StrConditionValue { get; set; } = "";

        /// <summary>プログラム名</summary>
        public string StrProgram { get; set; } = "";

        /// <summary>ステップ番号</summary>
        public int IStepNumber { get; set; }

        /// <summary>実行条件</summary>
        public CollectionCondition ExecutionCondition { get; set; }

        /// <summary>プログラム実行後に収集</summary>
        public bool BAfterProgramExe { get; set; }

        /// <summary>ネットワーク通信周期に同期</summary>
        public bool BNetworkComCycleSync { get; set; }

        /// <summary>同期するネットワーク通信周期</summary>
        public NetworkComCycleSync NetworkComCycleSync { get; set; }

        /// <summary>ロギング動作の開始条件</summary>
        public LoggingMovementStart LoggingMovementStart { get; set; }

        /// <summary>ロギング動作の停止条件</summary>
        public LoggingMovementStop LoggingMovementStop { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // This is a shallow copy. Strings are immutable, so sharing them cannot let an edit to
            // the clone show in the original, but any other reference-typed member is shared
            // between the two.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 指定のプログラムファイル名をこの設定が使っているか
        /// </summary>
        /// <param name="programFileName">プログラムファイル名</param>
        /// <returns>true：使用している</returns>
        public bool IsUsedProgramFileName(string programFileName)
        {
            // A null or empty programFileName always gives false. Otherwise the result is true
            // when StrProgram equals it, or when the program file resolved from the condition
            // device equals it, both ignoring case; for example, a StrProgram of "MAIN" matches
            // "main". The device goes through LoggingSettingData.GetProgramFileNameOf, which maps
            // a known program block to its owning file, so a device written under a block name can
            // still match that file.
            return !string.IsNullOrEmpty(programFileName) && (string.Equals(this.StrProgram, programFileName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(LoggingSettingData.GetProgramFileNameOf(this.StrExpressionDevice), programFileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// ローカルデバイスを使っているか
        /// </summary>
        /// <returns>true：ローカルデバイスあり</returns>
        public bool HasLocalDevice()
        {
            // Only StrExpressionDevice is tested; the label and the condition-value device are not
            // part of this check.
            return DataManager.IsLocalDevice(this.StrExpressionDevice);
        }
    }
}
