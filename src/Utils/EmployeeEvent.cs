using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 员工事件
    /// </summary>
    public class EmployeeEvent
    {
        /// <summary>
        /// 事件Id
        /// </summary>
        public string EventId { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 事件类型
        /// </summary>
        public EventType EventType { get; set; }
        /// <summary>
        /// 发生时间
        /// </summary>
        public DateTime? CreationTime { get; set; }
    }
}
