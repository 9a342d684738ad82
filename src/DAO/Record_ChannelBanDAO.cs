/*
 * Keeps ban records' BanDatas list as JSON text. The hooks serialize the list before each Add or
 * Update and deserialize it after each query, so loaded records always carry a usable list.
 */
using LogFactory.Model;
using System.Collections.Generic;
using System.Linq;

namespace LogFactory.DAO
{
    /// <summary>
    /// 禁用通道DAO
    /// </summary>
    public class Record_ChannelBanDAO : BaseDAO<Record_ChannelBan>
    {
        protected override void OnSaving(Record_ChannelBan t)
        {
            t.SerializeData();
        }

        protected override void OnLoaded(Record_ChannelBan t)
        {
            t.DeserializeData();
        }

        /// <summary>
        /// 设备最新的一条记录,没有则为null
        /// </summary>
        public Record_ChannelBan SelectLastByResourceNumber(string resourceNumber)
        {
            // "Latest" means highest Id, that is, the last inserted row, not the latest StateTime.
            // Returns null when the device has no records.
            return Query("where ResourceNumber=@ResourceNumber order by Id desc limit 1",
                new Dictionary<string, object> { { "ResourceNumber", resourceNumber } }).FirstOrDefault();
        }

        public void AddList(List<Record_ChannelBan> list)
        {
            foreach (var item in list)
            {
                // Add's error text is ignored here, so a failed row does not stop the remaining
                // rows from being saved.
                Add(item);
            }
        }
    }
}
