/*
 * Collection conditions stored as a signed byte with the five values 0 to 4. Every later name is
 * an alias of one of these values, so the names can be mixed freely. Because names share values,
 * ToString of a value may return any of its names, while casting to a number gives the same value
 * whichever alias was used.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// ロギング収集の実行条件
    /// </summary>
    public enum CollectionCondition : sbyte
    {
        Always = 0,
        On = 1,
        Off = 2,
        Accept = 3,
        NotAccepted = 4,
        AlwaysCollection = Always,
        StepCollectionCondition_Always = Always,
        PER_STEP_ALWAYS = Always,
        SampleEquality = Always,
        EXECTION_EXECUTED = Always,
        RECORDING = Always,
        Format = Always,
        DevOrStep = Always,
        ON = On,
        StepCollectionCondition_On = On,
        PER_STEP_ON = On,
        CollectionInOn = On,
        WhenConditionIsReached = On,
        StepCollectionCondition_Off = Off,
        PER_STEP_OFF = Off,
        CollectionInOff = Off,
        Accepted = Accept,
        Approval = Accept,
        StepCollectionCondition_True = Accept,
        PER_STEP_APPROVAL = Accept,
        ToStep2 = Accept,
        CollectionInPointWaiting = Accept,
        Unaccept = NotAccepted,
        NonApproval = NotAccepted,
        StepCollectionCondition_False = NotAccepted,
        PER_STEP_NON_APPROVAL = NotAccepted,
        CollectionNoPointWaiting = NotAccepted
    }
}
