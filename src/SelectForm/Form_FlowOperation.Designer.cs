namespace LogFactory.SelectForm
{
    partial class Form_FlowOperation
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_ExportCSV = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Function = new System.Windows.Forms.GroupBox();
            this.tb_FlowName = new System.Windows.Forms.TextBox();
            this.btn_InsertTest = new System.Windows.Forms.Button();
            this.btn_Confirm = new System.Windows.Forms.Button();
            this.tb_UserId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Dtp2 = new System.Windows.Forms.DateTimePicker();
            this.Dtp1 = new System.Windows.Forms.DateTimePicker();
            this.ckb_UserId = new System.Windows.Forms.CheckBox();
            this.ckb_FLowName = new System.Windows.Forms.CheckBox();
            this.ckb_Time = new System.Windows.Forms.CheckBox();
            this.dgv_Data = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_Function.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_ExportCSV
            // 
            this.btn_ExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExportCSV.Location = new System.Drawing.Point(566, 108);
            this.btn_ExportCSV.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_ExportCSV.Name = "btn_ExportCSV";
            this.btn_ExportCSV.Size = new System.Drawing.Size(89, 27);
            this.btn_ExportCSV.TabIndex = 5;
            this.btn_ExportCSV.Text = "导出CSV";
            this.btn_ExportCSV.UseVisualStyleBackColor = true;
            this.btn_ExportCSV.Click += new System.EventHandler(this.btn_ExportCSV_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gb_Function, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgv_Data, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.93502F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.06498F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(778, 422);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // gb_Function
            // 
            this.gb_Function.Controls.Add(this.tb_FlowName);
            this.gb_Function.Controls.Add(this.btn_ExportCSV);
            this.gb_Function.Controls.Add(this.btn_InsertTest);
            this.gb_Function.Controls.Add(this.btn_Confirm);
            this.gb_Function.Controls.Add(this.tb_UserId);
            this.gb_Function.Controls.Add(this.label1);
            this.gb_Function.Controls.Add(this.Dtp2);
            this.gb_Function.Controls.Add(this.Dtp1);
            this.gb_Function.Controls.Add(this.ckb_UserId);
            this.gb_Function.Controls.Add(this.ckb_FLowName);
            this.gb_Function.Controls.Add(this.ckb_Time);
            this.gb_Function.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Function.Location = new System.Drawing.Point(2, 2);
            this.gb_Function.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gb_Function.Name = "gb_Function";
            this.gb_Function.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gb_Function.Size = new System.Drawing.Size(774, 139);
            this.gb_Function.TabIndex = 0;
            this.gb_Function.TabStop = false;
            this.gb_Function.Text = "[选择框]";
            // 
            // tb_FlowName
            // 
            this.tb_FlowName.Location = new System.Drawing.Point(98, 57);
            this.tb_FlowName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tb_FlowName.Name = "tb_FlowName";
            this.tb_FlowName.Size = new System.Drawing.Size(156, 21);
            this.tb_FlowName.TabIndex = 6;
            // 
            // btn_InsertTest
            // 
            this.btn_InsertTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_InsertTest.Location = new System.Drawing.Point(606, 57);
            this.btn_InsertTest.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
            this.btn_Confirm.Location = new System.Drawing.Point(679, 107);
            this.btn_Confirm.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new System.Drawing.Size(89, 27);
            this.btn_Confirm.TabIndex = 5;
            this.btn_Confirm.Text = "确认";
            this.btn_Confirm.UseVisualStyleBackColor = true;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // tb_UserId
            // 
            this.tb_UserId.Location = new System.Drawing.Point(98, 87);
            this.tb_UserId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tb_UserId.Name = "tb_UserId";
            this.tb_UserId.Size = new System.Drawing.Size(156, 21);
            this.tb_UserId.TabIndex = 4;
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
            // Dtp2
            // 
            this.Dtp2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp2.Location = new System.Drawing.Point(272, 28);
            this.Dtp2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Dtp2.Name = "Dtp2";
            this.Dtp2.Size = new System.Drawing.Size(156, 21);
            this.Dtp2.TabIndex = 1;
            // 
            // Dtp1
            // 
            this.Dtp1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dtp1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtp1.Location = new System.Drawing.Point(98, 28);
            this.Dtp1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Dtp1.Name = "Dtp1";
            this.Dtp1.Size = new System.Drawing.Size(156, 21);
            this.Dtp1.TabIndex = 1;
            // 
            // ckb_UserId
            // 
            this.ckb_UserId.AutoSize = true;
            this.ckb_UserId.Location = new System.Drawing.Point(34, 91);
            this.ckb_UserId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ckb_UserId.Name = "ckb_UserId";
            this.ckb_UserId.Size = new System.Drawing.Size(48, 16);
            this.ckb_UserId.TabIndex = 0;
            this.ckb_UserId.Text = "卡号";
            this.ckb_UserId.UseVisualStyleBackColor = true;
            // 
            // ckb_FLowName
            // 
            this.ckb_FLowName.AutoSize = true;
            this.ckb_FLowName.Location = new System.Drawing.Point(34, 61);
            this.ckb_FLowName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ckb_FLowName.Name = "ckb_FLowName";
            this.ckb_FLowName.Size = new System.Drawing.Size(60, 16);
            this.ckb_FLowName.TabIndex = 0;
            this.ckb_FLowName.Text = "流程名";
            this.ckb_FLowName.UseVisualStyleBackColor = true;
            // 
            // ckb_Time
            // 
            this.ckb_Time.AutoSize = true;
            this.ckb_Time.Location = new System.Drawing.Point(34, 30);
            this.ckb_Time.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ckb_Time.Name = "ckb_Time";
            this.ckb_Time.Size = new System.Drawing.Size(48, 16);
            this.ckb_Time.TabIndex = 0;
            this.ckb_Time.Text = "时间";
            this.ckb_Time.UseVisualStyleBackColor = true;
            // 
            // dgv_Data
            // 
            this.dgv_Data.AllowUserToAddRows = false;
            this.dgv_Data.AllowUserToDeleteRows = false;
            this.dgv_Data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Data.Location = new System.Drawing.Point(2, 145);
            this.dgv_Data.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dgv_Data.Name = "dgv_Data";
            this.dgv_Data.ReadOnly = true;
            this.dgv_Data.RowTemplate.Height = 30;
            this.dgv_Data.Size = new System.Drawing.Size(774, 275);
            this.dgv_Data.TabIndex = 1;
            // 
            // Form_FlowOperation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 422);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "Form_FlowOperation";
            this.Text = "Form_FlowOperation";
            this.Load += new System.EventHandler(this.Form_FlowOperation_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_Function.ResumeLayout(false);
            this.gb_Function.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btn_ExportCSV;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gb_Function;
        private System.Windows.Forms.Button btn_InsertTest;
        private System.Windows.Forms.Button btn_Confirm;
        private System.Windows.Forms.TextBox tb_UserId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker Dtp2;
        private System.Windows.Forms.DateTimePicker Dtp1;
        private System.Windows.Forms.CheckBox ckb_UserId;
        private System.Windows.Forms.CheckBox ckb_FLowName;
        private System.Windows.Forms.CheckBox ckb_Time;
        private System.Windows.Forms.DataGridView dgv_Data;
        private System.Windows.Forms.TextBox tb_FlowName;
    }
}
