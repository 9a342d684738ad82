/*
 * One work-state entry for a device. Id serves as the key for BaseDAO's Select and Delete.
 */
using System;

namespace LogFactory.Model
{
    /// <summary>
    /// 工作状态记录
    /// </summary>
    public class WorkStateIo
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public string WorkState { get; set; }
        public DateTime StateTime { get; set; }
    }
}
