/*
 * Sends sales, credit-note, purchase and stock documents to one of three Kenyan tax back ends,
 * chosen by the stored settings: a fiscal device driven over TCP through KenyaEFDRegisterFP, a
 * PERGAMON HTTP service, or the eTIMS HTTP API. The constructor loads the settings into
 * kenyaESDSettings and decrypts the password; later calls read device address, credentials, PIN,
 * branch and base URL from there. KenyaCountryTransaction switches on the configured type, maps
 * the caller's transaction into that back end's request model, prints or posts it, and returns a
 * ReceiptStatusEntity. The other public methods query or push eTIMS reference data such as items,
 * codes, branches, customers and imports, and create local item codes through stored procedures.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Services;
using Palladium.Model.DBContext;
using System;
using PE = Palladium.Entities;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Common.Enums;
using Palladium.Entities.Kenya;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Palladium.BusinessService.HelperService
{ 
    /// <summary>
    /// All Helper methods related to EFD
    /// </summary>
    public class KenyaTaxHelper : BaseService
    {
        /// <summary>
        /// Device driver shared by every TCP-based method: StartTCPConnection, StopTCPConnection,
        /// TestConnection, ReadHSCode, the TSLG03ZFP transaction path and ExceptionHandler all act
        /// on this one instance. A call that changes its TCP settings, such as TestConnection,
        /// therefore affects whatever runs next. It is created in the constructor after the
        /// settings load, so it is still null while LoadKenyaSettings runs.
        /// </summary>
        private Common.Services.KenyaEFDRegisterFP kenyaEFDRegister = null;
        /// <summary>
        /// Reads the stored configuration. On the TSLG03ZFP and PERGAMON paths it also reads, for a
        /// credit note, the stored fiscal record of the returned invoice; that record's InvoiceNum
        /// becomes the RIN of the note.
        /// </summary>
        private KenyaEFDRegisterConfigService kenyaEFDRegisterConfigService;
        /// <summary>
        /// Holds the settings loaded by LoadKenyaSettings, with the password already decrypted.
        /// Almost every method reads device address, port, CUPin, branch id, base URL or
        /// authorization key from here. Only KenyaReportGetPurchasesDetails tests it for null; the
        /// others assume settings were found. Its KenyaConfigurationType picks the back end in
        /// KenyaCountryTransaction.
        /// </summary>
        public PE.EFDRegisterConfigKenyaEntity kenyaESDSettings = null;
        /// <summary>
        /// Server address handed to the device driver once, in the constructor; no other member
        /// reads it.
        /// </summary>
        private string address = "http://LocalHost:4444/";

        /// <summary>
        /// Path appended to the caller-supplied test URL by GetKenyaPergamonDevices.
        /// </summary>
        private string getDevices = "devices";
        /// <summary>
        /// Endpoint suffixes for the PERGAMON path, appended to KenyaConnectionURL with no
        /// separator added. processKenyaCountryTransactionPergamonDevice picks the invoice pair or
        /// the credit-note pair by IsInvoice. Within a pair it takes the +1 suffix when every line
        /// is tax-inclusive and the +2 suffix otherwise.
        /// </summary>
        private string invoiceInclusive = "sign?invoice+1";
        private string invoiceExclusive = "sign?invoice+2";
        private string debitNoteInclusive = "sign?debit-note+1";
        private string debitNoteExclusive = "sign?debit-note+2";
        private string creditNoteInclusive = "sign?credit-note+1";
        private string creditNoteExclusive = "sign?credit-note+2";

        /// <summary>
        /// Construction does the whole setup: it reads and decrypts the settings and creates the
        /// device driver, so a new instance is ready for the dispatcher and for the eTIMS calls at
        /// once. If the settings read fails with an SException, the constructor surfaces the
        /// wrapped exception that ExceptionHandler builds.
        /// </summary>
        public KenyaTaxHelper() : base(false)
        {
            // Must be created before LoadKenyaSettings, which reads the settings through it.
            kenyaEFDRegisterConfigService = new KenyaEFDRegisterConfigService();
            LoadKenyaSettings();
            // Built after the settings load. While LoadKenyaSettings runs, this field is still
            // null. ExceptionHandler's only use of it there is the STE2 52 cancel, which sits in a
            // try that swallows the failure.
            kenyaEFDRegister = new Common.Services.KenyaEFDRegisterFP() { ServerAddress = address };
        }

        /// <summary>
        /// Single entry point for a fiscal transaction. TSLG03ZFP first copies the entity into the
        /// centralized model and prints through the TCP device; PERGAMON posts JSON over HTTP;
        /// eTIMS posts to the eTIMS API. _eTIMSDocType, _conn and _trans reach only the eTIMS path,
        /// where IsFromVB runs raw ADO.NET on the caller's connection and transaction instead of
        /// the service's own context. A null return means a warning box was already shown and no
        /// receipt was opened or posted.
        /// </summary>
        public PE.ReceiptStatusEntity KenyaCountryTransaction(PE.KenyaCountryTransactionHelperEntity kenyaCountryTransactionHelperEntity, bool IsFromVB = false, eTIMSDocType _eTIMSDocType = eTIMSDocType.SalesInvoice, SqlConnection _conn = null, SqlTransaction _trans = null)
        {
            // The stored integer is cast to KenyaEFDType. Any value other than the three handled
            // members falls to the default and throws, so a wrong configuration type fails here
            // before any device or HTTP work starts.
            switch ((KenyaEFDType)kenyaESDSettings.KenyaConfigurationType)
            {
                case KenyaEFDType.TSLG03ZFP:
                    return processKenyaCountryTransactionCentralizedAPITSL(GetCentralizedAPIModelHelper(kenyaCountryTransactionHelperEntity), IsFromVB);
                case KenyaEFDType.PERGAMON:
                    return processKenyaCountryTransactionPergamonDevice(kenyaCountryTransactionHelperEntity, IsFromVB);
                case KenyaEFDType.eTIMS:
                    return processKenyaCountryTransactionETIMS(kenyaCountryTransactionHelperEntity, _eTIMSDocType, IsFromVB, _conn, _trans);
                default:
                    throw new Exception("Invalid Kenya Transaction Type, Please check ESD Configurations.");
            }
        }

        /// <summary>
        /// This method is used to Load EFD Register Kenya Settings
        /// </summary>
        public void LoadKenyaSettings()
        {
            // The password is stored encrypted and is decrypted in place with the ownership key,
            // so StartTCPConnection can pass it straight to the device. Each call reloads from
            // storage, so calling this twice never decrypts a value that is already decrypted.
            // Only SException is wrapped through ExceptionHandler; any other exception from the
            // read or the decryption reaches the caller unchanged.
            try {
                kenyaESDSettings=kenyaEFDRegisterConfigService.GetEFDRegisterKenyaSettings();
                // With no settings row, kenyaESDSettings stays null. With an empty password,
                // decryption is skipped and the password is left as stored.
                if (kenyaESDSettings != null && !string.IsNullOrEmpty(kenyaESDSettings.Password))
                {
                    kenyaESDSettings.Password = EncryptionHelper.DecryptString(kenyaESDSettings.Password, SystemVariables.PL_EncryptKeyOwnership);
                }
            }
            catch (SException ex) {
                throw ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Copies the generic transaction entity into the model the TSLG03ZFP path works on. Header
        /// fields are copied one to one, and each line becomes a new KenyaCentralizedAPILinesEntity
        /// in the same order. Because header and lines are new objects, the later sanitizing,
        /// trimming and sign flips leave the caller's entity unchanged. Lines must not be null,
        /// since the loop enumerates it directly. An empty list gives an empty model list, which
        /// the printing method rejects with "Document Line Details Not Found".
        /// </summary>
        private KenyaCountryTransactionCentralizedAPIHelperEntity GetCentralizedAPIModelHelper(PE.KenyaCountryTransactionHelperEntity kenyaCountryTransactionHelperEntity)
        {
            KenyaCountryTransactionCentralizedAPIHelperEntity postData = new KenyaCountryTransactionCentralizedAPIHelperEntity();
            postData.Address = kenyaCountryTransactionHelperEntity.Address;
            postData.CustomerDescription = kenyaCountryTransactionHelperEntity.CustomerDescription;
            postData.CustomerName = kenyaCountryTransactionHelperEntity.CustomerName;
            postData.customer_pin = kenyaCountryTransactionHelperEntity.KenyaCustPin;
            postData.DocNumber = kenyaCountryTransactionHelperEntity.DocNumber;
            postData.ExemptionNo = kenyaCountryTransactionHelperEntity.ExemptionNo;
            postData.Headquarters = kenyaCountryTransactionHelperEntity.Headquarters;
            postData.IsInvoice = kenyaCountryTransactionHelperEntity.IsInvoice;
            postData.IsPOS = kenyaCountryTransactionHelperEntity.IsPOS;
            postData.OriginalDocNumber = kenyaCountryTransactionHelperEntity.OriginalDocNumber;
            postData.PostalCode = kenyaCountryTransactionHelperEntity.PostalCode;
            postData.ReturnsInvoiceNo = kenyaCountryTransactionHelperEntity.ReturnsInvoiceNo;
            postData.RIN = kenyaCountryTransactionHelperEntity.RIN;
            // A fresh list, so the model never shares a collection with the caller's entity.
            postData.Lines = new System.Collections.Generic.List<KenyaCentralizedAPILinesEntity>();
            foreach (PE.KenyaLinesEntity line in kenyaCountryTransactionHelperEntity.Lines)
            {
                KenyaCentralizedAPILinesEntity linesPostData = new KenyaCentralizedAPILinesEntity();
                linesPostData.HSCode = line.HSCode;
                linesPostData.HSDesc = line.HSCode;
                linesPostData.LineDiscAmount = line.LineDiscAmount;
                linesPostData.LineDiscPer = line.LineDiscPer;
                linesPostData.LineNo = line.LineNo;
                linesPostData.PartNumber = line.PartNumber;
                linesPostData.Price = line.Price;
                linesPostData.Qty = line.Qty;
                linesPostData.TaxCode = line.TaxCode;
                linesPostData.TaxRate = line.TaxRate;
                linesPostData.Unit = line.Unit;
                postData.Lines.Add(linesPostData);
            }
            return postData;
        }

        /// <summary>
        /// This method is used to Start TCP connection.
        /// </summary>
        public void StartTCPConnection() 
        {
            // Points the shared driver at the configured device using IP, port and decrypted
            // password, then reads the device status. A receipt left open by an earlier aborted
            // run is cleared here, so the next open starts from a clean device. Every device-using
            // method calls this first.
            try
            {
                kenyaEFDRegister.ServerSetDeviceTcpSettings(kenyaESDSettings.IPAddress, kenyaESDSettings.Port, kenyaESDSettings.Password);
                var statusResult = kenyaEFDRegister.ReadStatus();
                var isReceiptOpened = statusResult.Opened_Fiscal_Receipt;
                // If the receipt is already opened then cancel it
                if (isReceiptOpened)
                {
                    // Cancel and close are tried together. If CancelReceipt throws, the close in
                    // this block is skipped, which is why a second block tries CloseReceipt on its
                    // own. Failures in both blocks are swallowed, so this cleanup never stops the
                    // new transaction from starting.
                    try
                    {
                        // There may be an invioce left from previous aborted Pay or something
                        kenyaEFDRegister.CancelReceipt();
                        kenyaEFDRegister.CloseReceipt();
                    }catch(Exception){ }

                    try
                    {
                        // There may be an invioce left from previous aborted Pay or something
                        kenyaEFDRegister.CloseReceipt();
                    }
                    catch (Exception) { }
                }
            }
            catch (SException ex)
            {
                // Only SException is wrapped here; any other exception from the driver, such as a
                // socket error, reaches the caller unchanged.
                throw ExceptionHandler(ex);
            }
        }
        /// <summary>
        /// This method is used to Stop TCP connection.
        /// </summary>
        public void StopTCPConnection()
        {
            try
            {
                // Closes the driver's device connection. Callers put this in their own try when a
                // failure here must not hide the outcome of the transaction.
                kenyaEFDRegister.ServerCloseDeviceConnection();
            }
            catch (SException ex)
            {
                throw ExceptionHandler(ex);
            }
        }
        /// <summary>
        /// This method is used to Test extenal device connection
        /// </summary>
        /// <param name="iPAddress"></param>
        /// <param name="port"></param>
        /// <param name="password"></param>
        public EFDRegisterConfigKenyaEntity TestConnection(string iPAddress, int port, string password = "Password")
        {
            // Checks a device before its settings are saved. It connects with the values given
            // rather than kenyaESDSettings, reads the status and the CU serial and PIN, and
            // returns them together with the entered address, port and password so the caller can
            // store them. The shared driver keeps these TCP values afterwards, but
            // StartTCPConnection sets them again from kenyaESDSettings before every use.
            EFDRegisterConfigKenyaEntity kenyaESDSettingsRes = new EFDRegisterConfigKenyaEntity();
            try
            {
                kenyaEFDRegister.ServerSetDeviceTcpSettings(iPAddress, port, password);
                var statusResult = kenyaEFDRegister.ReadStatus();
                // ReadCUnumbers is called once for the serial and again for the PIN, so the device
                // is queried twice.
                var sn = kenyaEFDRegister.ReadCUnumbers().SerialNumber;
                var pin = kenyaEFDRegister.ReadCUnumbers().PINnumber;
                
                kenyaESDSettingsRes.IPAddress = iPAddress;
                kenyaESDSettingsRes.Port = port;
                kenyaESDSettingsRes.Password = password;
                kenyaESDSettingsRes.SerialNumber = sn;
                kenyaESDSettingsRes.CUPin = pin;
                kenyaESDSettingsRes.Status = statusResult;
                // On success the connection is closed before the result is returned.
                kenyaEFDRegister.ServerCloseDeviceConnection();
            }
            catch (SException ex)
            {
                throw ExceptionHandler(ex);
            }
            return kenyaESDSettingsRes;
        }
        /// <summary>
        /// This method is used to Process the Device HSCode and Display them in List.
        /// </summary>
        public  System.Collections.Generic.List<PE.HScodeRes> ReadHSCode() 
        {
            // here we read a HS code table
            var hsCodes = new  System.Collections.Generic.List<PE.HScodeRes>();
            // Reads the device's HS code table row by row, from row 1 up to and including the
            // count the device reports. A count of 3 reads rows 1, 2 and 3; a count of 0 returns
            // an empty list. Rows that the driver returns as null are left out. Because
            // StartTCPConnection cancels any open receipt, calling this while a receipt is open on
            // the device cancels it.
            try
            {
                StartTCPConnection();
                var highLineNumber = kenyaEFDRegister.ReadHScodeNumber();
                for (int lineNumber = 1;lineNumber<= highLineNumber;lineNumber++)
                {
                    var hsCode = kenyaEFDRegister.ReadHScode(lineNumber);
                    if (hsCode!=null)
                    {
                        hsCodes.Add(hsCode);
                    }
                }
                // A disconnect failure after a full read is ignored, so the table is still
                // returned.
                try
                {
                    StopTCPConnection();
                }
                catch (Exception) { }
            }
            catch (Exception)
            {
                // On any failure the connection is closed, ignoring errors there, and the original
                // exception is rethrown with its stack. Unlike the other device methods,
                // SException is not passed through ExceptionHandler here.
                try
                {
                    StopTCPConnection();
                }
                catch (Exception) { }
                throw;
            }
            return hsCodes;
        }

        /// <summary>
        /// This method is used to handle Exceptions
        /// </summary>
        /// <param name="ex1">Exception parameter</param>
        /// <returns>Returns Exception object</returns>
        public Exception ExceptionHandler(SException ex1)
        {
            // Turns an SException from the driver into a user-facing exception and returns it
            // without throwing, so callers write throw ExceptionHandler(ex). STE2 picks the
            // opening sentence. Each branch then appends the driver's message and both STE values
            // on new lines, and the original exception becomes the inner exception. For STE2 58
            // the text starts "Invalid RIN, please verify if the RIN is correct and try again.",
            // then ex1.Message, then " STE1: x STE2:58". If building the message fails, the
            // original SException is returned instead.
            try
            {
                string message = "";
                switch (ex1.STE2)
                {
                    case 0:
                        message = "Device connection error or invalid invoice number"
                        + System.Environment.NewLine + ex1.Message
                        + System.Environment.NewLine + " STE1: " + ex1.STE1.ToString()
                        + " STE2:" + ex1.STE2.ToString();
                        break;
                    // For STE2 52 the handler also tries to cancel the open receipt on the device,
                    // so a retry can open a new one. A failing cancel is ignored and the message
                    // is still built.
                    case 52:
                        message = "Invoice Already opened or incorrect Pin. Please try to process again."
                        + System.Environment.NewLine + ex1.Message
                        + System.Environment.NewLine + " STE1: " + ex1.STE1.ToString()
                        + " STE2:" + ex1.STE2.ToString();
                        try
                        {
                            // There may be an invioce left from previous aborted Pay or something
                            kenyaEFDRegister.CancelReceipt();
                        }catch (Exception) { }
                        break;
                    case 58:
                        message = "Invalid RIN, please verify if the RIN is correct and try again."
                        + System.Environment.NewLine + ex1.Message
                        + System.Environment.NewLine + " STE1: " + ex1.STE1.ToString()
                        + " STE2:" + ex1.STE2.ToString();
                        break;
                    case 59:
                        message = "Invalid client PIN, please verify the PIN and try again."
                        + System.Environment.NewLine + ex1.Message
                        + System.Environment.NewLine + " STE1: " + ex1.STE1.ToString()
                        + " STE2:" + ex1.STE2.ToString();
                        break;
                    case 60:
                        message = "Missing defined item."
                        + System.Environment.NewLine + ex1.Message
                        + System.Environment.NewLine + " STE1: " + ex1.STE1.ToString()
                        + " STE2:" + ex1.STE2.ToString();
                        break;
                    case 61:
                        message = "Item quantity mismatch as per original RIN."
                        + System.Environment.NewLine + ex1.Message
                        + System.Environment.NewLine + " STE1: " + ex1.STE1.ToString()
                        + " STE2:" + ex1.STE2.ToString();
                        break;
                    case 62:
                        message = "Item amount too large."
                        + System.Environment.NewLine + ex1.Message
                        + System.Environment.NewLine + " STE1: " + ex1.STE1.ToString()
                        + " STE2:" + ex1.STE2.ToString();
                        break;
                    // Any STE2 value without its own case gets the generic opening-transaction
                    // text, still carrying both STE values.
                    default:
                        message = "Error while opening the transaction."
                        + System.Environment.NewLine + ex1.Message
                        + System.Environment.NewLine + " STE1: " + ex1.STE1.ToString()
                        + " STE2:" + ex1.STE2.ToString();
                        break;
                }
                if (!string.IsNullOrWhiteSpace(message))
                {
                    return new Exception(message, ex1);
                }
                return ex1;
            }
            catch (Exception) { return ex1; }
        }

        /// <summary>
        /// Prints one invoice or credit note on the TCP fiscal device. Steps: connect and clear any
        /// open receipt; resolve the RIN for a credit note; sanitize and trim header fields; open
        /// the invoice or credit note; sell each line; read the receipt totals; close the receipt
        /// to get the QR code and invoice number; read the device clock; disconnect; store request
        /// and result as JSON. Device SExceptions are returned through ExceptionHandler. A credit
        /// note without ReturnsInvoiceNo returns null after a warning box.
        /// </summary>
        private PE.ReceiptStatusEntity processKenyaCountryTransactionCentralizedAPITSL(KenyaCountryTransactionCentralizedAPIHelperEntity kenyaCountryTransactionHelperEntity, bool IsFromVB = false)
        {
            PE.ReceiptStatusEntity receiptStatusEntity = new PE.ReceiptStatusEntity();        
            Common.Services.CurrentReceiptInfoRes currentReceiptInfo;
            Common.Services.CloseReceiptRes closeReceiptInfo;
            try
            {
                StartTCPConnection();

                try
                {
                    // A document that is not an invoice is handled as a credit note and must name
                    // the invoice it returns against.
                    if (!kenyaCountryTransactionHelperEntity.IsInvoice)
                    {
                        if (kenyaCountryTransactionHelperEntity.ReturnsInvoiceNo == null || kenyaCountryTransactionHelperEntity.ReturnsInvoiceNo.Length == 0)
                        {
                            // POS callers get the POS-styled warning box and others a standard
                            // WinForms box; both wait for the user to dismiss them.
                            if (kenyaCountryTransactionHelperEntity.IsPOS)
                            {
                                CustomControls.CustomMessageBoxPOS.Show(
                                        SystemVariables.ESDCreditNoteRequiredInvoiceNumberKenya,
                                        SystemVariables.ApplicationProductName,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(
                                       SystemVariables.ESDCreditNoteRequiredInvoiceNumberKenya,
                                       SystemVariables.ApplicationProductName,
                                       System.Windows.Forms.MessageBoxButtons.OK,
                                       System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                            return null;
                        }
                        // The stored fiscal record of the returned invoice supplies the RIN. When
                        // no record exists, an empty entity stands in, so the RIN becomes that new
                        // entity's default InvoiceNum and no error is raised at this point.
                        PE.EFDInvoiceDocKenyaEntity kenyaInvoiceDoc = kenyaEFDRegisterConfigService.GetEFDInvoiceDocKenya(kenyaCountryTransactionHelperEntity.ReturnsInvoiceNo) ?? new PE.EFDInvoiceDocKenyaEntity();
                        kenyaCountryTransactionHelperEntity.RIN= kenyaInvoiceDoc.InvoiceNum;
                    }
                    // The raw document number is kept in OriginalDocNumber before DocNumber is
                    // stripped, so the JSON stored in Request carries both forms.
                    kenyaCountryTransactionHelperEntity.OriginalDocNumber = kenyaCountryTransactionHelperEntity.DocNumber;
                    // The pattern removes every character that is not an ASCII letter, digit or
                    // space, so "INV-0012/A" becomes "INV0012A". A null field makes Regex.Replace
                    // throw ArgumentNullException. The SException handlers around it do not catch
                    // that, so it reaches the caller unwrapped.
                    kenyaCountryTransactionHelperEntity.DocNumber = System.Text.RegularExpressions.Regex.Replace(kenyaCountryTransactionHelperEntity.DocNumber, "[^0-9a-zA-Z ]+", "");
                    kenyaCountryTransactionHelperEntity.CustomerName = System.Text.RegularExpressions.Regex.Replace(kenyaCountryTransactionHelperEntity.CustomerName, "[^0-9a-zA-Z ]+", "");
                    kenyaCountryTransactionHelperEntity.CustomerDescription = System.Text.RegularExpressions.Regex.Replace(kenyaCountryTransactionHelperEntity.CustomerDescription, "[^0-9a-zA-Z ]+", "");
                    kenyaCountryTransactionHelperEntity.Address = System.Text.RegularExpressions.Regex.Replace(kenyaCountryTransactionHelperEntity.Address, "[^0-9a-zA-Z ]+", "");
                    kenyaCountryTransactionHelperEntity.Headquarters = System.Text.RegularExpressions.Regex.Replace(kenyaCountryTransactionHelperEntity.Headquarters, "[^0-9a-zA-Z ]+", "");
                    kenyaCountryTransactionHelperEntity.PostalCode = System.Text.RegularExpressions.Regex.Replace(kenyaCountryTransactionHelperEntity.PostalCode, "[^0-9a-zA-Z ]+", "");
                    kenyaCountryTransactionHelperEntity.customer_pin = kenyaCountryTransactionHelperEntity.customer_pin;
                    // invoice_pin comes from the configured CUPin, not from the transaction.
                    kenyaCountryTransactionHelperEntity.invoice_pin = kenyaESDSettings.CUPin;

                    // Address, Headquarters and PostalCode longer than 29 characters are cut to
                    // their first 28 characters before they reach the device.
                    if (kenyaCountryTransactionHelperEntity.Address.Length > 29)
                    {
                        kenyaCountryTransactionHelperEntity.Address = kenyaCountryTransactionHelperEntity.Address.Substring(0, 28);
                    }
                    if (kenyaCountryTransactionHelperEntity.Headquarters.Length > 29)
                    {
                        kenyaCountryTransactionHelperEntity.Headquarters = kenyaCountryTransactionHelperEntity.Headquarters.Substring(0, 28);
                    }
                    if (kenyaCountryTransactionHelperEntity.PostalCode.Length > 29)
                    {
                        kenyaCountryTransactionHelperEntity.PostalCode = kenyaCountryTransactionHelperEntity.PostalCode.Substring(0, 28);
                    }
                    // A blank description falls back to the sanitized customer name. The
                    // description is the customer text that both open calls receive; the name
                    // itself is not passed to the device.
                    if (string.IsNullOrWhiteSpace(kenyaCountryTransactionHelperEntity.CustomerDescription))
                    {
                        kenyaCountryTransactionHelperEntity.CustomerDescription = kenyaCountryTransactionHelperEntity.CustomerName;
                    }
                    // An invoice opens without a RIN. A credit note passes the RIN resolved above
                    // along with the sanitized document number.
                    if (kenyaCountryTransactionHelperEntity.IsInvoice)
                    {
                        kenyaEFDRegister.OpenInvoiceWithFreeCustomerData(kenyaCountryTransactionHelperEntity.CustomerDescription, kenyaCountryTransactionHelperEntity.customer_pin, kenyaCountryTransactionHelperEntity.Headquarters, kenyaCountryTransactionHelperEntity.Address, kenyaCountryTransactionHelperEntity.PostalCode, kenyaCountryTransactionHelperEntity.ExemptionNo, kenyaCountryTransactionHelperEntity.DocNumber);
                    }
                    else
                    {
                        kenyaEFDRegister.OpenCreditNoteWithFreeCustomerData(kenyaCountryTransactionHelperEntity.CustomerDescription, kenyaCountryTransactionHelperEntity.customer_pin, kenyaCountryTransactionHelperEntity.Headquarters, kenyaCountryTransactionHelperEntity.Address, kenyaCountryTransactionHelperEntity.PostalCode, kenyaCountryTransactionHelperEntity.ExemptionNo, kenyaCountryTransactionHelperEntity.RIN, kenyaCountryTransactionHelperEntity.DocNumber);                    
                    }
                }
                catch (SException ex)
                {
                    // An SException while opening disconnects first, ignoring any failure there,
                    // then throws the wrapped exception. That wrapped exception is a plain
                    // Exception, so the outer SException catch does not handle it a second time
                    // and the connection is stopped only once.
                    try
                    {
                        StopTCPConnection();
                    }
                    catch { }
                    throw ExceptionHandler(ex);
                }
                // A model with no lines is refused only after a receipt was opened on the device.
                // The next StartTCPConnection finds that receipt open and cancels it.
                if(kenyaCountryTransactionHelperEntity.Lines != null && kenyaCountryTransactionHelperEntity.Lines.Count > 0)
                {
                    decimal vDiscountPercent;
                    vDiscountPercent = (decimal)0;
                    // Lines are checked and sold in list order. The first invalid line throws and
                    // ends the loop, with the earlier lines already sold on the open receipt;
                    // StartTCPConnection clears such a receipt on the next run.
                    foreach (KenyaCentralizedAPILinesEntity linesEntity in kenyaCountryTransactionHelperEntity.Lines)
                    {
                        if(vDiscountPercent == decimal.Zero)
                        {
                            vDiscountPercent = (decimal)0;
                        }
                        string vPartNumber;
                        decimal vAmount;
                        decimal vQuantity;
                        string vUnit;
                        string vHSCode;
                        string vHSDesc;
                        string strdecTaxRate;
                        string vTaxCode;

                        vHSDesc = "";
                        vHSCode = "";
                        vUnit = "";
                        Common.Services.OptionVATClass vVATClass = Common.Services.OptionVATClass.VAT_Class_A;
                        // The line's discount percent is the discount value that SellPLUfromExtDB
                        // receives.
                        vDiscountPercent = linesEntity.LineDiscPer;
                        var vDiscountA = linesEntity.LineDiscAmount;

                        // Part numbers are sanitized like the header fields and, when longer than
                        // 30 characters, cut to their first 29. A blank part number stops the sale
                        // with an error that names the line number.
                        if (!string.IsNullOrEmpty(linesEntity.PartNumber))
                        {
                            vPartNumber = linesEntity.PartNumber;
                            vPartNumber = System.Text.RegularExpressions.Regex.Replace(vPartNumber, "[^0-9a-zA-Z ]+", "");
                            if (vPartNumber.Length > 30)
                            {
                                vPartNumber = vPartNumber.Substring(0, 29);
                            }
                            
                        }
                        else
                        {
                            throw new Exception("PartNumber is Blank on Line" + linesEntity.LineNo.ToString() +".");
                        }
                        vAmount = linesEntity.Price;
                        vQuantity = linesEntity.Qty;
                        // Negative quantities on a credit note are flipped to positive on the line
                        // itself. A quantity of -2 is sold as 2, and the stored Request JSON also
                        // shows 2.
                        if (!kenyaCountryTransactionHelperEntity.IsInvoice && linesEntity.Qty < decimal.Zero)
                        {
                            linesEntity.Qty = (linesEntity.Qty * -1);
                            vQuantity = linesEntity.Qty;
                        }
                        // Lines whose quantity is zero are skipped without error and never reach
                        // the device. On an invoice, lines with a negative quantity are skipped
                        // the same way.
                        if (linesEntity.Qty > decimal.Zero)
                        {
                            // For any rate other than 16 the HS code is sent, and an HS
                            // description longer than 20 characters is cut to its first 19. At
                            // rate 16 both are sent empty.
                            if (linesEntity.TaxRate != 16)
                            {
                                if (!string.IsNullOrEmpty(linesEntity.HSCode))
                                {
                                    vHSCode = linesEntity.HSCode;
                                }
                                else
                                {
                                    vHSCode = "";
                                }
                                if (!string.IsNullOrEmpty(linesEntity.HSDesc))
                                {
                                    vHSDesc = linesEntity.HSDesc;
                                    if (vHSDesc.Length > 20)
                                    {
                                        vHSDesc = vHSDesc.Substring(0, 19);
                                    }
                                }
                                else
                                {
                                    vHSDesc = "";
                                }

                            }
                            else
                            {
                                vHSCode = "";
                                vHSDesc = "";
                            }
                            // The tax code maps to a device VAT class from A to E. A code matches
                            // a letter when it equals that letter or contains the letter followed
                            // by a hyphen, and the letters are tested in order A to E. So "A-X"
                            // gives class A, "C-X" gives class C, and a code containing both "A-"
                            // and "B-" gives A. Any other non-blank code throws "Invalid TaxCode";
                            // a blank one throws "TaxCode is Blank". Both errors name the line.
                            if (!string.IsNullOrEmpty(linesEntity.TaxCode))
                            {
                                vTaxCode = linesEntity.TaxCode;
                                if(!string.IsNullOrEmpty(linesEntity.TaxCode))
                                {
                                    vTaxCode = linesEntity.TaxCode;
                                    if (vTaxCode == "A" || vTaxCode.Contains("A-"))
                                    {
                                        vVATClass = Common.Services.OptionVATClass.VAT_Class_A;
                                    }
                                    else if (vTaxCode == "B" || vTaxCode.Contains("B-"))
                                    {
                                        vVATClass = Common.Services.OptionVATClass.VAT_Class_B;
                                    }
                                    else if (vTaxCode == "C" || vTaxCode.Contains("C-"))
                                    {
                                        vVATClass = Common.Services.OptionVATClass.VAT_Class_C;
                                    }
                                    else if (vTaxCode == "D" || vTaxCode.Contains("D-"))
                                    {
                                        vVATClass = Common.Services.OptionVATClass.VAT_Class_D;
                                    }
                                    else if (vTaxCode == "E" || vTaxCode.Contains("E-"))
                                    {
                                        vVATClass = Common.Services.OptionVATClass.VAT_Class_E;
                                    }
                                    else
                                    {
                                        throw new Exception("Invalid TaxCode on Line " + linesEntity.LineNo.ToString() +".");
                                    }

                                }
                                else
                                {
                                    throw new Exception("TaxCode is Blank on Line " + linesEntity.LineNo.ToString() +".");
                                }
                            }
                            else
                            {
                                throw new Exception("TaxCode is Blank on Line " + linesEntity.LineNo.ToString() +".");
                            }
                            var vTaxRate = linesEntity.TaxRate;
                            // The unit is sanitized to letters, digits and spaces; a blank unit is
                            // sent as an empty string.
                            if (!string.IsNullOrEmpty(linesEntity.Unit))
                            {
                                vUnit = linesEntity.Unit;
                                vUnit = System.Text.RegularExpressions.Regex.Replace(vUnit, "[^0-9a-zA-Z ]+", "");
                            }
                            else
                            {
                                vUnit = "";
                            }
                            try
                            {
                                strdecTaxRate = "";
                                strdecTaxRate = String.Format(vTaxRate.ToString(), "00.00");
                                // Sells one line from external data: part number, VAT class, unit
                                // price, unit, HS fields, tax rate, quantity and discount percent.
                                // A device rejection comes back as an SException.
                                kenyaEFDRegister.SellPLUfromExtDB(vPartNumber, vVATClass, vAmount, vUnit, vHSCode, vHSDesc, Convert.ToDecimal(strdecTaxRate), vQuantity, vDiscountPercent);
                            }
                            catch (SException ex)
                            {
                                // A rejected line cancels the receipt, then tries to close it,
                                // ignoring a close failure, before the SException is wrapped. When
                                // the cancel succeeds, the device is not left with a half-filled
                                // receipt.
                                kenyaEFDRegister.CancelReceipt();
                                try
                                {
                                    // There may be an invioce left from previous aborted Pay or something
                                    kenyaEFDRegister.CloseReceipt();
                                }
                                catch (Exception) { }
                                throw ExceptionHandler(ex);
                            }
                        }                    
                    }
                    currentReceiptInfo = new Common.Services.CurrentReceiptInfoRes();
                    // Read while the receipt is still open, before CloseReceipt. The per-class
                    // subtotals and option flags are copied into the result, with each option enum
                    // stored as its integer value.
                    currentReceiptInfo = kenyaEFDRegister.ReadCurrentReceiptInfo();

                    #region Receipt Status
                    receiptStatusEntity.SubtotalAmountVATGA = currentReceiptInfo.SubtotalAmountVATGA;
                    receiptStatusEntity.SubtotalAmountVATGB = currentReceiptInfo.SubtotalAmountVATGB;
                    receiptStatusEntity.SubtotalAmountVATGC = currentReceiptInfo.SubtotalAmountVATGC;
                    receiptStatusEntity.SubtotalAmountVATGD = currentReceiptInfo.SubtotalAmountVATGD;
                    receiptStatusEntity.SubtotalAmountVATGE = currentReceiptInfo.SubtotalAmountVATGE;
                    receiptStatusEntity.OptionClientReceipt = (int)currentReceiptInfo.OptionClientReceipt;
                    receiptStatusEntity.OptionIsReceiptOpened = (int)currentReceiptInfo.OptionIsReceiptOpened;
                    receiptStatusEntity.OptionPowerDownInReceipt = (int)currentReceiptInfo.OptionPowerDownInReceipt;
                    receiptStatusEntity.OptionReceiptFormat = (int)currentReceiptInfo.OptionReceiptFormat;
                    receiptStatusEntity.reserved5 = currentReceiptInfo.reserved5;
                    receiptStatusEntity.SalesNumber = currentReceiptInfo.SalesNumber;
                    #endregion

                    //close receipt and get new ESD Info
                    closeReceiptInfo = new Common.Services.CloseReceiptRes();
                    // Closing the receipt gives the QR code and the fiscal invoice number, the two
                    // values that identify the printed document in the result.
                    closeReceiptInfo =  kenyaEFDRegister.CloseReceipt();
                    receiptStatusEntity.QRcode = closeReceiptInfo.QRcode;
                    receiptStatusEntity.InvoiceNum = closeReceiptInfo.InvoiceNum;
                    // SystemTime is the PC clock. DeviceTime is the device clock, read after the
                    // close, so both times are kept for the same receipt.
                    receiptStatusEntity.SystemTime = DateTime.Now;
                    receiptStatusEntity.DeviceTime = kenyaEFDRegister.ReadDateTime();
                    // CUPin, serial number, IP and port are copied from the settings, not read
                    // back from the device.
                    receiptStatusEntity.CUPin = kenyaESDSettings.CUPin;
                    receiptStatusEntity.SerialNumber = kenyaESDSettings.SerialNumber;
                    receiptStatusEntity.IPAddress = kenyaESDSettings.IPAddress;
                    receiptStatusEntity.Port = kenyaESDSettings.Port;
                }
                else
                {
                    throw new Exception("Document Line Details Not Found");
                }
                // Disconnect failures are ignored here. The receipt is already closed, and its
                // result must still be returned.
                try
                {
                    StopTCPConnection();
                }
                catch { }            
                // Request is the sanitized model, including any flipped quantities. Response is
                // serialized before Request and Response are assigned, so it does not contain
                // them.
                var strReq1 = Newtonsoft.Json.JsonConvert.SerializeObject(kenyaCountryTransactionHelperEntity);
                var strRes1 = Newtonsoft.Json.JsonConvert.SerializeObject(receiptStatusEntity);
                receiptStatusEntity.Request = strReq1;
                receiptStatusEntity.Response = strRes1;
            }
            catch (SException ex)
            {
                // Any other SException, for example from reading receipt info or closing,
                // disconnects and is wrapped for the caller.
                try
                {
                    StopTCPConnection();
                }
                catch { }
                throw ExceptionHandler(ex);
            }
            return receiptStatusEntity;
        }

        /// <summary>
        /// Builds the PERGAMON request. Money and quantities are sent as absolute values formatted
        /// "#0.00", so -1234.5 becomes "1234.50" and 0.5 becomes "0.50". Credit notes are therefore
        /// told apart only by the endpoint they are posted to. The date is formatted day-month-year
        /// with hyphens. The invoice number is stripped to letters, digits and spaces. invoice_pin
        /// comes from KenyaInvoicePIN in the settings, not from CUPin.
        /// </summary>
        private PE.KenyaCountryTransactionPergamonHelperEntity GetPergamonDeviceModelHelper(PE.KenyaCountryTransactionHelperEntity kenyaCountryTransactionHelperEntity)
        {
            KenyaCountryTransactionPergamonHelperEntity data = new KenyaCountryTransactionPergamonHelperEntity();
            data.customer_exid = "";
            data.customer_pin = kenyaCountryTransactionHelperEntity.KenyaCustPin;
            data.grand_total = Math.Abs(kenyaCountryTransactionHelperEntity.Total).ToString("#0.00");
            data.invoice_date = kenyaCountryTransactionHelperEntity.DocDate.ToString("dd-MM-yyyy");
            data.invoice_number = System.Text.RegularExpressions.Regex.Replace(kenyaCountryTransactionHelperEntity.DocNumber, "[^0-9a-zA-Z ]+", "");
            data.invoice_pin = kenyaESDSettings.KenyaInvoicePIN;
            data.net_discount_total = Math.Abs(kenyaCountryTransactionHelperEntity.DiscountAmount).ToString("#0.00");
            data.net_subtotal = Math.Abs(kenyaCountryTransactionHelperEntity.SubTotal).ToString("#0.00");
            // rel_doc_number takes the RIN. For a credit note, the caller sets the RIN from the
            // stored invoice record before building this model.
            data.rel_doc_number = kenyaCountryTransactionHelperEntity.RIN;
            data.sel_currency = kenyaCountryTransactionHelperEntity.CurrencyCode;
            data.tax_total = Math.Abs(kenyaCountryTransactionHelperEntity.TaxAmount).ToString("#0.00");

            data.items_array = new System.Collections.Generic.List<PE.KenyaPergamonItemsEntity>();
            // Each line becomes one item in the same order; Lines must not be null.
            foreach (PE.KenyaLinesEntity line in kenyaCountryTransactionHelperEntity.Lines)
            {
                PE.KenyaPergamonItemsEntity lineData = new PE.KenyaPergamonItemsEntity();
                if (!string.IsNullOrEmpty(line.HSCode))
                {
                    lineData.hscode = line.HSCode;
                }
                else
                {
                    lineData.hscode = "";
                }
                lineData.name = line.PartNumber;
                // An inclusive line fills brut_price and leaves net_price empty, and an exclusive
                // line does the reverse, so only one price field carries the value.
                if (line.IsInclusive)
                {
                    lineData.brut_price = Math.Abs(line.Price).ToString("#0.00");
                    lineData.net_price = "";
                }
                else
                {
                    lineData.net_price = Math.Abs(line.Price).ToString("#0.00");
                    lineData.brut_price = "";
                }
                lineData.quantity = Math.Abs(line.Qty).ToString("#0.00");
                lineData.discount = Math.Abs(line.LineDiscAmount).ToString("#0.00");
                data.items_array.Add(lineData);               
            }            
            return data;
        }

        /// <summary>
        /// Builds the eTIMS sales, purchase or stock-adjustment request. Doc-type fields are set
        /// first. Then each line not flagged IsDiscountTax becomes an item: its eTIMS item code is
        /// looked up or created and written back to inventory, its classification is read, and
        /// quantity, price, tax and totals are filled. Taxable amount, rate and tax are gathered
        /// per tax code A to E, while header totals come from the entity. With IsFromVB the stored
        /// procedures run on the caller's connection and transaction; otherwise the service's
        /// context runs them.
        /// </summary>
        private PE.KenyaCountryTransactionETIMSHelperEntity GetETIMSModelHelper(PE.KenyaCountryTransactionHelperEntity kenyaCountryTransactionHelperEntity, eTIMSDocType _eTIMSDocType, bool IsFromVB = false, SqlConnection conn= null, SqlTransaction trans= null)
        {
            // Per-code accumulators for A to E. Taxable amount and tax amount are summed, and the
            // rate keeps the value from the last line with that code. itemList counts the items
            // added and becomes totItemCnt.
            decimal taxblAmtA = 0;
            decimal taxRtA = 0;
            decimal taxAmtA = 0;
            decimal taxblAmtB = 0;
            decimal taxRtB = 0;
            decimal taxAmtB = 0;
            decimal taxblAmtC = 0;
            decimal taxRtC = 0;
            decimal taxAmtC = 0;
            decimal taxblAmtD = 0;
            decimal taxRtD = 0;
            decimal taxAmtD = 0;
            decimal taxblAmtE = 0;
            decimal taxRtE = 0;
            decimal taxAmtE = 0;
            decimal totalAmount = 0;
            decimal totalTaxableAmount = 0;
            int itemList = 0;

            KenyaCountryTransactionETIMSHelperEntity data = new KenyaCountryTransactionETIMSHelperEntity();
            // tin is the configured CUPin and bhfId the configured branch, for every doc type.
            data.tin = this.kenyaESDSettings.CUPin;
            data.bhfId = this.kenyaESDSettings.KenyaBranchId;
            // Both invoice numbers come from the current time formatted yyyyMMddHHmmss, with the
            // first four characters (the year) removed. That leaves a ten-character
            // month-day-hour-minute-second string, so two documents built within the same second
            // get the same number. trdInvcNo keeps the document number.
            data.invcNo = DateTime.Now.ToString("yyyyMMddHHmmss").Substring(4, DateTime.Now.ToString("yyyyMMddHHmmss").Length - 4);
            data.orgInvcNo = DateTime.Now.ToString("yyyyMMddHHmmss").Substring(4, DateTime.Now.ToString("yyyyMMddHHmmss").Length - 4);
            data.trdInvcNo = kenyaCountryTransactionHelperEntity.DocNumber;
            // Only the fields of the selected doc type are set here; the rest keep their defaults.
            switch (_eTIMSDocType)
            {
                case eTIMSDocType.SalesInvoice:
                    data.cfmDt = kenyaCountryTransactionHelperEntity.DocDate.ToString("yyyyMMddHHmmss");
                    data.salesDt = kenyaCountryTransactionHelperEntity.DocDate.ToString("yyyyMMdd"); // date of sale
                    data.salesTyCd = "N";
                    data.salesSttsCd = "02";
                    data.prchrAcptcYn = "N"; // Purchase Acceptance
                    // rcptTyCd is "S" for an invoice and "R" otherwise. The purchase case below
                    // uses "P" and "R" the same way.
                    if (kenyaCountryTransactionHelperEntity.IsInvoice)
                    {
                        data.rcptTyCd = "S";
                    }
                    else
                    {
                        data.rcptTyCd = "R";
                    }
                    break;
                case eTIMSDocType.PurchasesInvoice:
                    data.pchsDt = kenyaCountryTransactionHelperEntity.DocDate.ToString("yyyyMMdd");
                    data.pchsTyCd = "N";
                    data.regTyCd = "M";
                    data.pmtTyCd = "01";
                    data.pchsSttsCd = "02";
                    data.spplrTin = "";
                    data.spplrBhfId = "00";
                    // The supplier name comes from CustomerDescription; supplier PIN and supplier
                    // invoice number are sent empty.
                    data.spplrNm = kenyaCountryTransactionHelperEntity.CustomerDescription;
                    data.spplrInvcNo = "";
                    if (kenyaCountryTransactionHelperEntity.IsInvoice)
                    {
                        data.rcptTyCd = "P";
                    }
                    else
                    {
                        data.rcptTyCd = "R";
                    }
                    break;
                case eTIMSDocType.MasterStockUpdate:
                    data.rsdQty = kenyaCountryTransactionHelperEntity.Qty.ToString();
                    break;
                case eTIMSDocType.StockUpdate:
                    data.sarNo = 2;
                    data.orgSarNo = 2;
                    data.regTyCd = "M";
                    data.custTin = null;
                    data.custNm = null;
                    data.custBhfId = null;
                    // sarTyCd is padded to two characters: 1 becomes "01", while 11 stays "11".
                    // ocrnDt is today's date, not the document date.
                    data.sarTyCd = kenyaCountryTransactionHelperEntity.sarTyCd.ToString().Length == 1 ? "0" + kenyaCountryTransactionHelperEntity.sarTyCd.ToString() : kenyaCountryTransactionHelperEntity.sarTyCd.ToString();
                    data.ocrnDt = DateTime.Now.ToString("yyyyMMdd");
                    break;
                default:
                    break;
            }
            // Registrant and modifier fields are fixed literals for every doc type, not taken from
            // the settings or the user.
            data.regrId = "11999";
            data.regrNm = "TestVSCU";
            data.modrId = "45678";
            data.modrNm = "TestVSCU";

            // Every request gets one receipt object, with rptNo 1 and purchase acceptance "N".
            PE.Receipt receipt = new PE.Receipt();
            receipt.rptNo = 1;
            receipt.prchrAcptcYn = "N";
            data.receipt = receipt;
            data.itemList = new System.Collections.Generic.List<PE.KenyaETIMSItemsEntity>();
            foreach (PE.KenyaLinesEntity line in kenyaCountryTransactionHelperEntity.Lines)
            {
                // Lines flagged IsDiscountTax are left out completely. They add no item and no
                // per-code amounts, and they do not count toward totItemCnt.
                if (!line.IsDiscountTax)
                {
                    itemList++;
                    PE.KenyaETIMSItemsEntity lineData = new PE.KenyaETIMSItemsEntity();
                    lineData.itemSeq = line.LineNo; // line number on the document

                    // Item code resolution: the code stored for the part number is used when one
                    // exists. Otherwise the next counter value is read, a code "KE" + line.Type +
                    // "NTNO" + counter is built, and it is written back with the counter. With
                    // Type 2 and no counter yet, the counter is "0000001" and the code
                    // "KE2NTNO0000001". The write-back lets later lines and documents with the
                    // same part number find this code instead of creating another.
                    if (string.IsNullOrEmpty(lineData.itemCd)) // item number encoded
                    {
                        string code = "";
                        string decimalNumber = "";
                        if (IsFromVB)
                        {
                            // These raw commands are enlisted in the caller's SqlTransaction, so a
                            // code written back commits or rolls back with the caller's own work.
                            SqlCommand command = new SqlCommand();
                            command.Connection = conn;
                            command.Transaction = trans;
                            command.CommandTimeout = 6000;
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                            command.CommandText = "GetItemCdBasedOnPartNumber";
                            command.Parameters.Add("partNumber", System.Data.SqlDbType.VarChar).Value = line.PartNumber;
                            SqlDataReader rdr = command.ExecuteReader();
                            // If the procedure returns several rows, the last one wins. The reader
                            // is closed before the next command, because an open SqlDataReader
                            // blocks further commands on the same connection unless multiple
                            // active result sets are enabled.
                            while (rdr.Read())
                            {
                                code = rdr["strKenyaItemCode"].ToString();
                            }
                            rdr.Close();
                            if (string.IsNullOrEmpty(code))
                            {
                                SqlCommand commandGetMax = new SqlCommand();
                                commandGetMax.Connection = conn;
                                commandGetMax.Transaction = trans;
                                commandGetMax.CommandTimeout = 6000;
                                commandGetMax.CommandType = System.Data.CommandType.StoredProcedure;
                                commandGetMax.CommandText = "GetMaxItemCd";
                                SqlDataReader readerGetMax = commandGetMax.ExecuteReader();
                                while (readerGetMax.Read())
                                {
                                    decimalNumber = readerGetMax["strKenyaItemCodeCounter"].ToString();
                                }
                                readerGetMax.Close();
                                if (string.IsNullOrEmpty(decimalNumber))
                                {
                                    // An empty counter starts the sequence at one, formatted to
                                    // seven digits: 0 + 1 gives "0000001".
                                    decimalNumber = string.Format("{0,7:0000000}", Convert.ToInt32(0) + 1);
                                }
                                lineData.itemCd = "KE" + line.Type + "NTNO" + decimalNumber;
                                SqlCommand command1 = new SqlCommand();
                                command1.Connection = conn;
                                command1.Transaction = trans;
                                command1.CommandTimeout = 6000;
                                command1.CommandType = System.Data.CommandType.StoredProcedure;
                                command1.CommandText = "UpdateInventoryTableKenyaCode";
                                command1.Parameters.Add("itemCodeCounter", System.Data.SqlDbType.VarChar).Value = decimalNumber;
                                command1.Parameters.Add("itemKenyaCode", System.Data.SqlDbType.VarChar).Value = lineData.itemCd;
                                command1.Parameters.Add("partNumber", System.Data.SqlDbType.VarChar).Value = line.PartNumber;
                                // Stores both the counter and the new code against the part
                                // number, inside the caller's transaction.
                                command1.ExecuteNonQuery();
                            }
                            else
                            {
                                lineData.itemCd = code;
                            }
                        }
                        else
                        {
                            // Context path. CreateParameters is called before each procedure, and
                            // the parameters are cleared after each read, so the next procedure
                            // starts from an empty list.
                            _dBContext.ProcedureName = "GetItemCdBasedOnPartNumber";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("partNumber", line.PartNumber);
                            code = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                            _dBContext.Save();
                            _dBContext.ClearParameters();
                            if (string.IsNullOrEmpty(code))
                            {
                                _dBContext.ProcedureName = "GetMaxItemCd";
                                _dBContext.CreateParameters();
                                decimalNumber = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                                if (string.IsNullOrEmpty(decimalNumber))
                                {
                                    // When the procedure returns no value, FirstOrDefault gives
                                    // null. Convert.ToInt32 of a null string is 0, so the counter
                                    // becomes "0000001" here as well.
                                    decimalNumber = string.Format("{0,7:0000000}", Convert.ToInt32(decimalNumber) + 1);
                                }
                                lineData.itemCd = "KE" + line.Type + "NTNO" + decimalNumber;
                                _dBContext.ProcedureName = "UpdateInventoryTableKenyaCode";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("itemCodeCounter", decimalNumber);
                                _dBContext.AddParameters("itemKenyaCode", lineData.itemCd);
                                _dBContext.AddParameters("partNumber", line.PartNumber);
                                this._dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                            else
                            {
                                lineData.itemCd = code;
                            }
                        }
                    }

                    // Every item needs a classification. The check tests for null only. The
                    // context path yields null when the procedure returns no row, while the reader
                    // path starts from an empty string and keeps it when no row comes back.
                    string itemClsCd = "";
                    if (IsFromVB)
                    {
                        SqlCommand command = new SqlCommand();
                        command.Connection = conn;
                        command.Transaction = trans;
                        command.CommandTimeout = 6000;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        command.CommandText = "GetItemCLSCdCodeKenya";
                        command.Parameters.Add("partNumber", System.Data.SqlDbType.VarChar).Value = line.PartNumber;
                        SqlDataReader rdr = command.ExecuteReader();
                        while (rdr.Read())
                        {
                            itemClsCd = rdr["strItemClsCd"].ToString();
                        }
                        rdr.Close();
                    }
                    else
                    {
                        _dBContext.ProcedureName = "GetItemCLSCdCodeKenya";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("partNumber", line.PartNumber);
                        itemClsCd = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                        _dBContext.Save();
                        _dBContext.ClearParameters();
                    }
                    lineData.itemClsCd = itemClsCd;
                    if (lineData.itemClsCd == null)
                    {
                        throw new Exception("Item Classification is Mandatory for selected Item!");
                    }
                    lineData.itemNm = line.Description;
                    // The package unit is fixed to "NT" with a package count of 0. The quantity
                    // unit is the line's unit, or "NO" when that is blank.
                    lineData.pkgUnitCd = "NT";
                    lineData.pkg = 0;
                    lineData.qtyUnitCd = String.IsNullOrEmpty(line.Unit) ? "NO" : line.Unit;

                    // For a stock update, the quantity is the part's on-hand total from the
                    // database, rounded to two decimals, not the document quantity. For every
                    // other type it is the line quantity rounded and made positive, so -3.456
                    // becomes 3.46.
                    if (_eTIMSDocType == eTIMSDocType.StockUpdate)
                    {

                        if (IsFromVB)
                        {
                            SqlCommand command = new SqlCommand();
                            command.Connection = conn;
                            command.Transaction = trans;
                            command.CommandTimeout = 6000;
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                            command.CommandText = "GetRemainingQtyforMasterStockUpdateKenya";
                            command.Parameters.Add("partNumber", System.Data.SqlDbType.VarChar).Value = line.PartNumber;
                            SqlDataReader rdr = command.ExecuteReader();
                            while (rdr.Read())
                            {
                                lineData.qty = Decimal.Round(Convert.ToDecimal(rdr["decSumOnHand"]), 2);
                            }
                            rdr.Close();
                        }
                        else
                        {
                            _dBContext.ProcedureName = "GetRemainingQtyforMasterStockUpdateKenya";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", line.PartNumber);
                            var modelTypeValue = _dBContext.ExecWithStoreProcedure<Decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                            lineData.qty = Decimal.Round(modelTypeValue, 2);
                        }
                    }
                    else
                    {
                        lineData.qty = line.Qty.ToString().Contains('-') ? Decimal.Round(line.Qty, 2) * -1 : Decimal.Round(line.Qty, 2);
                    }
                    // prc is the absolute price as text. splyAmt is price times quantity rounded
                    // to two decimals, with its sign kept: price 10 and quantity -2 give -20.
                    lineData.prc = Math.Abs(line.Price).ToString("#0.00");
                    lineData.splyAmt = Decimal.Round((line.Price * line.Qty), 2);
                    lineData.dcRt = Math.Abs(line.LineDiscPer).ToString("#0.00");
                    lineData.dcAmt = Math.Abs(line.LineDiscAmount).ToString("#0.00");
                    lineData.totDcAmt = Math.Abs(line.LineDiscAmount).ToString("#0.00");
                    // A line whose description is exactly "Sales Discounts" is sent under tax code
                    // A, whatever its own code. Other lines send their TaxCode, which the caller
                    // checks against A to E after this method returns.
                    lineData.taxTyCd = ((line.Description == "Sales Discounts") ? "A" : line.TaxCode);
                    lineData.taxAmt = Math.Abs(line.LineTaxAmount).ToString("#0.00");
                    // Inclusive lines: the taxable amount is the line amount rounded to two
                    // decimals minus the absolute tax, and the total is the absolute amount. So
                    // amount 116.00 with tax 16.00 gives taxable 100.00 and total 116.00.
                    // Exclusive lines: the taxable amount is the rounded amount, and the total is
                    // the absolute sum of amount and tax. So 100.00 with tax 16.00 gives taxable
                    // 100.00 and total 116.00.
                    if (line.IsInclusive)
                    {
                        lineData.taxblAmt = Convert.ToDecimal(line.Amount.ToString("0.00")) - Convert.ToDecimal(Math.Abs(line.LineTaxAmount).ToString("#0.00"));
                        lineData.totAmt = Math.Abs(line.Amount).ToString("#0.00");
                    }
                    else
                    {
                        lineData.taxblAmt = Convert.ToDecimal(line.Amount.ToString("0.00"));
                        lineData.totAmt = Math.Abs(line.Amount + line.LineTaxAmount).ToString("#0.00");
                    }
                    totalAmount += Convert.ToDecimal(lineData.totAmt);
                    totalTaxableAmount += Convert.ToDecimal(lineData.taxblAmt);
                    data.itemList.Add(lineData);
                    // Per-code sums use the line's own TaxCode, not taxTyCd, and only exact single
                    // letters A to E are counted. The summed tax keeps each line's sign.
                    if (line.TaxCode == "A")
                    {
                        taxblAmtA += Convert.ToDecimal(lineData.taxblAmt);
                        taxRtA = line.TaxRate;
                        taxAmtA += line.LineTaxAmount;
                    }
                    else if (line.TaxCode == "B")
                    {
                        taxblAmtB += Convert.ToDecimal(lineData.taxblAmt);
                        taxRtB = line.TaxRate;
                        taxAmtB += line.LineTaxAmount;
                    }
                    else if (line.TaxCode == "C")
                    {
                        taxblAmtC += Convert.ToDecimal(lineData.taxblAmt);
                        taxRtC = line.TaxRate;
                        taxAmtC += line.LineTaxAmount;
                    }
                    else if (line.TaxCode == "D")
                    {
                        taxblAmtD += Convert.ToDecimal(lineData.taxblAmt);
                        taxRtD = line.TaxRate;
                        taxAmtD += line.LineTaxAmount;
                    }
                    else if (line.TaxCode == "E")
                    {
                        taxblAmtE += Convert.ToDecimal(lineData.taxblAmt);
                        taxRtE = line.TaxRate;
                        taxAmtE += line.LineTaxAmount;
                    }
                }
            }            
            // Each sum and rate is rounded to two decimals by formatting and parsing back, so
            // 12.3456 becomes 12.35.
            data.taxblAmtA = Convert.ToDecimal(taxblAmtA.ToString("0.00"));
            data.taxblAmtB = Convert.ToDecimal(taxblAmtB.ToString("0.00"));
            data.taxblAmtC = Convert.ToDecimal(taxblAmtC.ToString("0.00"));
            data.taxblAmtD = Convert.ToDecimal(taxblAmtD.ToString("0.00"));
            data.taxblAmtE = Convert.ToDecimal(taxblAmtE.ToString("0.00"));
            data.taxRtA = Convert.ToDecimal(taxRtA.ToString("0.00"));
            data.taxRtB = Convert.ToDecimal(taxRtB.ToString("0.00"));
            data.taxRtC = Convert.ToDecimal(taxRtC.ToString("0.00"));
            data.taxRtD = Convert.ToDecimal(taxRtD.ToString("0.00"));
            data.taxRtE = Convert.ToDecimal(taxRtE.ToString("0.00"));
            data.taxAmtA = Convert.ToDecimal(taxAmtA.ToString("0.00"));
            data.taxAmtB = Convert.ToDecimal(taxAmtB.ToString("0.00"));
            data.taxAmtC = Convert.ToDecimal(taxAmtC.ToString("0.00"));
            data.taxAmtD = Convert.ToDecimal(taxAmtD.ToString("0.00"));
            data.taxAmtE = Convert.ToDecimal(taxAmtE.ToString("0.00"));
            // Header totals come from the entity's SubTotal, TaxAmount and Total, not from the
            // item sums. totItemCnt is the number of items actually added.
            data.totTaxblAmt = Convert.ToDecimal(kenyaCountryTransactionHelperEntity.SubTotal.ToString("0.00"));
            data.totTaxAmt = Convert.ToDecimal(kenyaCountryTransactionHelperEntity.TaxAmount.ToString("0.00"));
            data.totAmt = Convert.ToDecimal(kenyaCountryTransactionHelperEntity.Total.ToString("#0.00"));
            data.totItemCnt = Convert.ToDecimal(itemList);
            return data;
        }

        /// <summary>
        /// Posts one invoice or credit note to the PERGAMON service. It first requires all lines to
        /// be tax-inclusive or all exclusive, and records which in IsInclusiveTax. It then resolves
        /// the RIN for a credit note, builds the payload, and posts it to the endpoint for the
        /// document kind and tax mode. A successful reply gives the verify URL as the QR code and
        /// the CU invoice number. Either validation failure shows a warning box and returns null
        /// without posting.
        /// </summary>
        private PE.ReceiptStatusEntity processKenyaCountryTransactionPergamonDevice(PE.KenyaCountryTransactionHelperEntity kenyaCountryTransactionHelperEntity, bool IsFromVB = false)
        {
            PE.ReceiptStatusEntity receiptStatusEntity = new PE.ReceiptStatusEntity();            
            Palladium.Common.Services.APIHelper.CommonResponse response = new Palladium.Common.Services.APIHelper.CommonResponse();
            Palladium.Common.Services.APIHelper pergamonAPIHelper = new Palladium.Common.Services.APIHelper();
            try
            {
                if (kenyaCountryTransactionHelperEntity != null && kenyaCountryTransactionHelperEntity.Lines != null)
                {
                    // With no lines, both counts equal the total of 0, so the first branch below
                    // sets IsInclusiveTax to false. With mixed lines, for example two inclusive
                    // and one exclusive, the warning is shown and null returned.
                    int includedTaxLines = kenyaCountryTransactionHelperEntity.Lines.Count(x => x.IsInclusive == true);
                    int excludedTaxLines = kenyaCountryTransactionHelperEntity.Lines.Count(x => x.IsInclusive == false);
                    int totalLines = kenyaCountryTransactionHelperEntity.Lines.Count;
                    if(includedTaxLines > 0 && excludedTaxLines > 0)
                    {
                        if (kenyaCountryTransactionHelperEntity.IsPOS)
                        {
                            CustomControls.CustomMessageBoxPOS.Show(
                                    SystemVariables.ESDInclusiveExclusiveTaxKenya,
                                    SystemVariables.ApplicationProductName,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(
                                   SystemVariables.ESDInclusiveExclusiveTaxKenya,
                                   SystemVariables.ApplicationProductName,
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                        return null;
                    }
                    else
                    {
                        if(totalLines == excludedTaxLines)
                        {
                            kenyaCountryTransactionHelperEntity.IsInclusiveTax = false;
                        }else if (totalLines == includedTaxLines)
                        {
                            kenyaCountryTransactionHelperEntity.IsInclusiveTax = true;
                        }
                    }
                }
                // Same credit-note rule as the device path. The returned invoice number is
                // required, and the RIN comes from the stored record, or from an empty entity when
                // none exists.
                if (!kenyaCountryTransactionHelperEntity.IsInvoice)
                {
                    if (kenyaCountryTransactionHelperEntity.ReturnsInvoiceNo == null || kenyaCountryTransactionHelperEntity.ReturnsInvoiceNo.Length == 0)
                    {
                        if (kenyaCountryTransactionHelperEntity.IsPOS)
                        {
                            CustomControls.CustomMessageBoxPOS.Show(
                                    SystemVariables.ESDCreditNoteRequiredInvoiceNumberKenya,
                                    SystemVariables.ApplicationProductName,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(
                                   SystemVariables.ESDCreditNoteRequiredInvoiceNumberKenya,
                                   SystemVariables.ApplicationProductName,
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                        return null;
                    }
                    PE.EFDInvoiceDocKenyaEntity kenyaInvoiceDoc = kenyaEFDRegisterConfigService.GetEFDInvoiceDocKenya(kenyaCountryTransactionHelperEntity.ReturnsInvoiceNo) ?? new PE.EFDInvoiceDocKenyaEntity();
                    kenyaCountryTransactionHelperEntity.RIN = kenyaInvoiceDoc.InvoiceNum;
                }
                
                // The payload is built only after the RIN is set, because rel_doc_number copies
                // it.
                KenyaCountryTransactionPergamonHelperEntity postData = GetPergamonDeviceModelHelper(kenyaCountryTransactionHelperEntity);
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                // The stored key is sent as the Authorization header value exactly as stored; no
                // scheme prefix is added here.
                dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);

                string connectionURL = kenyaESDSettings.KenyaConnectionURL + this.invoiceExclusive;
                if (kenyaCountryTransactionHelperEntity.IsInvoice)
                {
                    // Example: an all-inclusive invoice posts to KenyaConnectionURL followed by
                    // "sign?invoice+1", and an all-exclusive credit note to KenyaConnectionURL
                    // followed by "sign?credit-note+2".
                    connectionURL = kenyaESDSettings.KenyaConnectionURL + (kenyaCountryTransactionHelperEntity.IsInclusiveTax? this.invoiceInclusive : this.invoiceExclusive);
                    response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(postData), dictionaryHeaders);
                }
                else
                {
                    connectionURL = kenyaESDSettings.KenyaConnectionURL + (kenyaCountryTransactionHelperEntity.IsInclusiveTax ? this.creditNoteInclusive : this.creditNoteExclusive);
                    response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(postData), dictionaryHeaders);
                }
                // A body that does not fit the success shape ends in an exception with the generic
                // message "Somthing went wrong", whatever the attempt to read it in the error
                // shape finds.
                if (response != null && response.IsSucces)
                {
                    PE.KenyaCountryTransactionPergamonResponseEntity responseData = new KenyaCountryTransactionPergamonResponseEntity();
                    try
                    {
                        responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaCountryTransactionPergamonResponseEntity>(response.Data);
                    }
                    catch 
                    {
                        try
                        {
                            PE.KenyaCountryTransactionPergamonErrorResponseEntity errorData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaCountryTransactionPergamonErrorResponseEntity>(response.Data);
                            throw new Exception(errorData.error_status);
                        } catch {
                            throw new Exception("Somthing went wrong");
                        }
                        
                    }
                    // A body that deserializes to null, such as the JSON literal null, leaves the
                    // result at its defaults, and it is still returned.
                    if (responseData != null)
                    {
                        receiptStatusEntity.QRcode = responseData.verify_url;
                        receiptStatusEntity.InvoiceNum = responseData.cu_invoice_number;
                        receiptStatusEntity.SystemTime = DateTime.Now;
                        receiptStatusEntity.DeviceTime = DateTime.Now;
                        // CUPin is left blank and Port is 0 on this path. IPAddress holds the full
                        // endpoint URL, so the stored result records where the document was sent.
                        receiptStatusEntity.CUPin = "";
                        receiptStatusEntity.SerialNumber = responseData.cu_serial_number;
                        receiptStatusEntity.IPAddress = connectionURL;
                        receiptStatusEntity.Port = 0;
                        // Response is serialized before SalesNumber, Request and Response are set,
                        // so it contains none of them. SalesNumber holds the sanitized invoice
                        // number that was sent.
                        var strReq1 = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                        var strRes1 = Newtonsoft.Json.JsonConvert.SerializeObject(receiptStatusEntity);
                        receiptStatusEntity.SalesNumber = postData.invoice_number;
                        receiptStatusEntity.Request = strReq1;
                        receiptStatusEntity.Response = strRes1;

                    }
                }
                else
                {
                    // A failed call builds diagnostic text from the time, document number, URL and
                    // payload, then throws. Whatever the error-shape attempt finds, the exception
                    // that leaves this block has the raw response body as its message and the
                    // diagnostic text in its inner exception.
                    if (response != null)
                    {
                        try
                        {
                            string responseinfos = DateTime.Now.ToString() + " : " + kenyaCountryTransactionHelperEntity.DocNumber + "Pergamon API URL : " + connectionURL + System.Environment.NewLine;
                            try { responseinfos = responseinfos + Newtonsoft.Json.JsonConvert.SerializeObject(postData) + System.Environment.NewLine; } catch (Exception ex1) { responseinfos = responseinfos + ex1.Message; }

                            PE.KenyaCountryTransactionPergamonErrorResponseEntity errorData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaCountryTransactionPergamonErrorResponseEntity>(response.Data);
                            throw new Exception(errorData.error_status, new Exception(responseinfos));
                        }
                        catch 
                        {
                            string responseinfos = DateTime.Now.ToString() + " : " + kenyaCountryTransactionHelperEntity.DocNumber + "Pergamon API URL : " + connectionURL + System.Environment.NewLine;
                            try { responseinfos = responseinfos + Newtonsoft.Json.JsonConvert.SerializeObject(postData) + System.Environment.NewLine; } catch (Exception ex1) { responseinfos = responseinfos + ex1.Message; }

                            throw new Exception(response.Data, new Exception(responseinfos));
                        }                        
                    }
                    // A null response from the helper gives only the generic message.
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return receiptStatusEntity;
        }

        private PE.ReceiptStatusEntity processKenyaCountryTransactionETIMS( PE.KenyaCountryTransactionHelperEntity kenyaCountryTransactionHelperEntity, eTIMSDocType _eTIMSDocType, bool IsFromVB = false, SqlConnection _conn = null, SqlTransaction _trans = null)
        {
            // A null entity returns an empty result without calling the API.
            if (kenyaCountryTransactionHelperEntity == null)
            {               
                return new PE.ReceiptStatusEntity();
            }
            PE.ReceiptStatusEntity returnData = new PE.ReceiptStatusEntity();
            Palladium.Common.Services.APIHelper.CommonResponse response = new Palladium.Common.Services.APIHelper.CommonResponse();
            Palladium.Common.Services.APIHelper pergamonAPIHelper = new Palladium.Common.Services.APIHelper();
            try
            {                
                // Master stock updates take their own route. GetETIMSStockMasterModelHelper builds
                // the request from the first line, it is posted to the stockMaster endpoint, and
                // only resultCd is copied into the result.
                if (_eTIMSDocType == eTIMSDocType.MasterStockUpdate)
                {
                    PE.StockMasterEntity stockMasterETIMSPostData = GetETIMSStockMasterModelHelper(kenyaCountryTransactionHelperEntity, IsFromVB, _conn, _trans);
                    System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                    dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
                    string connectionURL = kenyaESDSettings.KenyaConnectionURL + "/stockMaster/saveStockMaster";
                    response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(stockMasterETIMSPostData), dictionaryHeaders);
                    if (response != null && response.IsSucces)
                    {
                        PE.eTIMSConnectionResponse responseData = new PE.eTIMSConnectionResponse();
                        try
                        {
                            responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<eTIMSConnectionResponse>(response.Data);
                            // Any resultCd other than "000" counts as failure and is raised with
                            // the service's resultMsg.
                            if(responseData.resultCd!= "000")
                            {
                                throw new Exception(responseData.resultMsg);
                            }
                        }
                        catch(Exception ex1)
                        {
                            throw ex1;
                        }
                        if (_eTIMSDocType == eTIMSDocType.SalesInvoice)
                        {
                            returnData.QRcode = responseData.data.rcptSign;
                            returnData.InvoiceNum = responseData.data.mrcNo;
                            returnData.SystemTime = DateTime.Now;
                            returnData.DeviceTime = DateTime.Now;
                            returnData.CUPin = kenyaESDSettings.CUPin;
                            returnData.SerialNumber = responseData.data.rcptNo.ToString();
                            returnData.IPAddress = connectionURL;
                            returnData.Port = 0;
                            var strReq1 = Newtonsoft.Json.JsonConvert.SerializeObject(stockMasterETIMSPostData);
                            var strRes1 = Newtonsoft.Json.JsonConvert.SerializeObject(returnData);
                            returnData.Request = strReq1;
                            returnData.Response = strRes1;
                        }
                        else if (_eTIMSDocType == eTIMSDocType.PurchasesInvoice)
                        {
                            returnData.resultCd = responseData.resultCd;
                        }
                        else if (_eTIMSDocType == eTIMSDocType.StockUpdate)
                        {
                            returnData.resultCd = responseData.resultCd;
                        }
                        else if (_eTIMSDocType == eTIMSDocType.MasterStockUpdate)
                        {
                            returnData.resultCd = responseData.resultCd;
                        }
                    }
                    else
                    {
                        // On failure the raw body becomes the exception message. The time,
                        // document number, URL and payload form the inner exception's message,
                        // whatever the attempt to read resultMsg finds.
                        if (response != null)
                        {
                            try
                            {
                                string responseinfos = DateTime.Now.ToString() + " : " + kenyaCountryTransactionHelperEntity.DocNumber + "API URL : " + connectionURL + System.Environment.NewLine;
                                try { responseinfos = responseinfos + Newtonsoft.Json.JsonConvert.SerializeObject(stockMasterETIMSPostData) + System.Environment.NewLine; } catch (Exception ex1) { responseinfos = responseinfos + ex1.Message; }

                                throw new Exception(JsonConvert.DeserializeObject<eTIMSConnectionResponse>(response.Data).resultMsg, new Exception(responseinfos));
                            }
                            catch
                            {
                                string responseinfos = DateTime.Now.ToString() + " : " + kenyaCountryTransactionHelperEntity.DocNumber + "API URL : " + connectionURL + System.Environment.NewLine;
                                try { responseinfos = responseinfos + Newtonsoft.Json.JsonConvert.SerializeObject(stockMasterETIMSPostData) + System.Environment.NewLine; } catch (Exception ex1) { responseinfos = responseinfos + ex1.Message; }

                                throw new Exception(response.Data, new Exception(responseinfos));
                            }                                                        
                        }
                        throw new Exception("Somthing went wrong");
                    }
                }
                else
                {
                    // Building the request runs the item-code procedures, so new eTIMS item codes
                    // can already be written to inventory when the tax-code check or the post
                    // fails.
                    PE.KenyaCountryTransactionETIMSHelperEntity eTIMSPostData = GetETIMSModelHelper(kenyaCountryTransactionHelperEntity, _eTIMSDocType, IsFromVB, _conn, _trans);
                    #region Code Validation
                    bool hasInvalidTaxType = false;
                    // Every item must carry tax type A to E. One bad item blocks the whole
                    // document with a single message, before anything is sent.
                    foreach (PE.KenyaETIMSItemsEntity item in eTIMSPostData.itemList)
                    {
                        if (item.taxTyCd != "A" && item.taxTyCd != "B" && item.taxTyCd != "C" && item.taxTyCd != "D" && item.taxTyCd != "E")
                        {
                            hasInvalidTaxType = true;
                        }
                    }
                    if (hasInvalidTaxType)
                    {
                        throw new Exception("Item Tax Codes should be (A, B, C, D, E), before you can Proceed eTIMs Transaction.");
                    }
                    #endregion

                    System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                    dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);

                    // The endpoint path depends on the doc type and is appended to
                    // KenyaConnectionURL.
                    string connectionURL = "";
                    if (_eTIMSDocType == eTIMSDocType.SalesInvoice)
                    {
                        connectionURL = kenyaESDSettings.KenyaConnectionURL + "/trnsSales/saveSales";
                        // Sales invoices also reject a document that mixes inclusive and exclusive
                        // lines, here by throwing rather than showing a box, and record the tax
                        // mode in IsInclusiveTax.
                        if (kenyaCountryTransactionHelperEntity != null && kenyaCountryTransactionHelperEntity.Lines != null)
                        {
                            int includedTaxLines = kenyaCountryTransactionHelperEntity.Lines.Count(x => x.IsInclusive == true);
                            int excludedTaxLines = kenyaCountryTransactionHelperEntity.Lines.Count(x => x.IsInclusive == false);
                            int totalLines = kenyaCountryTransactionHelperEntity.Lines.Count;
                            if (includedTaxLines > 0 && excludedTaxLines > 0)
                            {
                                throw new Exception(SystemVariables.ESDInclusiveExclusiveTaxKenya);
                            }
                            else
                            {
                                if (totalLines == excludedTaxLines)
                                {
                                    kenyaCountryTransactionHelperEntity.IsInclusiveTax = false;
                                }
                                else if (totalLines == includedTaxLines)
                                {
                                    kenyaCountryTransactionHelperEntity.IsInclusiveTax = true;
                                }
                            }
                        }
                    }
                    else if (_eTIMSDocType == eTIMSDocType.PurchasesInvoice)
                    {
                        connectionURL = kenyaESDSettings.KenyaConnectionURL + "/trnsPurchase/savePurchases";
                    }
                    else if (_eTIMSDocType == eTIMSDocType.StockUpdate)
                    {
                        connectionURL = kenyaESDSettings.KenyaConnectionURL + "/stock/saveStockItems";
                    }
                    response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(eTIMSPostData), dictionaryHeaders);
                    if (response != null && response.IsSucces)
                    {
                        PE.eTIMSConnectionResponse responseData = new PE.eTIMSConnectionResponse();
                        try
                        {
                            responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<eTIMSConnectionResponse>(response.Data);
                            // Any resultCd other than "000" raises resultMsg. The catch rethrows
                            // that same exception object, so the caller sees that message
                            // directly.
                            if (responseData.resultCd != "000")
                            {
                                throw new Exception(responseData.resultMsg);
                            }
                        }
                        catch (Exception ex1)
                        {
                            throw ex1;
                        }
                        // Only sales invoices fill the fiscal fields: QRcode from rcptSign,
                        // InvoiceNum from mrcNo and SerialNumber from rcptNo, with IPAddress
                        // holding the endpoint URL. Purchases and stock updates return only
                        // resultCd.
                        if (_eTIMSDocType == eTIMSDocType.SalesInvoice)
                        {
                            returnData.QRcode = responseData.data.rcptSign;
                            returnData.InvoiceNum = responseData.data.mrcNo;
                            returnData.SystemTime = DateTime.Now;
                            returnData.DeviceTime = DateTime.Now;
                            returnData.CUPin = kenyaESDSettings.CUPin;
                            returnData.SerialNumber = responseData.data.rcptNo.ToString();
                            returnData.IPAddress = connectionURL;
                            returnData.Port = 0;
                            var strReq1 = Newtonsoft.Json.JsonConvert.SerializeObject(eTIMSPostData);
                            var strRes1 = Newtonsoft.Json.JsonConvert.SerializeObject(returnData);
                            returnData.Request = strReq1;
                            returnData.Response = strRes1;
                        }
                        else if (_eTIMSDocType == eTIMSDocType.PurchasesInvoice)
                        {
                            returnData.resultCd = responseData.resultCd;
                        }
                        else if (_eTIMSDocType == eTIMSDocType.StockUpdate)
                        {
                            returnData.resultCd = responseData.resultCd;
                        }
                        
                    }
                    else
                    {
                        // Same failure handling as the master stock route: the raw body becomes
                        // the message, and the diagnostic text with the payload goes into the
                        // inner exception.
                        if (response != null)
                        {
                            try
                            {
                                string responseinfos = DateTime.Now.ToString() + " : " + kenyaCountryTransactionHelperEntity.DocNumber + "API URL : " + connectionURL + System.Environment.NewLine;
                                try { responseinfos = responseinfos + Newtonsoft.Json.JsonConvert.SerializeObject(eTIMSPostData) + System.Environment.NewLine; } catch (Exception ex1) { responseinfos = responseinfos + ex1.Message; }

                                throw new Exception(JsonConvert.DeserializeObject<eTIMSConnectionResponse>(response.Data).resultMsg, new Exception(responseinfos));
                            }
                            catch
                            {
                                string responseinfos = DateTime.Now.ToString() + " : " + kenyaCountryTransactionHelperEntity.DocNumber + "API URL : " + connectionURL + System.Environment.NewLine;
                                try { responseinfos = responseinfos + Newtonsoft.Json.JsonConvert.SerializeObject(eTIMSPostData) + System.Environment.NewLine; } catch (Exception ex1) { responseinfos = responseinfos + ex1.Message; }

                                throw new Exception(response.Data, new Exception(responseinfos));
                            }                                                        
                        }
                        throw new Exception("Somthing went wrong");
                    }
                }
            }
            catch (Exception ex1)
            {
                throw ex1;
            }
            return returnData;
        }

        /// <summary>
        /// Lists devices from the PERGAMON service using the URL and key passed in, not the stored
        /// settings, so a connection can be checked before it is saved. It sends a GET with an
        /// empty body to testURL followed by "devices". On success the body is returned as the
        /// device list. Any body that cannot be read that way, and any failed call that has a body,
        /// ends in an exception whose message is the raw body.
        /// </summary>
        public PE.KenyaCountryTransactionPergamonDevicesResponseEntity GetKenyaPergamonDevices(string testURL, string basicAuthKey)
        {
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", basicAuthKey);

                string connectionURL = testURL + this.getDevices;
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.GET, "", dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaCountryTransactionPergamonDevicesResponseEntity>(response.Data);
                    }
                    catch
                    {
                        try
                        {
                            PE.KenyaCountryTransactionPergamonErrorResponseEntity errorData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaCountryTransactionPergamonErrorResponseEntity>(response.Data);
                            throw new Exception(errorData.error_status);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            Palladium.Entities.KenyaCountryTransactionPergamonErrorResponseEntity errorData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaCountryTransactionPergamonErrorResponseEntity>(response.Data);
                            throw new Exception(errorData.error_status);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }            
        }

        /// <summary>
        /// Builds the master stock request for one item, taken from the first line. With an empty
        /// Lines list, FirstOrDefault returns null and the PartNumber read throws. The item type is
        /// read first because a new item code includes it. Code resolution then follows the lookup,
        /// counter and write-back steps of GetETIMSModelHelper, except that an empty type falls
        /// back to "1". With no type and no counter, the code is "KE1NTNO0000001".
        /// </summary>
        private PE.StockMasterEntity GetETIMSStockMasterModelHelper(PE.KenyaCountryTransactionHelperEntity kenyaCountryTransactionHelperEntity, bool IsFromVB = false, SqlConnection conn= null, SqlTransaction trans= null)
        {
            // for stock master
            StockMasterEntity data = new StockMasterEntity();
            data.tin = this.kenyaESDSettings.CUPin;
            data.bhfId = this.kenyaESDSettings.KenyaBranchId;
            string typeValue = "";
            if (IsFromVB)
            {
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                command.Transaction = trans;
                command.CommandTimeout = 6000;
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.CommandText = "GetItemTypeBasedOnPartNumber";
                // Only the first line's part number is used, for the type lookup, the code lookup
                // and the write-back alike.
                command.Parameters.Add("partNumber", System.Data.SqlDbType.VarChar).Value = kenyaCountryTransactionHelperEntity.Lines.FirstOrDefault().PartNumber;
                SqlDataReader rdr = command.ExecuteReader();
                // prepare response
                while (rdr.Read())
                {
                    typeValue = rdr["intType"].ToString();
                }
                rdr.Close();
            }
            else
            {
                _dBContext.ProcedureName = "GetItemTypeBasedOnPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("partNumber", kenyaCountryTransactionHelperEntity.Lines.FirstOrDefault().PartNumber);
                typeValue = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                _dBContext.ClearParameters();
            }

            if (string.IsNullOrEmpty(data.itemCd)) // item number encoded
            {
                string code = "";
                string decimalNumber = "";
                if (IsFromVB)
                {
                    SqlCommand command = new SqlCommand();
                    command.Connection = conn;
                    command.Transaction = trans;
                    command.CommandTimeout = 6000;
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.CommandText = "GetItemCdBasedOnPartNumber";
                    command.Parameters.Add("partNumber", System.Data.SqlDbType.VarChar).Value = kenyaCountryTransactionHelperEntity.Lines.FirstOrDefault().PartNumber;
                    SqlDataReader rdr = command.ExecuteReader();
                    while (rdr.Read())
                    {
                        code = rdr["strKenyaItemCode"].ToString();
                    }
                    rdr.Close();
                    if (string.IsNullOrEmpty(code))
                    {
                        SqlCommand commandGetMax = new SqlCommand();
                        commandGetMax.Connection = conn;
                        commandGetMax.Transaction = trans;
                        commandGetMax.CommandTimeout = 6000;
                        commandGetMax.CommandType = System.Data.CommandType.StoredProcedure;
                        commandGetMax.CommandText = "GetMaxItemCd";
                        SqlDataReader readerGetMax = commandGetMax.ExecuteReader();
                        while (readerGetMax.Read())
                        {
                            decimalNumber = readerGetMax["strKenyaItemCodeCounter"].ToString();
                        }
                        readerGetMax.Close();
                        if (string.IsNullOrEmpty(decimalNumber))
                        {
                            decimalNumber = string.Format("{0,7:0000000}", Convert.ToInt32(0) + 1);
                        }
                        data.itemCd = "KE" + (String.IsNullOrEmpty(typeValue) ? "1" : typeValue) + "NTNO" + decimalNumber;
                        SqlCommand command1 = new SqlCommand();
                        command1.Connection = conn;
                        command1.Transaction = trans;
                        command1.CommandTimeout = 6000;
                        command1.CommandType = System.Data.CommandType.StoredProcedure;
                        command1.CommandText = "UpdateInventoryTableKenyaCode";
                        command1.Parameters.Add("itemCodeCounter", System.Data.SqlDbType.VarChar).Value = decimalNumber;
                        command1.Parameters.Add("itemKenyaCode", System.Data.SqlDbType.VarChar).Value = data.itemCd;
                        command1.Parameters.Add("partNumber", System.Data.SqlDbType.VarChar).Value = kenyaCountryTransactionHelperEntity.Lines.FirstOrDefault().PartNumber;
                        command1.ExecuteNonQuery();
                    }
                    else
                    {
                        data.itemCd = code;
                    }
                }
                else
                {
                    _dBContext.ProcedureName = "GetItemCdBasedOnPartNumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("partNumber", kenyaCountryTransactionHelperEntity.Lines.FirstOrDefault().PartNumber);
                    code = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    _dBContext.ClearParameters();
                    if (string.IsNullOrEmpty(code))
                    {
                        _dBContext.ProcedureName = "GetMaxItemCd";
                        _dBContext.CreateParameters();
                        decimalNumber = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                        if (string.IsNullOrEmpty(decimalNumber))
                        {
                            decimalNumber = string.Format("{0,7:0000000}", Convert.ToInt32(decimalNumber) + 1);
                        }
                        data.itemCd = "KE" + (String.IsNullOrEmpty(typeValue) ? "1" : typeValue) + "NTNO" + decimalNumber;
                        _dBContext.ProcedureName = "UpdateInventoryTableKenyaCode";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("itemCodeCounter", decimalNumber);
                        _dBContext.AddParameters("itemKenyaCode", data.itemCd);
                        _dBContext.AddParameters("partNumber", kenyaCountryTransactionHelperEntity.Lines.FirstOrDefault().PartNumber);
                        this._dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else
                    {
                        data.itemCd = code;
                    }
                }
            }
            // rsdQty is the entity's Qty converted with Convert.ToInt32. When Qty is a fractional
            // decimal, that conversion rounds to the nearest whole number with halves going to the
            // even neighbour: 2.5 gives 2 and 3.5 gives 4.
            data.rsdQty = Convert.ToInt32(kenyaCountryTransactionHelperEntity.Qty);
            data.regrId = "11999";
            data.regrNm = "TestVSCU";
            data.modrId = "45678";
            data.modrNm = "TestVSCU";
            return data;
        }

        /// <summary>
        /// Posts requestData unchanged to testURL, which serves as the complete URL, with the key
        /// supplied; it does not use the stored settings. The deserialized reply is returned
        /// without checking resultCd, so the caller judges success. An unreadable body, and any
        /// failed call that has a body, ends in an exception whose message is the raw body. A null
        /// response gives the generic message.
        /// </summary>
        public Entities.eTIMSConnectionResponse GetKenyanETIMS(string testURL, string basicAuthKey, string requestData)
        {
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", basicAuthKey);

                string connectionURL = testURL;
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, requestData, dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<eTIMSConnectionResponse>(response.Data);
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<eTIMSConnectionResponse>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<eTIMSConnectionResponse>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same request pattern as GetKenyanETIMS, with the item-class path appended to testURL.
        /// The classification list comes back unchecked, and unreadable or failed replies end in an
        /// exception carrying the raw body.
        /// </summary>
        public PE.eTIMSItemCollectionData GetItemCollectionDetails(string testURL, string basicAuthKey, string requestData)
        {
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", basicAuthKey);

                string connectionURL = testURL + "/itemClass/selectItemsClass";
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, requestData, dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<eTIMSItemCollectionData>(response.Data);
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<eTIMSItemCollectionData>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<eTIMSItemCollectionData>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Static, so it can be called without constructing the helper or loading settings; URL and
        /// key are passed in. It appends the code path to testURL and returns the code list without
        /// checking resultCd.
        /// </summary>
        public static Entities.KenyaGetCodeListResponseEntity GetCodeList(string testURL, string basicAuthKey, string requestData)
        {
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", basicAuthKey);

                string connectionURL = testURL + "/code/selectCodes";
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, requestData, dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaGetCodeListResponseEntity>(response.Data);
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaGetCodeListResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaGetCodeListResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Static like GetCodeList. It fetches notices from the notices path and returns them
        /// unchecked, with the same raw-body exceptions on failure.
        /// </summary>
        public static Entities.KenyaGetNoticListResponseEntity GetNoticesList(string testURL, string basicAuthKey, string requestData)
        {
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", basicAuthKey);

                string connectionURL = testURL + "/notices/selectNotices";

                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, requestData, dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaGetNoticListResponseEntity>(response.Data);
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaGetNoticListResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaGetNoticListResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Static. It posts the caller's customer query to the customer path and returns the
        /// deserialized reply unchecked; failures end in an exception carrying the raw body.
        /// </summary>
        public static Entities.KenyaGetCustomerPinResponseEntity GetCustomersAllPin(string testURL, string basicAuthKey, string requestData)
        {
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", basicAuthKey);

                string connectionURL = testURL + "/customers/selectCustomer";
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, requestData, dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaGetCustomerPinResponseEntity>(response.Data);
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaGetCustomerPinResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaGetCustomerPinResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pushes every inventory item returned by GetAllInventoryItem to eTIMS, one at a time. An
        /// item without a KenyaItemCode first gets a new code from the counter, written back both
        /// to inventory and to the item in memory. Each item's tax code is then read by part number
        /// before PostPalladiumItemToeTIMSPortal sends it. The first failure stops the loop and
        /// propagates; earlier items stay posted and codes already written stay in place.
        /// </summary>
        public void KenyaPushedItems()
        {
            try
            {
                Entities.SaveItemsRequest saveItemskenya = new SaveItemsRequest();
                _dBContext.ProcedureName = "GetAllInventoryItem";
                _dBContext.CreateParameters();
                var queryResult = _dBContext.ExecWithStoreProcedure<Entities.InventoryEntity>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                _dBContext.ClearParameters();
                foreach(Entities.InventoryEntity dbInventory in queryResult)
                {
                    if (string.IsNullOrEmpty(dbInventory.KenyaItemCode))
                    {
                        string code = "";
                        _dBContext.ProcedureName = "GetMaxItemCd";
                        _dBContext.CreateParameters();
                        code = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                        // When GetMaxItemCd returns nothing, FirstOrDefault gives null and
                        // Convert.ToInt32 of null is 0. The counter becomes "0000001", so an item
                        // of type 2 gets "KE2NTNO0000001".
                        if (string.IsNullOrEmpty(code))
                        {
                            code = string.Format("{0,7:0000000}", Convert.ToInt32(code) + 1);
                        }
                        string kenyaCode = "KE" + (string.IsNullOrEmpty(dbInventory.Type.ToString()) ? "1": dbInventory.Type.ToString()) + "NTNO" + code;
                        _dBContext.ProcedureName = "UpdateInventoryTableKenyaCode";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("itemCodeCounter", code);
                        _dBContext.AddParameters("itemKenyaCode", kenyaCode);
                        _dBContext.AddParameters("partNumber", dbInventory.PartNumber);
                        this._dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        // The item in memory is updated so the post below sends the new code.
                        dbInventory.KenyaItemCodeCounter = code;
                        dbInventory.KenyaItemCode = kenyaCode;
                    }
                    // The tax code is read again for every item, including items that already had
                    // a code, and becomes taxTyCd in the saveItems request.
                    _dBContext.ProcedureName = "GetTaxCodeByPartNumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrPartNumber", dbInventory.PartNumber);
                    dbInventory.TaxCode = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    _dBContext.ClearParameters();
                    // Posted with the default IsFromVB of false, so the BOM lookups inside use the
                    // service's own context.
                    PostPalladiumItemToeTIMSPortal(dbInventory);
                }
            }
            catch (Exception ex1)
            {
                throw ex1;
            }
        }

        /// <summary>
        /// PostPalladiumItemToeTIMSPortal
        /// </summary>
        /// <param name="item"></param>
        /// <param name="IsFromVB"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <returns></returns>
        public SaveItemResponse PostPalladiumItemToeTIMSPortal(Entities.InventoryEntity item, bool IsFromVB = false, SqlConnection conn = null, SqlTransaction trans = null)
        {
            // Registers one item with eTIMS through up to three posts, each of which must return
            // resultCd "000". First the item itself goes to saveItems. Then a stock master entry
            // is posted with a remaining quantity of 0. Finally, when the item has a
            // bill-of-materials component, an item composition links it to that component's eTIMS
            // code. The saveItems reply is returned. With IsFromVB, conn and trans, the BOM
            // lookups run on the caller's connection; otherwise the service's context runs them.
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            SaveItemResponse responseData = new SaveItemResponse();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
                SaveItemsRequest saveItemskenya = new SaveItemsRequest();
                saveItemskenya.tin = kenyaESDSettings.CUPin;
                saveItemskenya.bhfId = kenyaESDSettings.KenyaBranchId;
                saveItemskenya.itemCd = item.KenyaItemCode;
                // Classification and origin country take the text before the first "(". "ABC(xyz)"
                // becomes "ABC", a value without "(" is kept whole, and a null value throws
                // NullReferenceException.
                saveItemskenya.itemClsCd = item.KenyaItemClassificationName.Split('(')[0];
                saveItemskenya.itemTyCd = item.Type.ToString();
                saveItemskenya.itemNm = item.Description;
                saveItemskenya.itemStdNm = null;
                saveItemskenya.orgnNatCd = item.KenyaCountryCode.Split('(')[0];
                saveItemskenya.pkgUnitCd = "NT";
                saveItemskenya.qtyUnitCd = item.StockUnit;
                saveItemskenya.taxTyCd = item.TaxCode;
                saveItemskenya.btchNo = null;
                saveItemskenya.bcd = null;
                // The default price and all five group price levels are set to the cash price.
                saveItemskenya.dftPrc = Convert.ToDecimal(item.CashPrice);
                saveItemskenya.grpPrcL1 = Convert.ToDecimal(item.CashPrice);
                saveItemskenya.grpPrcL2 = Convert.ToDecimal(item.CashPrice);
                saveItemskenya.grpPrcL3 = Convert.ToDecimal(item.CashPrice);
                saveItemskenya.grpPrcL4 = Convert.ToDecimal(item.CashPrice);
                saveItemskenya.grpPrcL5 = Convert.ToDecimal(item.CashPrice);
                saveItemskenya.addInfo = item.AddInfo;
                saveItemskenya.sftyQty = null;
                saveItemskenya.isrcAplcbYn = "N";
                saveItemskenya.useYn = "Y";
                saveItemskenya.regrNm = "Admin";
                saveItemskenya.regrId = "Admin";
                saveItemskenya.modrNm = "Admin";
                saveItemskenya.modrId = "Admin";
                string connectionURL = kenyaESDSettings.KenyaConnectionURL + "/items/saveItems";
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(saveItemskenya), dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    //calling master stock upate
                    try
                    {
                        responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<SaveItemResponse>(response.Data);
                        // A result other than "000" stops the process before the stock master
                        // post. The service's resultMsg becomes the message, since the catch below
                        // only rethrows.
                        if (responseData.resultCd != "000")
                        {
                            throw new Exception(responseData.resultMsg);
                        }
                        StockMasterEntity request = new StockMasterEntity();
                        request.tin = kenyaESDSettings.CUPin;
                        request.bhfId = kenyaESDSettings.KenyaBranchId;
                        request.itemCd = item.KenyaItemCode;
                        // The new item's stock master entry starts with a remaining quantity of 0.
                        request.rsdQty = 0;
                        request.regrId = "Admin";
                        request.regrNm = "Admin";
                        request.modrId = "Admin";
                        request.modrNm = "Admin";
                        System.Collections.Generic.Dictionary<string, string> dictionaryHeaders1 = new System.Collections.Generic.Dictionary<string, string>();
                        dictionaryHeaders1.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
                        string stockMasterURL = kenyaESDSettings.KenyaConnectionURL + "/stockMaster/saveStockMaster";
                        response = pergamonAPIHelper.CallWebService<string>(stockMasterURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(request), dictionaryHeaders1);
                        if (response != null && response.IsSucces)
                        {
                            PE.eTIMSConnectionResponse resData = new PE.eTIMSConnectionResponse();
                            try
                            {
                                resData = Newtonsoft.Json.JsonConvert.DeserializeObject<eTIMSConnectionResponse>(response.Data);
                                if (resData.resultCd != "000")
                                {
                                    throw new Exception(resData.resultMsg);
                                }
                                Entities.InventoryEntity getBOMItem = new Entities.InventoryEntity();
                                if (IsFromVB)
                                {
                                    SqlCommand command = new SqlCommand();
                                    command.Connection = conn;
                                    command.Transaction = trans;
                                    command.CommandTimeout = 6000;
                                    command.CommandType = System.Data.CommandType.StoredProcedure;
                                    command.CommandText = "GetBOMItem";
                                    command.Parameters.Add("SQstrPartNumber", System.Data.SqlDbType.VarChar).Value = item.PartNumber;
                                    SqlDataReader rdr = command.ExecuteReader();
                                    // If GetBOMItem returns several rows, only the last is kept,
                                    // so at most one component is linked. BOMQty goes through
                                    // Convert.ToInt32 and is stored as a whole number.
                                    while (rdr.Read())
                                    {
                                        getBOMItem.PartNumber = rdr["PartNumber"].ToString();
                                        getBOMItem.BOMQty = (decimal)Convert.ToInt32(rdr["BOMQty"]);
                                    }
                                    rdr.Close();
                                    
                                }
                                else
                                {
                                    _dBContext.ProcedureName = "GetBOMItem";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("SQstrPartNumber", item.PartNumber);
                                    getBOMItem = this._dBContext.ExecWithStoreProcedure<Entities.InventoryEntity>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                                    _dBContext.Save();
                                    _dBContext.ClearParameters();
                                }
                                // The composition is posted only when a component part number was
                                // found. When no row comes back, the reader path leaves PartNumber
                                // unset and the context path returns null.
                                if (getBOMItem != null && !string.IsNullOrWhiteSpace(getBOMItem.PartNumber))
                                {
                                    string componentItemCd = "";
                                    if (IsFromVB)
                                    {
                                        SqlCommand command = new SqlCommand();
                                        command.Connection = conn;
                                        command.Transaction = trans;
                                        command.CommandTimeout = 6000;
                                        command.CommandType = System.Data.CommandType.StoredProcedure;
                                        command.CommandText = "GetBOMItemKenyaItemCode";
                                        command.Parameters.Add("SQstrPartNumber", System.Data.SqlDbType.VarChar).Value = getBOMItem.PartNumber;
                                        SqlDataReader rdr = command.ExecuteReader();
                                        while (rdr.Read())
                                        {
                                            componentItemCd = rdr["strKenyaItemCode"].ToString();
                                        }
                                        rdr.Close();
                                    }
                                    else
                                    {
                                        _dBContext.ProcedureName = "GetBOMItemKenyaItemCode";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("SQstrPartNumber", getBOMItem.PartNumber);
                                        componentItemCd = this._dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                                        _dBContext.Save();
                                        _dBContext.ClearParameters();
                                    }
                                    SaveItemCompositionRequest request1 = new SaveItemCompositionRequest();
                                    request1.tin = kenyaESDSettings.CUPin;
                                    request1.bhfId = kenyaESDSettings.KenyaBranchId;
                                    request1.itemCd = item.KenyaItemCode;
                                    request1.cpstItemCd = componentItemCd;
                                    request1.cpstQty = Convert.ToInt32(getBOMItem.BOMQty);
                                    request1.regrId = "Admin";
                                    request1.regrNm = "Admin";
                                    string stockMasterURL1 = kenyaESDSettings.KenyaConnectionURL + "/items/saveItemComposition";
                                    // The composition is posted with the same Authorization
                                    // header. A reply with a result other than "000" throws its
                                    // resultMsg.
                                    response = pergamonAPIHelper.CallWebService<string>(stockMasterURL1, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(request1), dictionaryHeaders);
                                    if (response != null && response.IsSucces)
                                    {
                                        SaveItemResponse resData1 = Newtonsoft.Json.JsonConvert.DeserializeObject<SaveItemResponse>(response.Data);
                                        if (resData1.resultCd != "000")
                                        {
                                            throw new Exception(resData1.resultMsg);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                throw;
                            }
                        }
                        else
                        {
                            // If the stock master call fails at the transport level, the caller
                            // gets the generic message even though the item was already saved.
                            throw new Exception("Somthing went wrong");
                        }
                    }
                    catch
                    {
                        throw;
                     }
                }
                else
                {
                    
                    // If saveItems fails, the raw body becomes the message. The time, item code,
                    // URL and request payload go into the inner exception's message.
                    if (response != null)
                    {
                        try
                        {
                            string responseinfos = DateTime.Now.ToString() + " : " + saveItemskenya.itemCd + "API URL : " + connectionURL + System.Environment.NewLine;
                            try { responseinfos = responseinfos + Newtonsoft.Json.JsonConvert.SerializeObject(saveItemskenya) + System.Environment.NewLine; } catch (Exception ex1) { responseinfos = responseinfos + ex1.Message; }

                            throw new Exception(JsonConvert.DeserializeObject<SaveItemResponse>(response.Data).resultMsg, new Exception(responseinfos));
                        }
                        catch
                        {
                            string responseinfos = DateTime.Now.ToString() + " : " + saveItemskenya.itemCd + "API URL : " + connectionURL + System.Environment.NewLine;
                            try { responseinfos = responseinfos + Newtonsoft.Json.JsonConvert.SerializeObject(saveItemskenya) + System.Environment.NewLine; } catch (Exception ex1) { responseinfos = responseinfos + ex1.Message; }

                            throw new Exception(response.Data, new Exception(responseinfos));
                        }                                                
                    }
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return responseData;
        }

        /// <summary>
        /// Fetches the branch list for the configured PIN and branch, asking for changes since a
        /// fixed last-request timestamp literal. The deserialized reply is returned without
        /// checking resultCd. Unreadable or failed replies end in an exception carrying the raw
        /// body, and a null response gives the generic message.
        /// </summary>
        public GetBranchesLists GetBranchLists()
        {
            GetBranchesLists responseData = new GetBranchesLists();
            ResquestBranchesLists resquestBranchesList = new ResquestBranchesLists();
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
                string connectionURL = kenyaESDSettings.KenyaConnectionURL + "/branches/selectBranches";
                resquestBranchesList.tin = kenyaESDSettings.CUPin;
                resquestBranchesList.bhfId = kenyaESDSettings.KenyaBranchId;
                resquestBranchesList.lastReqDt = "20180520000000";
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(resquestBranchesList), dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<GetBranchesLists>(response.Data);
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<GetBranchesLists>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<GetBranchesLists>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }

            }
            catch (Exception)
            {
                throw;
            }
            return responseData;
        }

        /// <summary>
        /// Fetches import declarations for the configured PIN and branch and turns each item into
        /// an InvEntity flagged as imported. Part number and description both take the item name,
        /// the price starts at 0, and the five group price levels are stored as text in Field1 to
        /// Field5. A resultCd other than "000", or missing data, gives an empty collection rather
        /// than an error.
        /// </summary>
        public ObservableCollection<InvEntity> KenyaGetImportItemsDetails()
        {
            ResquestBranchesLists resquestBranchesList = new ResquestBranchesLists();
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
            // Header, URL and request are built before the try, so missing settings fail here with
            // a NullReferenceException instead of going through the handlers below.
            dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
            string connectionURL = kenyaESDSettings.KenyaConnectionURL + "/imports/selectImportItems";
            resquestBranchesList.tin = kenyaESDSettings.CUPin;
            resquestBranchesList.bhfId = kenyaESDSettings.KenyaBranchId;
            resquestBranchesList.lastReqDt = "20180520000000";
            try
            {
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(resquestBranchesList), dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        KenyaGetImportedItemResponseEntity responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaGetImportedItemResponseEntity>(response.Data);
                        ObservableCollection<InvEntity> importedItemList = new ObservableCollection<InvEntity>();
                        // If data is present but its itemList is null, the loop throws, and the
                        // catch below turns that into an exception carrying the raw body.
                        if (responseData.resultCd == "000" && responseData.data != null)
                        {
                            foreach (PE.Kenya.ItemList item in responseData.data.itemList)
                            {
                                InvEntity vItem = new InvEntity()
                                {
                                    itemSeq = item.itemSeq,
                                    PartNumber = item.itemNm,
                                    Description = item.itemNm,
                                    hsCd = item.hsCd,
                                    taskCd = item.taskCd,
                                    dclDe = item.dclDe,
                                    StockUnit = item.qtyUnitCd,
                                    isImportedItem = true,
                                    Qty = item.qty,
                                    Price = 0,
                                    KenyaItemCode = item.itemCd,
                                    KenyaItemClassificationCode = item.itemClsCd,
                                    KenyaItemTypeCD = item.itemTyCd,
                                    orgnNatCd = item.orgnNatCd,
                                    exptNatCd = item.exptNatCd,
                                    pkg = item.pkg,
                                    pkgUnitCd = item.pkgUnitCd,
                                    qtyUnitCd = item.qtyUnitCd,
                                    totWt = item.totWt,
                                    netWt = item.netWt,
                                    agntNm = item.agntNm,
                                    invcFcurAmt = item.invcFcurAmt,
                                    invcFcurCd = item.invcFcurCd,
                                    invcFcurExcrt = item.invcFcurExcrt,
                                    Field1 = item.grpPrcL1.ToString(),
                                    Field2 = item.grpPrcL2.ToString(),
                                    Field3 = item.grpPrcL3.ToString(),
                                    Field4 = item.grpPrcL4.ToString(),
                                    Field5 = item.grpPrcL5.ToString()
                                };
                                importedItemList.Add(vItem);
                            }
                        }
                        return importedItemList;
                    }
                    catch
                    {
                        // Any failure while reading or mapping the reply surfaces with the raw
                        // body as its message. A failed call gives only the generic message,
                        // without the body.
                        throw new Exception(response.Data);
                    }
                }
                else
                {
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stamps the caller's import update with the configured PIN and branch, which modifies the
        /// caller's object, and sends it. The reply is returned without checking resultCd.
        /// Unreadable or failed replies end in an exception carrying the raw body.
        /// </summary>
        public KenyItemImportResponseEntity KenyaGetConvertedImportedItemsDetails(KenyItemImportRequestEntity kenyItemImportRequestEntity)
        {
            KenyItemImportResponseEntity responseData = new KenyItemImportResponseEntity();
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
                string connectionURL = kenyaESDSettings.KenyaConnectionURL + "/imports/updateImportItems";
                kenyItemImportRequestEntity.tin = kenyaESDSettings.CUPin;
                kenyItemImportRequestEntity.bhfId = kenyaESDSettings.KenyaBranchId;
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(kenyItemImportRequestEntity), dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyItemImportResponseEntity>(response.Data);
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyItemImportResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyItemImportResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }

            }
            catch (Exception)
            {
                throw;
            }
            return responseData;

        }

        /// <summary>
        /// Reads the items registered with eTIMS for the configured PIN and branch. They are mapped
        /// as KenyaGetImportItemsDetails maps imports, except that Price takes the item's default
        /// price. The same response type is reused, and each item is also flagged isImportedItem.
        /// </summary>
        public ObservableCollection<InvEntity> KenyaGetItemsDetails()
        {
            ResquestBranchesLists resquestBranchesList = new ResquestBranchesLists();
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
            dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
            string connectionURL = kenyaESDSettings.KenyaConnectionURL + "/items/selectItems";
            resquestBranchesList.tin = kenyaESDSettings.CUPin;
            resquestBranchesList.bhfId = kenyaESDSettings.KenyaBranchId;
            resquestBranchesList.lastReqDt = "20180520000000";
            try
            {
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(resquestBranchesList), dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        KenyaGetImportedItemResponseEntity responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaGetImportedItemResponseEntity>(response.Data);
                        ObservableCollection<InvEntity> importedItemList = new ObservableCollection<InvEntity>();
                        if (responseData.resultCd == "000" && responseData.data != null)
                        {
                            foreach (PE.Kenya.ItemList item in responseData.data.itemList)
                            {
                                InvEntity vItem = new InvEntity()
                                {
                                    itemSeq = item.itemSeq,
                                    PartNumber = item.itemNm,
                                    Description = item.itemNm,
                                    hsCd = item.hsCd,
                                    taskCd = item.taskCd,
                                    dclDe = item.dclDe,
                                    StockUnit = item.qtyUnitCd,
                                    isImportedItem = true,
                                    Qty = item.qty,
                                    Price = item.dftPrc,
                                    KenyaItemCode = item.itemCd,
                                    KenyaItemClassificationCode = item.itemClsCd,
                                    KenyaItemTypeCD = item.itemTyCd,
                                    orgnNatCd = item.orgnNatCd,
                                    exptNatCd = item.exptNatCd,
                                    pkg = item.pkg,
                                    pkgUnitCd = item.pkgUnitCd,
                                    qtyUnitCd = item.qtyUnitCd,
                                    totWt = item.totWt,
                                    netWt = item.netWt,
                                    agntNm = item.agntNm,
                                    invcFcurAmt = item.invcFcurAmt,
                                    invcFcurCd = item.invcFcurCd,
                                    invcFcurExcrt = item.invcFcurExcrt,
                                    Field1 = item.grpPrcL1.ToString(),
                                    Field2 = item.grpPrcL2.ToString(),
                                    Field3 = item.grpPrcL3.ToString(),
                                    Field4 = item.grpPrcL4.ToString(),
                                    Field5 = item.grpPrcL5.ToString()
                                };
                                importedItemList.Add(vItem);
                            }
                        }
                        return importedItemList;
                    }
                    catch
                    {
                        throw new Exception(response.Data);
                    }
                }
                else
                {
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Registers a customer for the configured branch, after stamping the caller's request
        /// object with PIN and branch. A result other than "000", an unreadable reply and a failed
        /// call with a body all end in an exception whose message is the raw response body. The
        /// nested catches catch the exceptions raised inside them, so the resultMsg exception is
        /// replaced.
        /// </summary>
        public KenyaSendCustomerResponseEntity KenyaSendCustomerDetails(KenyaSendCustomerRequestEntity resquestBranchesList)
        {
            KenyaSendCustomerResponseEntity responseData = new KenyaSendCustomerResponseEntity();
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
                string connectionURL = kenyaESDSettings.KenyaConnectionURL + "/branches/saveBrancheCustomers";
                resquestBranchesList.tin = kenyaESDSettings.CUPin;
                resquestBranchesList.bhfId = kenyaESDSettings.KenyaBranchId;
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(resquestBranchesList), dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaSendCustomerResponseEntity>(response.Data);
                        if (responseData.resultCd != "000")
                        {
                            throw new Exception(responseData.resultMsg);
                        }
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaSendCustomerResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaSendCustomerResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }

            }
            catch (Exception)
            {
                throw;
            }
            return responseData;

        }

        /// <summary>
        /// Same pattern for branch users. The request is stamped with PIN and branch. Any rejected,
        /// unreadable or failed reply ends in an exception whose message is the raw response body,
        /// because the catches around it replace the text built from resultCd and resultMsg.
        /// </summary>
        public KenyaUserBranchResponseEntity KenyaSendUserLocationDetails(KenyaUserBranchRequestEntity resquestBranchesList) 
        {
            KenyaUserBranchResponseEntity responseData = new KenyaUserBranchResponseEntity();
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            try
            {
                System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
                dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
                string connectionURL = kenyaESDSettings.KenyaConnectionURL + "/branches/saveBrancheUsers";
                resquestBranchesList.tin = kenyaESDSettings.CUPin;
                resquestBranchesList.bhfId = kenyaESDSettings.KenyaBranchId;
                response = pergamonAPIHelper.CallWebService<string>(connectionURL, Palladium.Common.Services.RequestMethod.POST, JsonConvert.SerializeObject(resquestBranchesList), dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaUserBranchResponseEntity>(response.Data);
                        if (responseData.resultCd != "000")
                        {
                            throw new Exception(responseData.resultCd + ": " + responseData.resultMsg);
                        }
                    }
                    catch
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaUserBranchResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                }
                else
                {
                    if (response != null)
                    {
                        try
                        {
                            throw new Exception(JsonConvert.DeserializeObject<KenyaUserBranchResponseEntity>(response.Data).resultMsg);
                        }
                        catch
                        {
                            throw new Exception(response.Data);
                        }
                    }
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return responseData;
        }

        /// <summary>
        /// Reads purchase transactions since LastReqDate, in the yyyyMMddHHmmss form used by the
        /// other requests. Without settings, the header, URL and request stay empty and the call is
        /// still made with an empty URL. A result other than "000" ends in an exception carrying
        /// the raw body; on success only the data part is returned.
        /// </summary>
        public PurchasesData KenyaReportGetPurchasesDetails(string LastReqDate = "20180520000000")
        {
            string strurl = string.Empty;
            System.Collections.Generic.Dictionary<string, string> dictionaryHeaders = new System.Collections.Generic.Dictionary<string, string>();
            ResquestBranchesLists resquestBranchesList = new ResquestBranchesLists();
            Common.Services.APIHelper.CommonResponse response = new Common.Services.APIHelper.CommonResponse();
            Common.Services.APIHelper pergamonAPIHelper = new Common.Services.APIHelper();
            if (kenyaESDSettings != null)
            {
                dictionaryHeaders.Add("Authorization", kenyaESDSettings.KenyaBasicAuthKey);
                strurl = kenyaESDSettings.KenyaConnectionURL + "/trnsPurchase/selectTrnsPurchaseSales";
                resquestBranchesList.tin = kenyaESDSettings.CUPin;
                resquestBranchesList.bhfId = kenyaESDSettings.KenyaBranchId;
                resquestBranchesList.lastReqDt = LastReqDate;
            }
            try
            {
                response = pergamonAPIHelper.CallWebService<string>(strurl, Palladium.Common.Services.RequestMethod.POST, Newtonsoft.Json.JsonConvert.SerializeObject(resquestBranchesList), dictionaryHeaders);
                if (response != null && response.IsSucces)
                {
                    try
                    {
                        PE.KenyaReportGetPurchasesResponseEntity Purchases = Newtonsoft.Json.JsonConvert.DeserializeObject<KenyaReportGetPurchasesResponseEntity>(response.Data);
                        if (Purchases.resultCd != "000")
                        {
                            // This exception is caught by the catch below and replaced by one with
                            // the same raw-body message, so a rejection and an unreadable reply
                            // look the same to the caller.
                            throw new Exception(response.Data);
                        }
                        else
                        {
                            return Purchases.data;
                        }
                    }
                    catch (Exception)
                    {
                        throw new Exception(response.Data);
                    }
                }
                else
                {
                    throw new Exception("Somthing went wrong");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Document kinds for the eTIMS path. SalesInvoice is the default wherever a parameter of
        /// this type is optional, and it is the only kind that returns a QR code and invoice
        /// number; the others return only resultCd. MasterStockUpdate is sent through the stock
        /// master helper instead of the general model. The Description attributes hold the display
        /// text.
        /// </summary>
        public enum eTIMSDocType
        {
            [Description("Sales Invoice")]
            SalesInvoice,
            [Description("Purchases Invoice")]
            PurchasesInvoice,
            [Description("Stock Update")]
            StockUpdate,
            [Description("Master Stock Update")]
            MasterStockUpdate
        }
    }
}
