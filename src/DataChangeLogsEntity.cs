using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class DataChangeLogsEntity
{
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
    public Guid Id { get; set; }
    [Newtonsoft.Json.JsonProperty("dataId", Required = Newtonsoft.Json.Required.Default)]
    public string DataId { get; set; }
    [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default)]
    public string UserName { get; set; }
    [Newtonsoft.Json.JsonProperty("logInfos", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<LogInfo> LogInfos { get; set; }
    [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? CreationTime { get; set; }
}
