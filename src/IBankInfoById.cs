using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// IBankInfoById
    /// </summary>
    public interface IBankInfoById
    {
        /// <summary>
        /// BankId
        /// </summary>
        public Guid? BankId { get; set; }

        /// <summary>
        /// BankInfo
        /// </summary>
        BankInfo BankInfo { get; set; }
    }
}
