using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 消息Dto
    /// </summary>
    public class MsgDto
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid[] UserIds { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message { get; set; }
    }
}
