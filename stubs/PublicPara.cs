// Stand-in for the host program's library LA_05_00_PublicPara (its devices and system settings).
// The host is not here: this holds only the members LogFactory calls, filled by the example or a test.
using System;
using System.IO;
using System.Reflection;

namespace LA_05_00_PublicPara
{
    public delegate void FlowStateChangeHandler(Device device, string info);

    public static class SystemCls
    {
        /// <summary>The host's devices.</summary>
        public static Device[] AllDevice = new Device[0];
        /// <summary>The host's INI settings file, beside the program.</summary>
        public static string CommonSettingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonSetting.ini");
        /// <summary>One-based index of the selected channel.</summary>
        public static int SelectedChIndex = 1;
        public static string UpVersion = RunningAssembly.GetName().Version.ToString();
        public static DateTime UpCompiledTime = File.GetLastWriteTime(RunningAssembly.Location);

        public static class Debug
        {
            public static bool LogTestChannelBan = false;
        }

        /// <summary>Raised by the host when a device's flow state changes.</summary>
        public static event FlowStateChangeHandler EventForFlowStateChange;

        public static void RaiseFlowStateChange(Device device, string info)
        {
            EventForFlowStateChange?.Invoke(device, info);
        }

        /// <summary>The host's chart viewer is not here: "ok" when the file exists, an error text otherwise.</summary>
        public static string OpenChartDataProgram(string path, int channel)
        {
            return File.Exists(path) ? "ok" : "曲线文件不存在:" + path + " 通道" + channel;
        }

        private static Assembly RunningAssembly
        {
            get { return Assembly.GetEntryAssembly() ?? typeof(SystemCls).Assembly; }
        }
    }

    public enum AutoFlowStepEnum
    {
        Idle,
        ParFull,
        Preload,
        Working,
        Error,
    }

    public class Device
    {
        public static string ChartDataDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChartData");
        public static string ResultDataDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ResultData");

        public string RemoteNumberString { get; set; }
        public string ResourceId { get; set; }
        public bool Visible { get; set; } = true;
        public DeviceTypeCls DeviceType { get; set; } = new DeviceTypeCls();
        public DeviceStatesCls DeviceStates { get; set; } = new DeviceStatesCls();
        public AutoFlowStepEnum AutoFlowStep { get; set; }
        public WorkInfoCls WorkInfo { get; set; }
    }

    public class DeviceTypeCls
    {
        /// <summary>IO layout: "port count|alias:alias:...}" (blank or N/A for an unnamed port).</summary>
        public string IO { get; set; }
        public int ChannelCount { get; set; }
    }

    public class DeviceStatesCls
    {
        public byte[] IODisplayValue { get; set; } = new byte[0];
    }

    public class WorkInfoCls
    {
        public string[] TrayCode { get; set; } = new string[0];
        /// <summary>1 = automatic.</summary>
        public int Manual_Auto { get; set; }
        public string WorkUid { get; set; }
    }

    public class RealtimeDataCls
    {
    }
}
