/*
 * Records one flow operation: its name, the previous and new flow names, when it happened and the
 * user id. BaseDAO stores every property as a column.
 */
using System;
using System.Collections.Generic;

namespace LogFactory.Model
{
    /// <summary>
    /// 流程操作记录
    /// </summary>
    public class Record_FlowOperation
    {
        public int Id { get; set; }
        public string OperationName { get; set; }
        public string PreFlowName { get; set; }
        public string SufFlowName { get; set; }
        public DateTime OperationTime { get; set; }
        public string UserId { get; set; }

        /// <summary>
        /// Keys match the six property names so that a grid can swap in the display headers. A new
        /// dictionary is built on each call.
        /// </summary>
        public static Dictionary<string, string> GetHeadText()
        {
            Dictionary<string, string> conversionList = new Dictionary<string, string>
            {
                { "Id", "序号" },
                { "OperationName", "操作名称" },
                { "PreFlowName", "原流程名" },
                { "SufFlowName", "新流程名" },
                { "OperationTime", "操作时间" },
                { "UserId", "用户卡号" }
            };
            return conversionList;
        }
    }
}
