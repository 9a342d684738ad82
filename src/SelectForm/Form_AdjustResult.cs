/*
 * Builds SQL-style filters from the form's checkboxes, runs them through Domain.adjustResultDAO,
 * shows the results in dgv_Data and can export that grid to CSV. InitControls fills the pickers
 * and lists on Load. A 300 ms timer keeps each filter control enabled only while its checkbox is
 * ticked. Confirm and "latest per type" both bind the DAO result to the grid and then relabel the
 * known columns. So the grid must be filled by one of these two buttons before export has rows to
 * write.
 */
using LA_02_07_CustomControl;
using LA_02_10_EnumCls;
using LA_05_00_PublicPara;
using LogFactory.Model;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LogFactory.SelectForm
{
    public partial class Form_AdjustResult : Form
    {
        public Form_AdjustResult() {
            InitializeComponent();
            UIStyle.UIStyle_Setting(this);
        }
        private void Form_AdjustResult_Load(object sender, EventArgs e) {
            InitControls();
        }

        private void InitControls() {
            Dtp1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            Dtp2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            // Default window is the last 24 hours ending now, e.g. a form opened at 10:00 filters
            // from 10:00 the day before.
            DateTime date = DateTime.Now;
            Dtp1.Value = date.AddDays(-1);
            Dtp2.Value = date;

            cmb_AdjustToolType.Items.Clear();
            foreach(AdjustToolTypeEnum item in Enum.GetValues(typeof(AdjustToolTypeEnum))) {
                // Items read "int_description", and GetConditionFromInput relies on the number
                // coming before the first underscore.
                cmb_AdjustToolType.Items.Add(string.Format("{0}_{1}",(int)item,EnumCls.GetEnumDescription(item)));
            }

            cmb_Device.Items.Clear();
            foreach(var d in SystemCls.AllDevice) {
                cmb_Device.Items.Add(d.RemoteNumberString);
            }
            // The placeholder is added only when no devices are known, so SelectedIndex 0 below
            // always has an item to select.
            if(cmb_Device.Items.Count < 1) {
                cmb_Device.Items.Add("FXXXPOOK-01");
            }
            // R1 to R32 are appended after the real devices in every case, so they never take
            // index 0.
            for(int i = 1;i < 33;i++) {
                cmb_Device.Items.Add("R" + i);
            }

            cmb_Device.SelectedIndex = 0;
            // With no device the channel maximum keeps the control's default; otherwise it is the
            // first device's channel count. The label beside the control marks 0 as all channels.
            if(SystemCls.AllDevice.Length > 0) {
                numericUpDown_Channel.Maximum = SystemCls.AllDevice[0].DeviceType.ChannelCount;
            }
        }

        /// <summary>
        /// Polled every 300 ms, so a checkbox change takes effect within one tick rather than
        /// through a CheckedChanged event.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            Dtp1.Enabled = ckb_Time.Checked;
            Dtp2.Enabled = ckb_Time.Checked;
            cmb_Device.Enabled = ckb_Device.Checked;
            numericUpDown_Channel.Enabled = ckb_ChannelNumber.Checked;
            cmb_AdjustToolType.Enabled = ckb_AdjustToolType.Checked;
        }

        //促使历史查看部分
        private void btn_Confirm_Click(object sender, EventArgs e) {
            try {
                string condition = GetConditionFromInput();
                var originalResults = Domain.adjustResultDAO.SelectByCondition(condition);
                dgv_Data.DataSource = originalResults;
                var headTextDic = LogFactory.Model.AdjustResult.GetHeadText();
                // Only columns the model names are relabelled and set to fill; other bound columns
                // keep their property names.
                foreach(var item in headTextDic) {
                    if(dgv_Data.Columns.Contains(item.Key)) {
                        dgv_Data.Columns[item.Key].HeaderText = item.Value;
                        dgv_Data.Columns[item.Key].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
            }catch(Exception ex) {
                LogHelper.WriteLog(ex.Message, EnumLogLevel.Debug);
                MessageBox.Show(ex.Message);
            }
        }

        private string GetConditionFromInput() {
            StringBuilder condition = new StringBuilder();
            // "1=1" lets every optional filter start with " and " whether or not an earlier one
            // was added.
            condition.Append(" where 1=1 ");
            if(ckb_Time.Checked) {
                // The exception carries the message back to btn_Confirm_Click, which logs and
                // shows it, so no query runs.
                if(Dtp1.Value > Dtp2.Value) {
                    Dtp1.Focus();
                    throw new Exception("时间范围有误，前面大于后面");
                }
                condition.AppendFormat(" and AdjustTime >= '{0}' and AdjustTime <='{1}' ",
                    Dtp1.Value.ToString("yyyy-MM-dd HH:mm:ss"), Dtp2.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if(ckb_Device.Checked) {
                // Single quotes are doubled so the device text stays inside the quoted literal.
                condition.AppendFormat(" and RemoteNumber='{0}' ", Convert.ToString(cmb_Device.SelectedItem).Replace("'", "''"));
            }
            if(ckb_ChannelNumber.Checked) {
                condition.AppendFormat(" and channelNumber={0} ", numericUpDown_Channel.Value);
            }
            if(ckb_AdjustToolType.Checked) {
                // The split array is taken as the format arguments, so {0} becomes the text before
                // the first underscore, e.g. "3_x" gives adjustType=3.
                condition.AppendFormat(" and adjustType={0} ", cmb_AdjustToolType.SelectedItem.ToString().Split('_'));
            }
            return condition.ToString();
        }

        /// <summary>
        /// 插入测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_InsertTest_Click(object sender, EventArgs e) {
            // Writes 100 rows for the selected device with types 1 to 6 and channels 0 to 15, all
            // marked successful at the current time.
            Random rd = new Random();
            for(int i = 0;i < 100;i++) {
                Model.AdjustResult info = new Model.AdjustResult {
                    RemoteNumber = cmb_Device.SelectedItem.ToString()
                    ,AdjustType = (AdjustToolTypeEnum)rd.Next(1,7)
                    ,ChannelNumber = rd.Next(0,16)
                    ,AdjustTime = DateTime.Now
                    ,IsSuccess = true
                };
                Domain.adjustResultDAO.Add(info);
            }
        }

        private void btn_ExportCSV_Click(object sender, EventArgs e) {
            if(dgv_Data == null || dgv_Data.Rows.Count <= 0) {
                return;
            }
            using SaveFileDialog saveFileDialog = new SaveFileDialog() {
                FileName = "查询结果_" + DateTime.Now.ToString("yyyyMMddHHmmss"),
                Filter = "数据导出(*.csv)|*.csv"
            };
            if(saveFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            try {
                bool isWrite = Domain.ExportCSV(dgv_Data, saveFileDialog.FileName, null);
                if(isWrite) {
                    if(MessageBox.Show("导出完成,是否打开?", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        Process.Start(saveFileDialog.FileName);
                    }
                }
            }catch(Exception ex) {
                MessageBox.Show("导出失败：" + ex.Message);
            }
        }

        private void btn_GetLast_Click(object sender, EventArgs e) {
            try {
                // Unchecked filters are passed as an empty device string and channel 0 rather than
                // being left out.
                string remoteNumber = ckb_Device.Checked ? cmb_Device.SelectedItem.ToString() : "";
                int channelNumber = ckb_ChannelNumber.Checked ? (int)numericUpDown_Channel.Value : 0;
                var originalResults = Domain.adjustResultDAO.GetLastTypeResultByResourceAndCh(remoteNumber,channelNumber);
                dgv_Data.DataSource = originalResults;
                var headTextDic = LogFactory.Model.AdjustResult.GetHeadText();
                foreach(var item in headTextDic) {
                    if(dgv_Data.Columns.Contains(item.Key)) {
                        dgv_Data.Columns[item.Key].HeaderText = item.Value;
                        dgv_Data.Columns[item.Key].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
            }catch(Exception ex) {
                LogHelper.WriteLog(ex.Message, EnumLogLevel.Debug);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
