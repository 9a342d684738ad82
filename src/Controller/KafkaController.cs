/*
 * Builds JSON event messages about devices (location state, channel lock, maintenance, parameter
 * changes, output counts, PPM and process parameters) and queues them on CommonProducer. Each
 * method first computes a partition from the device's ResourceId, or from the part of a resource
 * string before its first hyphen. It then fills a dictionary with a timestamp, the site and the
 * resource, adds fields for its event, serializes it with Json.NET and passes the text, partition
 * and topic to CommonProducer.Put. The class keeps no state of its own; site, PLC address and
 * topic names are read from CommonProducer.
 */
using LA_05_00_PublicPara;
using LA_05_00_PublicPara.Model;
using LogFactory;
using LogFactory.DAO;
using LogFactory.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static LA_05_00_PublicPara.SystemCls;

namespace LogFactory.Controller
{
    /// <summary>
    /// 发送内容看文件
    /// </summary>
    public static class KafkaController
    {
        /// <summary>
        /// 上下料机、备用位机 位置上下料状态变化（有料放料、无料取料）
        /// </summary>
        public static void SendLocationStateChange(Device device, bool haveColorLight = true)
        {
            // 先计算Partition
            var partition = CommonProducer.GetPartition(device.ResourceId);

            // The timestamp is local time with millisecond precision, e.g. "2024-01-05
            // 08:03:09.042" in form, while the other fields are plain strings.
            var kvs = new Dictionary<string, string>()
            {
                {"timestamp" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")},
                {"site" , CommonProducer.Site},
                {"resource" , device.RemoteNumberString},
                {"plcAddress" , CommonProducer.PlcAddress},
                {"plcValue" , KafkaProducer.GetPlcValue(device)},
            };
            // By default the message gets a colorLight field and goes to Topic_REASON; with
            // haveColorLight false it has no colorLight key and goes to Topic_REASON_S.
            var topic = CommonProducer.Topic_REASON_S;
            if (haveColorLight)
            {
                kvs.Add("colorLight", KafkaProducer.GetDeviceColorLight(device));
                topic = CommonProducer.Topic_REASON;
            }

            // A string-to-string dictionary serializes as a flat JSON object whose values are all
            // strings.
            var sendMsg = JsonConvert.SerializeObject(kvs);
            CommonProducer.Put(new ProduceInfo() { Info = sendMsg, Partition = partition, Topic = topic });
        }

        /// <summary>
        /// 通道锁定变化
        /// </summary>
        public static void SendChannelLockChange(Device device, int channel, bool isLock)
        {
            var partition = CommonProducer.GetPartition(device.ResourceId);

            // The resource is the remote number plus the channel padded to three digits, so
            // channel 7 becomes "-007".
            var kvs = new Dictionary<string, string>()
            {
                {"timestamp" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")},
                {"site" , CommonProducer.Site},
                {"resource" , device.RemoteNumberString + "-" + channel.ToString("D3")},
                {"plcAddress" , CommonProducer.PlcAddress},
                {"plcValue" , KafkaProducer.GetPlcValue(device, channel, isLock)},
            };

            var sendMsg = JsonConvert.SerializeObject(kvs);
            CommonProducer.Put(new ProduceInfo() { Info = sendMsg, Partition = partition, Topic = CommonProducer.Topic_STATE });
        }

        /// <summary>
        /// 设备维护信息变化
        /// </summary>
        public static void SendMaintainChange(Record_DeviceMaintain maintain)
        {
            // Only the text before the first hyphen is passed to GetPartition, so "A-001" and "A"
            // give the same partition argument.
            var partition = CommonProducer.GetPartition(maintain.ResourceNumber.Split('-')[0]);

            // Both stay null unless this is channel maintenance whose check dictionary has the
            // matching key; they then serialize as JSON null.
            string lineInfo = null;
            string calibrationInfo = null;
            var resource = maintain.ResourceNumber;
            if (maintain.maintainType == MaintainType.Channel)
            {
                // Channel maintenance appends the three-digit channel number to the resource, and
                // DeserializeData runs before NeedCheckDic is read.
                resource = resource + "-" + maintain.ChannelNumber.ToString("D3");
                maintain.DeserializeData();
                var m = maintain.NeedCheckDic;
                if (m != null)
                {
                    if(m.ContainsKey(LA_02_10_EnumCls.AdjustToolTypeEnum.Adjust_Line))
                    {
                        // A true check result is sent as "OK" and false as "NG"; the power check
                        // below follows the same rule.
                        lineInfo = m[LA_02_10_EnumCls.AdjustToolTypeEnum.Adjust_Line] ? "OK" : "NG";
                    }
                    if (m.ContainsKey(LA_02_10_EnumCls.AdjustToolTypeEnum.Adjust_Power))
                    {
                        calibrationInfo = m[LA_02_10_EnumCls.AdjustToolTypeEnum.Adjust_Power] ? "OK" : "NG";
                    }
                }
            }


            var err = maintain.ErrorInfo;
            // For an unfinished record with a non-empty LastThreeError, the reason becomes
            // ErrorInfo followed by "|" and LastThreeError.
            if(!maintain.IsFinished && maintain.LastThreeError != "")
            {
                err = err + "|" + maintain.LastThreeError;
            }

            // Object values let maintainStatus serialize as the number 1 or 0. The maintainer is
            // ConfirmUserId once finished and LogUserId before that, and measures stays empty
            // until finished.
            var kvs = new Dictionary<string, object>()
            {
                {"timestamp" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")},
                {"site" , CommonProducer.Site},
                {"resource" , resource},
                {"maintainStatus" , maintain.IsFinished?1:0},
                {"maintainStrTime" , maintain.StartTime.ToString("yyyy-MM-dd HH:mm:ss")},
                {"maintainEndTime" , maintain.EndTime.ToString("yyyy-MM-dd HH:mm:ss")},
                {"maintainer" , maintain.IsFinished?maintain.ConfirmUserId:maintain.LogUserId},
                {"measures" , maintain.IsFinished ? "维护措施 " + maintain.Treatment : ""},
                {"reason" , err },
                {"line_inspection" , lineInfo},
                {"calibration" , calibrationInfo},
                {"user" , maintain.FixUserId},
            };
            var sendMsg = JsonConvert.SerializeObject(kvs);
            CommonProducer.Put(new ProduceInfo() { Info = sendMsg, Partition = partition, Topic = CommonProducer.Topic_MAINTAIN });
        }

        /// <summary>
        /// 参数发生变化
        /// </summary>
        public static void SendVisionChange(Device device, List<ParamKV> paramKVs)
        {
            var partition = CommonProducer.GetPartition(device.ResourceId);

            // The userId field holds whatever UserManageCls.GetLoginPwd returns.
            var userId = LA_02_03_UserManagement.UserManageCls.GetLoginPwd();    // 获取当前用户
            var kvs = new Dictionary<string, string>()
            {
                {"timestamp" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")},
                {"compiledatetial" , SystemCls.UpCompiledTime.ToString("yyyy-MM-dd HH:mm:ss")},
                {"site" , CommonProducer.Site},
                {"resource" , device.RemoteNumberString},
                {"userId" , userId},
                {"ProjectName" , "BADCS"},
                {"edition" , SystemCls.UpVersion},
                {"upclass" , "C"},
                {"processParamKV" , JsonConvert.SerializeObject(paramKVs)},
            };

            // processParamKV was serialized first, so the list appears in the outer JSON as a
            // string and not as a nested array.
            var sendMsg = JsonConvert.SerializeObject(kvs);
            CommonProducer.Put(new ProduceInfo() { Info = sendMsg, Partition = partition, Topic = CommonProducer.Topic_PARAM_LINE });
        }

        /// <summary>
        /// The counts array is read by position: arr[0] input, arr[1] total, arr[2] yield and
        /// arr[3] scrap.
        /// </summary>
        public static void SendOutPut(string resource, int[] arr)
        {
            // A null array, or one without exactly four elements, is dropped and nothing is sent.
            if (arr == null || arr.Length != 4)
                return;

            var partition = CommonProducer.GetPartition(resource.Split('-')[0]);

            var kvs = new Dictionary<string, string>()
            {
                {"timestamp" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")},
                {"site" , CommonProducer.Site},
                {"resource" , resource},
                {"qtyYield" , arr[2].ToString()},
                {"qtyScrap" , arr[3].ToString()},
                {"qtyInput" , arr[0].ToString()},
                {"qtyTotal" , arr[1].ToString()},
            };

            var sendMsg = JsonConvert.SerializeObject(kvs);
            CommonProducer.Put(new ProduceInfo() { Info = sendMsg, Partition = partition, Topic = CommonProducer.Topic_OUTPUT });
        }

        /// <summary>
        /// 实时产量（只实时发送总收取数）
        /// </summary>
        public static void SendPPM(Device device, int ppm)
        {
            // The PPM message carries no plcAddress field and goes to Topic_PPM.
            var partition = CommonProducer.GetPartition(device.ResourceId);
            var kvs = new Dictionary<string, string>()
            {
                {"timestamp" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")},
                {"site" , CommonProducer.Site},
                {"resource" , device.RemoteNumberString},
                {"ppm" , ppm.ToString()},
                {"plcValue" , KafkaProducer.GetPlcValue(device)},
            };

            var sendMsg = JsonConvert.SerializeObject(kvs);
            CommonProducer.Put(new ProduceInfo() { Info = sendMsg, Partition = partition, Topic = CommonProducer.Topic_PPM });
        }

        /// <summary>
        /// pType defaults to empty, uploadDateTime is sent at second precision, and paramDic is
        /// embedded as a JSON string.
        /// </summary>
        public static void SendParam(string resource, Dictionary<string, string> paramDic, DateTime uploadDateTime, string pType = "")
        {
            var partition = CommonProducer.GetPartition(resource.Split('-')[0]);

            var kvs = new Dictionary<string, string>()
            {
                {"timestamp" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")},
                {"uploadDateTime" , uploadDateTime.ToString("yyyy-MM-dd HH:mm:ss")},
                {"site" , CommonProducer.Site},
                {"resource" , resource},
                {"pType" , pType},
                {"processesParamKV" , JsonConvert.SerializeObject(paramDic)},
            };

            var sendMsg = JsonConvert.SerializeObject(kvs);
            CommonProducer.Put(new ProduceInfo() { Info = sendMsg, Partition = partition, Topic = CommonProducer.Topic_PARAM });
        }
    }

    /// <summary>
    /// Json.NET serializes these public fields by their names for the processParamKV list in
    /// SendVisionChange.
    /// </summary>
    public class ParamKV
    {
        public string paramKey;
        public string upper;
        public string lower;
        public string balance;
    }
}
