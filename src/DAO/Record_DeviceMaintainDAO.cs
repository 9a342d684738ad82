/*
 * Maintenance records are serialized through OnSaving before Add and Update; reads go through
 * BaseDAO's mapping unchanged.
 */
using LogFactory.Model;
using System.Collections.Generic;

namespace LogFactory.DAO
{
    /// <summary>
    /// 设备维护记录DAO
    /// </summary>
    public class Record_DeviceMaintainDAO : BaseDAO<Record_DeviceMaintain>
    {
        /// <summary>
        /// 保存前把校准列表序列化到NeedCheckListStr
        /// </summary>
        protected override void OnSaving(Record_DeviceMaintain t)
        {
            t.SerializeData();
        }

        /// <summary>
        /// 获取维修单的全部记录
        /// </summary>
        public List<Record_DeviceMaintain> GetByMainTainId(string maintainId)
        {
            // Without an order by clause, SQLite does not guarantee the row order. Returns an
            // empty list when nothing matches.
            return Query("where MaintainId=@MaintainId", new Dictionary<string, object> { { "MaintainId", maintainId } });
        }
    }
}
