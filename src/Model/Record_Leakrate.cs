/*
 * Records one leak-rate test on a tray at a device: a numeric leak value, an integer NG flag, a
 * message and the time. A static method maps each property name to a display label.
 */
using System;
using System.Collections.Generic;

namespace LogFactory.Model
{
    public class Record_Leakrate
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public string TrayCode { get; set; }
        /// <summary>
        /// An int rather than a bool, so it can hold more than two states. Its label names it the
        /// leak-test marker.
        /// </summary>
        public int NGFlag { get; set; }
        public string Message { get; set; }

        public float Value { get; set; }
        public DateTime StateTime { get; set; }

        /// <summary>
        /// Returns a freshly built dictionary on each call; Value is labelled as the leak-rate
        /// value.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "ResourceNumber", "设备编号" },
                { "TrayCode", "托盘号" },
                { "Message", "信息" },
                { "Value", "漏率值" },
               {"NGFlag","测漏标记" },
                { "StateTime", "时间" }


            };
            return conversionList;
        }

    }

}
