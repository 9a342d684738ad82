/*
 * Every call opens its own connection to DbFile, runs one command and disposes both, so no
 * connection or transaction is shared between calls. Init registers the native SQLite provider
 * once. It then opens the file, which SQLite creates when missing under the default open mode.
 * CacheDic and BaseDAO build all their storage on these two execute methods.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace LogFactory.DAO
{
    /// <summary>
    /// 本地SQLite数据库(程序目录下的LogFactory.db)
    /// </summary>
    public static class WithDatabase
    {
        /// <summary>
        /// The connection string is rebuilt from DbFile on every call, so changing it redirects
        /// every later call.
        /// </summary>
        public static string DbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogFactory.db");

        /// <summary>
        /// Guards Batteries.Init, so repeated Init calls only reopen the file.
        /// </summary>
        private static bool _inited = false;

        /// <summary>
        /// 初始化数据库,文件不存在时创建
        /// </summary>
        public static void Init()
        {
            if (!_inited)
            {
                SQLitePCL.Batteries.Init();
                _inited = true;
            }
            // The empty block only opens and closes a connection, which creates the file if it is
            // absent.
            using (var conn = Open())
            {
            }
        }

        private static SqliteConnection Open()
        {
            var conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DbFile }.ToString());
            conn.Open();
            return conn;
        }

        private static SqliteCommand CreateCommand(SqliteConnection conn, string sql, Dictionary<string, object> parameters)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (parameters != null)
            {
                foreach (var item in parameters)
                {
                    // Callers pass keys without the @ prefix, which is added here. A null value is
                    // bound as DBNull, which gives SQL NULL.
                    cmd.Parameters.AddWithValue("@" + item.Key, item.Value ?? DBNull.Value);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 执行语句,返回影响行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, Dictionary<string, object> parameters = null)
        {
            using (var conn = Open())
            using (var cmd = CreateCommand(conn, sql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询数据表
        /// </summary>
        public static DataTable ExecuteDataTable(string sql, Dictionary<string, object> parameters = null)
        {
            using (var conn = Open())
            using (var cmd = CreateCommand(conn, sql, parameters))
            using (var reader = cmd.ExecuteReader())
            {
                var dt = new DataTable();
                // Load reads every row before the reader and connection are disposed, so the
                // returned table stays usable afterwards.
                dt.Load(reader);
                return dt;
            }
        }
    }
}
