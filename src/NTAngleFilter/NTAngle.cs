using System.Collections.Generic;

namespace CYTELOR.Entity.NTAngleFilter
{
    /// <summary>
    /// 角度集合
    /// </summary>
    public class NTAngleCollection : List<NTAngle> { }

    /// <summary>
    /// 檢測對象識別角度定義
    /// </summary>
    public class NTAngle
    {
        /// <summary>
        /// 角度識別碼
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 夹角优势方位置名称
        /// </summary>
        public string Header { get; set; }
        /// <summary>
        /// 夹角核心部位置名称
        /// </summary>
        public string Center { get; set; }
        /// <summary>
        /// 夹角劣势方位置名称
        /// </summary>
        public string Tailer { get; set; }
        /// <summary>
        /// 构建一个角度信息
        /// </summary>
        /// <param name="name">角度识别码</param>
        /// <param name="header">夹角优势方位置名称</param>
        /// <param name="center">夹角核心部位置名称</param>
        /// <param name="tailer">夹角劣势方位置名称</param>
        public NTAngle(string name, string header, string center,string tailer)
        {
            // The angle is formed at Center, between Header and Tailer. The three names refer to
            // joint names, for example Header "ElbowLeft", Center "ShoulderLeft", Tailer
            // "HipLeft".
            Name = name;
            Header = header;
            Center = center;
            Tailer = tailer;
        }
    }
}
