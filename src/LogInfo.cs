using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class LogInfo
{
    [Newtonsoft.Json.JsonProperty("key", Required = Newtonsoft.Json.Required.Default)]
    public string Key { get; set; }
    [Newtonsoft.Json.JsonProperty("oldValue", Required = Newtonsoft.Json.Required.Default)]
    public string OldValue { get; set; }
    [Newtonsoft.Json.JsonProperty("newValue", Required = Newtonsoft.Json.Required.Default)]
    public string NewValue { get; set; }
}
