/*
 * Records one tray's stay at a device: when it entered and left, the work UID, and counts of cells
 * started, completed, good and bad. The constructor stamps both times with the current local time.
 * A static method maps property names to Chinese column labels.
 */
using System;
using System.Collections.Generic;

namespace LogFactory.Model
{
    public class Record_TrayInOut
    {
        public int Id { get; set; }
        /// <summary>
        /// 设备编号
        /// </summary>
        public string ResourceNumber { get; set; }
        /// <summary>
        /// 托盘号
        /// </summary>
        public string TrayCode { get; set; }
        public string WorkUid { get; set; }
        /// <summary>
        /// 托盘投入时间
        /// </summary>
        public DateTime InTime { get; set; }
        /// <summary>
        /// 托盘离开时间
        /// </summary>
        public DateTime OutTime { get; set; }
        /// <summary>
        /// The labels name these counts as input (StartNum), output (CompleteNum), good (OkNum) and
        /// bad (NgNum).
        /// </summary>
        public int StartNum { get; set; }
        public int CompleteNum { get; set; }
        public int OkNum { get; set; }
        public int NgNum { get; set; }

        /// <summary>
        /// Both times start as the same DateTime.Now reading, taken twice, so they are never the
        /// DateTime default. OutTime equals InTime, give or take a few ticks, until it is set to
        /// the real exit time.
        /// </summary>
        public Record_TrayInOut()
        {
            InTime = DateTime.Now;
            OutTime = DateTime.Now;
        }

        /// <summary>
        /// Returns a new dictionary on each call, keyed by the exact property names; InTime and
        /// OutTime are labelled as in-storage and out-of-storage time.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "ResourceNumber", "设备编号" },
                { "TrayCode", "托盘号" },
                { "WorkUid", "工作序列号" },
                { "InTime", "进库时间" },
                { "OutTime", "出库时间" },
                { "StartNum", "投入" },
                { "CompleteNum", "产出" },
                { "OkNum", "良品" },
                { "NgNum", "坏品" }
            };
            return conversionList;
        }
    }
}
