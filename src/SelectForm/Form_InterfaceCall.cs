/*
 * Lets the user filter interface-call records by time range, device and card number, view them in
 * a grid and export the grid to CSV. On load the time pickers default to the last day and the
 * device list is filled; a timer keeps each input enabled only while its checkbox is ticked.
 * Confirm builds a SQL where clause from the ticked filters, passes it to the DAO, binds the
 * returned list and renames columns from the record's header map. Input errors are thrown as
 * exceptions, which the Confirm handler logs and shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using LA_02_07_CustomControl;
using LA_02_00_DataAccessLib;
using LA_05_00_PublicPara;
using LogFactory.Model;

namespace LogFactory.SelectForm
{
    public partial class Form_InterfaceCall : Form
    {
        public Form_InterfaceCall()
        {
            InitializeComponent();
        }


        private void Form_InterfaceCall_Load(object sender, EventArgs e)
        {
            InitControls();
        }
        /// <summary>
        /// 加载控件数据
        /// </summary>
        private void InitControls()
        {
            Dtp1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            Dtp2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            DateTime now = System.DateTime.Now;
            // Default window is one day back from now, e.g. opened at 10:00 it spans yesterday
            // 10:00 to today 10:00.
            Dtp1.Value = now.AddDays(-1);
            Dtp2.Value = now;
            //服务器指示装置列表先临时获取
            foreach (Device dev in SystemCls.AllDevice)
            {
                cmb_Device.Items.Add(dev.RemoteNumberString);
            }
            // A placeholder keeps the list non-empty, because setting SelectedIndex to 0 on an
            // empty ComboBox throws.
            if (cmb_Device.Items.Count < 1)
            {
                cmb_Device.Items.Add("PXXXXK-01");
            }
            cmb_Device.SelectedIndex = 0;
        }
        /// <summary>
        /// 启用或禁用控件
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Enabled state only mirrors the checkboxes; the query itself reads the checkboxes, so
            // a disabled input is never used as a filter.
            Dtp1.Enabled = ckb_Time.Checked;
            Dtp2.Enabled = ckb_Time.Checked;
            cmb_Device.Enabled = ckb_Device.Checked;
            tb_UserId.Enabled = ckb_UserId.Checked;
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation exceptions thrown while building the condition land in the catch
                // below, so the grid keeps its previous data.
                string strWhere = GetConditionFromInput();
                List<Record_InterfaceCall> list = LogFactory.Domain.interfaceCallDAO.SelectByCondition(strWhere);
                dgv_Data.DataSource = list;
                Dictionary<string, string> dic = Record_InterfaceCall.GetHeadText();
                // Only dictionary keys that match a bound column are renamed; other columns keep
                // their property names.
                foreach (string key in dic.Keys)
                {
                    if (dgv_Data.Columns.Contains(key))
                    {
                        dgv_Data.Columns[key].HeaderText = dic[key];
                        dgv_Data.Columns[key].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, EnumLogLevel.Debug);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 获取条件
        /// </summary>
        /// <returns></returns>
        private string GetConditionFromInput()
        {
            StringBuilder sbWhere = new StringBuilder();
            // The always-true start lets every filter append " and ..." whichever ones are ticked;
            // with none ticked, all rows match.
            sbWhere.Append("where 1=1 ");
            if (ckb_Time.Checked)
            {
                // Equal times pass, and both bounds are inclusive, so identical values select a
                // single instant.
                if (Dtp1.Value > Dtp2.Value)
                {
                    Dtp1.Focus();
                    throw new Exception("时间范围有误，前面大于后面");
                }
                sbWhere.AppendFormat(" and CallTime >= '{0}' and CallTime <='{1}' ", Dtp1.Value.ToString("yyyy-MM-dd HH:mm:ss"), Dtp2.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (ckb_Device.Checked)
            {
                // Quotes are doubled because the value is spliced into the SQL text.
                sbWhere.AppendFormat(" and ResourceNumber='{0}' ", EscapeSqlText(Convert.ToString(cmb_Device.SelectedItem)));
            }
            if (ckb_UserId.Checked)
            {
                string userId = tb_UserId.Text.Trim();
                // Whitespace-only input is trimmed to empty and rejected.
                if (userId == "")
                {
                    tb_UserId.Focus();
                    throw new Exception("卡号输入不能为空");
                }
                sbWhere.AppendFormat(" and userId='{0}'", EscapeSqlText(userId));
            }
            return sbWhere.ToString();
        }

        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote, e.g. a'b becomes a''b; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        private void btn_InsertTest_Click(object sender, EventArgs e)
        {
            // Uses the first device item, which InitControls always provides.
            Record_InterfaceCall interfaceCall = new Record_InterfaceCall()
            {
                ResourceNumber = cmb_Device.Items[0].ToString(),
                FunctionData = "testData",
                FunctionName = "TestFunctionName",
                FunctionInfo = "测试用方法",
                UserId = "测试用方法名",
                RemoteName = "MES",
                IsSuccess = true,
                CallTime = DateTime.Now,
                RecoveryTime = DateTime.Now.AddDays(2)
            };
            Domain.interfaceCallDAO.Add(interfaceCall);
        }

        private void btn_ExportCSV_Click(object sender, EventArgs e)
        {
            // An empty grid exports nothing and shows no message.
            if (dgv_Data == null || dgv_Data.Rows.Count <= 0)
            {
                return;
            }
            using SaveFileDialog sfd = new SaveFileDialog();
            // The second-resolution timestamp keeps repeated exports from suggesting the same
            // name.
            sfd.FileName = "查询结果_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            sfd.Filter = "数据导出(*.csv)|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The open prompt appears only when the export reports success; a false result
                    // ends silently.
                    if (Domain.ExportCSV(dgv_Data, sfd.FileName, null))
                    {
                        if (MessageBox.Show(@"导出完成,是否打开?", @"操作确认",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(sfd.FileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出失败：" + ex.Message);
                }
            }
        }
    }
}
