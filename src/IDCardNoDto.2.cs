namespace RALNOZA.Base.Client
{
    /// <summary>
    /// IDCardNoDto
    /// </summary>
    public class IDCardNoDto
    {
        /// <summary>
        /// IDCardNo
        /// </summary>
        public string[] IDCardNo { get; set; }

        /// <summary>
        /// IsDeleted
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
