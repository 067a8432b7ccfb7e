using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 用户应用
    /// </summary>
    public interface IUsers
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 用户信息
        /// </summary>
        public UsersDto User { get; set; }
    }
}
