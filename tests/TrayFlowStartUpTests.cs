/*
 * Drives the record-viewing forms and the start-up SQL feature against the single shared database
 * built by TestEnv. The form tests seed or insert rows, set filter controls by reflection, click
 * Confirm and check the grid's DataSource list. The start-up tests write a statement file, or save
 * one through Form_StartUpFile, then run Domain.ExecStartUpSql and query Record_NgOut. The
 * database persists across tests, so the assertions check only rows each test creates.
 */
using LogFactory.Model;
using LogFactory.SelectForm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LogFactory.Tests
{
    public class TrayFlowStartUpTests
    {
        public TrayFlowStartUpTests()
        {
            // xUnit builds a new instance for each test, so Init is called every time but works
            // only once.
            TestEnv.Init();
        }

        private static List<Record_TrayInOut> OpenPasses()
        {
            // An open pass is a tray in/out row whose OutTime is still null.
            return Domain.trayInOutDAO.SelectByCondition("where OutTime is null");
        }

        [Fact]
        public void TrayForm_InsertThenUpdateClosesTheOpenPass()
        {
            OpenPasses().ForEach(o => Domain.trayInOutDAO.Add(o));
            using (var form = TestEnv.Show(new Form_TrayInOut()))
            {
                TestEnv.Click(form, "btn_InsertTest");
                // Single requires the insert button to have left exactly one open pass.
                var pass = OpenPasses().Single();
                // Selects the device of that pass, so the update closes this pass.
                TestEnv.Field<ComboBox>(form, "cmb_Device").SelectedItem = pass.ResourceNumber;

                TestEnv.Click(form, "btn_UpdateTest");

                Assert.Empty(OpenPasses());
                var closed = Domain.trayInOutDAO.Select(pass.Id);
                Assert.True(closed.OutTime >= closed.InTime);
                int rows = Domain.trayInOutDAO.SelectByCondition("").Count;
                // With no open pass left for the device, a second update shows one message naming
                // the device and adds no rows.
                Assert.Equal($"找不到该库位[{pass.ResourceNumber}],未出去的托盘", TestEnv.Boxes(() => TestEnv.Click(form, "btn_UpdateTest")).Single());
                Assert.Equal(rows, Domain.trayInOutDAO.SelectByCondition("").Count);

                TestEnv.Field<CheckBox>(form, "ckb_Device").Checked = true;
                TestEnv.Click(form, "btn_Confirm");
                var list = (List<Record_TrayInOut>)TestEnv.Field<DataGridView>(form, "dgv_Data").DataSource;
                // The device filter must return the closed pass, and only rows for its device.
                Assert.Contains(list, o => o.Id == pass.Id);
                Assert.All(list, o => Assert.Equal(pass.ResourceNumber, o.ResourceNumber));
            }
        }

        [Fact]
        public void FlowOperationForm_FiltersByFlowNameAndRefusesEmptyName()
        {
            // Seeds a row with a different flow name, so the filter has something to exclude.
            Domain.flowOperationDAO.Add(new Record_FlowOperation { OperationName = "other", PreFlowName = "flowA", SufFlowName = "flowB", OperationTime = DateTime.Now, UserId = "U1" });
            using (var form = TestEnv.Show(new Form_FlowOperation()))
            {
                TestEnv.Click(form, "btn_InsertTest");
                TestEnv.Field<CheckBox>(form, "ckb_FLowName").Checked = true;
                TestEnv.Field<TextBox>(form, "tb_FlowName").Text = "flow1387";
                TestEnv.Click(form, "btn_Confirm");

                var list = (List<Record_FlowOperation>)TestEnv.Field<DataGridView>(form, "dgv_Data").DataSource;
                Assert.NotEmpty(list);
                Assert.All(list, o => Assert.Equal("flow1387", o.SufFlowName));

                // A whitespace-only name counts as empty, so building the condition throws the
                // form's message.
                TestEnv.Field<TextBox>(form, "tb_FlowName").Text = " ";
                Assert.Equal("流程名输入不能为空", Assert.ThrowsAny<Exception>(() => TestEnv.Call(form, "GetConditionFromInput")).Message);
            }
        }

        [Fact]
        public void InterfaceCallForm_FiltersByDeviceAndRefusesEmptyCard()
        {
            // Seeds a T01-02 row, so the device filter has a match even if the insert button's row
            // is for another device.
            Domain.interfaceCallDAO.Add(new Record_InterfaceCall { ResourceNumber = "T01-02", FunctionName = "F", UserId = "U2", CallTime = DateTime.Now, RecoveryTime = DateTime.Now });
            using (var form = TestEnv.Show(new Form_InterfaceCall()))
            {
                TestEnv.Click(form, "btn_InsertTest");
                TestEnv.Field<ComboBox>(form, "cmb_Device").SelectedItem = "T01-02";
                TestEnv.Field<CheckBox>(form, "ckb_Device").Checked = true;
                TestEnv.Click(form, "btn_Confirm");

                var grid = TestEnv.Field<DataGridView>(form, "dgv_Data");
                var list = (List<Record_InterfaceCall>)grid.DataSource;
                Assert.NotEmpty(list);
                Assert.All(list, o => Assert.Equal("T01-02", o.ResourceNumber));
                Assert.Equal("方法名", grid.Columns["FunctionName"].HeaderText);

                // Ticking the card filter with an empty card field makes condition building fail
                // with its own message.
                TestEnv.Field<CheckBox>(form, "ckb_UserId").Checked = true;
                Assert.Equal("卡号输入不能为空", Assert.ThrowsAny<Exception>(() => TestEnv.Call(form, "GetConditionFromInput")).Message);
            }
        }

        private static string NgOutDevice(string trayCode)
        {
            // SingleOrDefault returns null when no row has the tray code and throws if more than
            // one does.
            return Domain.NgOutDAO.SelectByCondition("where TrayCode='" + trayCode + "'").SingleOrDefault()?.ResourceNumber;
        }

        [Fact]
        public void ExecStartUpSql_RunsInOrderStopsAtFailureAndDeletesFile()
        {
            // A new temp directory per test keeps a file left by another test from being executed.
            Domain.StartUpFile = Path.Combine(TestEnv.TempDir(), "StartUpFile.txt");
            // Trace: su-1 is inserted as 'a', then updated to 'b'. The NoSuchTable statement
            // fails, so the su-2 insert never runs. The file is then deleted and the failure is
            // logged.
            File.WriteAllText(Domain.StartUpFile, @"[
                {""Sql"":""insert into Record_NgOut (TrayCode, ResourceNumber) values('su-1','a')""},
                {""Sql"":""update Record_NgOut set ResourceNumber='b' where TrayCode='su-1'""},
                {""Sql"":""insert into NoSuchTable values(1)""},
                {""Sql"":""insert into Record_NgOut (TrayCode, ResourceNumber) values('su-2','c')""}]");

            Domain.ExecStartUpSql();

            Assert.Equal("b", NgOutDevice("su-1"));
            Assert.Null(NgOutDevice("su-2"));
            Assert.False(File.Exists(Domain.StartUpFile));
            // Failures are logged to log/StartUpExec under the application folder, one file per
            // day.
            string log = Path.Combine(TestEnv.BaseDir, "log", "StartUpExec", DateTime.Now.ToString("yyyyMMdd") + ".log");
            Assert.Contains("NoSuchTable", File.ReadAllText(log));
        }

        [Fact]
        public void StartUpFileForm_SavesWhatExecStartUpSqlRuns()
        {
            Domain.StartUpFile = Path.Combine(TestEnv.TempDir(), "StartUpFile.txt");
            using (var form = TestEnv.Show(new Form_StartUpFile()))
            {
                // The two statements are separated by a blank line.
                TestEnv.Field<TextBox>(form, "tb_Sql").Text = "insert into Record_NgOut (TrayCode, ResourceNumber) values('form-1','x')\r\n\r\n" +
                    "update Record_NgOut set ResourceNumber='y' where TrayCode='form-1'";
                // Saving shows exactly one message box.
                Assert.Single(TestEnv.Boxes(() => TestEnv.Click(form, "btn_Save")));
            }
            using (var form = TestEnv.Show(new Form_StartUpFile()))
            {
                // The reopened form loads the saved file; two lines mean the blank separator was
                // not kept.
                Assert.Equal(2, TestEnv.Field<TextBox>(form, "tb_Sql").Lines.Length);
            }

            // Running the saved file applies the insert and then the update, so the row ends as
            // 'y'.
            Domain.ExecStartUpSql();

            Assert.Equal("y", NgOutDevice("form-1"));
        }
    }
}
