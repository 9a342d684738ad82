/*
 * One alarm on one channel. Record_DeviceErrorDAO groups these by ChannelNumber and orders them by
 * ErrorTime, then Id.
 */
using System;

namespace LogFactory.Model
{
    /// <summary>
    /// 设备通道报警记录
    /// </summary>
    public class Record_DeviceError
    {
        public int Id { get; set; }
        public string ResourceNumber { get; set; }
        public int ChannelNumber { get; set; }
        public string Message { get; set; }
        public DateTime ErrorTime { get; set; }
    }
}
