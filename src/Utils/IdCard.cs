using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 身份证基础信息
    /// </summary>
    public class IdCard
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Gender Gender { get; set; }
        /// <summary>
        /// 民族
        /// </summary>
        public string NationName { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// 住址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 签发机关
        /// </summary>
        public string Signdate { get; set; }
        /// <summary>
        /// 有效期开始
        /// </summary>
        public DateTime? ValidtermOfStart { get; set; }
        /// <summary>
        /// 有效期结束
        /// </summary>
        public DateTime? ValidtermOfEnd { get; set; }
        /// <summary>
        /// 身份证照片
        /// </summary>
        public string IdCardImages { get; set; }
    }
}
