using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 用户密码
    /// </summary>
    public interface IUserStatus
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 密码状态
        /// </summary>
        public bool PasswordStatus { get; set; }
    }
}
