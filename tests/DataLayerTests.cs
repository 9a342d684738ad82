/*
 * Tests the data layer against the test database. It covers the generic DAO's add, select, update
 * and delete round trip, how it reports a failed insert and a bad condition, and how it creates a
 * table. It also checks that a raised flow-state event becomes a work-flow row, that CacheDic
 * stores keys, and that error-level log lines reach the error log file. TestEnv.Init runs before
 * each test.
 */
using LA_02_10_EnumCls;
using LA_05_00_PublicPara;
using LogFactory.DAO;
using LogFactory.Model;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace LogFactory.Tests
{
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            TestEnv.Init();
        }

        [Fact]
        public void Dao_AddedRecordComesBackAndIdOperationsActOnIt()
        {
            var time = new DateTime(2026, 3, 4, 5, 6, 7, 890);
            // Add returns an empty string on success and the error text on failure.
            Assert.Equal("", Domain.adjustResultDAO.Add(new AdjustResult
            {
                RemoteNumber = "RT-01", AdjustType = AdjustToolTypeEnum.Adjust_Power, ChannelNumber = 7, IsSuccess = true, AdjustTime = time
            }));
            Assert.Equal("", Domain.leakrateDAO.Add(new Record_Leakrate { ResourceNumber = "RT-01", Value = 1.25f, NGFlag = 2, StateTime = time }));

            // Conditions are plain SQL text that includes the where keyword. "1=1" lets more
            // clauses start with "and".
            var got = Domain.adjustResultDAO.SelectByCondition("where 1=1 and RemoteNumber='RT-01'").Single();
            Assert.True(got.Id > 0);
            Assert.Equal(AdjustToolTypeEnum.Adjust_Power, got.AdjustType);
            Assert.Equal(7, got.ChannelNumber);
            Assert.True(got.IsSuccess);
            // The time has 890 milliseconds, so it must come back with its milliseconds intact.
            Assert.Equal(time, got.AdjustTime);
            var leak = Domain.leakrateDAO.SelectByCondition("where ResourceNumber='RT-01'").Single();
            Assert.Equal(1.25f, leak.Value);
            Assert.Equal(2, leak.NGFlag);

            got.IsSuccess = false;
            got.ChannelNumber = 8;
            // Update and Delete locate the row by the Id that Select filled in.
            Assert.Equal("", Domain.adjustResultDAO.Update(got));
            var updated = Domain.adjustResultDAO.Select(got.Id);
            Assert.False(updated.IsSuccess);
            Assert.Equal(8, updated.ChannelNumber);

            Assert.Equal("", Domain.adjustResultDAO.Delete(got));
            // Select by Id returns null once the row is gone.
            Assert.Null(Domain.adjustResultDAO.Select(got.Id));
        }

        /// <summary>
        /// The class name is used as the table name. The test creates the table itself, with Name
        /// declared NOT NULL, so adding a record whose Name is null has to fail.
        /// </summary>
        public class FailRecord
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void Dao_FailingInsertReturnsErrorAndBadConditionThrows()
        {
            // The table is dropped first, so its schema is the one created here rather than one
            // left by an earlier run.
            WithDatabase.ExecuteNonQuery(@"drop table if exists ""FailRecord""");
            WithDatabase.ExecuteNonQuery(@"create table ""FailRecord"" (Id integer primary key, Name varchar not null)");

            string error = new BaseDAO<FailRecord>().Add(new FailRecord());

            Assert.Contains("NOT NULL", error);
            // Add reports a failure as returned text, but SelectByCondition with an unknown column
            // throws.
            Assert.ThrowsAny<Exception>(() => Domain.trayInOutDAO.SelectByCondition("where NoSuchColumn=1"));
        }

        /// <summary>
        /// Id is declared after Name, so table creation must not rely on Id being the first
        /// property.
        /// </summary>
        public class LateIdRecord
        {
            public string Name { get; set; }
            public int Id { get; set; }
        }

        [Fact]
        public void Dao_CreatesTableWhenIdIsNotTheFirstProperty()
        {
            // Dropping the table makes BaseDAO create it on the first Add. In the fresh table the
            // first row gets Id 1, which Select(1) reads back.
            WithDatabase.ExecuteNonQuery(@"drop table if exists ""LateIdRecord""");
            var dao = new BaseDAO<LateIdRecord>();

            Assert.Equal("", dao.Add(new LateIdRecord { Name = "late" }));
            Assert.Equal("late", dao.Select(1).Name);
        }

        [Fact]
        public void FlowStateEvent_StoresWorkFlowRow()
        {
            var device = TestEnv.NewDevice("WF-01");
            device.WorkInfo.TrayCode = new[] { "TRAY-A", "TRAY-B" };

            // The test expects this event to leave one row holding the message text, the first
            // tray code, and IsAuto true for the device that NewDevice builds.
            SystemCls.RaiseFlowStateChange(device, "进入预压");

            var row = Domain.workFlowDAO.SelectByCondition("where ResourceNumber='WF-01'").Single();
            Assert.Equal("进入预压", row.Message);
            Assert.Equal("TRAY-A", row.TrayCode);
            Assert.True(row.IsAuto);
        }

        [Fact]
        public void CacheDic_SetReplaceDelete()
        {
            // AddOrUpdate replaces the value of an existing key, and GetValue returns null after
            // Delete.
            CacheDic.AddOrUpdate("cache-test", "1");
            Assert.Equal("1", CacheDic.GetValue("cache-test"));
            CacheDic.AddOrUpdate("cache-test", "2");
            Assert.Equal("2", CacheDic.GetValue("cache-test"));
            CacheDic.Delete("cache-test");
            Assert.Null(CacheDic.GetValue("cache-test"));
        }

        [Fact]
        public void LogHelper_ErrorGoesToErrorFolder()
        {
            // Error lines go to log/Error/yyyyMMdd.log under the base folder. The Info line must
            // not appear in that file.
            LogHelper.WriteLog("log-error-test", EnumLogLevel.Error);
            LogHelper.WriteLog("log-debug-test", EnumLogLevel.Info);

            string file = Path.Combine(TestEnv.BaseDir, "log", "Error", DateTime.Now.ToString("yyyyMMdd") + ".log");
            string text = File.ReadAllText(file);
            Assert.Contains("log-error-test", text);
            Assert.DoesNotContain("log-debug-test", text);
        }
    }
}
