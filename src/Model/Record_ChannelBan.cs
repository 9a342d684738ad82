/*
 * A device's ban record. BanDatas is a public field rather than a property, so BaseDAO skips it,
 * and it reaches the database only as BanDatasStr through SerializeData. Record_ChannelBanDAO
 * calls SerializeData before saving and DeserializeData after loading. ChannelNo is a derived
 * summary that changes only when RefreshTotal is called.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LogFactory.Model
{
    /// <summary>
    /// 设备禁用通道记录,BanDatas以JSON存于BanDatasStr
    /// </summary>
    public class Record_ChannelBan
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public string TrayCode { get; set; }
        public DateTime StateTime { get; set; }
        public string ChartDataPath { get; set; }
        /// <summary>
        /// 全部禁用通道,升序,以','分隔
        /// </summary>
        public string ChannelNo { get; set; }
        public List<ChannelBanData> BanDatas;
        /// <summary>
        /// BanDatas的存储形式
        /// </summary>
        public string BanDatasStr { get; set; }

        public Record_ChannelBan()
        {
            // The list starts empty, so GetBanChannels works on a new record before any data is
            // loaded.
            BanDatas = new List<ChannelBanData>();
            this.BanDatasStr = "";
        }

        /// <summary>
        /// 汇总全部禁用通道到ChannelNo
        /// </summary>
        public void RefreshTotal()
        {
            // Example: channel lists [3, 1] and [1, 2] give "1,2,3". Call this after changing
            // BanDatas, otherwise ChannelNo keeps its old value.
            ChannelNo = string.Join(",", GetBanChannels());
        }

        /// <summary>
        /// 全部禁用通道,升序,不重复
        /// </summary>
        public List<int> GetBanChannels()
        {
            // Distinct runs before OrderBy, so a channel banned by several messages appears only
            // once.
            return BanDatas.SelectMany(o => o.Channels).Distinct().OrderBy(o => o).ToList();
        }

        public static Dictionary<string, string> GetHeadText()
        {
            // Maps property names to display headers, leaving out the BanDatas field. Each call
            // builds a new dictionary, so callers may change it.
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "ResourceNumber", "设备编号" },
                { "TrayCode", "托盘号" },
                { "StateTime", "记录时间" },
                { "ChartDataPath", "曲线文件" },
                { "ChannelNo", "禁用通道" },
                { "BanDatasStr", "禁用信息" }
            };
            return conversionList;
        }

        /// <summary>
        /// 数据反序列化
        /// </summary>
        public void DeserializeData()
        {
            try
            {
                // Malformed JSON throws and falls back to an empty list.
                BanDatas = JsonConvert.DeserializeObject<List<ChannelBanData>>(BanDatasStr);
            }
            catch (Exception)
            {
                BanDatas = new List<ChannelBanData>();
            }
            // "" and "null" deserialize to null, so after this method BanDatas is never null.
            if (BanDatas == null)
            {
                BanDatas = new List<ChannelBanData>();
            }
        }

        /// <summary>
        /// 序列化数据
        /// </summary>
        public void SerializeData()
        {
            // An empty list is stored as "[]".
            this.BanDatasStr = JsonConvert.SerializeObject(this.BanDatas);
        }
    }
}
