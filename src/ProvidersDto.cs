using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 供应商表
    /// </summary>
    public class ProvidersDto:IProviders
    {
        /// <summary>
        /// 供应商id
        /// </summary>
        public Guid ProviderId { get; set; }
        /// <summary>
        /// 供应商信息
        /// </summary>
        public ProvidersInfo ProvidersInfo { get; set; }
    }
}
