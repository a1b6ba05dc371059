/*
 * Appends timestamped error lines to a per-day log file under the application's base directory,
 * creating the folder on demand.
 */
using System;
using System.IO;

namespace baguacompass.ixtania.vip.Utils
{
    /// <summary>
    /// 日志:写入程序目录下 Log\yyyy-MM-dd.log
    /// </summary>
    public class Log
    {
        #region 错误日志
        /// <summary>
        /// 向当天的日志文件追加一行错误日志(时间、标题、消息)
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="title">标题</param>
        public void Error(string message, string title)
        {
            // Reading the clock once keeps the file name's date and the line's timestamp in
            // agreement, even across midnight.
            DateTime now = DateTime.Now;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, now.ToString("yyyy-MM-dd") + ".log"),
                $"{now:yyyy-MM-dd HH:mm:ss} [{title}] {message}{Environment.NewLine}");
        }
        #endregion
    }
}
