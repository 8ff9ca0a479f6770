namespace CYTELOR.Entity
{
    /// <summary>
    /// 屏幕截图
    /// </summary>
    public class NTScreenCapture {
        /// <summary>
        /// 检测动作编号
        /// </summary>
        public string DetectionActionCode { get; set; }
        /// <summary>
        /// 抓拍部位名称
        /// </summary>
        public string BodyPartName { get; set; }
        /// <summary>
        /// 截图名称
        /// </summary>
        public string ImageName { get; set; }
        /// <summary>
        /// 截图路径
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// 时间索引
        /// </summary>
        public long TimeIndex { get; set; }
        /// <summary>
        /// 数据索引
        /// </summary>
        public long DataIndex { get; set; }
    }
}
