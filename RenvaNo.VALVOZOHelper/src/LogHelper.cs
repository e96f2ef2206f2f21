/*
 * Appends timestamped lines to daily text files in a log directory and rolls to a new numbered
 * file once the current one reaches 1 MiB. All state is static and shared by every caller: the
 * directory, worked out on first use, the file-name prefix, the debug switch and a running file
 * number. WriteLog builds the name from directory, prefix, yyyyMMdd date, an underscore and the
 * number, then writes one line of the form [Type]timestamp message.
 */
using System;
using System.Runtime.Serialization.Json;
using System.IO;

namespace RenvaNo.VALVOZOHelper
{
    public class LogHelper
    {
        /// <summary>
        /// 日志目录路径
        /// </summary>
        public static string LogPath
        {
            get
            {
                // Computed only while logPath is empty, creating BaseDirectory\Log\ if absent; a
                // path set through the setter is used as is, so it must exist and end with a
                // separator because WriteLog concatenates the file name directly onto it.
                if (logPath == string.Empty)
                {
                    logPath = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
                    if (!Directory.Exists(logPath)) Directory.CreateDirectory(logPath);
                }
                return logPath;
            }
            set
            {
                logPath = value;
            }
        }

        /// <summary>
        /// 日志文件名前缀
        /// </summary>
        public static string LogFieldPrefix
        {
            get
            {
                return logFilePrefix;
            }
            set
            {
                logFilePrefix = value;
            }
        }

        /// <summary>
        /// 调试状态
        /// </summary>
        public static bool IsDebug = false;

        /// <summary>
        /// 写日志，调试记录仅在调试状态下写入
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="logOutType"></param>
        public static void WriteLog(string msg, LogOutType logOutType = LogOutType.Info)
        {
            // Debug entries are dropped unless IsDebug is true; every other type goes on to be
            // written.
            if (LogOutType.Debug == logOutType && !IsDebug) return;
            FileStream fs=null;
            try
            {
                string logFile = string.Format(@"{0}{1}{2}_{3}.txt", LogPath, LogFieldPrefix,DateTime.Now.ToString("yyyyMMdd"),logNum);
                // OpenOrCreate makes an empty file if needed; this handle only reads the size and
                // is closed before appending.
                fs = File.Open(logFile, FileMode.OpenOrCreate);
                //日志文件大小1M
                if (fs.Length < 1048576)
                {
                    fs.Flush();
                    fs.Close();
                    StreamWriter sMsg = File.AppendText(logFile);
                    sMsg.WriteLine(string.Format("[{0}]{1}{2}", logOutType.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss: "), msg));
                    sMsg.Flush();
                    sMsg.Close();
                }
                else
                {
                    fs.Close();
                    // logNum is never reset, even when the date changes, and the recursion repeats
                    // until a file under the limit is found, e.g. a full Log<date>_0.txt sends the
                    // entry to Log<date>_1.txt.
                    logNum++;
                    WriteLog(msg, logOutType);
                }
            }
            catch (Exception)
            {
                // Any I/O failure closes the probe handle and drops the message without reporting
                // it.
                if (fs != null) fs.Close();
                return;
            }
            
        }

        /// <summary>
        /// 日志文件编号
        /// </summary>
        static int logNum = 0;

        /// <summary>
        /// 日志文件路径
        /// </summary>
        static string logPath = string.Empty;

        /// <summary>
        /// 日志文件名称前缀
        /// </summary>
        static string logFilePrefix = "Log";

        /// <summary>
        /// 日志类型
        /// </summary>
        public enum LogOutType
        {
            Info,
            Debug,
            Warning,
            Error,
            ToDo,
            File
        }
    }
   
}
