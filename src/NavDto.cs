using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class NavDto
{
    [Newtonsoft.Json.JsonProperty("menuList", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<SysMenuEntity> MenuList { get; set; }
    [Newtonsoft.Json.JsonProperty("permissions", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<string> Permissions { get; set; }
    [Newtonsoft.Json.JsonProperty("filedsPermissions", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<string> FiledsPermissions { get; set; }
}
