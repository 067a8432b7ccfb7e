using RALNOZA.Utils;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// Looks up tags for the given user Ids; leaving TagTypes empty or null means every tag type is
    /// returned.
    /// </summary>
    public class UserTagsParam
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public string[] Ids { get; set; }

        /// <summary>
        /// 标签类型/不填为全部类型  ，可能包含0个或者多个
        /// BlackList黑名单
        /// ReservedPerson预备名单
        /// WhiteList白名单
        /// Approved批准
        /// Quit拒绝
        /// RiskLevelHigh高风险
        /// RiskLevelMedium中等风险
        /// RiskLevelLow低风险
        /// </summary>
        public TagType[] TagTypes { get; set; }
    }
}
