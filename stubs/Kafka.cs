// Stand-in for the host's Kafka producer (LA_05_00_PublicPara.Model). No Kafka server is here:
// each message is appended as one line "topic<TAB>partition<TAB>message" to KafkaMessages.log beside the program.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace LA_05_00_PublicPara.Model
{
    public class ProduceInfo
    {
        public string Info { get; set; }
        public int Partition { get; set; }
        public string Topic { get; set; }
    }

    public static class CommonProducer
    {
        private const int PartitionCount = 8;
        public static string Site = "SITE01";
        public static string PlcAddress = "PLC01";
        public static string Topic_REASON = "REASON";
        public static string Topic_REASON_S = "REASON_S";
        public static string Topic_STATE = "STATE";
        public static string Topic_MAINTAIN = "MAINTAIN";
        public static string Topic_PARAM_LINE = "PARAM_LINE";
        public static string Topic_OUTPUT = "OUTPUT";
        public static string Topic_PPM = "PPM";
        public static string Topic_PARAM = "PARAM";
        public static string MessageFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KafkaMessages.log");

        public static int GetPartition(string key)
        {
            return (key ?? "").Sum(c => (int)c) % PartitionCount;
        }

        public static void Put(ProduceInfo info)
        {
            lock (MessageFile)
            {
                File.AppendAllText(MessageFile, info.Topic + "\t" + info.Partition + "\t" + info.Info + Environment.NewLine, new UTF8Encoding(false));
            }
        }
    }

    public static class KafkaProducer
    {
        public static string GetPlcValue(Device device)
        {
            return ((int)device.AutoFlowStep).ToString();
        }

        public static string GetPlcValue(Device device, int channel, bool isLock)
        {
            return isLock ? "1" : "0";
        }

        public static string GetDeviceColorLight(Device device)
        {
            switch (device.AutoFlowStep)
            {
                case AutoFlowStepEnum.Error: return "RED";
                case AutoFlowStepEnum.Idle: return "YELLOW";
                default: return "GREEN";
            }
        }
    }

    public static class ValidHelper
    {
        public static uint CRC32(byte[] bytes)
        {
            return System.IO.Hashing.Crc32.HashToUInt32(bytes);
        }
    }
}
