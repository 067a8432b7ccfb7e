namespace RALNOZA.Utils
{
    /// <summary>
    /// 银行卡状态
    /// </summary>
    public enum BankStatusType
    {
        /// <summary>
        /// 有效
        /// </summary>
        Valid,

        /// <summary>
        /// 无效
        /// </summary>
        Invalid,
    }
}
