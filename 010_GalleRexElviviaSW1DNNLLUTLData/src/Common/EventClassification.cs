/*
 * Tells a single event code apart from an event code range, stored as sbyte.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// トリガ条件のイベントの分類
    /// </summary>
    public enum EventClassification : sbyte
    {
        SingleEvent = 0,
        InclusionLoop
    }
}
