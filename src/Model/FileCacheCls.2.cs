using System;

namespace LogFactory.Model
{
    public class FileCacheCls
    {
        public string Path { get; set; }
        /// <summary>
        /// CRC32 of FileBytes, computed once when the file is cached.
        /// </summary>
        public uint CrcValue { get; set; }
        public byte[] FileBytes { get; set; }
        public DateTime LastUsedTime { get; set; }
        public int UsedTimes { get; set; }
    }
}
