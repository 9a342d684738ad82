/*
 * Tests chart-file housekeeping. The settings form rejects a missing source folder. It also writes
 * the settings to the INI file that FileHandler.Init reads back. The move and delete routines act
 * only on files older than their day limits. The settings live in static fields on FileHandler, so
 * the tests set them directly and turn Start off again afterwards.
 */
using LA_02_00_DataAccessLib;
using LA_05_00_PublicPara;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LogFactory.Tests
{
    public class FileHandlerTests
    {
        public FileHandlerTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// Creates any subfolders and backdates the file's last write time by ageDays, which is the
        /// age the routines compare with their limits.
        /// </summary>
        private static string NewFile(string dir, string name, string text, int ageDays)
        {
            string path = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-ageDays));
            return path;
        }

        [Fact]
        public void FileHandlerForm_SaveWritesSettingsThatInitReadsBack()
        {
            string source = TestEnv.TempDir();
            // The backup path ends with FileHandler.SubBackupDirName, and the test expects Init to
            // give it back unchanged as ChtFileDestination.
            string backup = Path.Combine(TestEnv.TempDir(), FileHandler.SubBackupDirName);
            try
            {
                using (var form = TestEnv.Show(new Form_FileHandler()))
                {
                    TestEnv.Field<TextBox>(form, "tb_SourceDir").Text = Path.Combine(source, "missing");
                    // A missing source folder is refused before anything is saved, so the INI key
                    // is still absent and reads as "".
                    Assert.Equal("源路径不存在！", TestEnv.Boxes(() => TestEnv.Click(form, "btn_Save")).Single());
                    Assert.Equal("", FileHelp.ReadIniFile("fileHandler", "ChtFileSourceDir", SystemCls.CommonSettingFile));

                    TestEnv.Field<TextBox>(form, "tb_SourceDir").Text = source;
                    TestEnv.Field<TextBox>(form, "tb_BackupDir").Text = backup;
                    TestEnv.Field<CheckBox>(form, "ckb_FuncEnable").Checked = true;
                    TestEnv.Field<NumericUpDown>(form, "ncd_MoveLastDay").Value = 10;
                    TestEnv.Field<NumericUpDown>(form, "ncd_DelLastDay").Value = 120;
                    Assert.Equal("保存成功，已生效", TestEnv.Boxes(() => TestEnv.Click(form, "btn_Save")).Single());
                }
                // The statics are overwritten before Init, so the values asserted next can only
                // come from the saved file.
                FileHandler.Start = false;
                FileHandler.MoveExpireDay = 30;
                FileHandler.DeleteExpireDay = 180;
                FileHandler.ChtFileSourceDir = "";

                FileHandler.Init();

                Assert.True(FileHandler.Start);
                Assert.Equal(10, FileHandler.MoveExpireDay);
                Assert.Equal(120, FileHandler.DeleteExpireDay);
                Assert.Equal(source, FileHandler.ChtFileSourceDir);
                Assert.Equal(backup, FileHandler.ChtFileDestination);
            }
            finally
            {
                FileHandler.Start = false;
                // The settings file is deleted so later tests start with no saved settings.
                File.Delete(SystemCls.CommonSettingFile);
            }
        }

        [Fact]
        public void ChartFiles_OnlyExpiredOnesMoveOrGo()
        {
            string source = TestEnv.TempDir();
            string backup = TestEnv.TempDir();
            string results = TestEnv.TempDir();
            // old.cht already exists in the backup folder. After the move, the incoming file keeps
            // the name and the earlier copy is renamed with a "-副本" suffix.
            NewFile(source, "old.cht", "new copy", 40);
            NewFile(source, "fresh.cht", "fresh", 1);
            NewFile(source, Path.Combine("sub", "deep.cht"), "deep", 40);
            NewFile(backup, "old.cht", "earlier copy", 40);
            NewFile(backup, "expired.cht", "expired", 200);
            NewFile(backup, "kept.cht", "kept", 100);
            NewFile(results, "expired.csv", "1", 40);
            NewFile(results, "fresh.csv", "1", 1);
            // The routines run with Start on, a 30-day move limit and a 180-day delete limit.
            FileHandler.Start = true;
            FileHandler.MoveExpireDay = 30;
            FileHandler.DeleteExpireDay = 180;
            try
            {
                // Traced against the assertions: old.cht (40 days) and sub/deep.cht (40) move,
                // keeping their relative paths, and the emptied sub folder is removed; fresh.cht
                // (1) stays. In the backup, expired.cht (200) is deleted while kept.cht (100)
                // stays. In the results, expired.csv (40) is deleted and fresh.csv (1) stays.
                FileHandler.MoveFileInDir(source, backup);
                FileHandler.DeleteParseCSVFile(results);
                FileHandler.DeleteBackupFile(backup);
            }
            finally
            {
                FileHandler.Start = false;
            }

            Assert.Equal("new copy", File.ReadAllText(Path.Combine(backup, "old.cht")));
            Assert.Equal("earlier copy", File.ReadAllText(Path.Combine(backup, "old-副本.cht")));
            Assert.True(File.Exists(Path.Combine(source, "fresh.cht")));
            Assert.False(File.Exists(Path.Combine(backup, "fresh.cht")));
            Assert.True(File.Exists(Path.Combine(backup, "sub", "deep.cht")));
            Assert.False(Directory.Exists(Path.Combine(source, "sub")));
            Assert.False(File.Exists(Path.Combine(backup, "expired.cht")));
            Assert.True(File.Exists(Path.Combine(backup, "kept.cht")));
            Assert.False(File.Exists(Path.Combine(results, "expired.csv")));
            Assert.True(File.Exists(Path.Combine(results, "fresh.csv")));
        }
    }
}
