using RALNOZA.Utils; using System; using System.Collections.Generic; using System.Linq;
namespace RALNOZA.Base.Client;
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.0.22.0 (Newtonsoft.Json v11.0.0.0)")]
public class SysMenuEntity
{
    [Newtonsoft.Json.JsonProperty("menuId", Required = Newtonsoft.Json.Required.Default)]
    [System.ComponentModel.DataAnnotations.StringLength(32)]
    public string MenuId { get; set; }
    [Newtonsoft.Json.JsonProperty("parentId", Required = Newtonsoft.Json.Required.Default)]
    public string ParentId { get; set; }
    [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
    public string Name { get; set; }
    [Newtonsoft.Json.JsonProperty("url", Required = Newtonsoft.Json.Required.Default)]
    public string Url { get; set; }
    [Newtonsoft.Json.JsonProperty("perms", Required = Newtonsoft.Json.Required.Default)]
    public string Perms { get; set; }
    [Newtonsoft.Json.JsonProperty("type", Required = Newtonsoft.Json.Required.Default)]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public MenuType Type { get; set; }
    [Newtonsoft.Json.JsonProperty("typeName", Required = Newtonsoft.Json.Required.Default)]
    public string TypeName { get; set; }
    [Newtonsoft.Json.JsonProperty("bindType", Required = Newtonsoft.Json.Required.Default)]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public SysBindType BindType { get; set; }
    [Newtonsoft.Json.JsonProperty("platformType", Required = Newtonsoft.Json.Required.Default)]
    [System.ComponentModel.DataAnnotations.StringLength(64)]
    public string PlatformType { get; set; }
    [Newtonsoft.Json.JsonProperty("icon", Required = Newtonsoft.Json.Required.Default)]
    public string Icon { get; set; }
    [Newtonsoft.Json.JsonProperty("orderNum", Required = Newtonsoft.Json.Required.Default)]
    public int? OrderNum { get; set; }
    [Newtonsoft.Json.JsonProperty("parentName", Required = Newtonsoft.Json.Required.Default)]
    public string ParentName { get; set; }
    [Newtonsoft.Json.JsonProperty("open", Required = Newtonsoft.Json.Required.Default)]
    public bool Open { get; set; }
    [Newtonsoft.Json.JsonProperty("list", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<SysMenuEntity> List { get; set; }
    [Newtonsoft.Json.JsonProperty("platformTypes", Required = Newtonsoft.Json.Required.Default)]
    public ICollection<string> PlatformTypes { get; set; }
}
