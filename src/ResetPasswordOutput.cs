using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class ResetPasswordOutput
{
    [Newtonsoft.Json.JsonProperty("canLogin", Required = Newtonsoft.Json.Required.Default)]
    public bool CanLogin { get; set; }
    [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default)]
    public string UserName { get; set; }
}
