using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 供应商
    /// </summary>
    public interface IProviders
    {
        /// <summary>
        /// 供应商Id
        /// </summary>
        public Guid ProviderId { get; set; }
        /// <summary>
        /// 供应商信息
        /// </summary>
        public ProvidersInfo ProvidersInfo { get; set; }
    }
}
