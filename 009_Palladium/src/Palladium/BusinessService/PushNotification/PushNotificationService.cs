/*
 * Sends push notifications to iOS devices over a TLS socket authenticated with a client
 * certificate, and to Android devices by posting JSON to an HTTP endpoint named in app settings.
 * The iOS path runs from SendIosPushNotification into ApplePushNotification, which opens one
 * connection per device token, converts each token with HexStringToByteArray and appends progress
 * and errors to the log file in strFile. The Android path picks the recipient token and message
 * text from the approval entity, rewrites the entity's notification JSON, saves it through
 * AddUpdateNotificationData and only then posts the message. ToByteArray and HexString2Bytes are
 * separate hex converters that neither path calls.
 */
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using Newtonsoft.Json;
using System.Configuration;
using System.IO;
using Palladium.Model;
using MimeKit;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Reflection;
using MailKit.Search;

namespace Palladium.BusinessService.PushNotification
{
    /// <summary>
    /// Derives from BaseService, which supplies the _dBContext that AddUpdateNotificationData uses
    /// to run its stored procedure.
    /// </summary>
    public class PushNotificationService : BaseService
    {
        /// <summary>
        /// CodeBase is a file URI, so GetDirectoryName leaves a six-character "file:\" prefix that
        /// Remove strips to give a plain directory path; every log line in this class is appended
        /// to ErrorLog.txt there.
        /// </summary>
        public string strFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase).Remove(0, 6) + @"\ErrorLog.txt";

        public PushNotificationService() : base(false)
        {

        }

        /// <summary>
        /// Sends one fixed test body to one fixed device token and turns any failure into a false
        /// result plus a log line, so callers never see the exception.
        /// </summary>
        public bool SendIosPushNotification()
        {
            try
            {
                string pushNotificationBody = "Test Notification";
                string orgName = "";

                orgName = "Organization: Obberen Business Solutions";
                string[] ArrIOS;
                ArrIOS = new string[] { "DEVICE_TOKEN_PLACEHOLDER" };
                try
                {
                    // ApplePushNotification has already logged the full exception and rethrown it;
                    // this catch adds a short message line and reports false.
                    ApplePushNotification(ArrIOS, orgName, pushNotificationBody);
                }
                catch (Exception ex)
                {

                    File.AppendAllText(strFile, "SendPushNotification-Apple-" + ex.Message + Environment.NewLine);
                    return false;

                }

                return true;
            }
            catch (Exception ex)
            {
                File.AppendAllText(strFile, "SendPushNotification-" + ex.Message + Environment.NewLine);
                return false;
            }
        }
        /// <summary>
        /// Loads the client certificate once, then delivers a notification to each token in turn;
        /// the first failing token stops the loop, and tokens after it get nothing.
        /// </summary>
        private void ApplePushNotification(string[] ArrIOS, string OrganizationName, string Message)
        {
            try
            {
                string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
                File.AppendAllText(strFile, "Path of Apple certi-" + appPath + Environment.NewLine);
                string hostname = Convert.ToString(ConfigurationManager.AppSettings["AppleHost"]);
                File.AppendAllText(strFile, "HostName-" + hostname + Environment.NewLine);
                // MapPath goes through HttpContext.Current, so this only works while an ASP.NET
                // request is being handled; outside one the call throws and the catch below logs
                // and rethrows.
                string cert = HttpContext.Current.Server.MapPath("~/PushNotification/PushCertificates.p12");
                File.AppendAllText(strFile, "Certificate path-" + cert + Environment.NewLine);
                // The .p12 file holds the client certificate and its private key; its password
                // comes from AppleCertificatePassword, and a wrong password makes this constructor
                // throw.
                X509Certificate2 clientCertificate = new X509Certificate2(File.ReadAllBytes(cert), Convert.ToString(ConfigurationManager.AppSettings["AppleCertificatePassword"]));

                File.AppendAllText(strFile, "ClientCertificate genrated\\n");
                X509Certificate2Collection certificatesCollection = new X509Certificate2Collection(clientCertificate);

                File.AppendAllText(strFile, "ClientCertificate collection genrated" + Environment.NewLine);

                // Each token gets its own TCP connection and TLS handshake, so the cost grows with
                // the number of tokens.
                foreach (string deviceToken in ArrIOS)
                {
                    TcpClient client = new TcpClient(AddressFamily.InterNetwork);
                    File.AppendAllText(strFile, "Apple-" + deviceToken + Environment.NewLine);
                    // Port 2195 is the port Apple's binary push interface listens on; the host
                    // itself comes from the AppleHost setting.
                    client.Connect(hostname, 2195);

                    SslStream sslStream = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                    File.AppendAllText(strFile, "Apple- sslstream loaded" + Environment.NewLine);
                    // Presents the certificate collection for client authentication, accepts TLS
                    // 1.0 to 1.2, leaves revocation unchecked and lets ValidateServerCertificate
                    // decide whether the server's certificate is accepted.
                    sslStream.AuthenticateAsClient(hostname, certificatesCollection, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);

                    MemoryStream memoryStream = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(memoryStream);
                    // Builds the frame in memory first: command byte 0, a two-byte big-endian
                    // token length (0, 32), the 32 token bytes, a two-byte payload length, then
                    // the payload.
                    writer.Write((byte)0);
                    writer.Write((byte)0);
                    writer.Write((byte)32);
                    // A token that is not valid hex makes HexStringToByteArray return null, and
                    // writing a null array throws, which ends the loop through the catch blocks.
                    writer.Write(HexStringToByteArray(deviceToken.ToUpper()));
                    String payload = "{\"aps\":{\"alert\":{\"title\":\"test\",\"body\":\"test\"}}}";
                    writer.Write((byte)0);
                    // The high length byte is fixed at 0, so this encoding holds only while the
                    // payload is under 256 bytes; Length counts characters, which matches the byte
                    // count for this ASCII payload.
                    writer.Write((byte)payload.Length);
                    byte[] b1 = System.Text.Encoding.UTF8.GetBytes(payload);
                    writer.Write(b1);
                    writer.Flush();
                    byte[] array = memoryStream.ToArray();
                    sslStream.Write(array);
                    sslStream.Flush();
                    // Closing the client right after the flush ends the session for this token;
                    // nothing is read back from the server.
                    client.Close();
                    File.AppendAllText(strFile, "Apple-Done" + Environment.NewLine);

                }
            }
            catch (AuthenticationException ex)
            {
                // Both catches write the full exception text, including the stack trace, and
                // rethrow so SendIosPushNotification can report failure.
                File.AppendAllText(strFile, "Apple-" + ex.ToString() + Environment.NewLine);
                throw;
            }
            catch (Exception ex)
            {
                File.AppendAllText(strFile, "Apple-" + ex.ToString() + Environment.NewLine);
                throw;
            }
        }

        /// <summary>
        /// Accepts the server certificate only when the chain, name and availability checks all
        /// passed; any SslPolicyErrors flag fails the handshake with an AuthenticationException.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts a hex string with an optional "0x" prefix into bytes, treating an odd digit
        /// count as if a leading zero were present. Example: "0x1A3" skips the prefix, counts 3
        /// digits, rounds up to 4, allocates 2 bytes, stores '1' alone as 0x01, then pairs 'A' and
        /// '3' into 0xA3, giving {0x01, 0xA3}. Null or empty input returns null.
        /// </summary>
        public static byte[] ToByteArray(string value)
        {
            byte[] bytes = null;
            if (string.IsNullOrEmpty(value))
            {
                bytes = null;
            }
            else
            {
                int stringLength = value.Length;
                int characterIndex = (value.StartsWith("0x", StringComparison.Ordinal)) ? 2 : 0; // Does the string define leading HEX indicator '0x'. Adjust starting index accordingly.               
                int numberOfCharacters = stringLength - characterIndex;
                bool addLeadingZero = false;

                // An odd count means the first digit stands alone as a low nibble, so the array is
                // sized as if one more digit were present.
                if (0 != numberOfCharacters % 2)
                {
                    addLeadingZero = true;
                    numberOfCharacters += 1;  // Leading '0' has been striped from the string presentation.
                }

                bytes = new byte[numberOfCharacters / 2]; // Initialize our byte array to hold the converted string.

                int writeIndex = 0;

                if (addLeadingZero)
                {
                    // The lone first digit is stored unshifted, and the read index moves past it
                    // so the loop below sees only whole pairs.
                    bytes[writeIndex++] = FromCharacterToByte(value[characterIndex], characterIndex, 0);
                    characterIndex += 1;
                }

                // Each pair becomes one byte: the first digit is shifted into the high nibble and
                // the second fills the low nibble, so 'A','3' gives 0xA0 | 0x03 = 0xA3.
                for (int readIndex = characterIndex; readIndex < value.Length; readIndex += 2)
                {
                    byte upper = FromCharacterToByte(value[readIndex], readIndex, 4);
                    byte lower = FromCharacterToByte(value[readIndex + 1], readIndex + 1);

                    bytes[writeIndex++] = (byte)(upper | lower); // Combine the 2 bytes into 1.
                }
            }

            return bytes;
        }

        /// <summary>
        /// Maps a single character to its nibble value shifted left by shift bits, and reports
        /// index in the exception message. Letters 'A'–'F' and 'a'–'f' map to 10–15; bit 0x20
        /// separates lower case from upper case.
        /// </summary>
        private static byte FromCharacterToByte(char character, int index, int shift = 0)
        {
            byte value = (byte)character;
            if (((0x40 < value) && (0x47 > value)) || ((0x60 < value) && (0x67 > value)))
            {
                if (0x40 == (0x40 & value))
                {
                    if (0x20 == (0x20 & value))
                    {
                        value = (byte)(((value + 0xA) - 0x61) << shift);
                    }
                    else
                    {
                        value = (byte)(((value + 0xA) - 0x41) << shift);
                    }
                }
            }
            else if (((0x29 < value) && (0x40 > value)))
            {
                value = (byte)((value - 0x30) << shift);
            }
            else
            {
                // Any other character, such as 'G' or a space, aborts the whole conversion with
                // this exception.
                throw new InvalidOperationException(string.Format("Character '{0}' at index '{1}' is not valid alphanumeric character.", character, index));
            }

            return value;
        }

        /// <summary>
        /// Parses two characters at a time into bytes, so "0AFF" gives {0x0A, 0xFF}; null input and
        /// odd lengths both return null.
        /// </summary>
        byte[] HexString2Bytes(string hexString)
        {
            //check for null 
            if (hexString == null)
                return null;

            //get length 
            int length = hexString.Length;

            if (length % 2 == 1)
            {

                return null;
            }



            int byteLength = length / 2;
            byte[] bytes = new byte[byteLength];

            //check string 
            string hex;
            int value;
            try
            {

                for (int i = 0; i != byteLength; i++)
                {
                    //get hex sample 
                    hex = hexString.Substring(i * 2, 2);

                    // HexNumber parsing accepts upper- and lower-case digits; a pair such as "ZZ"
                    // throws and is caught below.
                    value = int.Parse(hex, System.Globalization.NumberStyles.HexNumber);

                    bytes[i] = (byte)value;
                }
            }
            catch (Exception e)
            {
                // After a parse failure the exception message goes to the console, and the array
                // is returned with every byte from the failing pair onward still zero.
                Console.WriteLine(e.Message);
            }

            return bytes;
        }

        /// <summary>
        /// Converts the device token by taking each even index and parsing two characters as base
        /// 16. Any exception is swallowed and null returned, so an odd length (the last Substring
        /// overruns) or a non-hex pair both give null.
        /// </summary>
        private static byte[] HexStringToByteArray(string hex)
        {
            try
            {
                return Enumerable.Range(0, hex.Length)
                                 .Where(x => x % 2 == 0)
                                 .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                 .ToArray();
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Builds a title and description from the approval entity, saves the updated notification
        /// JSON, then posts the message to the endpoint in FBNotificationURL; exceptions reach the
        /// caller and no false result is ever returned.
        /// </summary>
        public bool SendAndroidPushNotification(AuthorizeApproveRejectEntity authorizeApproveRejectEntity)
        {
            try
            {
                string[] deviceTokenArr;
                string deviceToken = authorizeApproveRejectEntity.ApproverDeviceToken;
                // The string "1" marks an admin action, so the message goes back to the requesting
                // user; otherwise it goes to the approver.
                if (authorizeApproveRejectEntity.IsAdminAction == "1")
                {
                    deviceToken = authorizeApproveRejectEntity.UserDeviceToken;
                }
                HttpWebRequest tRequest = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["FBNotificationURL"]);
                tRequest.ContentType = "application/json";
                // The server key from the FBAppID setting travels in the Authorization header as
                // "key=<value>".
                tRequest.Headers.Add(string.Format("Authorization:key={0}", ConfigurationManager.AppSettings["FBAppID"]));
                tRequest.Method = "POST";
                deviceTokenArr = new string[] { deviceToken };

                string notificationTitle = "Price Change Request";
                string notificationDescription = "Obberen User wants to change the item price.";


                // An admin approval or rejection picks wording by notification type; types other
                // than PriceChange and POApprove keep the default text set above.
                if ((authorizeApproveRejectEntity.IsAdminAction == "1") && (authorizeApproveRejectEntity.ApprovalStatus == (int)CommonHelper.AdminApprovalStatus.APPROVED))
                {
                    switch (authorizeApproveRejectEntity.NotificationType)
                    {
                        case (int)Palladium.Common.Enums.NotificationType.PriceChange:
                            notificationTitle = "Price Change Request";
                            notificationDescription = "Price change request is approved.";
                            break;
                        case (int)Palladium.Common.Enums.NotificationType.POApprove:
                            notificationTitle = "PO Approval Request";
                            notificationDescription = "PO Approve request is approved.";
                            break;
                    }
                    // IsAdjusting is set only for admin approvals and rejections and is stored by
                    // AddUpdateNotificationData below, so an initial request keeps the value it
                    // came with.
                    authorizeApproveRejectEntity.IsAdjusting = true;
                }
                else if ((authorizeApproveRejectEntity.IsAdminAction == "1") && (authorizeApproveRejectEntity.ApprovalStatus == (int)CommonHelper.AdminApprovalStatus.REJECTED))
                {
                    switch (authorizeApproveRejectEntity.NotificationType)
                    {
                        case (int)Palladium.Common.Enums.NotificationType.PriceChange:
                            notificationTitle = "Price Change Request";
                            notificationDescription = "Price change request is rejected.";
                            break;
                        case (int)Palladium.Common.Enums.NotificationType.POApprove:
                            notificationTitle = "PO Approval Request";
                            notificationDescription = "PO Approve request is rejected.";
                            break;


                    }
                    authorizeApproveRejectEntity.IsAdjusting = true;

                }
                else
                {
                    // A non-admin request asks the approver to act, so the wording is a request
                    // rather than a result.
                    switch (authorizeApproveRejectEntity.NotificationType)
                    {
                        case (int)Palladium.Common.Enums.NotificationType.PriceChange:
                            notificationTitle = "Price Change Request";
                            notificationDescription = "Obberen User request to approve item price change.";
                            break;
                        case (int)Palladium.Common.Enums.NotificationType.POApprove:
                            notificationTitle = "PO Approval Request";
                            notificationDescription = "Obberen User request to approve purchase requisition document.";
                            break;

                    }
                }

                // The stored JSON is parsed so that only its title and description are replaced;
                // its other fields are read again below for the message body.
                NotificationData objNotificationData = JsonConvert.DeserializeObject<NotificationData>(authorizeApproveRejectEntity.NotificationJsonData);
                switch (authorizeApproveRejectEntity.NotificationType)
                {
                    case (int)Palladium.Common.Enums.NotificationType.PriceChange:
                        objNotificationData.NotificationTitle = notificationTitle;
                        objNotificationData.Description = notificationDescription;
                        break;
                    case (int)Palladium.Common.Enums.NotificationType.POApprove:
                        objNotificationData.NotificationTitle = notificationTitle;
                        objNotificationData.Description = notificationDescription;
                        break;

                }
                // The rewritten JSON goes into the entity before the database call, so the
                // database holds the new title and description even if the HTTP post later fails.
                authorizeApproveRejectEntity.NotificationJsonData = JsonConvert.SerializeObject(objNotificationData);
                AddUpdateNotificationData(authorizeApproveRejectEntity);


                // registration_ids carries a one-element token array, and the item fields plus the
                // full notification JSON ride inside the notification block so the app receives
                // them with the alert.
                var objPrice = new
                {
                    registration_ids = deviceTokenArr,
                    priority = "high",
                    content_available = true,
                    notification = new
                    {
                        title = notificationTitle,
                        body = notificationDescription,

                        ItemPartNumber = objNotificationData.ItemPartNumber,
                        ItemDescription = objNotificationData.ItemDescription,
                        ItemPrice = objNotificationData.SellingPrice,
                        ItemChangedPrice = objNotificationData.ChangedPrice,

                        PID = authorizeApproveRejectEntity.NotificationID,
                        SenderName = authorizeApproveRejectEntity.SenderName,
                        AdminName = authorizeApproveRejectEntity.ApproverName,
                        ApprovalStatus = authorizeApproveRejectEntity.ApprovalStatus,
                        IsAdminAction = authorizeApproveRejectEntity.IsAdminAction,
                        UserDeviceToken = authorizeApproveRejectEntity.UserDeviceToken,
                        ApproverDeviceToken = authorizeApproveRejectEntity.ApproverDeviceToken,
                        NotificationJson = authorizeApproveRejectEntity.NotificationJsonData


                    }
                };
                string json = JsonConvert.SerializeObject(objPrice).ToString();
                Byte[] byteArray = Encoding.UTF8.GetBytes(json);
                using (var streamWriter = new StreamWriter(tRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                    streamWriter.Flush();

                }

                // GetResponse throws a WebException on a non-success status, so a rejected request
                // reaches the caller; the response body is read and not examined.
                using (var streamReader = new StreamReader(((HttpWebResponse)tRequest.GetResponse()).GetResponseStream()))
                {
                    String responseString = streamReader.ReadToEnd();
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Writes the entity's notification fields to the database through the
        /// AddUpdateNotificationData stored procedure and rethrows any failure.
        /// </summary>
        public void AddUpdateNotificationData(AuthorizeApproveRejectEntity auth)
        {
            try
            {

                // The procedure name is set and CreateParameters called before any AddParameters,
                // and all nine values are added before the command runs.
                _dBContext.ProcedureName = "AddUpdateNotificationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("NotificationID", auth.NotificationID);
                _dBContext.AddParameters("SenderName", auth.SenderName);
                _dBContext.AddParameters("ApproverName", auth.ApproverName);
                _dBContext.AddParameters("NotificationType", auth.NotificationType);
                _dBContext.AddParameters("NotificationData", auth.NotificationJsonData);
                _dBContext.AddParameters("ApprovalStatus", auth.ApprovalStatus);
                _dBContext.AddParameters("CreatedDateTime", auth.CreatedDateTime);
                _dBContext.AddParameters("UpdatedDateTime", auth.UpdatedDateTime);
                _dBContext.AddParameters("IsAdjusting", auth.IsAdjusting);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



    }
}
