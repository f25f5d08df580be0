/*
 * Reads the data a data-import wizard checks and displays, all through the shared _dBContext:
 * lists of missing customers, vendors and inventory, utility staging tables such as accounts, tax
 * codes, terms, account sets, currencies and customers, and row counts for those tables. Two
 * access patterns recur. Stored-procedure calls usually run inside a TransactionScope and call
 * Save and then Complete before returning, while table reads project repository rows into entity
 * objects with a deferred Select. Parameterised procedures set ProcedureName, call
 * CreateParameters, add named values, and only then read GetExecuteSqlCommand and Parameters, so
 * those steps share state on the context and keep that order. No method handles an exception; each
 * catch rethrows it as is.
 */
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class ImportPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Passes false to the BaseService constructor and does no setup of its own, so every query
        /// below depends on the _dBContext it shares with the base class.
        /// </summary>
        public ImportPastelConvWizardService() : base(false)
        {

        }

        /// <summary>
        /// Returns the rows of the GetDataTransfersData procedure for one customer name, sent as
        /// parameter strCustName; custName is passed on without any check here, so null or empty
        /// values reach the procedure unchanged.
        /// </summary>
        public IEnumerable<PastelConvDataImportEntity> GetDataTransfersData(string custName)
        {
            try
            {
                // The ambient transaction commits only if Complete is reached; an exception from
                // the procedure call or from Save skips Complete, and disposing the scope at the
                // end of the using block then rolls the work back.
                using (var scope = new TransactionScope())
                {
                    // The procedure name is stored on the shared context instead of being passed
                    // to the call, so it must be set, and the parameters added, before
                    // GetExecuteSqlCommand and Parameters are read a few lines later.
                    _dBContext.ProcedureName = "GetDataTransfersData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCustName", custName);
                    var result = _dBContext.ExecWithStoreProcedure<PastelConvDataImportEntity>(
                            _dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    // Save is called while the scope is still open and before Complete, so it runs
                    // under the same ambient transaction as the procedure call.
                    _dBContext.Save();
                    scope.Complete();
                    // The return value is taken first and the using block then disposes the scope;
                    // because Complete has already run by then, disposal commits instead of
                    // rolling back.
                    return result;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // this try/catch passes every failure to the caller unchanged; the same shape
                // repeats throughout the class.
                throw;
            }
        }
        public int GetPeriod13Count()
        {
            // Filters on PPeriod equal to exactly 113 before counting, so a table of 500 ledger
            // rows of which 20 carry that value returns 20.
            return _dBContext.Repository<tblUtilityPervLedgerTransaction>().Table().Where(x => x.PPeriod == 113).Count();
        }
        /// <summary>
        /// Uses the overload of ExecWithStoreProcedure that takes only a procedure name, because no
        /// parameters are sent; ProcedureName and the parameter list on the context are not touched
        /// here.
        /// </summary>
        public IEnumerable<FinancialYearCheckEntity> GetFinancialYearCheckData()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<FinancialYearCheckEntity>("GetFinancialYearCheckData");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public DateTime? GetUtilityPervMaxDDate(DateTime currentYearEnds)
        {
            // Takes the latest DDate among ledger rows dated strictly after currentYearEnds; a row
            // dated exactly on currentYearEnds is excluded. With rows one day and ten days past
            // that date, the one ten days past is returned.
            return _dBContext.Repository<tblUtilityPervLedgerTransaction>().Table().Where(a => a.DDate > currentYearEnds).Max(a => a.DDate);
        }
        /// <summary>
        /// Reads each row of the GetMissingCustomers procedure as a single string, with the same
        /// scope, Save and Complete sequence as GetFinancialYearCheckData.
        /// </summary>
        public IEnumerable<string> GetMissingCustomers()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<string>("GetMissingCustomers");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same no-parameter pattern as GetMissingCustomers, reading the
        /// GetMissingCustomerInventory procedure's rows as strings.
        /// </summary>
        public IEnumerable<string> GetMissingCustomerInventory()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<string>("GetMissingCustomerInventory");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the GetStoreCodes procedure's rows as plain strings inside its own transaction
        /// scope.
        /// </summary>
        public IEnumerable<string> GetStoreCodes()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<string>("GetStoreCodes");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Mirrors GetMissingCustomers for the GetMissingVendors procedure; the result is a list of
        /// strings.
        /// </summary>
        public IEnumerable<string> GetMissingVendors()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<string>("GetMissingVendors");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Mirrors GetMissingCustomerInventory for the vendor side, reading
        /// GetMissingVendorInventory as strings.
        /// </summary>
        public IEnumerable<string> GetMissingVendorInventory()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<string>("GetMissingVendorInventory");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs the procedure named by the string GetUnllocatedGenLedAcc and maps each row to an
        /// UnallocatedAccListEntity; the string, not this method's name, decides which procedure
        /// runs.
        /// </summary>
        public IEnumerable<UnallocatedAccListEntity> GetUnallocatedGenLedAcc()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<UnallocatedAccListEntity>("GetUnllocatedGenLedAcc");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sends the date range as dteStartDate and dteEndDate; nothing here checks that startDate
        /// is not after endDate, so a reversed range reaches the procedure unchanged.
        /// </summary>
        public IEnumerable<string> GetMissingOpenSalesInventory(DateTime startDate, DateTime endDate)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetMissingOpenSalesInventory";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dteStartDate", startDate);
                    _dBContext.AddParameters("dteEndDate", endDate);
                    var result = _dBContext.ExecWithStoreProcedure<string>(
                            _dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return result;


                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs the GetMissingOpenPurchaseOrder procedure, whatever this method's name suggests,
        /// with the same two date parameters and the same parameter order as
        /// GetMissingOpenSalesInventory.
        /// </summary>
        public IEnumerable<string> GetMissingOpenPurchaseInventory(DateTime startDate, DateTime endDate)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetMissingOpenPurchaseOrder";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dteStartDate", startDate);
                    _dBContext.AddParameters("dteEndDate", endDate);
                    var result = _dBContext.ExecWithStoreProcedure<string>(
                            _dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the GetOpenGRN procedure's rows as strings, using the no-parameter overload.
        /// </summary>
        public IEnumerable<string> GetOpenGRN()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<string>("GetOpenGRN");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int GetUtilityAccountsCount()
        {
            using (var scope = new TransactionScope())
            {
                // Counts only accounts whose intGLNumber is set, so 40 rows of which 5 have a null
                // number give 35; the count is returned from inside the using block that opened
                // the scope.
                return _dBContext.Repository<tblUtilityAccount>().Table().Where(c => c.intGLNumber != null).Count();
            }
        }
        public IEnumerable<UtilityAccountEntity> GetUtilityAccountsList()
        {
            try
            {
                // Select is deferred, so the mapping and the database read run only when the
                // caller enumerates the result; errors raised then surface at the caller, outside
                // this try block. Each column is copied onto the matching entity property.
                return _dBContext.Repository<tblUtilityAccount>().Table().Select(utility => new UtilityAccountEntity()
                {
                    GLNumber = utility.intGLNumber,
                    AccType = utility.intAccType,
                    AccClass = utility.intAccClass,
                    Desc = utility.strDesc,
                    SubAccount = utility.bitSubAccount,
                    PPGLNumber = utility.intPPGLNumber,
                    PPDesc = utility.strPPDesc,
                    PPAccClass = utility.strPPAccClass
                });
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Yields the same UtilityAccountEntity shape as GetUtilityAccountsList, but from a stored
        /// procedure instead of the tblUtilityAccount table, so callers can compare the two sources
        /// row for row.
        /// </summary>
        public IEnumerable<UtilityAccountEntity> GetPastelGLAccountData()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<UtilityAccountEntity>("GetPastelGLAccountData");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public int GetUtilityTaxDefCount()
        {
            // Counts tax definitions that have a tax name; GetMapTaxCodeData reads the same table
            // without this filter, so its row count can be higher than this number.
            return _dBContext.Repository<tblUtilityTaxDef>().Table().Where(m => m.strTaxName != null).Count();
        }
        public IEnumerable<TaxCodesEntity> GetUtilityTaxCodeExtList()
        {
            try
            {
                // Projects every tax code row, with no filter, into a TaxCodesEntity; like the
                // other table reads, the query runs only when the caller enumerates it.
                return _dBContext.Repository<tblUtilityTaxCodeExt>().Table().Select(utility => new TaxCodesEntity()
                {
                    TaxCode = utility.strTaxCode,
                    TaxName = utility.strTaxName,
                    Journals = utility.strJournals,
                    Status = utility.strStatus,
                    Rate = utility.decRate,
                    Included = utility.bitIncluded,
                    Refundable = utility.bitRefundable,
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        public IEnumerable<MapTaxCodeEntity> GetMapUtilityTaxCodeExtList()
        {
            try
            {
                // Reads the tax code mapping table, carrying separate sales and purchase codes for
                // each tax code along with its rate and the Exclusive flag.
                return _dBContext.Repository<tblUtilityTaxCodesMap>().Table().Select(utility => new MapTaxCodeEntity()
                {
                    TaxCode = utility.strTaxCode,
                    TaxName = utility.strTaxName,
                    Rate = utility.decRate,
                    Exclusive = utility.bitExclusive,
                    TaxCodeSales = utility.strTaxCodeSales,
                    TaxCodePurchases = utility.strTaxCodePurchases
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        public IEnumerable<PastelConvMapTaxCodeEntity> GetMapTaxCodeData()
        {
            try
            {
                // Reads tblUtilityTaxDef, the table GetUtilityTaxDefCount counts, mapping
                // intPurchAcct to AccountAP and intSalesAcct to AccountAR; rows with a null tax
                // name are included here.
                return _dBContext.Repository<tblUtilityTaxDef>().Table().Select(utility => new PastelConvMapTaxCodeEntity()
                {
                    TaxName = utility.strTaxName,
                    AccountAP = utility.intPurchAcct,
                    AccountAR = utility.intSalesAcct
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Reads the GetUtilityPervHistoryLines procedure's rows as strings under the usual scope,
        /// Save and Complete sequence.
        /// </summary>
        public IEnumerable<string> GetUtilityPervHistoryLines()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<string>("GetUtilityPervHistoryLines");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public IEnumerable<UtilityPervTaxDescriptionEntity> GetUtilityPervTaxDescriptionList()
        {
            try
            {
                // Copies the ten TaxDesc columns one to one onto Desc01 through Desc10, keeping
                // their numbering.
                return _dBContext.Repository<tblUtilityPervTaxDescription>().Table().Select(utility => new UtilityPervTaxDescriptionEntity()
                {
                    Desc01 = utility.TaxDesc01,
                    Desc02 = utility.TaxDesc02,
                    Desc03 = utility.TaxDesc03,
                    Desc04 = utility.TaxDesc04,
                    Desc05 = utility.TaxDesc05,
                    Desc06 = utility.TaxDesc06,
                    Desc07 = utility.TaxDesc07,
                    Desc08 = utility.TaxDesc08,
                    Desc09 = utility.TaxDesc09,
                    Desc10 = utility.TaxDesc10
                });
            }
            catch (Exception)
            {
                throw;
            }
        }
        public IEnumerable<UtilityPervTaxParameterEntity> GetUtilityPervTaxParameterList()
        {
            try
            {
                // Copies the row ID, the two tax account fields, DefaultExclusive and the ten
                // TaxPercent columns, keeping the same numbering from 01 to 10.
                return _dBContext.Repository<tblUtilityPervTaxParameter>().Table().Select(utility => new UtilityPervTaxParameterEntity()
                {
                    ID = utility.ID,
                    TaxControlAcc = utility.TaxControlAcc,
                    TaxProvisionAcc = utility.TaxProvisionAcc,
                    DefaultExclusive = utility.DefaultExclusive,
                    TaxPercent01 = utility.TaxPercent01,
                    TaxPercent02 = utility.TaxPercent02,
                    TaxPercent03 = utility.TaxPercent03,
                    TaxPercent04 = utility.TaxPercent04,
                    TaxPercent05 = utility.TaxPercent05,
                    TaxPercent06 = utility.TaxPercent06,
                    TaxPercent07 = utility.TaxPercent07,
                    TaxPercent08 = utility.TaxPercent08,
                    TaxPercent09 = utility.TaxPercent09,
                    TaxPercent10 = utility.TaxPercent10
                });
            }
            catch (Exception)
            {
                throw;
            }
        }

        public int GetUtilityTermsCount()
        {
            // Counts terms with a non-null strPPTerm, the column that GetUtilityTermsList trims.
            return _dBContext.Repository<tblUtilityTerm>().Table().Where(u => u.strPPTerm != null).Count();
        }
        public IEnumerable<UtilityTermsEntity> GetUtilityTermsList()
        {
            try
            {
                // PPTerm has leading and trailing whitespace trimmed while Term is copied as
                // stored, so padding is removed only from PPTerm.
                return _dBContext.Repository<tblUtilityTerm>().Table().Select(utility => new UtilityTermsEntity()
                {
                    PPTerm = utility.strPPTerm.Trim(),
                    Term = utility.strTerm,
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Returns terms from the GetUtilityTerms procedure in the same UtilityTermsEntity shape
        /// that GetUtilityTermsList builds from the table.
        /// </summary>
        public IEnumerable<UtilityTermsEntity> GetUtilityTerms()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<UtilityTermsEntity>("GetUtilityTerms");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same as GetUtilityTerms but runs the separate GetUtilityTerms_1 procedure; the two can
        /// return different rows.
        /// </summary>
        public IEnumerable<UtilityTermsEntity> GetUtilityTerms_1()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<UtilityTermsEntity>("GetUtilityTerms_1");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int GetUtilityAccountSetsCount()
        {
            // Counts every account set row with no filter, unlike the customer and account counts
            // that skip null keys.
            return _dBContext.Repository<tblUtilityAccountSet>().Table().Count();
        }
        public int GetUtilityAccountSetsUnassignedCount()
        {
            // Counts every unassigned account set row, again with no filter.
            return _dBContext.Repository<tblUtilityAccountSetsUnassigned>().Table().Count();
        }
        public IEnumerable<UtilityAccountSetEntity> GetUtilityAccountSetList()
        {
            try
            {
                // Maps each utility account set, including AcctSetNew alongside the original
                // AcctSet code.
                return _dBContext.Repository<tblUtilityAccountSet>().Table().Select(utility => new UtilityAccountSetEntity()
                {
                    AcctSet = utility.strAcctSet,
                    Desc = utility.strDesc,
                    Service = utility.blnService,
                    GLAsset = utility.intGLAsset,
                    GLRevenue = utility.intGLRevenue,
                    GLExpCOGS = utility.intGLExpCOGS,
                    GLVariance = utility.intGLVariance,
                    AcctSetNew = utility.strAcctSetNew
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        public IEnumerable<UtilityAccountSetsUnassignedEntity> GetUtilityAccountSetUnassignedList()
        {
            try
            {
                // The unassigned entity carries only the code, description and the revenue, cost
                // and variance accounts; there is no asset account or service flag on this shape.
                return _dBContext.Repository<tblUtilityAccountSetsUnassigned>().Table().Select(utility => new UtilityAccountSetsUnassignedEntity()
                {
                    AcctSet = utility.strAcctSet,
                    Desc = utility.strDesc,
                    GLRevenue = utility.intGLRevenue,
                    GLExpCOGS = utility.intGLExpCOGS,
                    GLVariance = utility.intGLVariance
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        public int GetAccountSetCount()
        {
            // Counts every row of tblAccountSet, not the utility staging table that
            // GetUtilityAccountSetsCount reads.
            return _dBContext.Repository<tblAccountSet>().Table().Count();
        }
        public IEnumerable<AccountSetsEntity> GetAccountSetsList()
        {
            try
            {
                // Maps account sets from tblAccountSet, which adds the Inactive and Buyout flags
                // that the utility account set shape lacks.
                return _dBContext.Repository<tblAccountSet>().Table().Select(utility => new AccountSetsEntity()
                {
                    AcctSet = utility.strAcctSet,
                    Desc = utility.strDesc,
                    Service = utility.blnService,
                    Inactive = utility.blnInactive,
                    GLAsset = utility.intGLAsset,
                    GLRevenue = utility.intGLRevenue,
                    GLExpCOGS = utility.intGLExpCOGS,
                    GLVariance = utility.intGLVariance,
                    Buyout = utility.blnBuyout
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        public IEnumerable<UtilityPervInventoryGroupEntity> GetUtilityPervInvList()
        {
            try
            {
                // Copies each inventory group with its sales, purchase, cost of sales, adjustment,
                // stock control and variance accounts and the sales and purchase tax types.
                return _dBContext.Repository<tblUtilityPervInventoryGroup>().Table().Select(utility => new UtilityPervInventoryGroupEntity()
                {
                    InvGroup = utility.InvGroup,
                    Description = utility.Description,
                    SalesAcc = utility.SalesAcc,
                    PurchAcc = utility.PurchAcc,
                    COSAcc = utility.COSAcc,
                    Adjustment = utility.Adjustment,
                    StockCtl = utility.StockCtl,
                    Variance = utility.Variance,
                    PurchVariance = utility.PurchVariance,
                    SalesTaxType = utility.SalesTaxType,
                    PurchTaxType = utility.PurchTaxType
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Unlike the other parameterised calls, this runs with no TransactionScope and no Save,
        /// and sends the IsEvo flag as a parameter of the same name.
        /// </summary>
        public IEnumerable<UtilityPervInventoryEntity> GetUtilityPervInventoryData(bool IsEvo)
        {
            try
            {
                _dBContext.ProcedureName = "GetUtilityPervInventoryData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsEvo", IsEvo);
                var result = _dBContext.ExecWithStoreProcedure<UtilityPervInventoryEntity>(
                        _dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                return result;


            }
            catch (Exception)
            {
                throw;
            }
        }
        public int GetCurrencyCount()
        {
            // Counts every row of tblUtilityCurrency with no filter.
            return _dBContext.Repository<tblUtilityCurrency>().Table().Count();
        }
        public IEnumerable<UtilityCurrencyEntity> GetUtilityCurrencyList()
        {
            try
            {
                // Maps each utility currency row, keeping PPCurrency and Currency side by side
                // with the currency name.
                return _dBContext.Repository<tblUtilityCurrency>().Table().Select(utility => new UtilityCurrencyEntity()
                {
                    PPCurrency = utility.strPPCurrency,
                    CurrName = utility.strCurrName,
                    Currency = utility.strCurrency
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Returns currencies from the GetCurrencyList procedure in the same UtilityCurrencyEntity
        /// shape that GetUtilityCurrencyList builds from the table.
        /// </summary>
        public IEnumerable<UtilityCurrencyEntity> GetCurrencyList()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<UtilityCurrencyEntity>("GetCurrencyList");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {

                throw;
            }

        }
        public int GetUtilityCustomerCount()
        {
            // Skips rows whose strCustName is null, so 120 customer rows of which 3 have no name
            // give 117.
            return _dBContext.Repository<tblUtilityCustomer>().Table().Where(c => c.strCustName != null).Count();
        }
        public IEnumerable<UtilityCustomerCatEntity> GetUtilityCustomersCatList()
        {
            try
            {
                // Maps only the category code and description; Inactive on the entity is left
                // unset, unlike GetCustomersCatList.
                return _dBContext.Repository<tblUtilityCustomerCat>().Table().Select(utility => new UtilityCustomerCatEntity()
                {
                    CustCategory = utility.strCustCategory,
                    Desc = utility.strDesc
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Reads customer locations through a stored procedure, while GetCustomerLoc builds the
        /// same entity type straight from tblCustomerLoc.
        /// </summary>
        public IEnumerable<UtilityCustomerLocEntity> GetUtilityCustomerLoc()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var result = _dBContext.ExecWithStoreProcedure<UtilityCustomerLocEntity>("GetUtilityCustomerLoc");
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        public IEnumerable<UtilityCustomerEntity> GetUtilityCustomersList()
        {
            try
            {
                // Copies each utility customer field by field, including the address, contact
                // details, credit limit, the five free-form Field columns and the Updated and
                // Since dates; no field is trimmed or converted here.
                return _dBContext.Repository<tblUtilityCustomer>().Table().Select(utility => new UtilityCustomerEntity()
                {
                    CustName = utility.strCustName,
                    CustDesc = utility.strCustDesc,
                    TaxCode = utility.strTaxCode,
                    Term = utility.strTerm,
                    Currency = utility.strCurrency,
                    CustCategory = utility.strCustCategory,
                    Street1 = utility.strStreet1,
                    Street2 = utility.strStreet2,
                    City = utility.strCity,
                    Province = utility.strProvince,
                    Postal = utility.strPostal,
                    Phone = utility.strPhone,
                    CellPhone = utility.strCellPhone,
                    Fax = utility.strFax,
                    Email = utility.strEmail,
                    VAT = utility.strVAT,
                    CreditLimit = utility.decCreditLimit,
                    Inactive = utility.bitInactive,
                    Contact = utility.strContact,
                    Field1 = utility.strField1,
                    Field2 = utility.strField2,
                    Field3 = utility.strField3,
                    Field4 = utility.strField4,
                    Field5 = utility.strField5,
                    Updated = utility.dteUpdated,
                    Since = utility.dteSince
                });
            }
            catch (Exception)
            {

                throw;
            }
        }


        public int GetCustomerCount()
        {
            // Counts tblCustomer, not the utility staging table, again skipping rows without a
            // customer name.
            return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName != null).Count();
        }
        public IEnumerable<UtilityCustomerCatEntity> GetCustomersCatList()
        {
            try
            {
                // Reuses UtilityCustomerCatEntity for tblCustomerCat and, unlike
                // GetUtilityCustomersCatList, also fills Inactive.
                return _dBContext.Repository<tblCustomerCat>().Table().Select(utility => new UtilityCustomerCatEntity()
                {
                    CustCategory = utility.strCustCategory,
                    Desc = utility.strDesc,
                    Inactive = utility.bitInactive
                });
            }
            catch (Exception)
            {

                throw;
            }
        }
        public IEnumerable<UtilityCustomerLocEntity> GetCustomerLoc()
        {
            try
            {
                // Builds customer locations directly from tblCustomerLoc, copying the customer
                // name, location name and address fields.
                return _dBContext.Repository<tblCustomerLoc>().Table().Select(utility => new UtilityCustomerLocEntity()
                {
                    CustName = utility.strCustName,
                    LocName = utility.strLocName,
                    Street1 = utility.strStreet1,
                    Street2 = utility.strStreet2,
                    City = utility.strCity,
                    Province = utility.strProvince,
                    Postal = utility.strPostal
                });
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
