using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 紧急联系人
    /// </summary>
    public class EmployeeExtendDto
    {
        /// <summary>
        /// 创建人
        /// </summary>
        public Guid? CreatorId { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDCardNo { get; set; }
        /// <summary>
        /// 本人手机号
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 关系
        /// </summary>
        public RelationshipType? Relationship { get; set; }

        /// <summary>
        /// 关系名
        /// </summary>
        public string RelationshipName { get; set; }


        /// <summary>
        /// 紧急联系人
        /// </summary>
        public string EmergencyContact { get; set; }

        /// <summary>
        /// 紧急联系人手机号
        /// </summary>
        public string EmergencyContactPhoneNumber { get; set; }
    }
}
