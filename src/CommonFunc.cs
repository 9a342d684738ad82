/*
 * Small static helpers with no shared state: parsing and ordering a pair of bound strings,
 * swapping two variables, finding a run of elements inside an array, and cloning an object by an
 * XML round trip in memory.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using LA_05_00_PublicPara;

namespace LogFactory
{
    public class CommonFunc
    {
        /// <summary>
        /// 检查上限值和下限值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lowStr"></param>
        /// <param name="upStr"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool CheckLowUp<T>(string lowStr, string upStr, out string msg, out T[] arr) where T : struct, IComparable
        {
            // Both strings go through Convert.ChangeType, which follows the current culture. Equal
            // bounds pass, and only an upper value below the lower one fails. Example for int:
            // "10" and "5" fill arr with 10 and 5 and return false with the message set. Text that
            // cannot be converted returns false with the converter's message, and arr keeps
            // defaults for the values not reached.
            bool result = true;
            msg = "";
            arr = new T[2];
            try
            {
                var low = (T)Convert.ChangeType(lowStr, typeof(T));
                var up = (T)Convert.ChangeType(upStr, typeof(T));
                arr[0] = low;
                arr[1] = up;
                if (up.CompareTo(low) < 0)
                {
                    result = false;
                    msg = "上限值必须大于下限值";
                }

            }
            catch (Exception ex)
            {
                msg = ex.Message;
                result = false;
            }

            return result;
        }
        T GetValue<T>(string str) where T : struct
        {
            return (T)Convert.ChangeType(str, typeof(T));
        }

        /// <summary>
        /// 交换两个变量
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        public static void Exchange<T>(ref T t1, ref T t2)
        {
            T temp = t1;
            t1 = t2;
            t2 = temp;
        }



        /// <summary>
        /// 查找子数组中第一个元素在原始数组中第一次出现的位置，从startIndex开始查找
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">原始数组</param>
        /// <param name="find">被查找的数组</param>
        /// <param name="startIndex">开始查找位置</param>
        /// <returns></returns>
        public static int ArrayIndexOf<T>(T[] source, T[] find, int startIndex = 0)
        {
            if (source == null || source.Length < 1 || find == null || find.Length < 1 || source.Length < find.Length)
                return -1;
            // Each candidate is a position of find's first element. The run starting there is
            // copied out and compared whole, and the search resumes one past that position.
            // Example: source 1,2,1,3 and find 1,3 try position 0 (run 1,2) and then position 2
            // (run 1,3), returning 2. A candidate too close to the end for the whole run ends the
            // search with -1.
            int findIndex = Array.IndexOf(source, find[0], startIndex);
            while (findIndex != -1)
            {
                if (source.Length >= findIndex + find.Length)
                {
                    T[] findedTemp = new T[find.Length];
                    Array.Copy(source, findIndex, findedTemp, 0, findedTemp.Length);
                    if (findedTemp.SequenceEqual(find))
                        break;
                    findIndex = Array.IndexOf(source, find[0], findIndex + 1);
                }
                else
                    findIndex = -1;
            }
            return findIndex;
        }



        /// <summary>
        /// 通过XML序列化进行深拷贝
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCopy<T>(T obj)
        {
            // XmlSerializer rebuilds only public read-write fields and properties, so other state
            // in T comes back at its default. The result is built fresh from the XML text.
            object retval;
            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer xml = new XmlSerializer(typeof(T));
                xml.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                retval = xml.Deserialize(ms);
                ms.Close();
            }
            return (T)retval;
        }
    }
}
