using System;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// A caller's object keyed by user, bank or contact id, to be filled by the client.
    /// </summary>
    public class Account : IUsers, IUserStatus, IImUser, ITag, IBankInfoById, IEmergencyContactById
    {
        public Guid? UserId { get; set; }
        public UsersDto User { get; set; }
        public bool PasswordStatus { get; set; }
        public ImUser IMUser { get; set; }
        public string TheUserId => UserId?.ToString();
        public TagInfo[] Tags { get; set; }
        public Guid? BankId { get; set; }
        public BankInfo BankInfo { get; set; }
        public Guid? EmergencyId { get; set; }
        public EmergencyContactInfo EmergencyContactInfo { get; set; }
    }
}
