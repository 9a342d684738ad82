/*
 * Tests how channel bans are recorded. The form's test-insert button and
 * ChannelBanDataController.LogDiffBanFlag store ban records. They write a lock flag for each
 * channel that is newly banned and an unlock flag for each channel that is no longer banned. Each
 * such change also sends one STATE Kafka message. TestEnv.Init runs before every test. The two
 * helpers read a record's channel set and the flag rows added after a known Id, so each check sees
 * only the rows its own step wrote.
 */
using LA_05_00_PublicPara;
using LogFactory.Controller;
using LogFactory.Model;
using LogFactory.SelectForm;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LogFactory.Tests
{
    public class ChannelBanTests
    {
        public ChannelBanTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// Merges the channels of all ban entries and removes duplicates. A null record (no earlier
        /// ban) counts as no channels, so on the first insert every channel counts as newly locked.
        /// </summary>
        private static List<int> Channels(Record_ChannelBan record)
        {
            return record == null ? new List<int>() : record.BanDatas.SelectMany(o => o.Channels).Distinct().ToList();
        }

        private static List<Record_ChannelBanFlag> FlagsAfter(string device, int id)
        {
            // Flag Ids grow with each insert, so "Id > id" keeps only the rows written after the
            // Id snapshot. The condition is passed as raw SQL text, including the where keyword.
            return Domain.ChannelBanFlagDAO.SelectByCondition("where ResourceNumber='" + device + "' and Id>" + id);
        }

        [Fact]
        public void InsertTest_StoresRecordAndChangedLockFlags()
        {
            // The switch is set before the form opens, and the test then expects the test-insert
            // button to be visible. It is set back to false at the end.
            SystemCls.Debug.LogTestChannelBan = true;
            string device = SystemCls.AllDevice[0].RemoteNumberString;
            using (var form = TestEnv.Show(new Form_ChannelBan()))
            {
                Assert.True(TestEnv.Field<Button>(form, "btn_InsertTest").Visible);
                // Two rounds make the second insert compare against the first one. Its lock and
                // unlock flags must be exactly the two set differences between the old and new
                // channels.
                for (int round = 0; round < 2; round++)
                {
                    var before = Domain.ChannelBanDAO.SelectLastByResourceNumber(device);
                    // Highest flag Id before the click. DefaultIfEmpty gives 0 when the table has
                    // no flags yet.
                    int lastFlagId = Domain.ChannelBanFlagDAO.SelectByCondition("").Select(o => o.Id).DefaultIfEmpty(0).Max();

                    var messages = TestEnv.KafkaLines(() => TestEnv.Click(form, "btn_InsertTest"));

                    var current = Domain.ChannelBanDAO.SelectLastByResourceNumber(device);
                    // In the first round before is null, so before?.Id is null and any stored
                    // record passes.
                    Assert.NotEqual(before?.Id, current.Id);
                    Assert.Equal(2, current.BanDatas.Count);
                    // ChannelNo holds the distinct channels in ascending order, joined by commas.
                    // For example, entries with channels 5,3 and 3 give "3,5".
                    Assert.Equal(string.Join(",", Channels(current).OrderBy(o => o)), current.ChannelNo);
                    var locked = Channels(current).Except(Channels(before)).OrderBy(o => o).ToList();
                    var unlocked = Channels(before).Except(Channels(current)).OrderBy(o => o).ToList();
                    var flags = FlagsAfter(device, lastFlagId);
                    Assert.Equal(locked, flags.Where(o => o.IsLock).Select(o => o.ChannelNo).OrderBy(o => o));
                    Assert.Equal(unlocked, flags.Where(o => !o.IsLock).Select(o => o.ChannelNo).OrderBy(o => o));
                    Assert.All(flags, o => Assert.Equal("UID-" + device, o.WorkId));
                    // One STATE message is expected per channel whose lock state changed, counting
                    // both locks and unlocks.
                    Assert.Equal(locked.Count + unlocked.Count, messages.Count(o => o[0] == "STATE"));
                }

                // The time filter is cleared before querying, so the results are not limited by
                // date and both inserted records appear in the grid.
                TestEnv.Field<CheckBox>(form, "ckb_Time").Checked = false;
                TestEnv.Click(form, "btn_Confirm");
                var grid = TestEnv.Field<DataGridView>(form, "dgv_Data");
                Assert.True(grid.RowCount >= 2);
                Assert.Equal("禁用通道", grid.Columns["ChannelNo"].HeaderText);

                var cell = grid.Rows[0].Cells["ChartDataPath"];
                // The expected text is what SystemCls.OpenChartDataProgram returns when the chart
                // file does not exist, so exactly one message box must appear.
                var boxes = TestEnv.Boxes(() => TestEnv.Call(form, "dgv_Data_CellDoubleClick", grid, new DataGridViewCellEventArgs(cell.ColumnIndex, 0)));
                Assert.StartsWith("曲线文件不存在", boxes.Single());
            }
            SystemCls.Debug.LogTestChannelBan = false;
        }

        [Fact]
        public void LogDiffBanFlag_LocksNewAndUnlocksDroppedChannels()
        {
            var device = TestEnv.NewDevice("BAN-01");
            var first = new Record_ChannelBan();
            first.BanDatas.Add(new ChannelBanData { Message = "a" });
            first.BanDatas[0].AddCh(3);
            first.BanDatas[0].AddCh(5);
            // Channel 3 is added twice, but the flags below expect 3 and 5 once each. So
            // duplicates must not produce a second lock.
            first.BanDatas[0].AddCh(3);

            // A null previous record makes every channel of first new.
            var messages = TestEnv.KafkaLines(() => ChannelBanDataController.LogDiffBanFlag(device, null, first));

            var flags = FlagsAfter("BAN-01", 0);
            Assert.Equal(new[] { 3, 5 }, flags.Select(o => o.ChannelNo).OrderBy(o => o));
            Assert.All(flags, o => Assert.True(o.IsLock));
            // The resource is the device number plus the channel padded to three digits: device
            // BAN-01 with channel 3 gives "BAN-01-003".
            var lockMessage = JObject.Parse(messages.Single(o => ((string)JObject.Parse(o[2])["resource"]).EndsWith("-003"))[2]);
            Assert.Equal("BAN-01-003", (string)lockMessage["resource"]);

            var second = new Record_ChannelBan();
            second.BanDatas.Add(new ChannelBanData { Message = "b" });
            second.BanDatas[0].AddCh(5);
            // The second record keeps 5 and drops 3. Channel 5 is unchanged and gets no flag, so
            // exactly one new row, an unlock of channel 3, must follow.
            ChannelBanDataController.LogDiffBanFlag(device, first, second);

            var dropped = FlagsAfter("BAN-01", flags.Max(o => o.Id)).Single();
            Assert.Equal(3, dropped.ChannelNo);
            Assert.False(dropped.IsLock);
        }
    }
}
