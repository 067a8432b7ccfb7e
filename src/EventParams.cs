using RALNOZA.Utils; using System; using System.Collections.Generic;
namespace RALNOZA.Base.Client;
/// <summary>
/// Lacks JsonProperty attributes, so names follow serializer settings; without StringEnumConverter,
/// Newtonsoft writes Events as numbers, unlike the report models' string enum values.
/// </summary>
public class EventParams : ITime
{
    /// <summary>
    /// 身份证
    /// </summary>
    public ICollection<string> IdCard { get; set; }
    /// <summary>
    /// 事件
    /// </summary>
    public ICollection<EventType> Events { get; set; }
    /// <summary>
    /// 开始时间
    /// </summary>
    public DateTime? StartTime { get; set; }
    /// <summary>
    /// 结束时间
    /// </summary>
    public DateTime? EndTime { get; set; }
    /// <summary>
    /// 用户
    /// </summary>
    public Guid[] UserIds { get; set; }
    /// <summary>
    /// 事件Id
    /// </summary>
    public string[] EventIds { get; set; }
}
