namespace LogFactory.SelectForm
{
    partial class Form_DeviceMaintain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DeviceMaintain));
            this.dgv_Data = new System.Windows.Forms.DataGridView();
            this.btn_ExportCSV = new System.Windows.Forms.Button();
            this.btn_InsertTest = new System.Windows.Forms.Button();
            this.btn_Confirm = new System.Windows.Forms.Button();
            this.tb_ChannelNo = new System.Windows.Forms.TextBox();
            this.cmb_Device = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Function = new System.Windows.Forms.GroupBox();
            this.btn_Location_Finish = new System.Windows.Forms.Button();
            this.btn_Location_Start = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.finishTime2 = new System.Windows.Forms.DateTimePicker();
            this.finishTime1 = new System.Windows.Forms.DateTimePicker();
            this.chk_finishTime = new System.Windows.Forms.CheckBox();
            this.tb_maintainID = new System.Windows.Forms.TextBox();
            this.ckb_maintainId = new System.Windows.Forms.CheckBox();
            this.cmb_Type = new System.Windows.Forms.ComboBox();
            this.ckb_Type = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckb_ChannelNo = new System.Windows.Forms.CheckBox();
            this.Dtp2 = new System.Windows.Forms.DateTimePicker();
            this.Dtp1 = new System.Windows.Forms.DateTimePicker();
            this.ckb_Device = new System.Windows.Forms.CheckBox();
            this.ckb_Time = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_Function.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_Data
            // 
            this.dgv_Data.AllowUserToAddRows = false;
            this.dgv_Data.AllowUserToDeleteRows = false;
            this.dgv_Data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Data.Location = new System.Drawing.Point(2, 160);
            this.dgv_Data.Margin = new System.Windows.Forms.Padding(2);
            this.dgv_Data.Name = "dgv_Data";
            this.dgv_Data.ReadOnly = true;
            this.dgv_Data.RowTemplate.Height = 30;
            this.dgv_Data.Size = new System.Drawing.Size(1283, 306);
            this.dgv_Data.TabIndex = 1;
            // 
            // btn_ExportCSV
            // 
            this.btn_ExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExportCSV.Location = new System.Drawing.Point(1071, 123);
            this.btn_ExportCSV.Margin = new System.Windows.Forms.Padding(2);
            this.btn_ExportCSV.Name = "btn_ExportCSV";
            this.btn_ExportCSV.Size = new System.Drawing.Size(89, 27);
            this.btn_ExportCSV.TabIndex = 5;
            this.btn_ExportCSV.Text = "导出CSV";
            this.btn_ExportCSV.UseVisualStyleBackColor = true;
            this.btn_ExportCSV.Click += new System.EventHandler(this.btn_ExportCSV_Click);
            // 
            // btn_InsertTest
            // 
            this.btn_InsertTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_InsertTest.Location = new System.Drawing.Point(1188, 86);
            this.btn_InsertTest.Margin = new System.Windows.Forms.Padding(2);
            this.btn_InsertTest.Name = "btn_InsertTest";
            this.btn_InsertTest.Size = new System.Drawing.Size(89, 27);
            this.btn_InsertTest.TabIndex = 5;
            this.btn_InsertTest.Text = "插入测试";
            this.btn_InsertTest.UseVisualStyleBackColor = true;
            this.btn_InsertTest.Visible = false;
            this.btn_InsertTest.Click += new System.EventHandler(this.btn_InsertTest_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Confirm.Location = new System.Drawing.Point(1188, 123);
            this.btn_Confirm.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new System.Drawing.Size(89, 27);
            this.btn_Confirm.TabIndex = 5;
            this.btn_Confirm.Text = "确认";
            this.btn_Confirm.UseVisualStyleBackColor = true;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // tb_ChannelNo
            // 
            this.tb_ChannelNo.Enabled = false;
            this.tb_ChannelNo.Location = new System.Drawing.Point(98, 87);
            this.tb_ChannelNo.Margin = new System.Windows.Forms.Padding(2);
            this.tb_ChannelNo.Name = "tb_ChannelNo";
            this.tb_ChannelNo.Size = new System.Drawing.Size(156, 21);
            this.tb_ChannelNo.TabIndex = 4;
            // 
            // cmb_Device
            // 
            this.cmb_Device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Device.FormattingEnabled = true;
            this.cmb_Device.Location = new System.Drawing.Point(98, 58);
            this.cmb_Device.Margin = new System.Windows.Forms.Padding(2);
            this.cmb_Device.Name = "cmb_Device";
            this.cmb_Device.Size = new System.Drawing.Size(156, 20);
            this.cmb_Device.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gb_Function, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgv_Data, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.93502F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.06498F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1287, 468);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // gb_Function
            // 
            this.gb_Function.Controls.Add(this.btn_Location_Finish);
            this.gb_Function.Controls.Add(this.btn_Location_Start);
            this.gb_Function.Controls.Add(this.label2);
            this.gb_Function.Controls.Add(this.finishTime2);
            this.gb_Function.Controls.Add(this.finishTime1);
            this.gb_Function.Controls.Add(this.chk_finishTime);
            this.gb_Function.Controls.Add(this.tb_maintainID);
            this.gb_Function.Controls.Add(this.ckb_maintainId);
            this.gb_Function.Controls.Add(this.cmb_Type);
            this.gb_Function.Controls.Add(this.ckb_Type);
            this.gb_Function.Controls.Add(this.btn_ExportCSV);
            this.gb_Function.Controls.Add(this.btn_InsertTest);
            this.gb_Function.Controls.Add(this.btn_Confirm);
            this.gb_Function.Controls.Add(this.tb_ChannelNo);
            this.gb_Function.Controls.Add(this.cmb_Device);
            this.gb_Function.Controls.Add(this.label1);
            this.gb_Function.Controls.Add(this.ckb_ChannelNo);
            this.gb_Function.Controls.Add(this.Dtp2);
            this.gb_Function.Controls.Add(this.Dtp1);
            this.gb_Function.Controls.Add(this.ckb_Device);
            this.gb_Function.Controls.Add(this.ckb_Time);
            this.gb_Function.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Function.Location = new System.Drawing.Point(2, 2);
            this.gb_Function.Margin = new System.Windows.Forms.Padding(2);
            this.gb_Function.Name = "gb_Function";
            this.gb_Function.Padding = new System.Windows.Forms.Padding(2);
            this.gb_Function.Size = new System.Drawing.Size(1283, 154);
            this.gb_Function.TabIndex = 0;
            this.gb_Function.TabStop = false;
            this.gb_Function.Text = "[选择框]";
            // 
            // btn_Location_Finish
            // 
            this.btn_Location_Finish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Location_Finish.Location = new System.Drawing.Point(1071, 89);
            this.btn_Location_Finish.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Location_Finish.Name = "btn_Location_Finish";
            this.btn_Location_Finish.Size = new System.Drawing.Size(89, 27);
            this.btn_Location_Finish.TabIndex = 14;
            this.btn_Location_Finish.Text = "库位完成测试";
            this.btn_Location_Finish.UseVisualStyleBackColor = true;
            this.btn_Location_Finish.Visible = false;
            this.btn_Location_Finish.Click += new System.EventHandler(this.btn_Location_Finish_Click);
            // 
            // btn_Location_Start
            // 
            this.btn_Location_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Location_Start.Location = new System.Drawing.Point(955, 89);
            this.btn_Location_Start.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Location_Start.Name = "btn_Location_Start";
            this.btn_Location_Start.Size = new System.Drawing.Size(89, 27);
            this.btn_Location_Start.TabIndex = 15;
            this.btn_Location_Start.Text = "库位开始测试";
            this.btn_Location_Start.UseVisualStyleBackColor = true;
            this.btn_Location_Start.Visible = false;
            this.btn_Location_Start.Click += new System.EventHandler(this.btn_Location_Start_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(700, 61);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "-";
            // 
            // finishTime2
            // 
            this.finishTime2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.finishTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.finishTime2.Location = new System.Drawing.Point(715, 56);
            this.finishTime2.Margin = new System.Windows.Forms.Padding(2);
            this.finishTime2.Name = "finishTime2";
            this.finishTime2.Size = new System.Drawing.Size(156, 21);
            this.finishTime2.TabIndex = 11;
            // 
            // finishTime1
            // 
            this.finishTime1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.finishTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.finishTime1.Location = new System.Drawing.Point(541, 56);
            this.finishTime1.Margin = new System.Windows.Forms.Padding(2);
            this.finishTime1.Name = "finishTime1";
            this.finishTime1.Size = new System.Drawing.Size(156, 21);
            this.finishTime1.TabIndex = 12;
            // 
            // chk_finishTime
            // 
            this.chk_finishTime.AutoSize = true;
            this.chk_finishTime.Location = new System.Drawing.Point(465, 59);
            this.chk_finishTime.Margin = new System.Windows.Forms.Padding(2);
            this.chk_finishTime.Name = "chk_finishTime";
            this.chk_finishTime.Size = new System.Drawing.Size(72, 16);
            this.chk_finishTime.TabIndex = 10;
            this.chk_finishTime.Text = "完成时间";
            this.chk_finishTime.UseVisualStyleBackColor = true;
            // 
            // tb_maintainID
            // 
            this.tb_maintainID.Location = new System.Drawing.Point(555, 25);
            this.tb_maintainID.Margin = new System.Windows.Forms.Padding(2);
            this.tb_maintainID.Name = "tb_maintainID";
            this.tb_maintainID.Size = new System.Drawing.Size(156, 21);
            this.tb_maintainID.TabIndex = 9;
            // 
            // ckb_maintainId
            // 
            this.ckb_maintainId.AutoSize = true;
            this.ckb_maintainId.Location = new System.Drawing.Point(465, 27);
            this.ckb_maintainId.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_maintainId.Name = "ckb_maintainId";
            this.ckb_maintainId.Size = new System.Drawing.Size(84, 16);
            this.ckb_maintainId.TabIndex = 8;
            this.ckb_maintainId.Text = "订单序列号";
            this.ckb_maintainId.UseVisualStyleBackColor = true;
            // 
            // cmb_Type
            // 
            this.cmb_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Type.FormattingEnabled = true;
            this.cmb_Type.Location = new System.Drawing.Point(799, 31);
            this.cmb_Type.Margin = new System.Windows.Forms.Padding(2);
            this.cmb_Type.Name = "cmb_Type";
            this.cmb_Type.Size = new System.Drawing.Size(156, 20);
            this.cmb_Type.TabIndex = 7;
            this.cmb_Type.Visible = false;
            // 
            // ckb_Type
            // 
            this.ckb_Type.AutoSize = true;
            this.ckb_Type.Location = new System.Drawing.Point(740, 34);
            this.ckb_Type.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_Type.Name = "ckb_Type";
            this.ckb_Type.Size = new System.Drawing.Size(48, 16);
            this.ckb_Type.TabIndex = 6;
            this.ckb_Type.Text = "类型";
            this.ckb_Type.UseVisualStyleBackColor = true;
            this.ckb_Type.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(257, 33);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "-";
            // 
            // ckb_ChannelNo
            // 
            this.ckb_ChannelNo.AutoSize = true;
            this.ckb_ChannelNo.Location = new System.Drawing.Point(39, 92);
            this.ckb_ChannelNo.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_ChannelNo.Name = "ckb_ChannelNo";
            this.ckb_ChannelNo.Size = new System.Drawing.Size(60, 16);
            this.ckb_ChannelNo.TabIndex = 0;
            this.ckb_ChannelNo.Text = "通道号";
            this.ckb_ChannelNo.UseVisualStyleBackColor = true;
            this.ckb_ChannelNo.CheckedChanged += new System.EventHandler(this.ckb_ChannelNo_CheckedChanged);
            // 
            // Dtp2
            // 
            this.Dtp2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp2.Location = new System.Drawing.Point(272, 28);
            this.Dtp2.Margin = new System.Windows.Forms.Padding(2);
            this.Dtp2.Name = "Dtp2";
            this.Dtp2.Size = new System.Drawing.Size(156, 21);
            this.Dtp2.TabIndex = 1;
            // 
            // Dtp1
            // 
            this.Dtp1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp1.Location = new System.Drawing.Point(98, 28);
            this.Dtp1.Margin = new System.Windows.Forms.Padding(2);
            this.Dtp1.Name = "Dtp1";
            this.Dtp1.Size = new System.Drawing.Size(156, 21);
            this.Dtp1.TabIndex = 1;
            // 
            // ckb_Device
            // 
            this.ckb_Device.AutoSize = true;
            this.ckb_Device.Location = new System.Drawing.Point(39, 61);
            this.ckb_Device.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_Device.Name = "ckb_Device";
            this.ckb_Device.Size = new System.Drawing.Size(48, 16);
            this.ckb_Device.TabIndex = 0;
            this.ckb_Device.Text = "设备";
            this.ckb_Device.UseVisualStyleBackColor = true;
            // 
            // ckb_Time
            // 
            this.ckb_Time.AutoSize = true;
            this.ckb_Time.Location = new System.Drawing.Point(39, 30);
            this.ckb_Time.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_Time.Name = "ckb_Time";
            this.ckb_Time.Size = new System.Drawing.Size(48, 16);
            this.ckb_Time.TabIndex = 0;
            this.ckb_Time.Text = "时间";
            this.ckb_Time.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_DeviceMaintain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1287, 468);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_DeviceMaintain";
            this.Text = "维修订单";
            this.Load += new System.EventHandler(this.Form_DeviceMaintain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_Function.ResumeLayout(false);
            this.gb_Function.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgv_Data;
        private System.Windows.Forms.Button btn_ExportCSV;
        private System.Windows.Forms.Button btn_InsertTest;
        private System.Windows.Forms.Button btn_Confirm;
        private System.Windows.Forms.TextBox tb_ChannelNo;
        private System.Windows.Forms.ComboBox cmb_Device;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gb_Function;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckb_ChannelNo;
        private System.Windows.Forms.DateTimePicker Dtp2;
        private System.Windows.Forms.DateTimePicker Dtp1;
        private System.Windows.Forms.CheckBox ckb_Device;
        private System.Windows.Forms.CheckBox ckb_Time;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cmb_Type;
        private System.Windows.Forms.CheckBox ckb_Type;
        private System.Windows.Forms.TextBox tb_maintainID;
        private System.Windows.Forms.CheckBox ckb_maintainId;
        private System.Windows.Forms.CheckBox chk_finishTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker finishTime2;
        private System.Windows.Forms.DateTimePicker finishTime1;
        private System.Windows.Forms.Button btn_Location_Finish;
        private System.Windows.Forms.Button btn_Location_Start;
    }
}
