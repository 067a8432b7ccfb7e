namespace RALNOZA.Utils
{
    /// <summary>
    /// 一个属性的变更
    /// </summary>
    public class PropertyLog
    {
        /// <summary>
        /// 属性的显示名称（ChangeTracking 的名称）
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 原值
        /// </summary>
        public string OldValue { get; set; }
        /// <summary>
        /// 新值
        /// </summary>
        public string NewValue { get; set; }
    }
}
