/*
 * Turns a class's public properties into SQLite statements by reflection, and fills objects back
 * from a DataTable. GetCreateTableSql and GetDDLStr both take the table name from GetTableName and
 * double-quote every column name. The create statement gets its column types from SqlType and
 * turns a property named id into the key column. The insert and update strings from GetDDLStr
 * carry @-parameters named after the columns, so the caller binds values under those names.
 * ConvertModel goes the other way: it matches DataTable columns to properties by exact name and
 * converts each cell to the property's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Reflection;

namespace LogFactory
{
    /// <summary>
    /// 数据表结构转换C#类工具
    /// </summary>
    public class BuildSqlTool
    {
        /// <summary>
        /// Builds the statement from the runtime type of t, so t must not be null, and a derived
        /// object yields its own type's table. Example: an object with properties Id, Msg (string)
        /// and Time (DateTime) gives a table named after its class with Id as the autoincrement
        /// integer key, Msg as varchar and Time as datetime, in the order reflection lists the
        /// properties.
        /// </summary>
        public static string GetCreateTableSql(object t)
        {
            string sql = @"CREATE TABLE ""{0}"" ({1})";

            Type type = t.GetType();
            PropertyInfo[] ps = type.GetProperties();
            string pattern = "\"{0}\" {1}"; //SQlite新建表的SQL语句必须遵循一定规律,否则可能会出现各种各样的bug,尤其是当字段或者表的字段名为SQLite关键字时要格外注意
            StringBuilder sb = new StringBuilder();
            foreach (PropertyInfo p in ps)
            {
                string pname = p.Name;
                // Columns are separated by commas, wherever the id property stands.
                if (sb.Length > 0) sb.Append(",");
                // Any property named "id" in any casing becomes the autoincrement primary key
                // column named exactly "Id".
                if (pname.ToLower() == "id")
                {
                    sb.AppendFormat(pattern, "Id", " Integer Primary Key AutoIncrement");
                    continue;
                }
                else
                {
                    sb.AppendFormat(pattern, pname, SqlType(p));
                }

            }
            string sqlResult = string.Format(sql, GetTableName(type), sb.ToString());
            return sqlResult;
        }

        /// <summary>
        /// The table name is the class's short name without its namespace, so two classes with the
        /// same name in different namespaces map to the same table.
        /// </summary>
        public static string GetTableName(Type t)
        {
            return t.Name;
        }

        /// <summary>
        /// Maps a property's exact CLR type to a SQLite column type name. Bool, enums and integers
        /// up to 32 bits (except UInt32) become Integer; UInt32 and Int64 become bigint; float,
        /// double and decimal share float; Guid gets varchar(36), the length of its hyphenated
        /// text. UInt64, char and any type not listed fall through to text.
        /// </summary>
        public static string SqlType(PropertyInfo p)
        {
            Type t = p.PropertyType;
            if (t == typeof(bool)
                || t == typeof(sbyte)
                || t == typeof(byte)
                || t == typeof(UInt16)
                || t == typeof(Int16)
                || t == typeof(Int32))
            {
                return "Integer";
            }
            else if (t == typeof(UInt32) || t == typeof(Int64))
            {
                return "bigint";
            }
            else if (t == typeof(float) || t == typeof(double) || t == typeof(decimal))
            {
                return "float";
            }
            else if (t == typeof(String))
            {
                return "varchar";
            }
            else if (t == typeof(DateTime))
            {
                return "datetime";
            }
            else if (t.IsEnum)
            {
                return "Integer";
            }
            else if (t == typeof(byte[]))
            {
                return "blob";
            }
            else if (t == typeof(Guid))
            {
                return "varchar(36)";
            }
            return "text";
        }

        /// <summary>
        /// 使用本类生成创建表的SQL字符串的示例
        /// </summary>
        public static void UseExample()
        {
            //一、先要将类或类集合全部转换为创建表的SQL字符串：


            //反射得到名为BuildSqlTool的类的对象
            Assembly assem = Assembly.GetExecutingAssembly();


            // CreateInstance looks the type up by its namespace-qualified name in the executing
            // assembly and runs its parameterless constructor; the object only supplies the type
            // whose properties become columns.
            Object o = assem.CreateInstance("LogFactory.BuildSqlTool");

            string sql = BuildSqlTool.GetCreateTableSql(o);

        }

        /// <summary>
        /// 转换DataTable到实体对象集合（主要针对PDM生成的实体类）
        /// </summary>
        /// <typeparam name="T">要转换为的对象类型名称</typeparam>
        /// <param name="dt">数据集DataTable</param>
        /// <returns></returns>
        public static List<T> ConvertModel<T>(DataTable dt) where T : new()
        {

            // A null table gives null, while a table with no rows gives an empty list.
            if (dt == null) return null;
            List<T> ts = new List<T>();// 定义集合
            // This instance exists only to read the type's properties; each row gets a fresh
            // instance below.
            T t = new T();
            Type type = t.GetType();
            PropertyInfo[] ps = type.GetProperties();
            int dataLen = dt.Rows.Count;
            try
            {
                for (int i = 0; i < dataLen; i++)
                {
                    t = new T();
                    foreach (PropertyInfo p in ps)
                    {
                        // IndexOf returns -1 for a property with no column of that name. A missing
                        // column, a DBNull cell or a cell whose text is blank all leave the
                        // property at its default.
                        var index = dt.Columns.IndexOf(p.Name);
                        if (index <= -1 || (dt.Rows[i][index] is DBNull) || dt.Rows[i][index].ToString().Trim() == "") continue;
                        var v = dt.Rows[i][index];
                        // When the column's type equals the property's type, the boxed cell is
                        // assigned as is; only mismatched types reach the conversions below.
                        if (p.PropertyType == dt.Columns[index].DataType)
                        {
                            p.SetValue(t, v, null);
                            continue;
                        }
                        if (p.PropertyType.FullName == null) continue;
                        // The tests use Contains on the full name, so nullable properties match
                        // too. Example: an int? property fed from an Int32 column fails the exact
                        // type test above, but its full name contains System.Int32, so
                        // Convert.ToInt32 supplies the value.
                        if (p.PropertyType.FullName.Contains("System.Decimal"))
                        {
                            p.SetValue(t, Convert.ToDecimal(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.DateTime"))
                        {
                            p.SetValue(t, Convert.ToDateTime(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.String"))
                        {
                            p.SetValue(t, Convert.ToString(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.Int32"))
                        {
                            p.SetValue(t, Convert.ToInt32(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.UInt32"))
                        {
                            p.SetValue(t, Convert.ToUInt32(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.Int64"))
                        {
                            p.SetValue(t, Convert.ToInt64(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.UInt64"))
                        {
                            p.SetValue(t, Convert.ToUInt64(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.Single"))
                        {
                            p.SetValue(t, Convert.ToSingle(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.Double"))
                        {
                            p.SetValue(t, Convert.ToDouble(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.Char"))
                        {
                            p.SetValue(t, Convert.ToChar(v), null);
                        }
                        else if (p.PropertyType.FullName.Contains("System.Boolean"))
                        {
                            p.SetValue(t, Convert.ToBoolean(v), null);
                        }
                        else
                        {
                            // Any other property type gets the cell's text parsed as an int, and
                            // stays at its default when the text is not a whole number.
                            int num;
                            if (int.TryParse(v.ToString(), out num))
                            {
                                p.SetValue(t, num, null);
                            }
                        }
                    }
                    ts.Add(t);
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the loop discards the rows built so far and surfaces as one
                // exception with a fixed message; the original exception is not attached.
                throw new Exception("属性包含不支持的类型");
            }
            return ts;
        }




        /// <summary>
        /// 获取新增和修改更改的sql
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string[] GetDDLStr<T>() where T : new()
        {
            // [0] is the insert statement and [1] the update statement by Id; each takes its values
            // as parameters named after the columns.
            List<String> lstStr = new List<string>();
            T t = new T();
            Type type = t.GetType();

            var insertStr = @" Insert Into ""{0}"" ({1})values({2})";
            var updateStr = @" Update ""{0}"" set {1}  where Id = @Id";
            var columnList = "";

            try
            {
                foreach (PropertyInfo p in type.GetProperties())
                {
                    if (p.PropertyType.FullName == null) continue;
                    // The id property is left out, so inserts let the database assign it, and the
                    // update uses it only in its where clause.
                    if (p.Name.ToLower() == "id") continue;
                    columnList += p.Name + ",";
                }
            }
            catch (Exception ex)
            {
                throw new Exception("属性包含不支持的类型");
            }

            // Column names are double-quoted, as in GetCreateTableSql, so SQLite keywords can be used.
            var names = columnList.TrimEnd(',').Split(',');
            // Example: for a class Log with properties Id, Msg and Level, the insert reads Insert
            // Into "Log" ("Msg","Level")values(@Msg,@Level) and the update sets
            // "Msg"=@Msg,"Level"=@Level where Id = @Id.
            lstStr.Add(string.Format(insertStr, GetTableName(type), string.Join(",", names.Select(o => "\"" + o + "\"")), string.Join(",", names.Select(o => "@" + o))));
            lstStr.Add(string.Format(updateStr, GetTableName(type), string.Join(",", names.Select(o => "\"" + o + "\"=@" + o))));
            return lstStr.ToArray();
        }




    }
}
