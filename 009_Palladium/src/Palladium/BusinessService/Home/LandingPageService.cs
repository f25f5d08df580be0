/*
 * Reads company options, currency, POS and logo settings and landing-page transaction data from
 * the database, and copies the settings into the SystemVariables and mSysVariables holders. Most
 * methods work through the inherited _dBContext field: entry points assign it a new DbContext and
 * dispose it in finally, while helpers such as GetCoOptData, GetAllCurrencyList and
 * GetAllCompanyOptionsN use whatever context the field already holds and never dispose it.
 * SetSystemVariables is the main path: it opens one context, calls those helpers in turn on it,
 * falls back to resource or literal defaults where a setting is blank or missing, sets the maximum
 * allowed date and logo flags, and disposes the context at the end. Tab and report methods set a
 * procedure name, create the parameter list, add named parameters and run the procedure into a
 * DataTable or a typed list. Because one field is shared, any call that replaces or disposes
 * _dBContext changes what the next call on the same instance sees.
 */
using System;
using System.Data.Entity;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Properties.languages;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.Home
{
    /// <summary>
    /// Service behind the landing page; _dBContext, manageConnectionString and mSysVariables are
    /// not declared here and come from BaseService.
    /// </summary>
    public class LandingPageService : BaseService
    {
        public LandingPageService()
            : base(false)
        {
        }

        /// <summary>
        /// Reads the session-future flag through plain ADO.NET, with no DbContext, so it neither
        /// touches nor depends on the shared _dBContext field.
        /// </summary>
        public bool CheckSessionDateInFutureADO()
        {
            try
            {
                // The procedure runs with a null parameter list; Convert.ToBoolean turns a null
                // scalar into false, so a procedure that returns nothing reads as "not in the
                // future".
                return Convert.ToBoolean(ADONetOperations.GetScalarValue(manageConnectionString.GetConnection(""), "GetSessionFuture", null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the same flag through the repository, using the context already held in
        /// _dBContext; it neither creates nor disposes one, so the caller must have assigned an
        /// open context first.
        /// </summary>
        public bool CheckSessionDateInFuture()
        {
            try
            {
                // Only the first tblCoOpt row counts; FirstOrDefault on a bool gives false when
                // the table is empty.
                return _dBContext.Repository<tblCoOpt>().Table().Select(x => x.bitSessionFuture).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Runs the GetMachineName procedure and returns the first string it yields.
        /// </summary>
        public string GetMachineName()
        {
            try
            {
                // Replaces the shared context with a fresh one; the finally block disposes it, so
                // after this call _dBContext holds a disposed context.
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetMachineName";
                _dBContext.CreateParameters();
                // ExecWithStoreProcedure maps each result row to string; FirstOrDefault gives null
                // when the procedure returns no rows.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Returns the inventory transaction grid for the landing page as a DataTable; the
        /// procedure takes no parameters beyond those CreateParameters sets up.
        /// </summary>
        public DataTable GetTabInventoryTransactions()
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetTabInventoryTransactions";
                // CreateParameters comes after ProcedureName and before any AddParameters, the
                // order every procedure call in this service keeps.
                _dBContext.CreateParameters();
                // The DataTable overload takes the procedure name and the Parameters collection,
                // unlike the typed overload, which takes GetExecuteSqlCommand and an array.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Returns the customer transaction grid, filtered by the given flag and user name.
        /// </summary>
        public DataTable GetTabCustomerTransactions(bool bPTool, string userName)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetTabCustomerTransactions";
                _dBContext.CreateParameters();
                // Parameter names must match the stored procedure's own names; a misspelt name
                // here is only caught when the procedure runs.
                _dBContext.AddParameters("SQBPTool", bPTool);
                _dBContext.AddParameters("SQUsername", userName);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Returns receipts due, using the same flag and user as the customer grid plus a cut-off
        /// date passed as SQAsAt.
        /// </summary>
        public DataTable GetTabReceiptDue(bool bPTool, string userName, DateTime asAtDate)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetTabReceiptDue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQBPTool", bPTool);
                _dBContext.AddParameters("SQUsername", userName);
                _dBContext.AddParameters("SQAsAt", asAtDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Counts currencies marked as home currency with a repository query on a fresh context.
        /// </summary>
        public int GetHomeCurrenciesCount()
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                // Only rows with bitHome set to true are counted; an empty table or no home
                // currency gives 0.
                return _dBContext.Repository<tblCurrency>().Table().Where(x => x.bitHome == true).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }


        /// <summary>
        /// Helper that expects _dBContext to hold an open context, as SetSystemVariables arranges;
        /// it does not open or dispose one.
        /// </summary>
        public CoOptEntity GetCoOptData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCoOptData";
                _dBContext.CreateParameters();
                // FirstOrDefault returns null when the procedure yields no row, and callers must
                // allow for that.
                return _dBContext.ExecWithStoreProcedure<CoOptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Helper on the caller's context that returns the history flag; no row gives false.
        /// </summary>
        public bool GetHistoryOnData()
        {
            try
            {
                _dBContext.ProcedureName = "GetHistoryOnData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Helper on the caller's context that returns every currency as a list.
        /// </summary>
        public List<CurrencyEntity> GetAllCurrencyList()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllCurrencyList";
                _dBContext.CreateParameters();
                // ToList never returns null, so callers get an empty list when there are no
                // currencies.
                return _dBContext.ExecWithStoreProcedure<CurrencyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Helper on the caller's context; a missing row gives 0, which SetSystemVariables reads as
        /// departments off.
        /// </summary>
        public int GetDepartmentCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetDepartmentCount";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads all company settings into SystemVariables and mSysVariables in one pass and
        /// returns the fixed text "Done"; any failure propagates to the caller, and the context is
        /// still disposed.
        /// </summary>
        public string SetSystemVariables()
        {
            try
            {
                // The context is opened here so that every helper called below runs on this one
                // instance, and it must exist before GetCoOptData is called.
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                // If the procedure returns no row, companyOptionsData is null and the next line
                // throws NullReferenceException, which the catch rethrows after finally disposes
                // the context.
                var companyOptionsData = GetCoOptData();
                // Captured now but used only near the end, to choose the maximum allowed date.
                var SQTransFuture = companyOptionsData.TransFuture;

                SystemVariables.PL_InvSortDescription = companyOptionsData.SortInvDesc;
                SystemVariables.PL_JournalConsolidation = (Palladium.Common.Enums.LedgerConsolidationModeEnum)companyOptionsData.GLMode;
                SystemVariables.PL_UserDefinedFinancialCategory = companyOptionsData.UDFinCat;
                SystemVariables.PL_CreditRequestActive = companyOptionsData.CreditRequestActive;
                SystemVariables.PL_ItemNumConvention = companyOptionsData.ItemNumConvActive;
                SystemVariables.PL_ARCreateReturn = companyOptionsData.ARCreateReturn;
                SystemVariables.PL_APCreateReturn = companyOptionsData.APCreateReturn;
                // A currency with decimals gives 2 decimal places; otherwise amounts use 0.
                if (companyOptionsData.CurrencyHasDecimal)
                {
                    SystemVariables.PL_CurrencyDecimal = 2;
                }
                else
                {
                    SystemVariables.PL_CurrencyDecimal = 0;
                }
                // PL_VPNModeOn is read from mSysVariables as it stands, so it must be set before
                // this method runs to pick the right timeout.
                if (mSysVariables.PL_VPNModeOn)
                {
                    SystemVariables.PL_ReportTimeout = companyOptionsData.ReportTimeoutVPN;
                }
                else
                {
                    SystemVariables.PL_ReportTimeout = companyOptionsData.ReportTimeout;
                }
                SystemVariables.PL_VoucherIntegrationDisabled = companyOptionsData.DisableAirtime;
                SystemVariables.PL_CompoundedInterest = companyOptionsData.ARCompoundedInt;
                SystemVariables.PL_DAFromSO = companyOptionsData.ARDelAdvSO;
                SystemVariables.PL_NonIntegratedStock = companyOptionsData.NonIntegrated;
                SystemVariables.PL_AutoIssuePT = companyOptionsData.WHAutoIssuePT;
                SystemVariables.PL_AutoPrintPT = companyOptionsData.WHAutoPrintPT;
                SystemVariables.PL_ManStandardCost = companyOptionsData.ManStandardCost;
                SystemVariables.PL_BinAllow = companyOptionsData.AllowBin;
                SystemVariables.PL_LaybyFromSO = companyOptionsData.ARLaybySO;
                SystemVariables.PL_IREmpMandatory = companyOptionsData.IREmpMandatory;
                SystemVariables.PL_IRIssueToInvoice = companyOptionsData.IRIssueToInvoice;
                SystemVariables.IsCreditNoteApprovalsActivated = companyOptionsData.IsCreditNoteApprovalsActivated;
                SystemVariables.IsGeneralLedgerJournalApprovalsActivated = companyOptionsData.IsGeneralLedgerJournalApprovalsActivated;
                SystemVariables.PL_IsCustAttchEmailPassword = companyOptionsData.PL_IsCustAttchEmailPassword;
                SystemVariables.PL_WHOverPicking = companyOptionsData.WHOverPicking;
                SystemVariables.PL_SMSAuto = companyOptionsData.SMSAuto;
                // Only a value that is not null, empty or whitespace replaces the layby price
                // list; "   " leaves whatever value SystemVariables already held, with no default
                // written.
                if (!string.IsNullOrEmpty(companyOptionsData.ARLaybyPricelist) && !string.IsNullOrWhiteSpace(companyOptionsData.ARLaybyPricelist))
                {
                    SystemVariables.PL_LaybyPricelist = companyOptionsData.ARLaybyPricelist;
                }
                SystemVariables.PL_IsVendAttchEmailPassword = companyOptionsData.IsVendAttchEmailPassword;
                SystemVariables.PL_IsZeroWorkshopItemInvoiced = companyOptionsData.IsZeroWorkshopItemInvoiced;
                // Runs on the same context opened above, before the currency and department
                // helpers.
                SystemVariables.PL_HistoryOn = this.GetHistoryOnData();

                // Example: three currencies with one marked home give homeCurrenciesCount 1, so
                // multicurrency is enabled; an empty list leaves the count at 0 and disables it.
                var allCurrency = GetAllCurrencyList();
                var homeCurrenciesCount = 0;
                // allCurrency comes from ToList and is never null, so the check that matters is
                // Count > 0.
                if (allCurrency != null && allCurrency.Count > 0)
                {
                    homeCurrenciesCount = allCurrency.Where((c) => { return c.IsHomeCurrency; }).Count();
                }
                SystemVariables.PL_MulticurrencyEnabled = homeCurrenciesCount > 0;
                // Any department row count above zero turns departments on; a count of 0 or no row
                // turns them off.
                SystemVariables.PL_DepartmentsEnabled = GetDepartmentCount() > 0;
                // Picks the first home currency; with none, the home currency code, name and
                // symbol keep their earlier values rather than being cleared.
                var homeCurrency = allCurrency.Where((h) => { return h.IsHomeCurrency; }).FirstOrDefault();
                if (homeCurrency != null)
                {
                    SystemVariables.PL_HomeCurrencyCode = homeCurrency.CurrencyCode;
                    SystemVariables.PL_HomeCurrencyName = homeCurrency.CurrencyName;
                    SystemVariables.PL_HomeCurrencySymbol = homeCurrency.CurrencySymbol;
                }

                // POS settings are applied only when the procedure returns a row; otherwise the
                // four POS values stay as they were.
                var posOptions = GetAllPOSOptions();
                if (posOptions != null)
                {
                    SystemVariables.PL_POSAIBC = posOptions.POSAIBC;
                    SystemVariables.PL_PosPricelist = posOptions.PosPricelist;
                    SystemVariables.PL_UsePosPricelist = posOptions.UsePosPricelist;
                    SystemVariables.PL_POSDisabled = posOptions.DisablePOS;
                }

                // Company naming options; every label below has a fallback, so the result is never
                // left unset whether or not a row comes back.
                var coOptsNData = GetAllCompanyOptionsN();
                if (coOptsNData != null)
                {
                    // Each label follows the same rule: a configured non-blank value wins, and
                    // null, empty or whitespace falls back to a resource string or fixed text.
                    if (!string.IsNullOrEmpty(coOptsNData.StateProv) && !string.IsNullOrWhiteSpace(coOptsNData.StateProv))
                    {
                        SystemVariables.PL_NameStateProv = coOptsNData.StateProv;
                    }
                    else
                    {
                        SystemVariables.PL_NameStateProv = Resources.lblProvince;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.CityProv) && !string.IsNullOrWhiteSpace(coOptsNData.CityProv))
                    {
                        SystemVariables.PL_NameCityProv = coOptsNData.CityProv;
                    }
                    else
                    {
                        SystemVariables.PL_NameCityProv = Resources.lblCity;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Postal) && !string.IsNullOrWhiteSpace(coOptsNData.Postal))
                    {
                        SystemVariables.PL_NamePostal = coOptsNData.Postal;
                    }
                    else
                    {
                        SystemVariables.PL_NamePostal = Resources.lblPostal;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.BusinessNo) && !string.IsNullOrWhiteSpace(coOptsNData.BusinessNo))
                    {
                        SystemVariables.PL_NameBusinessNo = coOptsNData.BusinessNo;
                    }
                    else
                    {
                        SystemVariables.PL_NameBusinessNo = Resources.lblRegNo;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Customers) && !string.IsNullOrWhiteSpace(coOptsNData.Customers))
                    {
                        SystemVariables.PL_NameCustomer = coOptsNData.Customers;
                    }
                    else
                    {
                        SystemVariables.PL_NameCustomer = Resources.lblCustomer;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Vendors) && !string.IsNullOrWhiteSpace(coOptsNData.Vendors))
                    {
                        SystemVariables.PL_NameVendors = coOptsNData.Vendors;
                    }
                    else
                    {
                        SystemVariables.PL_NameVendors = Resources.lblVendor;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.DepreciationMethod1) && !string.IsNullOrWhiteSpace(coOptsNData.DepreciationMethod1))
                    {
                        // Methods 1 and 2 have their own resource defaults, while methods 3 to 5
                        // are built from one shared label.
                        SystemVariables.PL_NameDepMethod1 = coOptsNData.DepreciationMethod1;
                    }
                    else
                    {
                        SystemVariables.PL_NameDepMethod1 = Resources.lblPL_NameDepMethod1;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.DepreciationMethod2) && !string.IsNullOrWhiteSpace(coOptsNData.DepreciationMethod2))
                    {
                        SystemVariables.PL_NameDepMethod2 = coOptsNData.DepreciationMethod2;
                    }
                    else
                    {
                        SystemVariables.PL_NameDepMethod2 = Resources.lblPL_NameDepMethod2;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.DepreciationMethod3) && !string.IsNullOrWhiteSpace(coOptsNData.DepreciationMethod3))
                    {
                        SystemVariables.PL_NameDepMethod3 = coOptsNData.DepreciationMethod3;
                    }
                    else
                    {
                        // Methods 3, 4 and 5 default to the shared lblDepMethod text followed by a
                        // space and the method number.
                        SystemVariables.PL_NameDepMethod3 = Resources.lblDepMethod + " 3";
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.DepreciationMethod4) && !string.IsNullOrWhiteSpace(coOptsNData.DepreciationMethod4))
                    {
                        SystemVariables.PL_NameDepMethod4 = coOptsNData.DepreciationMethod4;
                    }
                    else
                    {
                        SystemVariables.PL_NameDepMethod4 = Resources.lblDepMethod + " 4";
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.DepreciationMethod5) && !string.IsNullOrWhiteSpace(coOptsNData.DepreciationMethod5))
                    {
                        SystemVariables.PL_NameDepMethod5 = coOptsNData.DepreciationMethod5;
                    }
                    else
                    {
                        SystemVariables.PL_NameDepMethod5 = Resources.lblDepMethod + " 5";
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Record) && !string.IsNullOrWhiteSpace(coOptsNData.Record))
                    {
                        SystemVariables.PL_NameRecord = coOptsNData.Record;
                    }
                    else
                    {
                        SystemVariables.PL_NameRecord = Resources.lblRecord;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Contact) && !string.IsNullOrWhiteSpace(coOptsNData.Contact))
                    {
                        SystemVariables.PL_NameContact = coOptsNData.Contact;
                    }
                    else
                    {
                        SystemVariables.PL_NameContact = Resources.txtContact;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Contact2) && !string.IsNullOrWhiteSpace(coOptsNData.Contact2))
                    {
                        SystemVariables.PL_NameContact2 = coOptsNData.Contact2;
                    }
                    else
                    {
                        SystemVariables.PL_NameContact2 = Resources.txtContact2;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Buyer) && !string.IsNullOrWhiteSpace(coOptsNData.Buyer))
                    {
                        SystemVariables.PL_NameBuyer = coOptsNData.Buyer;
                    }
                    else
                    {
                        // Buyer, Cheque and the four report profit labels fall back to fixed
                        // English text instead of a resource string.
                        SystemVariables.PL_NameBuyer = "Buyer";
                    }
                    // The four mandatory flags are copied as they are, with no default, when a row
                    // exists.
                    SystemVariables.PL_BusinessNoMandatory = coOptsNData.BusinessNoMandatory;
                    SystemVariables.PL_PostalMandatory = coOptsNData.PostalMandatory;
                    SystemVariables.PL_StateProvMandatory = coOptsNData.StateProvMandatory;
                    SystemVariables.PL_CityProvMandatory = coOptsNData.CityProvMandatory;
                    if (!string.IsNullOrEmpty(coOptsNData.Cheque) && !string.IsNullOrWhiteSpace(coOptsNData.Cheque))
                    {
                        SystemVariables.PL_NameCheque = coOptsNData.Cheque;
                    }
                    else
                    {
                        SystemVariables.PL_NameCheque = "Cheque";
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Open) && !string.IsNullOrWhiteSpace(coOptsNData.Open))
                    {
                        SystemVariables.PL_NameOpen = coOptsNData.Open;
                    }
                    else
                    {
                        SystemVariables.PL_NameOpen = Resources.lblOpen;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.BuyoutCostEdit) && !string.IsNullOrWhiteSpace(coOptsNData.BuyoutCostEdit))
                    {
                        SystemVariables.PL_NameBuyoutCostEdit = coOptsNData.BuyoutCostEdit;
                    }
                    else
                    {
                        SystemVariables.PL_NameBuyoutCostEdit = Resources.txtBuyOutCost;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.UnitCost) && !string.IsNullOrWhiteSpace(coOptsNData.UnitCost))
                    {
                        SystemVariables.PL_NameUnitCost = coOptsNData.UnitCost;
                    }
                    else
                    {
                        SystemVariables.PL_NameUnitCost = Resources.lblNameUnitCost;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.VendInv) && !string.IsNullOrWhiteSpace(coOptsNData.VendInv))
                    {
                        SystemVariables.PL_NameVendInv = coOptsNData.VendInv;
                    }
                    else
                    {
                        SystemVariables.PL_NameVendInv = Resources.lblVendInv;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.Voucher) && !string.IsNullOrWhiteSpace(coOptsNData.Voucher))
                    {
                        SystemVariables.PL_NameVoucher = coOptsNData.Voucher;
                    }
                    else
                    {
                        SystemVariables.PL_NameVoucher = Resources.lblVoucher;
                    }

                    // The three asset location labels default to the building, floor and room
                    // resource strings in that order.
                    if (!string.IsNullOrEmpty(coOptsNData.AssetLocationLabel1) && !string.IsNullOrWhiteSpace(coOptsNData.AssetLocationLabel1))
                    {
                        SystemVariables.PL_AssetLocationLabel1 = coOptsNData.AssetLocationLabel1;
                    }
                    else
                    {
                        SystemVariables.PL_AssetLocationLabel1 = Resources.lblBuilding;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.AssetLocationLabel2) && !string.IsNullOrWhiteSpace(coOptsNData.AssetLocationLabel2))
                    {
                        SystemVariables.PL_AssetLocationLabel2 = coOptsNData.AssetLocationLabel2;
                    }
                    else
                    {
                        SystemVariables.PL_AssetLocationLabel2 = Resources.lblFloor;
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.AssetLocationLabel3) && !string.IsNullOrWhiteSpace(coOptsNData.AssetLocationLabel3))
                    {
                        SystemVariables.PL_AssetLocationLabel3 = coOptsNData.AssetLocationLabel3;
                    }
                    else
                    {
                        SystemVariables.PL_AssetLocationLabel3 = Resources.lblRoom;
                    }
                    // The profit and loss labels feed report headings and default to upper-case
                    // fixed text.
                    if (!string.IsNullOrEmpty(coOptsNData.ProfitLossAfterTaxLabel) && !string.IsNullOrWhiteSpace(coOptsNData.ProfitLossAfterTaxLabel))
                    {
                        SystemVariables.PL_RptProfitLossAfterTaxLabel = coOptsNData.ProfitLossAfterTaxLabel;
                    }
                    else
                    {
                        SystemVariables.PL_RptProfitLossAfterTaxLabel = "PROFIT AFTER TAX";
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.ProfitLossBeforeTaxLabel) && !string.IsNullOrWhiteSpace(coOptsNData.ProfitLossBeforeTaxLabel))
                    {
                        SystemVariables.PL_RptProfitLossBeforeTaxLabel = coOptsNData.ProfitLossBeforeTaxLabel;
                    }
                    else
                    {
                        SystemVariables.PL_RptProfitLossBeforeTaxLabel = "PROFIT BEFORE TAX";
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.GrossProfitLabel) && !string.IsNullOrWhiteSpace(coOptsNData.GrossProfitLabel))
                    {
                        SystemVariables.PL_RptGrossProfitLabel = coOptsNData.GrossProfitLabel;
                    }
                    else
                    {
                        SystemVariables.PL_RptGrossProfitLabel = "GROSS PROFIT";
                    }
                    if (!string.IsNullOrEmpty(coOptsNData.OperatingProfitLabel) && !string.IsNullOrWhiteSpace(coOptsNData.OperatingProfitLabel))
                    {
                        SystemVariables.PL_RptOperatingProfitLabel = coOptsNData.OperatingProfitLabel;
                    }
                    else
                    {
                        SystemVariables.PL_RptOperatingProfitLabel = "OPERATING PROFIT";
                    }
                }
                else
                {
                    // With no naming row, every label gets the same default the per-field checks
                    // above would give, so a new label added above needs a matching default here.
                    SystemVariables.PL_NameStateProv = Resources.lblProvince;
                    SystemVariables.PL_NameCityProv = Resources.lblCity;
                    SystemVariables.PL_NamePostal = Resources.lblPostal;
                    SystemVariables.PL_NameBusinessNo = Resources.lblRegNo;
                    SystemVariables.PL_NameCustomer = Resources.lblCustomer;
                    SystemVariables.PL_NameVendors = Resources.lblVendor;
                    SystemVariables.PL_NameDepMethod1 = Resources.lblPL_NameDepMethod1;
                    SystemVariables.PL_NameDepMethod2 = Resources.lblPL_NameDepMethod2;
                    SystemVariables.PL_NameDepMethod3 = Resources.lblDepMethod + " 3";
                    SystemVariables.PL_NameDepMethod4 = Resources.lblDepMethod + " 4";
                    SystemVariables.PL_NameDepMethod5 = Resources.lblDepMethod + " 5";
                    SystemVariables.PL_NameRecord = Resources.lblRecord;
                    SystemVariables.PL_NameContact = Resources.txtContact;
                    SystemVariables.PL_NameContact2 = Resources.txtContact2;
                    SystemVariables.PL_NameBuyer = "Buyer";
                    // Without a naming row no address or business number field is mandatory.
                    SystemVariables.PL_BusinessNoMandatory = false;
                    SystemVariables.PL_PostalMandatory = false;
                    SystemVariables.PL_StateProvMandatory = false;
                    SystemVariables.PL_CityProvMandatory = false;
                    SystemVariables.PL_NameCheque = "Cheque";
                    SystemVariables.PL_NameOpen = Resources.lblOpen;
                    SystemVariables.PL_NameBuyoutCostEdit = Resources.txtBuyOutCost;
                    SystemVariables.PL_NameUnitCost = Resources.lblNameUnitCost;
                    SystemVariables.PL_NameVendInv = Resources.lblVendInv;
                    SystemVariables.PL_NameVoucher = Resources.lblVoucher;
                    SystemVariables.PL_AssetLocationLabel1 = Resources.lblBuilding;
                    SystemVariables.PL_AssetLocationLabel2 = Resources.lblFloor;
                    SystemVariables.PL_AssetLocationLabel3 = Resources.lblRoom;
                    SystemVariables.PL_RptProfitLossAfterTaxLabel = "PROFIT AFTER TAX";
                    SystemVariables.PL_RptProfitLossBeforeTaxLabel = "PROFIT BEFORE TAX";
                    SystemVariables.PL_RptGrossProfitLabel = "GROSS PROFIT";
                    SystemVariables.PL_RptOperatingProfitLabel = "OPERATING PROFIT";
                }
                // When future transactions are allowed the latest allowed date is the end of the
                // current year; otherwise it is the session date, so nothing may be dated after
                // today's session.
                if (SQTransFuture)
                {
                    mSysVariables.dteMaximumAllowed = mSysVariables.dteCurrentYearEnds;
                }
                else
                {
                    mSysVariables.dteMaximumAllowed = mSysVariables.dteSessionDate;
                }
                // Read without change tracking, since these rows are only turned into a lookup and
                // never saved.
                var displayLogoData = _dBContext.Repository<tblCompanyDisplayLogo>().Table().AsNoTracking();
                // Keys compare case-insensitively, so "pl_logoarinvoices" matches
                // "PL_LogoARInvoices"; two rows whose keys differ only by case make ToDictionary
                // throw ArgumentException.
                var map = displayLogoData.ToDictionary(
                    r => r.strKey,
                    r => Convert.ToBoolean(r.blnDisplayLogo),
                    StringComparer.OrdinalIgnoreCase
                );

                // A key missing from the table gives false, the same as a stored false, so a
                // document type shows a logo only when its row exists and is set.
                bool Get(string key) => map.TryGetValue(key, out var v) && v;

                // Each logo flag is looked up by a key string equal to the property name; renaming
                // a property without renaming its key, or the stored key, silently turns that logo
                // off.
                mSysVariables.PL_LogoAPBulkRFQs = Get("PL_LogoAPBulkRFQs");
                mSysVariables.PL_LogoAPInvoices = Get("PL_LogoAPInvoices");
                mSysVariables.PL_LogoAPOrders = Get("PL_LogoAPOrders");
                mSysVariables.PL_LogoAPPaymentApprovals = Get("PL_LogoAPPaymentApprovals");
                mSysVariables.PL_LogoAPPayments = Get("PL_LogoAPPayments");
                mSysVariables.PL_LogoAPQuotes = Get("PL_LogoAPQuotes");
                mSysVariables.PL_LogoAPReceiving = Get("PL_LogoAPReceiving");
                mSysVariables.PL_LogoARCollectionLetters = Get("PL_LogoARCollectionLetters");
                mSysVariables.PL_LogoARCustomerStatements = Get("PL_LogoARCustomerStatements");
                mSysVariables.PL_LogoARDeliveryAdvices = Get("PL_LogoARDeliveryAdvices");
                mSysVariables.PL_LogoARFreehandQuotes = Get("PL_LogoARFreehandQuotes");
                mSysVariables.PL_LogoARInvoices = Get("PL_LogoARInvoices");
                mSysVariables.PL_LogoAROrders = Get("PL_LogoAROrders");
                mSysVariables.PL_LogoARQuotes = Get("PL_LogoARQuotes");
                mSysVariables.PL_LogoARReceipts = Get("PL_LogoARReceipts");
                mSysVariables.PL_LogoARSalesStatements = Get("PL_LogoARSalesStatements");
                mSysVariables.PL_LogoContractBilling = Get("PL_LogoContractBilling");
                mSysVariables.PL_LogoExcelOrderForm = Get("PL_LogoExcelOrderForm");

                // Called only after every value above is assigned, so anything it derives sees the
                // full new settings.
                SystemVariables.Reinitialize();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposes the context opened at the start; the helpers called above left it open
                // so they could share it.
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Helper on the caller's context that returns the first POS options row, or null when
        /// there is none.
        /// </summary>
        public POSOptEntity GetAllPOSOptions()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllPOSOptions";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<POSOptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the reminder procedure for its side effects only and returns "Done"; a failing
        /// procedure throws rather than returning a different text.
        /// </summary>
        public string DoSMSReminders()
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "DoSMSReminders";
                _dBContext.CreateParameters();
                // ExecuteWithStoreProcedure is the non-query form; no rows are read back.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Reads the flag from the first tblMLM row on a fresh context; an empty table gives false.
        /// </summary>
        public bool RebateStatementStatus()
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                return _dBContext.Repository<tblMLM>().Table().Select(x => x.blnMLMOn).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Vendor transaction grid; takes the same flag and user parameters as the customer grid.
        /// </summary>
        public DataTable GetTabVendorTransactions(bool bPTool, string userName)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetTabVendorTransactions";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQBPTool", bPTool);
                _dBContext.AddParameters("SQUsername", userName);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Payments due take only the user and the cut-off date; unlike receipts due there is no
        /// SQBPTool parameter.
        /// </summary>
        public DataTable GetTabPaymentDue(string userName, DateTime asAtDate)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetTabPaymentDue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQUsername", userName);
                _dBContext.AddParameters("SQAsAt", asAtDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Ledger grid, filtered by the account-access flag and user name.
        /// </summary>
        public DataTable GetTabLedgerTransactions(bool isAccountAccess, string userName)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetTabLedgerTransactions";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAccountAccess", isAccountAccess);
                _dBContext.AddParameters("SQUsername", userName);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Journal entries from startDate onward, as passed to the procedure in SQStart.
        /// </summary>
        public DataTable GetTabJournalEntries(DateTime startDate)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetTabJournalEntries";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", startDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Inventory transactions for one part number across the current financial year.
        /// </summary>
        public DataTable GetInvTransReportData(string SQPartNumber)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetInvTransReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", SQPartNumber);
                // The date range is not a parameter of this method: it comes from the current-year
                // dates in mSysVariables, which must be set first.
                _dBContext.AddParameters("SQStart", mSysVariables.dteCurrentYearBegan);
                _dBContext.AddParameters("SQEnd", mSysVariables.dteCurrentYearEnds);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }

        }


        /// <summary>
        /// Sales for one part number over the same current-year range as the transaction report.
        /// </summary>
        public DataTable GetInvSalesReportData(string SQPartNumber)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetInvSalesReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", SQPartNumber);
                _dBContext.AddParameters("SQStart", mSysVariables.dteCurrentYearBegan);
                _dBContext.AddParameters("SQEnd", mSysVariables.dteCurrentYearEnds);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }

        }

        /// <summary>
        /// Vendor transactions as at the session date, with payments counted from the start of the
        /// current year.
        /// </summary>
        public DataTable GetAPTransactionReportData(string VendorName)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetAPTransactionReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendor", VendorName);
                // SQAsAt is the session date and SQPaidIn the start of the year, both read from
                // mSysVariables at call time.
                _dBContext.AddParameters("SQAsAt", mSysVariables.dteSessionDate);
                _dBContext.AddParameters("SQPaidIn", mSysVariables.dteCurrentYearBegan);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }

        }

        /// <summary>
        /// Customer transactions use the same as-at and paid-in dates as the vendor report, plus a
        /// flag about receipts on sales orders.
        /// </summary>
        public DataTable GetARTransactionReportData(string CustomerName, bool AllowReceiptOnSalesOrder)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GetARTransactionReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCustomer", CustomerName);
                // This parameter name has no SQ prefix, unlike the others; it must still match the
                // procedure's name for it exactly.
                _dBContext.AddParameters("blnAllowReceiptOnSalesOrder", AllowReceiptOnSalesOrder);
                _dBContext.AddParameters("SQAsAt", mSysVariables.dteSessionDate);
                _dBContext.AddParameters("SQPaidIn", mSysVariables.dteCurrentYearBegan);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Returns general ledger transaction rows for the account passed as SQAcctEND.
        /// </summary>
        public IEnumerable<GeneralTranReportEntity> GeneralTransaction(string SQAcctEND)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GeneralTransaction";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAcctEND", SQAcctEND);
                // ToList builds the rows inside the try, so the returned list is complete before
                // finally disposes the context.
                return _dBContext.ExecWithStoreProcedure<GeneralTranReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Finds ledger entries for one account from the given start date.
        /// </summary>
        public IEnumerable<GeneralTranReportEntity> GeneralTransactionFindEntry(string SQAcct, DateTime SQStart)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GeneralTransactionFindEntry";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAcct", SQAcct);
                _dBContext.AddParameters("SQStart", SQStart);
                return _dBContext.ExecWithStoreProcedure<GeneralTranReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Ledger rows for one account between SQStart and SQEnd, using the same typed mapping as
        /// the other general transaction queries.
        /// </summary>
        public IEnumerable<GeneralTranReportEntity> GeneralTransactionPeriodReporting(string SQAcct, DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "GeneralTransactionPeriodReporting";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAcct", SQAcct);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);
                return _dBContext.ExecWithStoreProcedure<GeneralTranReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Returns the ledger rows of one journal, identified by its number passed as a long.
        /// </summary>
        public IEnumerable<GeneralTranReportEntity> JournalItemActivate(long SQJourNumber)
        {
            try
            {
                _dBContext = new Model.DBContext.DbContext(manageConnectionString.GetConnection(""));
                _dBContext.ProcedureName = "JournalItemActivate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJourNumber", SQJourNumber);
                return _dBContext.ExecWithStoreProcedure<GeneralTranReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _dBContext.Dispose();
            }
        }

        /// <summary>
        /// Helper on the caller's context that returns the first company naming row, or null;
        /// SetSystemVariables fills every label with defaults in that case.
        /// </summary>
        public CoOptsNEntity GetAllCompanyOptionsN()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllCompanyOptionsN";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<CoOptsNEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
