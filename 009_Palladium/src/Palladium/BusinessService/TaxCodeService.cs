/*
 * Serves tax code data and line tax calculation. Lookups read tblTaxCode and tblTaxDef through the
 * repository, or call stored procedures that map rows to TaxCodeExtDefEntity, defined at the end
 * of the file. GetCalculatedTaxData collects the customer and item exemption names from
 * CommonService and loads every tax code of the customer or vendor type over a separate
 * SqlConnection. It then hands the amount and code to a tax line object to get totals, and returns
 * the untaxed amount when tax is not set up.
 */
using Palladium.Entities;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using NorreLio.Obberen.Common.Tax;
using System.Transactions;
using Palladium.Entities.CommonEntity;

namespace Palladium.BusinessService
{
    public class TaxCodeService : BaseService
    {
        /// <summary>
        /// One CommonService per instance, built with an empty string and false, and used only for
        /// the exemption name lookups in GetCalculatedTaxData.
        /// </summary>
        readonly CommonService _objCommonService = new CommonService("", false);

        public TaxCodeService() : base(false) { }

        public IEnumerable<TaxCodeEntity> GetTaxCodesByJournals(int allowedJournals)
        {
            try
            {
                // A code matches when its intAllowedJournals equals the argument or is 0, so codes
                // stored with 0 appear for every journal value. For example, allowedJournals 2
                // returns codes stored with 2 and with 0. The sorted query runs when the caller
                // enumerates it.
                return _dBContext.Repository<tblTaxCode>().Table().Where(taxCode => taxCode.intAllowedJournals == allowedJournals || taxCode.intAllowedJournals == 0).Select(taxCode => new TaxCodeEntity
                {
                    TaxCode = taxCode.strTaxCode,
                    Description = taxCode.strDescription
                }).OrderBy(a => a.TaxCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TaxCodeExtDefEntity> GetTaxCodeDefinitionByCode(string code)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetTaxCodeDefinitionByCode";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TaxCode", code);
                    // Rows are mapped into TaxCodeExtDefEntity by ExecWithStoreProcedure before
                    // the scope is completed.
                    var results = _dBContext.ExecWithStoreProcedure<TaxCodeExtDefEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return results;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TaxCodeExtDefEntity> GetExpenseClaimTaxCodesByJournal(string journalCode)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetExpenseClaimTaxCodesByJournal";
                    _dBContext.CreateParameters();
                    // The journal code is passed under the SQNumber parameter name.
                    _dBContext.AddParameters("SQNumber", journalCode);
                    var results = _dBContext.ExecWithStoreProcedure<TaxCodeExtDefEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return results;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public OutputTaxData GetCalculatedTaxData(InputTaxData inputTaxObject)
        {
            string CustomerName = inputTaxObject.CustomerName;
            string PartNumber = inputTaxObject.PartNumber;
            string TaxCode = inputTaxObject.TaxCode;
            decimal lineAmount = inputTaxObject.LineAmount;
            int transactionType = inputTaxObject.ModuleType;
            // Customer is the default, so any ModuleType other than 1 or 2 is treated as a
            // customer transaction. Only 2 selects vendor tax codes.
            modTxFunctions.PL_TaxType taxType = modTxFunctions.PL_TaxType.PL_TX_CUSTOMER;
            clTaxExemptions customerTaxExemptions = new clTaxExemptions();
            clTaxExemptions inventoryTaxExemptions = new clTaxExemptions();
            if (transactionType == 1)
            {
                taxType = modTxFunctions.PL_TaxType.PL_TX_CUSTOMER;
            }
            else if (transactionType == 2)
            {
                taxType = modTxFunctions.PL_TaxType.PL_TX_VENDOR;
            }
            // The customer's and the part's exemption names go into separate clTaxExemptions
            // collections, which the tax line receives by reference.
            var customerTaxName = _objCommonService.GetTaxName(CustomerName);
            var inventoryTaxName = _objCommonService.GetTaxInvName(PartNumber);
            foreach (string name in customerTaxName)
                customerTaxExemptions.Add(name);
            foreach (string name in inventoryTaxName)
                inventoryTaxExemptions.Add(name);
            ManageConnectionString objManageConnectionString = new ManageConnectionString();
            // The connection is passed by reference to clTaxCodes, which loads codes of taxType
            // through it. Afterwards it is closed, unless it is already closed.
            var _db = new SqlConnection(objManageConnectionString.GetConnection());
            // Get all of the tax codes at once
            clTaxCodes taxCodes = new clTaxCodes(taxType, ref _db);
            if (_db.State != ConnectionState.Closed)
            {
                _db.Close();
            }
            OutputTaxData output = new OutputTaxData();
            output.TaxNotSetup = taxCodes.TaxNotSetup;
            // When TaxNotSetup is false, the totals come from the tax line. Otherwise the amount
            // passes through untaxed: a 100.00 line returns SubTotal 100.00 and Total 100.00, with
            // TotalTax left at its default.
            if (!taxCodes.TaxNotSetup)
            {
                // Create a tax line object and assign the tax codes to it
                clTaxLine taxLine = new clTaxLine(ref taxCodes, ref customerTaxExemptions, ref inventoryTaxExemptions);
                // The code and amount are set before LineNotValid and the Return methods are read.
                taxLine.InputTaxCode = TaxCode; // Tax code
                taxLine.InputLineAmount = lineAmount; // Line amount before tax

                // Check the tax codes in the collection
                if (!taxLine.LineNotValid)
                {
                    output.TotalTax = taxLine.ReturnTotalTax();
                    output.SubTotal = taxLine.ReturnSubTotal();
                    output.Total = taxLine.ReturnTotal();
                    output.TotalRate = taxLine.ReturnTotalRate();
                    output.IsTaxIncluded = taxLine.ReturnTaxIncluded();
                }
                return output;
            }
            else
            {
                output.SubTotal = lineAmount;
                output.Total = lineAmount;
                return output;
            }
        }

        public IEnumerable<TaxCodeEntity> GetAllTaxCodes()
        {
            try
            {
                return _dBContext.Repository<tblTaxCode>().Table().Select(taxCode => new TaxCodeEntity
                {
                    TaxCode = taxCode.strTaxCode,
                    Description = taxCode.strDescription
                }).OrderBy(a => a.TaxCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<TaxDefEntity> GetAllTaxAuthorities()
        {
            try
            {
                // Lists only the authority names from tblTaxDef, sorted. The query runs when the
                // caller enumerates it.
                return _dBContext.Repository<tblTaxDef>().Table().Select(taxDef => new TaxDefEntity
                {
                    TaxName = taxDef.strTaxName
                }).OrderBy(a => a.TaxName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public TaxCodeEntity GetTaxCodeByName(string TaxCodeName)
        {
            try
            {
                // Exact match on strTaxCode. Returns null when no code has this name, and the
                // first row when several do. Unlike the list methods, this also maps the journal,
                // default-use and reference validation fields.
                return _dBContext.Repository<tblTaxCode>().Table().Where(taxCode => taxCode.strTaxCode == TaxCodeName).Select(taxCode => new TaxCodeEntity
                {
                    TaxCode = taxCode.strTaxCode,
                    Description = taxCode.strDescription,

                    AllowedJournalsCode = taxCode.intAllowedJournals,
                    IsDefCustomer = taxCode.bitDefCustomers,
                    IsDefVendor = taxCode.bitDefVendors,
                    IsDefPayment = taxCode.bitDefCBPayments,
                    IsDefReceipt = taxCode.bitDefCBReceipts,
                    IsRequiresOrderNumber = taxCode.bitRequiresOrderNumber,
                    ReferenceLabel = taxCode.strReferenceLabel,
                    IsValidateCharacters = taxCode.bitValidateCharacters,
                    ValidationCharacterType = taxCode.intValidationCharacterType,
                    IsSetLength = taxCode.bitSetLength,
                    MaxLength = taxCode.intMaxLength,
                    MinLength = taxCode.intMinLength
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    /// <summary>
    /// Row shape that GetTaxCodeDefinitionByCode and GetExpenseClaimTaxCodesByJournal fill from
    /// their stored procedure results, one object per returned row.
    /// </summary>
    public class TaxCodeExtDefEntity
    {
        public string TaxCode { get; set; }
        public string TaxName { get; set; }
        public int TaxStatus { get; set; }
        public decimal Rate { get; set; }
        public bool IsIncluded { get; set; }
        public bool IsRefundable { get; set; }
        public string PurchAcct { get; set; }
        public string SalesAcct { get; set; }
        public string LinkedAccount { get; set; }
    }
}
