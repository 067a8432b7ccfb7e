namespace RALNOZA.Base.Client
{
    /// <summary>
    /// IIDCardNoDto
    /// </summary>
    public interface IIDCardNoDto
    {
        /// <summary>
        /// 身份证
        /// </summary>
        public string[] IDCardNo { get; set; }

        /// <summary>
        /// IsDeleted
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
