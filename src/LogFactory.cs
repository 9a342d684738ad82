/*
 * Appends timestamped lines to per-day files named yyyyMMdd.log. WriteLog picks the Error or Debug
 * folder under the program's log directory, and LogInfoFolder writes to a folder the caller names.
 * Both pass through Append, which creates the directory and writes under one static lock.
 */
using System;
using System.IO;

namespace LogFactory
{
    /// <summary>
    /// 日志记录,按天写入程序目录下log中的文件
    /// </summary>
    public static class LogHelper
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// Error和Fatal写入log\Error,其它写入log\Debug
        /// </summary>
        public static void WriteLog(string msg, EnumLogLevel level)
        {
            // The test follows enum order, so Error, Fatal and Off go to the Error folder and all
            // other levels to Debug.
            EnumLogFolder folder = level >= EnumLogLevel.Error ? EnumLogFolder.Error : EnumLogFolder.Debug;
            Append(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", folder.ToString()), "[" + level + "] " + msg);
        }

        /// <summary>
        /// 写入rootDir下的folder文件夹,rootDir为空时写入程序的log文件夹
        /// </summary>
        public static void LogInfoFolder(string msg, string folder, string rootDir)
        {
            if (string.IsNullOrEmpty(rootDir))
                rootDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            Append(Path.Combine(rootDir, folder), msg);
        }

        private static void Append(string dir, string msg)
        {
            // 宿主传入的Windows路径(如D:\GYLog\)在其它系统上按目录分隔符处理
            dir = dir.Replace('\\', Path.DirectorySeparatorChar);
            // A single lock for every directory means writes from any thread in the process happen
            // one at a time.
            lock (_lock)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + Environment.NewLine);
            }
        }
    }

    /// <summary>
    /// 日志文件夹位置
    /// </summary>
    public enum EnumLogFolder
    {
        Debug,
        Error
    }

    /// <summary>
    /// 日志种类
    /// </summary>
    public enum EnumLogLevel
    {
        All,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off,
    }
}
