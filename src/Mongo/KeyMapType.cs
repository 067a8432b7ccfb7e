namespace RALNOZA.Mongo
{
    /// <summary>
    /// 配置项类型
    /// </summary>
    public enum KeyMapType
    {
        /// <summary>
        /// 需要权限的数据字段
        /// </summary>
        DataPropertyPermissionConfigKey,
    }
}
