namespace RALNOZA.Utils
{
    /// <summary>
    /// 数据来源
    /// </summary>
    public enum EmployeeExtendSource
    {
        /// <summary>
        /// 平台录入
        /// </summary>
        Platform,

        /// <summary>
        /// 员工提交
        /// </summary>
        Employee,
    }
}
