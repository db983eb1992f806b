using System.Collections.Generic;

namespace GalleRex.Elvivia.LCPULUTL.Common
{
    /// <summary>
    /// Setting handed to the real-time monitor: the devices to trace and how to connect to the CPU.
    /// Written by the M2GCPU logging summary as XML (root "RealTimeMonitorSetting").
    /// </summary>
    public class RealTimeMonitorSettingData
    {
        /// <summary> Version of the setting file </summary>
        public int FileVersion { get; set; }

        /// <summary> Devices to trace </summary>
        public DeviceSettingData DeviceSetting { get; set; } = new DeviceSettingData();

        /// <summary> Connection to the CPU </summary>
        public ConnectInfoData ConnectInfoFromExternal { get; set; } = new ConnectInfoData();

        /// <summary>
        /// Devices to trace.
        /// </summary>
        public class DeviceSettingData
        {
            /// <summary> The devices, in the order of the logging setting </summary>
            public List<Device> DeviceList { get; set; } = new List<Device>();
        }

        /// <summary>
        /// Connection to the CPU.
        /// </summary>
        public class ConnectInfoData
        {
            /// <summary> Open parameters of the connection </summary>
            public string ConnectInfo { get; set; }

            /// <summary> Retries of a request </summary>
            public ushort RetryCount { get; set; }

            /// <summary> CPU number in a multiple CPU system </summary>
            public int MultiCpuInfo { get; set; }

            /// <summary> Path of the engineering tool's project </summary>
            public string GXW3ProjectPath { get; set; }
        }
    }

    /// <summary>
    /// One device traced by the real-time monitor.
    /// </summary>
    public class Device
    {
        /// <summary> Label name </summary>
        public string LabelName { get; set; }

        /// <summary> Device name </summary>
        public string DeviceName { get; set; }

        /// <summary> Type name of the value ("BoolType", "WordType", ...) </summary>
        public string DeviceType { get; set; }
    }
}
