using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class OrganizationUnitRoles
{
    [Newtonsoft.Json.JsonProperty("roleId", Required = Newtonsoft.Json.Required.Default)]
    public Guid RoleId { get; set; }
    [Newtonsoft.Json.JsonProperty("organizationUnitId", Required = Newtonsoft.Json.Required.Default)]
    public Guid OrganizationUnitId { get; set; }
    [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? CreationTime { get; set; }
    [Newtonsoft.Json.JsonProperty("creatorId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? CreatorId { get; set; }
    [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? TenantId { get; set; }
    [Newtonsoft.Json.JsonProperty("organizationUnit", Required = Newtonsoft.Json.Required.Default)]
    public OrganizationUnits OrganizationUnit { get; set; }
    [Newtonsoft.Json.JsonProperty("role", Required = Newtonsoft.Json.Required.Default)]
    public Roles Role { get; set; }
}
