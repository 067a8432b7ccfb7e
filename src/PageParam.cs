using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class PageParam
{
    [Newtonsoft.Json.JsonProperty("fields", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<string> Fields { get; set; }
    [Newtonsoft.Json.JsonProperty("key", Required = Newtonsoft.Json.Required.Default)]
    public string Key { get; set; }
    [Newtonsoft.Json.JsonProperty("skipCount", Required = Newtonsoft.Json.Required.Default)]
    public int SkipCount { get; set; }
    [Newtonsoft.Json.JsonProperty("maxResultCount", Required = Newtonsoft.Json.Required.Default)]
    public int MaxResultCount { get; set; }
    [Newtonsoft.Json.JsonProperty("startTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? StartTime { get; set; }
    [Newtonsoft.Json.JsonProperty("endTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? EndTime { get; set; }
}
