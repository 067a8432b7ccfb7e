namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 运维平台客户端服务配置
    /// </summary>
    public class AlPlateformServiceSettings
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 服务密钥
        /// </summary>
        public string ServiceKey { get; set; }
    }
}
