/*
 * Queries tray in/out records by an optional time range and device, shows them in a grid and
 * exports the grid to CSV. On load, InitControls sets a default range and fills the device list,
 * and a 300 ms timer keeps each filter input enabled only while its checkbox is ticked. Confirm
 * turns those inputs into a where clause through GetConditionFromInput, passes it to
 * Domain.trayInOutDAO.SelectByCondition, binds the returned list and relabels columns from
 * Record_TrayInOut.GetHeadText. Two test buttons write records through the same DAO.
 */
using LogFactory.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LogFactory.SelectForm
{
    public partial class Form_TrayInOut : Form
    {
        public Form_TrayInOut()
        {
            InitializeComponent();
        }

        private void Form_TrayInOut_Load(object sender, EventArgs e)
        {
            InitControls();
        }

        /// <summary>
        /// The default range is the last 24 hours ending at load time; loading at 10:00 gives
        /// yesterday 10:00 to today 10:00.
        /// </summary>
        private void InitControls() {
            Dtp1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            Dtp2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            DateTime now = DateTime.Now;
            Dtp1.Value = now.AddDays(-1);
            Dtp2.Value = now;

            foreach (var dev in LA_05_00_PublicPara.SystemCls.AllDevice)
            {
                this.cmb_Device.Items.Add(dev.RemoteNumberString);
            }
            // The placeholder entry keeps the list non-empty, so SelectedIndex = 0 below has an
            // item to select.
            if (cmb_Device.Items.Count<1) {
                this.cmb_Device.Items.Add("PXXXXK-01");
            }
            cmb_Device.SelectedIndex = 0;
        }

        /// <summary>
        /// Fires every 300 ms from the designer setting, so an input follows its checkbox within
        /// that delay.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Dtp1.Enabled = ckb_Time.Checked;
            Dtp2.Enabled = ckb_Time.Checked;
            cmb_Device.Enabled = ckb_Device.Checked;
        }

        /// <summary>
        /// Any exception from building the condition, including the reversed-range check, lands in
        /// the catch, is logged at Debug level and shown, and the grid keeps its previous data.
        /// </summary>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                string condition = GetConditionFromInput();
                List<Record_TrayInOut> list = Domain.trayInOutDAO.SelectByCondition(condition);
                dgv_Data.DataSource = list;

                Dictionary<String, String> head = Record_TrayInOut.GetHeadText();
                foreach (var item in head)
                {
                    // Only columns that both came from binding and appear in the header map are
                    // renamed and set to fill width; any others keep their property names.
                    if (dgv_Data.Columns.Contains(item.Key))
                    {
                        dgv_Data.Columns[item.Key].HeaderText = item.Value;
                        dgv_Data.Columns[item.Key].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, EnumLogLevel.Debug);
                MessageBox.Show(ex.Message);
            }
        }

        private string GetConditionFromInput()
        {
            StringBuilder sb = new StringBuilder();
            // The 1=1 term lets each optional filter start with "and" whether or not an earlier
            // one was added; with neither box ticked the clause matches every row.
            sb.Append("where 1=1 ");
            if (ckb_Time.Checked)
            {
                // Equal endpoints pass this check and give a range of a single instant.
                if (Dtp1.Value > Dtp2.Value)
                {
                    Dtp1.Focus();
                    throw new Exception("时间范围有误，前面大于后面");
                }
                sb.AppendFormat(" and InTime >= '{0}' and InTime <='{1}' ", Dtp1.Value.ToString("yyyy-MM-dd HH:mm:ss"), Dtp2.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (ckb_Device.Checked)
            {
                // Each single quote in the device name is doubled, so O'K becomes O''K inside the
                // quoted literal.
                sb.AppendFormat(" and ResourceNumber='{0}' ", Convert.ToString(cmb_Device.SelectedItem).Replace("'", "''"));
            }
            return sb.ToString();
        }

        private void btn_InsertTest_Click(object sender, EventArgs e)
        {
            try
            {
                Random random = new Random();
                // Next's upper bound is exclusive, so the index stays within the device list,
                // which InitControls leaves with at least one item.
                Record_TrayInOut trayInOut = new Record_TrayInOut()
                {
                    ResourceNumber = cmb_Device.Items[random.Next(0, cmb_Device.Items.Count)].ToString(),
                    TrayCode = "test",
                    InTime = DateTime.Now
                };
                Domain.trayInOutDAO.Add(trayInOut);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btn_ExportCSV_Click(object sender, EventArgs e)
        {
            // The grid disallows user-added rows, so a zero count here means no query results to
            // export.
            if (dgv_Data == null || dgv_Data.Rows.Count <= 0) return;

            using SaveFileDialog fileDialog = new SaveFileDialog()
            {
                FileName = "查询结果_" + DateTime.Now.ToString("yyyyMMddHHmmss"),
                Filter = "数据导出(*.csv)|*.csv"
            };

            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // The open prompt appears only when ExportCSV returns true; a false result shows
                // no message.
                if (Domain.ExportCSV(this.dgv_Data, fileDialog.FileName, null))
                {
                    if (MessageBox.Show("导出完成,是否打开?", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process.Start(fileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败：" + ex.Message);
            }
        }

        private void btn_UpdateTest_Click(object sender, EventArgs e)
        {
            string resourceNumber = Convert.ToString(cmb_Device.SelectedItem);
            // Looks up records for the selected device whose out time is null; only the first
            // match is used.
            List<Record_TrayInOut> list = Domain.trayInOutDAO.SelectByCondition($"where ResourceNumber='{resourceNumber.Replace("'", "''")}' and outTime is null");
            if (list != null && list.Count > 0)
            {
                Record_TrayInOut trayInOut = list[0];
                Domain.trayInOutDAO.Add(trayInOut);
            }
            else {
                MessageBox.Show($"找不到该库位[{resourceNumber}],未出去的托盘");
            }
        }
    }
}
