/*
 * Tests three paths. First, the per-device IO change log, which a background writer appends to
 * when a named port's byte changes. Second, the Kafka senders: which message kinds they send,
 * which partition each uses, and the JSON fields. Third, the update-file reader's CRC and its
 * cache. Each message captured by TestEnv.KafkaLines is an array: item 0 is the kind (such as
 * STATE), item 1 the partition, item 2 the JSON text.
 */
using LA_02_10_EnumCls;
using LA_05_00_PublicPara;
using LA_05_00_PublicPara.Model;
using LogFactory.Controller;
using LogFactory.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace LogFactory.Tests
{
    public class DeviceIoKafkaTests
    {
        public DeviceIoKafkaTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// Polls up to 40 times at 250 ms, about 10 s in all, until the file exists and has at
        /// least count lines. It then returns whatever is there, so a slow writer shows up as a
        /// failed assertion.
        /// </summary>
        private static string[] WaitLines(string file, int count)
        {
            for (int i = 0; i < 40 && (!File.Exists(file) || File.ReadAllLines(file).Length < count); i++)
                Thread.Sleep(250);
            return File.ReadAllLines(file);
        }

        [Fact]
        public void IoChangeLog_NamedPortChangeAddsOneLineSkippedPortNone()
        {
            var device = SystemCls.AllDevice[1];
            string file = Path.Combine(TestEnv.BaseDir, "log", "IoChange", device.RemoteNumberString, DateTime.Now.ToString("yyyyMMdd") + ".log");
            // At least two lines are awaited: the header and one data line.
            var lines = WaitLines(file, 2);
            // The file starts with a byte-order mark, which is trimmed before the header is
            // compared. The header is a time column followed by the port aliases.
            Assert.StartsWith("时间,门开,门关", lines[0].TrimStart('\uFEFF'));
            int count = lines.Length;

            // Port 22 is left unnamed in this device's IO layout. Changing it must add no line,
            // and the 4 s pause gives the background writer time to act if it were going to.
            device.DeviceStates.IODisplayValue[22] = 1;
            Thread.Sleep(4000);
            Assert.Equal(count, File.ReadAllLines(file).Length);

            // Port 3 is named, so its change adds exactly one line. The 3.5 s pause that follows
            // checks that no second line appears.
            device.DeviceStates.IODisplayValue[3] = 1;
            lines = WaitLines(file, count + 1);
            Thread.Sleep(3500);
            Assert.Equal(count + 1, File.ReadAllLines(file).Length);
            // A line is a time followed by all 32 IO bytes. The line written for port 3 also shows
            // port 22's earlier change, because it stores the whole array.
            var bytes = lines[count].Split(',').Skip(1).ToArray();
            Assert.Equal(32, bytes.Length);
            Assert.Equal("1", bytes[3]);
            Assert.Equal("1", bytes[22]);
        }

        [Fact]
        public void Kafka_EachSendPutsOneMessageByItsRules()
        {
            var device = TestEnv.NewDevice("K12-01");
            var maintain = new Record_DeviceMaintain
            {
                ResourceNumber = "K12-01", maintainType = MaintainType.Channel, ChannelNumber = 7, ErrorInfo = "坏通道", LastThreeError = "E1;E2;NULL"
            };
            // Adjust_Line is a required check marked true, so the message reports line_inspection
            // "OK". Calibration is not in the dictionary and comes out null.
            maintain.NeedCheckDic.Add(AdjustToolTypeEnum.Adjust_Line, true);
            maintain.SerializeData();

            var lines = TestEnv.KafkaLines(() =>
            {
                // Nine calls produce eight messages. Only one OUTPUT appears, and its quantities
                // come from the four-value call, so the three-value call sends nothing.
                KafkaController.SendLocationStateChange(device, true);
                KafkaController.SendLocationStateChange(device, false);
                KafkaController.SendChannelLockChange(device, 7, true);
                KafkaController.SendMaintainChange(maintain);
                KafkaController.SendOutPut("K12-01-003", new[] { 1, 2, 3 });
                KafkaController.SendOutPut("K12-01-003", new[] { 10, 9, 8, 1 });
                KafkaController.SendPPM(device, 55);
                KafkaController.SendParam("K12-01", new Dictionary<string, string> { { "v", "1" } }, DateTime.Now, "T");
                KafkaController.SendVisionChange(device, new List<ParamKV> { new ParamKV { paramKey = "k" } });
            });

            Assert.Equal(new[] { "REASON", "REASON_S", "STATE", "MAINTAIN", "OUTPUT", "PPM", "PARAM", "PARAM_LINE" }, lines.Select(o => o[0]));
            var json = lines.Select(o => JObject.Parse(o[2])).ToList();
            Assert.NotNull(json[0]["colorLight"]);
            Assert.Null(json[1]["colorLight"]);
            // The resource is the device plus the channel padded to three digits: K12-01 and
            // channel 7 give "K12-01-007".
            Assert.Equal("K12-01-007", (string)json[2]["resource"]);
            Assert.Equal("K12-01-007", (string)json[3]["resource"]);
            // MAINTAIN and OUTPUT use the partition of the part before the dash ("K12"), while
            // REASON uses the full "K12-01".
            Assert.Equal(CommonProducer.GetPartition("K12").ToString(), lines[3][1]);
            Assert.Equal(CommonProducer.GetPartition("K12-01").ToString(), lines[0][1]);
            Assert.Equal("OK", (string)json[3]["line_inspection"]);
            Assert.Null((string)json[3]["calibration"]);
            // The reason is ErrorInfo, then "|", then LastThreeError.
            Assert.Equal("坏通道|E1;E2;NULL", (string)json[3]["reason"]);
            // With values 10, 9, 8, 1, qtyInput takes the first value (10) and qtyYield the third
            // (8).
            Assert.Equal("10", (string)json[4]["qtyInput"]);
            Assert.Equal("8", (string)json[4]["qtyYield"]);
            Assert.Equal(CommonProducer.GetPartition("K12").ToString(), lines[4][1]);
        }

        [Fact]
        public void ReadFile_CrcOfBytesAndCachedAfter()
        {
            string path = Path.Combine(TestEnv.TempDir(), "update.bin");
            File.WriteAllText(path, "123456789");

            var first = PreUpdateController.ReadFile(path);
            File.WriteAllText(path, "changed");
            var second = PreUpdateController.ReadFile(path);

            // The first read gives the standard CRC-32 check value for the ASCII text "123456789".
            // The second read, after the file changed, returns the same cached object with the old
            // bytes.
            Assert.Equal(0xCBF43926u, first.CrcValue);
            Assert.Same(first, second);
            Assert.Equal("123456789", System.Text.Encoding.ASCII.GetString(second.FileBytes));
        }
    }
}
