using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// IEmergencyContactById
    /// </summary>
    public interface IEmergencyContactById
    {
        /// <summary>
        /// EmergencyId
        /// </summary>
        public Guid? EmergencyId { get; set; }

        /// <summary>
        /// EmergencyContactInfo
        /// </summary>
        EmergencyContactInfo EmergencyContactInfo { get; set; }
    }
}
