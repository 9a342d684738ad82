namespace LogFactory.Model
{
    /// <summary>
    /// 维护类型
    /// </summary>
    public enum MaintainType
    {
        /// <summary>
        /// Location records use the plain resource number; Channel records add a channel suffix.
        /// </summary>
        Location,
        Channel,
    }
}
