using System.Collections.Generic;

namespace CYTELOR.Entity.NTAngleFilter
{
    /// <summary>
    /// 角度過濾集合
    /// </summary>
    public class NTAngleFilterCollection : List<NTAngleFilter> { }

    /// <summary>
    /// 角度过滤定义
    /// </summary>
    public class NTAngleFilterDefination
    {
        /// <summary>
        /// 角度过滤集合
        /// </summary>
        public NTAngleFilterCollection AngleFilters { get; set; }
        /// <summary>
        /// 构建一个角度过滤器定义
        /// </summary>
        public NTAngleFilterDefination()
        {
            // Starts with an empty collection so callers can add filters without a null check.
            AngleFilters = new NTAngleFilterCollection();
        }
    }
}
