/*
 * One ban message with the channels it bans. AddCh keeps Channels free of duplicates, although the
 * setter can still replace the whole list.
 */
using System.Collections.Generic;

namespace LogFactory.Model
{
    /// <summary>
    /// 一条禁用信息及其禁用的通道
    /// </summary>
    public class ChannelBanData
    {
        public string Message { get; set; }
        public List<int> Channels { get; set; } = new List<int>();

        /// <summary>
        /// 添加通道,已有则不重复添加
        /// </summary>
        public void AddCh(int ch)
        {
            if (!Channels.Contains(ch))
                Channels.Add(ch);
        }
    }
}
