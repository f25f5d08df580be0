/*
 * Runs an SMS send-and-receive cycle and reads the account's credit balance through one of two
 * provider clients, chosen from the stored SMS control settings. SendAndReceive loads the
 * settings, sends every stored message that is neither processed nor a reply, and saves those
 * marked sent. It then downloads replies, stores each one as a processed reply and advances the
 * stored receive ID to the highest server ID seen. Failed sends are gathered into one text that is
 * shown in a warning box at the end. CheckCredits repeats the settings lookup and provider choice
 * and turns the gateway's text reply into an integer.
 */
using Palladium.BusinessService;
using Palladium.BusinessService.SMS;
using Palladium.BusinessService.SMSGATE;
using Palladium.BusinessService.Infobip;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using Microsoft.VisualBasic;

namespace Palladium.BusinessService.HelperService
{
    public class SMSGateway : BaseService
    {
        private SMSMessagesService _smsMessagesService = new SMSMessagesService();
        private CommonService _commonService = new CommonService("", false);
        /// <summary>
        /// Reloaded at the start of each public method and read only after that, so each call works
        /// with the settings current at its start.
        /// </summary>
        private SMSControlEntity smsControl;

        public SMSGateway() : base(false)
        {
        }

        /// <summary>
        /// Returns true when it completes; missing or disabled settings and every send or reply
        /// error end the call with an exception, so the method never returns false.
        /// </summary>
        public bool SendAndReceive()
        {
            try
            {

                smsControl = _commonService.GetSMSControlData();
                if (smsControl == null)
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SMSNotSetupMessage);
                }
                if (smsControl.DisableSMS)
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SMSDisabled);
                }
                //Send
                string failMessages = "";
                // Failure reports show at most 25 characters of each message: a 30-character
                // message shows its first 25 followed by "...", while a 20-character one is shown
                // whole.
                int messagePreviewLength = 25;
                // Loads all stored messages and filters them in memory to those that are neither
                // processed nor replies; IsSent plays no part in this filter.
                var sendMessage = new ObservableCollection<SMSMessagesEntity>((from sendList in new ObservableCollection<SMSMessagesEntity>(_smsMessagesService.GetAllSMSMessages().ToList())
                                                                               where sendList.IsProcessed == false && sendList.IsReply == false
                                                                               select sendList));

                // A null or empty Provider falls back to the "SMSPortal" client. Any other name
                // matches neither branch, so nothing is sent and, through the same test below, no
                // replies are read.
                if (smsControl.Provider == "SMSPortal" || string.IsNullOrEmpty(smsControl.Provider))
                {
                    SendSMS sendSMS = new SendSMS();

                    try
                    {
                        foreach (var message in sendMessage)
                        {
                            try
                            {
                                long serverResponse = sendSMS.SingleSMS(smsControl.SMSUser, smsControl.SMSPwd, message.CellNumber, message.Message);
                                message.ServerResponse = serverResponse.ToString();
                                // A response above zero means sent; zero or a negative error code
                                // is reported as a failure.
                                if (serverResponse > 0)
                                {
                                    message.IsSent = true;

                                }
                                else
                                {
                                    // A cell number that already appears anywhere in the report
                                    // text is not added again, so repeated failures to one number
                                    // are listed once.
                                    if (!failMessages.Contains(message.CellNumber))
                                    {
                                        failMessages += message.CellNumber + " :  " + (message.Message.Length > messagePreviewLength ? message.Message.Substring(0, messagePreviewLength) + "..." : message.Message) + Environment.NewLine;
                                        // Numbers without a '+' get a hint to include the country
                                        // code.
                                        if (!message.CellNumber.Contains('+'))
                                            failMessages += "(Please enter Country Code in Number.)";
                                        failMessages += Environment.NewLine;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                                // Any send exception stops the loop; messages already marked
                                // sent in this run are saved first so they are not sent again.
                                SaveSentMessages(sendMessage);
                                throw;
                            }

                        }
                    }
                    catch (Exception ex)
                    {

                        throw;
                    }



                }
                else if (smsControl.Provider == "Infobip")
                {
                    PalladSMS2012 PalladSMS2012 = new PalladSMS2012();

                    try
                    {
                        foreach (var message in sendMessage)
                        {
                            try
                            {
                               
                                string serverResponse =null;
                                // This client takes the sender before the text and the cell number
                                // last, unlike the other client's call, which passes the number
                                // before the text.
                                serverResponse = PalladSMS2012.SingleSMS(smsControl.SMSUser, smsControl.SMSPwd, smsControl.Sender, message.Message, message.CellNumber);
                                message.ServerResponse = serverResponse;
                                // Infobip returns its result as text; a value above zero means
                                // sent, while a non-numeric response is reported as a failure.
                                decimal responseValue;
                                if (decimal.TryParse(serverResponse, out responseValue) && responseValue > 0)
                                {
                                    message.IsSent = true;

                                }
                                else
                                {                                   
                                        // Unlike the other branch, every failed message is added
                                        // here, so repeated failures to the same number are listed
                                        // more than once.
                                        failMessages += message.CellNumber + " :  " + (message.Message.Length > messagePreviewLength ? message.Message.Substring(0, messagePreviewLength) + "..." : message.Message) + Environment.NewLine;
                                        if (!message.CellNumber.Contains('+'))
                                            failMessages += "(Please enter Country Code in Number.)";
                                        failMessages += Environment.NewLine;
                                }
                            }
                            catch (Exception ex)
                            {

                                SaveSentMessages(sendMessage);
                                throw;
                            }

                        }
                    }
                    catch (Exception ex)
                    {

                        throw;
                    }

                }

               
                // Saves the messages marked sent once the loop finishes normally; if none
                // succeeded, nothing is written.
                SaveSentMessages(sendMessage);

                //Reciev
                //read replies
                ObservableCollection<SMSMessagesEntity> readReplies = new ObservableCollection<SMSMessagesEntity>();
                // Replies come from the same provider choice as the sends, so an unmatched
                // provider name leaves this list empty.
                if (smsControl.Provider == "SMSPortal" || string.IsNullOrEmpty(smsControl.Provider))
                {
                    SendSMS sendSMSGateWay = new SendSMS();                   
                    // Passes the stored ReceiveID; after the replies are stored, that ID is
                    // advanced to the highest ServerID read.
                    var dataTable = sendSMSGateWay.RepliesDataset(smsControl.SMSUser, smsControl.SMSPwd, smsControl.ReceiveID);
                    using (var dr = dataTable.CreateDataReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                SMSMessagesEntity tempmessage = new SMSMessagesEntity();
                                // A null or non-integer first column gives ServerID "0", so that
                                // row is still stored instead of ending the read.
                                if (!dr.IsDBNull(0))
                                {
                                    try
                                    {
                                        tempmessage.ServerID = Convert.ToInt32(dr[0]).ToString();
                                    }
                                    catch
                                    {
                                        tempmessage.ServerID = "0";
                                    }
                                }
                                else
                                {
                                    tempmessage.ServerID = "0";
                                }
                                tempmessage.CellNumber = Convert.ToString(dr[2]);
                                // Numbers with the +27 prefix are rewritten to local form, so
                                // "+27123456789" becomes "0123456789".
                                if (tempmessage.CellNumber.StartsWith("+27"))
                                {
                                    tempmessage.CellNumber = "0" + tempmessage.CellNumber.Substring(3);
                                }
                                string tempmes = Convert.ToString(dr[3]);
                                // The stored text is the reply followed by the original message
                                // from column 5. The text is cut to 2000 characters and the sender
                                // to 50.
                                tempmes = tempmes + "  ORIG MESSAGE: " + Convert.ToString(dr[5]);

                                if (tempmes.Length > 2000)
                                    tempmes = tempmes.Substring(0, 2000);
                                tempmessage.Message = tempmes;
                                tempmessage.SentDate = Convert.ToDateTime(dr[7]);
                                string sentBy = Convert.ToString(dr[4]);
                                tempmessage.SentBy = sentBy.Length > 50 ? sentBy.Substring(0, 50) : sentBy;
                                // Replies are stored as already processed and flagged as replies,
                                // so the send query above never selects them.
                                tempmessage.IsProcessed = true;
                                tempmessage.IsReply = true;
                                readReplies.Add(tempmessage);
                            }
                        }
                    }
                }
                else if (smsControl.Provider == "Infobip")
                {                   
                    PalladSMS2012 PalladSMS2012 = new PalladSMS2012();
                    // No receive ID is passed to this client. Its rows map sender, number and text
                    // from columns 0 to 2, and ServerID from column 8 with no fallback value.
                    // Numbers are kept as given, with no +27 rewriting and no length cuts.
                    var dataTable = PalladSMS2012.RepliesDataset(smsControl.SMSUser, smsControl.SMSPwd);
                    using (var dr = dataTable.CreateDataReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                SMSMessagesEntity tempmessage = new SMSMessagesEntity();                              
                                tempmessage.CellNumber = Convert.ToString(dr[1]);                                
                                tempmessage.Message = Convert.ToString(dr[2]);                                                                                                                                                                
                                tempmessage.SentBy = Convert.ToString(dr[0]);
                                tempmessage.SentDate = Convert.ToDateTime(dr[7]);
                                tempmessage.ServerID = Convert.ToInt32(dr[8]).ToString(); ;
                                tempmessage.IsProcessed = true;
                                tempmessage.IsReply = true;
                                readReplies.Add(tempmessage);
                            }
                        }
                    }

                }            

                // All replies are added before the receive ID is updated, so an exception while
                // adding leaves the stored receive ID unchanged.
                foreach (var smsRead in readReplies)
                {
                    _smsMessagesService.AddSMSMessages(smsRead);
                }
                if (readReplies.Count > 0)
                {
                    // ServerID strings are parsed back to long to find the highest: IDs "12", "7"
                    // and "0" give 12.
                    _smsMessagesService.UpdateSMSReceiveId(readReplies.Max(m => Convert.ToInt64(m.ServerID)));
                }
                // The warning appears only after the sends and the stored replies are complete;
                // the collected report text fills the MessageNotSent format.
                if (failMessages.Length > 0)
                {
                    MessageBox.Show(string.Format(SystemVariables.MessageNotSent, failMessages), SystemVariables.ApplicationProductName, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Writes only the messages whose IsSent is true, in a single UpdateSentMessages call. It
        /// runs both when a send throws and after a completed loop.
        /// </summary>
        private void SaveSentMessages(ObservableCollection<SMSMessagesEntity> messages)
        {
            var sent = (from m in messages where m.IsSent == true select m).ToList();
            if (sent.Count > 0)
            {
                _smsMessagesService.UpdateSentMessages(sent);
            }
        }


        /// <summary>
        /// Returns the gateway's credit balance as an integer, and a non-numeric reply raises a
        /// credential failure. Unlike SendAndReceive it does not check DisableSMS, and every
        /// provider other than "SMSPortal" or an empty name uses the second client.
        /// </summary>
        public int CheckCredits()
        {
            try
            {
                smsControl = _commonService.GetSMSControlData();
                if (smsControl == null)
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SMSNotSetupMessage);
                }
                if (smsControl.Provider == "SMSPortal" || string.IsNullOrEmpty(smsControl.Provider))
                {
                    SendSMS sendSMS = new SendSMS();


                    string credits = sendSMS.CheckCredits(smsControl.SMSUser, smsControl.SMSPwd);

                    if (!Information.IsNumeric(credits))
                    {
                        throw new SMSGatewayException(ExceptionMessage.SMSGatewayCredentialFailure);
                    }
                    else
                    {
                        return Convert.ToInt32(credits);
                    }

                }
                else
                {
                    PalladSMS2012 PalladSMS2012 = new PalladSMS2012();
                    string credits = PalladSMS2012.CheckCredits(smsControl.SMSUser, smsControl.SMSPwd);
                    if (!Information.IsNumeric(credits))
                    {
                        throw new SMSGatewayException(ExceptionMessage.SMSGatewayCredentialFailure);
                    }
                    else
                    {
                        // The second client's reply is converted through double and rounded first,
                        // because it may carry a fraction. Math.Round rounds halves to even, so
                        // "12.5" gives 12 and "13.5" gives 14.
                        return Convert.ToInt32(Math.Round(Convert.ToDouble(credits)));
                    }

                }



            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
