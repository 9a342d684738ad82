/*
 * Returns the newest adjust result of each AdjustType for the filtered devices and channels,
 * considering only results newer than AdjustResultValidDay days before now.
 */
using LogFactory.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LogFactory.DAO
{
    /// <summary>
    /// 人工漏率调试结果DAO
    /// </summary>
    public class AdjustResultDAO : BaseDAO<AdjustResult>
    {
        /// <summary>
        /// 每种校准类型在有效天数内的最新结果;remoteNumber为空表示全部设备,channelNumber为0表示全部通道
        /// </summary>
        public List<AdjustResult> GetLastTypeResultByResourceAndCh(string remoteNumber, int channelNumber)
        {
            // An empty remote number or channel 0 makes that "or" clause true, which drops the
            // filter; a null remote number is turned into "" and so also means all. Id desc breaks
            // ties between equal AdjustTime values in favour of the later row.
            var list = Query("where (@RemoteNumber='' or RemoteNumber=@RemoteNumber) and (@ChannelNumber=0 or ChannelNumber=@ChannelNumber)"
                + " and AdjustTime>=@AdjustTime order by AdjustTime desc, Id desc",
                new Dictionary<string, object>
                {
                    { "RemoteNumber", remoteNumber ?? "" },
                    { "ChannelNumber", channelNumber },
                    { "AdjustTime", DateTime.Now.AddDays(-Record_DeviceMaintain.AdjustResultValidDay) }
                });
            // GroupBy keeps source order within each group, so First is the newest. Example: HAND
            // results at 9:00 and 10:00 leave only the 10:00 one.
            return list.GroupBy(o => o.AdjustType).Select(g => g.First()).ToList();
        }
    }
}
