using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 标签信息
    /// </summary>
    public class TagInfo
    {
        /// <summary>
        /// 标签类型，可参考枚举TagType
        /// BlackList//黑名单
        /// ReservedPerson//预备名单
        /// WhiteList//白名单
        /// Approved//批准
        /// Quit//拒绝
        /// RiskLevelHigh//高风险
        /// RiskLevelMedium//中等风险
        /// RiskLevelLow//低风险
        /// </summary>
        public TagType Type { get; set; }
        /// <summary>
        /// 标签内容
        /// Type：RiskLevelHigh,RiskLevelMedium,RiskLevelLow时，传风险分值
        /// Type：非RiskLevelHigh,RiskLevelMedium,RiskLevelLow时，传标签描述，标记原因
        /// </summary>
        public object Content { get; set; }
    }
}
