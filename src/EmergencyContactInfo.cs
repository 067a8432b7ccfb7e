using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 紧急联系人信息
    /// </summary>
    public class EmergencyContactInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [NotMapped]
        public Guid Id { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [ChangeTracking("身份证号")] 
        public string IdCardNo { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        [ChangeTracking("本人手机号")]
        public string Phone { get; set; }
        /// <summary>
        /// 关系
        /// </summary>
        [ChangeTracking("关系")] 
        public RelationshipType? Relationship { get; set; }

        /// <summary>
        /// 关系名
        /// </summary>
        [ChangeTracking("关系名")] 
        public string RelationshipName { get; set; }


        /// <summary>
        /// 紧急联系人
        /// </summary>
        [ChangeTracking("紧急联系人")] 
        public string EmergencyContact { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [NotMapped]
        public DateTime? CreationTime { get; set; }

        /// <summary>
        /// 紧急联系人手机号
        /// </summary>
        [ChangeTracking("紧急联系人手机号")]
        public string EmergencyContactPhoneNumber { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        [NotMapped]
        public EmployeeExtendSource? Source { get; set; }
    }
}
