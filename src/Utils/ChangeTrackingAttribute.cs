/*
 * Marks a property for ObjectExtension.GetPropertyLogs, which compares it between two objects and
 * reports differences under DisplayName.
 */
using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 标记需要记录变更的属性，DisplayName 是变更记录里显示的名称
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ChangeTrackingAttribute : Attribute
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName { get; }

        public ChangeTrackingAttribute(string displayName)
        {
            DisplayName = displayName;
        }
    }
}
