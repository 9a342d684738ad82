/*
 * Main builds three simulated devices, F01-01 to F01-03, that share one IO layout, and assigns
 * them to SystemCls.AllDevice before Domain.Init and Domain.ExecStartUpSql run. It then looks up
 * the form type by name in the assembly that holds Domain and runs it as the main window. Every
 * form therefore sees the devices already set when it is constructed.
 */
using LA_05_00_PublicPara;
using LogFactory;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// 模拟宿主程序:设置设备,启动LogFactory,打开第一个参数指定的窗体(默认Form_DeviceMaintain),其余参数传给窗体构造函数
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            const string ioLayout = "32|门开:门关:气缸上:气缸下:真空1:真空2:压床上:压床下:风机:消防门:急停:安全开关:托盘有料:托盘到位:" +
                "负压阀:进气阀:排气阀:加热:冷却:报警灯:蜂鸣器:运行灯:进阀完成:探针上:探针下:::::::}";
            // Range(1, 3) yields 1, 2 and 3. Device 2, for example, gets the number "F01-02", tray
            // "T002" and work id "W002", plus a zeroed 32-byte IODisplayValue.
            SystemCls.AllDevice = Enumerable.Range(1, 3).Select(i => new Device
            {
                RemoteNumberString = "F01-0" + i,
                ResourceId = "F01-0" + i,
                DeviceType = new DeviceTypeCls { IO = ioLayout, ChannelCount = 24 },
                DeviceStates = new DeviceStatesCls { IODisplayValue = new byte[32] },
                WorkInfo = new WorkInfoCls { TrayCode = new[] { "T00" + i }, Manual_Auto = 1, WorkUid = "W00" + i },
            }).ToArray();

            Domain.Init();
            Domain.ExecStartUpSql();

            string formName = args.Length > 0 ? args[0] : "Form_DeviceMaintain";
            // The name is compared exactly and case-sensitively. First throws
            // InvalidOperationException when no Form-derived type has that name.
            Type formType = typeof(Domain).Assembly.GetTypes().First(o => o.Name == formName && typeof(Form).IsAssignableFrom(o));
            Application.EnableVisualStyles();
            // The remaining arguments are passed as strings, so "Form_X a b" needs a constructor
            // that takes two strings. Otherwise Activator throws MissingMethodException.
            Application.Run((Form)Activator.CreateInstance(formType, args.Skip(1).ToArray<object>()));
        }
    }
}
