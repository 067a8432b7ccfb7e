using System;
using RALNOZA.Utils;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 身份证信息
    /// </summary>
    public class IdCardNoDto
    {
        /// <summary>
        /// 主键(PlatformUserStatusDto.Id)
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 身份证信息
        /// </summary>
        public IdCard IdCard { get; set; }
    }
}
