using RALNOZA.Utils;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 身份证基础信息
    /// </summary>
    public interface IIdCard
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCardNo { get; set; }
        /// <summary>
        /// 身份证信息
        /// </summary>
        public IdCard Card { get; set; }
    }
}
