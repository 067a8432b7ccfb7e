using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class IdentityUserCreateDto
{
    [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default)]
    public string UserName { get; set; }
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
    public string Name { get; set; }
    [Newtonsoft.Json.JsonProperty("surname", Required = Newtonsoft.Json.Required.Default)]
    public string Surname { get; set; }
    [Newtonsoft.Json.JsonProperty("email", Required = Newtonsoft.Json.Required.Default)]
    public string Email { get; set; }
    [Newtonsoft.Json.JsonProperty("phoneNumber", Required = Newtonsoft.Json.Required.Default)]
    public string PhoneNumber { get; set; }
    [Newtonsoft.Json.JsonProperty("twoFactorEnabled", Required = Newtonsoft.Json.Required.Default)]
    public bool TwoFactorEnabled { get; set; }
    [Newtonsoft.Json.JsonProperty("lockoutEnabled", Required = Newtonsoft.Json.Required.Default)]
    public bool LockoutEnabled { get; set; }
    [Newtonsoft.Json.JsonProperty("roleNames", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<string> RoleNames { get; set; }
    [Newtonsoft.Json.JsonProperty("password", Required = Newtonsoft.Json.Required.Default)]
    public string Password { get; set; }
}
