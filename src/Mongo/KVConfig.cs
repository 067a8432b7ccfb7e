using MongoDB.Bson.Serialization.Attributes;

namespace RALNOZA.Mongo
{
    /// <summary>
    /// 键值配置（集合 KVConfig）
    /// </summary>
    [BsonIgnoreExtraElements]
    public class KVConfig
    {
        /// <summary>
        /// 配置类型
        /// </summary>
        public KeyMapType Type { get; set; }
        /// <summary>
        /// 配置值（字段名）
        /// </summary>
        public string Value { get; set; }
    }
}
