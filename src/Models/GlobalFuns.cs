using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;

namespace TouchBaseWebAPI.Models
{
    public static class GlobalFuns
    {
        /// <summary>
        /// A code of that many random digits, such as the OTP a member types.
        /// </summary>
        public static string CreateRandomPassword(int length)
        {
            char[] digits = new char[length];
            byte[] random = new byte[length];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(random);
            }
            for (int i = 0; i < length; i++)
            {
                digits[i] = (char)('0' + random[i] % 10);
            }
            return new string(digits);
        }

        /// <summary>
        /// Sends an HTML mail through the SMTP server of the settings; to may list several
        /// addresses separated by commas.
        /// </summary>
        public static void SendEmail(string from, string to, string subject, string body)
        {
            using (MailMessage message = new MailMessage())
            using (SmtpClient client = new SmtpClient(ConfigurationManager.AppSettings["smtpHost"], Convert.ToInt32(ConfigurationManager.AppSettings["smtpPort"])))
            {
                message.From = new MailAddress(from);
                message.To.Add(to);
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = true;
                client.Send(message);
            }
        }

        public static string SendSMSOnAdd(string mobile, string text)
        {
            return SendSMS("mobile=" + Uri.EscapeDataString(mobile) + "&message=" + Uri.EscapeDataString(text));
        }

        public static string SendSMSInternational(string mobile, string text, string dialCode)
        {
            return SendSMS("mobile=" + Uri.EscapeDataString(mobile) + "&message=" + Uri.EscapeDataString(text) + "&countrycode=" + Uri.EscapeDataString(dialCode));
        }

        private static string SendSMS(string query)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(ConfigurationManager.AppSettings["smsGatewayUrl"] + "?" + query);
            }
        }

        /// <summary>
        /// Moves an uploaded image into the documents folder as folder/Group{groupId}/imgName and
        /// writes its thumbnail into thumb/ beside it. Returns 0 when done, 1 when the upload is
        /// not there.
        /// </summary>
        public static int UploadImage(string groupId, string imgName, string folder)
        {
            string source = Path.Combine(ConfigurationManager.AppSettings["uploadPath"], imgName);
            if (!File.Exists(source))
            {
                return 1;
            }
            string directory = Path.Combine(ConfigurationManager.AppSettings["documentsPath"], folder, "Group" + groupId);
            Directory.CreateDirectory(Path.Combine(directory, "thumb"));
            string target = Path.Combine(directory, imgName);
            File.Delete(target);
            File.Move(source, target);
            using (Image image = Image.FromFile(target))
            using (Image thumb = image.GetThumbnailImage(100, Math.Max(1, image.Height * 100 / image.Width), () => false, IntPtr.Zero))
            {
                thumb.Save(Path.Combine(directory, "thumb", imgName), image.RawFormat);
            }
            return 0;
        }

        /// <summary>
        /// One T for each row, its properties set from the columns of the same name.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable table) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                foreach (var property in typeof(T).GetProperties())
                {
                    if (table.Columns.Contains(property.Name) && row[property.Name] != DBNull.Value)
                    {
                        property.SetValue(item, Convert.ChangeType(row[property.Name], property.PropertyType));
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
