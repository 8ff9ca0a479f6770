namespace CYTELOR.Entity
{
    /// <summary>
    /// 反馈信息
    /// </summary>
    public class NTSuggestion
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 留言
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 构建一个反馈信息
        /// </summary>
        /// <param name="name">姓名</param>
        /// <param name="contact">联系方式</param>
        /// <param name="message">留言</param>
        public NTSuggestion(string name,string contact,string message) {
            // All three values are stored as given, with no trimming or validation, and any of
            // them may be null or empty.
            Name = name;
            Contact = contact;
            Message = message;
        }
    }
}
