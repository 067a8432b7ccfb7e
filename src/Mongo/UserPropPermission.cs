using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace RALNOZA.Mongo
{
    /// <summary>
    /// 用户的字段权限（集合 UserPropPermission）
    /// </summary>
    [BsonIgnoreExtraElements]
    public class UserPropPermission
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        [BsonGuidRepresentation(GuidRepresentation.Standard)]
        public Guid UserId { get; set; }
        /// <summary>
        /// 有权限的字段名
        /// </summary>
        public string[] Properties { get; set; }
    }
}
