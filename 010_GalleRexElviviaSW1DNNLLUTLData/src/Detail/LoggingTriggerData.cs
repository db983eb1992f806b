/*
 * Defines a trigger condition. It records which kinds of event can fire it (device condition,
 * LOGTRG instruction, value change, program step, combined operation, cycle, event codes) and the
 * device or label tested with its comparison, data type, size and condition value. It also holds
 * trigger-count and save-file limits. LoggingSettingData holds a main instance, an optional period
 * condition and an array of extra conditions; it clones them, shows the main trigger's kind in
 * display text and resolves their device names to program files. Strings start empty, and the
 * condition defaults to Equal on a Bit device of size 1.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// トリガ条件の設定データ
    /// </summary>
    [Serializable]
    public class LoggingTriggerData : ICloneable
    {
        /// <summary>デバイスの条件成立</summary>
        public bool BDeviceCondition { get; set; }

        /// <summary>LOGTRG命令</summary>
        public bool BLogTrg { get; set; }

        /// <summary>デバイス値の変化</summary>
        public bool BDeviceChanging { get; set; }

        /// <summary>ステップ番号指定</summary>
        public bool BDeviceStepNo { get; set; }

        /// <summary>トリガ条件の組合せ</summary>
        public bool BTriggerOperation { get; set; }

        /// <summary>周期で成立</summary>
        public bool BCycle { get; set; }

        /// <summary>イベントで成立</summary>
        public bool BEvent { get; set; }

        /// <summary>トリガ回数指定</summary>
        public bool BTriggerCount { get; set; }

        /// <summary>保存ファイル数指定</summary>
        public bool BSaveFileNum { get; set; }

        /// <summary>周期</summary>
        public int ICycleValue { get; set; }

        /// <summary>トリガ回数</summary>
        public int ITriggerCount { get; set; }

        /// <summary>トリガデバイス</summary>
        public string StrDeviceName { get; set; } = "";

        /// <summary>トリガラベル</summary>
        public string StrLabelName { get; set; } = "";

        /// <summary>条件値のデバイス</summary>
        public string StrConditionDevice { get; set; } = "";

        /// <summary>条件値のラベル</summary>
        public string StrConditionLabel { get; set; } = "";

        /// <summary>条件式(旧形式)</summary>
        public ConditionalExpression DeviceConditionalExpression { get; set; }

        /// <summary>条件式</summary>
        public ConditionalExpression2 DeviceConditionalExpression2 { get; set; } = ConditionalExpression2.Equal;

        /// <summary>条件値の基数</summary>
        public PointType CardinalNumber { get; set; }

        /// <summary>トリガデバイスのデータ型</summary>
        public DataType DataType { get; set; } = DataType.Bit;

        /// <summary>トリガデバイスのサイズ</summary>
        public int ISize { get; set; } = 1;

        /// <summary>トリガ対象の指定方法</summary>
        public TriggerDataType SelectionDeviceLabel { get; set; }

        /// <summary>条件値の指定方法</summary>
        public TriggerDataType SpecificationCompData { get; set; }

        /// <summary>トリガ条件の種別</summary>
        public ConditionalExpression2 TriggerConditionType { get; set; }

        /// <summary>複数トリガの結合条件</summary>
        public JoinConditionType JoinCondition { get; set; }

        /// <summary>イベントの分類</summary>
        public EventClassification EventClassification { get; set; }

        /// <summary>イベントコード</summary>
        public EventCodeData[] EventCodeDataArray { get; set; } = new EventCodeData[0];

        /// <summary>イベントコード文字列</summary>
        public string StrEventCode { get; set; } = "";

        /// <summary>イベントコード1</summary>
        public uint UIEventCode1 { get; set; }

        /// <summary>イベントコード2</summary>
        public uint UIEventCode2 { get; set; }

        /// <summary>条件値</summary>
        public string StrConditionValue { get; set; } = "";

        /// <summary>プログラム名</summary>
        public string StrProgram { get; set; } = "";

        /// <summary>ステップ番号</summary>
        public int IStepNumber { get; set; }

        /// <summary>実行条件</summary>
        public CollectionCondition ExecutionCondition { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // EventCodeDataArray is the only member given its own copy. Array.Clone copies the
            // element values, so replacing an entry in the clone leaves the original array
            // unchanged, while other reference members stay shared.
            LoggingTriggerData clone = (LoggingTriggerData)this.MemberwiseClone();
            clone.EventCodeDataArray = (EventCodeData[])this.EventCodeDataArray.Clone();
            return clone;
        }

        /// <summary>
        /// 指定のプログラムファイル名をこの設定が使っているか
        /// </summary>
        /// <param name="programFileName">プログラムファイル名</param>
        /// <returns>true：使用している</returns>
        public bool IsUsedProgramFileName(string programFileName)
        {
            // False for a null or empty programFileName. Otherwise it matches StrProgram or the
            // program file resolved from the trigger device through
            // LoggingSettingData.GetProgramFileNameOf, ignoring case, so "Main" matches a
            // StrProgram of "MAIN".
            return !string.IsNullOrEmpty(programFileName) && (string.Equals(this.StrProgram, programFileName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(LoggingSettingData.GetProgramFileNameOf(this.StrDeviceName), programFileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// ローカルデバイスを使っているか
        /// </summary>
        /// <returns>true：ローカルデバイスあり</returns>
        public bool HasLocalDevice()
        {
            // Only the trigger device is checked; the condition-value device and the labels are
            // not.
            return DataManager.IsLocalDevice(this.StrDeviceName);
        }

        /// <summary>
        /// イベントコードの表示文字列
        /// </summary>
        /// <returns>イベントコード(カンマ区切り)</returns>
        public string GetEventCodeText()
        {
            // A stored StrEventCode text takes priority over the numeric codes and is returned
            // unchanged.
            if (!string.IsNullOrEmpty(this.StrEventCode))
            {
                return this.StrEventCode;
            }
            // Code 2 is shown only when non-zero: codes 10 and 20 give "10,20", codes 10 and 0
            // give "10", and both zero give "0".
            return this.UIEventCode2 != 0 ? string.Format("{0},{1}", this.UIEventCode1, this.UIEventCode2) : this.UIEventCode1.ToString();
        }
    }
}
