/*
 * Uses a single row per tray visit: the first Add inserts it and a later Add for the same object
 * closes it.
 */
using LogFactory.Model;
using System;

namespace LogFactory.DAO
{
    /// <summary>
    /// 入出料记录DAO
    /// </summary>
    public class Record_TrayInOutDAO : BaseDAO<Record_TrayInOut>
    {
        /// <summary>
        /// 新记录(Id为0)为托盘进库,出库时间留空;已有记录为托盘出库,出库时间取当前并更新
        /// </summary>
        public override string Add(Record_TrayInOut t)
        {
            if (t.Id == 0)
            {
                var ps = GetParameters(t);
                // OutTime is a DateTime, so without this override it would be stored as
                // DateTime.MinValue instead of NULL.
                ps["OutTime"] = null;
                return Execute(DdlStr[0], ps);
            }
            // The caller's object is changed as well as the row.
            t.OutTime = DateTime.Now;
            return Update(t);
        }
    }
}
