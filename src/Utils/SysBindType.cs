namespace RALNOZA.Utils
{
    /// <summary>
    /// 系统绑定类型
    /// </summary>
    public enum SysBindType
    {
        /// <summary>
        /// 不绑定
        /// </summary>
        None,

        /// <summary>
        /// 平台
        /// </summary>
        Platform,
    }
}
