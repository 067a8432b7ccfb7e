using System;
using Newtonsoft.Json;
namespace RALNOZA.Base.Client
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class UserOrganizationUnits 
    {
        [JsonProperty("userId")]
        public System.Guid UserId { get; set; }
        
        [JsonProperty("organizationUnitId")]
        public System.Guid OrganizationUnitId { get; set; }
        
        [JsonProperty("creationTime", Required = Required.Default)]
        public System.DateTime? CreationTime { get; set; }
        
        [JsonProperty("creatorId", Required = Required.Default)]
        public System.Guid? CreatorId { get; set; }
        
        [JsonProperty("tenantId", Required = Required.Default)]
        public System.Guid? TenantId { get; set; }
        
        [JsonProperty("organizationUnit", Required = Required.Default)]
        public OrganizationUnits OrganizationUnit { get; set; }
        
        [JsonProperty("user", Required = Required.Default)]
        public Users User { get; set; }
    }
}
