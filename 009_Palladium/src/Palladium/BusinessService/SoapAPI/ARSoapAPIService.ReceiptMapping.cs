/*
 * Turns incoming SOAP receipt records into ReceiptsHelper objects ready for posting, and offers a
 * few lookup helpers for tax codes, customers, customer categories and sales orders. MapReceipts
 * works through the receipts one at a time. For each one it checks required fields and lengths,
 * assigns a receipt number, and finds or creates the customer. It then resolves the tender type
 * and bank account and looks up exchange rates. Next it loads the customer's open documents and
 * matches each receipt line to one of them by document number to work out receipt, discount and
 * home-currency amounts. If any step throws, that receipt goes to the invalid list with the
 * exception attached and the rest of the batch carries on. PrepairFEFTServiceRequest turns tender
 * amounts into FEFT payment requests, but only for tenders whose settings have FEFT integration
 * switched on; MapReceipts calls it once per receipt with a single tender entry carrying the
 * receipt total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.ControlPanel;
using System.Collections.ObjectModel;
using Palladium.Entities.SoapAPI.AR;
using DocumentEnquiry = Palladium.Entities.SoapAPI.AR.DocumentEnquiry;
using Customer = Palladium.Entities.SoapAPI.AR.Customer;
using Receipt = Palladium.Entities.SoapAPI.AR.Receipt;
using Palladium.BusinessService.GeneralLedger;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {
        /// <summary>
        /// Map Customer Receipt
        /// </summary>
        /// <param name="receipts"></param>
        /// <param name="invalidReceiptList"></param>
        /// <returns></returns>
        public List<ReceiptsHelper> MapReceipts(List<Receipt> receipts, out List<ReceiptsHelper> invalidReceiptList, Dictionary<string, string> newCustomers)
        {
            // The home currency is read once per call and shared by every receipt: it is stored on
            // each helper and is the reference for deciding whether the customer and bank
            // currencies count as foreign.
            string _objHomeCurrency = _objCommonService.GetHomeCurrency();
            // Valid helpers are returned and invalid ones go out through invalidReceiptList. A
            // receipt whose mapping throws after its helper is created lands in the invalid list
            // and never in the valid one.
            List<ReceiptsHelper> _lstValidReceiptList = new List<ReceiptsHelper>();
            List<ReceiptsHelper> _lstInvalidReceiptList = new List<ReceiptsHelper>();

            try
            {
                // Holds the last receipt number handed out in this call. Starting at zero means
                // the first receipt simply takes the service's number plus one.
                long _lngLastDocumentNumber = 0;

                foreach (Receipt _mReceipt in receipts)
                {
                    // The helper is created before the inner try so that, when a check throws
                    // halfway through, the partly filled object can still carry the exception into
                    // the invalid list.
                    ReceiptsHelper objValidReceiptList = new ReceiptsHelper();
                    try
                    {
                        string _strGLNumber = string.Empty;

                        objValidReceiptList.PL_HomeCurrencyCode = _objHomeCurrency;
                        // These four values are fixed for every receipt. They mark it as a payment
                        // transaction in the accounts receivable tax module with the original tax
                        // type, whatever the input says.
                        objValidReceiptList.PL_CustTransDTType = 1;
                        objValidReceiptList.PL_CustTransType = Convert.ToString(mEnums.PL_CustTransType.PAYMENT);
                        objValidReceiptList.PL_TaxModule = (int)mEnums.PL_TaxModule.ACCOUNTS_RECEIVABLE;
                        objValidReceiptList.PL_TaxType = (int)mEnums.PL_TaxType.TXT_ORIGINAL;

                        // The document number is optional; only its length is checked, so a null
                        // or empty DocNo passes.
                        if (!string.IsNullOrEmpty(_mReceipt.DocNo) && _mReceipt.DocNo.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for document number is 50.");
                        }

                        // The next receipt number is read from the service for every receipt and
                        // is also advanced locally, so each receipt in the batch gets its own number.
                        long _lngNextDocumentNumber = Math.Max(_objReceiptsService.GetRCNumber(), _lngLastDocumentNumber) + 1;
                        // Example: if GetRCNumber returns 100 for both of two receipts because
                        // nothing has been saved yet, the first gets max(100, 0) + 1 = 101 and the
                        // second max(100, 101) + 1 = 102. A receipt rejected by a later check has
                        // still used up its number in this local counter.
                        _lngLastDocumentNumber = _lngNextDocumentNumber;

                        // SourceDoc, built from the new number, is reused below as the key in
                        // newCustomers and as the document number passed to the FEFT request
                        // builder.
                        objValidReceiptList.SourceDoc = CommonFunctions.GetNextDocNumberReceipt(0, _lngNextDocumentNumber, string.Empty);

                        // The user lookup runs after a number has been taken, so an unknown user
                        // name still moves the counter forward before the receipt is rejected.
                        if (_userService.GetUserDataByUserName(_mReceipt.UserName) == null)
                        {
                            throw new InvalidUserOperationException("User not exists!");
                        }

                        objValidReceiptList.PL_oCurrentUser = _mReceipt.UserName;

                        // The customer number is required and may be at most 50 characters; both
                        // checks run before the customer lookup.
                        if (string.IsNullOrEmpty(_mReceipt.CustNumber))
                        {
                            throw new InvalidUserOperationException("Customer Number is required.");
                        }

                        if (!string.IsNullOrEmpty(_mReceipt.CustNumber) && _mReceipt.CustNumber.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for customer is 50.");
                        }

                        // GetCustomerDetails returns null for a number it does not know, which
                        // leads into the create-on-the-fly branch below.
                        CustomerEntity _mCustomer = _objCommonService.GetCustomerDetails(_mReceipt.CustNumber);

                        if (_mCustomer == null)
                        {
                            List<Customer> lstCust = new List<Customer>();
                            Customer mCustomer = new Customer()
                            {
                                Number = _mReceipt.CustNumber,
                                Name = _mReceipt.CustNumber,
                            };
                            lstCust.Add(mCustomer);
                            // An unknown customer number is created on the fly, using the number
                            // as both number and name. The new customer is recorded against this
                            // receipt's SourceDoc.
                            if (Customers(lstCust).Success >= 1)
                            {
                                // The customer is read back after creation so that its name and
                                // currency come from the stored record. Dictionary.Add throws when
                                // the caller's newCustomers already holds this SourceDoc, and that
                                // exception sends this receipt to the invalid list.
                                _mCustomer = _objCommonService.GetCustomerDetails(_mReceipt.CustNumber);
                                newCustomers.Add(objValidReceiptList.SourceDoc, _mCustomer.CustomerName);
                            }
                        }


                        // If creating the customer did not succeed, _mCustomer is still null here
                        // and reading CustomerName throws, so the receipt ends up in the invalid
                        // list with that exception.
                        objValidReceiptList.CustNumber = _mReceipt.CustNumber;
                        objValidReceiptList.CustName = _mCustomer.CustomerName;
                        objValidReceiptList.CustomerCurrencyCode = _mCustomer.Currency;
                        // The customer data list holds only this receipt's customer number.
                        objValidReceiptList.CustomerDataList = new ObservableCollection<string> { objValidReceiptList.CustNumber };

                        // The document date is used from here on to look up exchange rates, to
                        // choose which open documents are loaded, and to decide whether a
                        // document's discount has expired.
                        objValidReceiptList.DocumentDate = _mReceipt.DocDate;

                        // The tender type is required and may be at most 20 characters; it decides
                        // the default bank account below.
                        if (string.IsNullOrEmpty(_mReceipt.TenderType))
                        {
                            throw new InvalidUserOperationException("The Tender Type is required.");
                        }

                        if (!string.IsNullOrEmpty(_mReceipt.TenderType) && _mReceipt.TenderType.Length > 20)
                        {
                            throw new InvalidUserOperationException("The max length for tender type is 20.");
                        }

                        objValidReceiptList.SelectedTenderType = _mReceipt.TenderType;

                        string _strGLNum = string.Empty;
                        string _selectedTenderDescription = string.Empty;
                        // Starting from a new entity means tenderTypesEntity can only be null here
                        // if GetGLNumber itself returns null.
                        TenderTypesEntity tenderTypesEntity = new TenderTypesEntity();

                        // The catch replaces every exception raised in this block, including the
                        // not-found and inactive messages thrown inside it, with one general
                        // message. That general message is what ends up in ExceptionData.
                        try
                        {
                            if (!string.IsNullOrEmpty(_mReceipt.TenderType))
                            {
                                tenderTypesEntity = _objReceiptsService.GetGLNumber(_mReceipt.TenderType);
                            }

                            if (tenderTypesEntity == null)
                            {
                                throw new InvalidUserOperationException("Tender type not exists!");
                            }

                            if (tenderTypesEntity.InActive)
                            {
                                throw new InvalidUserOperationException("The specified tender type is not active.");
                            }
                            // The tender's GL number is kept as the default bank account. Its
                            // description is read here but is not stored on the helper by this
                            // method.
                            _strGLNum = tenderTypesEntity.GLNumber;
                            _selectedTenderDescription = tenderTypesEntity.Description;
                        }
                        catch (Exception)
                        {
                            throw new InvalidUserOperationException("An error occurred while retrieving tender types.");
                        }

                        // An explicit IntAccount takes the place of the tender's GL number. It
                        // must exist as a GL account, and the bank currency is then read from that
                        // account rather than from the tender's account.
                        if (!string.IsNullOrEmpty(_mReceipt.IntAccount))
                        {
                            var tenderAcct = _mReceipt.IntAccount;
                            objValidReceiptList.Account = tenderAcct.ToString();

                            if (_accountsService.GetAccountDetailsForGLNumber(objValidReceiptList.Account) == null)
                            {
                                throw new InvalidUserOperationException(string.Format("Specified Account({0}) not found", objValidReceiptList.Account));
                            }

                            objValidReceiptList.BankCurrency = _objReceiptsService.GetCurrency(objValidReceiptList.Account);
                        }
                        else
                        {
                            // Without IntAccount, the tender's GL number becomes both the account
                            // and the source of the bank currency.
                            _strGLNumber = _strGLNum;
                            objValidReceiptList.Account = _strGLNumber;
                            objValidReceiptList.BankCurrency = _objReceiptsService.GetCurrency(_strGLNum);
                        }

                        // Comment and department are optional and are only limited in length, to
                        // 200 and 50 characters.
                        if (!string.IsNullOrEmpty(_mReceipt.Comment) && _mReceipt.Comment.Length > 200)
                        {
                            throw new InvalidUserOperationException("The max length for comment is 200.");
                        }

                        objValidReceiptList.Comment = _mReceipt.Comment;

                        if (!string.IsNullOrEmpty(_mReceipt.Department) && _mReceipt.Department.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for department is 50.");
                        }
                        objValidReceiptList.DeptAccount = _mReceipt.Department;

                        // The customer rate is 1 when the customer's currency equals the home
                        // currency. Otherwise it is looked up for the document date, and an empty
                        // lookup result falls back to 1. A text that is not a number makes
                        // Convert.ToDecimal throw, which rejects the receipt.
                        if (!string.IsNullOrEmpty(objValidReceiptList.CustomerCurrencyCode))
                        {
                            if (string.Compare(objValidReceiptList.CustomerCurrencyCode, _objHomeCurrency) == 0)
                            {
                                objValidReceiptList.CustExchangeRate = 1;
                            }
                            else
                            {
                                string _strRate = _objCommonService.GetExchangeRate(objValidReceiptList.CustomerCurrencyCode, objValidReceiptList.DocumentDate);
                                objValidReceiptList.CustExchangeRate = _strRate != string.Empty ? Convert.ToDecimal(_strRate) : 1;
                            }
                        }

                        // The bank rate follows the same pattern. When the lookup returns null,
                        // BankExchange keeps whatever value it already had. This rate is used as a
                        // divisor when the bank amount is worked out further down.
                        if (!string.IsNullOrEmpty(objValidReceiptList.BankCurrency))
                        {
                            if (string.Compare(objValidReceiptList.BankCurrency, _objHomeCurrency) == 0)
                            {
                                objValidReceiptList.BankExchange = 1;
                            }
                            else
                            {
                                string rate = _objCommonService.GetExchangeRate(objValidReceiptList.BankCurrency, objValidReceiptList.DocumentDate);
                                objValidReceiptList.BankExchange = (rate != null) ? Convert.ToDecimal(rate) : objValidReceiptList.BankExchange;
                            }
                        }

                        // Deposit is nullable: a null deposit passes the negative check, because
                        // comparisons with null are false, and is stored as 0.
                        if (_mReceipt.Deposit < 0)
                        {
                            throw new InvalidUserOperationException("Deposits can never be a negative value.");
                        }
                        
                        objValidReceiptList.Deposit = _mReceipt.Deposit ?? 0;

                        // Each foreign flag is set only when its currency is known; with an empty
                        // currency the flag keeps the helper's default.
                        if (!string.IsNullOrEmpty(objValidReceiptList.CustomerCurrencyCode))
                        {
                            objValidReceiptList.IsForeign = string.Compare(objValidReceiptList.CustomerCurrencyCode, _objHomeCurrency) != 0;
                        }

                        if (!string.IsNullOrEmpty(objValidReceiptList.BankCurrency))
                        {
                            objValidReceiptList.BankIsForiegn = string.Compare(objValidReceiptList.BankCurrency, _objHomeCurrency) != 0;
                        }

                        if (_mCustomer == null)
                        {
                            throw new InvalidUserOperationException("Customer required!");
                        }

                        // Loads the customer's open documents, searched by customer name, as of
                        // the document date, and builds a fresh working copy of each one. Receipt
                        // lines are matched against these copies, never against the service's own
                        // objects.
                        List<ReceiptsCustomerEntity> _lstReceiptsData = new List<ReceiptsCustomerEntity>();

                        foreach (ReceiptsCustomerEntity item in _objReceiptsService.GetReceiptsData(_mCustomer.CustomerName, objValidReceiptList.DocumentDate, string.Empty, false).ToList())
                        {
                            ReceiptsCustomerEntity _mReceiptsCustomerEntity = new ReceiptsCustomerEntity();

                            _mReceiptsCustomerEntity.CustName = item.CustName;
                            _mReceiptsCustomerEntity.Reference = item.Reference;

                            // For TransType 3 the journal entry id (JEDocID) is used as the
                            // document number. A missing number becomes an empty string, which no
                            // receipt line can match, because InvoiceDocNo is required to be
                            // non-empty.
                            if (item.TransType == 3)
                            {
                                _mReceiptsCustomerEntity.DocumentNumber =
                                    !string.IsNullOrEmpty(item.JEDocID) ? item.JEDocID : string.Empty;
                            }
                            else
                            {
                                _mReceiptsCustomerEntity.DocumentNumber = item.DocumentNumber != null ? item.DocumentNumber : string.Empty;
                            }
                            _mReceiptsCustomerEntity.JournalDate = item.JournalDate;
                            _mReceiptsCustomerEntity.OrderNumber = item.OrderNumber;

                            // For a home-currency customer the amounts come from the home fields
                            // and the home-only columns stay zero. The excluding-VAT due amount is
                            // pro-rated: InvAmount 115, VAT 15 and Amount 57.50 give 100 × (57.50
                            // / 115) = 50. A zero invoice amount yields 0 instead of dividing by
                            // zero.
                            if (!objValidReceiptList.IsForeign)
                            {
                                _mReceiptsCustomerEntity.OrigAmountExcl = item.InvAmount - item.VAT;
                                _mReceiptsCustomerEntity.OrigAmountIncl = item.InvAmount;
                                _mReceiptsCustomerEntity.OrigHome = decimal.Zero;
                                _mReceiptsCustomerEntity.DueAmountIncl = item.Amount;
                                _mReceiptsCustomerEntity.DueAmountExcl = item.InvAmount != decimal.Zero ? ((item.InvAmount - item.VAT) * (item.Amount / item.InvAmount)) : decimal.Zero;
                                _mReceiptsCustomerEntity.WHTax = decimal.Zero;
                                _mReceiptsCustomerEntity.DueAmtHome = decimal.Zero;
                                // A discount is offered only while DiscExpires is on or after the
                                // document date; once it has expired, the discount fields are
                                // zero.
                                _mReceiptsCustomerEntity.DiscAvailF = item.DiscExpires >= objValidReceiptList.DocumentDate ? item.DiscAvailF : 0;
                                _mReceiptsCustomerEntity.DiscAvailable = item.DiscExpires >= objValidReceiptList.DocumentDate ? item.DiscAvailable : decimal.Zero;
                            }
                            else
                            {
                                // For a foreign customer the due and original amounts come from
                                // the foreign-currency fields, while item.Amount is kept in
                                // OrigHome and DueAmtHome. Those home values are what the
                                // home-currency variance is worked out against later.
                                decimal invAmtExcl = item.InvAmountF - item.VATF;

                                _mReceiptsCustomerEntity.OrigAmountExcl = invAmtExcl;
                                _mReceiptsCustomerEntity.OrigAmountIncl = item.InvAmountF;
                                _mReceiptsCustomerEntity.OrigHome = item.Amount;
                                _mReceiptsCustomerEntity.DueAmountIncl = item.AmountF;
                                _mReceiptsCustomerEntity.DueAmountExcl = item.InvAmountF != decimal.Zero ? (invAmtExcl * (item.AmountF / item.InvAmountF)) : decimal.Zero;
                                _mReceiptsCustomerEntity.WHTax = decimal.Zero;
                                _mReceiptsCustomerEntity.DueAmtHome = item.Amount;
                                _mReceiptsCustomerEntity.DiscAvailF = (item.DiscExpires >= objValidReceiptList.DocumentDate) ? item.DiscAvailable : decimal.Zero;
                                _mReceiptsCustomerEntity.DiscAvailable = decimal.Zero;
                            }
                            _mReceiptsCustomerEntity.TransType = item.TransType;
                            _mReceiptsCustomerEntity.LngID = item.LngID;
                            // All working amounts start at zero so that the matching below begins
                            // from a clean state. Each copy also gets its own GUID.
                            _mReceiptsCustomerEntity.ActPrepayAmt = _mReceiptsCustomerEntity.ActHomeAmt = _mReceiptsCustomerEntity.Variance = 0;
                            _mReceiptsCustomerEntity.ReceiptsAmt = decimal.Zero;
                            _mReceiptsCustomerEntity.GUID = Guid.NewGuid();
                            _lstReceiptsData.Add(_mReceiptsCustomerEntity);
                        }

                        // Only documents matched by a receipt line are collected here. They make
                        // up the receipt grid and the basis of every total below.
                        List<ReceiptsCustomerEntity> _objReceiptsCustomerSelected = new List<ReceiptsCustomerEntity>();

                        decimal _objTotalReceiptAmountLc = 0;
                        decimal _objTotalReceiptAmountFC = 0;
                        // The deposit is added on top of the matched line amounts when the receipt
                        // total is formed.
                        decimal _deposit = objValidReceiptList.Deposit;
                        decimal _objTotalReceiptsAmt = decimal.Zero;

                        // A null Lines collection makes the foreach throw, which rejects the
                        // receipt.
                        foreach (var receiptLine in _mReceipt.Lines)
                        {
                            ReceiptsCustomerEntity _objReceiptsCustomer = null;

                            // Every line must carry an invoice document number of at most 50
                            // characters.
                            if (string.IsNullOrEmpty(receiptLine.InvoiceDocNo))
                            {
                                throw new InvalidUserOperationException("Invoice Document Number is required.");
                            }

                            if (!string.IsNullOrEmpty(receiptLine.InvoiceDocNo) && receiptLine.InvoiceDocNo.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for invoice document number is 50.");
                            }
                            // Matching is by exact document number. A line with no matching open
                            // document is skipped without an error and adds nothing to the totals.
                            _objReceiptsCustomer = _lstReceiptsData.FirstOrDefault(item => item.DocumentNumber == receiptLine.InvoiceDocNo);

                            if (_objReceiptsCustomer != null)
                            {
                                if (_objReceiptsCustomer != null)
                                {
                                    // A null DiscountTaken also enters this block, because a null
                                    // nullable value compares unequal to 0, but the inner check
                                    // then leaves DiscTaken as it was.
                                    if (receiptLine.DiscountTaken != 0)
                                    {
                                        if (receiptLine.DiscountTaken != null)
                                        {
                                            _objReceiptsCustomer.DiscTaken =
                                                receiptLine.DiscountTaken.HasValue
                                                    ? (decimal)receiptLine.DiscountTaken
                                                    : _objReceiptsCustomer.DiscTaken;
                                        }

                                        try
                                        {
                                            // The discount is given the sign of the due amount: a
                                            // discount of 5 against a due amount of -50 becomes
                                            // -5.
                                            if (_objReceiptsCustomer.DiscTaken > decimal.Zero &&
                                                _objReceiptsCustomer.DueAmountIncl < decimal.Zero)
                                            {
                                                _objReceiptsCustomer.DiscTaken *= decimal.MinusOne;
                                            }
                                            else if (_objReceiptsCustomer.DiscTaken < decimal.Zero &&
                                                     _objReceiptsCustomer.DueAmountIncl > decimal.Zero)
                                            {
                                                _objReceiptsCustomer.DiscTaken *= decimal.MinusOne;
                                            }
                                        }
                                        catch
                                        {
                                            _objReceiptsCustomer.DiscTaken = decimal.Zero;
                                        }

                                        // The discount is capped at the size of the due amount: a
                                        // discount of 50 on 40 due becomes 40, and a discount of
                                        // -50 on -40 due becomes -40.
                                        if (_objReceiptsCustomer.DiscTaken > _objReceiptsCustomer.DueAmountIncl &&
                                            _objReceiptsCustomer.DueAmountIncl > decimal.Zero)
                                        {
                                            _objReceiptsCustomer.DiscTaken = _objReceiptsCustomer.DueAmountIncl;
                                        }
                                        else if (_objReceiptsCustomer.DiscTaken < _objReceiptsCustomer.DueAmountIncl &&
                                                 _objReceiptsCustomer.DueAmountIncl < decimal.Zero)
                                        {
                                            _objReceiptsCustomer.DiscTaken = _objReceiptsCustomer.DueAmountIncl;
                                        }

                                        // Whenever the discount is non-zero, each of these
                                        // branches sets ReceiptAmount to the due amount less the
                                        // discount. The IsHP check below relies on that value.
                                        if (_objReceiptsCustomer.DiscTaken + _objReceiptsCustomer.ReceiptAmount >
                                            _objReceiptsCustomer.DueAmountIncl &&
                                            _objReceiptsCustomer.DueAmountIncl > decimal.Zero)
                                        {
                                            _objReceiptsCustomer.ReceiptAmount = _objReceiptsCustomer.DueAmountIncl -
                                                                                 _objReceiptsCustomer.DiscTaken;
                                        }
                                        else if (_objReceiptsCustomer.DiscTaken + _objReceiptsCustomer.ReceiptAmount <
                                                 _objReceiptsCustomer.DueAmountIncl &&
                                                 _objReceiptsCustomer.DueAmountIncl < decimal.Zero)
                                        {
                                            _objReceiptsCustomer.ReceiptAmount = _objReceiptsCustomer.DueAmountIncl -
                                                                                 _objReceiptsCustomer.DiscTaken;
                                        }
                                        else if (_objReceiptsCustomer.DiscTaken != decimal.Zero)
                                        {
                                            _objReceiptsCustomer.ReceiptAmount = _objReceiptsCustomer.DueAmountIncl -
                                                                                 _objReceiptsCustomer.DiscTaken;
                                        }

                                        // For IsHP customers, a discount larger than the available
                                        // discount is dropped. Example: due 100, DiscAvailable 2,
                                        // discount 5 gives a receipt amount of 95, which is less
                                        // than 98, so the discount becomes 0.
                                        if (_mCustomer.IsHP && _objReceiptsCustomer.DiscTaken > decimal.Zero &&
                                            _objReceiptsCustomer.ReceiptAmount <
                                            (_objReceiptsCustomer.DueAmountIncl - _objReceiptsCustomer.DiscAvailable))
                                        {
                                            _objReceiptsCustomer.DiscTaken = decimal.Zero;
                                        }

                                        _objTotalReceiptAmountFC += _objReceiptsCustomer.DiscTaken;
                                    }

                                    // The receipt amount is always recomputed as the full due
                                    // amount less the discount. Lines carry no amount of their
                                    // own, so each matched line settles its document in full: due
                                    // 115 with discount 5 gives 110.
                                    decimal _decReceiptAmount = _objReceiptsCustomer.DueAmountIncl - _objReceiptsCustomer.DiscTaken;
                                    _objReceiptsCustomer.ReceiptAmount = _decReceiptAmount;

                                    if (_objReceiptsCustomer.ReceiptAmount == decimal.Zero)
                                    {
                                        _objReceiptsCustomer.ReceiptAmount = decimal.Zero;
                                    }
                                    else if (_objReceiptsCustomer.ReceiptAmount > decimal.Zero && _objReceiptsCustomer.DueAmountIncl < decimal.Zero)
                                    {
                                        _objReceiptsCustomer.ReceiptAmount *= decimal.MinusOne;
                                    }
                                    else if (_objReceiptsCustomer.ReceiptAmount < decimal.Zero && _objReceiptsCustomer.DueAmountIncl > decimal.Zero)
                                    {
                                        _objReceiptsCustomer.ReceiptAmount *= decimal.MinusOne;
                                    }

                                    // The receipt amount is capped at the size of the due amount,
                                    // for positive and for negative documents alike.
                                    if (_objReceiptsCustomer.ReceiptAmount > _objReceiptsCustomer.DueAmountIncl && _objReceiptsCustomer.DueAmountIncl > decimal.Zero)
                                    {
                                        _objReceiptsCustomer.ReceiptAmount = _objReceiptsCustomer.DueAmountIncl;
                                    }

                                    if (_objReceiptsCustomer.ReceiptAmount < _objReceiptsCustomer.DueAmountIncl && _objReceiptsCustomer.DueAmountIncl < decimal.Zero)
                                    {
                                        _objReceiptsCustomer.ReceiptAmount = _objReceiptsCustomer.DueAmountIncl;
                                    }

                                    // The discount is then trimmed so that discount plus receipt
                                    // amount never goes past the due amount in its own direction.
                                    if ((_objReceiptsCustomer.DiscTaken + _objReceiptsCustomer.ReceiptAmount) > _objReceiptsCustomer.DueAmountIncl && _objReceiptsCustomer.DueAmountIncl > decimal.Zero)
                                    {
                                        _objReceiptsCustomer.DiscTaken = _objReceiptsCustomer.DueAmountIncl - _objReceiptsCustomer.ReceiptAmount;
                                    }
                                    else if ((_objReceiptsCustomer.DiscTaken + _objReceiptsCustomer.ReceiptAmount) < _objReceiptsCustomer.DueAmountIncl && _objReceiptsCustomer.DueAmountIncl < decimal.Zero)
                                    {
                                        _objReceiptsCustomer.DiscTaken = _objReceiptsCustomer.DueAmountIncl - _objReceiptsCustomer.ReceiptAmount;
                                    }

                                    //ReceiptsAmt is Receipt Amount (excl.vat)
                                    try
                                    {
                                        // This works out to ReceiptAmount × DueAmountExcl /
                                        // DueAmountIncl. Example: receipt 110, due 115 including
                                        // VAT and 100 excluding gives 110 / 1.15 ≈ 95.65. When
                                        // DueAmountExcl is zero, decimal division throws
                                        // DivideByZeroException, and the catch stores 0 instead.
                                        _objReceiptsCustomer.ReceiptsAmt = _objReceiptsCustomer.ReceiptAmount / (1 + ((_objReceiptsCustomer.DueAmountIncl - _objReceiptsCustomer.DueAmountExcl) / _objReceiptsCustomer.DueAmountExcl));
                                    }
                                    catch (Exception)
                                    {
                                        _objReceiptsCustomer.ReceiptsAmt = decimal.Zero;
                                    }

                                    // This running total is in the customer's currency: home
                                    // amounts for a home customer, foreign amounts for a foreign
                                    // one.
                                    _objTotalReceiptAmountLc += _objReceiptsCustomer.ReceiptAmount;
                                    _objTotalReceiptsAmt += _objReceiptsCustomer.ReceiptsAmt;
                                }

                                if (_objReceiptsCustomer != null)
                                {
                                    _objReceiptsCustomerSelected.Add(_objReceiptsCustomer);
                                }
                            }
                        }
                        // The customer rate is copied to CustExchangeLocal, which the bank and
                        // home conversions below use.
                        objValidReceiptList.CustExchangeLocal = objValidReceiptList.CustExchangeRate;
                        // The receipt total is the sum of the matched line amounts plus the
                        // deposit, still in the customer's currency.
                        decimal _decValTotal = _objTotalReceiptAmountLc + _deposit;

                        // Converts the total into the bank's currency: a total of 100 at a
                        // customer rate of 18 with a bank rate of 1 gives 1800. A bank rate of 0
                        // makes decimal division throw, which sends the receipt to the invalid
                        // list.
                        decimal _decValBankAmount = _decValTotal * objValidReceiptList.CustExchangeLocal / objValidReceiptList.BankExchange;

                        decimal _objTotalDeposits = 0;
                        decimal _objTotalARAmount = 0;

                        decimal _objTotalDepositsFC = 0;
                        decimal _objTotalARAmountFC = 0;

                        decimal _objTotalVariance = 0;

                        decimal _objTotalBankAmount = 0;
                        decimal _objTotalBankAmountFC = 0;
                        decimal _objTotalBankVariance = 0;

                        // The bank amount goes into the home or the foreign bank total depending
                        // on the bank's currency. For a foreign bank paid by a home customer, the
                        // bank variance is whatever the home total loses when it is divided by the
                        // bank rate and then multiplied back.
                        if (!objValidReceiptList.BankIsForiegn)
                        {
                            _objTotalBankAmount = _decValBankAmount;
                        }
                        else
                        {
                            _objTotalBankAmountFC = _decValBankAmount;

                            if (!objValidReceiptList.IsForeign)
                            {
                                _objTotalBankVariance = _decValTotal - _objTotalBankAmountFC * objValidReceiptList.BankExchange;
                            }
                        }

                        // For a home customer each matched amount is added either to deposits
                        // (TransType equal to OdrType) or to the AR amount; nothing further is
                        // converted.
                        if (!objValidReceiptList.IsForeign)
                        {
                            if (_objReceiptsCustomerSelected != null && _objReceiptsCustomerSelected.Count > 0)
                            {
                                foreach (ReceiptsCustomerEntity item in _objReceiptsCustomerSelected)
                                {
                                    if (item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                    {
                                        _objTotalDeposits += item.ReceiptAmount;
                                    }
                                    else
                                    {
                                        _objTotalARAmount += item.ReceiptAmount;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For a foreign customer the same split goes into the foreign totals
                            // first, and the home-currency totals and variances are then built
                            // document by document.
                            if (_objReceiptsCustomerSelected != null && _objReceiptsCustomerSelected.Count > 0)
                            {
                                foreach (ReceiptsCustomerEntity item in _objReceiptsCustomerSelected)
                                {
                                    if (item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                    {
                                        _objTotalDepositsFC += item.ReceiptAmount;
                                    }
                                    else
                                    {
                                        _objTotalARAmountFC += item.ReceiptAmount;
                                    }
                                }
                            }

                            //In Home
                            if (_objReceiptsCustomerSelected != null && _objReceiptsCustomerSelected.Count > 0)
                            {
                                foreach (ReceiptsCustomerEntity item in _objReceiptsCustomerSelected)
                                {
                                    // The settled value of a document is its receipt amount plus
                                    // the discount taken; documents where this is zero are left
                                    // out of the home totals.
                                    decimal _decValReceiptTotal = item.ReceiptAmount + item.DiscTaken; ;
                                    if (_decValReceiptTotal != decimal.Zero)
                                    {
                                        decimal _decTotalDueIncl = item.DueAmountIncl;
                                        decimal _decDueAmount = decimal.Zero;
                                        // For OdrType documents the stored home due amount is
                                        // given the sign of the settled value; other documents
                                        // keep it as stored.
                                        if (item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                        {
                                            _decDueAmount = (_decValReceiptTotal > decimal.Zero && item.DueAmtHome < decimal.Zero) ||
                                                            (_decValReceiptTotal < decimal.Zero && item.DueAmtHome > decimal.Zero)
                                                ? item.DueAmtHome * decimal.MinusOne
                                                : item.DueAmtHome;
                                        }
                                        else
                                        {
                                            _decDueAmount = item.DueAmtHome;
                                        }

                                        // The home value is the settled value times the customer
                                        // rate, rounded to 2 places. Example: 100 at a rate of
                                        // 18.25 gives 1825.00, so a stored home due of 1800
                                        // produces a variance of -25.
                                        decimal _decValHomeAmount = _decValReceiptTotal * objValidReceiptList.CustExchangeLocal;
                                        _decValHomeAmount = Math.Round(_decValHomeAmount, 2);
                                        decimal _decValVariance = _decDueAmount - _decValHomeAmount;

                                        // When the whole due amount is settled, the stored home
                                        // due amount is booked rather than the converted value.
                                        // Any difference is added to the total variance, and it is
                                        // written on the item only when it is non-zero; otherwise
                                        // the item's Variance stays at its starting value of 0.
                                        if (_decValReceiptTotal == _decTotalDueIncl)
                                        {
                                            _objTotalVariance += _decValVariance;
                                            if (_decValVariance == decimal.Zero)
                                            {
                                                if (item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                                {
                                                    item.ActPrepayAmt = _decDueAmount;
                                                    _objTotalDeposits += _decDueAmount;
                                                }
                                                else
                                                {
                                                    item.ActHomeAmt = _decDueAmount;
                                                    _objTotalARAmount += _decDueAmount;
                                                }
                                            }
                                            else
                                            {
                                                if (item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                                {
                                                    item.ActPrepayAmt = _decDueAmount;
                                                    item.Variance = _decValVariance;
                                                    _objTotalDeposits += _decDueAmount;
                                                }
                                                else
                                                {
                                                    item.ActHomeAmt = _decDueAmount;
                                                    item.Variance = _decValVariance;
                                                    _objTotalARAmount += _decDueAmount;
                                                }
                                            }
                                        }
                                        else if (_decTotalDueIncl > decimal.Zero)
                                        {
                                            if (_decValReceiptTotal > _decTotalDueIncl && item.TransType != (int)mEnums.EN_AR_DocumentType.OdrType)
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptAmountAndTotalgreaterException);
                                            }

                                            if (_decValReceiptTotal < _decTotalDueIncl && item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptAmountAndDepositgreaterException);
                                            }

                                            if (item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                            {
                                                if (_decDueAmount >= _decValHomeAmount)
                                                {
                                                    item.ActPrepayAmt = _decValHomeAmount;
                                                    _objTotalDeposits += _decValHomeAmount;
                                                }
                                                else
                                                {
                                                    _objTotalVariance += _decValVariance;
                                                    item.ActPrepayAmt = _decDueAmount;
                                                    item.Variance = _decValVariance;
                                                    _objTotalDeposits += _decDueAmount;
                                                }
                                            }
                                            else
                                            {
                                                if (_decDueAmount >= _decValHomeAmount)
                                                {
                                                    item.ActHomeAmt = _decValHomeAmount;
                                                    _objTotalARAmount += _decValHomeAmount;
                                                }
                                                else
                                                {
                                                    item.ActHomeAmt = _decDueAmount;
                                                    item.Variance = _decValVariance;
                                                    _objTotalARAmount += _decDueAmount;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (_decValReceiptTotal < _decTotalDueIncl && item.TransType != (int)mEnums.EN_AR_DocumentType.OdrType)
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptAmountAndTotallessException);
                                            }

                                            if (_decValReceiptTotal > _decTotalDueIncl && item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptAmountAndDepositlessException);
                                            }

                                            if (item.TransType == (int)mEnums.EN_AR_DocumentType.OdrType)
                                            {
                                                if (_decDueAmount <= _decValHomeAmount)
                                                {
                                                    item.ActPrepayAmt = _decValHomeAmount;
                                                    _objTotalDeposits += _decValHomeAmount;
                                                }
                                                else
                                                {
                                                    _objTotalVariance += _decValVariance;
                                                    item.ActPrepayAmt = _decDueAmount;
                                                    item.Variance = _decValVariance;
                                                    _objTotalDeposits += _decDueAmount;
                                                }
                                            }
                                            else
                                            {
                                                if (_decDueAmount <= _decValHomeAmount)
                                                {
                                                    item.ActHomeAmt = _decValHomeAmount;
                                                    _objTotalARAmount += _decValHomeAmount;
                                                }
                                                else
                                                {
                                                    item.ActHomeAmt = _decDueAmount;
                                                    item.Variance = _decValVariance;
                                                    _objTotalARAmount += _decDueAmount;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Without a deposit, at least one matched document must have a non-zero
                        // receipt plus discount. A receipt whose lines matched nothing therefore
                        // fails here.
                        if (objValidReceiptList.Deposit == decimal.Zero)
                        {
                            int _intCount = 0;

                            if (_objReceiptsCustomerSelected != null && _objReceiptsCustomerSelected.Count > 0)
                            {
                                foreach (ReceiptsCustomerEntity item in _objReceiptsCustomerSelected)
                                {
                                    if ((item.DiscTaken + item.ReceiptAmount) != decimal.Zero)
                                    {
                                        _intCount += 1;
                                    }
                                }
                            }
                            if (_intCount == 0)
                            {
                                throw new InvalidUserOperationException(ExceptionMessage.ReceiptProcessException);
                            }
                        }

                        // The computed totals are copied onto the helper. The tax line and tax
                        // code fields are left null, and the grid receives only the matched
                        // documents, in line order.
                        objValidReceiptList.Total = _decValTotal;
                        objValidReceiptList.BankAmount = _decValBankAmount;
                        objValidReceiptList.TotalDeposits = _objTotalDeposits;
                        objValidReceiptList.TotalARAmount = _objTotalARAmount;
                        objValidReceiptList.TotalDepositsF = _objTotalDepositsFC;
                        objValidReceiptList.TotalARAmountF = _objTotalARAmountFC;
                        objValidReceiptList.TotalVariance = _objTotalVariance;
                        objValidReceiptList.TotalBankAmount = _objTotalBankAmount;
                        objValidReceiptList.TotalBankAmountF = _objTotalBankAmountFC;
                        objValidReceiptList.TotalBankVariance = _objTotalBankVariance;
                        objValidReceiptList.DefCodeByCustomer = string.Empty;
                        objValidReceiptList.taxline = null;
                        objValidReceiptList.CurrentYearBegan = _mSysVariablesEntity.dteCurrentYearBegan;
                        // The number assigned earlier is stored on the helper, so the document
                        // number that was given out travels with the receipt.
                        objValidReceiptList.NextRCNumber = _lngNextDocumentNumber;
                        objValidReceiptList.ReceiptGridData = new ObservableCollection<ReceiptsCustomerEntity>(_objReceiptsCustomerSelected);
                        objValidReceiptList.oTaxCodes = null;

                        objValidReceiptList.DiscMatched = decimal.Zero;
                        objValidReceiptList.IsRollBack = false;
                        // Each helper gets its own fresh TempGuid.
                        objValidReceiptList.TempGuid = Guid.NewGuid().ToString();

                        // The linked current-earnings and retained-earnings accounts are looked up
                        // for each receipt, using the start of the current year from the system
                        // variables.
                        LinkedAccountForSetUpGLService _objLinkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, string.Empty);

                        GLEntryHelperEntity glhelper = new GLEntryHelperEntity
                        {
                            CurrencyCode = _objHomeCurrency,
                            InventoryFix = string.Empty,
                            CurrentUser = _mReceipt.UserName,
                            LinkedAcctCY_CurrentEarnings = _objLinkedAccountForSetUpGLService.CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = _objLinkedAccountForSetUpGLService.RetainedEarnings
                        };

                        objValidReceiptList.GLHelper = glhelper;

                        // A single tender entry carrying the full receipt total is passed on. The
                        // request builder returns an empty list when that total is not positive or
                        // when the tender has no FEFT integration.
                        var tenderDetails = new TenderTypesEntity();

                        tenderDetails.Name = objValidReceiptList.SelectedTenderType;
                        tenderDetails.MethodAmount = _decValTotal;
                        objValidReceiptList.FEFTPaymentList = PrepairFEFTServiceRequest(new ObservableCollection<TenderTypesEntity>() { tenderDetails }, objValidReceiptList.SourceDoc);

                        _lstValidReceiptList.Add(objValidReceiptList);

                    }
                    catch (Exception ex)
                    {
                        // The exception is kept on the helper, so a caller can report each
                        // rejected receipt with its reason while the loop moves on to the next
                        // one.
                        objValidReceiptList.ExceptionData = ex;
                        _lstInvalidReceiptList.Add(objValidReceiptList);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-receipt try reach this catch, for example a null
                // receipts list, and they are rethrown to the caller.
                throw ex;
            }

            // The out parameter is assigned only on the normal path; when an exception escapes,
            // the caller gets nothing back at all.
            invalidReceiptList = _lstInvalidReceiptList;
            return _lstValidReceiptList;
        }

        /// <summary>
        /// Preapre Web Service Payment Request
        /// </summary>
        /// <param name="tenderTypesList">Selected Tender Types</param>
        /// <param name="documentNumber">documentNumber</param>
        /// <returns>FEFT Payment Request List</returns>
        public List<FEFTPaymentEntity> PrepairFEFTServiceRequest(ObservableCollection<TenderTypesEntity> tenderTypesList, string documentNumber, bool IsCreditNote = false, string drawer = "")
        {
            // The variable is declared once and reset to null for each tender type, so a tender
            // that does not qualify leaves nothing behind.
            FEFTPaymentEntity fEFTPaymentEntity;

            List<FEFTPaymentEntity> _lstFEFTPaymentEntity = new List<FEFTPaymentEntity>();

            // Only tender types with a positive amount are considered; zero and negative amounts
            // never produce a request.
            foreach (TenderTypesEntity tenderType in tenderTypesList.Where(t => t.MethodAmount > decimal.Zero))
            {
                fEFTPaymentEntity = null;

                if (tenderType != null && tenderType.MethodAmount > decimal.Zero)
                {
                    // The FEFT settings for the tender are looked up by name and copied into a new
                    // list before being changed.
                    List<TenderTypesEntity> lstFEFTSettings = new List<TenderTypesEntity>(_tenderTypesService.GetFEFTSettings(tenderType.Name));

                    foreach (TenderTypesEntity item in lstFEFTSettings)
                    {
                        // MerchantId and ServerUrl are decrypted in place with the ownership key
                        // taken from the system variables.
                        item.MerchantId = EncryptionHelper.DecryptString(item.MerchantId, SystemVariables.PL_EncryptKeyOwnership);
                        item.ServerUrl = EncryptionHelper.DecryptString(item.ServerUrl, SystemVariables.PL_EncryptKeyOwnership);
                    }

                    // Only the first settings entry decides whether FEFT integration is on; with
                    // no settings at all, no request is built for this tender.
                    if (lstFEFTSettings != null && lstFEFTSettings.Count > 0 && lstFEFTSettings[0].IsFEFTIntegration)
                    {
                        fEFTPaymentEntity = new FEFTPaymentEntity();
                        // The cashier id is always an empty string here, and the till number is
                        // the drawer argument, which defaults to empty when not passed.
                        string userId = string.Empty;

                        fEFTPaymentEntity.Tillno = drawer;
                        fEFTPaymentEntity.CashierId = userId;
                        fEFTPaymentEntity.documentNumber = documentNumber;
                        // The request amount is the tender's MethodAmount; for a call from
                        // MapReceipts this is the receipt total, tagged with that receipt's
                        // SourceDoc.
                        fEFTPaymentEntity.Amount = tenderType.MethodAmount;
                        fEFTPaymentEntity.TenderName = tenderType.Name;
                        fEFTPaymentEntity.IsCreditNote = IsCreditNote;

                        _lstFEFTPaymentEntity.Add(fEFTPaymentEntity);
                    }
                }
            }

            return _lstFEFTPaymentEntity;
        }

        /// <summary>
        /// Rejects a null or empty tax code with an InvalidUserOperationException and otherwise
        /// returns the tax code definitions from the tax code service. Any exception is rethrown.
        /// </summary>
        public IEnumerable<TaxCodeExtDefEntity> SalesTax(string taxCode)
        {
            try
            {
                if (string.IsNullOrEmpty(taxCode))
                {
                    throw new InvalidUserOperationException("TaxCode required.");
                }
                return _objTaxCodeService.GetTaxCodeDefinitionByCode(taxCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the customer advanced search with the given text, using an empty string for a null
        /// name, no filter field, and a page index and page size of 0.
        /// </summary>
        public IEnumerable<CustomerAdvSearchPickerCustomEntity> CustomerEnquiries(string customerName)
        {
            try
            {
                GetCustomerAdvSearchPickerSetEntity _objFilter = new GetCustomerAdvSearchPickerSetEntity()
                {
                    CheckedFilterFieldName = string.Empty,
                    SearchText = customerName ?? string.Empty,
                    PageIndex = 0,
                    PageSize = 0
                };

                return _objCommonService.GetCustomerAdvanceSearchDataWebStore(_objFilter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the customer categories and then loads each full category record with its own
        /// call, one lookup per category. If any lookup fails, the exception is rethrown and no
        /// partial list is returned.
        /// </summary>
        public IEnumerable<CustomerCategoriesEntity> CustomerCategoryEnquiries()
        {
            List<CustomerCategoriesEntity> result = new List<CustomerCategoriesEntity>();
            try
            {
                foreach (var item in _objCustomerCategoriesServicee.GetCustomerCategories(true))
                {
                    var tag = _objCustomerCategoriesServicee.GetCustomerCat(item.CustCategory);
                    result.Add(tag);
                }
            }
            catch (Exception ex)
            {
                result = new List<CustomerCategoriesEntity>();
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Reads sales orders whose dates fall between the two dates through the
        /// SoapAPIGetSalesEnquiryByDate stored procedure, then fills in each order's customer name
        /// and lines.
        /// </summary>
        public List<DocumentEnquiry> SalesOrderEnquiriesByDate(DateTime from, DateTime to)
        {
            List<DocumentEnquiry> lst = new List<DocumentEnquiry>();

            try
            {
                // The query below takes both the procedure name and the parameter list from the
                // shared _dBContext, so these two steps must run before the parameters are added
                // and the command is built.
                _dBContext.ProcedureName = "SoapAPIGetSalesEnquiryByDate";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("intDocType", (int)NorreLio.Obberen.Common.Settings.mEnums.EnParamType.SalesOrderType);
                // The dates are sent as formatted strings: the start of the from day and the to
                // day at 23:58:59, as written in the format text.
                _dBContext.AddParameters("DateStart", from.ToString("yyyy/MM/dd 00:00:00"));
                _dBContext.AddParameters("DateEnd", to.ToString("yyyy/MM/dd 23:58:59"));

                var lstSalesOrder =
                    _dBContext.ExecWithStoreProcedure<DocumentEnquiry>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();

                if (lstSalesOrder != null && lstSalesOrder.Count > 0)
                {
                    foreach (DocumentEnquiry salesOrder in lstSalesOrder)
                    {
                        // The customer name is taken from the customer record's Description; when
                        // the customer number is not found, the name is left null.
                        CustomerEntity _objCustomer = _objCommonService.GetCustomerDetails(salesOrder.CustomerNumber);
                        salesOrder.CustomerName = _objCustomer?.Description;

                        // Each order's lines are loaded with a separate call per order, after the
                        // stored procedure has returned.
                        salesOrder.Lines = GetSalesOrderDocumentLines(salesOrder);
                        lst.Add(salesOrder);
                    }
                }
            }
            catch (Exception ex)
            {
                lst = new List<DocumentEnquiry>();
                throw ex;
            }
            return lst;
        }
    }
}
