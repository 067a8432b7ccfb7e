using Newtonsoft.Json;

namespace RALNOZA.Utils
{
    /// <summary>
    /// Json 序列化
    /// </summary>
    public static class JsonExtension
    {
        /// <summary>
        /// 序列化为 Json
        /// </summary>
        /// <param name="value">对象</param>
        /// <param name="indented">是否缩进</param>
        public static string ToJson(this object value, bool indented = false)
        {
            return JsonConvert.SerializeObject(value, indented ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// Json 反序列化
        /// </summary>
        public static T ToObject<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
