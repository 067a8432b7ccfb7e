using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class ReportListParam
{
    [Newtonsoft.Json.JsonProperty("startTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? StartTime { get; set; }
    [Newtonsoft.Json.JsonProperty("endTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? EndTime { get; set; }
    [Newtonsoft.Json.JsonProperty("customerId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? CustomerId { get; set; }
    [Newtonsoft.Json.JsonProperty("partId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? PartId { get; set; }
    [Newtonsoft.Json.JsonProperty("storeId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? StoreId { get; set; }
    [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? UserId { get; set; }
    [Newtonsoft.Json.JsonProperty("eventType", Required = Newtonsoft.Json.Required.Default, ItemConverterType = typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public ICollection<EventType> EventType { get; set; }
}
