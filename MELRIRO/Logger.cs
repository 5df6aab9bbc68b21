/*
 * Appends timestamped lines to daily log files in a log folder under the current directory, with
 * one file for errors and one for received content. Write failures are caught and ignored, so a
 * missing log folder means nothing is written.
 */
using System;

namespace Zalterel.Power.ProductManagementPlatform.MELRIRO
{
    /// <summary>
    /// 日志记录器
    /// </summary>
    class Logger
    {
        public static void WriteLog(string logMes)
        {
            // The eight-digit date in the name starts a new file each day.
            string FileName = Environment.CurrentDirectory+"\\log\\"+DateTime.Now.ToString("yyyyMMdd") + ".log";//获得文件名

            try
            {
                //追加到末尾
                System.IO.File.AppendAllText(FileName,  DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " |错误内容：" + logMes + Environment.NewLine);
            }
            catch (Exception e)
            {

            }
        }

        public static void WriteReceiveLog(string logMes)
        {
            // The recv suffix keeps this log beside, not inside, the error log.
            string FileName = Environment.CurrentDirectory + "\\log\\" + DateTime.Now.ToString("yyyyMMdd") + "recv.log";//获得文件名

            try
            {
                //追加到末尾
                System.IO.File.AppendAllText(FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " |接收内容：" + logMes + Environment.NewLine);
            }
            catch (Exception e)
            {

            }
        }

        public static void ReadLog(string fileName, ref string[] logMes)
        {
        }
    }
}
