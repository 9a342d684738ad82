namespace LogFactory
{
    /// <summary>
    /// 日志文件夹位置
    /// </summary>
    public enum EnumLogFolder
    {
        /// <summary>
        /// Names the log folder that entries are written to.
        /// </summary>
        Debug,
        Error
    }

    /// <summary>
    /// 日志种类
    /// </summary>
    public enum EnumLogLevel
    {
        /// <summary>
        /// All and Off bound the range, with the real levels between them in order of increasing
        /// severity.
        /// </summary>
        All,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off,
    }
}
