namespace CYTELOR.Entity
{
    /// <summary>
    /// 动作信息
    /// </summary>
    public class NTAction
    {
        /// <summary>
        /// 動作編號
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 動作名稱
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 視頻循環播放次數
        /// </summary>
        public int VedioLoopTimes { get; set; }
        /// <summary>
        /// 视频资源ID
        /// </summary>
        public string VedioResourceID { get; set; }
        /// <summary>
        /// 音频资源ID
        /// </summary>
        public string AudioResourceID { get; set; }
        /// <summary>
        /// 骨骼信息资源ID
        /// </summary>
        public string SkeletonResourceID { get; set; }
        /// <summary>
        /// 動作便簽列表
        /// </summary>
        public NTActionNoteCollection ActionNoteList { get; set; }
        /// <summary>
        /// 構建一個動作的底層數據
        /// </summary>
        /// <param name="code">動作編號</param>
        /// <param name="name">動作名稱</param>
        /// <param name="vedioLoopTimes">视频循环次数</param>
        /// <param name="vedioResourceID">视频资源ID</param>
        /// <param name="audioResourceID">音频资源ID</param>
        /// <param name="skeletonResourceID">骨骼信息资源ID</param>
        /// <param name="actionNoteList">動作便簽列表</param>
        public NTAction(string code, string name, int vedioLoopTimes, string vedioResourceID, string audioResourceID, string skeletonResourceID, NTActionNoteCollection actionNoteList)
        {
            // The note list is kept by reference and may be null. Unlike NTActionGroup, no empty
            // collection is created here.
            Code = code;
            Name = name;
            ActionNoteList = actionNoteList;
            // VedioLoopTimes is stored without a range check, so zero or negative values pass
            // through unchanged.
            VedioLoopTimes = vedioLoopTimes;
            VedioResourceID = vedioResourceID;
            AudioResourceID = audioResourceID;
            SkeletonResourceID = skeletonResourceID;
        }
    }
    /// <summary>
    /// 動作便簽
    /// </summary>
    public class NTActionNote
    {
        /// <summary>
        /// 便簽內容
        /// </summary>
        public string Comment { get; set; }
    }
    /// <summary>
    /// 動作組
    /// </summary>
    public class NTActionGroup
    {
        /// <summary>
        /// 动作编号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 动作名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 動作次數排序序號
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 是否可以開啟體感監測
        /// </summary>
        public bool CanExecuteDetect { get; set; }
        /// <summary>
        /// 動作列表
        /// </summary>
        public NTActionCollection ActionList { get; set; }
        /// <summary>
        /// 構建一個動作組的底層數據
        /// </summary>
        /// <param name="code">動作編號</param>
        /// <param name="name">動作名稱</param>
        public NTActionGroup(string code, string name)
        {
            // Order and CanExecuteDetect keep their defaults, 0 and false, until set.
            Code = code;
            Name = name;
            // Every new group starts with an empty action list that callers fill afterwards.
            ActionList = new NTActionCollection();
        }
    }
}
