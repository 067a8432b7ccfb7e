using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class RolesPagedResultDto
{
    [Newtonsoft.Json.JsonProperty("totalCount", Required = Newtonsoft.Json.Required.Default)]
    public int TotalCount { get; set; }
    [Newtonsoft.Json.JsonProperty("pageSize", Required = Newtonsoft.Json.Required.Default)]
    public int PageSize { get; set; }
    [Newtonsoft.Json.JsonProperty("totalPage", Required = Newtonsoft.Json.Required.Default)]
    public int TotalPage { get; set; }
    [Newtonsoft.Json.JsonProperty("currPage", Required = Newtonsoft.Json.Required.Default)]
    public int CurrPage { get; set; }
    [Newtonsoft.Json.JsonProperty("items", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<Roles> Items { get; set; }
}
