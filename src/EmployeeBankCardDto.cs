using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 银行卡
    /// </summary>
    public class EmployeeBankCardDto
    {
        /// <summary>
        /// 申请人
        /// </summary>
        public Guid? CreatorId { get; set; }


        /// <summary>
        /// 持卡人
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDCardNo { get; set; }

        /// <summary>
        /// 员工ID
        /// </summary>
        public Guid EmployeeId { get; set; }
        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// 银行卡号
        /// </summary>
        public string BankCard { get; set; }
        /// <summary>
        /// 照片
        /// </summary>
        public string PhotoPath { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public BankStatusType? Status { get; set; }
        /// <summary>
        /// 开户行
        /// </summary>
        public string AccountBank { get; set; }
        /// <summary>
        /// 开户市
        /// </summary>
        public string AccountCity { get; set; }
    }
}
