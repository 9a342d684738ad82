/*
 * Lets a user filter flow operation records by time range, flow name and card number, show them in
 * a grid and export that grid to CSV. The confirm handler gets a SQL where-clause from
 * GetConditionFromInput, passes it to the DAO, binds the returned list and relabels columns from
 * Record_FlowOperation.GetHeadText. A 300 ms timer keeps each input enabled only while its
 * checkbox is ticked. Input errors are thrown as exceptions that the confirm handler catches, logs
 * and shows.
 */
using LogFactory.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LogFactory.SelectForm
{
    public partial class Form_FlowOperation : Form
    {
        public Form_FlowOperation()
        {
            InitializeComponent();
        }

        private void Form_FlowOperation_Load(object sender, EventArgs e)
        {
            InitControls();
        }


        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            Dtp1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            Dtp2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            var now = DateTime.Now;
            // The default range is the 24 hours ending at load time.
            Dtp1.Value = now.AddDays(-1);
            Dtp2.Value = now;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // These are re-applied on every tick, so each input follows its checkbox within about
            // 300 ms.
            Dtp1.Enabled = ckb_Time.Checked;
            Dtp2.Enabled = ckb_Time.Checked;

            tb_FlowName.Enabled = ckb_FLowName.Checked;
            tb_UserId.Enabled = ckb_UserId.Checked;
        }

        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                string sCondition = GetConditionFromInput();

                // The condition string goes to the DAO as-is; a validation exception from
                // GetConditionFromInput skips this call and lands in the catch below.
                List<Record_FlowOperation> list_FlowOperation = Domain.flowOperationDAO.SelectByCondition(sCondition);

                dgv_Data.DataSource = list_FlowOperation;
                
                // Grid columns come from the bound list's properties; only those whose name
                // matches a key in the head-text map get a display header and Fill sizing, the
                // rest keep their defaults.
                var headText = Record_FlowOperation.GetHeadText();
                foreach (var item in headText)
                {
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

            StringBuilder sCondition = new StringBuilder();

            // "1=1" lets every filter start with " and" whatever combination is checked; with none
            // checked, the condition matches all rows.
            sCondition.Append("where 1=1 ");

            if (ckb_Time.Checked)
            {
                // Equal times pass; only a start later than the end is rejected, after focus moves
                // to the start picker.
                if (Dtp1.Value>Dtp2.Value)
                {
                    Dtp1.Focus();
                    throw new Exception("时间范围有误，前面大于后面");
                }
                sCondition.AppendFormat(" and OperationTime >= '{0}' and OperationTime <='{1}' ", Dtp1.Value.ToString("yyyy-MM-dd HH:mm:ss"), Dtp2.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (ckb_FLowName.Checked)
            {
                string sFlowId = tb_FlowName.Text.Trim();
                if (sFlowId == "")
                {
                    tb_FlowName.Focus();
                    throw new Exception("流程名输入不能为空");
                }
                // Single quotes are doubled so that a'b becomes a''b inside the literal; the one
                // value is matched against both PreFlowName and SufFlowName.
                sCondition.AppendFormat(" and (PreFlowName= '{0}' OR SufFlowName= '{0}') ", sFlowId.Replace("'", "''"));
            }
            if (ckb_UserId.Checked)
            {
                string sUserId = tb_UserId.Text.Trim();
                if (sUserId == "")
                {
                    tb_UserId.Focus();
                    throw new Exception("卡号输入不能为空");
                }
                sCondition.AppendFormat(" and userId='{0}'", sUserId.Replace("'", "''"));

            }

            return sCondition.ToString();
        }


        /// <summary>
        /// Inserts one fixed sample record; its button is set invisible in the designer.
        /// </summary>
        private void btn_InsertTest_Click(object sender, EventArgs e)
        {
            var record = new Record_FlowOperation();
            record.OperationName = "test";
            record.PreFlowName = "flow111";
            record.SufFlowName = "flow1387";
            record.OperationTime = DateTime.Now;
            record.UserId = "TestUser";
            Domain.flowOperationDAO.Add(record);
        }

        private void btn_ExportCSV_Click(object sender, EventArgs e)
        {

            // With AllowUserToAddRows false there is no placeholder row, so a count of zero means
            // no results to export.
            if (dgv_Data == null || dgv_Data.Rows.Count <= 0)
            {
                return;
            }

            using SaveFileDialog filepath = new SaveFileDialog();
            // The suggested name appends the current time to the second in yyyyMMddHHmmss form.
            filepath.FileName = "查询结果_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            filepath.Filter = "数据导出(*.csv)|*.csv";
            if (filepath.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // FileName now holds the full chosen path; the user is offered to open the file
                // only when ExportCSV returns true.
                if (Domain.ExportCSV(dgv_Data, filepath.FileName, null))
                {
                    if (MessageBox.Show("导出完成,是否打开?", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(filepath.FileName);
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
