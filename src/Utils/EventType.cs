namespace RALNOZA.Utils
{
    /// <summary>
    /// 员工事件类型
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// 入职
        /// </summary>
        Entry,

        /// <summary>
        /// 调岗
        /// </summary>
        Transfer,

        /// <summary>
        /// 离职
        /// </summary>
        Leave,
    }
}
