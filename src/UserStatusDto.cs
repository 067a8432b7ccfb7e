using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserStatusDto: IUserStatus
    {
        /// <summary>
        /// 账号
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 用户是否设置了密码
        /// </summary>
        public bool PasswordStatus { get; set; }
    }
}
