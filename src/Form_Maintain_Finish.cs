/*
 * Shows the repair records of one maintenance order for a storage location in a grid, lets the
 * user fill in reason, treatment, repairer and confirmation, and writes the results back. On load
 * the order id is read from CacheDic by resource number. InitDGV then builds the columns, and
 * InitData adds one row per record, marking each adjustment type as NULL, X or √ from the latest
 * adjustment results. Confirm first validates every row, then updates each matching record through
 * deviceMaintainDAO, sends it through KafkaController, deletes the cache entry and closes. The
 * maintains list filled by InitData holds the same objects that Confirm changes and saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LogFactory.DAO;
using LogFactory.Model;
using LA_02_03_UserManagement;
using LA_02_10_EnumCls;
using LogFactory.Controller;

namespace LogFactory
{
    /// <summary>
    /// 维修订单填写
    /// </summary>
    public class Form_Maintain_Finish : System.Windows.Forms.Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gb_DGV;
        private DataGridView dgv_Log;
        private GroupBox gb_Func;
        private Button btn_Confirm;
        private Button btn_AllSelected;
        /// <summary>
        /// Set by the constructor. It is used in the title, in the cache key and to match records
        /// on confirm.
        /// </summary>
        private String _resourceNumber = "";
        /// <summary>
        /// Filled from the cache in the Load handler. It stays empty if the form closes early
        /// because no order was cached.
        /// </summary>
        private String maintainId = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 维修记录列表
        /// </summary>
        private List<Record_DeviceMaintain> maintains = new List<Record_DeviceMaintain>();
        /// <summary>
        /// 需要检测的工具类型列表
        /// </summary>
        private List<AdjustToolTypeEnum> NeedAdjustTypes;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="resourceNumber"></param>
        public Form_Maintain_Finish(String resourceNumber)
        {
            InitializeComponent();
            this._resourceNumber = resourceNumber;
        }

        /// <summary>
        /// NeedAdjustTypes must be set before InitDGV and InitData run, because both add columns or
        /// cells per adjustment type.
        /// </summary>
        private void Form_Maintain_Finish_Load(object sender, EventArgs e)
        {
            //设置窗体标题
            this.Text = this.Text + String.Format("(库位资源号:{0})", this._resourceNumber);
            //构造对象
            NeedAdjustTypes = new List<AdjustToolTypeEnum>()
            {
             AdjustToolTypeEnum.Adjust_Line,
             AdjustToolTypeEnum.Adjust_Power,
            };

            // The cache key is the resource number plus a suffix, so resource A01 is looked up
            // under A01_maintainId.
            object val =  CacheDic.GetValue(this._resourceNumber+"_maintainId");

            if(val==null)
            {
                // With no cached order id there is nothing to load, so the form reports this and
                // closes before the grid is built.
                MessageBox.Show("设备[" + this._resourceNumber + "]不存在维修单！");
                this.Close();
                return;
            }

            maintainId = val.ToString();

            // InitDGV must run before InitData, because rows are added by position and adjustment
            // cells are found by column name.
            this.InitDGV();
            this.InitData();
        }

        /// <summary>
        /// 初始化DGV
        /// </summary>
        private void InitDGV()
        {
            dgv_Log.Columns.Clear();
            // The order of these ten names must match the ten values each row array in InitData
            // supplies, since Rows.Add fills cells by position.
            var cols = new String[] { "库位号", "通道号",  "问题类型", "前三次异常记录","当前异常描述", "开始时间", "原因"
                , "处理措施","维修人" ,"修复确认"};

            for (int i = 0; i<cols.Length; i++)
            {
                // Every name but the last becomes a text column. The last, 修复确认, is a check box
                // column holding a bool.
                if(i<cols.Length-1)
                { dgv_Log.Columns.Add(cols[i], cols[i]); }
                else
                {
                    dgv_Log.Columns.Add(new DataGridViewCheckBoxColumn() { Name = cols[i], HeaderText = cols[i] });
                }
                dgv_Log.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                // All columns start read-only, and the four edit columns are reopened below.
                dgv_Log.Columns[i].ReadOnly = true;
            }

            // Yellow marks the columns the user is meant to fill in.
            dgv_Log.Columns["原因"].DefaultCellStyle.BackColor = Color.Yellow;
            dgv_Log.Columns["处理措施"].DefaultCellStyle.BackColor = Color.Yellow;
            dgv_Log.Columns["维修人"].DefaultCellStyle.BackColor = Color.Yellow;
            dgv_Log.Columns["修复确认"].DefaultCellStyle.BackColor = Color.Yellow;
            dgv_Log.Columns["原因"].ReadOnly = false;
            dgv_Log.Columns["处理措施"].ReadOnly = false;
            dgv_Log.Columns["维修人"].ReadOnly = false;
            dgv_Log.Columns["修复确认"].ReadOnly = false;
            
            if(NeedAdjustTypes!=null)
            {
                for(int i = 0; i<NeedAdjustTypes.Count;i++)
                {
                    // One extra column is added per adjustment type, named by the enum's ToString
                    // so InitData and the confirm check can find the cell by that name. With the
                    // two types set on load, the grid has twelve columns.
                    int index = dgv_Log.Columns.Add(NeedAdjustTypes[i].ToString(), NeedAdjustTypes[i].ToString());
                    dgv_Log.Columns[index].ReadOnly = true;
                    dgv_Log.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
        }

        /// <summary>
        /// 初始化DGV列表
        /// </summary>
        private void InitData()
        {
           //获取当前登录账号
            String userId = UserManageCls.GetLoginUserName();
            //获取所有当前设备维修单的维修记录
            maintains = Domain.deviceMaintainDAO.GetByMainTainId(maintainId);

            if(maintains!=null && maintains.Count>0)
            {
                foreach(Record_DeviceMaintain item in  maintains)
                {
                    item.DeserializeData();
                    // A channel number below 1 marks a record for the location as a whole. Its
                    // channel cell shows 库位维修, and its history and adjustment cells show NULL, so
                    // confirm checks it by its text fields only.
                    if(item.ChannelNumber<1)
                    {
                        int i = dgv_Log.Rows.Add(new object[] { item.ResourceNumber,"库位维修", item.ErrorType,"NULL",item.ErrorInfo, item.StartTime
                            , "","", userId,false});

                        foreach (AdjustToolTypeEnum ev in NeedAdjustTypes)
                        {
                            dgv_Log.Rows[i].Cells[ev.ToString()].Value = "NULL";
                        }
                    }
                    else
                    {
                        // Channel rows prefill 维修人 with the logged-in user and leave 修复确认
                        // unchecked.
                        int i = dgv_Log.Rows.Add(new object[] { item.ResourceNumber, item.ChannelNumber, item.ErrorType,
                            item.LastThreeError,item.ErrorInfo, item.StartTime, "","", userId,false});
                        //若包含工具检测项需要检查是否点检合格
                        List<AdjustResult> resultlist = Domain.adjustResultDAO.GetLastTypeResultByResourceAndCh(item.ResourceNumber,item.ChannelNumber);
                        // Each type shows NULL when the record does not need it, X when no result
                        // exists, and otherwise √ only if the first result of that type succeeded.
                        // Example: if NeedCheckDic holds only Adjust_Line and a successful line
                        // result exists, Adjust_Line shows √ and Adjust_Power shows NULL.
                        foreach(AdjustToolTypeEnum ev in NeedAdjustTypes)
                        {
                            //如果需要检测的工具在异常里面没有，显示NULL
                            if (item.NeedCheckDic == null || !item.NeedCheckDic.ContainsKey(ev))
                            {
                                dgv_Log.Rows[i].Cells[ev.ToString()].Value = "NULL";
                                continue;
                            }

                            //若传入的值为空，则显示X
                            if (resultlist == null || resultlist.Count<1)
                            {
                                dgv_Log.Rows[i].Cells[ev.ToString()].Value = "X";
                                continue;
                            }

                            //获取测量类型点检信息
                            AdjustResult res = resultlist.FirstOrDefault(o => o.AdjustType == ev);

                            //若有合格记录，添加合格显示
                            dgv_Log.Rows[i].Cells[ev.ToString()].Value = (res != null && res.IsSuccess) ? "√" : "X";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 确认按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            // Any validation failure throws, the catch shows its message and the form stays open.
            // Because all rows are checked before the write loop starts, no record is updated when
            // one row fails.
            try
            {
                //校验维修单两个字段必填
                for(int i = 0; i< dgv_Log.RowCount;i++)
                {
                    DataGridViewRow row = dgv_Log.Rows[i];
                    // An unchecked 修复确认 on any row blocks the whole order, and CurrentCell moves
                    // to that cell so the user sees which row.
                    if((bool)row.Cells["修复确认"].Value == false)
                    {
                        dgv_Log.CurrentCell = row.Cells["修复确认"];
                        throw new Exception("存在未确认修复通道！");
                    }

                    // A channel cell that is not a positive integer, such as 库位维修, selects the
                    // location rules: treatment of at least 10 characters and a non-empty reason.
                    // Example: a 9-character treatment fails here.
                    if (!Int32.TryParse(row.Cells["通道号"].Value.ToString(),out int ch) || ch<1 )
                    {
                        String str = row.Cells["处理措施"].Value.ToString();
                        if(str.Length< 10)
                        {
                            dgv_Log.CurrentCell = row.Cells["处理措施"];
                            throw new Exception("库位异常维修内容字符长度小于10");
                        }

                        str = row.Cells["原因"].Value.ToString();
                        if (string.IsNullOrEmpty(str))
                        {
                            dgv_Log.CurrentCell = row.Cells["原因"];
                            throw new Exception("库位异常原因不能为空");
                        }
                    }
                    else
                    {
                        if (NeedAdjustTypes == null)
                        {
                            continue;
                        }

                        foreach (AdjustToolTypeEnum ev in NeedAdjustTypes)
                        {
                            // Only X blocks confirmation. NULL and √ both pass.
                            if (row.Cells[ev.ToString()].Value.ToString() == "X")
                            {

                                dgv_Log.CurrentCell = row.Cells[ev.ToString()];
                                throw new Exception(ev.ToString() + " 找不到" + Record_DeviceMaintain.AdjustResultValidDay + "天内的OK数据");
                            }
                        }
                    }

                }

                //统一入库时间
                DateTime now = DateTime.Now;
                

                // The second pass writes the changes, giving every record the same timestamp for
                // FinishTime and EndTime.
                for (int i = 0; i < dgv_Log.Rows.Count; i++)
                {
                    //通道号
                    if (!Int32.TryParse(dgv_Log.Rows[i].Cells["通道号"].Value.ToString(), out int ch))
                    { ch = 0; }

                    //从界面行对象，获取维修记录对象
                    Record_DeviceMaintain record = maintains.FirstOrDefault(o => (o.ResourceNumber == this._resourceNumber & o.ChannelNumber == ch));
                    //维修对象不存在
                    if (record == null) { continue; }

                    record.ErrorReason = dgv_Log.Rows[i].Cells["原因"].Value.ToString();
                    record.Treatment = dgv_Log.Rows[i].Cells["处理措施"].Value.ToString();
                    // The confirming user is always the logged-in account, while the fixing user
                    // comes from the editable 维修人 cell, which starts as the same account.
                    record.ConfirmUserId = UserManageCls.GetLoginUserName();

                    record.FixUserId = dgv_Log.Rows[i].Cells["维修人"].Value.ToString();
                    record.IsFinished = (bool)dgv_Log.Rows[i].Cells["修复确认"].Value;
                    record.FinishTime = now;
                    record.EndTime = now;
                    //校准项目按界面结果(√)回写
                    foreach (AdjustToolTypeEnum ev in NeedAdjustTypes)
                    {
                        // Only types already in NeedCheckDic are written back, set to true exactly
                        // when the cell shows √.
                        if (record.NeedCheckDic.ContainsKey(ev))
                            record.NeedCheckDic[ev] = dgv_Log.Rows[i].Cells[ev.ToString()].Value.ToString() == "√";
                    }
                    // Each record is stored and then sent one at a time, in grid order.
                    Domain.deviceMaintainDAO.Update(record);//更新状态
                    KafkaController.SendMaintainChange(record);//推送更新工单
                }

                //销毁维修订单
                LogFactory.DAO.CacheDic.Delete(this._resourceNumber + "_maintainId");
                // Because the cache entry was just deleted, opening this form again for the
                // resource shows the no-order message.
                MessageBox.Show("维修订单完成，将关闭窗口");
                this.Close();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// 单击全部确认修复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AllSelected_Click(object sender, EventArgs e)
        {
            if (dgv_Log.RowCount < 1)
            {
                return;
            }
            // The new value is the inverse of the first row's value. Example: if row 0 is
            // unchecked, every row becomes checked, and a second click unchecks them all.
            bool val = !(bool)dgv_Log.Rows[0].Cells["修复确认"].Value;
            for(int i = 0;i<dgv_Log.RowCount;i++)
            {
                dgv_Log.Rows[i].Cells["修复确认"].Value = val;
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout as a one-column table, with the grid group taking about 85% of the
        /// height and the button group the rest. It also wires the Load handler and both button
        /// clicks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Maintain_Finish));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_DGV = new System.Windows.Forms.GroupBox();
            this.dgv_Log = new System.Windows.Forms.DataGridView();
            this.gb_Func = new System.Windows.Forms.GroupBox();
            this.btn_AllSelected = new System.Windows.Forms.Button();
            this.btn_Confirm = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_DGV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Log)).BeginInit();
            this.gb_Func.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gb_DGV, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_Func, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.1468F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.8532F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1370, 745);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gb_DGV
            // 
            this.gb_DGV.Controls.Add(this.dgv_Log);
            this.gb_DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DGV.Location = new System.Drawing.Point(3, 3);
            this.gb_DGV.Name = "gb_DGV";
            this.gb_DGV.Size = new System.Drawing.Size(1364, 628);
            this.gb_DGV.TabIndex = 0;
            this.gb_DGV.TabStop = false;
            this.gb_DGV.Text = "[记录表格]";
            // 
            // dgv_Log
            // 
            this.dgv_Log.AllowUserToAddRows = false;
            this.dgv_Log.AllowUserToDeleteRows = false;
            this.dgv_Log.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Log.Location = new System.Drawing.Point(3, 17);
            this.dgv_Log.Name = "dgv_Log";
            this.dgv_Log.RowTemplate.Height = 23;
            this.dgv_Log.Size = new System.Drawing.Size(1358, 608);
            this.dgv_Log.TabIndex = 0;
            // 
            // gb_Func
            // 
            this.gb_Func.Controls.Add(this.btn_AllSelected);
            this.gb_Func.Controls.Add(this.btn_Confirm);
            this.gb_Func.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Func.Location = new System.Drawing.Point(3, 637);
            this.gb_Func.Name = "gb_Func";
            this.gb_Func.Size = new System.Drawing.Size(1364, 105);
            this.gb_Func.TabIndex = 1;
            this.gb_Func.TabStop = false;
            this.gb_Func.Text = "[功能框]";
            // 
            // btn_AllSelected
            // 
            this.btn_AllSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AllSelected.Location = new System.Drawing.Point(1127, 62);
            this.btn_AllSelected.Name = "btn_AllSelected";
            this.btn_AllSelected.Size = new System.Drawing.Size(111, 34);
            this.btn_AllSelected.TabIndex = 0;
            this.btn_AllSelected.Text = "确认修复全选";
            this.btn_AllSelected.UseVisualStyleBackColor = true;
            this.btn_AllSelected.Click += new System.EventHandler(this.btn_AllSelected_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Confirm.Location = new System.Drawing.Point(1244, 62);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new System.Drawing.Size(111, 34);
            this.btn_Confirm.TabIndex = 0;
            this.btn_Confirm.Text = "确定-维修完成";
            this.btn_Confirm.UseVisualStyleBackColor = true;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // Form_Maintain_Finish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 745);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Maintain_Finish";
            this.Text = "维修订单";
            this.Load += new System.EventHandler(this.Form_Maintain_Finish_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_DGV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Log)).EndInit();
            this.gb_Func.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
