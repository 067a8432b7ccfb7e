using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class QywxUser
{
    [Newtonsoft.Json.JsonProperty("userid", Required = Newtonsoft.Json.Required.Default)]
    public string Userid { get; set; }
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
    public string Name { get; set; }
    [Newtonsoft.Json.JsonProperty("mobile", Required = Newtonsoft.Json.Required.Default)]
    public string Mobile { get; set; }
    [Newtonsoft.Json.JsonProperty("gender", Required = Newtonsoft.Json.Required.Default)]
    public string Gender { get; set; }
    [Newtonsoft.Json.JsonProperty("email", Required = Newtonsoft.Json.Required.Default)]
    public string Email { get; set; }
    [Newtonsoft.Json.JsonProperty("avatar", Required = Newtonsoft.Json.Required.Default)]
    public string Avatar { get; set; }
    [Newtonsoft.Json.JsonProperty("qr_code", Required = Newtonsoft.Json.Required.Default)]
    public string Qr_code { get; set; }
    [Newtonsoft.Json.JsonProperty("department", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<int> Department { get; set; }
}
