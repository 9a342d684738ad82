/*
 * A plain row that BaseDAO maps to a MesProcess table, with Id serving as the key for Select and
 * Delete.
 */
using System;

namespace LogFactory.Model
{
    /// <summary>
    /// MES交互过程记录
    /// </summary>
    public class MesProcess
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public string Message { get; set; }
        public DateTime StateTime { get; set; }
    }
}
