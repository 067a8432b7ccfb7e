using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class OrganizationUnits
{
    [Newtonsoft.Json.JsonProperty("extraProperties", Required = Newtonsoft.Json.Required.Default)]
    public string ExtraProperties { get; set; }
    [Newtonsoft.Json.JsonProperty("concurrencyStamp", Required = Newtonsoft.Json.Required.Default)]
    public string ConcurrencyStamp { get; set; }
    [Newtonsoft.Json.JsonProperty("isDeleted", Required = Newtonsoft.Json.Required.Default)]
    public bool? IsDeleted { get; set; }
    [Newtonsoft.Json.JsonProperty("deleterId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? DeleterId { get; set; }
    [Newtonsoft.Json.JsonProperty("deletionTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? DeletionTime { get; set; }
    [Newtonsoft.Json.JsonProperty("tenantId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? TenantId { get; set; }
    [Newtonsoft.Json.JsonProperty("parentId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? ParentId { get; set; }
    [Newtonsoft.Json.JsonProperty("code", Required = Newtonsoft.Json.Required.Default)]
    public string Code { get; set; }
    [Newtonsoft.Json.JsonProperty("displayName", Required = Newtonsoft.Json.Required.Default)]
    public string DisplayName { get; set; }
    [Newtonsoft.Json.JsonProperty("parent", Required = Newtonsoft.Json.Required.Default)]
    public OrganizationUnits Parent { get; set; }
    [Newtonsoft.Json.JsonProperty("inverseParent", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<OrganizationUnits> InverseParent { get; set; }
    [Newtonsoft.Json.JsonProperty("organizationUnitRoles", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<OrganizationUnitRoles> OrganizationUnitRoles { get; set; }
    [Newtonsoft.Json.JsonProperty("userOrganizationUnits", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<UserOrganizationUnits> UserOrganizationUnits { get; set; }
    [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? CreationTime { get; set; }
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
    public Guid Id { get; set; }
}
