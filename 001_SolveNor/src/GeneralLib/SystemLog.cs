/*
 * Writes error reports and debug lines to daily text files, each named with a yyyyMMdd stamp plus
 * ".txt". WriterLog builds a report from the exception and can show it in FrmErrorMsg. It then
 * appends the report to a file named from the LogFile prefix. WriteDebug appends time-stamped
 * lines under the application's Resources\DebugLog folder. A failure while logging is shown in a
 * message box and is not rethrown.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using SolveNor;
using GeneralLib;

namespace GeneralLib
{
    public static class SystemLog
    {
        static StreamWriter writerLog;


        /// <summary>
        /// Path prefix for error logs; the date and ".txt" are appended directly, and a null value
        /// concatenates as empty.
        /// </summary>
        static string logFile;
        public static string LogFile
        {
            get
            {
                return logFile;
            }
            set
            {
                logFile = value;
            }
        }

        /// <summary>
        /// Shows the error dialog by default.
        /// </summary>
        public static void WriterLog(Exception ex, string msg = "")
        {
            WriterLog(ex, true, msg);
        }
        public static void WriterLog(Exception ex, bool showMessageBox, string msg = "")
        {
            string appVersion = Assembly.GetExecutingAssembly().GetName().Name + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // msg is appended right after the exception text, with no separator.
            string exceptionTXT = DateTime.Now.ToString() + "\r\n" + appVersion + "\r\n" + ex.ToString();
            if (!string.IsNullOrEmpty(msg))
                exceptionTXT += msg;
            string fileName = "";
            try
            {
                fileName = LogFile + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                if (showMessageBox)
                {
                    FrmErrorMsg frmError = new FrmErrorMsg(ex, fileName, msg);
                    // ShowDialog is modal, so the file is written only after the dialog closes.
                    frmError.ShowDialog();
                }
                writerLog = File.AppendText(fileName);
                writerLog.WriteLine(exceptionTXT);
                writerLog.Flush();

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString(), appVersion);
            }
            finally
            {
                if (writerLog != null)
                    writerLog.Close();
            }
        }

        public static void WriteDebug(string msgLine)
        {
            try
            {
                string dir = GlobalInfo.APP_DIR + @"\Resources\DebugLog\";
                string fileName = dir + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                if (!System.IO.Directory.Exists(dir))
                    System.IO.Directory.CreateDirectory(dir);
                msgLine = DateTime.Now.TimeOfDay + "  " + msgLine + "\r\n";
                System.IO.File.AppendAllText(fileName, msgLine, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
    }
}
