namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 员工银行信息
    /// </summary>
    public interface IBankCard
    {
        /// <summary>
        /// IdCardNo
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// BankInfo
        /// </summary>
        public BankInfo[] BankInfo { get; set; }
    }
}
