namespace RALNOZA.Utils
{
    /// <summary>
    /// 标签类型
    /// </summary>
    public enum TagType
    {
        /// <summary>
        /// 黑名单
        /// </summary>
        BlackList,

        /// <summary>
        /// 预备名单
        /// </summary>
        ReservedPerson,

        /// <summary>
        /// 白名单
        /// </summary>
        WhiteList,

        /// <summary>
        /// 批准
        /// </summary>
        Approved,

        /// <summary>
        /// 拒绝
        /// </summary>
        Quit,

        /// <summary>
        /// 高风险
        /// </summary>
        RiskLevelHigh,

        /// <summary>
        /// 中等风险
        /// </summary>
        RiskLevelMedium,

        /// <summary>
        /// 低风险
        /// </summary>
        RiskLevelLow,
    }
}
