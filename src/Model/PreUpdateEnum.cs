namespace LogFactory.Model
{
    /// <summary>
    /// The two ways a preloaded update file is delivered.
    /// </summary>
    public enum PreUpdateModeEnum
    {
        TFTP,
        FullFile
    }

    public enum PreUpdateEnum
    {
        None, //还未发送
        Booked, //已经被预定
        Updating, //正在升级
        Complete, //成功
        /// <summary>
        /// Error means the update did not succeed within the allowed time.
        /// </summary>
        Error, //一定时间内没有成功升级
    }
}
