using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class SysPermissionEntity
{
    [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.Default)]
    [System.ComponentModel.DataAnnotations.StringLength(32)]
    public string Id { get; set; }
    [Newtonsoft.Json.JsonProperty("roleId", Required = Newtonsoft.Json.Required.Default)]
    public Guid RoleId { get; set; }
    [Newtonsoft.Json.JsonProperty("dataId", Required = Newtonsoft.Json.Required.Default)]
    public Guid DataId { get; set; }
    [Newtonsoft.Json.JsonProperty("property", Required = Newtonsoft.Json.Required.Default)]
    [System.ComponentModel.DataAnnotations.StringLength(256)]
    public string Property { get; set; }
    [Newtonsoft.Json.JsonProperty("creationTime", Required = Newtonsoft.Json.Required.Default)]
    public System.DateTime? CreationTime { get; set; }
    [Newtonsoft.Json.JsonProperty("remark", Required = Newtonsoft.Json.Required.Default)]
    [System.ComponentModel.DataAnnotations.StringLength(64)]
    public string Remark { get; set; }
    [Newtonsoft.Json.JsonProperty("roleName", Required = Newtonsoft.Json.Required.Default)]
    public string RoleName { get; set; }
    [Newtonsoft.Json.JsonProperty("dataDictionary", Required = Newtonsoft.Json.Required.Default)]
    public DataDictionaryDto DataDictionary { get; set; }
}
