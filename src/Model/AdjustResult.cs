/*
 * Records one calibration outcome: the calibration tool type, the remote unit and channel, whether
 * it succeeded and when. A static method maps property names to Chinese display labels.
 */
using System;
using System.Collections.Generic;
using LA_02_10_EnumCls;

namespace LogFactory.Model
{
    public class AdjustResult
    {
        public int Id { get; set; }
        public AdjustToolTypeEnum AdjustType { get; set; }

        public string RemoteNumber { get; set; }
        /// <summary>
        /// The column label marks channel 0 as whole-device calibration, not a single channel.
        /// </summary>
        public int ChannelNumber { get; set; }
        public bool IsSuccess { get; set; }
        public DateTime AdjustTime { get; set; }
        /// <summary>
        /// Builds a fresh dictionary on every call, so a caller can edit the result without
        /// affecting later calls.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "AdjustType", "校准类型" },
                { "RemoteNumber", "远程编号" },
                { "ChannelNumber", "通道号(0-整体校准)" },
                { "IsSuccess", "校准结果" },
                { "AdjustTime", "校准时间" }

            };
            return conversionList;
        }
    }
}
