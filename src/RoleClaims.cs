using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class RoleClaims
{
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
    public Guid Id { get; set; }
    [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? TenantId { get; set; }
    [Newtonsoft.Json.JsonProperty("claimType", Required = Newtonsoft.Json.Required.Default)]
    public string ClaimType { get; set; }
    [Newtonsoft.Json.JsonProperty("claimValue", Required = Newtonsoft.Json.Required.Default)]
    public string ClaimValue { get; set; }
    [Newtonsoft.Json.JsonProperty("roleId", Required = Newtonsoft.Json.Required.Default)]
    public Guid RoleId { get; set; }
    [Newtonsoft.Json.JsonProperty("role", Required = Newtonsoft.Json.Required.Default)]
    public Roles Role { get; set; }
}
