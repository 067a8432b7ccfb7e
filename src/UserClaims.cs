using System;
using Newtonsoft.Json;

namespace RALNOZA.Base.Client
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class UserClaims 
    {
        [JsonProperty("id")]
        public System.Guid Id { get; set; }
        
        [JsonProperty("tenantId", Required = Required.Default)]
        public System.Guid? TenantId { get; set; }
        
        [JsonProperty("claimType")]
        public string ClaimType { get; set; }
        
        [JsonProperty("claimValue", Required = Required.Default)]
        public string ClaimValue { get; set; }
        
        [JsonProperty("userId")]
        public System.Guid UserId { get; set; }
        
        [JsonProperty("user", Required = Required.Default)]
        public Users User { get; set; }
    }
}
