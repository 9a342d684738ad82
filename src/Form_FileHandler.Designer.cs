using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using LA_02_07_CustomControl;
using LA_02_00_DataAccessLib;
using LA_05_00_PublicPara;
using Newtonsoft.Json;

namespace LogFactory
{
    partial class Form_FileHandler
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gb_Set;
        private System.Windows.Forms.NumericUpDown ncd_MoveLastDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown ncd_DelLastDay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_BackupDir;
        private System.Windows.Forms.Button btn_SelectDesDir;
        private System.Windows.Forms.GroupBox gb_Info;
        private System.Windows.Forms.TextBox tb_Info;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.CheckBox ckb_FuncEnable;
        private System.Windows.Forms.Button btn_SelectSourceDir;
        private System.Windows.Forms.TextBox tb_SourceDir;
        private Label label6;
        private Button btn_OpenStartUpForm;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Set = new System.Windows.Forms.GroupBox();
            this.ckb_FuncEnable = new System.Windows.Forms.CheckBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_SelectSourceDir = new System.Windows.Forms.Button();
            this.tb_SourceDir = new System.Windows.Forms.TextBox();
            this.btn_SelectDesDir = new System.Windows.Forms.Button();
            this.tb_BackupDir = new System.Windows.Forms.TextBox();
            this.ncd_DelLastDay = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ncd_MoveLastDay = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_Info = new System.Windows.Forms.GroupBox();
            this.tb_Info = new System.Windows.Forms.TextBox();
            this.btn_OpenStartUpForm = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_Set.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ncd_DelLastDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ncd_MoveLastDay)).BeginInit();
            this.gb_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 98.375F));
            this.tableLayoutPanel1.Controls.Add(this.gb_Set, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_Info, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 63.11111F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.88889F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(941, 576);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gb_Set
            // 
            this.gb_Set.Controls.Add(this.btn_OpenStartUpForm);
            this.gb_Set.Controls.Add(this.ckb_FuncEnable);
            this.gb_Set.Controls.Add(this.btn_Save);
            this.gb_Set.Controls.Add(this.btn_SelectSourceDir);
            this.gb_Set.Controls.Add(this.tb_SourceDir);
            this.gb_Set.Controls.Add(this.btn_SelectDesDir);
            this.gb_Set.Controls.Add(this.tb_BackupDir);
            this.gb_Set.Controls.Add(this.ncd_DelLastDay);
            this.gb_Set.Controls.Add(this.label2);
            this.gb_Set.Controls.Add(this.label6);
            this.gb_Set.Controls.Add(this.ncd_MoveLastDay);
            this.gb_Set.Controls.Add(this.label5);
            this.gb_Set.Controls.Add(this.label4);
            this.gb_Set.Controls.Add(this.label3);
            this.gb_Set.Controls.Add(this.label1);
            this.gb_Set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Set.Location = new System.Drawing.Point(3, 3);
            this.gb_Set.Name = "gb_Set";
            this.gb_Set.Size = new System.Drawing.Size(935, 357);
            this.gb_Set.TabIndex = 0;
            this.gb_Set.TabStop = false;
            this.gb_Set.Text = "[设置]";
            // 
            // ckb_FuncEnable
            // 
            this.ckb_FuncEnable.AutoSize = true;
            this.ckb_FuncEnable.Location = new System.Drawing.Point(29, 20);
            this.ckb_FuncEnable.Name = "ckb_FuncEnable";
            this.ckb_FuncEnable.Size = new System.Drawing.Size(72, 16);
            this.ckb_FuncEnable.TabIndex = 4;
            this.ckb_FuncEnable.Text = "功能启用";
            this.ckb_FuncEnable.UseVisualStyleBackColor = true;
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Save.Location = new System.Drawing.Point(840, 318);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(86, 33);
            this.btn_Save.TabIndex = 3;
            this.btn_Save.Text = "保存设置";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_SelectSourceDir
            // 
            this.btn_SelectSourceDir.Location = new System.Drawing.Point(604, 212);
            this.btn_SelectSourceDir.Name = "btn_SelectSourceDir";
            this.btn_SelectSourceDir.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectSourceDir.TabIndex = 3;
            this.btn_SelectSourceDir.Text = "选择文件夹";
            this.btn_SelectSourceDir.UseVisualStyleBackColor = true;
            this.btn_SelectSourceDir.Click += new System.EventHandler(this.btn_SelectSourceDir_Click);
            // 
            // tb_SourceDir
            // 
            this.tb_SourceDir.Location = new System.Drawing.Point(98, 214);
            this.tb_SourceDir.Name = "tb_SourceDir";
            this.tb_SourceDir.Size = new System.Drawing.Size(500, 21);
            this.tb_SourceDir.TabIndex = 2;
            // 
            // btn_SelectDesDir
            // 
            this.btn_SelectDesDir.Location = new System.Drawing.Point(604, 241);
            this.btn_SelectDesDir.Name = "btn_SelectDesDir";
            this.btn_SelectDesDir.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectDesDir.TabIndex = 3;
            this.btn_SelectDesDir.Text = "选择文件夹";
            this.btn_SelectDesDir.UseVisualStyleBackColor = true;
            this.btn_SelectDesDir.Click += new System.EventHandler(this.btn_SelectDesDir_Click);
            // 
            // tb_BackupDir
            // 
            this.tb_BackupDir.Location = new System.Drawing.Point(98, 243);
            this.tb_BackupDir.Name = "tb_BackupDir";
            this.tb_BackupDir.Size = new System.Drawing.Size(500, 21);
            this.tb_BackupDir.TabIndex = 2;
            this.tb_BackupDir.Text = "D:\\\\ValbeTo";
            // 
            // ncd_DelLastDay
            // 
            this.ncd_DelLastDay.Enabled = false;
            this.ncd_DelLastDay.Location = new System.Drawing.Point(216, 100);
            this.ncd_DelLastDay.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.ncd_DelLastDay.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.ncd_DelLastDay.Name = "ncd_DelLastDay";
            this.ncd_DelLastDay.Size = new System.Drawing.Size(46, 21);
            this.ncd_DelLastDay.TabIndex = 1;
            this.ncd_DelLastDay.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "待删除的备份文件最后写入时间：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 217);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "源路径：";
            // 
            // ncd_MoveLastDay
            // 
            this.ncd_MoveLastDay.Location = new System.Drawing.Point(216, 52);
            this.ncd_MoveLastDay.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.ncd_MoveLastDay.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.ncd_MoveLastDay.Name = "ncd_MoveLastDay";
            this.ncd_MoveLastDay.Size = new System.Drawing.Size(46, 21);
            this.ncd_MoveLastDay.TabIndex = 1;
            this.ncd_MoveLastDay.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "备份路径：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(283, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "天之前";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(283, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "天之前";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "待移动的备份文件最后写入时间：";
            // 
            // gb_Info
            // 
            this.gb_Info.Controls.Add(this.tb_Info);
            this.gb_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Info.Location = new System.Drawing.Point(3, 366);
            this.gb_Info.Name = "gb_Info";
            this.gb_Info.Size = new System.Drawing.Size(935, 207);
            this.gb_Info.TabIndex = 1;
            this.gb_Info.TabStop = false;
            this.gb_Info.Text = "信息展示";
            // 
            // tb_Info
            // 
            this.tb_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Info.Location = new System.Drawing.Point(3, 17);
            this.tb_Info.Multiline = true;
            this.tb_Info.Name = "tb_Info";
            this.tb_Info.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_Info.Size = new System.Drawing.Size(929, 187);
            this.tb_Info.TabIndex = 2;
            // 
            // btn_OpenStartUpForm
            // 
            this.btn_OpenStartUpForm.Location = new System.Drawing.Point(751, 61);
            this.btn_OpenStartUpForm.Name = "btn_OpenStartUpForm";
            this.btn_OpenStartUpForm.Size = new System.Drawing.Size(100, 23);
            this.btn_OpenStartUpForm.TabIndex = 5;
            this.btn_OpenStartUpForm.Text = "开始语句生成";
            this.btn_OpenStartUpForm.UseVisualStyleBackColor = true;
            this.btn_OpenStartUpForm.Click += new System.EventHandler(this.btn_OpenStartUpForm_Click);
            // 
            // Form_FileHandler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 576);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_FileHandler";
            this.Text = "Form_FileHandler";
            this.Load += new System.EventHandler(this.Form_FileHandler_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_Set.ResumeLayout(false);
            this.gb_Set.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ncd_DelLastDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ncd_MoveLastDay)).EndInit();
            this.gb_Info.ResumeLayout(false);
            this.gb_Info.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
