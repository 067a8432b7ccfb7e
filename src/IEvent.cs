using RALNOZA.Utils;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 事件事件接口
    /// </summary>
    public interface IEvent
    {
        /// <summary>
        /// 员工
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// 员工信息
        /// </summary>
        public EmployeeEvent[] Events { get; set; }
    }
}
