/*
 * Loads and saves contract billing documents through a shared database context, mostly by named
 * stored procedures. Most procedure calls follow one sequence on that context: set ProcedureName,
 * call CreateParameters, call AddParameters, then execute with GetExecuteSqlCommand and the
 * Parameters array. RecordData is the save path. Inside one TransactionScope it optionally clears
 * an adjusting document, checks the lines, saves the header through ControlData and adds a split
 * payment. It then prices each line in home and foreign currency and inserts the lines, as a
 * table-valued parameter on SQL Server or row by row otherwise. A duplicate-key error makes it
 * retry with the next number.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Tax;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Service behind contract billing. Every member works through the _dBContext from BaseService,
    /// setting its ProcedureName and parameters before each execution, so overlapping calls on one
    /// instance would mix their parameters.
    /// </summary>
    public class ContractBillingService : BaseService
    {
        /// <summary>
        /// Split payment entries appended by InsertSplitPayments. The list lives as long as the
        /// service instance, and each insert sends every entry it holds, not only the newest one.
        /// </summary>
        private List<InvoiceDocSplitPmtEntity> _invoiceDocSplitPmtList = new List<InvoiceDocSplitPmtEntity>();

        /// <summary>
        /// Passes false to BaseService and sets up nothing else; _invoiceDocSplitPmtList starts
        /// empty through its initializer.
        /// </summary>
        public ContractBillingService() : base(false)
        {
        }


        #region Get Methods

        /// <summary>
        /// Gets the document number
        /// </summary>
        public long GetDocNumber()
        {
            try
            {
                // The proposed number is the highest lngCBNumber in tblLastID plus one, e.g. a
                // maximum of 1041 gives 1042. The value is only read here; RecordData is what
                // sends a new number to UpdateLastIDs.
                return _dBContext.Repository<tblLastID>().Table().Max(a => a.lngCBNumber) + 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the contract types
        /// </summary>
        public IEnumerable<string> GetContractType()
        {
            try
            {
                _dBContext.ProcedureName = "GetContractType";
                // CreateParameters runs even though GetContractType adds no parameters, keeping
                // the same call sequence as every other procedure call in this class.
                _dBContext.CreateParameters();
                // ToList runs the procedure inside the try, so a database error surfaces in this
                // method rather than later when the caller enumerates the list.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets all sales persons
        /// </summary>
        public IEnumerable<string> GetSalesPersons()
        {
            try
            {
                // Returns only active sales people who are not workshop technicians, sorted by
                // name. The query is not materialized here, so it runs, and can fail, when the
                // caller enumerates it, outside this try block.
                return _dBContext.Repository<tblSalesPerson>().Table()
                    .Where(a => a.bitInactive == false && a.bitIsWorkshopTechnician == false)
                    .OrderBy(a => a.strSalesName)
                    .Select(a => a.strSalesName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets all delivery methods for customer    
        /// </summary>
        public IEnumerable<string> GetCustomerDeliveryMethods()
        {
            try
            {
                // Returns every delivery method code in ascending order with no filter. Like
                // GetSalesPersons, the sequence is deferred until it is enumerated.
                return _dBContext.Repository<tblDeliveryMethod>().Table().OrderBy(a => a.strDelMethodCode)
                                 .Select(a => a.strDelMethodCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the customer number
        /// </summary>
        public int GetCustomerNumber(string customerNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerNumber";
                _dBContext.CreateParameters();
                // The argument named customerNumber is sent as the CustomerName parameter, as it
                // stands.
                _dBContext.AddParameters("CustomerName", customerNumber);

                // When the procedure returns no row, FirstOrDefault gives 0, so a result of 0 can
                // mean either no match or a stored value of 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the minimum journal date
        /// </summary>
        public DateTime GetMinimumJournalDate(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetMinimumJournalDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);

                // With no row returned, FirstOrDefault yields DateTime.MinValue rather than null,
                // so callers have to test for that value to detect a customer without journal
                // entries.
                return _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the customer delivery location
        /// </summary>
        public CustomerLocEntity GetCustomerDeliveryLocation(string customerName, string locName)
        {
            try
            {
                // Matches on both customer name and location name and copies the address fields
                // and sales name. Returns null when no location matches; if several rows share the
                // pair, only the first is used.
                return _dBContext.Repository<tblCustomerLoc>().Table().Where(p => p.strCustName == customerName && p.strLocName == locName).Select(customer => new CustomerLocEntity
                {
                    LocationName = customer.strLocName,
                    Street1 = customer.strStreet1,
                    Street2 = customer.strStreet2,
                    City = customer.strCity,
                    Province = customer.strProvince,
                    Postal = customer.strPostal,
                    Country = customer.strCountry,
                    SalesName = customer.strSalesName,

                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inventory upsell list
        /// </summary>
        public IEnumerable<UpsellItemEntity> GetInvUpsellList(string partNumber, string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvUpsellItems";
                _dBContext.CreateParameters();
                // PartNumbers is sent as a single string, so several parts have to be joined by
                // the caller in whatever form the procedure expects.
                _dBContext.AddParameters("PartNumbers", partNumber);
                _dBContext.AddParameters("CustomerName", customerName);

                // ToList materializes the upsell rows inside the try, so the procedure has already
                // run when this method returns.
                return _dBContext.ExecWithStoreProcedure<UpsellItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the Tax codes list
        /// </summary>
        public IEnumerable<TaxCodeExtEntity> GetTaxCodeList(string taxCode)
        {
            try
            {
                // Projects every tblTaxCodeExt row for the given code, each with its own rate and
                // included and refundable flags. One code can yield several rows, and the query
                // stays deferred until enumerated.
                return _dBContext.Repository<tblTaxCodeExt>().Table().Where(a => a.strTaxCode == taxCode).Select(tax => new TaxCodeExtEntity
                {
                    TaxCode = tax.strTaxCode,
                    TaxName = tax.strTaxName,
                    Status = tax.intStatus,
                    Rate = tax.decRate,
                    IsIncluded = tax.bitIncluded,
                    IsRefundable = tax.bitRefundable
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the contract billing details
        /// </summary>
        public ContractBillEntity GetContractBillData(string documentNumber, bool isContract)
        {
            try
            {
                _dBContext.ProcedureName = "GetContractBillData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", documentNumber);
                // Both values go to GetContractBillData. Only the first row it returns is mapped,
                // and null comes back when it returns none.
                _dBContext.AddParameters("IsContract", isContract);

                return _dBContext.ExecWithStoreProcedure<ContractBillEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the contract bill DT data
        /// </summary>
        public IEnumerable<ContractBillDTEntity> GetContractBillDTData(string documentNumber, int gpCalcInvLevel, int gpCalcLPP, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetContractBillDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", documentNumber);
                // The two GP calculation settings and the location are passed straight to the
                // procedure together with the document number.
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                _dBContext.AddParameters("LocName", location);

                // The line rows are materialized with ToList inside the try.
                return _dBContext.ExecWithStoreProcedure<ContractBillDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Navigates the contract bill number by customer
        /// </summary>
        public string NavigateDocumentNumberByCustomer(string customerName, string documentId, bool isPrevious, bool isARReturnIcon)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateContractByCustomer";
                _dBContext.CreateParameters();
                // Asks for the previous or next document number relative to DocumentID for one
                // customer; IsARReturnIcon is forwarded unchanged.
                _dBContext.AddParameters("IsARReturnIcon", isARReturnIcon);
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);

                var documentNumber = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                // A null result means there is no document in the requested direction.
                if (documentNumber == null)
                {
                    // The empty-result case becomes a plain Exception with no message, which the
                    // catch below throws on, so callers get an exception rather than null at
                    // either end of the sequence.
                    throw new Exception();
                }
                else
                {
                    return documentNumber;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Navigates the contract bill number by number
        /// </summary>
        public string NavigateDocumentNumberByNumber(string documentId, bool isPrevious)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateContractByNumber";
                _dBContext.CreateParameters();
                // Same navigation as the customer variant, but across all contract numbers with no
                // customer filter.
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);

                var documentNumber = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                if (documentNumber == null)
                {
                    // No adjacent number in the requested direction becomes a plain Exception, as
                    // in NavigateDocumentNumberByCustomer.
                    throw new Exception();
                }
                else
                {
                    // documentNumber is already a string, so ToString returns the same text.
                    return documentNumber.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets contract user data by number
        /// </summary>
        public ContractBillEntity GetUserData(string docNumber)
        {
            try
            {
                // Fills only SystemDate, UserName, Department and Term from the first contract
                // bill with this document ID. The other properties of the returned entity keep
                // their defaults, and null is returned when nothing matches.
                return _dBContext.Repository<tblContractBill>().Table().Where(i => i.strContDocID == docNumber).Select(contractBill => new ContractBillEntity
                {
                    SystemDate = contractBill.dteSystemDate,
                    UserName = contractBill.strUserName,
                    Department = contractBill.strDepartment,
                    Term = contractBill.strTerm

                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the contract details list
        /// </summary>
        public IEnumerable<ContractBillingTypesEntity> GetContractInvoiceDetails(string selectedContractType)
        {
            try
            {
                // Returns the schedule settings of the chosen contract bill type, such as charge
                // frequency, charge day and occurrence limit. bitLimitOccourance and
                // intLimitOccouranceTimes map to IsLimitOccurrence and LimitOccurrenceTimes. No
                // IsInactive filter is applied, so inactive types are returned too.
                return _dBContext.Repository<tblContractBillType>().Table().Where(a => a.strContBillType == selectedContractType)
                                 .Select(contractType => new ContractBillingTypesEntity
                                 {
                                     ID = contractType.lngID,
                                     ContBillType = contractType.strContBillType,
                                     ContBillTypeDesc = contractType.strContBillTypeDesc,
                                     ChargeonFreq = contractType.intChargeonFreq,
                                     ChargeonFreqType = contractType.intChargeonFreqType,
                                     ChargeonDay = contractType.intChargeonDay,
                                     IsChargeImmediate = contractType.bitChargeImmediate,
                                     IsLimitOccurrence = contractType.bitLimitOccourance,
                                     LimitOccurrenceTimes = contractType.intLimitOccouranceTimes,
                                     SystemDate = contractType.dteSystemDate,
                                     IsInactive = contractType.bitInactive
                                 });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the contract ID
        /// </summary>
        public IEnumerable<string> GetContractID(string reference, string customerNumber)
        {
            try
            {
                // Lists every contract document ID with this reference for the customer. The
                // second argument is compared with strCustName, and the query runs only when
                // enumerated.
                return _dBContext.Repository<tblContractBill>().Table()
                    .Where(s => s.strReference == reference && s.strCustName == customerNumber)
                    .Select(s => s.strContDocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Get Methods


        /// <summary>
        /// Records the data
        /// </summary>
        public string RecordData(ContractHelperEntity contractHelper)
        {
            // Returns "Done" when the document is saved. Returns null when a check fails after a
            // message box has been shown. Throws InvalidUserOperationException for an invalid
            // line. Every write runs inside one TransactionScope, so returning or throwing before
            // Complete leaves the enlisted work uncommitted.
            try
            {
                // Collects the line rows built in the pricing loop; they are inserted in one call
                // once every line has been priced.
                List<InvoiceDocDTEntity> invoiceDocDTEntity = new List<InvoiceDocDTEntity>();
                // Everything from the delete of an adjusting document's data to the
                // document-number update runs inside this scope. Work that enlists in it commits
                // only when Complete is reached near the end.
                using (var transaction = new TransactionScope())
                {
                    //Delete contract's bill data
                    if (contractHelper.IsAdjustingInv)
                    {
                        // An adjusting invoice first runs ContractBillDataDelete for DocNumber,
                        // before ControlData and the line insert write new rows under that same
                        // number.
                        _dBContext.ProcedureName = "ContractBillDataDelete";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", contractHelper.DocNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    #region  Basic data Validations

                    // A line counts only when its Number is non-empty. Lines without a part number
                    // are also skipped by every later loop in this method.
                    bool atLeastOneLineExist = false;
                    //Checks if invoice has atleast one line
                    foreach (var entity in contractHelper.ContractBillingEntities)
                    {
                        if (!string.IsNullOrEmpty(entity.Number))
                        {
                            atLeastOneLineExist = true;
                            break;
                        }
                    }

                    // With no numbered line, the user is warned and null is returned before
                    // anything else is written. Because the scope is disposed without Complete, an
                    // adjusting delete above is not committed.
                    if (!atLeastOneLineExist)
                    {
                        MessageBox.Show(ExceptionMessage.InvalidLineMessage, SystemVariables.ApplicationProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return null;
                    }

                    for (int line = 0; line < contractHelper.ContractBillingEntities.Count; line++)
                    {
                        if (!string.IsNullOrEmpty(contractHelper.ContractBillingEntities.ElementAt(line).Number))
                        {
                            // Types 1 and 11 need both a sell unit and a stock unit; other types
                            // skip these two checks.
                            if (contractHelper.ContractBillingEntities.ElementAt(line).InvType == 1 || contractHelper.ContractBillingEntities.ElementAt(line).InvType == 11) // Stock or Serialized
                            {
                                if (string.IsNullOrEmpty(contractHelper.ContractBillingEntities.ElementAt(line).Unit))
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.SellUnitBlank, line + 1));
                                }

                                if (string.IsNullOrEmpty(contractHelper.ContractBillingEntities.ElementAt(line).SellStockUnit))
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.StockUnitBlank, line + 1));
                                }
                            }

                            // A quantity of exactly 0 is rejected, while negative quantities pass.
                            // This check also means the division by Qty in the tax-object branch
                            // below never divides by zero.
                            if (contractHelper.ContractBillingEntities.ElementAt(line).Qty == 0)
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.SellQuantityBlank, line + 1));
                            }

                            // A blank tax code is accepted only when TaxCodes.TaxNotSetup is true.
                            if (string.IsNullOrEmpty(contractHelper.ContractBillingEntities.ElementAt(line).TaxCode) && !contractHelper.TaxCodes.TaxNotSetup)
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.TaxCodeBlank, line + 1));
                            }
                        }
                    }

                    #endregion

                    // ControlData writes the header row. It returns false after showing its own
                    // message, or on any exception, and in that case this returns null without
                    // committing.
                    if (!ControlData(contractHelper))
                    {
                        return null;
                    }

                    // The split payment is written after the header and before the lines. It uses
                    // the helper's document Total, not a sum of the lines built below.
                    InsertSplitPayments(contractHelper);

                    // These working values are reused from row to row. Every branch below assigns
                    // each of them before the row is stored, so no value carries over from one
                    // line into the next.
                    decimal quantity = 0, priceEaExc = 0, lineTotExc = 0, lineTaxAmount = 0, lineDiscAmt = 0, lineDiscAmtF = 0;
                    decimal priceEaExcF = 0, lineTotExcF = 0, lineTaxAmountF = 0, priceEaIncF = 0, lineTotIncF = 0, priceEaInc = 0, lineTotInc = 0;

                    string taxCode = string.Empty;
                    string invPartNumber = string.Empty;
                    // Builds a comma-separated list of every numbered line's part, e.g. parts A1
                    // and B2 give "A1,B2,".
                    foreach (var item in contractHelper.ContractBillingEntities)
                    {
                        if (!string.IsNullOrEmpty(item.Number))
                        {
                            if (item.Number.Length > 0)
                            {
                                invPartNumber += item.Number + ",";
                            }
                        }
                    }
                    // The earlier at-least-one-line check guarantees the string is non-empty here,
                    // so this drops only the trailing comma, e.g. "A1,B2," becomes "A1,B2".
                    invPartNumber = invPartNumber.Substring(0, invPartNumber.Length - 1);
                    // Inventory data for all listed parts is fetched in one procedure call and
                    // held in memory with ToList for the per-line lookups below.
                    IEnumerable<InvEntity> invEntities = GeInvData(invPartNumber).ToList();

                    // LineNo uses the grid position, so a skipped blank row leaves a gap, e.g.
                    // numbered rows 0 and 2 become LineNo 1 and 3.
                    for (int row = 0; row < contractHelper.ContractBillingEntities.Count; row++)
                    {
                        if (!string.IsNullOrEmpty(contractHelper.ContractBillingEntities[row].Number))
                        {
                            // When a tax object exists and tax is set up, amounts come from the
                            // clTaxLine calculation; otherwise they come from the grid values.
                            // This test reads contractHelper.TaxNotSetup, while the validation
                            // above read TaxCodes.TaxNotSetup.
                            if (contractHelper.ContractBillingEntities[row].TaxObject != null && !contractHelper.TaxNotSetup)
                            {
                                quantity = contractHelper.ContractBillingEntities[row].Qty;
                                // The unit price excluding tax is the tax line's subtotal divided
                                // by quantity and rounded to cents, e.g. a subtotal of 100 over 3
                                // units gives 33.33. The stored line total stays 100, not 3 ×
                                // 33.33.
                                decimal subTotalEach = Math.Round(((clTaxLine)contractHelper.ContractBillingEntities[row].TaxObject).ReturnSubTotal() / quantity, 2);

                                if (!contractHelper.IsForeign)
                                {
                                    // For a home-currency document the tax line's figures are
                                    // stored directly, and all foreign-currency fields are set to
                                    // 0.
                                    priceEaExc = subTotalEach;
                                    lineTotExc = ((clTaxLine)contractHelper.ContractBillingEntities[row].TaxObject).ReturnSubTotal();
                                    lineTaxAmount = ((clTaxLine)contractHelper.ContractBillingEntities[row].TaxObject).ReturnTotalTax();
                                    priceEaExcF = 0;
                                    lineTotExcF = 0;
                                    lineTaxAmountF = 0;
                                }
                                else
                                {
                                    // For a foreign document, home values are the tax-line figures
                                    // times ExchangeValue, each rounded to 2 places, e.g. a
                                    // subtotal of 50 at 1.25 gives 62.50. The unconverted figures
                                    // go into the F fields.
                                    priceEaExc = Math.Round(subTotalEach * contractHelper.ExchangeValue, 2);
                                    lineTotExc = Math.Round(((clTaxLine)contractHelper.ContractBillingEntities[row].TaxObject).ReturnSubTotal() * contractHelper.ExchangeValue, 2);
                                    lineTaxAmount = Math.Round(((clTaxLine)contractHelper.ContractBillingEntities[row].TaxObject).ReturnTotalTax() * contractHelper.ExchangeValue, 2);
                                    priceEaExcF = contractHelper.ContractBillingEntities[row].Amount;
                                    lineTotExcF = ((clTaxLine)contractHelper.ContractBillingEntities[row].TaxObject).ReturnSubTotal();
                                    lineTaxAmountF = ((clTaxLine)contractHelper.ContractBillingEntities[row].TaxObject).ReturnTotalTax();
                                }

                                taxCode = contractHelper.ContractBillingEntities[row].TaxCode;
                            }
                            else
                            {
                                #region Invoice Line Details

                                if (!contractHelper.IsForeign)
                                {
                                    // Without a usable tax object, the grid Price and Amount are
                                    // taken as the excluding-tax values, and the grid Tax is taken
                                    // as the line tax.
                                    priceEaExc = contractHelper.ContractBillingEntities[row].Price;
                                    lineTotExc = contractHelper.ContractBillingEntities[row].Amount;
                                    lineTaxAmount = contractHelper.ContractBillingEntities[row].Tax == 0 ? 0 : contractHelper.ContractBillingEntities[row].Tax;
                                    priceEaExcF = 0;
                                    lineTotExcF = 0;
                                    lineTaxAmountF = 0;
                                }
                                else
                                {
                                    // For a foreign line, Price and Amount are converted and
                                    // rounded to cents, but the converted tax is not rounded, e.g.
                                    // tax 3.333 at rate 1.5 stays 4.9995.
                                    priceEaExc = Math.Round(contractHelper.ContractBillingEntities[row].Price * contractHelper.ExchangeValue, 2);
                                    lineTotExc = Math.Round(contractHelper.ContractBillingEntities[row].Amount * contractHelper.ExchangeValue, 2);
                                    lineTaxAmount = contractHelper.ContractBillingEntities[row].Tax == 0 ? 0 : (contractHelper.ContractBillingEntities[row].Tax * contractHelper.ExchangeValue);
                                    priceEaExcF = contractHelper.ContractBillingEntities[row].Amount;
                                    lineTotExcF = contractHelper.ContractBillingEntities[row].Amount;
                                    lineTaxAmountF = contractHelper.ContractBillingEntities[row].Tax;
                                }
                                taxCode = contractHelper.ContractBillingEntities[row].TaxCode;
                                #endregion
                            }
                            if (!contractHelper.IsForeign)
                            {
                                priceEaIncF = 0;
                                lineTotIncF = 0;
                                // For a home-currency document, the including-tax values reuse the
                                // grid Price and Amount directly, and the foreign including-tax
                                // fields are 0.
                                priceEaInc = contractHelper.ContractBillingEntities[row].Price;
                                lineTotInc = contractHelper.ContractBillingEntities[row].Amount;

                                // The discount amount is price × percent/100 × quantity, rounded
                                // to 2 places and made negative, e.g. price 20, discount 10 and
                                // quantity 3 give -6.00.
                                lineDiscAmt = Math.Round(contractHelper.ContractBillingEntities[row].Price *
                                                           (contractHelper.ContractBillingEntities[row].Discount / 100)
                                                           * contractHelper.ContractBillingEntities[row].Qty, 2) * -1;
                                lineDiscAmtF = 0;
                            }
                            else
                            {
                                priceEaIncF = contractHelper.ContractBillingEntities[row].Price;
                                lineTotIncF = contractHelper.ContractBillingEntities[row].Amount;
                                // For a foreign document, the grid Price and Amount become the
                                // foreign including-tax values. The home values are those times
                                // ExchangeValue, rounded to cents.
                                priceEaInc = Math.Round(contractHelper.ContractBillingEntities[row].Price * contractHelper.ExchangeValue, 2);
                                lineTotInc = Math.Round(contractHelper.ContractBillingEntities[row].Amount * contractHelper.ExchangeValue, 2);

                                // The home discount is converted before rounding, e.g. price 20,
                                // 10 percent, quantity 3 at rate 1.5 gives -9.00, while the
                                // foreign discount on the next statement gives -6.00.
                                lineDiscAmt = Math.Round(contractHelper.ContractBillingEntities[row].Price *
                                                           (contractHelper.ContractBillingEntities[row].Discount / 100) *
                                                           contractHelper.ContractBillingEntities[row].Qty * contractHelper.ExchangeValue, 2) * -1;
                                lineDiscAmtF = Math.Round(contractHelper.ContractBillingEntities[row].Price *
                                                           (contractHelper.ContractBillingEntities[row].Discount / 100)
                                                           * contractHelper.ContractBillingEntities[row].Qty, 2) * -1;
                            }

                            var stdCost = contractHelper.ContractBillingEntities[row].InvType == 2 ? contractHelper.ContractBillingEntities[row].Cost
                                : invEntities.Where(x => x.PartNumber == contractHelper.ContractBillingEntities[row].Number).Select(a => a.StandardCost).FirstOrDefault();
                            var lastPPUnit = invEntities.Where(x => x.PartNumber == contractHelper.ContractBillingEntities[row].Number).Select(a => a.LastPPUnit).FirstOrDefault();

                            // Builds one row per numbered line, keyed by DocNumber and the 1-based
                            // position. DiscountTax "0" maps to false, and any other text, null
                            // included, maps to true. ContractPrice parses that same text with
                            // decimal.Parse, which throws on non-numeric text, and then
                            // Convert.ToInt32 rounds halves to even, e.g. "2.5" gives 2 and "3.5"
                            // gives 4; empty gives 0. IncreaseStartDate is today when annual
                            // increase is off. TaxObj is serialized only in the tax-object case.
                            // BuyoutCost applies only to type 11, and Cost is always 0.
                            invoiceDocDTEntity.Add(new InvoiceDocDTEntity()
                            {
                                InvDocID = contractHelper.DocNumber,
                                LineNo = row + 1,
                                PartNumber = contractHelper.ContractBillingEntities[row].Number,
                                Location = contractHelper.ContractBillingEntities[row].Location,
                                PartDesc = string.IsNullOrEmpty(contractHelper.ContractBillingEntities[row].Description) ? string.Empty : contractHelper.ContractBillingEntities[row].Description,
                                Qty = contractHelper.ContractBillingEntities[row].Qty,
                                Unit = string.IsNullOrEmpty(contractHelper.ContractBillingEntities[row].Unit) ? string.Empty : contractHelper.ContractBillingEntities[row].Unit,
                                Type = contractHelper.ContractBillingEntities[row].InvType,
                                PriceEaExc = priceEaExc,
                                LineTotExc = lineTotExc,
                                LineTaxAmt = lineTaxAmount,
                                PriceEaInc = priceEaInc,
                                LineTotInc = lineTotInc,
                                TaxCode = taxCode,
                                TaxObj = contractHelper.ContractBillingEntities[row].TaxObject != null && !contractHelper.TaxNotSetup ?
                                 modTxFunctions.TaxObjectSerialize(contractHelper.ContractBillingEntities[row].TaxObject) : null,
                                Currency = (contractHelper.IsForeign ? contractHelper.CustomerCurrencyCode : contractHelper.PL_HomeCurrencyCode),
                                IsForeign = contractHelper.IsForeign ? true : false,
                                PriceEaExcF = priceEaExcF,
                                LineTotExcF = lineTotExcF,
                                LineTaxAmtF = lineTaxAmountF,
                                EaIncTaxF = priceEaIncF,
                                TotIncTaxF = lineTotIncF,
                                LineDiscPerc = contractHelper.ContractBillingEntities[row].Discount,
                                LineDiscAmt = lineDiscAmt,
                                LineDiscAmtF = lineDiscAmtF,
                                DiscountTax = contractHelper.ContractBillingEntities[row].DiscountTax == "0" ? false : true,

                                SalesName = contractHelper.SelectedSalesPerson == null ? null : contractHelper.SelectedSalesPerson,
                                StockQty = contractHelper.ContractBillingEntities[row].StockQty,
                                StockUnit = contractHelper.ContractBillingEntities[row].SellStockUnit,
                                ContBillType = contractHelper.SelectedContractType,
                                IsAnnualIncreaseChecked = contractHelper.IsAnnualIncreaseChecked ? true : false,
                                ContractPrice = string.IsNullOrEmpty(contractHelper.ContractBillingEntities[row].DiscountTax) ? 0 :
                                                Convert.ToInt32(decimal.Parse(contractHelper.ContractBillingEntities[row].DiscountTax)),
                                IncreaseStartDate = !contractHelper.IsAnnualIncreaseChecked ? (DateTime?)DateTime.Today.Date : contractHelper.IncreaseStartDate,
                                SetUpDate = !contractHelper.SetUpDate.HasValue ? (DateTime?)null : contractHelper.SetUpDate,
                                ActivationDate = (DateTime?)null,
                                TerminationDate = (DateTime?)null,
                                BillingScheduleStart = !contractHelper.BillingScheduleDate.HasValue ? (DateTime?)null : contractHelper.BillingScheduleDate,
                                BillingFrequncy = contractHelper.SelectedFrequency,
                                LastBillDate = !contractHelper.BillingEndDate.HasValue ? (DateTime?)null : contractHelper.BillingEndDate,
                                NextBillDate = !contractHelper.BillingNextDate.HasValue ? (DateTime?)null : contractHelper.BillingNextDate,
                                NextInvoiceDate = contractHelper.BillingScheduleDate,
                                BuyoutCost = contractHelper.ContractBillingEntities[row].InvType == 11 ? contractHelper.ContractBillingEntities[row].BuyoutCost : 0,
                                DelCost = contractHelper.ContractBillingEntities[row].IsDelCost,
                                BillingMethod = contractHelper.ContractBillingEntities[row].BillingMethod,
                                ItemWeight = contractHelper.ContractBillingEntities[row].ItemWeight,
                                VolumetricWeight = contractHelper.ContractBillingEntities[row].VolumetricWeight,
                                Cost = 0
                            });
                        }
                    }

                    // All lines go to the database in one call after the loop. The earlier checks
                    // guarantee that at least one row exists by this point.
                    InsertInvoiceDetailsRecord(invoiceDocDTEntity);

                    if (!contractHelper.IsFixDocNumber && !contractHelper.IsAdjustingInv)
                    {

                        // Only when the number is neither fixed (IsFixDocNumber) nor an adjustment
                        // is NextCBNumber sent to UpdateLastIDs and saved.
                        _dBContext.ProcedureName = "UpdateLastIDs";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CBNumber", contractHelper.NextCBNumber);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    #region DocumentManagment
                    if (!string.IsNullOrEmpty(contractHelper.TempGuid))
                    {
                        // Documents stored under the temporary key TempGuid are moved to the real
                        // document number. TempGuid is then set to DocNumber, so a later save
                        // passes the real number as the old key.
                        _dBContext.ProcedureName = "SaveDocuments";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumberOld", contractHelper.TempGuid);
                        _dBContext.AddParameters("DocumentNumberNew", contractHelper.DocNumber);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        contractHelper.TempGuid = contractHelper.DocNumber;
                    }
                    #endregion DocumentManagment

                    // Complete is the last step. Any return or exception before it leaves the
                    // scope uncommitted when the using block disposes it.
                    transaction.Complete();
                    return ("Done");
                }
            }
            catch (SqlException ex)
            {
                // SQL Server error 2627 is a unique or primary key violation. The code treats it
                // as a taken number: it adds one to NextCBNumber and reruns the whole save in a
                // new scope, e.g. 1042 becomes 1043, repeating for as long as the error recurs.
                if (ex.Number == 2627)
                {
                    contractHelper.NextCBNumber += 1;
                    return RecordData(contractHelper);
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region Private Methods

        /// <summary>
        /// Method to insert invoice doc DT record
        /// </summary>
        private void InsertInvoiceDetailsRecord(List<InvoiceDocDTEntity> invoiceDocDTEntity)
        {
            try
            {
                // On SQL Server, all lines go in one call as a table-valued parameter of type
                // ContractBillDTTableType. Other providers call ContractBillDTInsert once per line
                // with named parameters.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter invoiceDocDTParameter = new SqlParameter();
                    invoiceDocDTParameter.ParameterName = "@ContractBillDTData";
                    invoiceDocDTParameter.SqlDbType = System.Data.SqlDbType.Structured;
                    // A null or empty list sends a null table value instead of building records.
                    invoiceDocDTParameter.Value = (invoiceDocDTEntity != null && invoiceDocDTEntity.Count > 0 ? CreateSqlDataRecordsForInvoiceDocDT(invoiceDocDTEntity) : null);
                    invoiceDocDTParameter.TypeName = "ContractBillDTTableType";

                    _dBContext.CreateParameters();
                    // The command text names the procedure and its single parameter directly, so
                    // ProcedureName is not used on this path. The records are produced lazily and
                    // read from the entities while this command executes.
                    _dBContext.ExecuteWithStoreProcedure("ContractBillDTInsert @ContractBillDTData", invoiceDocDTParameter);
                }
                else
                {
                    // On the per-row path, dates without a value are sent as DBNull, except
                    // BillingSchduleStart, which uses SqlDateTime.Null. ActivationDate,
                    // TerminationDate, ExpirationDate and TransactionFieldID are always passed as
                    // null.
                    foreach (var item in invoiceDocDTEntity)
                    {
                        _dBContext.ProcedureName = "ContractBillDTInsert";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ContDocID", item.InvDocID);
                        _dBContext.AddParameters("LineNo", item.LineNo);
                        _dBContext.AddParameters("PartNumber", item.PartNumber);
                        _dBContext.AddParameters("Location", item.Location);
                        _dBContext.AddParameters("PartDesc", item.PartDesc);
                        _dBContext.AddParameters("Qty", item.Qty);
                        _dBContext.AddParameters("Unit", item.Unit);
                        _dBContext.AddParameters("Type", item.Type);
                        _dBContext.AddParameters("PriceEaExc", item.PriceEaExc);
                        _dBContext.AddParameters("LineTotExc", item.LineTotExc);
                        _dBContext.AddParameters("LineTaxAmt", item.LineTaxAmt);
                        _dBContext.AddParameters("SalesName", item.SalesName);
                        _dBContext.AddParameters("TaxCode", item.TaxCode);
                        _dBContext.AddParameters("Currency", item.Currency);
                        _dBContext.AddParameters("IsForeign", item.IsForeign);
                        _dBContext.AddParameters("LineDiscPerc", item.LineDiscPerc);
                        _dBContext.AddParameters("LineDiscAmt", item.LineDiscAmt);
                        _dBContext.AddParameters("LineDiscAmtF", item.LineDiscAmtF);
                        _dBContext.AddParameters("DiscountTax", item.DiscountTax);
                        _dBContext.AddParameters("ContBillType", item.ContBillType);
                        _dBContext.AddParameters("AllowAnnualIncrease", item.IsAnnualIncreaseChecked);
                        _dBContext.AddParameters("ContractPriceIncrease", item.ContractPrice);
                        _dBContext.AddParameters("IncreaseStartDate", !item.IncreaseStartDate.HasValue ? DBNull.Value : (object)Convert.ToDateTime(item.IncreaseStartDate));
                        _dBContext.AddParameters("SetUpDate", !item.SetUpDate.HasValue ? DBNull.Value : (object)Convert.ToDateTime(item.SetUpDate));
                        _dBContext.AddParameters("ActivationDate", null);
                        _dBContext.AddParameters("TerminationDate", null);
                        _dBContext.AddParameters("ExpirationDate", null);
                        _dBContext.AddParameters("BillingSchduleStart", !item.BillingScheduleStart.HasValue ? SqlDateTime.Null
                                                                                                          : (SqlDateTime)Convert.ToDateTime(item.BillingScheduleStart));
                        _dBContext.AddParameters("BillingFrequncy", item.BillingFrequncy == null ? DBNull.Value : (object)item.BillingFrequncy);
                        _dBContext.AddParameters("LastBillDate", !item.LastBillDate.HasValue ? DBNull.Value
                                                                                             : (object)Convert.ToDateTime(item.LastBillDate));
                        _dBContext.AddParameters("NextBillDate", !item.NextBillDate.HasValue ? DBNull.Value
                                                                                             : (object)Convert.ToDateTime(item.NextBillDate));
                        _dBContext.AddParameters("StockQty", item.StockQty);
                        _dBContext.AddParameters("StockUnit", item.StockUnit);
                        _dBContext.AddParameters("NextInvoiceDate", !item.NextInvoiceDate.HasValue ? DBNull.Value
                                                                                             : (object)Convert.ToDateTime(item.NextInvoiceDate));
                        _dBContext.AddParameters("TransactionFieldID", null);
                        _dBContext.AddParameters("PriceEaInc", item.PriceEaInc);
                        _dBContext.AddParameters("LineTotInc", item.LineTotInc);
                        _dBContext.AddParameters("TaxObj", item.TaxObj);
                        _dBContext.AddParameters("PriceEaExcF", item.PriceEaExcF);
                        _dBContext.AddParameters("LineTotExcF", item.LineTotExcF);
                        _dBContext.AddParameters("LineTaxAmtF", item.LineTaxAmtF);
                        _dBContext.AddParameters("EaIncTaxF", item.EaIncTaxF);
                        _dBContext.AddParameters("TotIncTaxF", item.TotIncTaxF);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    }
                }
                // Save runs once, after all lines, on either path.
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one SqlDataRecord per line for the ContractBillDTTableType parameter. Values are
        /// set by index, so the column order, names and sizes here must match that table type.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDT(IEnumerable<InvoiceDocDTEntity> invoiceDocDTEntityList)
        {
            // There are 49 columns, at indexes 0 to 48. Adding a column means growing this array
            // and setting the new index in the loop below.
            SqlMetaData[] metaData = new SqlMetaData[49];
            metaData[0] = new SqlMetaData("ContDocID", System.Data.SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("LineNo", System.Data.SqlDbType.Int);
            metaData[2] = new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50);
            metaData[3] = new SqlMetaData("Location", System.Data.SqlDbType.NVarChar, 10);
            metaData[4] = new SqlMetaData("PartDesc", System.Data.SqlDbType.NVarChar, 500);
            // Quantities, prices, percentages and weights are all sent as Money, which keeps four
            // decimal places.
            metaData[5] = new SqlMetaData("Qty", System.Data.SqlDbType.Money);
            metaData[6] = new SqlMetaData("Unit", System.Data.SqlDbType.NVarChar, 15);
            // Type is written through SetSqlByte, matching the TinyInt range of 0 to 255.
            metaData[7] = new SqlMetaData("Type", System.Data.SqlDbType.TinyInt);
            metaData[8] = new SqlMetaData("PriceEaExc", System.Data.SqlDbType.Money);
            metaData[9] = new SqlMetaData("LineTotExc", System.Data.SqlDbType.Money);
            metaData[10] = new SqlMetaData("LineTaxAmt", System.Data.SqlDbType.Money);
            metaData[11] = new SqlMetaData("SalesName", System.Data.SqlDbType.NVarChar, 50);
            // TaxCode is limited to 2 characters and Currency to 3 in this table type.
            metaData[12] = new SqlMetaData("TaxCode", System.Data.SqlDbType.NVarChar, 2);
            metaData[13] = new SqlMetaData("Currency", System.Data.SqlDbType.NVarChar, 3);
            metaData[14] = new SqlMetaData("IsForeign", System.Data.SqlDbType.Bit);
            metaData[15] = new SqlMetaData("LineDiscPerc", System.Data.SqlDbType.Money);
            metaData[16] = new SqlMetaData("LineDiscAmt", System.Data.SqlDbType.Money);
            metaData[17] = new SqlMetaData("LineDiscAmtF", System.Data.SqlDbType.Money);
            metaData[18] = new SqlMetaData("DiscountTax", System.Data.SqlDbType.Bit);
            metaData[19] = new SqlMetaData("ContBillType", System.Data.SqlDbType.NVarChar, 50);
            metaData[20] = new SqlMetaData("AllowAnnualIncrease", System.Data.SqlDbType.Bit);
            metaData[21] = new SqlMetaData("ContractPriceIncrease", System.Data.SqlDbType.Int);
            metaData[22] = new SqlMetaData("IncreaseStartDate", System.Data.SqlDbType.DateTime);
            metaData[23] = new SqlMetaData("SetUpDate", System.Data.SqlDbType.DateTime);
            metaData[24] = new SqlMetaData("ActivationDate", System.Data.SqlDbType.DateTime);
            metaData[25] = new SqlMetaData("TerminationDate", System.Data.SqlDbType.DateTime);
            metaData[26] = new SqlMetaData("ExpirationDate", System.Data.SqlDbType.DateTime);
            metaData[27] = new SqlMetaData("BillingSchduleStart", System.Data.SqlDbType.DateTime);
            metaData[28] = new SqlMetaData("BillingFrequncy", System.Data.SqlDbType.NVarChar, 50);
            metaData[29] = new SqlMetaData("LastBillDate", System.Data.SqlDbType.DateTime);
            metaData[30] = new SqlMetaData("NextBillDate", System.Data.SqlDbType.DateTime);
            metaData[31] = new SqlMetaData("StockQty", System.Data.SqlDbType.Money);
            metaData[32] = new SqlMetaData("StockUnit", System.Data.SqlDbType.NVarChar, 15);
            metaData[33] = new SqlMetaData("NextInvoiceDate", System.Data.SqlDbType.DateTime);
            metaData[34] = new SqlMetaData("TransactionFieldID", System.Data.SqlDbType.UniqueIdentifier);
            metaData[35] = new SqlMetaData("PriceEaInc", System.Data.SqlDbType.Money);
            metaData[36] = new SqlMetaData("LineTotInc", System.Data.SqlDbType.Money);
            metaData[37] = new SqlMetaData("TaxObj", System.Data.SqlDbType.Image);
            metaData[38] = new SqlMetaData("PriceEaExcF", System.Data.SqlDbType.Money);
            metaData[39] = new SqlMetaData("LineTotExcF", System.Data.SqlDbType.Money);
            metaData[40] = new SqlMetaData("LineTaxAmtF", System.Data.SqlDbType.Money);
            metaData[41] = new SqlMetaData("EaIncTaxF", System.Data.SqlDbType.Money);
            metaData[42] = new SqlMetaData("TotIncTaxF", System.Data.SqlDbType.Money);
            metaData[43] = new SqlMetaData("DelCost", System.Data.SqlDbType.Bit);
            metaData[44] = new SqlMetaData("BillingMethod", System.Data.SqlDbType.Int);
            metaData[45] = new SqlMetaData("BuyoutCost", System.Data.SqlDbType.Money);
            // The column named Mass is filled from ItemWeight in the loop below.
            metaData[46] = new SqlMetaData("Mass", System.Data.SqlDbType.Money);
            metaData[47] = new SqlMetaData("VolumetricWeight", System.Data.SqlDbType.Money);
            metaData[48] = new SqlMetaData("Cost", System.Data.SqlDbType.Money);


            // This is an iterator: records are created only when the consumer enumerates, and each
            // row gets a fresh SqlDataRecord that shares this metadata array.
            foreach (InvoiceDocDTEntity invoiceDocDT in invoiceDocDTEntityList)
            {
                SqlDataRecord fileRow = new SqlDataRecord(metaData);
                fileRow.SetSqlString(0, invoiceDocDT.InvDocID);
                fileRow.SetSqlInt32(1, invoiceDocDT.LineNo);
                fileRow.SetSqlString(2, invoiceDocDT.PartNumber);
                fileRow.SetSqlString(3, invoiceDocDT.Location);
                fileRow.SetSqlString(4, invoiceDocDT.PartDesc);
                fileRow.SetSqlMoney(5, invoiceDocDT.Qty);
                fileRow.SetSqlString(6, invoiceDocDT.Unit);
                fileRow.SetSqlByte(7, invoiceDocDT.Type);
                fileRow.SetSqlMoney(8, invoiceDocDT.PriceEaExc);
                fileRow.SetSqlMoney(9, invoiceDocDT.LineTotExc);
                fileRow.SetSqlMoney(10, invoiceDocDT.LineTaxAmt);
                fileRow.SetSqlString(11, invoiceDocDT.SalesName);
                fileRow.SetSqlString(12, invoiceDocDT.TaxCode);
                fileRow.SetSqlString(13, invoiceDocDT.Currency);
                fileRow.SetSqlBoolean(14, invoiceDocDT.IsForeign);
                fileRow.SetSqlMoney(15, invoiceDocDT.LineDiscPerc);
                fileRow.SetSqlMoney(16, invoiceDocDT.LineDiscAmt);
                fileRow.SetSqlMoney(17, invoiceDocDT.LineDiscAmtF);
                fileRow.SetSqlBoolean(18, invoiceDocDT.DiscountTax);
                fileRow.SetSqlString(19, invoiceDocDT.ContBillType);
                fileRow.SetSqlBoolean(20, invoiceDocDT.IsAnnualIncreaseChecked);
                fileRow.SetSqlInt32(21, invoiceDocDT.ContractPrice);
                fileRow.SetSqlDateTime(22, !invoiceDocDT.IncreaseStartDate.HasValue ? SqlDateTime.Null
                                                                                    : (SqlDateTime)Convert.ToDateTime(invoiceDocDT.IncreaseStartDate));
                fileRow.SetSqlDateTime(23, !invoiceDocDT.SetUpDate.HasValue ? SqlDateTime.Null
                                                                            : (SqlDateTime)Convert.ToDateTime(invoiceDocDT.SetUpDate));
                fileRow.SetSqlDateTime(24, !invoiceDocDT.ActivationDate.HasValue ? SqlDateTime.Null
                                                                            : (SqlDateTime)Convert.ToDateTime(invoiceDocDT.ActivationDate));
                fileRow.SetSqlDateTime(25, !invoiceDocDT.TerminationDate.HasValue ? SqlDateTime.Null
                                                                            : (SqlDateTime)Convert.ToDateTime(invoiceDocDT.TerminationDate));
                // ExpirationDate is always written as null, whatever the entity holds.
                fileRow.SetSqlDateTime(26, SqlDateTime.Null);
                fileRow.SetSqlDateTime(27, !invoiceDocDT.BillingScheduleStart.HasValue ? SqlDateTime.Null
                                                                                       : (SqlDateTime)Convert.ToDateTime(invoiceDocDT.BillingScheduleStart));
                fileRow.SetSqlString(28, invoiceDocDT.BillingFrequncy == null ? null : invoiceDocDT.BillingFrequncy);
                fileRow.SetSqlDateTime(29, !invoiceDocDT.LastBillDate.HasValue ? SqlDateTime.Null
                                                                               : (SqlDateTime)Convert.ToDateTime(invoiceDocDT.LastBillDate));
                fileRow.SetSqlDateTime(30, !invoiceDocDT.NextBillDate.HasValue ? SqlDateTime.Null
                                                                               : (SqlDateTime)Convert.ToDateTime(invoiceDocDT.NextBillDate));
                fileRow.SetSqlMoney(31, invoiceDocDT.StockQty);
                fileRow.SetSqlString(32, invoiceDocDT.StockUnit);
                fileRow.SetSqlDateTime(33, !invoiceDocDT.NextInvoiceDate.HasValue ? SqlDateTime.Null
                                                                               : (SqlDateTime)Convert.ToDateTime(invoiceDocDT.NextInvoiceDate));
                // TransactionFieldID is always written as a null GUID.
                fileRow.SetSqlGuid(34, SqlGuid.Null);
                fileRow.SetSqlMoney(35, invoiceDocDT.PriceEaInc);
                fileRow.SetSqlMoney(36, invoiceDocDT.LineTotInc);
                // The serialized tax object is sent as binary; when RecordData left TaxObj null,
                // the column receives a null value.
                fileRow.SetSqlBinary(37, invoiceDocDT.TaxObj);
                fileRow.SetSqlMoney(38, invoiceDocDT.PriceEaExcF);
                fileRow.SetSqlMoney(39, invoiceDocDT.LineTotExcF);
                fileRow.SetSqlMoney(40, invoiceDocDT.LineTaxAmtF);
                fileRow.SetSqlMoney(41, invoiceDocDT.EaIncTaxF);
                fileRow.SetSqlMoney(42, invoiceDocDT.TotIncTaxF);
                fileRow.SetSqlBoolean(43, invoiceDocDT.DelCost);
                fileRow.SetSqlInt32(44, invoiceDocDT.BillingMethod);
                fileRow.SetSqlMoney(45, invoiceDocDT.BuyoutCost);
                fileRow.SetSqlMoney(46, invoiceDocDT.ItemWeight);
                fileRow.SetSqlMoney(47, invoiceDocDT.VolumetricWeight);
                // Cost carries whatever the entity holds, and RecordData always sets it to 0.
                fileRow.SetSqlMoney(48, invoiceDocDT.Cost);


                yield return fileRow;
            }
        }

        /// <summary>
        /// Validates the data
        /// </summary>
        public bool ControlData(ContractHelperEntity contractHelper)
        {
            // Builds the contract header from the helper and saves it through
            // ContractBillInvoice_Save. Returns false after a message when annual-increase data is
            // incomplete, and false on any exception. RecordData stops the save when it gets
            // false.
            ContractBillInvoiceEntity contractInvoiceData;
            try
            {
                contractInvoiceData = new ContractBillInvoiceEntity();
                contractInvoiceData.CustName = contractHelper.CustName;
                // ContractTo and ShipTo are both taken from the helper's ShipTo.
                contractInvoiceData.ContractTo = contractHelper.ShipTo;
                contractInvoiceData.ShipTo = contractHelper.ShipTo;
                contractInvoiceData.ContDocID = contractHelper.DocNumber;
                // A blank reference falls back to the document number, the same rule
                // InsertSplitPayments applies.
                if (string.IsNullOrEmpty(contractHelper.Reference))
                {
                    contractInvoiceData.Reference = contractInvoiceData.ContDocID;
                }
                else
                {
                    contractInvoiceData.Reference = contractHelper.Reference;
                };
                // SystemDate is assigned again further down from SetUpDate, which replaces this
                // value.
                contractInvoiceData.SystemDate = System.DateTime.Today.Date;
                contractInvoiceData.AddInfo = contractHelper.AdditionalInfo;
                contractInvoiceData.Term = contractHelper.SelectedTerms;
                contractInvoiceData.JournalDate = contractHelper.CreateDate;

                // A blank sales person or department becomes null here and is sent as DBNull
                // below.
                if (string.IsNullOrEmpty(contractHelper.SelectedSalesPerson))
                {
                    contractInvoiceData.SalesName = null;
                }
                else
                {
                    contractInvoiceData.SalesName = contractHelper.SelectedSalesPerson;
                };

                if (string.IsNullOrEmpty(contractHelper.SelectedDepartment))
                {
                    contractInvoiceData.Department = null;
                }
                else
                {
                    contractInvoiceData.Department = contractHelper.SelectedDepartment;
                };

                // DelMethodCode is assigned only when a method is chosen. The save call below
                // sends it as DBNull whenever it is null or empty.
                if (!string.IsNullOrEmpty(contractHelper.SelectedDeliveryMethod))
                {
                    contractInvoiceData.DelMethodCode = contractHelper.SelectedDeliveryMethod;
                }

                contractInvoiceData.Notes = contractHelper.Notes;

                if (!string.IsNullOrEmpty(contractHelper.SelectedContractType))
                {
                    contractInvoiceData.ContBillType = contractHelper.SelectedContractType;
                }
                else
                {
                    contractInvoiceData.ContBillType = null;
                }

                // Without a SetUpDate, SystemDate becomes the current date and time, not just the
                // date.
                contractInvoiceData.SystemDate = contractHelper.SetUpDate.HasValue ? contractHelper.SetUpDate : System.DateTime.Now;
                contractInvoiceData.Field13 = contractHelper.Field13.HasValue ? contractHelper.Field13 : null;
                contractInvoiceData.Field14 = contractHelper.Field14.HasValue ? contractHelper.Field14 : null;
                contractInvoiceData.Field1 = contractHelper.Field1;
                contractInvoiceData.Field2 = contractHelper.Field2;
                contractInvoiceData.Field3 = contractHelper.Field3;
                contractInvoiceData.Field4 = contractHelper.Field4;
                contractInvoiceData.Field5 = contractHelper.Field5;
                contractInvoiceData.Field6 = contractHelper.Field6;
                contractInvoiceData.Field7 = contractHelper.Field7;
                contractInvoiceData.Field8 = contractHelper.Field8;
                contractInvoiceData.Field9 = contractHelper.Field9;
                contractInvoiceData.Field10 = contractHelper.Field10;
                contractInvoiceData.Field11 = contractHelper.Field11;
                contractInvoiceData.Field12 = contractHelper.Field12;
                contractInvoiceData.UserName = contractHelper.UserName;
                contractInvoiceData.IsPrinted = false;
                contractInvoiceData.IsEmailed = false;

                // ContractPriceIncrease starts at 0, and 0 is sent as DBNull. It gets a value only
                // when annual increase is on.
                contractInvoiceData.ContractPriceIncrease = 0;
                if (contractHelper.IsAnnualIncreaseChecked)
                {
                    contractInvoiceData.IsAllowAnnualIncrease = true;
                    // With annual increase on, a zero ContractPrice shows a message and stops
                    // before anything is written. A non-zero value is cast to int, dropping the
                    // fraction, e.g. 4.9 becomes 4.
                    if (contractHelper.ContractPrice != 0)
                    {
                        contractInvoiceData.ContractPriceIncrease = (int)contractHelper.ContractPrice;
                    }
                    else
                    {
                        MessageBox.Show(SystemVariables.SpecifyIncreaseAmount, SystemVariables.ApplicationProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }


                    // An increase start date is also required when annual increase is on; without
                    // one the user is warned and false is returned before the header is saved.
                    if (contractHelper.IncreaseStartDate.HasValue)
                    {
                        contractInvoiceData.IncreaseStartDate = contractHelper.IncreaseStartDate;
                    }
                    else
                    {
                        MessageBox.Show(SystemVariables.SpecifyIncreaseStartDate, SystemVariables.ApplicationProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    contractInvoiceData.IsAllowAnnualIncrease = false;
                }

                contractInvoiceData.PaidBy = contractHelper.SelectedPayment;

                if (contractHelper.IsInactiveChecked)
                {
                    contractInvoiceData.IsInactive = true;
                }
                else
                {
                    contractInvoiceData.IsInactive = false;
                }

                // OrdDocID comes from ExistingSoNumber when IsSoToInvoice is set, otherwise from
                // SoNumberInv when IsSoNumberInv is set, and is null otherwise. The first flag
                // wins if both are set.
                if (contractHelper.IsSoToInvoice)
                {
                    contractInvoiceData.OrdDocID = contractHelper.ExistingSoNumber;
                }
                else if (contractHelper.IsSoNumberInv)
                {
                    contractInvoiceData.OrdDocID = contractHelper.SoNumberInv;
                }
                else
                {
                    contractInvoiceData.OrdDocID = null;
                }

                contractInvoiceData.DiscPerc = contractHelper.Discount;
                contractInvoiceData.IsForeign = contractHelper.IsForeign;

                // For home currency, amounts are stored as given, the foreign fields are 0 and
                // Exchange is 1. DiscAmt takes the helper's DiscountPercent value.
                if (!contractHelper.IsForeign)
                {
                    contractInvoiceData.Currency = contractHelper.PL_HomeCurrencyCode;
                    contractInvoiceData.SubTotal = (decimal)contractHelper.SubTotal;
                    contractInvoiceData.Total = (decimal)contractHelper.Total;
                    contractInvoiceData.VAT = (decimal)contractHelper.Tax;

                    contractInvoiceData.DiscAmt = contractHelper.DiscountPercent;
                    contractInvoiceData.SubTotalF = 0;
                    contractInvoiceData.TotalF = 0;
                    contractInvoiceData.VATF = 0;
                    contractInvoiceData.Exchange = 1;
                    contractInvoiceData.DiscAmtF = 0;
                }
                else
                {
                    contractInvoiceData.Currency = contractHelper.CustomerCurrencyCode;
                    // For foreign currency, each home amount is the helper amount times
                    // ExchangeValue, rounded to 2 places, and Total is their sum, e.g. SubTotal
                    // 200, DiscountPercent 10 and Tax 30 at 0.8 give 160 + 8 + 24 = 192. DiscAmt
                    // is then stored as -8.
                    var freightF = Math.Round((decimal)contractHelper.SubTotal * contractHelper.ExchangeValue, 2);
                    var discountF = Math.Round(contractHelper.DiscountPercent * contractHelper.ExchangeValue, 2);
                    var taxF = Math.Round((decimal)contractHelper.Tax * contractHelper.ExchangeValue, 2);
                    var totalF = freightF + discountF + taxF;

                    contractInvoiceData.SubTotal = freightF;
                    contractInvoiceData.VAT = taxF;
                    contractInvoiceData.Total = totalF;
                    contractInvoiceData.DiscAmt = -discountF;
                    // The helper's own figures become the foreign-currency fields unchanged, and
                    // Exchange keeps the rate used above.
                    contractInvoiceData.SubTotalF = (decimal)contractHelper.SubTotal;
                    contractInvoiceData.DiscAmtF = contractHelper.DiscountPercent;
                    contractInvoiceData.VATF = (decimal)contractHelper.Tax;
                    contractInvoiceData.TotalF = (decimal)contractHelper.Total;
                    contractInvoiceData.Exchange = contractHelper.ExchangeValue;
                }

                if (!contractInvoiceData.IsForeign)
                {
                    contractInvoiceData.DeliveryCost = contractHelper.DeliveryCost;
                    contractInvoiceData.DeliveryCostForeign = 0;
                }
                else
                {
                    // The foreign delivery cost is converted without rounding, e.g. 12.345 at 1.1
                    // gives 13.5795 in home currency.
                    contractInvoiceData.DeliveryCost = contractHelper.DeliveryCost * contractHelper.ExchangeValue;
                    contractInvoiceData.DeliveryCostForeign = contractHelper.DeliveryCost;
                }

                contractInvoiceData.DeliveryCostFormatted = string.IsNullOrEmpty(contractHelper.DeliveryCostFormatted) ? null : contractHelper.DeliveryCostFormatted;
                contractInvoiceData.TotalWeight = contractHelper.TotalWeight;
                contractInvoiceData.TotalVolWeight = contractHelper.TotalVolWeight;
                contractInvoiceData.TotalMarginPercentage = contractHelper.TotalMarginPercentage;
                contractInvoiceData.DiscFormatted = contractHelper.DiscFormatted;
                contractInvoiceData.SubFormated = contractHelper.SubFormatted;
                contractInvoiceData.TotFormatted = contractHelper.TotFormatted;
                contractInvoiceData.VATFormatted = contractHelper.VatFormatted;

                // Every header field goes to ContractBillInvoice_Save in one call. Empty strings
                // for the ID, customer, order, sales person, delivery method, ship-to and
                // department are sent as DBNull.
                _dBContext.ProcedureName = "ContractBillInvoice_Save";
                _dBContext.CreateParameters();
                #region
                _dBContext.AddParameters("strContDocID", !string.IsNullOrEmpty(contractInvoiceData.ContDocID) ? (object)contractInvoiceData.ContDocID : DBNull.Value);
                _dBContext.AddParameters("dteSystemDate", !contractInvoiceData.SystemDate.HasValue ? DBNull.Value
                                                                                                   : (object)contractInvoiceData.SystemDate);
                _dBContext.AddParameters("dteJournalDate", !contractInvoiceData.JournalDate.HasValue ? DBNull.Value
                                                                                                     : (object)contractInvoiceData.JournalDate);
                _dBContext.AddParameters("strUserName", contractInvoiceData.UserName);
                _dBContext.AddParameters("strCustName", !string.IsNullOrEmpty(contractInvoiceData.CustName) ? (object)contractInvoiceData.CustName : DBNull.Value);
                _dBContext.AddParameters("strContractTo", contractInvoiceData.ContractTo);
                _dBContext.AddParameters("strReference", contractInvoiceData.Reference);
                _dBContext.AddParameters("decSubTotal", contractInvoiceData.SubTotal);
                _dBContext.AddParameters("decTotal", contractInvoiceData.Total);
                _dBContext.AddParameters("decVAT", contractInvoiceData.VAT);
                _dBContext.AddParameters("strNotes", contractInvoiceData.Notes);
                _dBContext.AddParameters("strOrdDocID", !string.IsNullOrEmpty(contractInvoiceData.OrdDocID) ? (object)contractInvoiceData.OrdDocID : DBNull.Value);
                _dBContext.AddParameters("bitPrinted", contractInvoiceData.IsPrinted);
                _dBContext.AddParameters("bitEmailed", contractInvoiceData.IsEmailed);

                _dBContext.AddParameters("strSalesName", !string.IsNullOrEmpty(contractInvoiceData.SalesName) ? (object)contractInvoiceData.SalesName : DBNull.Value);
                _dBContext.AddParameters("strAddInfo", contractInvoiceData.AddInfo);
                _dBContext.AddParameters("strCurrency", contractInvoiceData.Currency);
                _dBContext.AddParameters("strTerm", contractInvoiceData.Term);
                _dBContext.AddParameters("strField1", contractInvoiceData.Field1);
                _dBContext.AddParameters("strField2", contractInvoiceData.Field2);
                _dBContext.AddParameters("strField3", contractInvoiceData.Field3);
                _dBContext.AddParameters("strField4", contractInvoiceData.Field4);
                _dBContext.AddParameters("strField5", contractInvoiceData.Field5);
                _dBContext.AddParameters("strField6", contractInvoiceData.Field6);
                _dBContext.AddParameters("strField7", contractInvoiceData.Field7);
                _dBContext.AddParameters("strField8", contractInvoiceData.Field8);
                _dBContext.AddParameters("strField9", contractInvoiceData.Field9);
                _dBContext.AddParameters("strField10", contractInvoiceData.Field10);
                _dBContext.AddParameters("strField11", contractInvoiceData.Field11);
                _dBContext.AddParameters("strField12", contractInvoiceData.Field12);
                _dBContext.AddParameters("dtpField13", (!contractInvoiceData.Field13.HasValue) ? DBNull.Value : (object)contractInvoiceData.Field13);
                _dBContext.AddParameters("dtpField14", (!contractInvoiceData.Field14.HasValue) ? DBNull.Value : (object)contractInvoiceData.Field14);
                _dBContext.AddParameters("strSubFormated", contractInvoiceData.SubFormated);
                _dBContext.AddParameters("strTotFormatted", contractInvoiceData.TotFormatted);
                _dBContext.AddParameters("strVATFormatted", contractInvoiceData.VATFormatted);
                _dBContext.AddParameters("decDiscPerc", contractInvoiceData.DiscPerc);
                _dBContext.AddParameters("decDiscAmt", contractInvoiceData.DiscAmt);
                _dBContext.AddParameters("decDiscAmtF", contractInvoiceData.DiscAmtF);
                _dBContext.AddParameters("strDiscFormatted", contractInvoiceData.DiscFormatted);
                _dBContext.AddParameters("strPaidBy", contractInvoiceData.PaidBy);
                _dBContext.AddParameters("strDelMethodCode", !string.IsNullOrEmpty(contractInvoiceData.DelMethodCode) ? (object)contractInvoiceData.DelMethodCode : DBNull.Value);
                _dBContext.AddParameters("strContBillType", contractInvoiceData.ContBillType);
                _dBContext.AddParameters("blnAllowAnnualIncrease", contractInvoiceData.IsAllowAnnualIncrease);
                _dBContext.AddParameters("intContractPriceIncrease", contractInvoiceData.ContractPriceIncrease == 0 ? DBNull.Value
                                                                                                                    : (object)contractInvoiceData.ContractPriceIncrease);
                _dBContext.AddParameters("dtpIncreaseStartDate", !contractInvoiceData.IncreaseStartDate.HasValue ? DBNull.Value
                                                                                                                  : (object)contractInvoiceData.IncreaseStartDate);
                _dBContext.AddParameters("bitInactive", contractInvoiceData.IsInactive);
                _dBContext.AddParameters("strShipTo", !string.IsNullOrEmpty(contractInvoiceData.ShipTo) ? (object)contractInvoiceData.ShipTo : DBNull.Value);
                _dBContext.AddParameters("intRevisionNumber", contractInvoiceData.RevisionNumber);
                _dBContext.AddParameters("bitIsForeign", contractInvoiceData.IsForeign);
                _dBContext.AddParameters("dtpLastProcessDate", !contractInvoiceData.LastProcessDate.HasValue ? DBNull.Value
                                                                                                              : (object)contractInvoiceData.LastProcessDate);
                // Both 0 and no value send DBNull for the process count. RevisionNumber and
                // LastProcessDate are not assigned in this method, so the entity's own values for
                // them are sent.
                _dBContext.AddParameters("intTotalProcessCount", (contractInvoiceData.TotalProcessCount == 0)
                                                                 || !contractInvoiceData.TotalProcessCount.HasValue ? DBNull.Value
                                                                                                                    : (object)contractInvoiceData.TotalProcessCount);
                _dBContext.AddParameters("decSubTotalF", contractInvoiceData.SubTotalF);
                _dBContext.AddParameters("decVATF", contractInvoiceData.VATF);
                _dBContext.AddParameters("decTotalF", contractInvoiceData.TotalF);
                _dBContext.AddParameters("decExchange", contractInvoiceData.Exchange);
                _dBContext.AddParameters("strDepartment", !string.IsNullOrEmpty(contractInvoiceData.Department) ? (object)contractInvoiceData.Department : DBNull.Value);

                // Weights are saved only when IsActivateProcessingDoc is set; otherwise both are
                // sent as 0.
                if (contractHelper.IsActivateProcessingDoc)
                {
                    _dBContext.AddParameters("TotalWeight", contractInvoiceData.TotalWeight);
                    _dBContext.AddParameters("TotalVolWeight", contractInvoiceData.TotalVolWeight);
                }
                else
                {
                    _dBContext.AddParameters("TotalWeight", 0);
                    _dBContext.AddParameters("TotalVolWeight", 0);
                }

                _dBContext.AddParameters("DeliveryCost", contractInvoiceData.DeliveryCost);
                _dBContext.AddParameters("DeliveryCostForeign", contractInvoiceData.DeliveryCostForeign);
                _dBContext.AddParameters("DeliveryCostFormatted", (contractInvoiceData.DeliveryCostFormatted != null ? (object)contractInvoiceData.DeliveryCostFormatted : DBNull.Value));
                #endregion
                // This runs inside RecordData's transaction scope, so if the connection enlists
                // there, the header is not committed when a later step fails before Complete.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return true;
            }
            catch (SqlException ex)
            {
                // Any SQL error, like any other exception, turns into false. The error text is
                // read but not returned, so RecordData simply returns null.
                var errorMessage = ex.Errors.ToString();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts split payments
        /// </summary>
        public void InsertSplitPayments(ContractHelperEntity contractHelper)
        {
            try
            {
                // Adds one payment for the whole helper Total under the chosen payment type, with
                // no GL number and the reference defaulting to DocNumber. IsForeign, Exchange and
                // TotalF are not set here.
                _invoiceDocSplitPmtList.Add(new InvoiceDocSplitPmtEntity
                {
                    InvoiceDocID = contractHelper.DocNumber,
                    PaymentTypeName = contractHelper.SelectedPayment,
                    GLNumber = null,
                    Total = (decimal)contractHelper.Total,
                    Reference = string.IsNullOrEmpty(contractHelper.Reference) ? contractHelper.DocNumber : contractHelper.Reference
                });

                // Passes the whole _invoiceDocSplitPmtList, including entries added by earlier
                // calls on this instance.
                InsertSplitPaymentsRecord(_invoiceDocSplitPmtList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Method to insert invoice doc split payment record
        /// </summary>
        private void InsertSplitPaymentsRecord(List<InvoiceDocSplitPmtEntity> invoiceDocSplitPmtList)
        {
            try
            {

                // SQL Server receives the list as one InvoiceDocSplitPmtTableType parameter. Other
                // providers call InvoiceDocSplitPmtInsert once per entry, passing five of the
                // fields.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter invoiceDocDTVouchersParameter = new SqlParameter();
                    invoiceDocDTVouchersParameter.ParameterName = "@InvoiceDocSplitPmtData";
                    invoiceDocDTVouchersParameter.SqlDbType = System.Data.SqlDbType.Structured;
                    // A null or empty list sends a null table value instead of records.
                    invoiceDocDTVouchersParameter.Value = (invoiceDocSplitPmtList != null && invoiceDocSplitPmtList.Count > 0 ? CreateSqlDataRecordsForInvoiceDocSplitPmt(invoiceDocSplitPmtList) : null);
                    invoiceDocDTVouchersParameter.TypeName = "InvoiceDocSplitPmtTableType";

                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure("InvoiceDocSplitPmtInsert @InvoiceDocSplitPmtData", invoiceDocDTVouchersParameter);
                }
                else
                {
                    foreach (var item in invoiceDocSplitPmtList)
                    {
                        _dBContext.ProcedureName = "InvoiceDocSplitPmtInsert";
                        _dBContext.CreateParameters();
                        // The per-row path names the document parameter ContDocID, while the table
                        // type column is InvDocID.
                        _dBContext.AddParameters("ContDocID", item.InvoiceDocID);
                        _dBContext.AddParameters("PaymentTypeName", item.PaymentTypeName);
                        _dBContext.AddParameters("GLNumber", item.GLNumber);
                        _dBContext.AddParameters("Total", item.Total);
                        _dBContext.AddParameters("Reference", item.Reference);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds one SqlDataRecord per entry for InvoiceDocSplitPmtTableType. The eight columns
        /// are set by index and must stay in that type's order.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocSplitPmt(IEnumerable<InvoiceDocSplitPmtEntity> invoiceDocDTVouchersEntityList)
        {
            SqlMetaData[] metaData = new SqlMetaData[8];
            metaData[0] = new SqlMetaData("InvDocID", System.Data.SqlDbType.NVarChar, 50);
            metaData[1] = new SqlMetaData("PaymentTypeName", System.Data.SqlDbType.NVarChar, 20);
            metaData[2] = new SqlMetaData("GLNumber", System.Data.SqlDbType.NVarChar, 30);
            metaData[3] = new SqlMetaData("Total", System.Data.SqlDbType.Money);
            metaData[4] = new SqlMetaData("Reference", System.Data.SqlDbType.NVarChar, 100);
            metaData[5] = new SqlMetaData("IsForeign", System.Data.SqlDbType.Bit);
            // Exchange is sent as decimal(18,6), holding up to six decimal places.
            metaData[6] = new SqlMetaData("Exchange", System.Data.SqlDbType.Decimal, 18, 6);
            metaData[7] = new SqlMetaData("TotalF", System.Data.SqlDbType.Money);

            foreach (InvoiceDocSplitPmtEntity invoiceDocDTVouchers in invoiceDocDTVouchersEntityList)
            {
                SqlDataRecord fileRow = new SqlDataRecord(metaData);
                fileRow.SetSqlString(0, invoiceDocDTVouchers.InvoiceDocID);
                fileRow.SetSqlString(1, invoiceDocDTVouchers.PaymentTypeName);
                fileRow.SetSqlString(2, invoiceDocDTVouchers.GLNumber ?? null);
                fileRow.SetSqlMoney(3, invoiceDocDTVouchers.Total);
                // A null reference is sent as an empty string, while a null GLNumber stays null.
                fileRow.SetSqlString(4, invoiceDocDTVouchers.Reference ?? string.Empty);
                fileRow.SetSqlBoolean(5, invoiceDocDTVouchers.IsForeign);
                fileRow.SetSqlDecimal(6, invoiceDocDTVouchers.Exchange);
                fileRow.SetSqlMoney(7, invoiceDocDTVouchers.TotalF);

                yield return fileRow;
            }
        }

        #endregion Private Methods


        /// <summary>
        /// Gets the inventory data
        /// </summary>
        public IEnumerable<InvEntity> GeInvData(string partNumberList)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumberList", partNumberList);
                // PartNumberList receives the comma-joined list built by RecordData. Wrapping the
                // result in an ObservableCollection enumerates it at once, inside the try.
                return new ObservableCollection<InvEntity>(_dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the selected contract
        /// </summary>
        public string DeleteDocument(string docNumber)
        {
            // Runs ContractDocumentDelete for the contract in its own transaction scope and
            // returns "Done" when no exception occurs. With no catch here, errors reach the caller
            // directly, and the scope is disposed uncompleted.
            using (var transaction = new TransactionScope())
            {
                _dBContext.ProcedureName = "ContractDocumentDelete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ContractID", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                transaction.Complete();
            }
            return "Done";
        }

        /// <summary>
        /// Gets the customer transaction count
        /// </summary>
        public int GetCustomerTransactionCount(string contractDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetContractCustomerTransactionCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ContDocID", contractDocID);

                // Returns the count the procedure reports for this document, or 0 when it returns
                // no row.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches and validates the location as per part number
        /// </summary>
        public string FetchInvLocation(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "FetchInvLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("InvLocation", location);

                // Returns the first string the procedure yields for this part and location, or
                // null when it yields none.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets theEmail Invoice value from customer
        /// </summary>
        public string GetCustomerEmailInv(string customerName)
        {
            try
            {
                // Reads strEmailInv of the first customer with this name; returns null when no
                // customer matches.
                return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).Select(s => s.strEmailInv).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the company data
        /// </summary>
        public CompanyEntity GetCompanyData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCompanyData";
                _dBContext.CreateParameters();
                // LastOrDefault keeps the final row the procedure returns, not the first as
                // elsewhere in this class, and gives null when there are none.
                return _dBContext.ExecWithStoreProcedure<CompanyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).LastOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates email details for contract
        /// </summary>
        public string UpdateEmail(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateContractEmail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // The procedure's result is not used; "Done" is returned once the call completes.
                _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the file info
        /// </summary>
        public IEnumerable<FileEntity> GetFileInfo(string partNumber, int salesDocument, int salesInvoice)
        {
            try
            {
                _dBContext.ProcedureName = "GetFileData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("SalesDocument", salesDocument);
                _dBContext.AddParameters("SalesInvoice", salesInvoice);
                // The two int arguments are passed as they are, and the rows are copied into a new
                // List inside the try.
                return new List<FileEntity>(_dBContext.ExecWithStoreProcedure<FileEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets contract bill dt details
        /// </summary>
        public IEnumerable<ContractBillDTEntity> GetContractBillDTDetails(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetContractBillDTDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // Unlike GetContractBillDTData, no ToList is applied, so the sequence is returned
                // just as the procedure call produces it.
                return _dBContext.ExecWithStoreProcedure<ContractBillDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the customer data for signature.
        /// </summary>
        public CustomerEntity GetCustomerData(string customerName)
        {
            // This method and the next few have no try block, so exceptions reach the caller
            // directly. It returns the first customer row, or null.
            _dBContext.ProcedureName = "GetCustomerData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustomerName", customerName);

            return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Gets the contract invoice split payment.
        /// </summary>
        public InvoiceDocSplitPmtEntity GetContractInvoiceSplitPmt(string docNumber)
        {
            _dBContext.ProcedureName = "GetContractInvoiceSplitPmt";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            // Only the first split payment row is returned, even if the document has several.
            return _dBContext.ExecWithStoreProcedure<InvoiceDocSplitPmtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Gets the inventory BOM.
        /// </summary>
        public IEnumerable<InvBOMEntity> GetInventoryBOM(string docNumber)
        {
            _dBContext.ProcedureName = "GetInventoryBOM";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            // The BOM rows for the document are materialized with ToList before returning.
            return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Gets the Logo data.
        /// </summary>
        public IEnumerable<CompanyEntity> GetLogoData(bool isDisplayLogo)
        {
            _dBContext.ProcedureName = "GetLogoData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsDisplayLogo", isDisplayLogo);
            // IsDisplayLogo is passed to GetLogoData, and all returned rows are kept in a list.
            return _dBContext.ExecWithStoreProcedure<CompanyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Gets the inventory location detail.
        /// </summary>
        public IEnumerable<InvEntity> GetInventoryLocationDetails(string location, string docNumber)
        {
            _dBContext.ProcedureName = "GetInventoryLocationsList";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("LocationCriteria", location);
            _dBContext.AddParameters("DocNumber", docNumber);
            // The location goes in as LocationCriteria alongside the document number, and the rows
            // are materialized with ToList.
            return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Updates the print.
        /// </summary>
        public string UpdatePrint(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateContractPrint";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                // Marks the contract through UpdateContractPrint with the non-generic execute call
                // and then returns "Done".
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the delivery rate method billing and subscription rates.
        /// </summary>
        public IEnumerable<DisplayDeliveryMethodRateServicesAndBillingEntity> GetDeliveryMethodRateBillingContract(string selectedDeliveryMethod)
        {
            try
            {
                _dBContext.ProcedureName = "GetDeliveryMethodRateBillingContract";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DeliveryMethodCode", selectedDeliveryMethod);
                // Rates for the chosen delivery method are returned as the procedure call yields
                // them, without copying into a list.
                return _dBContext.ExecWithStoreProcedure<DisplayDeliveryMethodRateServicesAndBillingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
