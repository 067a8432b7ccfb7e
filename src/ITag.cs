namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 标签模型
    /// </summary>
    public interface ITag
    {
        /// <summary>
        /// 操作用户ID
        /// </summary>
        public string TheUserId { get; }
        /// <summary>
        /// 标签列表
        /// </summary>
        public TagInfo[] Tags { get; set; }
    }
}
