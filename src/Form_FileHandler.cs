/*
 * Edits the shared FileHandler settings that govern moving and deleting backup files. On load, the
 * current FileHandler values are copied into the controls. On save, the source directory is
 * checked, the control values are written back to FileHandler, and each one is then persisted
 * under the "fileHandler" section of SystemCls.CommonSettingFile. The folder pickers only fill the
 * path text boxes, and nothing takes effect until save.
 */
using System;
using System.Windows.Forms;
using System.IO;
using LA_02_07_CustomControl;
using LA_02_00_DataAccessLib;
using LA_05_00_PublicPara;
using Newtonsoft.Json;

namespace LogFactory
{
    public partial class Form_FileHandler : Form
    {
        public Form_FileHandler()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Assigning NumericUpDown.Value throws ArgumentOutOfRangeException when the stored day
        /// count lies outside the designer ranges (7–30 for moving, 90–180 for deleting).
        /// </summary>
        private void Form_FileHandler_Load(object sender, EventArgs e)
        {
            ckb_FuncEnable.Checked = FileHandler.Start;
            tb_SourceDir.Text = FileHandler.ChtFileSourceDir;
            tb_BackupDir.Text = FileHandler.ChtFileDestination;
            ncd_MoveLastDay.Value = FileHandler.MoveExpireDay;
            ncd_DelLastDay.Value = FileHandler.DeleteExpireDay;
        }

        /// <summary>
        /// Only the source directory's existence gates saving; on failure focus goes back to that
        /// box and nothing changes.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            string sourceDir =tb_SourceDir.Text.Trim() ;
            if (!Directory.Exists(sourceDir))
            {
                tb_SourceDir.Focus();
                MessageBox.Show("源路径不存在！");
                return;
            }
            try
            {
                int moveDay = (int)ncd_MoveLastDay.Value;
                int deleteDay = (int)ncd_DelLastDay.Value;
                // In-memory values are updated before any INI write, so if a write throws,
                // FileHandler already holds the new values while the file may be only partly
                // written.
                FileHandler.Start = ckb_FuncEnable.Checked;
                FileHandler.MoveExpireDay = moveDay;
                FileHandler.DeleteExpireDay = deleteDay;
                FileHandler.ChtFileSourceDir = tb_SourceDir.Text.Trim() ;
                FileHandler.ChtFileDestination = tb_BackupDir.Text.Trim();
                // The bool is written as "True" or "False" via ToString.
                FileHelp.WriteIniFile("fileHandler", "Start", FileHandler.Start.ToString(), SystemCls.CommonSettingFile);
                FileHelp.WriteIniFile("fileHandler", "ChtFileSourceDir", FileHandler.ChtFileSourceDir, SystemCls.CommonSettingFile);
                FileHelp.WriteIniFile("fileHandler", "ChtFileDestination", FileHandler.ChtFileDestination, SystemCls.CommonSettingFile);
                FileHelp.WriteIniFile("fileHandler", "MoveExpireDay", FileHandler.MoveExpireDay.ToString(), SystemCls.CommonSettingFile);
                FileHelp.WriteIniFile("fileHandler", "DeleteExpireDay", FileHandler.DeleteExpireDay.ToString(), SystemCls.CommonSettingFile);
                MessageBox.Show("保存成功，已生效");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存有误:"+ex.Message);
                return;
            }
        }

        private void btn_SelectSourceDir_Click(object sender, EventArgs e)
        {
            using FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog opens at Device.ChartDataDirectory rather than the current text; Cancel
            // leaves the box untouched.
            dialog.SelectedPath =Device.ChartDataDirectory;
            DialogResult tDialogResult = dialog.ShowDialog();
            if (tDialogResult != DialogResult.OK)
            {
                return;
            }
            else
               tb_SourceDir.Text = dialog.SelectedPath;
        }

        private void btn_SelectDesDir_Click(object sender, EventArgs e)
        {
            using FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = tb_BackupDir.Text;
            DialogResult tDialogResult = dialog.ShowDialog();
            if (tDialogResult != DialogResult.OK)
            {
                return;
            }
            else
            {
                // This is a case-sensitive substring test anywhere in the path. Picking D:\Data
                // yields D:\Data\ValbeTo, while any path already containing the text is kept as
                // is.
                if (!dialog.SelectedPath.Contains("ValbeTo"))
                {
                    dialog.SelectedPath = Path.Combine(dialog.SelectedPath, "ValbeTo");
                }
                tb_BackupDir.Text = dialog.SelectedPath;
            }
                
        }

        private void btn_OpenStartUpForm_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the startup form closes, and a modal form is not disposed on
            // close, hence the explicit Dispose.
            Form frmStartUp = new Form_StartUpFile();
            frmStartUp.ShowDialog();
            frmStartUp.Dispose();
        }
    }
}
