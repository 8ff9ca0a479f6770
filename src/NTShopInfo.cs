namespace CYTELOR.Entity
{
    /// <summary>
    /// 賣場信息
    /// </summary>
    public class NTShopInfo
    {
        /// <summary>
        /// 賣場ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 賣場名稱
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 賣場地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 場景信息
        /// </summary>
        public NTSceneInfo SceneInfo { get; set; }
        /// <summary>
        /// The scene object is kept by reference. NTAppRegistShopInfo copies its ID and Code when
        /// building registration data.
        /// </summary>
        public NTShopInfo(string id, string name, string address,NTSceneInfo sceneInfo)
        {
            ID = id;
            Name = name;
            Address = address;
            SceneInfo = sceneInfo;
        }
    }
}
