using System.Collections.Generic;

namespace CYTELOR.Entity.NTAngleFilter
{
    /// <summary>
    /// 骨骼配置集合
    /// </summary>
    public class NTSkeletonCollection : List<NTSkeleton> { }

    /// <summary>
    /// 检测对象骨骼配置
    /// </summary>
    public class NTSkeleton
    {
        /// <summary>
        /// 起始部位名称
        /// </summary>
        public string Header { get; set; }
        /// <summary>
        /// 结束部位名称
        /// </summary>
        public string Tailer { get; set; }
        /// <summary>
        /// 构建一个骨骼配置
        /// </summary>
        /// <param name="header">起始部位名称</param>
        /// <param name="tailer">结束部位名称</param>
        public NTSkeleton(string header, string tailer)
        {
            // A skeleton segment links the joint named Header to the joint named Tailer.
            Header = header;
            Tailer = tailer;
        }
    }
}
