/*
 * Converts sales invoices and credit notes into the request shape the Mauritius fiscal API
 * expects, encrypts them, transmits them, and returns the fiscal receipt data. Construction loads
 * the stored register settings. When the saved token expires within 15 minutes, it also logs in
 * again: a fresh AES-256 key travels RSA-encrypted with the credentials, and the reply's key,
 * itself encrypted under that fresh key, is saved with the new token. processMRATransaction
 * validates each document and maps it through GetHelperData. EncryptForInvoce then encrypts the
 * resulting JSON array with the key that DecriptMRAKey recovers from the reply. Every member reads
 * the one settings object loaded by LoadMauritiusSettings, so its token and both keys must come
 * from the same login.
 */
using MimeKit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.Common.Helpers;
using Palladium.Common.Services;
using Palladium.Common.Shared;
using Palladium.CustomControls;
using static Palladium.Entities.MauritiusCountryTransactionHelperEntity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace Palladium.BusinessService.HelperService
{
    /// <summary>
    /// Each instance keeps the settings read by LoadMauritiusSettings and uses them for every later
    /// call. A token stored elsewhere after that load is not seen unless LoadMauritiusSettings is
    /// called again.
    /// </summary>
    public class MauritiusTaxHelper : BaseService
    {
        #region Member variables

        /// <summary>
        /// Source of the register settings, the tax code mapping list and the previous note value,
        /// and the place where a refreshed login is saved.
        /// </summary>
        MauritiusEFDRegisterConfigService mauritiusEFDRegisterConfigService;
        /// <summary>
        /// Settings shared by every method: credentials, seller TAN, BRN and address, the current
        /// token, the reply key and the random AES key. It is null if the config service returned
        /// none, and then the members that read it throw on first use.
        /// </summary>
        EFDRegisterConfigSettingMauritiusEntity eFDLoginResuestEntity;


        #endregion

        #region Member properties

        /// <summary>
        /// Gets or sets the MRA Country Transaction.
        /// </summary>
        /// <value>Business entity object.</value>
        public MauritiusCountryTransactionMainEntity mauritiusCountryTransactionMainEntity { get; set; }
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of this class with default settings.
        /// </summary>
        public MauritiusTaxHelper()
            : base(false)
        {
            // The service must exist before LoadMauritiusSettings runs, because that method reads
            // and may write settings through it.
            mauritiusEFDRegisterConfigService = new MauritiusEFDRegisterConfigService();
            // Runs on every construction, so creating the helper can make a network login call
            // when the stored token is close to expiry.
            LoadMauritiusSettings();
        }

        /// <summary>
        /// Public entry point. With IsFromImportScreen true, MauritiusTransactionHelperEntities is
        /// sent as one batch and the single entity is ignored; otherwise only the single entity is
        /// used. Returns null when a credit note has no returned-invoice number, after a message
        /// box has been shown.
        /// </summary>
        public MRAReceiptStatusEntity MauritiusCountryTransaction(MauritiusTransactionHelperEntity mauritiusTransactionHelperEntity = null, bool IsFromVB = false, System.Collections.ObjectModel.ObservableCollection<MauritiusTransactionHelperEntity> MauritiusTransactionHelperEntities = null, bool IsFromImportScreen = false)
        {
            return processMRATransaction(mauritiusTransactionHelperEntity, IsFromVB, MauritiusTransactionHelperEntities, IsFromImportScreen);
        }

        /// <summary>
        /// Load Mauritius Settings
        /// </summary>
        public void LoadMauritiusSettings()
        {
            try
            {
                // The password is stored encrypted with the application's ownership key. Plain
                // text is needed because GetMRAToken places it inside the RSA-encrypted login
                // payload.
                eFDLoginResuestEntity = mauritiusEFDRegisterConfigService.GetEFDRegisterMauritiusSettings();
                if (eFDLoginResuestEntity != null && !string.IsNullOrEmpty(eFDLoginResuestEntity.Password))
                {
                    eFDLoginResuestEntity.Password = EncryptionHelper.DecryptString(eFDLoginResuestEntity.Password, SystemVariables.PL_EncryptKeyOwnership);
                }

                if (eFDLoginResuestEntity != null && !string.IsNullOrEmpty(eFDLoginResuestEntity.TokenExpiryDate))
                {
                    string format = "yyyyMMdd HH:mm:ss";
                    // ParseExact throws FormatException if the stored text departs from this exact
                    // pattern, for example a missing space or a one-digit hour. The catch below
                    // handles only SException, so that error reaches the caller unchanged.
                    DateTime parsedDate = DateTime.ParseExact(eFDLoginResuestEntity.TokenExpiryDate, format, CultureInfo.InvariantCulture);

                    // Renews 15 minutes ahead of expiry. A token that expires at 10:10 is renewed
                    // by any load at 09:56 or later, so a transmission made soon after
                    // construction still carries a live token.
                    if (parsedDate < DateTime.Now.AddMinutes(15))
                    {
                        // A new random 256-bit key is made for each login. The service encrypts
                        // the invoice key it returns with this key, so the two must be saved
                        // together.
                        var aesAlg = Aes.Create();
                        aesAlg.Mode = CipherMode.ECB;
                        aesAlg.Padding = PaddingMode.PKCS7;
                        aesAlg.KeySize = 256;
                        aesAlg.GenerateKey();
                        string aesRandomKey = Convert.ToBase64String(aesAlg.Key);
                        EFDRegisterConfigMauritiusEntity tokenResponseEntity = GetMRAToken<EFDRegisterConfigMauritiusEntity>(
                            eFDLoginResuestEntity.MauritiusConnectionURL, eFDLoginResuestEntity.UserName, eFDLoginResuestEntity.Password, eFDLoginResuestEntity.EBSMRAID, eFDLoginResuestEntity.AreaCode, aesRandomKey, true);
                        // Only a SUCCESS reply with no errors is saved. Otherwise the old token
                        // and keys stay as they were and no exception is raised here. A null reply
                        // object would throw on this line.
                        if (string.IsNullOrEmpty(tokenResponseEntity.errors) && tokenResponseEntity.status == "SUCCESS")
                        {

                            eFDLoginResuestEntity.Status = tokenResponseEntity.status;
                            eFDLoginResuestEntity.ResponseId = tokenResponseEntity.responseId;
                            eFDLoginResuestEntity.ResponseKey = tokenResponseEntity.key;
                            eFDLoginResuestEntity.Token = tokenResponseEntity.token;
                            eFDLoginResuestEntity.TokenExpiryDate = tokenResponseEntity.expiryDate;
                            eFDLoginResuestEntity.Errors = tokenResponseEntity.errors;
                            eFDLoginResuestEntity.AESRandomEncryptKey = aesRandomKey;
                            // Persists the new token, expiry and both keys, so later instances
                            // skip the login until the new expiry approaches.
                            mauritiusEFDRegisterConfigService.AddUpdateEFDRegisterConfigMauritius(eFDLoginResuestEntity);
                        }
                    }
                }
            }
            catch (SException ex)
            {
                throw ex;
            }
        }

        public MauritiusCountryTransactionMainEntity GetHelperData(MauritiusTransactionHelperEntity mauritiusTransactionHelperEntity)
        {
            #region Buyer
            // Buyer fields are copied one-to-one from the caller's entity; no value is checked or
            // defaulted.
            Buyer buyer = new Buyer();
            buyer.name = mauritiusTransactionHelperEntity.buyer.name;
            buyer.tan = mauritiusTransactionHelperEntity.buyer.tan;
            buyer.brn = mauritiusTransactionHelperEntity.buyer.brn;
            buyer.businessAddr = mauritiusTransactionHelperEntity.buyer.businessAddr;
            buyer.buyerType = mauritiusTransactionHelperEntity.buyer.buyerType;
            buyer.nic = mauritiusTransactionHelperEntity.buyer.nic;
            #endregion

            #region Seller

            // Seller identity is mixed. Name, TAN, BRN and address come from the settings, so the
            // seller name sent is the login user name. Trade name, phone and counter number come
            // from the caller.
            Seller seller = new Seller();
            seller.name = eFDLoginResuestEntity.UserName;
            seller.tradeName = mauritiusTransactionHelperEntity.seller.tradeName;
            seller.tan = eFDLoginResuestEntity.SellerTAN;
            seller.brn = eFDLoginResuestEntity.SellerBRN;
            seller.businessAddr = eFDLoginResuestEntity.BussinessAddress;
            seller.businessPhoneNo = mauritiusTransactionHelperEntity.seller.businessPhoneNo;
            seller.ebsCounterNo = mauritiusTransactionHelperEntity.seller.ebsCounterNo;
            #endregion

            // The mapping list is read once per document and searched for every line of it.
            var data = new System.Collections.ObjectModel.ObservableCollection<EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity>(mauritiusEFDRegisterConfigService.GetAllESDTaxcodeMappingList());
            List<ItemList> itemLists = new List<ItemList>();

            #region Item List
            // Lines are processed in order, and the whole document is rejected at the first line
            // that fails a check; no partial item list is returned.
            foreach (var lineItem in mauritiusTransactionHelperEntity.itemList)
            {
                ItemList itemList = new ItemList();

                itemList.itemNo = lineItem.itemNo;

                // Matches the trimmed input code against MappedTaxCode and takes the first hit, so
                // input ' A1 ' matches a row whose MappedTaxCode is 'A1'. A matching row whose
                // MauritiusTaxCode is null counts as unmapped. A null input taxCode throws at
                // Trim.
                if (data != null && data.Where(x => x.MappedTaxCode == lineItem.taxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault() != null)
                {
                    itemList.taxCode = data.Where(x => x.MappedTaxCode == lineItem.taxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault();
                }
                else if (lineItem.IsCostDel)
                {
                    // Delivery-cost lines get their own message, naming the delivery method's code
                    // instead of an item number.
                    throw new MRAIntegrationException("Tax Code '" + lineItem.taxCode.Trim() + "' of Delivery Method is not be Mapped.");
                }
                else
                {
                    throw new MRAIntegrationException("Item " + lineItem.itemNo + ": Tax Code '" + lineItem.taxCode.Trim() + "' is not be Mapped.");
                }

                // The sign is judged only by a '-' anywhere in the quantity text. Invoices must
                // have none; credit notes must have one.
                if (mauritiusTransactionHelperEntity.IsInvoice && lineItem.quantity.Contains('-'))
                {
                    throw new MRAIntegrationException("Item " + lineItem.itemNo + ": Quantity should not be Negative for Invoice item.");
                }
                else if (!mauritiusTransactionHelperEntity.IsInvoice && !lineItem.quantity.Contains('-'))
                {
                    throw new MRAIntegrationException("Item " + lineItem.itemNo + ": Quantity should not be Positive for Credit note item.");
                }
                else if (lineItem.quantity.Contains('-'))
                {
                    // Reached only for credit notes, since an invoice with '-' has already thrown.
                    // Every '-' is removed, so '-2.5' is sent as '2.5'. This rewrites the caller's
                    // own line item as well as the copy built here.
                    lineItem.quantity = lineItem.quantity.Replace("-", string.Empty);
                }

                itemList.nature = lineItem.nature;
                itemList.productCodeMra = lineItem.productCodeMra;
                itemList.productCodeOwn = lineItem.productCodeOwn;
                itemList.itemDesc = lineItem.itemDesc;
                itemList.quantity = lineItem.quantity;
                itemList.unitPrice = lineItem.unitPrice;
                itemList.discount = lineItem.discount;
                itemList.discountedValue = lineItem.discountedValue;
                itemList.amtWoVatCur = lineItem.amtWoVatCur;
                itemList.amtWoVatMur = lineItem.amtWoVatMur;
                itemList.vatAmt = lineItem.vatAmt;
                itemList.totalPrice = lineItem.totalPrice;

                itemLists.Add(itemList);
            }
            #endregion

            #region Transaction

            MauritiusCountryTransactionMainEntity mauritiusCountryTransactionMainEntities2 = new MauritiusCountryTransactionMainEntity();
            mauritiusCountryTransactionMainEntities2.invoiceCounter = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.invoiceCounter;
            mauritiusCountryTransactionMainEntities2.transactionType = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.transactionType;
            // An empty or null personType is sent as 'VATR'.
            mauritiusCountryTransactionMainEntities2.personType = !string.IsNullOrEmpty(mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.personType) ? mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.personType : "VATR";
            mauritiusCountryTransactionMainEntities2.invoiceTypeDesc = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.invoiceTypeDesc;
            mauritiusCountryTransactionMainEntities2.currency = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.currency;
            mauritiusCountryTransactionMainEntities2.invoiceIdentifier = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.invoiceIdentifier;
            mauritiusCountryTransactionMainEntities2.invoiceRefIdentifier = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.invoiceRefIdentifier;
            mauritiusCountryTransactionMainEntities2.reasonStated = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.reasonStated;
            mauritiusCountryTransactionMainEntities2.totalVatAmount = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.totalVatAmount;
            mauritiusCountryTransactionMainEntities2.totalAmtWoVatCur = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.totalAmtWoVatCur;
            mauritiusCountryTransactionMainEntities2.totalAmtWoVatMur = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.totalAmtWoVatMur;
            mauritiusCountryTransactionMainEntities2.totalAmtPaid = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.totalAmtPaid;
            mauritiusCountryTransactionMainEntities2.dateTimeInvoiceIssued = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.dateTimeInvoiceIssued;
            mauritiusCountryTransactionMainEntities2.invoiceTotal = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.invoiceTotal;
            mauritiusCountryTransactionMainEntities2.seller = seller;
            mauritiusCountryTransactionMainEntities2.buyer = buyer;
            mauritiusCountryTransactionMainEntities2.itemList = itemLists;
            // salesTransactions is passed through as the caller's own object, not copied field by
            // field like the other parts.
            mauritiusCountryTransactionMainEntities2.salesTransactions = mauritiusTransactionHelperEntity.mauritiusCountryTransactionMainEntity.salesTransactions;

            // Reads the stored previous-note value. On a first document it is blank, and '0' is
            // sent instead of a hash.
            string previousInvoiceHash = mauritiusEFDRegisterConfigService.GetPreviousNotHashForMauritius();

            // Check if the inputString is null or empty
            if (string.IsNullOrWhiteSpace(previousInvoiceHash))
            {
                // Default to 0 when inputString is null or empty
                mauritiusCountryTransactionMainEntities2.previousNoteHash = "0";
            }
            else
            {
                // Calculate the SHA-256 hash
                using (SHA256 sha256Hash = SHA256.Create())
                {
                    // Hashes the stored text as UTF-8 bytes. The 32-byte digest becomes 64
                    // lowercase hex characters, two per byte through 'x2', so a byte of 10 gives
                    // '0a'.
                    byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(previousInvoiceHash));

                    // Convert the byte array to a hexadecimal string
                    StringBuilder builder = new StringBuilder();
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        builder.Append(bytes[i].ToString("x2"));
                    }
                    mauritiusCountryTransactionMainEntities2.previousNoteHash = builder.ToString();
                }
            }
            #endregion

            return mauritiusCountryTransactionMainEntities2;
        }

        /// <summary>
        /// Validates, maps, encrypts and posts the document or batch, then fills the receipt from
        /// the reply. Failures surface as exceptions, while a credit note without a
        /// returned-invoice number gives null with no network call.
        /// </summary>
        private MRAReceiptStatusEntity processMRATransaction(MauritiusTransactionHelperEntity mauritiusTransactionHelperEntity = null, bool IsFromVB = false, System.Collections.ObjectModel.ObservableCollection<MauritiusTransactionHelperEntity> MauritiusTransactionHelperEntities = null, bool IsFromImportScreen = false)
        {
            MRAReceiptStatusEntity mRAReceiptStatusEntity = new MRAReceiptStatusEntity();
            APIHelper.CommonResponse commonResponseData;
            APIHelper APIHelper = new APIHelper();
            try
            {
                System.Collections.ObjectModel.ObservableCollection<MauritiusCountryTransactionMainEntity> mauritiusCountryTransactionMainEntities = new ObservableCollection<MauritiusCountryTransactionMainEntity>();
                MauritiusCountryTransactionMainEntity mauritiusCountryTransactionMainEntities2 = new MauritiusCountryTransactionMainEntity();
                // Every import entity is validated and mapped before anything is sent. One credit
                // note without an invoice reference therefore stops the whole batch and returns
                // null, and nothing is transmitted.
                if (IsFromImportScreen)
                {
                    foreach (MauritiusTransactionHelperEntity mauritiusTransactionHelperEntityData in MauritiusTransactionHelperEntities)
                    {
                        if (!mauritiusTransactionHelperEntityData.IsInvoice)
                        {
                            if (mauritiusTransactionHelperEntityData.ReturnsInvoiceNo == null ||
                                mauritiusTransactionHelperEntityData.ReturnsInvoiceNo.Length == 0)
                            {
                                // POS screens use their own message box. Both branches return
                                // null, which the caller must treat as not sent.
                                if (mauritiusTransactionHelperEntityData.IsPOS)
                                {
                                    CustomMessageBoxPOS.Show(SystemVariables.ESDCreditNoteRequiredInvoiceNumberMauritius, SystemVariables.ApplicationProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return null;
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(SystemVariables.ESDCreditNoteRequiredInvoiceNumberMauritius, SystemVariables.ApplicationProductName
                                        , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return null;
                                }
                            }
                        }
                        mauritiusCountryTransactionMainEntities2 = new MauritiusCountryTransactionMainEntity();
                        // GetHelperData can throw MRAIntegrationException for an unmapped tax code
                        // or a wrong quantity sign. That also aborts the batch before
                        // transmission.
                        mauritiusCountryTransactionMainEntities2 = GetHelperData(mauritiusTransactionHelperEntityData);

                        mauritiusCountryTransactionMainEntities.Add(mauritiusCountryTransactionMainEntities2);
                    }
                }
                else
                {
                    if (!mauritiusTransactionHelperEntity.IsInvoice)
                    {
                        if (mauritiusTransactionHelperEntity.ReturnsInvoiceNo == null || mauritiusTransactionHelperEntity.ReturnsInvoiceNo.Length == 0)
                        {
                            if (mauritiusTransactionHelperEntity.IsPOS)
                            {
                                CustomMessageBoxPOS.Show(SystemVariables.ESDCreditNoteRequiredInvoiceNumberMauritius, SystemVariables.ApplicationProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return null;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(SystemVariables.ESDCreditNoteRequiredInvoiceNumberMauritius, SystemVariables.ApplicationProductName
                                , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return null;
                            }
                        }
                    }
                    mauritiusCountryTransactionMainEntities2 = GetHelperData(mauritiusTransactionHelperEntity);
                }

                #region Submit Invoice

                Dictionary<string, string> Headers = new Dictionary<string, string>();

                // Transmission headers repeat the login identity and add the token loaded by
                // LoadMauritiusSettings. This method does not refresh an expired token.
                Headers.Add("username", eFDLoginResuestEntity.UserName);
                Headers.Add("ebsMraId", eFDLoginResuestEntity.EBSMRAID);
                Headers.Add("areaCode", eFDLoginResuestEntity.AreaCode);
                Headers.Add("token", eFDLoginResuestEntity.Token);

                EFDRegisterConfigSettingMauritiusEntity.EFDInvoiceTransmissionRequestEntity eFDInvoiceTransmissionRequestEntity = new EFDRegisterConfigSettingMauritiusEntity.EFDInvoiceTransmissionRequestEntity();
                // Request id and time come from the local clock, and the id has one-second
                // resolution.
                eFDInvoiceTransmissionRequestEntity.requestId = "Req" + DateTime.Now.ToString("yyyyMMddHHmmss");
                eFDInvoiceTransmissionRequestEntity.requestDateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                eFDInvoiceTransmissionRequestEntity.signedHash = "";

                if (IsFromImportScreen)
                {
                    // A batch is serialised as its collection. A single entity is wrapped into a
                    // one-element array by EncryptForInvoce, so the service always receives a JSON
                    // array.
                    eFDInvoiceTransmissionRequestEntity.encryptedInvoice = EncryptForInvoce(mauritiusCountryTransactionMainEntities, true);
                }
                else
                {
                    eFDInvoiceTransmissionRequestEntity.encryptedInvoice = EncryptForInvoce(mauritiusCountryTransactionMainEntities2, false);
                }
                string JSONVal = SerializeObject(eFDInvoiceTransmissionRequestEntity);
                string TransmitAPIURL = "https://vfisc.mra.mu/realtime/invoice/transmit";

                // The body is the serialised request, holding the Base64 ciphertext; the plain
                // invoice never leaves unencrypted.
                commonResponseData = APIHelper.CallWebService<string>(TransmitAPIURL, RequestMethod.POST, JSONVal, Headers);

                // IsSucces reflects the HTTP call. An ERROR status can still arrive inside a
                // successful call and is handled below.
                if (commonResponseData != null && commonResponseData.IsSucces)
                {
                    InvoiceResponseEntity invoiceResponseEntity = new InvoiceResponseEntity();
                    try
                    {
                        invoiceResponseEntity = JsonConvert.DeserializeObject<InvoiceResponseEntity>(commonResponseData.Data);
                    }
                    catch
                    {
                        throw;
                    }

                    // An ERROR status inside a successful HTTP response is thrown with the raw
                    // response body, and no receipt is filled in.
                    if (invoiceResponseEntity.status == "ERROR")
                    {
                        throw new Exception("ESD Error: " + commonResponseData.Data);
                    }
                    else
                    {
                        // Only the first fiscalised invoice is read, even for a batch. The QR code
                        // is kept as the Base64 text returned by the service.
                        byte[] data = Convert.FromBase64String(invoiceResponseEntity.fiscalisedInvoices.FirstOrDefault().qrCode);
                        // Decoding then re-encoding leaves the text the same, but FromBase64String
                        // throws FormatException first if the returned qrCode is not valid Base64.
                        mRAReceiptStatusEntity.QRcode = Convert.ToBase64String(data);
                    }

                    // This line assumes fiscalisedInvoices has at least one entry.
                    mRAReceiptStatusEntity.InvoiceNum = invoiceResponseEntity.fiscalisedInvoices.FirstOrDefault().invoiceIdentifier;
                    mRAReceiptStatusEntity.ResponseId = invoiceResponseEntity.responseId;
                    mRAReceiptStatusEntity.RequestId = invoiceResponseEntity.requestId;
                    // SystemTime and DeviceTime both hold the local time of receipt handling, and
                    // IPAddress holds the transmit URL.
                    mRAReceiptStatusEntity.SystemTime = DateTime.Now;
                    mRAReceiptStatusEntity.DeviceTime = DateTime.Now;
                    mRAReceiptStatusEntity.ResponseDateTime = invoiceResponseEntity.responseDateTime;
                    mRAReceiptStatusEntity.IPAddress = TransmitAPIURL;

                    string requestData = "";
                    if (IsFromImportScreen)
                    {
                        requestData = JsonConvert.SerializeObject(mauritiusCountryTransactionMainEntities);
                        // For a batch, only the first document's identifiers are recorded on the
                        // receipt.
                        mRAReceiptStatusEntity.SalesNumber = mauritiusCountryTransactionMainEntities.FirstOrDefault().invoiceIdentifier;
                        // PreviousNoteHash stores the raw concatenation of issue time, amount
                        // paid, the caller's seller BRN and the document number, unhashed.
                        // GetHelperData hashes whatever previous value the config service later
                        // returns. The BRN here is the caller's, while the invoice sent carries
                        // the BRN from the settings.
                        mRAReceiptStatusEntity.PreviousNoteHash = mauritiusCountryTransactionMainEntities.FirstOrDefault().dateTimeInvoiceIssued.ToString() + mauritiusCountryTransactionMainEntities.FirstOrDefault().totalAmtPaid.ToString() + MauritiusTransactionHelperEntities.FirstOrDefault().seller.brn + MauritiusTransactionHelperEntities.FirstOrDefault().DocNumber;
                    }
                    else
                    {
                        requestData = JsonConvert.SerializeObject(mauritiusCountryTransactionMainEntities2);
                        mRAReceiptStatusEntity.SalesNumber = mauritiusCountryTransactionMainEntities2.invoiceIdentifier;
                        mRAReceiptStatusEntity.PreviousNoteHash = mauritiusCountryTransactionMainEntities2.dateTimeInvoiceIssued.ToString() + mauritiusCountryTransactionMainEntities2.totalAmtPaid.ToString() + mauritiusTransactionHelperEntity.seller.brn + mauritiusTransactionHelperEntity.DocNumber;
                    }

                    string responseData = JsonConvert.SerializeObject(invoiceResponseEntity);

                    // Request keeps the plain JSON of the mapped document or batch, not the
                    // encrypted text sent.
                    mRAReceiptStatusEntity.Request = requestData;
                    mRAReceiptStatusEntity.Response = responseData;
                }
                else
                {
                    // Failure path. The reply body is parsed for error details, and the result
                    // always ends in an exception or a receipt with no fields set.
                    if (commonResponseData != null)
                    {
                        try
                        {
                            string InvoiceMain = "";
                            InvoiceResponseEntity invoiceResponseEntity = new InvoiceResponseEntity();
                            try
                            {
                                if (IsFromImportScreen)
                                {
                                    InvoiceMain = System.DateTime.Now.ToString() + " : " + MauritiusTransactionHelperEntities.FirstOrDefault().DocNumber + "API URL : " + TransmitAPIURL + Environment.NewLine;
                                    InvoiceMain += JsonConvert.SerializeObject(mauritiusCountryTransactionMainEntities) + Environment.NewLine;
                                }
                                else
                                {
                                    InvoiceMain = System.DateTime.Now.ToString() + " : " + mauritiusTransactionHelperEntity.DocNumber + "API URL : " + TransmitAPIURL + Environment.NewLine;
                                    InvoiceMain += JsonConvert.SerializeObject(mauritiusCountryTransactionMainEntities2) + Environment.NewLine;
                                }
                            }
                            catch (Exception ex)
                            {
                                InvoiceMain = InvoiceMain + ex.Message;
                            }


                            invoiceResponseEntity = JsonConvert.DeserializeObject<InvoiceResponseEntity>(commonResponseData.Data);
                            // If the body parses and its status is not ERROR, nothing is thrown
                            // here, and the method returns the receipt with no fields set.
                            if (invoiceResponseEntity.status == "ERROR")
                            {
                                if (invoiceResponseEntity.errorMessages != null)
                                {
                                    string ErrorMessage = string.Empty;
                                    foreach (var error in invoiceResponseEntity.errorMessages)
                                    {
                                        // Each error adds one line of code and description, so two
                                        // errors give 'c1: d1' and 'c2: d2' on separate lines.
                                        ErrorMessage += error.code + ": " + error.description + Environment.NewLine;
                                    }
                                    throw new Exception("ESD Error: " + ErrorMessage);
                                }
                                else
                                {
                                    string ErrorMessage = string.Empty;
                                    // When the top-level list is null, the errors of the first
                                    // fiscalised invoice are used.
                                    foreach (var error in invoiceResponseEntity.fiscalisedInvoices.FirstOrDefault().errorMessages)
                                    {
                                        ErrorMessage += error.code + ": " + error.description + Environment.NewLine;
                                    }
                                    throw new Exception("ESD Error: " + ErrorMessage);

                                }
                            }
                        }
                        catch
                        {
                            // Every exception from the try above lands here, including the 'ESD
                            // Error' message built from the codes. The caller therefore gets the
                            // raw response body as the message, with the document number, URL and
                            // request JSON as the inner exception.
                            string InvoiceMain = "";
                            try
                            {
                                if (IsFromImportScreen)
                                {
                                    InvoiceMain = System.DateTime.Now.ToString() + " : " + MauritiusTransactionHelperEntities.FirstOrDefault().DocNumber + "API URL : " + TransmitAPIURL + Environment.NewLine;
                                    InvoiceMain += JsonConvert.SerializeObject(mauritiusCountryTransactionMainEntities) + Environment.NewLine;
                                }
                                else
                                {
                                    InvoiceMain = System.DateTime.Now.ToString() + " : " + mauritiusTransactionHelperEntity.DocNumber + "API URL : " + TransmitAPIURL + Environment.NewLine;
                                    InvoiceMain += JsonConvert.SerializeObject(mauritiusCountryTransactionMainEntities2) + Environment.NewLine;
                                }
                            }
                            catch (Exception ex)
                            {
                                InvoiceMain = InvoiceMain + ex.Message;
                            }

                            throw new Exception(commonResponseData.Data, new Exception(InvoiceMain));
                        }

                    }
                    else
                    {
                        // Reached only when the web call returned no response object at all.
                        throw new Exception("Somthing went wrong");
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mRAReceiptStatusEntity;
        }
        #endregion

        #region Member functions

        /// <summary>
        /// Get MRA Secret Token
        /// </summary>
        /// <returns>Returns String</returns>
        public T GetMRAToken<T>(string testURL, string userName, string password, string ebsMraId, string areaCode, string aesKey, bool isRefreshToken = false)
        {
            // Builds the login payload. refreshToken is sent as the text 'true' or 'false', and
            // encryptKey carries the Base64 AES key the reply key will be encrypted with.
            EFDLoginPayloadResuestEntity eFDLoginPayloadResuestEntity = new EFDLoginPayloadResuestEntity();
            eFDLoginPayloadResuestEntity.username = userName;
            eFDLoginPayloadResuestEntity.password = password;
            eFDLoginPayloadResuestEntity.encryptKey = aesKey;
            eFDLoginPayloadResuestEntity.refreshToken = isRefreshToken ? "true" : "false";

            X509Certificate2 x509Certificate2 = new X509Certificate2();
            // The public certificate is read from MRAPublicKey.crt in the folder of the executing
            // assembly. A missing file throws before any network call is made.
            x509Certificate2.Import(File.ReadAllBytes(Path.GetDirectoryName((Assembly.GetExecutingAssembly().Location)) + "\\" + "MRAPublicKey.crt"));
            // The cast requires the certificate key to be exposed as RSACryptoServiceProvider;
            // otherwise InvalidCastException is thrown.
            RSACryptoServiceProvider rsaProviderPublic = (RSACryptoServiceProvider)x509Certificate2.PublicKey.Key;
            // Passing false selects PKCS#1 v1.5 padding, which limits the plaintext to the key
            // size in bytes minus 11: 245 bytes of JSON for a 2048-bit key. Longer credentials
            // make Encrypt throw.
            byte[] encrypted = rsaProviderPublic.Encrypt(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(eFDLoginPayloadResuestEntity)), false);

            Dictionary<string, string> Headers = new Dictionary<string, string>();

            Headers.Add("username", userName);
            Headers.Add("ebsMraId", ebsMraId);
            Headers.Add("areaCode", areaCode);
            // The body holds only a request id and the Base64 ciphertext. No token header is sent,
            // because this call is the one that obtains the token.
            string JSONVal = JsonConvert.SerializeObject(new EFDLoginResuestEntity() { requestId = "ReqToken" + DateTime.Now.ToString("yyyyMMddHHmmss"), payload = Convert.ToBase64String(encrypted).ToString() });
            APIHelper.CommonResponse commonResponseData;
            APIHelper APIHelper = new APIHelper();
            try
            {
                // testURL is the connection URL taken from the settings and serves as the login
                // endpoint.
                string APIURL = testURL;
                commonResponseData = APIHelper.CallWebService<string>(APIURL, RequestMethod.POST, JSONVal, Headers);
                if (commonResponseData != null && commonResponseData.IsSucces)
                {
                    try
                    {
                        // T must match the shape of the login reply; LoadMauritiusSettings asks
                        // for EFDRegisterConfigMauritiusEntity.
                        return JsonConvert.DeserializeObject<T>(commonResponseData.Data);
                    }
                    catch
                    {
                        try
                        {
                            // The exception thrown here is caught by the catch just below. The
                            // caller therefore always gets the raw response body as the message,
                            // never the errors field alone.
                            throw new Exception(JsonConvert.DeserializeObject<EFDRegisterConfigMauritiusEntity>(commonResponseData.Data).errors);
                        }
                        catch
                        {
                            throw new Exception(commonResponseData.Data);
                        }
                    }
                }
                else
                {
                    if (commonResponseData != null)
                    {
                        try
                        {
                            // As above, this throw is caught at once, and the raw body becomes the
                            // message.
                            throw new Exception(JsonConvert.DeserializeObject<EFDRegisterConfigMauritiusEntity>(commonResponseData.Data).errors);
                        }
                        catch
                        {
                            throw new Exception(commonResponseData.Data);
                        }
                    }
                    else
                    {
                        throw new Exception("Somthing went wrong");
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        private string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public string DecriptMRAKey()
        {
            // Recovers the invoice encryption key. ResponseKey, Base64 text from the login reply,
            // is AES-decrypted with the random key made for that same login. Keys from two
            // different logins do not fit together, and decryption then fails or yields a wrong
            // key.
            using (var rijAlg = Aes.Create())
            {
                // The stored random key decodes to 32 bytes, so AES-256 is selected by the key
                // length.
                rijAlg.Key = Convert.FromBase64String(eFDLoginResuestEntity.AESRandomEncryptKey);
                rijAlg.Mode = System.Security.Cryptography.CipherMode.ECB;
                rijAlg.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                // Create a decryptor to perform the decryption
                ICryptoTransform decryptor = rijAlg.CreateDecryptor();

                // Decrypt the API's encryption key
                string decryptedKey;
                using (var msDecrypt = new MemoryStream(Convert.FromBase64String(eFDLoginResuestEntity.ResponseKey)))
                {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            // The decrypted bytes are read as text. That text is itself a Base64
                            // key string, which EncryptForInvoce decodes.
                            decryptedKey = srDecrypt.ReadToEnd();
                        }
                    }
                }

                return decryptedKey;
            }
        }

        public string EncryptForInvoce(object obj, bool IsFromImportScreen)
        {
            // The key is decrypted on every call, so the settings must already hold the current
            // ResponseKey and its matching random key.
            string aesEncryptionKey = DecriptMRAKey(); // The encryption key supported by AES
            // Create a new AES instance
            using (var rijAlg = Aes.Create())
            {
                // Set the key and mode for AES
                rijAlg.Key = Convert.FromBase64String(aesEncryptionKey);
                // Same ECB and PKCS7 settings as the key decryption. The AES variant follows from
                // the length of the decoded key.
                rijAlg.Mode = System.Security.Cryptography.CipherMode.ECB;
                rijAlg.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                // Create an encryptor to perform the encryption
                ICryptoTransform encryptor = rijAlg.CreateEncryptor();


                byte[] encrypted;
                // Encrypt the plaintext using the encryptor
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            string requestData = "";
                            if (IsFromImportScreen)
                            {
                                requestData = JsonConvert.SerializeObject(obj);
                            }
                            else
                            {
                                // A single entity is wrapped in brackets, so {...} becomes
                                // [{...}], matching the array that a batch collection serialises
                                // to.
                                requestData = "[" + JsonConvert.SerializeObject(obj) + "]";
                            }
                            swEncrypt.Write(requestData);
                        }
                        // The stream is read only after the writer is disposed, which flushes the
                        // final padded block. PKCS7 pads to 16-byte blocks, so 100 bytes of JSON
                        // become 112 bytes of ciphertext and 152 Base64 characters.
                        encrypted = msEncrypt.ToArray();
                    }
                }
                // The 'encrypted' byte array now contains the encrypted plaintext
                return Convert.ToBase64String(encrypted);
            }
        }
        #endregion
    }
}
