using System.Collections.Generic;

namespace CYTELOR.Entity.NTAngleFilter
{
    /// <summary>
    /// 接合点集合
    /// </summary>
    public class NTJointCollection : List<NTJoint> { }

    /// <summary>
    /// 关节部件
    /// </summary>
    public class NTJoint
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 构建一个关节部件
        /// </summary>
        /// <param name="name">名称</param>
        public NTJoint(string name)
        {
            // This name is what NTAngle and NTSkeleton refer to through their Header, Center and
            // Tailer strings.
            Name = name;
        }
    }
}
