/*
 * Exposes general ledger operations to SOAP callers: it posts batches of journal entries and of
 * receipt and payment (cash book) journals, and it reads account balances with transaction history
 * and account master data. Posting runs in two phases. A Map method validates each incoming
 * document, builds a helper entity and files it under a valid or an invalid list, where invalid
 * entries carry the caught exception. The public method then passes each valid entity to the
 * journal-entry or cash-book service and collects a SUCCESS or FAILED result per document. The
 * constructor loads company options and system variables once, and the year-start date from those
 * variables decides whether accounts are looked up in last-year or current-year tables.
 */
using Microsoft.VisualBasic;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.Entities.Inventory;
using Palladium.Entities.SoapAPI;
using Palladium.Entities.SoapAPI.GL;
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Common.Helpers;
using System.Collections.ObjectModel;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.GeneralLedger;
using Palladium.BusinessService.AccountPayable;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Model;

namespace Palladium.BusinessService.SoapAPI
{
    /// <summary>
    /// Derives from BaseService, passing false to its constructor; the _dBContext used by the
    /// department lookup and by the stored-procedure calls further down comes from that base class.
    /// </summary>
    public class GLSoapAPIService : BaseService
    {
        /// <summary>
        /// The collaborating services are created once in the constructor and reused for every
        /// document of every call made on this instance.
        /// </summary>
        private readonly CommonService _objCommonService;
        private readonly CompanyOptionsService _companyOptionsService;
        private readonly CurrencyService _objCurrencyService;
        private readonly AccountsService _accountsService;
        private readonly AccountsSecService _accountsSecService;
        private readonly UserService _userService;
        private readonly JournalEntryService _journalEntryService;
        private readonly CashBookBatchService _cashBookBatchService;
        private readonly PurchasesService _objPurchasesService;
        private readonly ReceiptsService _objReceiptsService;
        /// <summary>
        /// The first row returned by GetCompanyOptions, or null when there is none;
        /// MapReceiptAndPaymentJournal reads the department requirement and the JE-linked flag from
        /// it.
        /// </summary>
        private readonly CoOptEntity companyOptions;
        /// <summary>
        /// Filled once at construction; its dteCurrentYearBegan is compared with each document date
        /// to choose between last-year (LY) and current-year account lookups.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// The base constructor runs before this body, so _dBContext is available to later methods;
        /// nothing here validates the loaded options or settings.
        /// </summary>
        public GLSoapAPIService(): base(false)
        {
            _companyOptionsService = new CompanyOptionsService();
            _objCommonService = new CommonService("", false);
            _accountsService = new AccountsService();
            _userService = new UserService("", false);
            _journalEntryService = new JournalEntryService();
            _objCurrencyService = new CurrencyService();
            _accountsSecService = new AccountsSecService();
            _cashBookBatchService = new CashBookBatchService();
            _objPurchasesService = new PurchasesService();
            _objReceiptsService = new ReceiptsService();

            // FirstOrDefault leaves companyOptions null when no company options row exists.
            companyOptions = _companyOptionsService.GetCompanyOptions().FirstOrDefault();
            // The field is still null at this point because nothing has assigned it yet; the
            // object returned by GetCompanySetttings is what gets stored.
            _mSysVariablesEntity = _objCommonService.GetCompanySetttings(_mSysVariablesEntity);

        }

        #region Journal Entry Service
        /// <summary>
        /// Posts a batch of journal entries and reports one result per mapped document: results for
        /// valid documents come first, in input order, followed by results for documents rejected
        /// during mapping. Success counts the entries that RecordJournalEntry accepted, and Total
        /// is the number of valid plus invalid documents, so Total minus Success is the number of
        /// failures.
        /// </summary>
        public SoapDocumentResponse JournalEntries(List<JournalEntryDocument> documents)
        {
            SoapDocumentResponse response = new SoapDocumentResponse();
            response.Documents = new List<SoapDocumentResult>();
            try
            {
                Dictionary<String, String> errorCollection = new Dictionary<string, string>();
                List<JournalEntryHelperEntity> invalidDocumentList;
                // All validation and lookup work happens here; a document that fails any check is
                // returned through invalidDocumentList with its exception attached instead of
                // stopping the batch.
                var validDocuments = MapJournalEntries(documents, out invalidDocumentList);
                string errors = string.Empty;
                int success = 0;

                foreach (var journalEntry in validDocuments)
                {
                    SoapDocumentResult soapDocumentResult = null;
                    try
                    {
                        // Each entry is recorded on its own, so a failure on one entry does not
                        // stop the entries that follow it.
                        JournalEntryHelperEntity result = _journalEntryService.RecordJournalEntry(journalEntry);
                        if (result != null)
                        {
                            // RecordJournalEntry can report a failure by returning the entity with
                            // ExceptionData set instead of throwing; rethrowing it here sends that
                            // case into the same FAILED handling as a thrown exception.
                            if (result.ExceptionData != null)
                            {
                                throw result.ExceptionData;
                            }

                            success++;
                            soapDocumentResult = new SoapDocumentResult()
                            {
                                DocumentNumber = result.DocumentNumber,
                                Status = "SUCCESS",
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        // The reported number is the one chosen during mapping, either the
                        // caller's DocNo or the generated one, so the caller can match the failure
                        // to its request.
                        soapDocumentResult = new SoapDocumentResult()
                        {
                            DocumentNumber = journalEntry.DocumentNumber,
                            Status = "FAILED",
                            ErrorMessage = ex.Message,
                        };
                    }
                    response.Documents.Add(soapDocumentResult);
                }

                // Invalid documents are reported after all valid ones, so the order of Documents
                // differs from the input order whenever any document failed mapping.
                foreach (var invalidDocument in invalidDocumentList)
                {
                    SoapDocumentResult soapDocumentResult = new SoapDocumentResult()
                    {
                        DocumentNumber = invalidDocument.DocumentNumber,
                        Status = "FAILED",
                        ErrorMessage = invalidDocument.ExceptionData.Message
                    };
                    response.Documents.Add(soapDocumentResult);
                }
                response.Success = success;
                // Example: 5 documents, 4 valid of which 3 post and 1 invalid, gives Success 3 and
                // Total 5.
                response.Total = validDocuments.Count + invalidDocumentList.Count;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }


        /// <summary>
        /// Turns each incoming JournalEntryDocument into a JournalEntryHelperEntity ready for
        /// RecordJournalEntry. Checks run in a fixed order (document number, user, date, comment,
        /// currency, lines, balance), and the first failing check ends that document. The try/catch
        /// around each document stores the exception on the entity and moves on, so the return
        /// value holds only documents that passed every check, and the out list holds the rest.
        /// </summary>
        public List<JournalEntryHelperEntity> MapJournalEntries(List<JournalEntryDocument> documents, out List<JournalEntryHelperEntity> invalidDocumentList)
        {
            var currency = _objCurrencyService.GetCurrenciesADO().ToList();
            // The home currency decides which modules a document may use, whether an exchange rate
            // is needed and how AP/AR line currencies are treated.
            var homeCurrency = _objCommonService.GetHomeCurrency();

            List<JournalEntryHelperEntity> validDocumentList = new List<JournalEntryHelperEntity>();
            invalidDocumentList = new List<JournalEntryHelperEntity>();
            try
            {
                foreach (JournalEntryDocument value in documents)
                {
                    JournalEntryHelperEntity journalEntryHelperEntity = null;
                    try
                    {
                        journalEntryHelperEntity = new JournalEntryHelperEntity();
                        // Stays 1 for home-currency documents; only the foreign-currency branches
                        // further down replace it.
                        decimal ExchangeRateValue = decimal.One;
                        journalEntryHelperEntity.UserName = value.UserName;

                        journalEntryHelperEntity.IsAdjustingEntry = false;
                        bool isJELinked = false;

                        // The loop keeps overwriting isJELinked, so it ends up holding the flag of
                        // the last row returned; with no rows it stays false. Example: rows with
                        // flags true then false give false.
                        ObservableCollection<InvAdjustCoOptsEntity> coOptJournalDetails = new ObservableCollection<InvAdjustCoOptsEntity>(_journalEntryService.GetCoOptJournalDetails());
                        if (coOptJournalDetails != null && coOptJournalDetails.Count > 0)
                        {
                            for (int index = 0; index <= coOptJournalDetails.Count - 1; ++index)
                            {
                                isJELinked = coOptJournalDetails[index].IsJELinked;
                            }
                        }

                        // With no DocNo supplied, a number is generated from the current maximum
                        // JE number; the entity keeps that maximum as NextJENumber.
                        if (string.IsNullOrEmpty(value.DocNo))
                        {
                            long maxJENumber = _journalEntryService.GetMaxJENumber();
                            _journalEntryService.GetNextGLANumber();
                            // With addIncrement 0 the generated number uses maxJENumber itself;
                            // for a maximum of 42 the result is "JE-000000042".
                            string nextDocNumber = GetNextDocNumber(maxJENumber, 0L);
                            if (string.IsNullOrEmpty(nextDocNumber))
                            {
                                throw new Palladium.Common.Helpers.InvalidUserOperationException("Can't able to get next document number.");
                            }
                            journalEntryHelperEntity.DocumentNumber = nextDocNumber;
                            journalEntryHelperEntity.NextJENumber = maxJENumber;
                        }
                        else
                        {
                            // Supplied numbers longer than 50 characters are rejected before any
                            // lookup is made with them.
                            if (!string.IsNullOrWhiteSpace(value.DocNo) && value.DocNo.Length > 50)
                            {
                                throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for document number is 50.");
                            }

                            // When a document with this number already exists, the entry is
                            // flagged as an adjusting entry instead of being rejected as a
                            // duplicate.
                            if (_journalEntryService.GetJournalEntryDocDetailsForDocID(value.DocNo) != null)
                            {
                                journalEntryHelperEntity.IsAdjustingEntry = true;
                            }

                            journalEntryHelperEntity.DocumentNumber = value.DocNo;
                            try
                            {
                                // Substring(3) drops the first three characters and parses the
                                // rest, so "JE-000000123" yields 123. A number of three characters
                                // or fewer, or one whose tail is not a whole number, throws, and
                                // the catch reports that as an unusable document number.
                                journalEntryHelperEntity.NextJENumber = Convert.ToInt64(value.DocNo.Substring(3));
                            }
                            catch (Exception exc)
                            {
                                throw new Palladium.Common.Helpers.InvalidUserOperationException("Unable to get next JE Number. Please check provided document number.");
                            }
                        }

                        // The user check comes after the document-number checks, so a document
                        // with a bad number reports that error even when the user is missing too.
                        if (string.IsNullOrWhiteSpace(value.UserName))
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("User Name is required.");
                        }
                        UserEntity userDetails = _userService.GetUserDataByUserName(value.UserName);
                        if (userDetails == null)
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("User not exists!");
                        }
                        journalEntryHelperEntity.UserName = value.UserName;

                        DateTime docDate;
                        // A date that cannot be round-tripped through its string form, or that
                        // equals DateTime.MinValue (the value of an unset DateTime), counts as
                        // missing.
                        if (!DateTime.TryParse(Convert.ToString(value.DocDate), out docDate) || value.DocDate == DateTime.Parse("0001-01-01"))
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("Document Date is required.");
                        }
                        journalEntryHelperEntity.Date = docDate;

                        // A comment is required; it becomes CommentText, which is also the default
                        // comment for every line.
                        if (string.IsNullOrWhiteSpace(value.Comment))
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("Comment is required.");
                        }
                        if (!string.IsNullOrWhiteSpace(value.Comment) && value.Comment.Length > 400)
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for comment is 200.");
                        }
                        journalEntryHelperEntity.CommentText = value.Comment;

                        journalEntryHelperEntity.ModuleList = new ObservableCollection<string>();
                        // Strings.StrComp with CompareMethod.Text compares without regard to case,
                        // so "abc" and "ABC" count as the same code. A blank or home-currency
                        // document may use GL, AP and AR lines, while a foreign-currency document
                        // may use GL lines only.
                        if (string.IsNullOrEmpty(value.CurrencyCode) || Strings.StrComp(value.CurrencyCode, homeCurrency, CompareMethod.Text) == 0)
                        {
                            journalEntryHelperEntity.ModuleList = new ObservableCollection<string>(GetModuleList());
                        }
                        else
                        {
                            journalEntryHelperEntity.ModuleList.Add("GL");
                        }

                        ManageConnectionString manageConnectionString = new ManageConnectionString();
                        // A fresh SQL connection is created for each document and handed by
                        // reference to the two clTaxCodes constructors, which load the purchase
                        // and sales tax code sets from it.
                        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(manageConnectionString.GetConnection(""));
                        clTaxCodes taxCodesPurchases = new clTaxCodes(modTxFunctions.PL_TaxType.PL_Purchases, ref sqlConnection);
                        clTaxCodes taxCodesSales = new clTaxCodes(modTxFunctions.PL_TaxType.PL_Sales, ref sqlConnection);
                        // A State of 0 is ConnectionState.Closed, so the connection is closed only
                        // when the tax code loading left it open.
                        if (sqlConnection.State != 0)
                        {
                            sqlConnection.Close();
                        }
                        journalEntryHelperEntity.TaxCodesPurchases = taxCodesPurchases;
                        journalEntryHelperEntity.TaxCodesSales = taxCodesSales;

                        // Currency codes longer than three characters are rejected; a blank code
                        // is accepted and falls back to the home currency below.
                        if (!string.IsNullOrWhiteSpace(value.CurrencyCode) && value.CurrencyCode.Length > 3)
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for currency code is 3.");
                        }
                        journalEntryHelperEntity.SelectedCurrencyCode = !string.IsNullOrEmpty(value.CurrencyCode) ? value.CurrencyCode : homeCurrency;

                        // For a foreign currency with no rate or a zero rate, the rate is looked
                        // up for the document date; a supplied non-zero rate is used as given; a
                        // home-currency document keeps the rate of 1. Example: a foreign code with
                        // ExchangeRate 1.25 gives ExchangeValue 1.25.
                        if (journalEntryHelperEntity.SelectedCurrencyCode != homeCurrency && (!value.ExchangeRate.HasValue || value.ExchangeRate == decimal.Zero))
                        {
                            ExchangeRateValue = Convert.ToDecimal(_objCommonService.GetExchangeRate(journalEntryHelperEntity.SelectedCurrencyCode, journalEntryHelperEntity.Date));
                        }
                        else if (journalEntryHelperEntity.SelectedCurrencyCode != homeCurrency)
                        {
                            ExchangeRateValue = value.ExchangeRate.Value;
                        }
                        journalEntryHelperEntity.ExchangeValue = ExchangeRateValue;

                        // These totals collect debits and credits of GL lines only and are
                        // compared once all lines are mapped.
                        decimal debitTotal = default(decimal);
                        decimal creditTotal = default(decimal);
                        journalEntryHelperEntity.EntriesList = new ObservableCollection<JournalEntryEntity>();
                        // A document without lines gets an empty EntriesList; both totals then
                        // stay zero and the balance check further down passes.
                        if (value.Lines != null && value.Lines.Count > 0)
                        {
                            for (int lineNum = 0; lineNum < value.Lines.Count; lineNum++)
                            {
                                JournalEntryDocumentLine line = value.Lines.ElementAt(lineNum);
                                JournalEntryEntity lineEntity = new JournalEntryEntity();
                                // A LineNo of 0 is treated as missing.
                                if (line.LineNo == 0)
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Line Number is required.");
                                }

                                #region Module
                                if (string.IsNullOrWhiteSpace(line.Module))
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Module is required.");
                                }
                                // The trim applies only to this membership test; SelectedModule
                                // keeps the module string exactly as supplied, and the branches
                                // below match it with Contains.
                                if (!journalEntryHelperEntity.ModuleList.Contains(line.Module.Trim()))
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Invalid module. Line number: " + line.LineNo);
                                }
                                lineEntity.SelectedModule = line.Module;
                                // Foreign currency is allowed only on GL lines, in line with the
                                // reduced module list built for foreign-currency documents.
                                if (journalEntryHelperEntity.SelectedCurrencyCode != homeCurrency && lineEntity.SelectedModule != "GL")
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Foreign Currency and rate are not valid for AP/AR module. Line number: " + lineEntity.LineNo + ".");
                                }
                                #endregion

                                #region Account Number
                                // An account number is required on every line; without one the
                                // else branch below rejects the document.
                                if (!string.IsNullOrWhiteSpace(line.AccountNumber))
                                {
                                    string Account = string.Empty;
                                    // The branch is chosen by substring match on the module, and
                                    // each branch then sets SelectedModule to its exact code.
                                    if (lineEntity.SelectedModule.Contains("GL"))
                                    {
                                        string lineAccount = (line.AccountNumber == null) ? "" : line.AccountNumber;
                                        // The account part and, when departments are enabled, the
                                        // department part are both taken from the same supplied
                                        // account string.
                                        string accountNumber = mSysFunctions.GetAccountNumber(lineAccount);
                                        int departmentNumber = 0;
                                        if (SystemVariables.PL_DepartmentsEnabled)
                                        {
                                            departmentNumber = mSysFunctions.GetDepartmentNumber(lineAccount);
                                        }
                                        lineEntity.UserData = null;
                                        lineEntity.SelectedModule = "GL";

                                        try
                                        {

                                            // Documents dated before the start of the current year
                                            // are resolved against last-year account data; all
                                            // others use current-year data. The same date test
                                            // repeats for departments, account class and the
                                            // contra account.
                                            if (journalEntryHelperEntity.Date < _mSysVariablesEntity.dteCurrentYearBegan)
                                            {
                                                AccountsLYEntity lastYearAccount = _journalEntryService.GetDataFromAccountsLY(true, isJELinked, accountNumber, homeCurrency, journalEntryHelperEntity.SelectedCurrencyCode);
                                                // When no account is found nothing is thrown here;
                                                // the local Account stays empty, so the line ends up
                                                // with an empty Account and an empty default
                                                // reference.
                                                if (lastYearAccount != null)
                                                {
                                                    lineEntity.Account = mSysFunctions.GetAccountNumberForDisplay(lastYearAccount.GLNumber, departmentNumber);
                                                    Account = mSysFunctions.GetAccountNumberForDisplay(lastYearAccount.GLNumber, departmentNumber);
                                                    lineEntity.Description = lastYearAccount.Desc;
                                                }
                                                else
                                                {
                                                    lineEntity.SelectedModule = "GL";
                                                }
                                            }
                                            else
                                            {
                                                AccountsEntity currentYearAccount = _journalEntryService.GetDataFromAccounts(true, isJELinked, accountNumber, homeCurrency, journalEntryHelperEntity.SelectedCurrencyCode);
                                                if (currentYearAccount != null)
                                                {
                                                    lineEntity.Account = mSysFunctions.GetAccountNumberForDisplay(currentYearAccount.GLNumber, departmentNumber);
                                                    Account = mSysFunctions.GetAccountNumberForDisplay(currentYearAccount.GLNumber, departmentNumber);
                                                    lineEntity.Description = currentYearAccount.Desc;
                                                }
                                            }
                                            
                                            int accountDepartment;
                                            // A department number taken from the account string
                                            // must exist for that account; a count below 1 rejects
                                            // the document.
                                            if (departmentNumber != 0)
                                            {
                                                if (journalEntryHelperEntity.Date < _mSysVariablesEntity.dteCurrentYearBegan)
                                                {
                                                    accountDepartment = _journalEntryService.GetCountFromAccountsDeptLY(accountNumber, departmentNumber);
                                                }
                                                else
                                                {
                                                    accountDepartment = _journalEntryService.GetCountFromAccountsDept(accountNumber, departmentNumber);
                                                }
                                                if (accountDepartment < 1)
                                                {
                                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Department number not found.");
                                                }
                                            }

                                            // The account class is read from the same year's table
                                            // as the account itself.
                                            try
                                            {
                                                if (journalEntryHelperEntity.Date < _mSysVariablesEntity.dteCurrentYearBegan)
                                                {
                                                    lineEntity.AccClass = _journalEntryService.GetAccClassFromAccountsLY(accountNumber);
                                                }
                                                else
                                                {
                                                    lineEntity.AccClass = _journalEntryService.GetAccClassFromAccounts(accountNumber);
                                                }
                                            }
                                            catch (Exception e5)
                                            {
                                                // A failed class lookup resets AccClass to 0 and
                                                // throws a message-less exception, which the
                                                // enclosing catch rewraps.
                                                lineEntity.AccClass = 0;
                                                throw new Palladium.Common.Helpers.InvalidUserOperationException();
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // Any failure inside the GL branch, including the
                                            // department check, reaches the caller as an
                                            // InvalidUserOperationException carrying the original
                                            // message.
                                            throw new Palladium.Common.Helpers.InvalidUserOperationException(e.Message);
                                        }

                                    }
                                    else if (lineEntity.SelectedModule.Contains("AP"))
                                    {
                                        string Account_AP = line.AccountNumber;
                                        lineEntity.UserData = null;
                                        lineEntity.SelectedModule = "AP";

                                        try
                                        {
                                            string vendorCurrency = homeCurrency;
                                            VendorEntity vendorDataByVendors = _journalEntryService.GetVendorDataByVendors(Account_AP);
                                            if (vendorDataByVendors != null)
                                            {
                                                lineEntity.Account = vendorDataByVendors.VendorName;
                                                Account = vendorDataByVendors.VendorName;
                                                lineEntity.Description = vendorDataByVendors.VendDesc;
                                                vendorCurrency = vendorDataByVendors.Currency;
                                            }
                                            lineEntity.LineComment = journalEntryHelperEntity.CommentText;
                                            // A vendor in the home currency clears the line
                                            // currency and zeroes its exchange and local amounts;
                                            // otherwise the line takes the vendor currency and the
                                            // document's exchange value.
                                            if (string.Compare(vendorCurrency, homeCurrency) == 0)
                                            {
                                                lineEntity.Currency = null;
                                                lineEntity.ExchangeValue = decimal.Zero;
                                                lineEntity.LocalAmount = decimal.Zero;
                                            }
                                            else
                                            {
                                                lineEntity.Currency = vendorCurrency;
                                                lineEntity.ExchangeValue = journalEntryHelperEntity.ExchangeValue;
                                            }
                                        }
                                        catch (Exception e2)
                                        {
                                            throw new Palladium.Common.Helpers.InvalidUserOperationException(e2.Message);
                                        }
                                    }
                                    else if (lineEntity.SelectedModule.Contains("AR"))
                                    {
                                        // AR lines mirror the AP branch, looking up customers
                                        // instead of vendors.
                                        string account_AR = line.AccountNumber;
                                        lineEntity.UserData = null;
                                        lineEntity.SelectedModule = "AR";
                                        try
                                        {
                                            // The customer currency starts as the system home
                                            // currency code and is replaced by the customer's own
                                            // currency when the customer is found.
                                            string customerCurrency = SystemVariables.PL_HomeCurrencyCode;
                                            CustomerEntity customerDataByCustomers = _journalEntryService.GetCustomerDataByCustomers(account_AR);
                                            if (customerDataByCustomers != null)
                                            {
                                                lineEntity.Account = customerDataByCustomers.CustomerName;
                                                Account = customerDataByCustomers.CustomerName;
                                                lineEntity.Description = customerDataByCustomers.Description;
                                                customerCurrency = customerDataByCustomers.Currency;
                                            }
                                            lineEntity.LineComment = journalEntryHelperEntity.CommentText;
                                            if (string.Compare(customerCurrency, homeCurrency) == 0)
                                            {
                                                lineEntity.Currency = null;
                                                lineEntity.ExchangeValue = decimal.Zero;
                                                lineEntity.LocalAmount = decimal.Zero;
                                            }
                                            else
                                            {
                                                lineEntity.Currency = customerCurrency;
                                                lineEntity.ExchangeValue = journalEntryHelperEntity.ExchangeValue;
                                            }
                                        }
                                        catch (Exception e3)
                                        {
                                            throw new Palladium.Common.Helpers.InvalidUserOperationException(e3.Message);
                                        }
                                    }
                                    // The account text gathered in whichever branch ran replaces
                                    // anything set before, so a line whose account was not found
                                    // ends with an empty Account.
                                    lineEntity.Account = Account;
                                    // The document number is the default line reference only when
                                    // an account was resolved; a Reference supplied on the line
                                    // replaces it further down.
                                    lineEntity.LineReference = string.IsNullOrEmpty(Account) ? string.Empty : journalEntryHelperEntity.DocumentNumber;
                                    lineEntity.LineComment = journalEntryHelperEntity.CommentText;
                                }
                                else
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Account Number for line " + lineEntity.LineNo + " is required.");
                                }
                                #endregion

                                #region Department
                                // The department is given by its description and may be at most 50
                                // characters.
                                if (!string.IsNullOrWhiteSpace(line.Department) && line.Department.Length > 50)
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for department is 50.");
                                }
                                int lineDepartment = 0;
                                if (!string.IsNullOrEmpty(line.Department))
                                {
                                    // The description is matched against strDesc and the first
                                    // matching intDept is taken; no match yields 0, which is
                                    // reported as an unknown department.
                                    lineDepartment = _dBContext
                                                    .Repository<Palladium.Model.tblDepartment>()
                                                    .Table()
                                                    .Where(dept => dept.strDesc == line.Department)
                                                    .Select(dept => dept.intDept)
                                                    .FirstOrDefault();
                                    if (lineDepartment == 0)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("Department not exists!");
                                    }
                                }
                                // Dept stays 0 when the line names no department.
                                lineEntity.Dept = lineDepartment;
                                #endregion

                                #region Reference
                                // A supplied reference of up to 200 characters overrides the
                                // default reference set from the document number.
                                if (!string.IsNullOrEmpty(line.Reference))
                                {
                                    if (line.Reference.Length > 200)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for reference is 200.");
                                    }
                                    lineEntity.LineReference = line.Reference;
                                }
                                #endregion

                                // A supplied line comment of up to 200 characters overrides the
                                // document comment copied onto the line earlier.
                                if (!string.IsNullOrEmpty(line.LineComment))
                                {
                                    if (line.LineComment.Length > 200)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for line comment is 200.");
                                    }
                                    lineEntity.LineComment = line.LineComment;
                                }
                                // Only GL lines get debit and credit values and add to the totals;
                                // for AP and AR lines the supplied Debit and Credit are not
                                // copied. Example: GL lines debit 100 and credit 100 balance,
                                // whatever amounts the AP/AR lines carry.
                                if (lineEntity.SelectedModule == "GL")
                                {
                                    lineEntity.DebitValue = line.Debit;
                                    debitTotal += line.Debit;
                                }
                                if (lineEntity.SelectedModule == "GL")
                                {
                                    lineEntity.CreditValue = line.Credit;
                                    creditTotal += line.Credit;
                                }
                                // A line may carry a debit or a credit but not both; negative
                                // values are not rejected by this check.
                                if (lineEntity.DebitValue > decimal.Zero && lineEntity.CreditValue > decimal.Zero)
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Line " + lineEntity.LineNo + " cannot have debit and credits.");
                                }

                                #region GL Contra Account
                                // The contra account is optional; when given, its account part is
                                // compared with the main account and then resolved in the
                                // year-appropriate table.
                                if (!string.IsNullOrWhiteSpace(line.GLAccountNumber))
                                {
                                    string contraAccount = line.GLAccountNumber;
                                    if (!string.IsNullOrEmpty(contraAccount))
                                    {
                                        string contraAccountNumber = mSysFunctions.GetAccountNumber(contraAccount);
                                        try
                                        {
                                            // Only GL lines are checked; a contra whose account
                                            // part equals the main account's account part is
                                            // rejected.
                                            if (lineEntity.SelectedModule.Contains("GL").Equals(true) && lineEntity.Account != null && string.Compare(contraAccountNumber, mSysFunctions.GetAccountNumber(lineEntity.Account)) == 0)
                                            {
                                                lineEntity.GLContaAccount = "";
                                                lineEntity.GLContraDescription = "";
                                                // The contra fields are cleared before throwing; the
                                                // catch just below rewraps the exception with the
                                                // same message.
                                                throw new Palladium.Common.Helpers.InvalidUserOperationException("GL Contra Account can't be the same as the Main GL Account.");
                                            }
                                        }
                                        catch (Exception e4)
                                        {
                                            throw new Palladium.Common.Helpers.InvalidUserOperationException(e4.Message);
                                        }
                                        int contraDepartmentNumber = 0;
                                        if (SystemVariables.PL_DepartmentsEnabled)
                                        {
                                            contraDepartmentNumber = mSysFunctions.GetDepartmentNumber(contraAccount);
                                        }
                                        try
                                        {
                                            // An unknown contra account does not fail the line;
                                            // both contra fields are simply set to empty strings.
                                            if (journalEntryHelperEntity.Date < _mSysVariablesEntity.dteCurrentYearBegan)
                                            {
                                                AccountsLYEntity dataFromAccountsLYForGLContaAccount = _journalEntryService.GetDataFromAccountsLYForGLContaAccount(isJELinked, contraAccountNumber);
                                                if (dataFromAccountsLYForGLContaAccount != null)
                                                {
                                                    lineEntity.GLContaAccount = mSysFunctions.GetAccountNumberForDisplay(dataFromAccountsLYForGLContaAccount.GLNumber, contraDepartmentNumber);
                                                    lineEntity.GLContraDescription = dataFromAccountsLYForGLContaAccount.Desc;
                                                }
                                                else
                                                {
                                                    lineEntity.GLContaAccount = "";
                                                    lineEntity.GLContraDescription = "";
                                                }
                                            }
                                            else
                                            {
                                                AccountsEntity dataFromAccountsForGLContaAccount = _journalEntryService.GetDataFromAccountsForGLContaAccount(isJELinked, contraAccountNumber);
                                                if (dataFromAccountsForGLContaAccount != null)
                                                {
                                                    lineEntity.GLContaAccount = mSysFunctions.GetAccountNumberForDisplay(dataFromAccountsForGLContaAccount.GLNumber, contraDepartmentNumber);
                                                    lineEntity.GLContraDescription = dataFromAccountsForGLContaAccount.Desc;
                                                }
                                                else
                                                {
                                                    lineEntity.GLContaAccount = "";
                                                    lineEntity.GLContraDescription = "";
                                                }
                                            }

                                            // The class lookup here is keyed by the display form
                                            // stored in GLContaAccount; unlike the main account, a
                                            // failure quietly sets the class to 0.
                                            try
                                            {
                                                if (journalEntryHelperEntity.Date < _mSysVariablesEntity.dteCurrentYearBegan)
                                                {
                                                    lineEntity.AccountClassContra = _journalEntryService.GetAccClassFromAccountsLYForGLContaAccount(lineEntity.GLContaAccount);
                                                }
                                                else
                                                {
                                                    lineEntity.AccountClassContra = _journalEntryService.GetAccClassFromAccountsForGLContaAccount(lineEntity.GLContaAccount);
                                                }
                                            }
                                            catch
                                            {
                                                lineEntity.AccountClassContra = 0;
                                            }

                                            // A department on the contra account must exist for
                                            // that account in the same year's table, just as for
                                            // the main account.
                                            if (contraDepartmentNumber != 0)
                                            {
                                                int contraAccountDepartment;
                                                if (journalEntryHelperEntity.Date < _mSysVariablesEntity.dteCurrentYearBegan)
                                                {
                                                    contraAccountDepartment = _journalEntryService.GetCountFromAccountsDeptLY(contraAccountNumber, contraDepartmentNumber);
                                                }
                                                else
                                                {
                                                    contraAccountDepartment = _journalEntryService.GetCountFromAccountsDept(contraAccountNumber, contraDepartmentNumber);
                                                }
                                                if (contraAccountDepartment < 1)
                                                {
                                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Department number not found.");
                                                }
                                            }
                                        }
                                        catch (Exception e5)
                                        {
                                            throw new Palladium.Common.Helpers.InvalidUserOperationException(e5.Message);
                                        }
                                    }
                                }
                                #endregion

                                // The tax-exclusive amount is copied only when positive, while the
                                // tax amount is copied as supplied, including zero.
                                decimal incExcAmount = line.AmountExcl;
                                if (incExcAmount > decimal.Zero)
                                {
                                    lineEntity.LineTotExc = incExcAmount;
                                }
                                lineEntity.LineTaxAmt = line.TaxAmount;
                                lineEntity.IsVerified = true;

                                // Each line shares the document's ModuleList instance rather than
                                // holding its own copy.
                                lineEntity.ModuleList = journalEntryHelperEntity.ModuleList;
                                journalEntryHelperEntity.EntriesList.Add(lineEntity);
                            } //for
                        } //if

                        LinkedAccountForSetUpGLService linkedAccountForSetUpGLService = null;
                        new LinkedAccountForSetUpGLService(journalEntryHelperEntity.Date, "");
                        // Linked accounts built for the year-start date supply the current-year
                        // earnings accounts; those built for the document date supply the
                        // transaction-side currency exchange, earnings and delivery advice
                        // accounts.
                        LinkedAccountForSetUpGLService currentYearLinkedAccounts = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
                        new LinkedAccountForSetUpGLService(journalEntryHelperEntity.Date, "");
                        GLEntryHelperEntity gLEntryHelperEntity = new GLEntryHelperEntity();
                        gLEntryHelperEntity.CurrencyCode = homeCurrency;
                        // InventoryFix is a fixed label passed through to the GL helper along with
                        // the home currency and user name.
                        gLEntryHelperEntity.InventoryFix = "Inventory Item";
                        gLEntryHelperEntity.CurrentUser = journalEntryHelperEntity.UserName;
                        gLEntryHelperEntity.LinkedAcctCY_CurrentEarnings = currentYearLinkedAccounts.CurrentEarnings;
                        gLEntryHelperEntity.LinkedAcctCY_RetainedEarnings = currentYearLinkedAccounts.RetainedEarnings;
                        linkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(journalEntryHelperEntity.Date, "");
                        if (gLEntryHelperEntity != null && linkedAccountForSetUpGLService != null)
                        {
                            gLEntryHelperEntity.LinkedAcctTrans_CurrencyExchange = linkedAccountForSetUpGLService.CurrencyExchange;
                            gLEntryHelperEntity.LinkedAcctTrans_CurrentEarnings = linkedAccountForSetUpGLService.CurrentEarnings;
                            gLEntryHelperEntity.LinkedAcctTrans_DeliveryAdvice = linkedAccountForSetUpGLService.DeliveryAdvice;
                        }
                        journalEntryHelperEntity.GLHelper = gLEntryHelperEntity;

                        // The default bank is used when the user is an admin, or when no account
                        // security rows exist at all, or when the default bank has no security
                        // rows; if it does have rows, the user needs one of them. Example: a
                        // non-admin user with no row for a secured default bank gets an empty
                        // AccountNumber.
                        LinkedAccountForSetUpGLService defaultBankLinkedAccounts = new LinkedAccountForSetUpGLService(journalEntryHelperEntity.Date, "");
                        bool canUseDefaultBank = false;
                        if (userDetails.IsAdmin)
                        {
                            canUseDefaultBank = true;
                        }
                        else if (_accountsSecService.GetTotalCountFromAccountSec() == 0)
                        {
                            canUseDefaultBank = true;
                        }
                        else if (defaultBankLinkedAccounts.DefaultBank == "" && journalEntryHelperEntity.UserName == "")
                        {
                            canUseDefaultBank = false;
                        }
                        else if (_accountsSecService.GetTotalCountFromAccountSecByGLNUmber(defaultBankLinkedAccounts.DefaultBank) > 0)
                        {
                            if (_accountsSecService.GetCountAccountSecByGLNUmberAndUserName(defaultBankLinkedAccounts.DefaultBank, journalEntryHelperEntity.UserName) > 0)
                            {
                                canUseDefaultBank = true;
                            }
                            else
                            {
                                canUseDefaultBank = false;
                            }
                        }
                        else
                        {
                            canUseDefaultBank = true;
                        }
                        if (canUseDefaultBank)
                        {
                            journalEntryHelperEntity.AccountNumber = defaultBankLinkedAccounts.DefaultBank;
                        }
                        else
                        {
                            journalEntryHelperEntity.AccountNumber = "";
                        }

                        // The paid-by choice starts as "On Account" and is replaced by the name of
                        // the last tender type flagged as an account tender.
                        string onAccountTender = "On Account";
                        List<string> tenderTypeNames = new List<string>();
                        ObservableCollection<TenderTypesEntity> tenderTypesEntity = new ObservableCollection<TenderTypesEntity>(_journalEntryService.GetTenderTypeDetails());
                        if (tenderTypesEntity != null && tenderTypesEntity.Count > 0)
                        {
                            for (int j = 0; j <= tenderTypesEntity.Count - 1; j++)
                            {
                                tenderTypeNames.Add(tenderTypesEntity[j].Name);
                                if (Convert.ToBoolean(tenderTypesEntity[j].IsAccount))
                                {
                                    onAccountTender = tenderTypesEntity[j].Name;
                                }
                            }
                        }

                        if (tenderTypeNames != null && tenderTypeNames.Count > 0)
                        {
                            // SelectedPaidBy is set only when that name appears among the tender
                            // types; otherwise it keeps whatever value the entity already had.
                            int onAccountIndex = tenderTypeNames.IndexOf(onAccountTender);
                            if (onAccountIndex >= 0)
                            {
                                journalEntryHelperEntity.SelectedPaidBy = tenderTypeNames[onAccountIndex];
                            }
                        }

                        // JournalID starts at 0 for a new entry.
                        journalEntryHelperEntity.JournalID = 0L;
                        // The balance test runs after every line has been mapped, so a line-level
                        // error is reported before an imbalance. Example: GL debits of 150 against
                        // GL credits of 100 reject the document.
                        if (debitTotal != creditTotal)
                        {  
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("This transaction is unbalanced. You cannot process unbalanced transactions.");
                        }

                        validDocumentList.Add(journalEntryHelperEntity);

                    }
                    catch (Exception ex)
                    {
                        // The entity was created at the start of the try, so the exception can be
                        // attached to it and the document is listed as invalid with its number.
                        journalEntryHelperEntity.ExceptionData = ex;
                        invalidDocumentList.Add(journalEntryHelperEntity);
                    }

                } //for 
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return validDocumentList;
        }

        /// <summary>
        /// The full module set offered to home-currency documents; foreign-currency documents get
        /// only "GL".
        /// </summary>
        private List<string> GetModuleList()
        {
            return new List<string> { "GL", "AP", "AR" };
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Formats a JE number as "JE-" followed by the number left-padded with zeros to nine
        /// digits. Example: 42 with no increment gives padding length 7 and "JE-000000042"; a
        /// number of nine or more digits gets no padding.
        /// </summary>
        private string GetNextDocNumber(long NextJENumber, long addIncrement = 0L)
        {
            NextJENumber += addIncrement;
            string padding = "";
            int paddingLength = 9 - NextJENumber.ToString().Length;
            for (int i = 1; i <= paddingLength; i++)
            {
                padding += "0";
            }
            return "JE-" + padding + Convert.ToString(NextJENumber);
        }
        #endregion

        #region Receipt And Payment Journal
        /// <summary>
        /// Posts receipt and payment journals through the cash-book service using the same pattern
        /// as JournalEntries: valid documents are processed and reported first, then documents
        /// rejected during mapping, with Success and Total counted the same way.
        /// </summary>
        public SoapDocumentResponse ReceiptAndPaymentJournal(List<ReceiptAndPaymentJournalDocument> documents)
        {
            SoapDocumentResponse response = new SoapDocumentResponse();
            response.Documents = new List<SoapDocumentResult>();
            try
            {
                Dictionary<String, String> errorCollection = new Dictionary<string, string>();
                List<CashBookBatchHelperEntity> invalidDocumentList;
                // Mapping validates each document and computes line tax; documents that fail are
                // returned in invalidDocumentList with their exception.
                var validDocuments = MapReceiptAndPaymentJournal(documents, out invalidDocumentList);
                string errors = string.Empty;
                int success = 0;

                foreach (var journalEntry in validDocuments)
                {
                    SoapDocumentResult soapDocumentResult = null;
                    try
                    {
                        // processCashBookBatch can signal failure through ExceptionData on the
                        // returned entity; it is rethrown so the catch below records a FAILED
                        // result.
                        CashBookBatchHelperEntity result = _cashBookBatchService.processCashBookBatch(journalEntry);
                        if (result != null)
                        {
                            if (result.ExceptionData != null)
                            {
                                throw result.ExceptionData;
                            }

                            success++;
                            soapDocumentResult = new SoapDocumentResult()
                            {
                                DocumentNumber = result.DocNumber,
                                Status = "SUCCESS",
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        soapDocumentResult = new SoapDocumentResult()
                        {
                            DocumentNumber = journalEntry.DocNumber,
                            Status = "FAILED",
                            ErrorMessage = ex.Message,
                        };
                    }
                    response.Documents.Add(soapDocumentResult);
                }

                // Documents that failed mapping follow the processed ones and report the message
                // of the exception saved during mapping.
                foreach (var invalidDocument in invalidDocumentList)
                {
                    SoapDocumentResult soapDocumentResult = new SoapDocumentResult()
                    {
                        DocumentNumber = invalidDocument.DocNumber,
                        Status = "FAILED",
                        ErrorMessage = invalidDocument.ExceptionData.Message
                    };
                    response.Documents.Add(soapDocumentResult);
                }
                response.Success = success;
                response.Total = validDocuments.Count + invalidDocumentList.Count;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return response;
        }

        /// <summary>
        /// Turns each ReceiptAndPaymentJournalDocument into a CashBookBatchHelperEntity for
        /// processCashBookBatch. The header is checked first (user, document number, date, bank
        /// account, comment, update method), then each payment line and each receipt line is
        /// validated against account, department and tax rules, and tax amounts are computed per
        /// line. A failure anywhere stores the exception on the entity and moves the document to
        /// the invalid list.
        /// </summary>
        public List<CashBookBatchHelperEntity> MapReceiptAndPaymentJournal(List<ReceiptAndPaymentJournalDocument> documents, out List<CashBookBatchHelperEntity> invalidDocumentList)
        {
            var currency = _objCurrencyService.GetCurrenciesADO().ToList();
            var homeCurrency = _objCommonService.GetHomeCurrency();

            // The company's department requirement for these journals; with the strict setting
            // every line must carry a department number.
            mEnums.PL_DepartmentReq departmentReq = (mEnums.PL_DepartmentReq)companyOptions.GLRPJDepartmentReq;
            // Read from companyOptions, so the options row loaded in the constructor must be
            // present for this method to proceed.
            bool isLinkedJE = companyOptions.JELinked;
            // These defaults live outside the document loop; when a line supplies its own tax code
            // it replaces the default, so later lines without a code, including lines of later
            // documents in the same call, use the last supplied code.
            string defaultTaxCodesPayments = _cashBookBatchService.GetDefCBPayments();
            string defaultTaxCodesReceipts = _cashBookBatchService.GetDefCBReceipts();
            List<CashBookBatchHelperEntity> validDocumentList = new List<CashBookBatchHelperEntity>();
            invalidDocumentList = new List<CashBookBatchHelperEntity>();
            try
            {
                foreach (ReceiptAndPaymentJournalDocument value in documents)
                {
                    CashBookBatchHelperEntity cashBookBatchHelperEntity = null;
                    try
                    {
                        cashBookBatchHelperEntity = new CashBookBatchHelperEntity();
                        cashBookBatchHelperEntity._isAdjustingEntry = false;
                        if (string.IsNullOrWhiteSpace(value.UserName))
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("User Name is required.");
                        }
                        UserEntity userDetails = _userService.GetUserDataByUserName(value.UserName);
                        if (userDetails == null)
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("User not exists!");
                        }
                        cashBookBatchHelperEntity.UserName = value.UserName;

                        // With no DocNo, the number comes from the JE number reported by the
                        // purchases service and is formatted as "JE-" plus nine zero-padded
                        // digits; that raw number is stored as nextJENumber.
                        if (string.IsNullOrEmpty(value.DocNo))
                        {
                            long docNumber = _objPurchasesService.GetNextDocNumbersPurchases().JENumber;
                            cashBookBatchHelperEntity.DocNumber = GetNextDocNumber(docNumber, 0);
                            cashBookBatchHelperEntity.nextJENumber = docNumber;
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(value.DocNo) && value.DocNo.Length > 50)
                            {
                                throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for document number is 50.");
                            }
                            cashBookBatchHelperEntity.DocNumber = value.DocNo;
                            try
                            {
                                // As for journal entries, the first three characters are dropped
                                // and the rest must parse as a whole number, otherwise the
                                // document is rejected.
                                cashBookBatchHelperEntity.nextJENumber = Convert.ToInt64(value.DocNo.Substring(3));
                            }
                            catch (Exception e)
                            {
                                throw new Palladium.Common.Helpers.InvalidUserOperationException("Unable to get next JE Number. Please check provided document number.");
                            }
                        }

                        DateTime extractedDate;
                        // An unparsable date or DateTime.MinValue is treated as missing.
                        if (!DateTime.TryParse(Convert.ToString(value.DocDate), out extractedDate) || value.DocDate == DateTime.Parse("0001-01-01"))
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("Document Date is required.");
                        }
                        cashBookBatchHelperEntity.DtpDate = extractedDate;

                        // The bank or cash account is mandatory and must resolve through
                        // GetAccountDetailsForGLNumber; its description is copied for display.
                        if (!string.IsNullOrEmpty(value.AccountNumber))
                        {
                            cashBookBatchHelperEntity.Account = value.AccountNumber;

                            AccountEntity accountDetails = _accountsService.GetAccountDetailsForGLNumber(cashBookBatchHelperEntity.Account);
                            if (accountDetails == null)
                            {
                                throw new Palladium.Common.Helpers.InvalidUserOperationException(string.Format("Specified Account({0}) not found", cashBookBatchHelperEntity.Account));
                            }
                            cashBookBatchHelperEntity.AccountDesc = accountDetails.Description;
                        }
                        else
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("Account Number  is required.");
                        }

                        if (string.IsNullOrWhiteSpace(value.Comment))
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("Comment is required.");
                        }
                        // The comment is required and limited to 200 characters.
                        if (value.Comment.Length > 200)
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for comment is 200.");
                        }
                        cashBookBatchHelperEntity.Comment = value.Comment;

                        // The supplied currency code is only length-checked; the batch currency is
                        // taken from the account through GetCurrency and matched against the
                        // currency list loaded at the start.
                        if (!string.IsNullOrEmpty(value.CurrencyCode) && value.CurrencyCode.Length > 3)
                        {
                            throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for currency code is 3.");
                        }
                        string currencycode = _objReceiptsService.GetCurrency(cashBookBatchHelperEntity.Account);
                        // FirstOrDefault leaves SelectedCurrencyCodeCombo null when the account's
                        // currency is not in that list, and the exchange block below is then
                        // skipped.
                        cashBookBatchHelperEntity.SelectedCurrencyCodeCombo = currency.FirstOrDefault(x => x.CurrencyCode == currencycode);

                        if (cashBookBatchHelperEntity.SelectedCurrencyCodeCombo != null && !string.IsNullOrEmpty(cashBookBatchHelperEntity.SelectedCurrencyCodeCombo.CurrencyCode))
                        {
                            // Home currency gives a rate of 1; a foreign currency takes the rate
                            // for the document date, and a null rate string leaves ExchangeValue
                            // unchanged.
                            if (string.Compare(cashBookBatchHelperEntity.SelectedCurrencyCodeCombo.CurrencyCode, homeCurrency) == 0)
                            {
                                cashBookBatchHelperEntity.ExchangeValue = decimal.One;
                            }
                            else
                            {
                                string exchangeRateToday = _objCommonService.GetExchangeRate(cashBookBatchHelperEntity.SelectedCurrencyCodeCombo.CurrencyCode, cashBookBatchHelperEntity.DtpDate);
                                cashBookBatchHelperEntity.ExchangeValue = exchangeRateToday != null ? Convert.ToDecimal(exchangeRateToday) : cashBookBatchHelperEntity.ExchangeValue;
                            }
                        }

                        // Only the two exact strings are accepted (the comparison is
                        // case-sensitive); a blank value defaults to "Update Bank in Detail".
                        if (!string.IsNullOrWhiteSpace(value.UpdateMethod))
                        {
                            string[] updateMethods = new string[] { "Update Bank in Detail", "Update Bank in Summary" };
                            if (value.UpdateMethod != updateMethods[0] && value.UpdateMethod != updateMethods[1])
                            {
                                throw new Palladium.Common.Helpers.InvalidUserOperationException("Update Method should be either 'Update Bank in Detail' or 'Update Bank in Summary'.");
                            }
                            cashBookBatchHelperEntity.SelectedUpdateBankItem = value.UpdateMethod;
                        }
                        else
                        {
                            cashBookBatchHelperEntity.SelectedUpdateBankItem = "Update Bank in Detail";
                        }

                        // As for journal entries, tax code sets are loaded over a fresh connection
                        // per document: sales codes serve receipts and purchase codes serve
                        // payments, and the connection is closed if still open.
                        ManageConnectionString manageConnectionString = new ManageConnectionString();
                        System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(manageConnectionString.GetConnection(""));
                        clTaxCodes taxCodesReceipts = new clTaxCodes(modTxFunctions.PL_TaxType.PL_Sales, ref sqlConnection);
                        clTaxCodes taxCodesPayments = new clTaxCodes(modTxFunctions.PL_TaxType.PL_Purchases, ref sqlConnection);
                        if (sqlConnection.State != 0)
                        {
                            sqlConnection.Close();
                        }
                        cashBookBatchHelperEntity.oTaxCodesPayments = taxCodesPayments;
                        cashBookBatchHelperEntity.oTaxCodesReceipts = taxCodesReceipts;

                        // One exemption object per side is shared by every tax line of this
                        // document.
                        clTaxExemptions receiptTaxExemptions = new clTaxExemptions();
                        clTaxExemptions paymentTaxExemptions = new clTaxExemptions();

                        decimal paymentDebitTotal = decimal.Zero;
                        decimal paymentCreditTotal = decimal.Zero;
                        decimal PaymentTaxTotal = decimal.Zero;
                        // Payment lines are mapped only when present; each must name an existing
                        // account and a non-zero amount, and tax is computed per line when tax is
                        // set up.
                        if (value.PaymentLines != null && value.PaymentLines.Any())
                        {
                            List<AccountPaymentEntity> lineEntities = new List<AccountPaymentEntity>();
                            for (int lineNum = 0; lineNum < value.PaymentLines.Count; lineNum++)
                            {
                                RPJLine line = value.PaymentLines.ElementAt(lineNum);
                                AccountPaymentEntity lineEntity = new AccountPaymentEntity();
                                if (!string.IsNullOrEmpty(line.AccountNumber))
                                {

                                    string displayAccount = string.Empty;
                                    string AccountNumber = line.AccountNumber;
                                    // The parsed Int16 values are discarded; the calls matter only
                                    // because a leading part that is not a number, or lies outside
                                    // -32768 to 32767, throws and fails the document.
                                    string glNumber = (AccountNumber == null) ? "" : mSysFunctions.GetAccountNumber(AccountNumber);
                                    if (!string.IsNullOrEmpty(glNumber))
                                    {
                                        if (glNumber.Contains("-"))
                                        {
                                            Convert.ToInt16(glNumber.Split('-')[0]);
                                        }
                                        else
                                        {
                                            Convert.ToInt16(glNumber);
                                        }
                                    }
                                    // The department is read from the supplied account string
                                    // whether or not departments are enabled system-wide.
                                    int iDepartmentNumber = 0;
                                    if (AccountNumber != null)
                                    {
                                        iDepartmentNumber = mSysFunctions.GetDepartmentNumber(AccountNumber);
                                    }
                                    else
                                    {
                                        iDepartmentNumber = 0;
                                    }

                                    // Under the strict requirement a line without a department
                                    // number rejects the whole document.
                                    if (departmentReq == mEnums.PL_DepartmentReq.PL_DepartmentReq_Strict && iDepartmentNumber == 0)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("Your System Administrator Has Determined That Department Cannot Be Left Blank for any Account. Please Select The Appropriate Department And Try Again.");
                                    }

                                    AccountPaymentEntity accountDetails;
                                    // As elsewhere, a document date before the current year start
                                    // selects last-year account data; the account currency found
                                    // above is passed along with the home currency.
                                    if (cashBookBatchHelperEntity.DtpDate < _mSysVariablesEntity.dteCurrentYearBegan)
                                    {
                                        accountDetails = _cashBookBatchService.GetLastYearAccountDetail(isLinkedJE, glNumber, homeCurrency, cashBookBatchHelperEntity.SelectedCurrencyCodeCombo.CurrencyCode);
                                    }
                                    else
                                    {
                                        accountDetails = _cashBookBatchService.GetCurrentYearAccountDetail(isLinkedJE, glNumber, homeCurrency, cashBookBatchHelperEntity.SelectedCurrencyCodeCombo.CurrencyCode);
                                    }

                                    if (accountDetails != null)
                                    {
                                        // The display form combines the found account with the
                                        // line's department; Account holds the raw account only
                                        // until it is replaced by this display form below.
                                        displayAccount = mSysFunctions.GetAccountNumberForDisplay(accountDetails.Account, iDepartmentNumber);
                                        lineEntity.Account = accountDetails.Account;
                                        lineEntity.Description = accountDetails.Description;
                                    }
                                    else
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException($"Payments Line {lineNum + 1} : The specified account number does not exist.");
                                    }

                                    if (iDepartmentNumber != 0)
                                    {
                                        if (_cashBookBatchService.GetAccountDepartmentCount(cashBookBatchHelperEntity.DtpDate < _mSysVariablesEntity.dteCurrentYearBegan, glNumber, iDepartmentNumber) < 1)
                                        {
                                            throw new Palladium.Common.Helpers.InvalidUserOperationException("Department number not found.");
                                        }
                                    }

                                    // Each line starts with the document number as its reference,
                                    // the document comment as its comment and zero amounts;
                                    // supplied values override them below.
                                    lineEntity.Reference = cashBookBatchHelperEntity.DocNumber;
                                    lineEntity.LineComment = cashBookBatchHelperEntity.Comment;
                                    lineEntity.LineAmount = decimal.Zero;
                                    lineEntity.Tax = decimal.Zero;
                                    lineEntity.Total = decimal.Zero;
                                    lineEntity.Account = displayAccount;
                                }
                                else
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Account Number for line " + (lineNum + 1).ToString() + " is required.");
                                }
                                
                                if (!string.IsNullOrEmpty(line.Reference))
                                {
                                    if (line.Reference.Length > 200)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for reference is 200.");
                                    }
                                    lineEntity.Reference = line.Reference;
                                }
                                if (!string.IsNullOrEmpty(line.LineComment))
                                {
                                    if (line.LineComment.Length > 200)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for line comment is 200.");
                                    }
                                    lineEntity.LineComment = line.LineComment;
                                }
                                // Tax codes are limited to three characters.
                                if (!string.IsNullOrEmpty(line.TaxCode) && line.TaxCode.Length > 3)
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for line tax code is 3.");
                                }
                                
                                if (!string.IsNullOrEmpty(line.TaxCode))
                                {
                                    try
                                    {
                                        // UpdatePaymentTaxCodes is called with the supplied code,
                                        // and any failure is reported with the 1-based line
                                        // number. On success the code also becomes the new default
                                        // for later payment lines.
                                        _cashBookBatchService.UpdatePaymentTaxCodes(line.TaxCode);
                                        lineEntity.TaxCode = (defaultTaxCodesPayments = line.TaxCode);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException($"Payment Line {lineNum + 1} : {ex.Message}");

                                    }
                                }
                                // Whether or not this line supplied a code, it ends up with the
                                // current default, which equals its own code when one was given.
                                lineEntity.TaxCode = defaultTaxCodesPayments;

                                clTaxExemptions clTaxExemptions = new clTaxExemptions();
                                
                                // When payment tax is set up, a clTaxLine is attached to compute
                                // the line's tax; otherwise the line gets an empty tax code and no
                                // tax object, so no tax is calculated.
                                if (!taxCodesPayments.TaxNotSetup)
                                {
                                    lineEntity.TaxCode = defaultTaxCodesPayments;
                                    clTaxLine tax = new clTaxLine(ref taxCodesPayments, ref paymentTaxExemptions, ref clTaxExemptions);
                                    tax.InputTaxCode = defaultTaxCodesPayments;
                                    lineEntity.TaxObject = tax;
                                }
                                else
                                {
                                    lineEntity.TaxCode = string.Empty;
                                }
                                
                                // A zero amount is rejected, and a negative amount is stored as
                                // its absolute value, so -250 and 250 both give a line amount of
                                // 250.
                                if (line.Amount == decimal.Zero)
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Amount is required.");
                                }
                                lineEntity.LineAmount = line.Amount;
                                if (line.Amount < decimal.Zero)
                                {
                                    lineEntity.LineAmount = line.Amount * decimal.MinusOne;
                                }
                                lineEntity.Total = lineEntity.LineAmount;
                                // This running total adds the entered amount before tax is split
                                // out.
                                paymentDebitTotal += lineEntity.LineAmount;

                                clTaxLine clTaxLine = (clTaxLine)lineEntity.TaxObject;
                                if (clTaxLine != null)
                                {
                                    // The line's tax code must exist in the payment tax set or the
                                    // document is rejected. When the tax line reports a valid
                                    // result, LineAmount becomes the subtotal and Tax and Total
                                    // come from the tax calculation; otherwise the entered amount
                                    // stays as both LineAmount and Total with zero tax.
                                    if (taxCodesPayments.CodeExists(lineEntity.TaxCode))
                                    {
                                        clTaxLine.InputLineAmount = lineEntity.LineAmount;
                                        clTaxLine.InputTaxCode = lineEntity.TaxCode;
                                        if (!clTaxLine.LineNotValid)
                                        {
                                            lineEntity.LineAmount = clTaxLine.ReturnSubTotal();
                                            lineEntity.Tax = clTaxLine.ReturnTotalTax();
                                            lineEntity.Total = clTaxLine.ReturnTotal();
                                        }
                                    }
                                    else
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException($"Payment Line {lineNum + 1} : Tax Code not found.");
                                    }
                                }
                                PaymentTaxTotal += lineEntity.Tax;
                                // Line totals after tax are summed here, and the batch Credit is
                                // later computed from the same Total values.
                                paymentCreditTotal += lineEntity.Total;
                                lineEntities.Add(lineEntity);
                            }
                            cashBookBatchHelperEntity.AccountPaymentEntities = new ObservableCollection<AccountPaymentEntity>(lineEntities);
                        }
                        
                        decimal receiptDebitTotal = decimal.Zero;
                        decimal receiptCreditTotal = decimal.Zero;
                        decimal ReceiptTaxTotal = decimal.Zero;
                        // Receipt lines go through the same steps as payment lines, using the
                        // receipt tax codes, the receipt exemption object and the receipt default
                        // tax code.
                        if (value.ReceiptLines != null && value.ReceiptLines.Any())
                        {
                            List<AccountPaymentEntity> receiptLineEntities = new List<AccountPaymentEntity>();
                            for (int lineNum = 0; lineNum < value.ReceiptLines.Count; lineNum++)
                            {
                                RPJLine receiptLine = value.ReceiptLines.ElementAt(lineNum);
                                AccountPaymentEntity receiptLineEntity = new AccountPaymentEntity();
                                if (!string.IsNullOrEmpty(receiptLine.AccountNumber))
                                {

                                    string displayAccount = string.Empty;
                                    string AccountNumber = receiptLine.AccountNumber;
                                    string glNumber = (AccountNumber == null) ? "" : mSysFunctions.GetAccountNumber(AccountNumber);
                                    if (!string.IsNullOrEmpty(glNumber))
                                    {
                                        if (glNumber.Contains("-"))
                                        {
                                            Convert.ToInt16(glNumber.Split('-')[0]);
                                        }
                                        else
                                        {
                                            Convert.ToInt16(glNumber);
                                        }
                                    }
                                    int iDepartmentNumber = 0;
                                    if (AccountNumber != null)
                                    {
                                        iDepartmentNumber = mSysFunctions.GetDepartmentNumber(AccountNumber);
                                    }
                                    else
                                    {
                                        iDepartmentNumber = 0;
                                    }

                                    if (departmentReq == mEnums.PL_DepartmentReq.PL_DepartmentReq_Strict && iDepartmentNumber == 0)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("Your System Administrator Has Determined That Department Cannot Be Left Blank for any Account. Please Select The Appropriate Department And Try Again.");
                                    }

                                    AccountPaymentEntity accountDetails;
                                    if (cashBookBatchHelperEntity.DtpDate < _mSysVariablesEntity.dteCurrentYearBegan)
                                    {
                                        accountDetails = _cashBookBatchService.GetLastYearAccountDetail(isLinkedJE, glNumber, homeCurrency, cashBookBatchHelperEntity.SelectedCurrencyCodeCombo.CurrencyCode);
                                    }
                                    else
                                    {
                                        accountDetails = _cashBookBatchService.GetCurrentYearAccountDetail(isLinkedJE, glNumber, homeCurrency, cashBookBatchHelperEntity.SelectedCurrencyCodeCombo.CurrencyCode);
                                    }

                                    if (accountDetails != null)
                                    {
                                        displayAccount = mSysFunctions.GetAccountNumberForDisplay(accountDetails.Account, iDepartmentNumber);
                                        receiptLineEntity.Account = accountDetails.Account;
                                        receiptLineEntity.Description = accountDetails.Description;
                                    }
                                    else
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException($"Payments Line {lineNum + 1} : The specified account number does not exist.");
                                    }

                                    if (iDepartmentNumber != 0)
                                    {
                                        if (_cashBookBatchService.GetAccountDepartmentCount(cashBookBatchHelperEntity.DtpDate < _mSysVariablesEntity.dteCurrentYearBegan, glNumber, iDepartmentNumber) < 1)
                                        {
                                            throw new Palladium.Common.Helpers.InvalidUserOperationException("Department number not found.");
                                        }
                                    }

                                    receiptLineEntity.Reference = cashBookBatchHelperEntity.DocNumber;
                                    receiptLineEntity.LineComment = cashBookBatchHelperEntity.Comment;
                                    receiptLineEntity.LineAmount = decimal.Zero;
                                    receiptLineEntity.Tax = decimal.Zero;
                                    receiptLineEntity.Total = decimal.Zero;
                                    receiptLineEntity.Account = displayAccount;
                                }
                                else
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Account Number for line " + (lineNum + 1).ToString() + " is required.");
                                }
                                if (!string.IsNullOrEmpty(receiptLine.Reference))
                                {
                                    if (receiptLine.Reference.Length > 200)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for reference is 200.");
                                    }
                                    receiptLineEntity.Reference = receiptLine.Reference;
                                }
                                if (!string.IsNullOrEmpty(receiptLine.LineComment))
                                {
                                    if (receiptLine.LineComment.Length > 200)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for line comment is 200.");
                                    }
                                    receiptLineEntity.LineComment = receiptLine.LineComment;
                                }
                                if (!string.IsNullOrEmpty(receiptLine.TaxCode) && receiptLine.TaxCode.Length > 3)
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("The max length for line tax code is 3.");
                                }

                                if (!string.IsNullOrEmpty(receiptLine.TaxCode))
                                {
                                    try
                                    {
                                        // A supplied receipt tax code is passed to
                                        // UpdateReceiptsTaxCodes and becomes the new receipt
                                        // default, carrying over to later receipt lines and later
                                        // documents in this call.
                                        _cashBookBatchService.UpdateReceiptsTaxCodes(receiptLine.TaxCode);
                                        receiptLineEntity.TaxCode = (defaultTaxCodesReceipts = receiptLine.TaxCode);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException($"Payment Line {lineNum + 1} : {ex.Message}");
                                    }
                                }
                                receiptLineEntity.TaxCode = defaultTaxCodesReceipts;

                                clTaxExemptions clTaxExemptions = new clTaxExemptions();
                                
                                if (!taxCodesReceipts.TaxNotSetup)
                                {
                                    receiptLineEntity.TaxCode = defaultTaxCodesReceipts;
                                    clTaxLine tax = new clTaxLine(ref taxCodesReceipts, ref receiptTaxExemptions, ref clTaxExemptions);
                                    tax.InputTaxCode = defaultTaxCodesReceipts;
                                    receiptLineEntity.TaxObject = tax;
                                }
                                else
                                {
                                    receiptLineEntity.TaxCode = string.Empty;
                                }

                                // As on the payment side, zero is rejected and a negative amount
                                // is made positive.
                                if (receiptLine.Amount == decimal.Zero)
                                {
                                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Amount is required.");
                                }
                                receiptLineEntity.LineAmount = receiptLine.Amount;
                                if (receiptLine.Amount < decimal.Zero)
                                {
                                    receiptLineEntity.LineAmount = receiptLine.Amount * decimal.MinusOne;
                                }
                                receiptLineEntity.Total = receiptLineEntity.LineAmount;
                                receiptDebitTotal += receiptLineEntity.LineAmount;

                                clTaxLine clTaxLine = (clTaxLine)receiptLineEntity.TaxObject;
                                if (clTaxLine != null)
                                {
                                    // The code must exist in the receipt tax set; a valid tax line
                                    // replaces the amount with the subtotal and fills Tax and
                                    // Total.
                                    if (taxCodesReceipts.CodeExists(receiptLineEntity.TaxCode))
                                    {
                                        clTaxLine.InputLineAmount = receiptLineEntity.LineAmount;
                                        clTaxLine.InputTaxCode = receiptLineEntity.TaxCode;
                                        if (!clTaxLine.LineNotValid)
                                        {
                                            receiptLineEntity.LineAmount = clTaxLine.ReturnSubTotal();
                                            receiptLineEntity.Tax = clTaxLine.ReturnTotalTax();
                                            receiptLineEntity.Total = clTaxLine.ReturnTotal();
                                        }
                                    }
                                    else
                                    {
                                        throw new Palladium.Common.Helpers.InvalidUserOperationException($"Payment Line {lineNum + 1} : Tax Code not found.");
                                    }
                                }
                                ReceiptTaxTotal += receiptLineEntity.Tax;
                                receiptCreditTotal += receiptLineEntity.Total;
                                receiptLineEntities.Add(receiptLineEntity);
                            }
                            cashBookBatchHelperEntity.AccountReceiptEntities = new ObservableCollection<AccountPaymentEntity>(receiptLineEntities);
                        }


                        LinkedAccountForSetUpGLService linkedAccountForSetUpGLService = null;
                        new LinkedAccountForSetUpGLService(cashBookBatchHelperEntity.DtpDate, "");
                        // The linked accounts are gathered exactly as for journal entries:
                        // year-start accounts for current-year earnings, document-date accounts
                        // for the transaction-side links.
                        LinkedAccountForSetUpGLService currentYearLinkedAccounts = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
                        new LinkedAccountForSetUpGLService(cashBookBatchHelperEntity.DtpDate, "");
                        GLEntryHelperEntity gLEntryHelperEntity = new GLEntryHelperEntity();
                        gLEntryHelperEntity.CurrencyCode = homeCurrency;
                        gLEntryHelperEntity.InventoryFix = "Inventory Item";
                        gLEntryHelperEntity.CurrentUser = cashBookBatchHelperEntity.UserName;
                        gLEntryHelperEntity.LinkedAcctCY_CurrentEarnings = currentYearLinkedAccounts.CurrentEarnings;
                        gLEntryHelperEntity.LinkedAcctCY_RetainedEarnings = currentYearLinkedAccounts.RetainedEarnings;
                        linkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(cashBookBatchHelperEntity.DtpDate, "");
                        if (gLEntryHelperEntity != null && linkedAccountForSetUpGLService != null)
                        {
                            gLEntryHelperEntity.LinkedAcctTrans_CurrencyExchange = linkedAccountForSetUpGLService.CurrencyExchange;
                            gLEntryHelperEntity.LinkedAcctTrans_CurrentEarnings = linkedAccountForSetUpGLService.CurrentEarnings;
                            gLEntryHelperEntity.LinkedAcctTrans_DeliveryAdvice = linkedAccountForSetUpGLService.DeliveryAdvice;
                        }
                        cashBookBatchHelperEntity.glHelper = gLEntryHelperEntity;

                        // Debit is the sum of receipt line totals and Credit the sum of payment
                        // line totals, both after tax. Example: receipts of 115 and 230 with
                        // payments of 100 give Debit 345 and Credit 100.
                        decimal Receiptsdebit = 0;
                        decimal Paymentscredit = 0;
                        for (int i = 0; i < cashBookBatchHelperEntity.AccountReceiptEntities.Count; i++)
                        {
                            Receiptsdebit += cashBookBatchHelperEntity.AccountReceiptEntities.ElementAt(i).Total;
                        }
                        for (int i = 0; i < cashBookBatchHelperEntity.AccountPaymentEntities.Count; i++)
                        {
                            Paymentscredit += cashBookBatchHelperEntity.AccountPaymentEntities.ElementAt(i).Total;
                        }

                        cashBookBatchHelperEntity.Debit = Receiptsdebit;
                        cashBookBatchHelperEntity.Credit = Paymentscredit;

                        // A new GUID is generated per document and stored in tempGuid.
                        cashBookBatchHelperEntity.tempGuid = Guid.NewGuid().ToString();
                        cashBookBatchHelperEntity._isProjPayNotAllocAll = false;
                        cashBookBatchHelperEntity._isProjRecNotAllocAll = false;
                        cashBookBatchHelperEntity.IsRollBack = false;
                        cashBookBatchHelperEntity.journalID = 0L;
                        validDocumentList.Add(cashBookBatchHelperEntity);
                    }
                    catch (Exception ex)
                    {
                        cashBookBatchHelperEntity.ExceptionData = ex;
                        invalidDocumentList.Add(cashBookBatchHelperEntity);
                    }
                } //for

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return validDocumentList;
        }
        #endregion

        #region GetGeneralLedgerBalance
        /// <summary>
        /// Validates the filter, then for each account line runs three stored procedures: account
        /// balance and type, journal sum before the AsAt date, and the transaction list. It emits a
        /// "Balance Forward" row followed by one row per transaction carrying a running balance,
        /// and the rows of all accounts are appended to one list in account-line order.
        /// </summary>
        public IEnumerable<GeneralLedgerBalanceResult> GetGeneralLedgerBalance(GeneralLedgerFilter generalLedgerFilter)
        {
            var balanceResult = new List<GeneralLedgerBalanceResult>();
            try
            {
                // Validation throws on the first problem, so no procedure runs for a filter that
                // fails any check.
                MapGeneralLedgerBalanceFields(generalLedgerFilter);

                decimal runningBalance = default(decimal);
                foreach (var item in generalLedgerFilter.AccountLines)
                {
                    #region GetAccountBalanceAndType
                    // The shared _dBContext is reconfigured for each procedure: set the name, call
                    // CreateParameters, add the parameters, then execute.
                    _dBContext.ProcedureName = "GetAccountBalanceAndType";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQAcct", item.AccountNumber);
                    _dBContext.AddParameters("Options", generalLedgerFilter.Options);
                    var accountBalanceAndType = _dBContext
                                    .ExecWithStoreProcedure<AccountBalanceAndType>(_dBContext.GetExecuteSqlCommand(),
                                                                _dBContext.Parameters.ToArray())
                                                                .FirstOrDefault();

                    #endregion

                    #region GetOpenBalance
                    // Returns the sum of journals for the account dated before AsAt, which is
                    // added to the stored opening balance below.
                    _dBContext.ProcedureName = "GetJournalSumBeforeDate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQAcct", item.AccountNumber);
                    _dBContext.AddParameters("SQStart", generalLedgerFilter.AsAt);
                    _dBContext.AddParameters("Options", generalLedgerFilter.Options);
                    var openBalance = _dBContext
                                    .ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(),
                                                                _dBContext.Parameters.ToArray())
                                                                .FirstOrDefault();
                    #endregion

                    #region GetGeneralLedgerTransactions
                    _dBContext.ProcedureName = "GetGeneralLedgerTransactions";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Options", generalLedgerFilter.Options);
                    _dBContext.AddParameters("SQAcct", item.AccountNumber);
                    _dBContext.AddParameters("SQStart", generalLedgerFilter.AsAt);
                    // SQModule is fixed at 0; the remaining parameters come straight from the
                    // filter.
                    _dBContext.AddParameters("SQModule", 0);
                    _dBContext.AddParameters("UnallocTransactions", generalLedgerFilter.UnallocTransactions);
                    _dBContext.AddParameters("OptJournalRange", generalLedgerFilter.OptJournalRange);
                    _dBContext.AddParameters("SQJourStart", generalLedgerFilter.JourIDStart);
                    _dBContext.AddParameters("SQJourEnd", generalLedgerFilter.JourIDEnd);
                    _dBContext.AddParameters("SortedBy", generalLedgerFilter.SortedBy);
                    var generalLedgerTransactions = _dBContext
                                    .ExecWithStoreProcedure<GeneralLedgerTransactions>(_dBContext.GetExecuteSqlCommand(),
                                                                _dBContext.Parameters.ToArray())
                                                                .ToList();
                    #endregion

                    #region Populate List
                    // The balance-forward amount is the account's stored opening balance plus
                    // journals before AsAt. Example: 1000 plus 250 gives 1250.
                    runningBalance = accountBalanceAndType.OpenBalance + openBalance;

                    var generalLedgerBalanceResult = new GeneralLedgerBalanceResult();
                    generalLedgerBalanceResult.Group = 0;
                    generalLedgerBalanceResult.AcctType = Convert.ToString(accountBalanceAndType.AccType);
                    generalLedgerBalanceResult.Account = item.AccountNumber;
                    generalLedgerBalanceResult.Description = item.AccountName;
                    // Both the balance-forward row and each transaction row carry the AsAt date
                    // converted to a string rather than a date from the transaction.
                    generalLedgerBalanceResult.Date = Convert.ToString(generalLedgerFilter.AsAt);
                    generalLedgerBalanceResult.Comment = "Balance Forward";
                    generalLedgerBalanceResult.Source = " ";
                    generalLedgerBalanceResult.Journal = "0";
                    generalLedgerBalanceResult.Debits = "0";
                    generalLedgerBalanceResult.Credits = "0";
                    generalLedgerBalanceResult.Amount = Convert.ToString(runningBalance);
                    balanceResult.Add(generalLedgerBalanceResult);

                    int count = 0;
                    foreach (var jurl in generalLedgerTransactions)
                    {
                        generalLedgerBalanceResult = new GeneralLedgerBalanceResult();
                        generalLedgerBalanceResult.Group = 0;
                        generalLedgerBalanceResult.AcctType = Convert.ToString(accountBalanceAndType.AccType);
                        generalLedgerBalanceResult.Account = item.AccountNumber;
                        generalLedgerBalanceResult.Description = item.AccountName;
                        generalLedgerBalanceResult.Date = Convert.ToString(generalLedgerFilter.AsAt);
                        generalLedgerBalanceResult.Comment = jurl.Comment;
                        generalLedgerBalanceResult.Source = jurl.Source;
                        // The Journal column of transaction rows is filled with the account name.
                        generalLedgerBalanceResult.Journal = item.AccountName;

                        // The first transaction sets the running balance to that row's Amount
                        // instead of adding to the balance forward; each later row adds its debits
                        // minus its credits. Example: a first Amount of 1300 followed by debit 50
                        // and credit 20 gives 1300 then 1330.
                        if (count == 0)
                        {
                            runningBalance = Convert.ToDecimal(jurl.Amount);
                        }
                        else
                        {
                            runningBalance += Convert.ToDecimal(jurl.Debits) - Convert.ToDecimal(jurl.Credits);
                        }
                        generalLedgerBalanceResult.Debits = Convert.ToString(jurl.Debits);
                        generalLedgerBalanceResult.Credits = Convert.ToString(jurl.Credits);
                        generalLedgerBalanceResult.Amount = Convert.ToString(runningBalance);

                        balanceResult.Add(generalLedgerBalanceResult);
                        count++;
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                balanceResult = new List<GeneralLedgerBalanceResult>();
                throw ex;
            }

            return balanceResult;


        }

        /// <summary>
        /// Only validates the balance filter and throws InvalidUserOperationException at the first
        /// failure; nothing on the filter is changed. It requires Options, SortedBy, a non-empty
        /// AsAt, an existing active header account and an account name, and then for each account
        /// line an existing, active account.
        /// </summary>
        public void MapGeneralLedgerBalanceFields(GeneralLedgerFilter generalLedgerFilter)
        {
            try
            {
                if (string.IsNullOrEmpty(generalLedgerFilter.Options))
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Options required.");
                }

                if (string.IsNullOrEmpty(generalLedgerFilter.SortedBy))
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("SortedBy required.");
                }

                // The string form of AsAt is empty only when AsAt is null, since Convert.ToString
                // returns an empty string for a null argument.
                if (string.IsNullOrEmpty(Convert.ToString(generalLedgerFilter.AsAt)))
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("SortedBy required.");
                }

                if (string.IsNullOrEmpty(generalLedgerFilter.AccountNumber))
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Account Number  is required.");
                }

                // The header account must exist and must not be inactive; the two cases get
                // separate messages.
                AccountEntity selectedAccount = _accountsService.GetAccountDetailsForGLNumber(generalLedgerFilter.AccountNumber);
                if (selectedAccount == null)
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("The specified account number does not exist.");
                }
                else if (selectedAccount.Inactive)
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("The specified account number is not active.");
                }

                if (string.IsNullOrEmpty(generalLedgerFilter.AccountName))
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("Account Name required.");
                }

                if (string.IsNullOrEmpty(generalLedgerFilter.AccountName))
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("FilterJournalentries required.");
                }

                if (string.IsNullOrEmpty(generalLedgerFilter.AccountName))
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException("FilterAccounts required.");
                }

                // Every account line must have a line number and must resolve to an existing,
                // active account through the same lookup as the header account.
                foreach (var item in generalLedgerFilter.AccountLines)
                {
                    // The string form of LineNo is empty only when LineNo is null.
                    if (string.IsNullOrEmpty(Convert.ToString(item.LineNo)))
                    {
                        throw new Palladium.Common.Helpers.InvalidUserOperationException("Line Number is required.");
                    }

                    if (string.IsNullOrEmpty(generalLedgerFilter.AccountNumber))
                    {
                        throw new Palladium.Common.Helpers.InvalidUserOperationException("Account Number  is required.");
                    }

                    AccountEntity lineAccount = _accountsService.GetAccountDetailsForGLNumber(item.AccountNumber);
                    if (lineAccount == null)
                    {
                        throw new Palladium.Common.Helpers.InvalidUserOperationException("The specified account number does not exist.");
                    }
                    else if (lineAccount.Inactive)
                    {
                        throw new Palladium.Common.Helpers.InvalidUserOperationException("The specified account number is not active.");
                    }

                    if (string.IsNullOrEmpty(generalLedgerFilter.AccountName))
                    {
                        throw new Palladium.Common.Helpers.InvalidUserOperationException("Account Name required.");
                    }
                }

            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetGeneralLedgerAccountMasterfile
        /// <summary>
        /// Fetches master data for the requested accounts with one stored-procedure call: the
        /// account numbers are de-duplicated and joined with commas into a single parameter, so a
        /// filter listing "100", "200" and "100" sends "100,200". An empty filter list sends an
        /// empty string.
        /// </summary>
        public IEnumerable<GeneralLedgerAccountMasterfileResult> GetGeneralLedgerAccountMasterfile(

            List<GeneralLedgerAccountMasterfileFilter> generalLedgerAccountMasterfileFilter)
        {
            var generalLedgerAccountMasterfileResult = new List<GeneralLedgerAccountMasterfileResult>();
            try
            {
                var cleanList = generalLedgerAccountMasterfileFilter
                                    .Select(f => f.AccountNumber)
                                    .Distinct()
                                    .ToList();

                string generalLedgerAccountMasterfile = cleanList != null && cleanList.Any()
                                                            ? string.Join(",", cleanList) 
                                                            : string.Empty;

                #region GetGLAccountMasterDetails
                _dBContext.ProcedureName = "GetGLAccountMasterDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumberListString", generalLedgerAccountMasterfile);
                var glAccountMasterDetails = _dBContext
                                .ExecWithStoreProcedure<GeneralLedgerAccountMasterfileResult>(_dBContext.GetExecuteSqlCommand(),
                                                            _dBContext.Parameters.ToArray())
                                                            .ToList();

                // The rows returned by the procedure are passed back as they come, with no further
                // filtering or ordering.
                return glAccountMasterDetails;
                #endregion
            }
            catch (Exception ex)
            {
                generalLedgerAccountMasterfileResult = new List<GeneralLedgerAccountMasterfileResult>();
                throw ex;
            }
        }
        #endregion

    }

    
}
