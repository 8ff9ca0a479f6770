using System;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 錯誤反馈
    /// </summary>
    public class NTErrorReport {
        /// <summary>
        /// 架构版本
        /// </summary>
        public string FrameVersion { get; set; }
        /// <summary>
        /// 系统版本
        /// </summary>
        public string SystemVersion { get; set; }
        /// <summary>
        /// 失败信息
        /// </summary>
        public string ExceptionMessage { get; set; }

        /// <summary>
        /// 構建一個錯誤报告
        /// </summary>
        /// <param name="frameVersion">架构版本</param>
        /// <param name="systemVersion">系统版本</param>
        /// <param name="errorException">失败异常</param>
        public NTErrorReport(string frameVersion,string systemVersion,Exception errorException)
        {
            // The version strings are stored as passed. Only the exception is reformatted.
            FrameVersion = frameVersion;
            SystemVersion = systemVersion;
            // errorException must not be null, because it is dereferenced here. The result reads
            // "Feedback:", then type name, message and stack trace, each on its own line.
            // StackTrace is empty for an exception that was never thrown.
            ExceptionMessage = string.Format("Feedback:{0}{1}{0}{2}{0}{3}", Environment.NewLine, errorException.GetType().FullName, errorException.Message, errorException.StackTrace);
        }
    }
}
