using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class ReportDetail
{
    [Newtonsoft.Json.JsonProperty("storeId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? StoreId { get; set; }
    [Newtonsoft.Json.JsonProperty("storeName", Required = Newtonsoft.Json.Required.Default)]
    public string StoreName { get; set; }
    [Newtonsoft.Json.JsonProperty("partId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? PartId { get; set; }
    [Newtonsoft.Json.JsonProperty("partName", Required = Newtonsoft.Json.Required.Default)]
    public string PartName { get; set; }
    [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? UserId { get; set; }
    [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default)]
    public string UserName { get; set; }
    [Newtonsoft.Json.JsonProperty("customerId", Required = Newtonsoft.Json.Required.Default)]
    public Guid CustomerId { get; set; }
    [Newtonsoft.Json.JsonProperty("customerName", Required = Newtonsoft.Json.Required.Default)]
    public string CustomerName { get; set; }
    [Newtonsoft.Json.JsonProperty("date", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? Date { get; set; }
    [Newtonsoft.Json.JsonProperty("eventType", Required = Newtonsoft.Json.Required.Default)]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public EventType EventType { get; set; }
    [Newtonsoft.Json.JsonProperty("salaryType", Required = Newtonsoft.Json.Required.Default)]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public SalaryType SalaryType { get; set; }
    [Newtonsoft.Json.JsonProperty("idcardNo", Required = Newtonsoft.Json.Required.Default)]
    public string IdCardNo { get; set; }
    [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? CreationTime { get; set; }
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
    public Guid Id { get; set; }
    public string JobName { get; set; }
}
