/*
 * One change of a device's flow state. BaseDAO stores IsAuto directly as a primitive bool, and
 * StateTime unchanged.
 */
using System;

namespace LogFactory.Model
{
    /// <summary>
    /// 设备流程状态变化记录
    /// </summary>
    public class Record_WorkFlow
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public string TrayCode { get; set; }
        public string Message { get; set; }
        public bool IsAuto { get; set; }
        public DateTime StateTime { get; set; }
    }
}
