using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// 银行信息
    /// </summary>
    public class BankInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [NotMapped]
        public Guid Id { get; set; }

        /// <summary>
        /// Holder name on the card. Its change-tracking label is the one recorded in change logs,
        /// so renaming the property keeps logs consistent but changing the label does not. Only
        /// members carrying ChangeTracking are tracked; Id, Source and CreationTime are NotMapped
        /// and SalaryCard has no label, so edits to those leave no change-log entry.
        /// </summary>
        [ChangeTracking("持卡人")]
        public string UserName { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [ChangeTracking("身份证号")] 
        public string IdCardNo { get; set; }

        /// <summary>
        /// 银行名称
        /// </summary>
        [ChangeTracking("银行名称")] 
        public string BankName { get; set; }

        /// <summary>
        /// 银行卡号
        /// </summary>
        [ChangeTracking("银行卡号")] 
        public string BankCard { get; set; }

        /// <summary>
        /// 是否代发卡
        /// </summary>
        public bool SalaryCard { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        [ChangeTracking("银行卡状态")] 
        public BankStatusType? Status { get; set; }
        /// <summary>
        /// 开户行
        /// </summary>
        [ChangeTracking("开户行")]
        public string AccountBank { get; set; }
        /// <summary>
        /// 开户市
        /// </summary>
        [ChangeTracking("开户市")]
        public string AccountCity { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        [NotMapped]
        public EmployeeExtendSource? Source { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [NotMapped]
        public DateTime? CreationTime { get; set; }
  }
}
