using LogFactory.DAO;

namespace LogFactory.Controller
{
    /// <summary>
    /// 设备维护控制器
    /// </summary>
    public static class MaintainController
    {
        /// <summary>
        /// 根据设备号获取正在维护的维护记录ID
        /// </summary>
        /// <param name="remoteNumber"></param>
        /// <returns></returns>
        public static string GetMaintainId(string remoteNumber)
        {
            // Each device number has one cache key, remoteNumber + "_maintainId", so a device
            // tracks only one open record at a time.
            var id = CacheDic.GetValue(remoteNumber + "_maintainId");
            // A missing entry comes back as an empty string, never null, and Exists relies on
            // that.
            return id == null ? string.Empty : id.ToString();
        }

        /// <summary>
        /// 记录是否存在
        /// </summary>
        /// <param name="remoteNumber"></param>
        /// <returns></returns>
        public static bool Exists(string remoteNumber)
        {
            return !string.IsNullOrEmpty(GetMaintainId(remoteNumber));
        }

        /// <summary>
        /// 记录设备正在维护的记录ID
        /// </summary>
        /// <param name="remoteNumber"></param>
        /// <param name="maintainId"></param>
        public static void Save(string remoteNumber, string maintainId)
        {
            // Saving again overwrites the earlier id for the same device.
            CacheDic.AddOrUpdate(remoteNumber + "_maintainId", maintainId);
        }
    }
}
