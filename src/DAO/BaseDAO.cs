/*
 * Generic CRUD over a SQLite table named after T, with BuildSqlTool supplying the table name, the
 * insert/update statements and the row-to-object mapping, and WithDatabase running every
 * statement. The constructor creates the table when it is absent. Add and Update call the OnSaving
 * hook and then bind each public property as a parameter of the same name. Query maps rows and
 * calls OnLoaded on each object. Writes return "" on success or the exception message instead of
 * throwing, so callers must check the string.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LogFactory.DAO
{
    /// <summary>
    /// 通用数据访问基类,表名为类名,主键为Id
    /// </summary>
    public class BaseDAO<T> : IBaseDAO<T> where T : new()
    {
        /// <summary>
        /// Field initializers run before the constructor body, so TableName is already set when the
        /// existence check uses it.
        /// </summary>
        protected readonly string TableName = BuildSqlTool.GetTableName(typeof(T));
        /// <summary>
        /// [0]新增语句,[1]修改语句
        /// </summary>
        protected readonly string[] DdlStr = BuildSqlTool.GetDDLStr<T>();

        /// <summary>
        /// This check runs on every construction. An existing table is left unchanged, so
        /// properties added to T later get no column here.
        /// </summary>
        public BaseDAO()
        {
            // 数据库中没有该表时创建
            var dt = WithDatabase.ExecuteDataTable("select name from sqlite_master where type='table' and name=@name",
                new Dictionary<string, object> { { "name", TableName } });
            if (dt.Rows.Count == 0)
            {
                WithDatabase.ExecuteNonQuery(BuildSqlTool.GetCreateTableSql(new T()));
            }
        }

        /// <summary>
        /// 保存前的处理(如序列化)
        /// </summary>
        protected virtual void OnSaving(T t)
        {
        }

        /// <summary>
        /// 读取后的处理(如反序列化)
        /// </summary>
        protected virtual void OnLoaded(T t)
        {
        }

        /// <summary>
        /// 对象属性转为参数:枚举存数值,时间原样,其它非简单类型存JSON
        /// </summary>
        protected Dictionary<string, object> GetParameters(T t)
        {
            var dic = new Dictionary<string, object>();
            // Only properties are read, so public fields of T are never stored.
            foreach (var p in typeof(T).GetProperties())
            {
                object v = p.GetValue(t, null);
                Type type = p.PropertyType;
                // Example: an enum value becomes its int, List<int> {1, 2} becomes the text
                // "[1,2]", and int, bool, DateTime and byte[] pass through unchanged. A null stays
                // null, and WithDatabase binds it as DBNull.
                if (v != null && type.IsEnum)
                    v = Convert.ToInt32(v);
                else if (v != null && !type.IsPrimitive && type != typeof(string) && type != typeof(DateTime)
                    && type != typeof(decimal) && type != typeof(byte[]) && type != typeof(Guid))
                    v = JsonConvert.SerializeObject(v);
                // Keys are bare property names; WithDatabase adds the @ prefix that the DdlStr
                // statements expect.
                dic.Add(p.Name, v);
            }
            return dic;
        }

        /// <summary>
        /// 执行语句,成功返回空,失败返回错误信息
        /// </summary>
        protected static string Execute(string sql, Dictionary<string, object> parameters)
        {
            // Any failure, such as a missing column or a broken constraint, comes back as its
            // message text rather than as an exception.
            try
            {
                WithDatabase.ExecuteNonQuery(sql, parameters);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 按条件查询,condition接在表名之后
        /// </summary>
        protected List<T> Query(string condition, Dictionary<string, object> parameters = null)
        {
            // The condition is inserted verbatim after the quoted table name, for example "where
            // Id>5 order by Id". Only values in the dictionary are bound as parameters.
            var dt = WithDatabase.ExecuteDataTable(string.Format(@"select * from ""{0}"" {1}", TableName, condition), parameters);
            var list = BuildSqlTool.ConvertModel<T>(dt);
            list.ForEach(OnLoaded);
            return list;
        }

        public virtual string Add(T t)
        {
            // OnSaving runs before GetParameters so that anything it changes, such as serialized
            // text, is included in the saved values.
            OnSaving(t);
            return Execute(DdlStr[0], GetParameters(t));
        }

        public string Delete(T t)
        {
            // When T has no Id property, GetProperty returns null and the NullReferenceException
            // is thrown outside Execute's try, so it reaches the caller.
            return Execute(string.Format(@"delete from ""{0}"" where Id=@Id", TableName), new Dictionary<string, object> { { "Id", typeof(T).GetProperty("Id").GetValue(t, null) } });
        }

        public string Update(T t)
        {
            OnSaving(t);
            return Execute(DdlStr[1], GetParameters(t));
        }

        public T Select(object obj)
        {
            // Returns default(T), which is null for classes, when no row has that Id.
            return Query("where Id=@Id", new Dictionary<string, object> { { "Id", obj } }).FirstOrDefault();
        }

        public List<T> SelectByCondition(string condition)
        {
            return Query(condition);
        }
    }
}
