/*
 * Edits the SQL statements stored in Domain.StartUpFile as a JSON array of StartUpExec, one
 * statement per text line. Load fills the box from the file when it exists. Save trims the
 * non-blank lines and overwrites the whole file.
 */
using LA_02_00_DataAccessLib;
using LogFactory.Model;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LogFactory
{
    /// <summary>
    /// 开始语句生成:编辑下次启动时执行的sql,每行一条
    /// </summary>
    public partial class Form_StartUpFile : Form
    {
        public Form_StartUpFile()
        {
            InitializeComponent();
        }

        private void Form_StartUpFile_Load(object sender, EventArgs e)
        {
            if (FileHelp.FileExist(Domain.StartUpFile))
            {
                // Malformed JSON throws during Load. The text "null" deserializes to null, which
                // leaves the box empty.
                var list = JsonConvert.DeserializeObject<StartUpExec[]>(FileHelp.ReadTxtFile(Domain.StartUpFile));
                if (list != null)
                    tb_Sql.Lines = list.Select(o => o.Sql).ToArray();
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Example: the lines " delete from A ", "" and "vacuum" save as two statements,
            // "delete from A" and "vacuum". A statement written across several lines is saved as
            // several separate statements, and an empty box writes "[]".
            var list = tb_Sql.Lines.Where(o => !string.IsNullOrWhiteSpace(o)).Select(o => new StartUpExec { Sql = o.Trim() }).ToList();
            File.WriteAllText(Domain.StartUpFile, JsonConvert.SerializeObject(list));
            MessageBox.Show("保存成功，下次启动时执行");
        }
    }
}
