/*
 * Filters device maintenance records using criteria the user turns on with check boxes, then shows
 * the results in a grid. GetConditionFromInput turns the checked inputs into a WHERE clause.
 * btn_Confirm_Click passes that clause to Domain.deviceMaintainDAO, binds the returned list and
 * relabels the columns. A 300 ms timer keeps each input enabled only while its check box is
 * ticked. The grid's current contents can be exported to CSV. The two location buttons use a
 * CacheDic entry keyed "<device>_maintainId" to decide whether to open the start form or the
 * finish form for the selected device.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using LA_02_07_CustomControl;
using LA_05_00_PublicPara;
using LogFactory.DAO;
using LogFactory.Model;

namespace LogFactory.SelectForm
{
    public partial class Form_DeviceMaintain : Form
    {
        public Form_DeviceMaintain()
        {
            InitializeComponent();
            UIStyle.UIStyle_Setting(this);
        }

        private void Form_DeviceMaintain_Load(object sender, EventArgs e)
        {
            InitControls();
        }

        void InitControls()
        {
            Dtp1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            Dtp2.CustomFormat = "yyyy-MM-dd HH:mm:ss";

            // The default time range is the last 24 hours, so opening the form at 10:00 sets Dtp1
            // to 10:00 the previous day and Dtp2 to 10:00 today.
            DateTime now = DateTime.Now;
            Dtp1.Value = now.AddDays(-1);
            Dtp2.Value = now;
            foreach (LA_05_00_PublicPara.Device item in SystemCls.AllDevice)
            {
                cmb_Device.Items.Add(item.RemoteNumberString);
            }
            // With no configured devices, a placeholder item is added so that setting
            // SelectedIndex to 0 does not throw on an empty list.
            if (cmb_Device.Items.Count < 1)
            {
                cmb_Device.Items.Add("PXXXXK-01");
            }
            cmb_Device.SelectedIndex = 0;

        }

        /// <summary>
        /// Re-applies the check box states on every tick, so a change to any filter check box takes
        /// effect within about 300 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Dtp1.Enabled = ckb_Time.Checked;
            Dtp2.Enabled = ckb_Time.Checked;
            cmb_Device.Enabled = ckb_Device.Checked;
            tb_ChannelNo.Enabled = ckb_ChannelNo.Checked;
            tb_maintainID.Enabled = ckb_maintainId.Checked;
            finishTime1.Enabled = chk_finishTime.Checked;
            finishTime2.Enabled = chk_finishTime.Checked;
        }

        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                string condition = GetConditionFromInput();
                // Any exception from GetConditionFromInput or the DAO skips the binding and is
                // logged and shown by the catch block.
                List<Record_DeviceMaintain> list = Domain.deviceMaintainDAO.SelectByCondition(condition);
                dgv_Data.DataSource = list;

                Dictionary<string, string> dic = Record_DeviceMaintain.GetHeadText();
                foreach (KeyValuePair<string, string> item in dic)
                {
                    if (dgv_Data.Columns.Contains(item.Key))
                    {
                        dgv_Data.Columns[item.Key].HeaderText = item.Value;
                        dgv_Data.Columns[item.Key].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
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
        /// Starts with "where 1=1 " so each enabled filter can simply append " and ...". With
        /// nothing checked the clause matches every row. For example, a checked channel box holding
        /// 3 appends " and channelNumber=3 ". Invalid input focuses the offending control and
        /// throws.
        /// </summary>
        string GetConditionFromInput()
        {
            StringBuilder strWhere = new StringBuilder();
            strWhere.Append("where 1=1 ");
            if (ckb_Time.Checked)
            {
                // Equal bounds pass this check, and both ends of the range are inclusive.
                if (Dtp1.Value > Dtp2.Value)
                {
                    Dtp1.Focus();
                    throw new Exception("时间范围有误，前面大于后面");
                }
                strWhere.AppendFormat(" and StartTime >= '{0}' and StartTime <='{1}' ", Dtp1.Value.ToString("yyyy-MM-dd HH:mm:ss"), Dtp2.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (ckb_Device.Checked)
            {
                // Single quotes are doubled so the device text stays inside the SQL string
                // literal.
                strWhere.AppendFormat(" and ResourceNumber= '{0}' ", Convert.ToString(cmb_Device.SelectedItem).Replace("'", "''"));
            }
            if (ckb_ChannelNo.Checked)
            {
                int channelNo;
                // The text is trimmed before parsing, so " 7 " gives 7 while "a" throws. Only the
                // parsed integer is written, and it is written unquoted.
                if (!int.TryParse(tb_ChannelNo.Text.Trim(), out channelNo))
                {
                    tb_ChannelNo.Focus();
                    throw new Exception("通道号只能输入数字");
                }
                strWhere.AppendFormat(" and channelNumber={0} ", channelNo);
            }
            if (ckb_maintainId.Checked)
            {
                // The ID is trimmed, quote-doubled and matched exactly.
                strWhere.AppendFormat("and  MaintainId='{0}'", tb_maintainID.Text.Trim().Replace("'", "''"));
            }
            if (chk_finishTime.Checked)
            {
                if (finishTime1.Value > finishTime2.Value)
                {
                    finishTime1.Focus();
                    throw new Exception("时间范围有误，前面大于后面");
                }
                strWhere.AppendFormat(" and FinishTime >= '{0}' and FinishTime <='{1}' ", finishTime1.Value.ToString("yyyy-MM-dd HH:mm:ss"), finishTime2.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return strWhere.ToString();
        }

        /// <summary>
        /// Adds one record per channel of the device at SelectedChIndex - 1. All the records share
        /// one new Guid as MaintainId and use the first device in the combo. Each gets a random
        /// channel number from 1 to 15, because the upper bound of Next is exclusive.
        /// </summary>
        private void btn_InsertTest_Click(object sender, EventArgs e)
        {
            Random r = new Random();
            string maintainId = Guid.NewGuid().ToString();
            for (int i = 0; i < SystemCls.AllDevice[SystemCls.SelectedChIndex - 1].DeviceType.ChannelCount; i++)
            {
                Record_DeviceMaintain model = new Record_DeviceMaintain()
                {
                    MaintainId = maintainId,
                    ResourceNumber = cmb_Device.Items[0].ToString(),
                    maintainType = MaintainType.Channel,
                    ChannelNumber = r.Next(1, 16),
                    ErrorInfo = "坏通道超限",

                    StartTime = DateTime.Now,
                    FinishTime = DateTime.Now,
                    EndTime = DateTime.Now
                };
                Domain.deviceMaintainDAO.Add(model);
            }
        }

        private void btn_ExportCSV_Click(object sender, EventArgs e)
        {
            // Nothing happens when the grid has no rows, for example before the first query.
            if (dgv_Data == null || dgv_Data.Rows.Count <= 0) { return; }

            using SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The default file name carries a yyyyMMddHHmmss timestamp, so repeated exports do not
            // suggest the same name.
            saveFileDialog.FileName = "查询结果_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            saveFileDialog.Filter = "数据导出(*.csv)|*.csv";
            if (saveFileDialog.ShowDialog() != DialogResult.OK) { return; }
            try
            {
                bool isWrite = Domain.ExportCSV(dgv_Data, saveFileDialog.FileName, null);
                if (isWrite)
                {
                    if (MessageBox.Show("导出完成,是否打开?", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //打开指定的文件
                        Process.Start(saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败：" + ex.Message);
            }
        }

        private void ckb_ChannelNo_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the box immediately on change instead of waiting for the next timer tick.
            tb_ChannelNo.Enabled = ckb_ChannelNo.Checked;
        }

        private void btn_Location_Start_Click(object sender, EventArgs e)
        {
            string deviceNumber = cmb_Device.SelectedItem.ToString();
            // A cached value under "<device>_maintainId" means the device already has an open
            // maintenance order.
            object obj = CacheDic.GetValue(deviceNumber + "_maintainId");
            if (obj != null)
            {
                // The finish form opens only if the user confirms. Each dialog is modal and
                // disposed once it closes.
                DialogResult result = MessageBox.Show("设备[" + deviceNumber + "]已存在维修单,是否打开维修订单？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    Form_Maintain_Finish deviceMain = new Form_Maintain_Finish(deviceNumber);
                    deviceMain.ShowDialog();
                    deviceMain.Dispose();
                }


            }
            else
            {
                Form_Maintain_Start deviceMain = new Form_Maintain_Start();
                deviceMain.ShowDialog();
                deviceMain.Dispose();
            }
        }

        private void btn_Location_Finish_Click(object sender, EventArgs e)
        {
            string deviceNumber = cmb_Device.SelectedItem.ToString();
            object obj = CacheDic.GetValue(deviceNumber + "_maintainId");
            // Finishing needs an existing order, so the method stops with a message when the cache
            // has no entry for the device.
            if (obj == null)
            {
                MessageBox.Show("设备[" + deviceNumber + "]不存在维修单！");
                return;
            }

            Form_Maintain_Finish deviceMain = new Form_Maintain_Finish(deviceNumber);
            deviceMain.ShowDialog();
            deviceMain.Dispose();

        }
    }
}
