/*
 * Stores a lock state for one channel of one device, tagged with a work UID and the time the state
 * was recorded. A static method maps property names to display labels.
 */
using System;
using System.Collections.Generic;

namespace LogFactory.Model
{
    public class Record_ChannelBanFlag
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public int ChannelNo { get; set; }
        public string WorkId { get; set; }
        public bool IsLock { get; set; }
        public DateTime StateTime { get; set; }

        /// <summary>
        /// Builds a new dictionary on each call, keyed by the exact property names so labels can be
        /// looked up by name.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "ResourceNumber", "设备编号" },
                { "ChannelNo", "通道号" },
                { "StateTime", "记录时间" },
                { "WorkId", "工作UID" },
                { "IsLock", "锁定" }


            };
            return conversionList;
        }
    }
}
