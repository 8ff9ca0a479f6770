namespace CYTELOR.Entity
{
    /// <summary>
    /// 体验记录事件
    /// </summary>
    public class NTRedaction
    {
        /// <summary>
        /// 检测动作编号
        /// </summary>
        public string ActionCode { get; set; }
        /// <summary>
        /// 事件数据
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 是否体验达标
        /// </summary>
        public bool IsPass { get; set; }
    }
}
