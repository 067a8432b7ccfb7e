namespace RALNOZA.Utils
{
    /// <summary>
    /// 紧急联系人关系
    /// </summary>
    public enum RelationshipType
    {
        /// <summary>
        /// 父母
        /// </summary>
        Parent,

        /// <summary>
        /// 配偶
        /// </summary>
        Spouse,

        /// <summary>
        /// 子女
        /// </summary>
        Child,

        /// <summary>
        /// 兄弟姐妹
        /// </summary>
        Sibling,

        /// <summary>
        /// 其他
        /// </summary>
        Other,
    }
}
