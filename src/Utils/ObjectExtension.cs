/*
 * Reflection and JSON helpers: Map copies an object into another type by a Newtonsoft round trip,
 * GetPropertyLogs diffs ChangeTracking-marked properties as text, and ClearProperties resets named
 * properties.
 */
using System;
using System.Linq;
using System.Reflection;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 对象帮助方法
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// 按同名成员复制为另一个类型（经过 Json，所以走目标类型的 setter）
        /// </summary>
        public static T Map<T>(this object value)
        {
            // Members with no same-named target member are dropped, and a null value serializes to
            // "null" and maps to default.
            return value.ToJson().ToObject<T>();
        }

        /// <summary>
        /// 比较两个对象中标记了 ChangeTracking 的属性，返回值不同的属性
        /// </summary>
        public static PropertyLog[] GetPropertyLogs<T>(this T oldObj, T newObj)
        {
            // Reads the properties of the static type T, so those only on a derived runtime type
            // are skipped. Values compare as ToString text, so decimals 1.0 and 1.00 count as
            // changed. A null object gives null for every property.
            return typeof(T).GetProperties()
                .Select(p => (Property: p, Tracking: p.GetCustomAttribute<ChangeTrackingAttribute>()))
                .Where(p => p.Tracking != null)
                .Select(p => new PropertyLog()
                {
                    DisplayName = p.Tracking.DisplayName,
                    OldValue = oldObj == null ? null : p.Property.GetValue(oldObj)?.ToString(),
                    NewValue = newObj == null ? null : p.Property.GetValue(newObj)?.ToString(),
                })
                .Where(l => l.OldValue != l.NewValue)
                .ToArray();
        }

        /// <summary>
        /// 把指定名称的属性设为默认值
        /// </summary>
        public static void ClearProperties(this object obj, string[] names)
        {
            foreach (var name in names)
            {
                var property = obj.GetType().GetProperty(name);
                // Unknown names and read-only properties are skipped silently.
                if (property is { CanWrite: true })
                {
                    // Value types get their zero instance, so an int becomes 0, while a Guid?
                    // becomes null.
                    property.SetValue(obj, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
            }
        }
    }
}
