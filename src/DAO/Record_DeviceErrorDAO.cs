/*
 * Loads all alarms of one device newest first and keeps at most count alarms for each channel.
 */
using LogFactory.Model;
using System.Collections.Generic;
using System.Linq;

namespace LogFactory.DAO
{
    /// <summary>
    /// 设备报警DAO
    /// </summary>
    public class Record_DeviceErrorDAO : BaseDAO<Record_DeviceError>
    {
        /// <summary>
        /// 设备各通道最近的count条报警,新的在前
        /// </summary>
        public List<Record_DeviceError> GetAllChannelLastThreeErrorByRemoteName(string remoteNumber, int count)
        {
            var list = Query("where ResourceNumber=@ResourceNumber order by ErrorTime desc, Id desc",
                new Dictionary<string, object> { { "ResourceNumber", remoteNumber } });
            // Example: with count 3, a channel that has five alarms keeps its newest three. A
            // count of 0 or less returns an empty list.
            return list.GroupBy(o => o.ChannelNumber).SelectMany(g => g.Take(count)).ToList();
        }
    }
}
