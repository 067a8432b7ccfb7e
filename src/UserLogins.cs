using System;
using Newtonsoft.Json;
namespace RALNOZA.Base.Client
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class UserLogins 
    {
        [JsonProperty("userId")]
        public System.Guid UserId { get; set; }
        
        [JsonProperty("loginProvider")]
        public string LoginProvider { get; set; }
        
        [JsonProperty("tenantId", Required = Required.Default)]
        public System.Guid? TenantId { get; set; }
        
        [JsonProperty("providerKey")]
        public string ProviderKey { get; set; }
        
        [JsonProperty("providerDisplayName", Required = Required.Default)]
        public string ProviderDisplayName { get; set; }
        
        [JsonProperty("user", Required = Required.Default)]
        public Users User { get; set; }
    }
}
