/*
 * Polls every device's displayed IO bytes on a long-running task and appends a snapshot line to a
 * per-device daily log when they change. Init must run first: it sizes lastIoArray to the device
 * list, which the loop indexes by device position, and then starts the loop. The loop keeps a copy
 * of each device's last logged bytes. It calls LogDeviceIoToCSV when a device is first seen, when
 * its array length changes, or when a compared byte differs.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LA_05_00_PublicPara;

namespace LogFactory
{
    public class DeviceIOChangeLog
    {
        /// <summary>
        /// Last logged IO bytes per device, indexed like SystemCls.AllDevice; an entry stays null
        /// until that device is first logged.
        /// </summary>
        static byte[][] lastIoArray;

        public static void Init()
        {
            lastIoArray = new byte[SystemCls.AllDevice.Length][];

            Task tsk = new Task(LogAllDeviceIoChange, TaskCreationOptions.LongRunning);
            tsk.Start();
        }

        static void LogAllDeviceIoChange()
        {
            // The first device's port layout text drives the comparison for every device. The part
            // before the first '}' is split at '|' into a port count and a colon-separated alias
            // list, and count is the number of aliases that are neither blank nor N/A.
            string portTypes = SystemCls.AllDevice[0].DeviceType.IO;
            string[] portDescriptions = portTypes.Split('}');
            int portLen = int.Parse(portDescriptions[0].Split('|')[0]);
            string[] portAlias = portDescriptions[0].Split('|')[1].Split(':');
            int count = portAlias.Count(o => o.Trim() != "N/A" && o.Trim() != "");
            int startIndex = 0;
            while (true)
            {
                try
                {
                    // 比较各个设备的前后IO值，有变化的则记录到日志中
                    for (int i = 0; i < SystemCls.AllDevice.Length; i++)
                    {
                        Device dv = SystemCls.AllDevice[i];
                        if (lastIoArray[i] == null || lastIoArray[i].Length != dv.DeviceStates.IODisplayValue.Length)
                        {
                            // A copy is stored, so the snapshot does not follow later writes into
                            // the device's live array.
                            lastIoArray[i] = CommonFunc.DeepCopy(dv.DeviceStates.IODisplayValue);
                            LogDeviceIoToCSV(dv);// 第一次初始化的记录下数值
                            continue;
                        }

                        bool eqlValue = dv.DeviceStates.IODisplayValue.SequenceEqual(lastIoArray[i]);
                        if (eqlValue) continue;

                        // Only the first count bytes are compared. A change at offset 22, or at
                        // offsets 6 and 7 while the device is in the ParFull or Preload step, does
                        // not trigger a log line, and the snapshot is then left as it was.
                        for (int j = startIndex; j < startIndex + count; j++)
                        {
                            // 进阀指针进阀完成传感器占位4字节
                            if (j == startIndex + 22) continue;
                            if ((dv.AutoFlowStep == AutoFlowStepEnum.ParFull ||
                                 dv.AutoFlowStep == AutoFlowStepEnum.Preload) && (
                                    (j == startIndex + 6) ||
                                    (j == startIndex + 7)
                                ))
                                continue;
                            if (lastIoArray[i][j] == dv.DeviceStates.IODisplayValue[j]) continue;

                            lastIoArray[i] = CommonFunc.DeepCopy(dv.DeviceStates.IODisplayValue);
                            LogDeviceIoToCSV(dv);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // The sleep sits in finally, so a pass whose exception was swallowed still
                    // waits 3 seconds before the next pass.
                    Thread.Sleep(3000);
                }


            }
        }

        /// <summary>
        /// 把1个设备当前的IO值记录到日志文件中
        /// </summary>
        /// <param name="device"></param>
        public static void LogDeviceIoToCSV(Device device)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string logDir = Path.Combine(baseDir, "log\\IoChange", device.RemoteNumberString);
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }
            
            // The device gets one file per day, named by the date, under
            // log\IoChange\<RemoteNumberString> in the application folder. Each line holds the
            // timestamp, a tab, and then a comma before every byte.
            string path = logDir + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log";

            string title = "";
            string logtxt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t";
            // The header line is written only when the day's file is new; a blank alias keeps an
            // empty column, so each value stays under its port's name.
            if (!File.Exists(path))
            {
                string portTypes = device.DeviceType.IO;
                string[] portDescriptions = portTypes.Split('}');
                int portLen = int.Parse(portDescriptions[0].Split('|')[0]);
                string[] portAlias = portDescriptions[0].Split('|')[1].Split(':');
                title += "时间";
                for (int i = 0; i < portLen; i++)
                {
                    title = title + "," + (portAlias.Length > i ? portAlias[i] : "");
                }
            }

           
            foreach (var item in device.DeviceStates.IODisplayValue)
            {
                // Every byte is written, also those past the ports named in the header.
                logtxt = logtxt + "," + item.ToString();
            }


            using FileStream fs = new FileStream(path, FileMode.Append);
            //获得字节数组
            using StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
            if (title != "")
                //开始写入
                sw.WriteLine(title);
            sw.WriteLine(logtxt);
            //清空缓冲区
            sw.Flush();
            //关闭流
            sw.Dispose();
            sw.Close();
            fs.Close();
        }
    }
}
