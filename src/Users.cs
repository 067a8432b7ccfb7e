using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RALNOZA.Base.Client
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
    public class Users 
    {
        [JsonProperty("extraProperties")]
        public string ExtraProperties { get; set; }
        [JsonProperty("concurrencyStamp")]
        public string ConcurrencyStamp { get; set; }
        [JsonProperty("isDeleted")]
        public bool IsDeleted { get; set; }
        [JsonProperty("deleterId", Required = Required.Default)]
        public Guid? DeleterId { get; set; }
        [JsonProperty("deletionTime", Required = Required.Default)]
        public DateTime? DeletionTime { get; set; }
        
        [JsonProperty("tenantId", Required = Required.Default)]
        public System.Guid? TenantId { get; set; }
        
        [JsonProperty("userName")]
        public string UserName { get; set; }
        
        [JsonProperty("normalizedUserName")]
        public string NormalizedUserName { get; set; }
        
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("surname", Required = Required.Default)]
        public string Surname { get; set; }
        
        [JsonProperty("email")]
        public string Email { get; set; }
        
        [JsonProperty("normalizedEmail")]
        public string NormalizedEmail { get; set; }
        
        [JsonProperty("emailConfirmed")]
        public bool EmailConfirmed { get; set; }
        
        [JsonProperty("passwordHash", Required = Required.Default)]
        public string PasswordHash { get; set; }
        
        [JsonProperty("securityStamp", Required = Required.Default)]
        public string SecurityStamp { get; set; }
        
        [JsonProperty("phoneNumber", Required = Required.Default)]
        public string PhoneNumber { get; set; }
        
        [JsonProperty("phoneNumberConfirmed")]
        public bool PhoneNumberConfirmed { get; set; }
        
        [JsonProperty("twoFactorEnabled")]
        public bool TwoFactorEnabled { get; set; }
        
        [JsonProperty("lockoutEnd", Required = Required.Default)]
        public System.DateTime? LockoutEnd { get; set; }
        
        [JsonProperty("lockoutEnabled")]
        public bool LockoutEnabled { get; set; }
        
        [JsonProperty("accessFailedCount")]
        public int AccessFailedCount { get; set; }
        
        [JsonProperty("roleIdList")]
        public System.Collections.Generic.ICollection<System.Guid> RoleIdList { get; set; }
        
        [JsonProperty("avatar", Required = Required.Default)]
        public string Avatar { get; set; }
        
        [JsonProperty("externalphone", Required = Required.Default)]
        public string ExternalPhone { get; set; }
        
        [JsonProperty("creationTime")]
        public System.DateTime? CreationTime { get; set; }
        
        [JsonProperty("id")]
        public System.Guid Id { get; set; }
    }
}
