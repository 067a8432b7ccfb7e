using System;
using Newtonsoft.Json;

namespace RALNOZA.Base.Client
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class UserRoles 
    {
        [JsonProperty("userId")]
        public System.Guid UserId { get; set; }
        
        [JsonProperty("roleId")]
        public System.Guid RoleId { get; set; }
        
        [JsonProperty("tenantId", Required = Required.Default)]
        public System.Guid? TenantId { get; set; }
        
        [JsonProperty("role", Required = Required.Default)]
        public Roles Role { get; set; }
        
        [JsonProperty("user", Required = Required.Default)]
        public Users User { get; set; }
    }
}
