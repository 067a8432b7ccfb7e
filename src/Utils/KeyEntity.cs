using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 带主键的实体
    /// </summary>
    public class KeyEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }
    }
}
