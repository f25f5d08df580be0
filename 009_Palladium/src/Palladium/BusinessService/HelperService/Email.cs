/*
 * Builds and sends mail over SMTP with MailKit, using settings from the first company options row.
 * Every public send path ends in Send, which loads those options on first use. Send returns false
 * for a blank recipient or a missing SMTP server; otherwise it builds a MIME message and delivers
 * it. SendPlainMail and SendPlainMailWithAttachments turn that result into 1 or 0, while SendMail
 * and the password reset flow throw instead. GenerateTokenAndEmailSend keeps the new token in
 * PasswordToken so the caller can read it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.HelperService
{
    /// <summary>
    /// Sends mail through the company's SMTP server (company options: server, port, SSL, sign-in).
    /// Send methods return 1 when the mail went out and 0 when it did not.
    /// </summary>
    public class Email : BaseService
    {
        private tblCoOpt companyOptions;

        public string PasswordToken { get; private set; }

        public void GetCompanyOptions()
        {
            // Reads the first options row untracked; if the table is empty this is null, and Send
            // treats that as having no server.
            companyOptions = _dBContext.Repository<tblCoOpt>().Table().AsNoTracking().FirstOrDefault();
        }

        public void GeneratePasswordToken()
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create()) { rng.GetBytes(bytes); }
            // Taking the 32-bit value modulo 1000000 and formatting it with D6 always gives six
            // digits, padded with zeros: 42 becomes "000042", and 4294967295 becomes "967295".
            PasswordToken = (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("D6");
        }

        public string GetForgotPasswordMail(string userName, string token)
        {
            return $"Dear {userName},{Environment.NewLine}{Environment.NewLine}Your password reset token is: {token}{Environment.NewLine}{Environment.NewLine}If you did not ask to reset your password, ignore this mail.";
        }

        public void GenerateTokenAndEmailSend(UserEntity userEntity)
        {
            // The token is set before the mail is built, and it stays in PasswordToken even when
            // sending fails and this method throws.
            GeneratePasswordToken();
            if (SendPlainMail(userEntity.Email, GetForgotPasswordMail(userEntity.UserName, PasswordToken), "Password Reset") != 1)
            {
                throw new Exception("The password reset mail could not be sent.");
            }
        }

        public int SendPlainMail(string mailTo, string body, string subject)
        {
            // Passes subject and body in the order the attachment overload expects; null means no
            // attachments.
            return SendPlainMailWithAttachments(mailTo, subject, body, null);
        }

        public int SendPlainMailWithAttachments(string mailTo, string subject, string body, List<string> filePaths)
        {
            return Send(mailTo, subject, body, string.Empty, filePaths, false) ? 1 : 0;
        }

        /// <summary>
        /// An empty sender uses the company's From address; "true" as isBodyHtml sends the body as HTML.
        /// </summary>
        public void SendMail(string mailTo, string subject, string body, string mailFrom, List<string> filePaths = null, string isBodyHtml = null)
        {
            // "true" in any casing selects HTML; null or any other text sends plain text.
            if (!Send(mailTo, subject, body, mailFrom, filePaths, string.Equals(isBodyHtml, "true", StringComparison.OrdinalIgnoreCase)))
            {
                throw new Exception("The mail could not be sent: no recipient or no SMTP server in the company options.");
            }
        }

        private bool Send(string mailTo, string subject, string body, string mailFrom, List<string> filePaths, bool isHtml)
        {
            // Options are loaded once per instance and reused by later sends.
            if (companyOptions == null)
            {
                GetCompanyOptions();
            }
            if (string.IsNullOrWhiteSpace(mailTo) || companyOptions == null || string.IsNullOrWhiteSpace(companyOptions.strSMTP))
            {
                return false;
            }
            var message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse(string.IsNullOrWhiteSpace(mailFrom) ? companyOptions.strEmailFrom : mailFrom));
            // Recipients may be separated by semicolons or commas; empty pieces are dropped and
            // each address is trimmed, so a trailing separator adds nothing.
            foreach (var address in mailTo.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                message.To.Add(MailboxAddress.Parse(address.Trim()));
            }
            message.Subject = subject;
            var builder = new BodyBuilder();
            if (isHtml) builder.HtmlBody = body; else builder.TextBody = body;
            // Paths that do not exist are skipped without an error.
            foreach (var path in (filePaths ?? new List<string>()).Where(File.Exists))
            {
                builder.Attachments.Add(path);
            }
            message.Body = builder.ToMessageBody();
            using (var client = new SmtpClient())
            {
                // When SSL is required, MailKit chooses the security mode from the server and
                // port; otherwise the connection is unencrypted.
                client.Connect(companyOptions.strSMTP, companyOptions.intSMTPPort, companyOptions.bitSMTPRequireSSL ? SecureSocketOptions.Auto : SecureSocketOptions.None);
                if (companyOptions.bitSMTPAuth)
                {
                    client.Authenticate(companyOptions.strSMTPUser, companyOptions.strSMTPPwd);
                }
                // Errors from address parsing, connecting, signing in or sending are not caught
                // here, so they reach the caller rather than producing false.
                client.Send(message);
                client.Disconnect(true);
            }
            return true;
        }
    }
}
