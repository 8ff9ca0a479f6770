using System.Collections.Generic;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 特許方信息
    /// </summary>
    public class NTFranchiserInfo
    {
        /// <summary>
        /// 特許方ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 特許方名稱
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 賣場信息
        /// </summary>
        public List<NTShopInfo> ShopInfos { get; set; }
        /// <summary>
        /// 建立特許方資料信息
        /// </summary>
        /// <param name="id">特許方ID</param>
        /// <param name="name">特許方名稱</param>
        /// <param name="shopInfos">賣場信息</param>
        public NTFranchiserInfo(string id,string name,IList<NTShopInfo> shopInfos) {
            // The shop list is always a new list, never null, even when shopInfos is null.
            ID = id;
            Name = name;
            ShopInfos = new List<NTShopInfo>();
            // Copies the shop references into a new list. Adding or removing shops in the caller's
            // list afterwards does not affect this one.
            if (shopInfos != null)
                ShopInfos.AddRange(shopInfos);
        }
    }
}
