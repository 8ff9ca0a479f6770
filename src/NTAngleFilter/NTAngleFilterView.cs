namespace CYTELOR.Entity.NTAngleFilter
{
    /// <summary>
    /// 角度过滤视图设置
    /// </summary>
    public class NTAngleFilterView
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool HasFilter { get; set; }
        /// <summary>
        /// 预期数值所允许的偏移数值下限
        /// </summary>
        public double FloorValue { get; set; }
        /// <summary>
        /// 预期数值所允许的偏移数值上限
        /// </summary>
        public double CeilingValue { get; set; }
        /// <summary>
        /// 预期数值
        /// </summary>
        public double ExpectedValue { get; set; }
        /// <summary>
        /// 动作角速度
        /// </summary>
        public double AngularSpeedValue { get; set; }
    }
}
