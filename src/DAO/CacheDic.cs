/*
 * A string key-value store kept in the CacheDic table of the same SQLite file, so values survive
 * restarts. The static constructor creates the table on first use of any member. After that, each
 * call runs a single statement on its own connection.
 */
using System.Collections.Generic;

namespace LogFactory.DAO
{
    /// <summary>
    /// 存于数据库的键值缓存,重启后仍在
    /// </summary>
    public static class CacheDic
    {
        static CacheDic()
        {
            WithDatabase.ExecuteNonQuery(@"create table if not exists ""CacheDic"" (""Key"" varchar primary key, ""Value"" varchar)");
        }

        /// <summary>
        /// 获取值,不存在则为null
        /// </summary>
        public static object GetValue(string key)
        {
            var dt = WithDatabase.ExecuteDataTable(@"select ""Value"" from ""CacheDic"" where ""Key""=@Key", new Dictionary<string, object> { { "Key", key } });
            // A NULL Value is read as DBNull, which the "as string" cast turns into null, so a
            // stored null and a missing key look the same.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0] as string;
        }

        public static void AddOrUpdate(string key, string value)
        {
            // Key is the primary key, so an existing key has its row replaced instead of causing a
            // conflict.
            WithDatabase.ExecuteNonQuery(@"insert or replace into ""CacheDic"" (""Key"", ""Value"") values (@Key, @Value)",
                new Dictionary<string, object> { { "Key", key }, { "Value", value } });
        }

        public static void Delete(string key)
        {
            // Deleting a key that does not exist is not an error; it simply affects no rows.
            WithDatabase.ExecuteNonQuery(@"delete from ""CacheDic"" where ""Key""=@Key", new Dictionary<string, object> { { "Key", key } });
        }
    }
}
