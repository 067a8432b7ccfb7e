using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class ReportDto
{
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
    public Guid? Id { get; set; }
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
    public string Name { get; set; }
    [Newtonsoft.Json.JsonProperty("items", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<Report> Items { get; set; }
    [Newtonsoft.Json.JsonProperty("receivedCount", Required = Newtonsoft.Json.Required.Default)]
    public int ReceivedCount { get; set; }
    [Newtonsoft.Json.JsonProperty("airborneCount", Required = Newtonsoft.Json.Required.Default)]
    public int AirborneCount { get; set; }
}
