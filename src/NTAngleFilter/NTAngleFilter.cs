namespace CYTELOR.Entity.NTAngleFilter
{
    /// <summary>
    /// 角度过滤
    /// </summary>
    public class NTAngleFilter
    {
        /// <summary>
        /// 角度名称
        /// </summary>
        public string AngleName { get; set; }
        /// <summary>
        /// 动作编号
        /// </summary>
        public string ActionCode { get; set; }
        /// <summary>
        /// 3D效果下的判定标准
        /// </summary>
        public NTAngleFilterView AngleFilterView3D { get; set; }
        /// <summary>
        /// X轴效果下的判定标准
        /// </summary>
        public NTAngleFilterView AngleFilterViewAxisX { get; set; }
        /// <summary>
        /// Y轴效果下的判定标准
        /// </summary>
        public NTAngleFilterView AngleFilterViewAxisY { get; set; }
        /// <summary>
        /// Z轴效果下的判定标准
        /// </summary>
        public NTAngleFilterView AngleFilterViewAxisZ { get; set; }
        /// <summary>
        /// 构建一个角度过滤
        /// </summary>
        /// <param name="angleName">角度识别名</param>
        /// <param name="actionCode">动作编号</param>
        /// <param name="angleFilterView3D">3D效果下的判定标准</param>
        /// <param name="angleFilterViewAxisX">X轴效果下的判定标准</param>
        /// <param name="angleFilterViewAxisY">Y轴效果下的判定标准</param>
        /// <param name="angleFilterViewAxisZ">Z轴效果下的判定标准</param>
        public NTAngleFilter(string angleName, string actionCode, NTAngleFilterView angleFilterView3D, NTAngleFilterView angleFilterViewAxisX, NTAngleFilterView angleFilterViewAxisY, NTAngleFilterView angleFilterViewAxisZ)
        {
            // Views are stored as given. Any of the four may be null, and HasFilter on each
            // decides whether that axis is checked.
            AngleName = angleName;
            ActionCode = actionCode;
            AngleFilterView3D = angleFilterView3D;
            AngleFilterViewAxisX = angleFilterViewAxisX;
            AngleFilterViewAxisY = angleFilterViewAxisY;
            AngleFilterViewAxisZ = angleFilterViewAxisZ;
        }
    }
}
