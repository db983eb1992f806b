/*
 * How logging targets are specified: four distinct values, 0 to 3. Device, Label and Program each
 * carry aliases, and RCPU alone is 3.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// ロギング対象の指定方法
    /// </summary>
    public enum LoggingTargetType : sbyte
    {
        Device = 0,
        Label = 1,
        Program = 2,
        DeviceInput = Device,
        DevicesInCpu = Device,
        Buffer = Device,
        Unspecified = Device,
        LebleInput = Label,
        LABEL = Label,
        ProgramDevice = Program,
        SFC = Program,
        RCPU = 3
    }
}
