using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// IEventId
    /// </summary>
    public interface IEventId
    {
        /// <summary>
        /// EventId
        /// </summary>
        public Guid EventId { get; set; }

        /// <summary>
        /// Events
        /// </summary>
        public EmployeeEvent[] Events { get; set; }
    }
}
