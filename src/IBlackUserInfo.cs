namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 黑名单查询
    /// </summary>
    public interface IBlackUserInfo
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// 是否黑名单
        /// </summary>
        public BlackUserInfo BlackUserInfo { get; set; }
    }
}
