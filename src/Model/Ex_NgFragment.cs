/*
 * Holds one logged entry of an abnormal sequence on a resource channel. It carries a sequence id
 * string, a start marker, the log time and a snapshot of realtime data. A static method maps each
 * property name to a Chinese display label.
 */
using System;
using System.Collections.Generic;
using LA_05_00_PublicPara;

namespace LogFactory.Model
{
    public class Ex_NgFragment
    {
        public int Id { get; set; }
        /// <summary>
        /// 异常序列编号
        /// </summary>
        public string ExId { get; set; }
        public string ResourceNumber { get; set; }
        public int ChannelNumber { get; set; }
        public DateTime LogTime { get; set; }
        /// <summary>
        /// Set on the entry that opens an abnormal sequence; the label calls it the exception start
        /// marker.
        /// </summary>
        public bool IsStart { get; set; }
        public LA_05_00_PublicPara.RealtimeDataCls RealtimeData { get; set; }
        public int DataId { get; set; }
        /// <summary>
        /// Returns a new map on each call. It includes the RealtimeData object property, which is
        /// labelled as realtime information.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "ExId", "异常序列号" },
                { "ResourceNumber", "资源号" },
                { "ChannelNumber", "通道号" },
                { "LogTime", "记录时间" },
                { "IsStart", "异常开始标记" },
                { "RealtimeData", "实时信息" },
                { "DataId", "当前异常记录序号" }
            };
            return conversionList;
        }
    }
}
