namespace RALNOZA.Utils
{
    /// <summary>
    /// 合同类型
    /// </summary>
    public enum ContractType
    {
        /// <summary>
        /// 劳动合同
        /// </summary>
        Labor,

        /// <summary>
        /// 劳务合同
        /// </summary>
        Service,
    }
}
