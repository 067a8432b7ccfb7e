using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class AreaModelCsDistrict
{
    [Newtonsoft.Json.JsonProperty("adcode", Required = Newtonsoft.Json.Required.Default)]
    public string Adcode { get; set; }
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
    public string Name { get; set; }
    [Newtonsoft.Json.JsonProperty("center", Required = Newtonsoft.Json.Required.Default)]
    public string Center { get; set; }
    [Newtonsoft.Json.JsonProperty("level", Required = Newtonsoft.Json.Required.Default)]
    public string Level { get; set; }
}
