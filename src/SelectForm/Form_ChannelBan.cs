/*
 * Queries channel-ban records with an optional time range and device filter, shows them in a grid,
 * exports the grid to CSV and opens chart files from it. Load fills the date pickers and device
 * list, and a timer keeps each input enabled only while its checkbox is ticked. Confirm turns
 * those inputs into a where clause, passes it to the DAO, binds the returned list and relabels the
 * columns. A debug-only button inserts a random record after comparing it with the last stored
 * one.
 */
using LA_05_00_PublicPara;
using LogFactory.Controller;
using LogFactory.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace LogFactory.SelectForm
{
    public partial class Form_ChannelBan : Form
    {
        public Form_ChannelBan()
        {
            InitializeComponent();
        }

        private void Form_ChannelBan_Load(object sender, EventArgs e)
        {
            InitControls();
            btn_InsertTest.Visible = SystemCls.Debug.LogTestChannelBan;
        }

        private void InitControls()
        {
            Dtp1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            Dtp2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            DateTime now = DateTime.Now;
            // The default range is the last 24 hours, ending at the moment the form loads.
            Dtp1.Value = now.AddDays(-1);
            Dtp2.Value = now;

            foreach (Device device in SystemCls.AllDevice)
            {
                cmb_Device.Items.Add(device.RemoteNumberString);
            }
            // Setting SelectedIndex to 0 on an empty combo box throws, so one fixed entry is added
            // when there are no devices.
            if (cmb_Device.Items.Count < 1)
            {
                cmb_Device.Items.Add("PXXXXK-01");
            }
            cmb_Device.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs every 500 ms, so unticking a checkbox greys out its input within half a second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Dtp1.Enabled = ckb_Time.Checked;
            Dtp2.Enabled = ckb_Time.Checked;
            cmb_Device.Enabled = ckb_Device.Checked;
        }
        
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                String condition = GetConditionFromInput();
                // Any exception from building the condition, including the reversed-range error,
                // lands in the catch below and is logged and shown.
                List<Record_ChannelBan> recordList = Domain.ChannelBanDAO.SelectByCondition(condition);
                dgv_Data.DataSource = recordList;

                ////修改列名
                Dictionary<string, string> fieldMap = Record_ChannelBan.GetHeadText();
                // The header map may name properties that are not bound columns, so each key is
                // checked before it is relabelled.
                foreach (KeyValuePair<string, string> pair in fieldMap)
                {
                    if (dgv_Data.Columns.Contains(pair.Key))
                    {
                        dgv_Data.Columns[pair.Key].HeaderText = pair.Value;
                        dgv_Data.Columns[pair.Key].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, EnumLogLevel.Debug);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        private string GetConditionFromInput()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // "1=1" lets every filter start with " and " without tracking whether it is the first
            // one; with no box ticked, every record matches.
            stringBuilder.Append("where 1=1 ");
            if (ckb_Time.Checked)
            {
                // Equal start and end times are allowed, and both bounds are inclusive.
                if (Dtp1.Value > Dtp2.Value)
                {
                    Dtp1.Focus();
                    throw new Exception("时间范围有误，前面大于后面");
                }
                stringBuilder.AppendFormat(" and StateTime >= '{0}' and StateTime <='{1}' ",
                    Dtp1.Value.ToString("yyyy-MM-dd HH:mm:ss"), Dtp2.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (ckb_Device.Checked)
            {
                stringBuilder.AppendFormat(" and ResourceNumber='{0}' ", cmb_Device.SelectedItem);
            }

            return stringBuilder.ToString();
        }

        private Random r = new Random();
        private void btn_InsertTest_Click(object sender, EventArgs e)
        {
            List<Record_ChannelBan> datas = new List<Record_ChannelBan>();
            for (int i = 0; i < 1; i++)
            {
                Record_ChannelBan test = new Record_ChannelBan()
                {
                    ResourceNumber = cmb_Device.Items[0].ToString(),
                    StateTime = DateTime.Now.AddDays(r.Next(10) * -1),
                    TrayCode = DateTime.Now.ToString(),
                    BanDatas = new List<ChannelBanData>(),
                    ChartDataPath = @"D:\1.cht",
                };

                // Message numbers 0–4 and 6–9 keep the two entries' messages distinct.
                test.BanDatas.Add(new ChannelBanData() { Message = "锁定测试" + r.Next(5) });
                test.BanDatas.Add(new ChannelBanData() { Message = "锁定测试" + r.Next(6, 10) });
                for (int j = 0; j < 6; j++)
                {
                    // Each entry gets six channel numbers in 0–23, which may repeat.
                    test.BanDatas[0].AddCh(r.Next(24));
                    test.BanDatas[1].AddCh(r.Next(24));
                }
                // Called only after both entries have all their channels.
                test.RefreshTotal();
                datas.Add(test);

                // The last stored record is read before AddList runs, so the new test record is
                // compared with the previous state rather than with itself. Without devices
                // there is none to compare for.
                if (SystemCls.AllDevice.Length < 1) continue;
                Device device = SystemCls.AllDevice[0];
                Record_ChannelBan HisDataCompare = Domain.ChannelBanDAO.SelectLastByResourceNumber(device.RemoteNumberString);
                ChannelBanDataController.LogDiffBanFlag(device, HisDataCompare, test);
            }
            Domain.ChannelBanDAO.AddList(datas);
        }

        private void btn_ExportCSV_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to export, so no dialog is shown.
            if (dgv_Data == null || dgv_Data.Rows.Count <= 0)
            {
                return;
            }
            using SaveFileDialog dlg = new SaveFileDialog()
            {
                FileName = "查询结果_" + DateTime.Now.ToString("yyyyMMddHHmmss"),
                Filter = "数据导出(*.csv)|*.csv",
            };
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The file is offered for opening only when the export reports success.
                if (Domain.ExportCSV(dgv_Data, dlg.FileName, null))
                {
                    if (MessageBox.Show("导出完成,是否打开?", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process.Start(dlg.FileName);
                    }
                }
            }
            catch (Exception exl)
            {
                MessageBox.Show("导出失败：" + exl.Message);
            }
        }

        private void dgv_Data_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row was double-clicked.
            if (e.RowIndex < 0)
            {
                return;
            }
            // "ok" is the value that suppresses a message box; the early returns leave it
            // unchanged, so clicks on non-chart cells stay silent.
            String msg = "ok";
            try
            {
                String val = dgv_Data[e.ColumnIndex, e.RowIndex].Value?.ToString();
                if (val == null || !val.EndsWith("cht"))
                {
                    return;
                }

                // A missing channelNo cell or a null value throws and is shown through the catch.
                String str_ch = dgv_Data.Rows[e.RowIndex].Cells["channelNo"].Value.ToString();
                int ch;
                int.TryParse(str_ch, out ch);
                // A channel that fails to parse or is 0 becomes 1: "abc" → 1, "0" → 1, "5" → 5.
                if (ch == 0) ch++;

                // Any result other than "ok" is shown to the user in the finally block.
                msg = SystemCls.OpenChartDataProgram(val, ch);
            }
            catch (Exception exl)
            {
                msg = exl.Message;
            }
            finally
            {
                if (msg != "ok")
                {
                    MessageBox.Show(msg);
                }
            }
        }
    }
}
