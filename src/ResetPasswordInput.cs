using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class ResetPasswordInput
{
    [Newtonsoft.Json.JsonProperty("userId", Required = Newtonsoft.Json.Required.Default)]
    public Guid? UserId { get; set; }
    [Newtonsoft.Json.JsonProperty("resetCode", Required = Newtonsoft.Json.Required.Default)]
    public string ResetCode { get; set; }
    [Newtonsoft.Json.JsonProperty("mobile", Required = Newtonsoft.Json.Required.Default)]
    public string Mobile { get; set; }
    [Newtonsoft.Json.JsonProperty("currentPassword", Required = Newtonsoft.Json.Required.Default)]
    public string CurrentPassword { get; set; }
    [Newtonsoft.Json.JsonProperty("password", Required = Newtonsoft.Json.Required.Default)]
    public string Password { get; set; }
    [Newtonsoft.Json.JsonProperty("returnUrl", Required = Newtonsoft.Json.Required.Default)]
    public string ReturnUrl { get; set; }
    [Newtonsoft.Json.JsonProperty("singleSignIn", Required = Newtonsoft.Json.Required.Default)]
    public string SingleSignIn { get; set; }
}
