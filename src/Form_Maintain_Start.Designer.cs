namespace LogFactory
{
    partial class Form_Maintain_Start
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Maintain_Start));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Select = new System.Windows.Forms.GroupBox();
            this.gb_Adjust = new System.Windows.Forms.GroupBox();
            this.ckb_Adjust_Line = new System.Windows.Forms.CheckBox();
            this.ckb_Adjust_Power = new System.Windows.Forms.CheckBox();
            this.lbl_OpenMaintain_Finish = new System.Windows.Forms.Label();
            this.btn_AllSelected = new System.Windows.Forms.Button();
            this.btn_StartMaintain = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ckb_Channel = new System.Windows.Forms.CheckBox();
            this.ckb_Location = new System.Windows.Forms.CheckBox();
            this.cmb_Device = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.FlowPanelReason = new System.Windows.Forms.FlowLayoutPanel();
            this.gb_Location = new System.Windows.Forms.GroupBox();
            this.tb_Location_info = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_Channel = new System.Windows.Forms.GroupBox();
            this.dgv_Channel = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_Select.SuspendLayout();
            this.gb_Adjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_Location.SuspendLayout();
            this.gb_Channel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Channel)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.79185F));
            this.tableLayoutPanel1.Controls.Add(this.gb_Select, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.89362F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.10638F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1370, 705);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // gb_Select
            // 
            this.gb_Select.Controls.Add(this.gb_Adjust);
            this.gb_Select.Controls.Add(this.lbl_OpenMaintain_Finish);
            this.gb_Select.Controls.Add(this.btn_AllSelected);
            this.gb_Select.Controls.Add(this.btn_StartMaintain);
            this.gb_Select.Controls.Add(this.label2);
            this.gb_Select.Controls.Add(this.ckb_Channel);
            this.gb_Select.Controls.Add(this.ckb_Location);
            this.gb_Select.Controls.Add(this.cmb_Device);
            this.gb_Select.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Select.Location = new System.Drawing.Point(3, 3);
            this.gb_Select.Name = "gb_Select";
            this.gb_Select.Size = new System.Drawing.Size(1364, 99);
            this.gb_Select.TabIndex = 0;
            this.gb_Select.TabStop = false;
            this.gb_Select.Text = "[维修选择]";
            // 
            // gb_Adjust
            // 
            this.gb_Adjust.Controls.Add(this.ckb_Adjust_Line);
            this.gb_Adjust.Controls.Add(this.ckb_Adjust_Power);
            this.gb_Adjust.Location = new System.Drawing.Point(735, 16);
            this.gb_Adjust.Name = "gb_Adjust";
            this.gb_Adjust.Size = new System.Drawing.Size(200, 77);
            this.gb_Adjust.TabIndex = 11;
            this.gb_Adjust.TabStop = false;
            this.gb_Adjust.Text = "[需校准类型]";
            // 
            // ckb_Adjust_Line
            // 
            this.ckb_Adjust_Line.AutoSize = true;
            this.ckb_Adjust_Line.Checked = true;
            this.ckb_Adjust_Line.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Adjust_Line.Location = new System.Drawing.Point(6, 31);
            this.ckb_Adjust_Line.Name = "ckb_Adjust_Line";
            this.ckb_Adjust_Line.Size = new System.Drawing.Size(72, 16);
            this.ckb_Adjust_Line.TabIndex = 7;
            this.ckb_Adjust_Line.Text = "线序校准";
            this.ckb_Adjust_Line.UseVisualStyleBackColor = true;
            // 
            // ckb_Adjust_Power
            // 
            this.ckb_Adjust_Power.AutoSize = true;
            this.ckb_Adjust_Power.Location = new System.Drawing.Point(97, 31);
            this.ckb_Adjust_Power.Name = "ckb_Adjust_Power";
            this.ckb_Adjust_Power.Size = new System.Drawing.Size(72, 16);
            this.ckb_Adjust_Power.TabIndex = 7;
            this.ckb_Adjust_Power.Text = "电源校准";
            this.ckb_Adjust_Power.UseVisualStyleBackColor = true;
            // 
            // lbl_OpenMaintain_Finish
            // 
            this.lbl_OpenMaintain_Finish.AutoSize = true;
            this.lbl_OpenMaintain_Finish.ForeColor = System.Drawing.Color.Red;
            this.lbl_OpenMaintain_Finish.Location = new System.Drawing.Point(263, 49);
            this.lbl_OpenMaintain_Finish.Name = "lbl_OpenMaintain_Finish";
            this.lbl_OpenMaintain_Finish.Size = new System.Drawing.Size(173, 12);
            this.lbl_OpenMaintain_Finish.TabIndex = 10;
            this.lbl_OpenMaintain_Finish.Text = "该库位已存在维修单，点击打开";
            this.lbl_OpenMaintain_Finish.Visible = false;
            this.lbl_OpenMaintain_Finish.Click += new System.EventHandler(this.lbl_OpenMaintain_Finish_Click);
            // 
            // btn_AllSelected
            // 
            this.btn_AllSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AllSelected.Location = new System.Drawing.Point(1130, 59);
            this.btn_AllSelected.Name = "btn_AllSelected";
            this.btn_AllSelected.Size = new System.Drawing.Size(111, 34);
            this.btn_AllSelected.TabIndex = 9;
            this.btn_AllSelected.Text = "通道全选";
            this.btn_AllSelected.UseVisualStyleBackColor = true;
            this.btn_AllSelected.Click += new System.EventHandler(this.btn_AllSelected_Click);
            // 
            // btn_StartMaintain
            // 
            this.btn_StartMaintain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_StartMaintain.Location = new System.Drawing.Point(1247, 56);
            this.btn_StartMaintain.Name = "btn_StartMaintain";
            this.btn_StartMaintain.Size = new System.Drawing.Size(108, 37);
            this.btn_StartMaintain.TabIndex = 8;
            this.btn_StartMaintain.Text = "开始维修";
            this.btn_StartMaintain.UseVisualStyleBackColor = true;
            this.btn_StartMaintain.Click += new System.EventHandler(this.btn_StartMaintain_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(55, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "设备";
            // 
            // ckb_Channel
            // 
            this.ckb_Channel.AutoSize = true;
            this.ckb_Channel.Checked = true;
            this.ckb_Channel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Channel.Location = new System.Drawing.Point(657, 49);
            this.ckb_Channel.Name = "ckb_Channel";
            this.ckb_Channel.Size = new System.Drawing.Size(72, 16);
            this.ckb_Channel.TabIndex = 6;
            this.ckb_Channel.Text = "通道维修";
            this.ckb_Channel.UseVisualStyleBackColor = true;
            // 
            // ckb_Location
            // 
            this.ckb_Location.AutoSize = true;
            this.ckb_Location.Checked = true;
            this.ckb_Location.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Location.Location = new System.Drawing.Point(514, 49);
            this.ckb_Location.Name = "ckb_Location";
            this.ckb_Location.Size = new System.Drawing.Size(72, 16);
            this.ckb_Location.TabIndex = 6;
            this.ckb_Location.Text = "库位维修";
            this.ckb_Location.UseVisualStyleBackColor = true;
            // 
            // cmb_Device
            // 
            this.cmb_Device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Device.FormattingEnabled = true;
            this.cmb_Device.Location = new System.Drawing.Point(102, 45);
            this.cmb_Device.Margin = new System.Windows.Forms.Padding(2);
            this.cmb_Device.Name = "cmb_Device";
            this.cmb_Device.Size = new System.Drawing.Size(156, 20);
            this.cmb_Device.TabIndex = 5;
            this.cmb_Device.SelectedIndexChanged += new System.EventHandler(this.cmb_Device_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 108);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gb_Channel);
            this.splitContainer1.Size = new System.Drawing.Size(1364, 594);
            this.splitContainer1.SplitterDistance = 430;
            this.splitContainer1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.gb_Location, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.FlowPanelReason, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 254F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(430, 594);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // FlowPanelReason
            // 
            this.FlowPanelReason.AutoScroll = true;
            this.FlowPanelReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowPanelReason.Location = new System.Drawing.Point(3, 3);
            this.FlowPanelReason.Name = "FlowPanelReason";
            this.FlowPanelReason.Size = new System.Drawing.Size(424, 334);
            this.FlowPanelReason.TabIndex = 4;
            // 
            // gb_Location
            // 
            this.gb_Location.Controls.Add(this.label1);
            this.gb_Location.Controls.Add(this.tb_Location_info);
            this.gb_Location.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Location.Location = new System.Drawing.Point(3, 343);
            this.gb_Location.Name = "gb_Location";
            this.gb_Location.Size = new System.Drawing.Size(424, 248);
            this.gb_Location.TabIndex = 3;
            this.gb_Location.TabStop = false;
            this.gb_Location.Text = "[库位维修]";
            // 
            // tb_Location_info
            // 
            this.tb_Location_info.Location = new System.Drawing.Point(90, 20);
            this.tb_Location_info.Multiline = true;
            this.tb_Location_info.Name = "tb_Location_info";
            this.tb_Location_info.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_Location_info.Size = new System.Drawing.Size(328, 149);
            this.tb_Location_info.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "故障备注";
            // 
            // gb_Channel
            // 
            this.gb_Channel.Controls.Add(this.dgv_Channel);
            this.gb_Channel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Channel.Location = new System.Drawing.Point(0, 0);
            this.gb_Channel.Name = "gb_Channel";
            this.gb_Channel.Size = new System.Drawing.Size(930, 594);
            this.gb_Channel.TabIndex = 1;
            this.gb_Channel.TabStop = false;
            this.gb_Channel.Text = "[通道维修]";
            // 
            // dgv_Channel
            // 
            this.dgv_Channel.AllowUserToAddRows = false;
            this.dgv_Channel.AllowUserToDeleteRows = false;
            this.dgv_Channel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Channel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Channel.Location = new System.Drawing.Point(3, 17);
            this.dgv_Channel.Name = "dgv_Channel";
            this.dgv_Channel.RowHeadersVisible = false;
            this.dgv_Channel.RowTemplate.Height = 23;
            this.dgv_Channel.Size = new System.Drawing.Size(924, 574);
            this.dgv_Channel.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_Maintain_Start
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 705);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Maintain_Start";
            this.Text = "创建维修订单";
            this.Load += new System.EventHandler(this.Form_Maintain_Start_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_Select.ResumeLayout(false);
            this.gb_Select.PerformLayout();
            this.gb_Adjust.ResumeLayout(false);
            this.gb_Adjust.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gb_Location.ResumeLayout(false);
            this.gb_Location.PerformLayout();
            this.gb_Channel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Channel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gb_Select;
        private System.Windows.Forms.CheckBox ckb_Channel;
        private System.Windows.Forms.CheckBox ckb_Location;
        private System.Windows.Forms.ComboBox cmb_Device;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_Location_info;
        private System.Windows.Forms.DataGridView dgv_Channel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gb_Location;
        private System.Windows.Forms.GroupBox gb_Channel;
        private System.Windows.Forms.Button btn_StartMaintain;
        private System.Windows.Forms.Button btn_AllSelected;
        private System.Windows.Forms.Label lbl_OpenMaintain_Finish;
        private System.Windows.Forms.GroupBox gb_Adjust;
        private System.Windows.Forms.CheckBox ckb_Adjust_Power;
        private System.Windows.Forms.CheckBox ckb_Adjust_Line;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel FlowPanelReason;
    }
}
