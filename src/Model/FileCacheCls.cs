/*
 * Holds one cached file's path, bytes and CRC value, plus its last-used time and use count.
 */
using System;

namespace LogFactory.Model
{
    public class FileCacheCls
    {
        public string Path { get; set; }
        public uint CrcValue { get; set; }
        public byte[] FileBytes { get; set; }
        public DateTime LastUsedTime { get; set; }
        public int UsedTimes { get; set; }
    }
}
