using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 通讯用户账户
    /// </summary>
    public interface IImUser
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 通讯账户
        /// </summary>
        public ImUser IMUser { get; set; }
    }
}
