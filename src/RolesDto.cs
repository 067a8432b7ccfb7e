using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class RolesDto
{
    [Newtonsoft.Json.JsonProperty("menuIdList", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<string> MenuIdList { get; set; }
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
    public Guid Id { get; set; }
    [Newtonsoft.Json.JsonProperty("extraProperties", Required = Newtonsoft.Json.Required.Default)]
    public string ExtraProperties { get; set; }
    [Newtonsoft.Json.JsonProperty("concurrencyStamp", Required = Newtonsoft.Json.Required.Default)]
    public string ConcurrencyStamp { get; set; }
    [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? TenantId { get; set; }
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
    public string Name { get; set; }
    [Newtonsoft.Json.JsonProperty("normalizedName", Required = Newtonsoft.Json.Required.Default)]
    public string NormalizedName { get; set; }
    [Newtonsoft.Json.JsonProperty("isDefault", Required = Newtonsoft.Json.Required.Default)]
    public bool IsDefault { get; set; }
    [Newtonsoft.Json.JsonProperty("isStatic", Required = Newtonsoft.Json.Required.Default)]
    public bool IsStatic { get; set; }
    [Newtonsoft.Json.JsonProperty("isPublic", Required = Newtonsoft.Json.Required.Default)]
    public bool IsPublic { get; set; }
    [Newtonsoft.Json.JsonProperty("organizationUnitRoles", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<OrganizationUnitRoles> OrganizationUnitRoles { get; set; }
    [Newtonsoft.Json.JsonProperty("roleClaims", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<RoleClaims> RoleClaims { get; set; }
    [Newtonsoft.Json.JsonProperty("userRoles", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<UserRoles> UserRoles { get; set; }
}
