/*
 * Builds a maintenance order for one device. Choosing a device fills the channel grid with each
 * channel's most recent errors and shows a link when the device already has an order. The user
 * picks a problem type from buttons built at load, can enter location notes, and can tick
 * channels. The start button checks these inputs, then creates one location record and one record
 * per ticked channel, all under one GUID and timestamp. It stores and publishes each record, saves
 * the order id for the device, and closes the form. A 500 ms timer enables or disables the panels
 * to match the mode checkboxes.
 */
using LA_02_03_UserManagement;
using LA_02_07_CustomControl;
using LA_02_10_EnumCls;
using LA_05_00_PublicPara;
using LogFactory.Controller;
using LogFactory.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LogFactory
{
    public partial class Form_Maintain_Start : Form
    {
        /// <summary>
        /// Number of recent errors fetched and shown per channel. The grid has one message/time
        /// column pair for each of them (cells 2 to 7), so changing this value also needs a change
        /// to the column list in InitDGV.
        /// </summary>
        private const int errorCount = 3;
        /// <summary>
        /// Device number from the caller, used to preselect that device in the combo box. When it
        /// is empty or not in the list, the first item is selected.
        /// </summary>
        private string _remoteNumber = string.Empty;

        public Form_Maintain_Start()
        {
            InitializeComponent();
            UIStyle.UIStyle_Setting(this);
        }
        /// <summary>
        /// Chains to the parameterless constructor, so designer setup and styling run before the
        /// number is stored.
        /// </summary>
        public Form_Maintain_Start(string remoteNumber)
            : this()
        {
            _remoteNumber = remoteNumber;
        }

        private void Form_Maintain_Start_Load(object sender, EventArgs e)
        {
            // The grid columns must exist before InitControl sets SelectedIndex, because that
            // fires cmb_Device_SelectedIndexChanged, which writes rows into these columns.
            InitDGV();
            InitControl();
        }

        private void InitControl()
        {
            //设备号
            foreach (var item in SystemCls.AllDevice.Where(o => o.Visible))
                cmb_Device.Items.Add(item.RemoteNumberString);
            // Adds a fixed entry when no device is visible, so SelectedIndex 0 stays valid; the
            // start button later checks the selection against AllDevice.
            if (cmb_Device.Items.Count < 1)
                cmb_Device.Items.Add("FXXXPOOK-01");
            // IndexOf returns -1 for an unknown or empty number, which falls back to index 0.
            int index = cmb_Device.Items.IndexOf(_remoteNumber);
            if (index < 0)
                index = 0;
            cmb_Device.SelectedIndex = index;
            //读取枚举表，用于显示选项
            List<string> errorType = new List<string> { "电压", "电流", "温度", "电阻", "探针", "容量", "通讯", "消防门", "压床", "风机", "安全开关", "负压", "托盘", "其他" };
            // Adds element [1] of each entry in both enum dictionaries to the fixed list, after
            // the fixed items. Empty values and values already present are skipped, and an entry
            // that throws, for example one with too few elements, is passed over.
            if (EnumCls.MaintainLocationEnumDic != null)
            {
                foreach (var item in EnumCls.MaintainLocationEnumDic)
                {
                    try
                    {
                        string v = item.Value[1].ToString();
                        if (!string.IsNullOrEmpty(v))
                            if (!errorType.Contains(v))
                                errorType.Add(v);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            if (EnumCls.MaintainChannelEnumDic != null)
            {
                foreach (var item in EnumCls.MaintainChannelEnumDic)
                {
                    try
                    {
                        string v = item.Value[1].ToString();
                        if (!string.IsNullOrEmpty(v))
                            if (!errorType.Contains(v))
                                errorType.Add(v);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            // Tag holds the button's position in errorType, which Btn_Click uses to find the
            // previous selection. Three buttons fit per row: with the design width of 424, each is
            // 424/3 - 15 = 126 pixels wide.
            for (int i = 0; i < errorType.Count; i++)
            {
                var button = new Button();
                button.Text = errorType[i];
                button.Tag = i;
                button.BackColor = Color.WhiteSmoke;
                button.Size = new Size(FlowPanelReason.Width / 3 - 15, 60);
                button.Click += new EventHandler(this.Btn_Click);
                this.FlowPanelReason.Controls.Add(button);
            }
        }

        /// <summary>
        /// Tag of the highlighted reason button, and the text stored as ErrorType on every record.
        /// selectedType stays empty until a button is clicked, and the start button refuses to run
        /// while it is empty.
        /// </summary>
        private int selectedBtn = 0;
        private string selectedType = "";
        private void Btn_Click(object sender, EventArgs e)
        {
            //找到之前选中的button，更改背景色
            foreach (Control con in this.FlowPanelReason.Controls)
            {
                // Only the previously selected button is reset, found by its Tag, so at most one
                // button is SkyBlue at a time.
                if (con is Button && (int)con.Tag == this.selectedBtn)
                {
                    con.BackColor = Color.WhiteSmoke; break;
                }
            }
            Button curBtn = (Button)sender;
            curBtn.BackColor = Color.SkyBlue;
            curBtn.Select();
            this.selectedBtn = (int)curBtn.Tag;
            this.selectedType = curBtn.Text;
        }


        private void InitDGV()
        {
            dgv_Channel.Columns.Clear();
            // Column 0 is the tick box. Columns 2 to 7 are message/time pairs for errors 1 to 3,
            // and column 8 is the remark, the only editable column. These names are also used as
            // cell keys when orders are built and when all rows are toggled.
            string[] strDGVColumn = { "异常通道勾选", "通道号", "异常1", "时间1", "异常2", "时间2", "异常3", "时间3", "备注信息" };
            //第一列比较特殊，使用Check模式
            dgv_Channel.Columns.Add(new DataGridViewCheckBoxColumn { Name = strDGVColumn[0], HeaderText = strDGVColumn[0] });
            //剩余列使用表格
            for (int i = 1; i < strDGVColumn.Length; i++)
            {
                dgv_Channel.Columns.Add(strDGVColumn[i], strDGVColumn[i]);
                dgv_Channel.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                //最后一列允许编辑
                if (i == strDGVColumn.Length - 1)
                {
                    dgv_Channel.Columns[i].ReadOnly = false;
                    dgv_Channel.Columns[i].DefaultCellStyle.BackColor = Color.Yellow;
                }
                else
                    dgv_Channel.Columns[i].ReadOnly = true;
            }            
        }

        /// <summary>
        /// Polls the checkboxes every 500 ms, so panels follow a change within half a second. The
        /// calibration group follows the channel checkbox because calibration flags are only added
        /// to channel records.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            gb_Location.Enabled = ckb_Location.Checked;
            splitContainer1.Panel2.Enabled = ckb_Channel.Checked;
            gb_Adjust.Enabled = ckb_Channel.Checked;
        }

        private void cmb_Device_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks the device up by its display string. When nothing matches, such as the
            // fallback entry, the grid keeps its previous rows and the label is hidden.
            Device curDevice = SystemCls.AllDevice.FirstOrDefault(o => o.RemoteNumberString == cmb_Device.SelectedItem.ToString());
            //是否存在订单
            bool exist = false;
            if (curDevice != null)
            {
                //查询设备订单列表
                exist = MaintainController.Exists(curDevice.RemoteNumberString);
                //查询通道的最近三次错误信息
                List<Record_DeviceError> errList = Domain.deviceErrorDAO.GetAllChannelLastThreeErrorByRemoteName(curDevice.RemoteNumberString, errorCount);
                // Rebuilds one row per channel, with the tick box false and a 1-based channel
                // number. Row index i is therefore channel i + 1.
                dgv_Channel.Rows.Clear();
                //显示通道信息
                for (int i = 0; i < curDevice.DeviceType.ChannelCount; i++)
                {
                    var newRowId = dgv_Channel.Rows.Add(false, i + 1);
                    //查询该通道的错误信息，退取出errorCount个(使用FindAll是为了兼容，以后如果有一个通道多个错误的数据)
                    var errorMsgs = errList.FindAll(o => o.ChannelNumber == (i + 1));
                    //从第2列开始，初始化数据
                    for (int j = 0; j < errorCount; j++)
                    {
                        // Error j goes to cells 2 + 2j and 3 + 2j. For example, j = 1 goes to
                        // cells 4 and 5. A missing error writes "NULL" in its message cell and
                        // leaves the time cell empty.
                        if (j < errorMsgs.Count)
                        {
                            dgv_Channel.Rows[newRowId].Cells[2 + j * 2].Value = errorMsgs[j].Message;
                            dgv_Channel.Rows[newRowId].Cells[2 + j * 2 + 1].Value = errorMsgs[j].ErrorTime;
                        }
                        else
                            dgv_Channel.Rows[newRowId].Cells[2 + j * 2].Value = "NULL";
                    }
                }
            }
            lbl_OpenMaintain_Finish.Visible = exist;
        }

        /// <summary>
        /// 开始维修
        /// </summary>
        private void btn_StartMaintain_Click(object sender, EventArgs e)
        {
            try
            {
                //-------------读取设备----------判断[设备是否已存在维修记录]---------
                string remoteNumberString = cmb_Device.SelectedItem.ToString();
                // Checks again at click time, since an order may have been created after the
                // device was selected.
                bool exist = MaintainController.Exists(remoteNumberString);
                if (exist)
                {
                    cmb_Device.Focus();
                    MessageBox.Show("设备[" + remoteNumberString + "]已存在维修订单");
                    return;
                }
                //-------------判断[设备是否存在](无设备时列表只有占位项)---------
                if (!SystemCls.AllDevice.Any(o => o.RemoteNumberString == remoteNumberString))
                {
                    cmb_Device.Focus();
                    MessageBox.Show("设备[" + remoteNumberString + "]不存在");
                    return;
                }
                //-------------判断[至少选择一种维修类型]---------
                if (!ckb_Channel.Checked && !ckb_Location.Checked)
                {
                    ckb_Location.Focus();
                    MessageBox.Show("最少选择一种维修模式");
                    return;
                }
                //-------------判断[选择问题类型]---------
                if (string.IsNullOrWhiteSpace(selectedType))
                {
                    this.FlowPanelReason.Focus();
                    MessageBox.Show("请在左边选择问题类型！");
                    return;
                }
                //判断[通道选择是否合理]---------
                if (ckb_Channel.Checked)
                {
                    // Channel maintenance needs explicit confirmation; answering No returns before
                    // any record is built.
                    DialogResult dr = MessageBox.Show("已勾选通道维护，维护完成后要校准结果通过后才能启用，是否确定？", "维护提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes)
                        return;
                }

                //-------------准备数据----------
                string orderId = System.Guid.NewGuid().ToString();
                DateTime dt = DateTime.Now;
                string userName = UserManageCls.GetLoginUserName();


                List<Record_DeviceMaintain> orderList = new List<Record_DeviceMaintain>();
                #region 库位维护
                //添加库位维护项目
                if (ckb_Location.Checked)
                {
                    // Location notes are required when location maintenance is ticked. An empty or
                    // whitespace-only note returns before anything is stored.
                    string LocationErrorInfo = tb_Location_info.Text.Trim();
                    if (string.IsNullOrEmpty(LocationErrorInfo))
                    {
                        tb_Location_info.Focus();
                        MessageBox.Show("库位维修信息不能为空");
                        return;
                    }
                    // ChannelNumber 0 marks the location record; channel records use 1-based
                    // numbers.
                    Record_DeviceMaintain order = new Record_DeviceMaintain
                    {
                        MaintainId = orderId,
                        maintainType = MaintainType.Location,
                        ResourceNumber = cmb_Device.SelectedItem.ToString(),
                        ErrorInfo = LocationErrorInfo,
                        ChannelNumber = 0,
                        StartTime = dt,
                        EndTime = dt,
                        FinishTime = dt,
                        LogUserId = userName,
                        FixUserId = userName,
                        ErrorType = this.selectedType
                    };
                    orderList.Add(order);
                }
                #endregion
                #region 通道维护
                //添加通道维护项目
                if (ckb_Channel.Checked)
                {
                    int channelCount = 0;
                    for (int i = 0; i < dgv_Channel.RowCount; i++)
                    {
                        var item = dgv_Channel.Rows[i];
                        //是否勾选
                        if (!bool.Parse(item.Cells["异常通道勾选"].Value.ToString()))
                            continue;

                        // LastThreeError joins the three message cells with ';', for example
                        // "NULL;NULL;NULL" for a channel with no errors. Each ticked calibration
                        // type is added to NeedCheckDic with the value false.
                        Record_DeviceMaintain order = new Record_DeviceMaintain
                        {
                            MaintainId = orderId,
                            maintainType = MaintainType.Channel,
                            ResourceNumber = cmb_Device.SelectedItem.ToString(),
                            LastThreeError = string.Format("{0};{1};{2}", item.Cells["异常1"].Value, item.Cells["异常2"].Value, item.Cells["异常3"].Value),
                            ErrorInfo = string.Format("{0}", item.Cells["备注信息"].Value),
                            ChannelNumber = i + 1,
                            StartTime = dt,
                            EndTime = dt,
                            FinishTime = dt,
                            LogUserId = userName,
                            FixUserId = userName,
                            ErrorType = this.selectedType
                        };
                        //需校准项目
                        if (ckb_Adjust_Line.Checked)
                            order.NeedCheckDic.Add(AdjustToolTypeEnum.Adjust_Line, false);
                        if (ckb_Adjust_Power.Checked)
                            order.NeedCheckDic.Add(AdjustToolTypeEnum.Adjust_Power, false);
                        orderList.Add(order);
                        channelCount++;
                    }
                    // When no row is ticked, the method returns and the built list is dropped, so
                    // no record is stored or sent.
                    if (channelCount < 1)
                    {
                        dgv_Channel.Focus();
                        MessageBox.Show("通道勾选数量少于1！");
                        return;
                    }

                }
                #endregion

                //-------------插入并发送维修消息订单----------
                foreach (var item in orderList)
                {
                    // Each record is stored and then sent. The order id is saved for the device
                    // only after every record has gone through this loop.
                    Domain.deviceMaintainDAO.Add(item);
                    KafkaController.SendMaintainChange(item);
                }
                MaintainController.Save(remoteNumberString, orderId);
                MessageBox.Show("创建维修订单完成！");

                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception in validation, storing or sending shows its message and leaves the
                // form open.
                MessageBox.Show(ex.Message);
            }
        }


        private void btn_AllSelected_Click(object sender, EventArgs e)
        {
            // Toggles every row based on the first row: if row 0 is ticked, all rows are unticked;
            // otherwise all rows are ticked.
            if (dgv_Channel.RowCount < 1)
                return;
            //全部选择/全部取消
            bool selected = !bool.Parse(dgv_Channel.Rows[0].Cells["异常通道勾选"].Value.ToString());
            for (int i = 0; i < dgv_Channel.RowCount; i++)
            {
                dgv_Channel.Rows[i].Cells["异常通道勾选"].Value = selected;
            }
        }

        private void lbl_OpenMaintain_Finish_Click(object sender, EventArgs e)
        {
            // Opens the finish form modally for the selected device and disposes it once it
            // closes.
            var frm = new Form_Maintain_Finish(cmb_Device.SelectedItem.ToString());
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
