using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RALNOZA.Utils
{
    /// <summary>
    /// 集合帮助方法
    /// </summary>
    public static class ArrayUtils
    {
        /// <summary>
        /// 集合为 null 或没有元素
        /// </summary>
        public static bool IsNullOrEmpty(this IEnumerable source)
        {
            if (source == null) return true;
            if (source is ICollection collection) return collection.Count == 0;
            return !source.GetEnumerator().MoveNext();
        }

        /// <summary>
        /// 按 size 分批，每批最多 size 个
        /// </summary>
        public static IEnumerable<T[]> Split<T>(this IEnumerable<T> source, int size)
        {
            return source.Chunk(size);
        }
    }
}
