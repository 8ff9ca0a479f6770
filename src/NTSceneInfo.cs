namespace CYTELOR.Entity
{
    /// <summary>
    /// 場景信息
    /// </summary>
    public class NTSceneInfo
    {
        /// <summary>
        /// 場景ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 場景編號
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 構建場景信息
        /// </summary>
        /// <param name="id">場景ID</param>
        /// <param name="code">場景編號</param>
        public NTSceneInfo(string id,string code)
        {
            // ID and Code are both kept as given. NTAppRegistShopInfo copies exactly these two
            // values.
            ID = id;
            Code = code;
        }
    }
}
