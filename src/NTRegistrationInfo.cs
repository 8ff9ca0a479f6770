using System;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 註冊仲息
    /// </summary>
    public class NTRegistrationInfo
    {
        /// <summary>
        /// 註冊碼
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 註冊碼
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 截止日期
        /// </summary>
        public DateTime LimitDate { get; set; }
        /// <summary>
        /// 特許方資料
        /// </summary>
        public NTFranchiserInfo FranchiserInfo { get; set; }
        /// <summary>
        /// 构建注册信息
        /// </summary>
        /// <param name="id">注册码ID</param>
        /// <param name="code">注册码</param>
        /// <param name="limitDate">限制日期</param>
        /// <param name="franchiserInfo">特许方信息</param>
        public NTRegistrationInfo(string id,string code,DateTime limitDate,NTFranchiserInfo franchiserInfo)
        {
            // Values are stored unchecked. A LimitDate already in the past is accepted, and
            // FranchiserInfo may be null.
            ID = id;
            Code = code;
            LimitDate = limitDate;
            FranchiserInfo = franchiserInfo;
        }
    }
}
