/*
 * One remote interface call with its data, result and timing. IsSuccess is stored directly as a
 * primitive. CallTime and RecoveryTime are non-nullable, so an unset time is stored as
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace LogFactory.Model
{
    /// <summary>
    /// 接口调用记录
    /// </summary>
    public class Record_InterfaceCall
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public string FunctionName { get; set; }
        public string FunctionData { get; set; }
        public string FunctionInfo { get; set; }
        public string UserId { get; set; }
        public string RemoteName { get; set; }
        public bool IsSuccess { get; set; }
        public DateTime CallTime { get; set; }
        public DateTime RecoveryTime { get; set; }

        /// <summary>
        /// Covers all ten properties, mapping each name to its display header. Each call returns a
        /// new dictionary, so callers may change it.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "ResourceNumber", "设备编号" },
                { "FunctionName", "方法名" },
                { "FunctionData", "调用数据" },
                { "FunctionInfo", "方法说明" },
                { "UserId", "用户卡号" },
                { "RemoteName", "远程系统" },
                { "IsSuccess", "是否成功" },
                { "CallTime", "调用时间" },
                { "RecoveryTime", "返回时间" }
            };
            return conversionList;
        }
    }
}
