namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 紧急联系人
    /// </summary>
    public interface IEmergencyContact
    {
        /// <summary>
        /// 身份证
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// 紧急联系人
        /// </summary>
        public EmergencyContactInfo[] EmergencyContactInfo { get; set; }
    }
}
