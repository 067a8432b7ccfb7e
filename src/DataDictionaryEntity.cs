using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class DataDictionaryEntity
{
    [Newtonsoft.Json.JsonProperty("dataType", Required = Newtonsoft.Json.Required.Default)]
    public DataType DataType { get; set; }
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
    public string Name { get; set; }
    [Newtonsoft.Json.JsonProperty("value", Required = Newtonsoft.Json.Required.Default)]
    public string Value { get; set; }
}
