namespace RALNOZA.Utils
{
    /// <summary>
    /// 结算方式
    /// </summary>
    public enum SalaryType
    {
        /// <summary>
        /// 小时工
        /// </summary>
        Hourly,

        /// <summary>
        /// 月薪
        /// </summary>
        Monthly,
    }
}
