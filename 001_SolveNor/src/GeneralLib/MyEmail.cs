/*
 * Builds and sends one mail message over SMTP from public fields: the sender, recipients, UTF-8
 * subject and body, and attachment files. SendExe reports the outcome as a string instead of
 * throwing. GetListStr turns a delimited address string into a list of trimmed entries.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace GeneralLib
{
    /// <summary>
    /// 报表邮件：用设置中的服务器、端口和账号通过 SMTP 发送（587 端口用 STARTTLS）
    /// </summary>
    public class MyEmail
    {
        public string MailFromAddress = "";
        public string MailFromPWD = "";
        public string MailServer = "";
        public int MailPort = 25;
        public string Subject = "";
        public string Body = "";
        public List<string> MailToAddressList = new List<string>();
        public List<string> AttachmentsFileList = new List<string>();

        /// <summary>
        /// 按分隔符拆分，去掉空项："a@x;b@y;" → [a@x, b@y]
        /// </summary>
        public static List<string> GetListStr(string text, string separator)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(text)) return list;
            foreach (string s in text.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Entries that are only whitespace are dropped too: "a@x; ;b@y" gives [a@x, b@y].
                if (s.Trim().Length > 0) list.Add(s.Trim());
            }
            return list;
        }

        /// <summary>
        /// 发送邮件，成功返回 ""，失败返回错误信息
        /// </summary>
        public string SendExe()
        {
            try
            {
                using (MailMessage msg = new MailMessage())
                {
                    msg.From = new MailAddress(MailFromAddress);
                    // Each address is parsed as it is added, so a malformed one throws and its
                    // message is returned below.
                    foreach (string to in MailToAddressList) msg.To.Add(to);
                    msg.Subject = Subject;
                    msg.SubjectEncoding = Encoding.UTF8;
                    msg.Body = Body;
                    msg.BodyEncoding = Encoding.UTF8;
                    foreach (string file in AttachmentsFileList) msg.Attachments.Add(new Attachment(file));
                    using (SmtpClient smtp = new SmtpClient(MailServer, MailPort))
                    {
                        // SSL is enabled only for port 587; any other port, 465 included, sends
                        // without it.
                        smtp.EnableSsl = MailPort == 587;
                        // With no password, no credentials are set on the client.
                        if (!string.IsNullOrEmpty(MailFromPWD))
                            smtp.Credentials = new NetworkCredential(MailFromAddress, MailFromPWD);
                        smtp.Send(msg);
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
                // When an inner exception exists, its message follows on a new line.
                return ex.InnerException != null ? ex.Message + "\r\n" + ex.InnerException.Message : ex.Message;
            }
        }
    }
}
