/*
 * Holds a provider record as a Guid identifier plus its ProvidersInfo details.
 */
using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class Providers
    {
        public Guid Id { get;set; }

        public ProvidersInfo ProvidersInfo { get; set; }

    }
}
