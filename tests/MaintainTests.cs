/*
 * Tests the repair-order flow. Form_Maintain_Start creates one record for the location and one for
 * each ticked channel, all with the chosen reason and the required checks. It caches the order id
 * under "<device>_maintainId" and sends MAINTAIN messages with maintainStatus 0.
 * Form_Maintain_Finish lists the order and needs every row confirmed. Each required check also
 * needs a passing AdjustResult within Record_DeviceMaintain.AdjustResultValidDay days. Finishing
 * marks the records done, clears the cache key and sends status 1 messages. Further tests cover
 * the error and result queries and the input checks of the two query forms.
 */
using LA_02_03_UserManagement;
using LA_02_10_EnumCls;
using LA_05_00_PublicPara;
using LogFactory.Controller;
using LogFactory.DAO;
using LogFactory.Model;
using LogFactory.SelectForm;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LogFactory.Tests
{
    public class MaintainTests
    {
        public MaintainTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// Stores one adjust result; the finish form looks these up for each channel and check.
        /// </summary>
        private static void AddResult(string device, int ch, AdjustToolTypeEnum type, bool ok, DateTime time)
        {
            Domain.adjustResultDAO.Add(new AdjustResult { RemoteNumber = device, ChannelNumber = ch, AdjustType = type, IsSuccess = ok, AdjustTime = time });
        }

        [Fact]
        public void StartThenFinishOrder_ThroughTheForms()
        {
            const string device = "T01-02";
            // Clears an order id that another test may have left, because an existing id makes
            // Start refuse a new order.
            CacheDic.Delete(device + "_maintainId");
            var startMessages = TestEnv.KafkaLines(() =>
            {
                using (var start = TestEnv.Show(new Form_Maintain_Start(device)))
                {
                    // The reason is chosen by the button's text, and every record created below is
                    // expected to carry it as ErrorType.
                    var reason = TestEnv.Field<FlowLayoutPanel>(start, "FlowPanelReason").Controls.OfType<Button>().First(o => o.Text == "探针");
                    TestEnv.Call(start, "Btn_Click", reason, EventArgs.Empty);
                    TestEnv.Field<CheckBox>(start, "ckb_Location").Checked = true;
                    TestEnv.Field<TextBox>(start, "tb_Location_info").Text = "库位探针松动";
                    TestEnv.Field<CheckBox>(start, "ckb_Channel").Checked = true;
                    TestEnv.Field<CheckBox>(start, "ckb_Adjust_Line").Checked = true;
                    TestEnv.Field<CheckBox>(start, "ckb_Adjust_Power").Checked = true;
                    var grid = TestEnv.Field<DataGridView>(start, "dgv_Channel");
                    // The channel grid is expected to list 24 channels for this device.
                    Assert.Equal(24, grid.RowCount);
                    grid.Rows[0].Cells["异常通道勾选"].Value = true;
                    // Ticking rows 0 and 2 gives channels 1 and 3, and the location record takes
                    // channel 0, which makes the ids {0, 1, 3} checked below.
                    grid.Rows[2].Cells["异常通道勾选"].Value = true;

                    var boxes = TestEnv.Boxes(() => TestEnv.Click(start, "btn_StartMaintain"));
                    // Other message boxes may appear first, so only the last one is checked.
                    Assert.Equal("创建维修订单完成！", boxes.Last());
                }
            });

            string maintainId = MaintainController.GetMaintainId(device);
            Assert.NotEqual("", maintainId);
            var records = Domain.deviceMaintainDAO.GetByMainTainId(maintainId);
            Assert.Equal(new[] { 0, 1, 3 }, records.Select(o => o.ChannelNumber).OrderBy(o => o));
            Assert.All(records, o => Assert.Equal("探针", o.ErrorType));
            Assert.Contains("Adjust_Line", records.Single(o => o.ChannelNumber == 3).NeedCheckListStr);
            Assert.Equal(3, startMessages.Count(o => o[0] == "MAINTAIN"));
            var ch3 = startMessages.Select(o => JObject.Parse(o[2])).Single(o => (string)o["resource"] == device + "-003");
            // At the start a required check has not passed yet, so channel 3 reports
            // line_inspection "NG" with status 0.
            Assert.Equal("NG", (string)ch3["line_inspection"]);
            Assert.Equal(0, (int)ch3["maintainStatus"]);

            // Passing results, dated now and so inside the valid window, for both required checks
            // on the two channels.
            AddResult(device, 1, AdjustToolTypeEnum.Adjust_Line, true, DateTime.Now);
            AddResult(device, 3, AdjustToolTypeEnum.Adjust_Line, true, DateTime.Now);
            AddResult(device, 1, AdjustToolTypeEnum.Adjust_Power, true, DateTime.Now);
            AddResult(device, 3, AdjustToolTypeEnum.Adjust_Power, true, DateTime.Now);
            var finishMessages = TestEnv.KafkaLines(() =>
            {
                using (var finish = TestEnv.Show(new Form_Maintain_Finish(device)))
                {
                    var grid = TestEnv.Field<DataGridView>(finish, "dgv_Log");
                    // One row for the location plus one for each of the two channels.
                    Assert.Equal(3, grid.RowCount);
                    var channelRow = grid.Rows.Cast<DataGridViewRow>().First(o => o.Cells["通道号"].Value.ToString() == "3");
                    // "√" marks a check that has a passing result within the window.
                    Assert.Equal("√", channelRow.Cells["Adjust_Line"].Value);
                    Assert.Equal("√", channelRow.Cells["Adjust_Power"].Value);
                    // The location row is labelled in the channel-number column. Its reason and
                    // repairer values end up on the channel 0 record, as the later assertions
                    // show.
                    var locationRow = grid.Rows.Cast<DataGridViewRow>().First(o => o.Cells["通道号"].Value.ToString() == "库位维修");
                    locationRow.Cells["处理措施"].Value = "更换库位探针并重新紧固";
                    locationRow.Cells["原因"].Value = "探针松动";
                    locationRow.Cells["维修人"].Value = "repairer-9";

                    // The first Confirm is refused because the rows are not yet ticked as
                    // repaired. btn_AllSelected ticks them all, and the second Confirm finishes
                    // the order.
                    Assert.Equal("存在未确认修复通道！", TestEnv.Boxes(() => TestEnv.Click(finish, "btn_Confirm")).Single());
                    TestEnv.Click(finish, "btn_AllSelected");
                    Assert.Equal("维修订单完成，将关闭窗口", TestEnv.Boxes(() => TestEnv.Click(finish, "btn_Confirm")).Single());
                }
            });

            Assert.Null(CacheDic.GetValue(device + "_maintainId"));
            records = Domain.deviceMaintainDAO.GetByMainTainId(maintainId);
            Assert.All(records, o => Assert.True(o.IsFinished));
            Assert.Equal("探针松动", records.Single(o => o.ChannelNumber == 0).ErrorReason);
            Assert.Equal("repairer-9", records.Single(o => o.ChannelNumber == 0).FixUserId);
            // The confirming user is the signed-in user that UserManageCls returns, not the
            // repairer typed into the grid.
            Assert.Equal(UserManageCls.GetLoginUserName(), records.Single(o => o.ChannelNumber == 0).ConfirmUserId);
            Assert.Equal(3, finishMessages.Count(o => o[0] == "MAINTAIN" && (int)JObject.Parse(o[2])["maintainStatus"] == 1));
            ch3 = finishMessages.Select(o => JObject.Parse(o[2])).Single(o => (string)o["resource"] == device + "-003");
            Assert.Equal("OK", (string)ch3["line_inspection"]);
            Assert.Equal("OK", (string)ch3["calibration"]);
            // After finishing, NeedCheckListStr holds JSON mapping each required check to true.
            Assert.Equal("{\"Adjust_Line\":true,\"Adjust_Power\":true}", records.Single(o => o.ChannelNumber == 3).NeedCheckListStr);
        }

        [Fact]
        public void Start_RefusesSecondOrderAndMissingInput()
        {
            const string device = "T01-01";
            // Saving just an id in the cache is enough to make Start refuse, even though no record
            // exists for it.
            MaintainController.Save(device, "open-order");
            using (var start = TestEnv.Show(new Form_Maintain_Start(device)))
            {
                TestEnv.Call(start, "Btn_Click", TestEnv.Field<FlowLayoutPanel>(start, "FlowPanelReason").Controls[0], EventArgs.Empty);
                Assert.Equal("设备[T01-01]已存在维修订单", TestEnv.Boxes(() => TestEnv.Click(start, "btn_StartMaintain")).Single());

                CacheDic.Delete(device + "_maintainId");
                // With the cache key gone, the next refusal comes from the location check, which
                // is ticked but has no location info entered.
                Assert.Equal("库位维修信息不能为空", TestEnv.Boxes(() => TestEnv.Click(start, "btn_StartMaintain")).Last());
                TestEnv.Field<CheckBox>(start, "ckb_Location").Checked = false;
                TestEnv.Field<CheckBox>(start, "ckb_Channel").Checked = true;
                // The timer tick is called directly to refresh which controls are enabled. With
                // the location unchecked, its group is disabled while the reason buttons stay
                // enabled.
                TestEnv.Call(start, "timer1_Tick", start, EventArgs.Empty);
                Assert.True(TestEnv.Field<FlowLayoutPanel>(start, "FlowPanelReason").Controls[0].Enabled);
                Assert.False(TestEnv.Field<GroupBox>(start, "gb_Location").Enabled);
                // Channel mode with no ticked channel is refused.
                Assert.Equal("通道勾选数量少于1！", TestEnv.Boxes(() => TestEnv.Click(start, "btn_StartMaintain")).Last());
            }
            // None of the refused attempts leaves an open order behind.
            Assert.False(MaintainController.Exists(device));
        }

        [Fact]
        public void Finish_RefusesChannelWithoutPassingResultWithinValidDays()
        {
            const string device = "T01-01";
            var order = new Record_DeviceMaintain
            {
                MaintainId = Guid.NewGuid().ToString(), ResourceNumber = device, maintainType = MaintainType.Channel,
                ChannelNumber = 5, ErrorInfo = "", LastThreeError = "", StartTime = DateTime.Now
            };
            // Adjust_Power is required for channel 5 and has not passed yet.
            order.NeedCheckDic.Add(AdjustToolTypeEnum.Adjust_Power, false);
            Domain.deviceMaintainDAO.Add(order);
            MaintainController.Save(device, order.MaintainId);
            // One passing result is a day older than the valid window, and the fresh result
            // failed, so neither counts.
            AddResult(device, 5, AdjustToolTypeEnum.Adjust_Power, true, DateTime.Now.AddDays(-Record_DeviceMaintain.AdjustResultValidDay - 1));
            AddResult(device, 5, AdjustToolTypeEnum.Adjust_Power, false, DateTime.Now);

            using (var finish = TestEnv.Show(new Form_Maintain_Finish(device)))
            {
                TestEnv.Click(finish, "btn_AllSelected");
                Assert.Equal("Adjust_Power 找不到3天内的OK数据", TestEnv.Boxes(() => TestEnv.Click(finish, "btn_Confirm")).Single());
            }
            // The order stays open after the refusal, and it finishes only once a fresh passing
            // result is added.
            Assert.True(MaintainController.Exists(device));

            AddResult(device, 5, AdjustToolTypeEnum.Adjust_Power, true, DateTime.Now);
            using (var finish = TestEnv.Show(new Form_Maintain_Finish(device)))
            {
                TestEnv.Click(finish, "btn_AllSelected");
                Assert.Equal("维修订单完成，将关闭窗口", TestEnv.Boxes(() => TestEnv.Click(finish, "btn_Confirm")).Single());
            }
            Assert.False(MaintainController.Exists(device));
        }

        [Fact]
        public void ErrorAndResultQueries_KeepNewestWithinLimits()
        {
            var now = DateTime.Now;
            for (int i = 0; i < 5; i++)
            {
                // Five errors on channel 1, one minute apart. With a limit of 3, only E4, E3 and
                // E2 come back, newest first. The other channel's error is returned, but ER-02's
                // error is not.
                Domain.deviceErrorDAO.Add(new Record_DeviceError { ResourceNumber = "ER-01", ChannelNumber = 1, Message = "E" + i, ErrorTime = now.AddMinutes(i) });
            }
            Domain.deviceErrorDAO.Add(new Record_DeviceError { ResourceNumber = "ER-01", ChannelNumber = 2, Message = "C2", ErrorTime = now });
            Domain.deviceErrorDAO.Add(new Record_DeviceError { ResourceNumber = "ER-02", ChannelNumber = 1, Message = "X", ErrorTime = now });

            var errors = Domain.deviceErrorDAO.GetAllChannelLastThreeErrorByRemoteName("ER-01", 3);
            Assert.Equal(new[] { "E4", "E3", "E2" }, errors.Where(o => o.ChannelNumber == 1).Select(o => o.Message));
            Assert.Equal("C2", errors.Single(o => o.ChannelNumber == 2).Message);

            AddResult("AR-01", 2, AdjustToolTypeEnum.Adjust_Line, false, now.AddHours(-2));
            AddResult("AR-01", 2, AdjustToolTypeEnum.Adjust_Line, true, now.AddHours(-1));
            // On channel 2 only the newer passing Adjust_Line result is returned. The earlier
            // failing one is not, and neither is the HAND result from four days back.
            AddResult("AR-01", 2, AdjustToolTypeEnum.HAND, true, now.AddDays(-4));
            AddResult("AR-01", 3, AdjustToolTypeEnum.NG, true, now);

            var last = Domain.adjustResultDAO.GetLastTypeResultByResourceAndCh("AR-01", 2);
            Assert.True(last.Single().IsSuccess);
            Assert.Equal(AdjustToolTypeEnum.Adjust_Line, last.Single().AdjustType);
            // AR-01 has no results on channel 0, so the two results returned for channel 0 must
            // come from channels 2 and 3.
            Assert.Equal(2, Domain.adjustResultDAO.GetLastTypeResultByResourceAndCh("AR-01", 0).Count);
        }

        [Fact]
        public void DeviceMaintainAndAdjustResultForms_FilterAndRefuseBadInput()
        {
            string id = Guid.NewGuid().ToString();
            Domain.deviceMaintainDAO.Add(new Record_DeviceMaintain { MaintainId = id, ResourceNumber = "T01-01", ChannelNumber = 9, StartTime = DateTime.Now });
            // Same device and channel but a different id, so the id filter has to leave only the
            // first record.
            Domain.deviceMaintainDAO.Add(new Record_DeviceMaintain { MaintainId = "other", ResourceNumber = "T01-01", ChannelNumber = 9, StartTime = DateTime.Now });
            using (var form = TestEnv.Show(new Form_DeviceMaintain()))
            {
                TestEnv.Field<CheckBox>(form, "ckb_maintainId").Checked = true;
                TestEnv.Field<TextBox>(form, "tb_maintainID").Text = id;
                TestEnv.Click(form, "btn_Confirm");
                var grid = TestEnv.Field<DataGridView>(form, "dgv_Data");
                Assert.Equal(id, grid.Rows.Cast<DataGridViewRow>().Single().Cells["MaintainId"].Value);
                Assert.Equal("维护ID", grid.Columns["MaintainId"].HeaderText);

                TestEnv.Field<CheckBox>(form, "ckb_ChannelNo").Checked = true;
                TestEnv.Field<TextBox>(form, "tb_ChannelNo").Text = "九";
                // GetConditionFromInput reports bad input by throwing, and the exception's message
                // is the text the user would see.
                Assert.Equal("通道号只能输入数字", Assert.ThrowsAny<Exception>(() => TestEnv.Call(form, "GetConditionFromInput")).Message);
            }

            AddResult("T01-02", 4, AdjustToolTypeEnum.NG, true, DateTime.Now);
            AddResult("T01-02", 4, AdjustToolTypeEnum.HAND, true, DateTime.Now);
            using (var form = TestEnv.Show(new Form_AdjustResult()))
            {
                var cmb = TestEnv.Field<ComboBox>(form, "cmb_Device");
                cmb.SelectedItem = "T01-02";
                TestEnv.Field<CheckBox>(form, "ckb_Device").Checked = true;
                TestEnv.Field<CheckBox>(form, "ckb_AdjustToolType").Checked = true;
                // Index 1 of the tool-type list is expected to filter down to NG results.
                TestEnv.Field<ComboBox>(form, "cmb_AdjustToolType").SelectedIndex = 1;
                TestEnv.Click(form, "btn_Confirm");
                var rows = (System.Collections.Generic.List<AdjustResult>)TestEnv.Field<DataGridView>(form, "dgv_Data").DataSource;
                Assert.NotEmpty(rows);
                Assert.All(rows, o => Assert.True(o.RemoteNumber == "T01-02" && o.AdjustType == AdjustToolTypeEnum.NG));

                TestEnv.Field<CheckBox>(form, "ckb_Time").Checked = true;
                // A start time later than the end time is refused by throwing.
                TestEnv.Field<DateTimePicker>(form, "Dtp1").Value = DateTime.Now.AddDays(1);
                Assert.Equal("时间范围有误，前面大于后面", Assert.ThrowsAny<Exception>(() => TestEnv.Call(form, "GetConditionFromInput")).Message);
            }

            var devices = SystemCls.AllDevice;
            SystemCls.AllDevice = new Device[0];
            try
            {
                // The form is not shown: its Load handler is called directly while the device list
                // is empty. With no devices, the combo is expected to select the fixed entry
                // checked below.
                using (var form = new Form_AdjustResult())
                {
                    TestEnv.Call(form, "Form_AdjustResult_Load", form, EventArgs.Empty);
                    Assert.Equal("FXXXPOOK-01", TestEnv.Field<ComboBox>(form, "cmb_Device").SelectedItem);
                }
            }
            finally
            {
                // The device list is put back so that later tests see the devices TestEnv set up.
                SystemCls.AllDevice = devices;
            }
        }
    }
}
