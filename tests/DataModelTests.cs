/*
 * Checks how a logging setting ties itself to one program file. With no local device, any block is
 * usable and there is no target program. A local device MAIN/#D0 makes MAIN the target, matched
 * regardless of case, so only blocks of MAIN are usable. A trigger on another file's local device
 * then leaves even that block unusable.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Data model rules the setting pages rest on.
    /// </summary>
    public class DataModelTests
    {
        [Fact]
        public void OneSettingUsesLocalDevicesAndLabelsOfOneProgramFileOnly()
        {
            // Block BLKA belongs to the program file MAIN.
            DataManager.GetInstance().ProjectData.GXW3ProjectData.ProgramBlockDic["BLKA"] = new GXW3ProjectData.STGXW3PROGRAMFILEINFO { Name = "MAIN" };
            LoggingSettingData setting = new LoggingSettingData();
            Assert.True(setting.IsUsableProgramBlock("SUB"));
            Assert.Equal("", setting.StrTargetProgram);

            setting.DeviceDataArray[0] = new DeviceData { StrDeviceStart = "MAIN/#D0" };
            Assert.Equal("MAIN", setting.StrTargetProgram);
            Assert.True(setting.DeviceDataArray[0].IsUsedProgramFileName("main"));
            Assert.True(setting.IsUsableProgramBlock("BLKA"));
            Assert.False(setting.IsUsableProgramBlock("SUB"));

            setting.LoggingTriggerData.StrDeviceName = "SUB/#M0";
            Assert.False(setting.IsUsableProgramBlock("BLKA"));
        }
    }
}
