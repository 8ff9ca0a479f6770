using System.Collections.Generic;

namespace CYTELOR.Entity.NTAds
{
    /// <summary>
    /// 廣告描述
    /// </summary>
    public class NTAdDescription
    {
        /// <summary>
        /// 廣告名稱
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 廣告描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 廣告列表
        /// </summary>
        public List<NTAdPage> AdPageList { get; set; }
    }
    /// <summary>
    /// 頁面類型
    /// </summary>
    public enum EAdPageType
    {
        /// <summary>
        /// 圖片
        /// </summary>
        pic,
        /// <summary>
        /// 視頻
        /// </summary>
        video
    }
    /// <summary>
    /// 二維碼位置
    /// </summary>
    public sealed class NTAdQrcodePosition
    {
        /// <summary>
        /// X坐標
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Y坐標
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// 寬度
        /// </summary>
        public int W { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public int H { get; set; }
    }
    /// <summary>
    /// 廣告頁面
    /// </summary>
    public class NTAdPage
    {
        /// <summary>
        /// 名稱
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 顯示方式
        /// </summary>
        public EAdPageType AdPageType { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public EOrientation Orientation { get; set; }
        /// <summary>
        /// 資源地址
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public int Time { get; set; }
        /// <summary>
        /// 二維碼位置
        /// </summary>
        public NTAdQrcodePosition AdQrcodePosition { get; set; }
    }

}
