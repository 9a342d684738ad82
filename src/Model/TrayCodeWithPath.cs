/*
 * Links a tray to a path for one device at a time. BaseDAO maps every property to a column of the
 * same name.
 */
using System;

namespace LogFactory.Model
{
    /// <summary>
    /// 上下料路径记录
    /// </summary>
    public class TrayCodeWithPath
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public string TrayCode { get; set; }
        public string Path { get; set; }
        public DateTime StateTime { get; set; }
    }
}
