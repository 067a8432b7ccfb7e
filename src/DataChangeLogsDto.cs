using System;
using Newtonsoft.Json;
using RALNOZA.Utils;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 数据变更日志
    /// </summary>
    public class DataChangeLogsDto : KeyEntity
    {
        /// <summary>
        /// 操作人
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 故障提交信息ID
        /// </summary>
        public string DataId { get; set; }
        /// <summary>
        /// 文件变更状态
        /// </summary>
        [JsonIgnore]
        public string Logs { get; protected set; }
        /// <summary>
        /// 文件变更状态
        /// </summary>
        public LogInfo[] LogInfos { get => Logs.IsNotNullOrEmpty()? Logs.ToObject<LogInfo[]>():null; set { if (value.IsNullOrEmpty()) throw new ArgumentNullException("参数不能为空");  Logs = JsonExtension.ToJson(value, false); } }
        /// <summary>
        /// 初始化
        /// </summary>
        public DataChangeLogsDto() { }
    }
}
