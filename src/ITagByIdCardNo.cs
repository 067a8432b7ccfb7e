namespace RALNOZA.Base.Client
{
    /// <summary>
    /// Tags looked up by ID card number rather than by user Id.
    /// </summary>
    public interface ITagByIdCardNo
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// 标签列表
        /// </summary>
        public TagInfo[] Tags { get; set; }
    }
}
