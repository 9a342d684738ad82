/*
 * Caches file contents by path in a static list shared by all callers. On the first request for a
 * path, ReadFile reads the whole file in 1024-byte chunks, computes a CRC32 with ValidHelper and
 * stores both. Later requests for that path return the stored entry without reading the file
 * again, so later changes to the file are not picked up.
 */
using LA_05_00_PublicPara.Model;
using LogFactory.DAO;
using LogFactory.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LogFactory.Controller
{
    public class PreUpdateController
    {
        static List<FileCacheCls> _fileList = new List<FileCacheCls>();

        public static FileCacheCls ReadFile(string path)
        {
            // The lock covers both lookup and insert, so two threads asking for the same path add
            // only one entry.
            lock(_fileList)
            {
                var one = _fileList.FirstOrDefault(o => o.Path == path);
                if (one == null)
                {
                    var list = new List<byte>();
                    using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    using (var br = new BinaryReader(fs))
                    {
                        byte[] bytes;
                        while ((bytes = br.ReadBytes(1024)).Length != 0)
                        {
                            list.AddRange(bytes);
                        }
                    }
                    var crc = ValidHelper.CRC32(list.ToArray());
                    one = new FileCacheCls() { Path = path, CrcValue = crc, FileBytes = list.ToArray(), LastUsedTime = DateTime.Now };
                    _fileList.Add(one);
                }
                return one;
            }
        }
    }
}
