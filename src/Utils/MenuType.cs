namespace RALNOZA.Utils
{
    /// <summary>
    /// 菜单类型
    /// </summary>
    public enum MenuType
    {
        /// <summary>
        /// 目录
        /// </summary>
        Catalog,

        /// <summary>
        /// 菜单
        /// </summary>
        Menu,

        /// <summary>
        /// 按钮
        /// </summary>
        Button,
    }
}
