/*
 * Builds a detection definition from a version string and three lists: joints, angles and skeleton
 * bones. The constructor copies each list it is given into a new collection of its own, so the
 * definition's lists start out filled from the arguments but are separate from them.
 */
using System;
using System.Collections.Generic;


namespace CYTELOR.Entity.NTAngleFilter
{
    /// <summary>
    /// 检测对象识别定义
    /// </summary>
    public class NTAngleDefination
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 关节部位集合
        /// </summary>
        public NTJointCollection JointList { get; set; }
        /// <summary>
        /// 角度集合
        /// </summary>
        public NTAngleCollection AngleList { get; set; }
        /// <summary>
        /// 骨骼配置集合
        /// </summary>
        public NTSkeletonCollection SkeletonList { get; set; }
        /// <summary>
        /// 构建一个角度集合定义
        /// </summary>
        /// <param name="version">版本号</param>
        /// <param name="jointList">关节部位集合</param>
        /// <param name="angleList">角度集合</param>
        /// <param name="skeletonList">骨骼配置集合</param>
        public NTAngleDefination(string version, NTJointCollection jointList, NTAngleCollection angleList,NTSkeletonCollection skeletonList)
        {
            Version = version;
            // New collections are created before copying so all three properties are non-null.
            // Adding to or removing from the caller's list afterwards does not change these lists,
            // though the NTJoint, NTAngle and NTSkeleton items themselves are shared.
            JointList = new NTJointCollection();
            AngleList = new NTAngleCollection();
            SkeletonList = new NTSkeletonCollection();
            // A null argument leaves the matching list empty rather than null.
            if (jointList != null) JointList.AddRange(jointList);
            if (angleList != null) AngleList.AddRange(angleList);
            if (skeletonList != null) SkeletonList.AddRange(skeletonList);
        }
    }
}
