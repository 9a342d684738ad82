/*
 * Runs periodic disk housekeeping on a background task: old chart files move from a source tree
 * into a backup tree, old CSV results are deleted, and chart files in the backup tree are deleted
 * at a longer age. Init reads the settings from the common INI file into the static fields,
 * applying range checks and defaults, and then starts the task. The worker and all three methods
 * check Start, so work is done only while it is true. The methods walk their trees recursively,
 * write a summary through LogHelper under RootLogDir, and remove each visited directory that ends
 * up empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LA_02_00_DataAccessLib;
using LA_05_00_PublicPara;

namespace LogFactory
{
    public class FileHandler
    {
        /// <summary>
        /// 文件目录的根目录
        /// </summary>
        public const string RootLogDir = @"D:\GYLog\";

        /// <summary>
        /// 备份文件夹的名字
        /// </summary>
        public const string SubBackupDirName = "GYDataBackup";

        public static void Init()
        {
            //读取配置文件，如果没有的话则使用默认参数
            string iniValue = FileHelp.ReadIniFile("fileHandler","Start", SystemCls.CommonSettingFile);
            // Only the text true, in any casing, turns the housekeeping on; any other value leaves
            // it off.
            Start = iniValue.ToLower() == "true";

            iniValue = FileHelp.ReadIniFile("fileHandler", "MoveExpireDay",SystemCls.CommonSettingFile);
            int value;
            // Out-of-range or unreadable values keep the defaults: the move age must be 7 to 180
            // days and the delete age 90 to 180.
            if (int.TryParse(iniValue, out value) && value >= 7 && value <= 180)
            {
                MoveExpireDay = value;
            }

            iniValue = FileHelp.ReadIniFile("fileHandler", "DeleteExpireDay",SystemCls.CommonSettingFile);
            if (int.TryParse(iniValue, out value) && value >= 90 && value <= 180)
            {
                DeleteExpireDay = value;
            }

            iniValue = FileHelp.ReadIniFile("fileHandler", "ChtFileSourceDir" , SystemCls.CommonSettingFile);
            if (string.IsNullOrWhiteSpace(iniValue) || !Directory.Exists(iniValue))
            {
                ChtFileSourceDir = Device.ChartDataDirectory;
            }
            else
            {
                ChtFileSourceDir = iniValue;
            }

            iniValue = FileHelp.ReadIniFile("fileHandler", "ChtFileDestination", SystemCls.CommonSettingFile);
            if (!string.IsNullOrWhiteSpace(iniValue))
            {
                ChtFileDestination = iniValue;
            }

            // 防止有些配置中的目标文件夹意外删除
            if (!ChtFileDestination.Contains(SubBackupDirName))
            {
                ChtFileDestination = Path.Combine(ChtFileDestination, SubBackupDirName);
            }

            Task tsk = new Task(FileHandlerThread);
            tsk.Start();
            
        }

        //1小时启动一次
        static void FileHandlerThread()
        {
            // The first pass waits a minute after Init. While Start is false, continue still runs
            // the finally sleep, so the flag is rechecked every 10 seconds. A full pass sleeps an
            // hour plus those 10 seconds, and a failed pass is logged and retried 10 seconds
            // later.
            Thread.Sleep(60000);
            while (true)
            {
                try
                {
                    if (!Start) continue;

                    MoveFileInDir(ChtFileSourceDir, ChtFileDestination);
                    Thread.Sleep(1000);
                    DeleteParseCSVFile(Device.ResultDataDirectory);
                    Thread.Sleep(1000);

                    DeleteBackupFile(ChtFileDestination);
                    Thread.Sleep(3600000);
                }
                catch (Exception ex)
                {
                    LogHelper.LogInfoFolder(ex.Message + " | " + ex.StackTrace, "FileHandler", RootLogDir);
                }
                finally
                {
                    Thread.Sleep(10000);
                }
            }
        }

        /// <summary>
        /// Read by the worker and at the top of every recursive call, so clearing it stops a pass
        /// at the next directory call.
        /// </summary>
        public static bool Start = false;
        /// <summary>
        /// 超过此天数的文件进行迁移
        /// </summary>
        public static int MoveExpireDay = 30;

        /// <summary>
        /// 超过此天数的文件删除
        /// </summary>
        public static int DeleteExpireDay = 180;
        /// <summary>
        /// 被迁移的文件所在的文件夹
        /// </summary>
        public static string ChtFileSourceDir = "";
        /// <summary>
        /// 迁移后存储的文件夹
        /// </summary>
        public static string ChtFileDestination = @"D:\GYDataBackup";

        /// <summary>
        /// 移动硬盘中的文件
        /// </summary>
        public static void MoveFileInDir(string sourceDir, string desDir)
        {
            // Moves *.cht files from sourceDir to the same relative place under desDir, recursing
            // into subdirectories.
            if (!Start) return;

            if (string.IsNullOrWhiteSpace(desDir) || !Directory.Exists(sourceDir))
            {
                return;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(sourceDir);

            FileInfo[] fileInfos = dirInfo.GetFiles("*.cht");
            if (fileInfos.Length != 0)
            {
                // The destination is created only when the folder has .cht files, so folders
                // without them add no empty folders to the backup tree. The summary is logged
                // whenever such files exist, even if none were old enough.
                Directory.CreateDirectory(desDir);
                StringBuilder sb = new StringBuilder();
                
                sb.AppendLine("数据迁移");
                sb.AppendLine("源路径：" + sourceDir + " ");
                sb.AppendLine("目标路径：" + desDir + " ");
                sb.AppendLine("以下为移动文件： ");

                for (int i = 0; i < fileInfos.Length; i++)
                {
                    FileInfo info = fileInfos[i];
                    double sp = DateTime.Now.Subtract(info.LastWriteTime).TotalDays;
                    // A file moves once its age reaches the larger of 7 and MoveExpireDay.
                    // Example: with MoveExpireDay 30, a file last written 20 days ago stays. The 7
                    // still holds if the field is set lower without going through Init.
                    if (sp < 7 || sp < MoveExpireDay) continue;
                    
                    string newFileName = Path.Combine(desDir, info.Name);
                    try
                    {
                        if (File.Exists(newFileName))
                        {
                            // 先把已经存在的文件备份成副本
                            string backup = newFileName.Insert(newFileName.LastIndexOf('.'), "-副本");
                            File.Replace(info.FullName, newFileName, backup);

                            // Entry numbers come from the file's position among all .cht files, so
                            // files skipped for age leave gaps.
                            sb.AppendLine(string.Format("{0:D3}. {1} 成功 ,并把原有的备份成副本！", i + 1, info.Name));
                        }
                        else
                        {
                            File.Move(info.FullName, newFileName);
                            sb.AppendLine(string.Format("{0:D3}. {1} 成功", i + 1, info.Name));
                        }
                    }
                    catch (Exception ex)
                    {
                        sb.AppendLine(string.Format("{0:D3}. {1} 失败:{2}", i + 1, info.Name, ex.Message));
                    }
                    
                    Thread.Sleep(50);
                }
                LogHelper.LogInfoFolder(sb.ToString(), "FileHandler", RootLogDir);
            }

            DirectoryInfo[] dirInfos = dirInfo.GetDirectories();
            if (dirInfos.Length != 0)
            {
                foreach (DirectoryInfo info in dirInfos)
                {
                    MoveFileInDir(info.FullName, Path.Combine(desDir, info.Name));
                }
            }

            // 当文件夹没有内容的时候，就删除这个空文件夹
            try
            {
                // After the recursion the directory is listed again with no filter, and it is
                // deleted only if nothing remains. This includes sourceDir itself, after which
                // later calls return early at the Exists check. A failed delete is ignored.
                fileInfos = dirInfo.GetFiles();
                dirInfos = dirInfo.GetDirectories();
                if (fileInfos.Length == 0 && dirInfos.Length == 0)
                {
                    dirInfo.Delete();
                }
            }
            catch (Exception e)
            {
                
            }
        }


        /// <summary>
        /// 删除过期的csv文件
        /// </summary>
        public static void DeleteParseCSVFile(string desDir)
        {
            // Deletes *.csv files in the tree whose age reaches the larger of 7 and MoveExpireDay,
            // the same limit used for moving charts, then prunes empty folders the same way.
            if (!Start) return;

            if (string.IsNullOrWhiteSpace(desDir) || !Directory.Exists(desDir))
            {
                return;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(desDir);

            FileInfo[] fileInfos = dirInfo.GetFiles("*.csv");
            if (fileInfos.Length != 0)
            {
                bool hasDeleParse = false;
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("过期csv数据删除：\r\n待删除文件夹" + desDir + " ");

                for (int i = 0; i < fileInfos.Length; i++)
                {
                    FileInfo info = fileInfos[i];
                    double sp = DateTime.Now.Subtract(info.LastWriteTime).TotalDays;
                    if (sp < 7 || sp < MoveExpireDay) continue;

                    hasDeleParse = true;
                    try
                    {
                        File.Delete(info.FullName);
                    }
                    catch (Exception ex)
                    {
                        // Only failures are listed. The log is written when any file was old
                        // enough, even if every deletion succeeded and only the header remains.
                        sb.AppendLine(string.Format("{0:D3}.{1} 失败:{2}", i + 1, info.Name, ex.Message));
                    }
                    
                }
                if (hasDeleParse)
                    LogHelper.LogInfoFolder(sb.ToString(), "FileHandler", RootLogDir);
            }

            DirectoryInfo[] dirInfos = dirInfo.GetDirectories();
            if (dirInfos.Length != 0)
            {
                foreach (DirectoryInfo info in dirInfos)
                {
                    DeleteParseCSVFile(info.FullName);
                }
            }

            // 当文件夹没有内容的时候，就删除这个空文件夹
            try
            {
                fileInfos = dirInfo.GetFiles();
                dirInfos = dirInfo.GetDirectories();
                if (fileInfos.Length == 0 && dirInfos.Length == 0)
                {
                    dirInfo.Delete();
                }
            }
            catch (Exception e)
            {

            }
        }






        /// <summary>
        /// 删除过期的历史曲线文件
        /// </summary>
        public static void DeleteBackupFile(string desDir)
        {
            // Deletes *.cht files in the backup tree whose last write is at least the larger of 90
            // and DeleteExpireDay days old. It lists each success and failure and then prunes
            // empty folders as the other two methods do.
            if (!Start) return;

            if (string.IsNullOrWhiteSpace(desDir) || !Directory.Exists(desDir))
            {
                return;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(desDir);

            FileInfo[] fileInfos = dirInfo.GetFiles("*.cht");
            if (fileInfos.Length != 0)
            {
                bool hasDele = false;
                StringBuilder sb = new StringBuilder();
                
                sb.AppendLine("过期数据删除：\r\n待删除文件夹" + desDir + " ");

                for (int i = 0; i < fileInfos.Length; i++)
                {
                    FileInfo info = fileInfos[i];
                    double sp = DateTime.Now.Subtract(info.LastWriteTime).TotalDays;
                    if (sp < 90 || sp < DeleteExpireDay) continue;

                    hasDele = true;
                    try
                    {
                        File.Delete(info.FullName);
                        sb.AppendLine(string.Format("{0:D3}.{1} 成功", i + 1, info.Name));
                    }
                    catch (Exception ex)
                    {
                        sb.AppendLine(string.Format("{0:D3}.{1} 失败:{2}", i + 1, info.Name, ex.Message));
                    }
                    
                }
                if (hasDele)
                    LogHelper.LogInfoFolder(sb.ToString(), "FileHandler", RootLogDir);
            }

            DirectoryInfo[] dirInfos = dirInfo.GetDirectories();
            if (dirInfos.Length != 0)
            {
                foreach (DirectoryInfo info in dirInfos)
                {
                    DeleteBackupFile(info.FullName);
                }
            }

            // 当文件夹没有内容的时候，就删除这个空文件夹
            try
            {
                fileInfos = dirInfo.GetFiles();
                dirInfos = dirInfo.GetDirectories();
                if (fileInfos.Length == 0 && dirInfos.Length == 0)
                {
                    dirInfo.Delete();
                }
            }
            catch (Exception e)
            {

            }
        }
    }
}
