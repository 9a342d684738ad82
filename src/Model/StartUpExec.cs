/*
 * One SQL statement. ExecSql runs it without catching errors, unlike BaseDAO.Execute, so failures
 * propagate to the caller.
 */
using LogFactory.DAO;

namespace LogFactory.Model
{
    /// <summary>
    /// 启动时执行的sql语句
    /// </summary>
    public class StartUpExec
    {
        public string Sql { get; set; }

        public void ExecSql()
        {
            WithDatabase.ExecuteNonQuery(Sql);
        }
    }
}
