using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 时间范围
    /// </summary>
    public interface ITime
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }
    }
}
