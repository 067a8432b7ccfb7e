using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class UsersDto
{
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
    public Guid Id { get; set; }
    [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default)]
    public string UserName { get; set; }
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
    public string Name { get; set; }
    [Newtonsoft.Json.JsonProperty("phoneNumber", Required = Newtonsoft.Json.Required.Default)]
    public string PhoneNumber { get; set; }
    [Newtonsoft.Json.JsonProperty("email", Required = Newtonsoft.Json.Required.Default)]
    public string Email { get; set; }
}
