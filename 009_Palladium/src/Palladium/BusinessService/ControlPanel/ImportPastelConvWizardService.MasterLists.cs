/*
 * Reads master lists for customers, vendors, inventory and salespeople, plus their categories and
 * locations, from three sources. The sources are the system tables (tblCustomer, tblVendor, tblInv
 * and so on), the tblUtility tables, and the tblUtilityPerv tables or GetPastel procedures. Each
 * list is projected into one shared Utility entity shape so the sources line up. Count methods
 * give matching totals, though their null filters differ. Import methods add one currency, GL
 * account, stock item, salesperson or tax code per call through a procedure. They rely on
 * _dBContext state, set in order: ProcedureName, CreateParameters, AddParameters, then
 * GetExecuteSqlCommand.
 */
using Palladium.CustomControls;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class ImportPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Returns the system's own customers with every mapped column of tblCustomer and no
        /// filter, so inactive customers and rows with a null name are included. CreditLimit is the
        /// one money field here that the vendor entities do not carry.
        /// </summary>
        public IEnumerable<UtilityCustomerEntity> GetCustomersList()
        {
            try
            {
                return _dBContext.Repository<tblCustomer>().Table()
                    .Select(utility => new UtilityCustomerEntity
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
                        Since = utility.dteSince,
                    });
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a translatable query only; it runs when the caller enumerates the result, so
        /// database errors surface at that point rather than in this catch block.
        /// </summary>
        public IEnumerable<UtilityCustomerCatEntity> GetPastelCustomersCatList()
        {
            try
            {
                // SqlFunctions.StringConvert maps to SQL STR, which right-aligns the number in a
                // ten-character field with no decimals. A code of 12 comes back as eight spaces
                // followed by "12", and 12.6 comes back rounded to "13". This call only works once
                // translated to SQL; invoked directly in memory it throws.
                return _dBContext.Repository<tblUtilityPervCustomerCategory>().Table()
                    .Select(utility => new UtilityCustomerCatEntity
                    {
                        CustCategory = SqlFunctions.StringConvert((double?)Convert.ToDouble(utility.CCCode)),
                    Desc = utility.CCDesc
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads customer locations from the GetPastelCustomerLocation procedure rather than from a
        /// table, mapped onto UtilityCustomerLocEntity, the same columns the location record
        /// builder sends back out.
        /// </summary>
        public IEnumerable<UtilityCustomerLocEntity> GetPastelCustomerLocation()
        {
            try
            {
                // A default TransactionScope joins any ambient transaction already open on the
                // thread. Otherwise it starts a new one with Serializable isolation and a
                // one-minute timeout, so a slow procedure can time out and abort the scope.
                using (var scope = new TransactionScope())
                {
                    // The procedure result is returned from inside the scope. The sequence is
                    // Save, then Complete, then dispose, so the work commits when the using block
                    // ends. If anything throws before Complete, disposing the scope rolls it back.
                    var customers = _dBContext.ExecWithStoreProcedure<UtilityCustomerLocEntity>("GetPastelCustomerLocation");
                    _dBContext.Save();
                    scope.Complete();
                    return customers;
                }
            }
                catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads customers from the GetPastelCustomersList procedure into the same
        /// UtilityCustomerEntity that GetCustomersList builds from tblCustomer, so both sides can
        /// be compared field by field.
        /// </summary>
        public IEnumerable<UtilityCustomerEntity> GetPastelCustomersList()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var customers = _dBContext.ExecWithStoreProcedure<UtilityCustomerEntity>("GetPastelCustomersList");
                    _dBContext.Save();
                    scope.Complete();
                    return customers;
                }
            }
                catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only vendors with a non-null name are counted, so placeholder rows without a name do not
        /// inflate the total.
        /// </summary>
        public int GetUtilityVendorCount() => _dBContext.Repository<tblUtilityVendor>().Table().Where(v => v.strVendName != null).Count();

        /// <summary>
        /// Reads the utility vendor categories. GetVendorsCatList and GetPastelVendorsCatList
        /// return the same UtilityVendorCatEntity for the system and tblUtilityPerv sources.
        /// </summary>
        public IEnumerable<UtilityVendorCatEntity> GetUtilityVendorsCatList()
        {
            try
            {
                // Query that runs when the caller enumerates it. Vendor categories pass through
                // unchanged, with no trimming or padding.
                return _dBContext.Repository<tblUtilityVendorCat>().Table()
                    .Select(utility => new UtilityVendorCatEntity
                    {
                        VendCategory = utility.strVendCategory,
                        Desc = utility.strDesc,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists every vendor in tblUtilityVendor with no filter, including rows whose strVendName
        /// is null. GetUtilityVendorCount leaves those rows out, so this list can be longer than
        /// that count.
        /// </summary>
        public IEnumerable<UtilityVendorEntity> GetUtilityVendorsList()
        {
            try
            {
                return _dBContext.Repository<tblUtilityVendor>().Table()
                    .Select(utility => new UtilityVendorEntity
                    {
                        VendName = utility.strVendName, 
                        VendDesc = utility.strVendDesc, 
                        TaxCode = utility.strTaxCode, 
                        Term = utility.strTerm, 
                        Currency = utility.strCurrency, 
                        VendCategory = utility.strVendCategory, 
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
                        Inactive = utility.bitInactive, 
                        Contact = utility.strContact, 
                        Field1 = utility.strField1, 
                        Field2 = utility.strField2, 
                        Field3 = utility.strField3, 
                        Field4 = utility.strField4, 
                        Field5 = utility.strField5, 
                        Updated = utility.dteUpdated, 
                        Since = utility.dteSince,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts the system's own vendor table, with the same non-null name rule as the utility
        /// count, so the two totals are comparable.
        /// </summary>
        public int GetVendorsCount() => _dBContext.Repository<tblVendor>().Table().Where(v => v.strVendName != null).Count();

        /// <summary>
        /// Same two-field projection as GetUtilityVendorsCatList, but over the system's
        /// tblVendorCat.
        /// </summary>
        public IEnumerable<UtilityVendorCatEntity> GetVendorsCatList()
        {
            try
            {
                return _dBContext.Repository<tblVendorCat>().Table()
                    .Select(utility => new UtilityVendorCatEntity
                    {
                        VendCategory = utility.strVendCategory,
                        Desc = utility.strDesc,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// No null-name filter is applied here, unlike GetVendorsCount. Unnamed vendors appear in
        /// this list but are not counted.
        /// </summary>
        public IEnumerable<UtilityVendorEntity> GetVendorsList()
        {
            try
            {
                // The system vendor table stores its update date as dteLastUpdated. It is mapped
                // onto the same Updated field as the utility list so both sides share one entity
                // shape.
                return _dBContext.Repository<tblVendor>().Table()
                    .Select(utility => new UtilityVendorEntity
                    {
                        VendName = utility.strVendName,
                        VendDesc = utility.strVendDesc,
                        TaxCode = utility.strTaxCode,
                        Term = utility.strTerm,
                        Currency = utility.strCurrency,
                        VendCategory = utility.strVendCategory,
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
                        Inactive = utility.bitInactive,
                        Contact = utility.strContact,
                        Field1 = utility.strField1,
                        Field2 = utility.strField2,
                        Field3 = utility.strField3,
                        Field4 = utility.strField4,
                        Field5 = utility.strField5,
                        Updated = utility.dteLastUpdated,
                        Since = utility.dteSince,
                    });
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<UtilityVendorCatEntity> GetPastelVendorsCatList()
        {
            try
            {
                // The decimal overload of StringConvert still maps to STR with its ten-character,
                // right-aligned default. Each supplier category code therefore comes back with
                // leading spaces, for example "         7" for 7.
                return _dBContext.Repository<tblUtilityPervSupplierCategory>().Table()
                    .Select(utility => new UtilityVendorCatEntity
                    {
                        VendCategory = SqlFunctions.StringConvert((decimal?)Convert.ToDecimal(utility.SCCode)),
                        Desc = utility.SCDesc
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetPastelVendorsList through the ProcedureName path, not the name-taking overload
        /// used by the customer and inventory reads. GetExecuteSqlCommand builds the command from
        /// the name just set, and the rows come back as UtilityVendorEntity, the shape of the two
        /// vendor table lists.
        /// </summary>
        public IEnumerable<UtilityVendorEntity> GetPastelVednorsList()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // The procedure name is set before CreateParameters. This procedure takes no
                    // arguments, so the parameter list stays empty.
                    _dBContext.ProcedureName = "GetPastelVendorsList";
                    _dBContext.CreateParameters();

                    return _dBContext.ExecWithStoreProcedure<UtilityVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
                catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike the other counts, which use LINQ Count over a table, this total comes from the
        /// GetUtilityInventoryCount procedure. The rule for which rows are counted is set by that
        /// procedure, not here.
        /// </summary>
        public int GetUtilityInventoryCount()
        {
            try
            {
                // The count is read in its own scope and committed like the list reads. If Save
                // throws, the exception is rethrown and no count is returned.
                using (var scope = new TransactionScope())
                {
                    // The procedure returns a single count row. FirstOrDefault yields 0 when no
                    // row comes back.
                    var Count = _dBContext.ExecWithStoreProcedure<int>("GetUtilityInventoryCount").FirstOrDefault();
                    _dBContext.Save();
                    scope.Complete();
                    return Count;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns category and description pairs from tblUtilityInvCat. GetInvCatList and
        /// GetPastelInvCatList produce the same UtilityInvCatEntity for the other two sources.
        /// </summary>
        public IEnumerable<UtilityInvCatEntity> GetUtilityInvCatList()
        {
            try
            {
                // Categories are read as stored, with no conversion, unlike the previous-system
                // codes that pass through STR.
                return _dBContext.Repository<tblUtilityInvCat>().Table()
                    .Select(utility => new UtilityInvCatEntity
                    {
                        Category = utility.strCategory,
                        Desc = utility.strDesc,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns utility inventory locations as name and description pairs, the same
        /// UtilityInvLocEntity built by GetInvLocList and GetPastelInvLocList.
        /// </summary>
        public IEnumerable<UtilityInvLocEntity> GetUtilityInvLocList()
        {
            try
            {
                return _dBContext.Repository<tblUtilityInvLoc>().Table()
                    .Select(utility => new UtilityInvLocEntity
                    {
                        LocName = utility.strLocName,
                        Desc = utility.strDesc,
                    }); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Field6 is a sixth custom field that the customer and vendor entities lack. No filter is
        /// applied, so inactive items are listed too.
        /// </summary>
        public IEnumerable<UtilityInvEntity> GetUtilityInventoryList()
        {
            try
            {
                // Lazy query over the utility inventory table. Type is carried as the raw intType
                // value.
                return _dBContext.Repository<tblUtilityInv>().Table()
                    .Select(utility => new UtilityInvEntity
                    {
                        PartNumber = utility.strPartNumber,
                        Desc = utility.strDesc,
                        Type = utility.intType,
                        AcctSet = utility.strAcctSet,
                        Category = utility.strCategory,
                        BarCode = utility.strBarCode,
                        BuyUnit = utility.strBuyUnit,
                        StockUnit = utility.strStockUnit,
                        Inactive = utility.bitInactive,
                        Field1 = utility.strField1,
                        Field2 = utility.strField2,
                        Field3 = utility.strField3,
                        Field4 = utility.strField4,
                        Field5 = utility.strField5,
                        Field6 = utility.strField6
                    });
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts every row, unlike the vendor and salesperson counts, which skip rows with null
        /// names.
        /// </summary>
        public int GetInventoryCount() => _dBContext.Repository<tblInv>().Table().Count();

        /// <summary>
        /// System inventory categories from tblInvCat, projected exactly like the utility
        /// categories.
        /// </summary>
        public IEnumerable<UtilityInvCatEntity> GetInvCatList()
        {
            try
            {
                return _dBContext.Repository<tblInvCat>().Table()
                    .Select(utility => new UtilityInvCatEntity
                    {
                        Category = utility.strCategory,
                        Desc = utility.strDesc,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// System inventory locations from tblInvLoc, in the same two-field shape as the utility
        /// and tblUtilityPervMultiStore locations.
        /// </summary>
        public IEnumerable<UtilityInvLocEntity> GetInvLocList()
        {
            try
            {
                return _dBContext.Repository<tblInvLoc>().Table()
                    .Select(utility => new UtilityInvLocEntity
                    {
                        LocName = utility.strLocName,
                        Desc = utility.strDesc,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The system inventory is read through a procedure, while the utility inventory is read
        /// straight from tblUtilityInv. Any filtering or joining on the system side is therefore
        /// done inside the GetInventoryList procedure.
        /// </summary>
        public IEnumerable<UtilityInvEntity> GetInventoryList()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // Read through a stored procedure inside a committed scope, following the same
                    // Save, Complete, dispose order as the other procedure calls.
                    var inventory = _dBContext.ExecWithStoreProcedure<UtilityInvEntity>("GetInventoryList");
                    _dBContext.Save();
                    scope.Complete();
                    return inventory;
                }
            }
                catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Category codes from tblUtilityPervInventoryCategory pass through as stored, with no STR
        /// step. The customer and supplier category codes from the sibling tblUtilityPerv tables do
        /// go through STR.
        /// </summary>
        public IEnumerable<UtilityInvCatEntity> GetPastelInvCatList()
        {
            try
            {
                return _dBContext.Repository<tblUtilityPervInventoryCategory>().Table()
                    .Select(utility => new UtilityInvCatEntity
                    {
                        Category = utility.ICCode,
                        Desc = utility.ICDesc,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Store codes stand in as location names, so they sit in the same LocName field that holds
        /// strLocName in the other two location lists.
        /// </summary>
        public IEnumerable<UtilityInvLocEntity> GetPastelInvLocList()
        {
            try
            {
                return _dBContext.Repository<tblUtilityPervMultiStore>().Table()
                    .Select(utility => new UtilityInvLocEntity
                    {
                        LocName = utility.StoreCode,
                        Desc = utility.Description,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Reads inventory from the GetPastelInventoryList procedure using the same Save, Complete
        /// and dispose order as GetInventoryList, so both inventory sides arrive as
        /// UtilityInvEntity.
        /// </summary>
        public IEnumerable<UtilityInvEntity> GetPastelInventoryList()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    var inventory = _dBContext.ExecWithStoreProcedure<UtilityInvEntity>("GetPastelInventoryList");
                    _dBContext.Save();
                    scope.Complete();
                    return inventory;
                }
            }
                catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Salespeople without a code are not counted.
        /// </summary>
        public int GetUtilitySalesPersonsCount() => _dBContext.Repository<tblUtilitySalesPerson>().Table().Where(c => c.strCode != null).Count();

        /// <summary>
        /// Unlike GetUtilitySalesPersonsCount, no null-code filter is applied. Rows without a code
        /// appear in this list but are not counted.
        /// </summary>
        public IEnumerable<UtilitySalesPersonEntity> GetUtilitySalesPersonsList()
        {
            try
            {
                return _dBContext.Repository<tblUtilitySalesPerson>().Table()
                    .Select(utility => new UtilitySalesPersonEntity
                    {
                        Code = utility.strCode,
                        SalesName = utility.strSalesName,
                        Inactive = utility.bitInactive,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetSalesPersonsCount()
        {
            // Workshop technicians share this table but are excluded, along with rows that have no
            // name. The list below applies only the technician filter, so the list can contain
            // unnamed rows that this count leaves out.
            return _dBContext.Repository<tblSalesPerson>().Table().Where(x=>x.bitIsWorkshopTechnician == false && x.strSalesName != null).Count();
        }

        public IEnumerable<UtilitySalesPersonEntity> GetSalesPersonsList()
        {
            try
            {
                // The code column of tblSalesPerson is not read, so Code is "" on every returned
                // row. Only SalesName and Inactive carry data from the table.
                return _dBContext.Repository<tblSalesPerson>().Table().Where(x => x.bitIsWorkshopTechnician==false)
                    .Select(utility => new UtilitySalesPersonEntity
                    {
                        Code = "",
                        SalesName = utility.strSalesName,
                        Inactive = utility.bitInactive,
                    });
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<UtilitySalesPersonEntity> GetPastelSalesPersonsList()
        {
            try
            {
                // Inactive is true only when Blocked has a value equal to 1. A null Blocked gives
                // false, and so does any other value, such as 0 or 2. Code and Description fill
                // Code and SalesName.
                return _dBContext.Repository<tblUtilityPervSalesmanMaster>().Table()
                    .Select(utility => new UtilitySalesPersonEntity
                    {
                        Code = utility.Code,
                        SalesName = utility.Description,
                        Inactive = utility.Blocked != null ? utility.Blocked.Value == 1 ? true : false : false
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Exact-match count. A result of 0 means the currency is not yet present and can be
        /// imported.
        /// </summary>
        public int GetCurrencyCountByCurrencyCode(string currency) => _dBContext.Repository<tblCurrency>().Table().Count(a => a.strCurrency == currency);

        /// <summary>
        /// Adds a single currency through the ImportCurrencyCode procedure. "Done" is returned only
        /// after the scope completes; any failure propagates to the caller instead.
        /// </summary>
        public string ImportCurrencyCode(string currency)
        {
            try
            {
                // Each import runs in its own scope, so a failure rolls back only that call's work
                // and leaves earlier calls committed. The exception is when the caller already
                // holds an ambient transaction, which a default scope joins.
                using (var scope = new TransactionScope())
                {
                    // On the shared context, set ProcedureName first, then call CreateParameters
                    // to start a new list, then AddParameters. Only after that call
                    // GetExecuteSqlCommand, which builds its text from what those calls left
                    // behind.
                    _dBContext.ProcedureName = "ImportCurrencyCode";
                    _dBContext.CreateParameters();

                    // The parameter name must match the procedure's parameter name exactly.
                    _dBContext.AddParameters("strCurrency", currency);
                    // ExecuteWithStoreProcedure is used here, not the typed
                    // ExecWithStoreProcedure, and its return value is discarded. Success is
                    // signalled only by reaching the return below.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The GL number is compared as a string, so "1000" and "01000" count as different
        /// accounts.
        /// </summary>
        public int GetGLAccCountByGLNumber(string glNumber) => _dBContext.Repository<tblAccount>().Table().Count(a => a.intGLNumber == glNumber);

        /// <summary>
        /// Adds one GL account from a UtilityAccountEntity through the ImportGLAccounts procedure.
        /// Only the fields listed below are sent; any other entity fields are not passed on.
        /// </summary>
        public string ImportGLAccounts(UtilityAccountEntity entity)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportGLAccounts";
                    _dBContext.CreateParameters();

                    // Parameter names must match the ImportGLAccounts procedure's parameter names
                    // exactly. The order follows the list that CreateParameters started.
                    _dBContext.AddParameters("intGLNumber", entity.GLNumber);
                    _dBContext.AddParameters("strDesc", entity.PPDesc);
                    _dBContext.AddParameters("intAccType", entity.AccType);
                    _dBContext.AddParameters("intGroupCode", entity.GroupCode);
                    _dBContext.AddParameters("intAccClass", entity.AccClass);
                    // Imported accounts are always created active, regardless of their state in
                    // the source.
                    _dBContext.AddParameters("bitInactive", false);
                    // Bank and Currency are taken from the entity as given. A null Currency
                    // reaches AddParameters unchanged.
                    _dBContext.AddParameters("bitBank", entity.Bank);
                    _dBContext.AddParameters("strCurrency", entity.Currency);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns history lines as plain strings from the GetHistoryLinesList procedure, run under
        /// the same scope pattern as the other procedure reads.
        /// </summary>
        public IEnumerable<string> GetHistoryLinesList()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // Each history line is returned as a single string column from the procedure.
                    var history = _dBContext.ExecWithStoreProcedure<string>("GetHistoryLinesList");
                    _dBContext.Save();
                    scope.Complete();
                    return history;
                }
            }
            catch (Exception ex)
            {
                throw ex; 
            }
        }

        /// <summary>
        /// Adds one stock item. tradeType is sent as SQintType, separately from the item type.
        /// </summary>
        public string ImportInventoryPastel(string partNumber, string desc, int type, string expAcct, int tradeType)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportInventoryPastel";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("strPartNumber", partNumber);
                    _dBContext.AddParameters("strDesc", desc);
                    _dBContext.AddParameters("intType", type);
                    // The expense account arrives as a string but is bound to the parameter named
                    // intExpAcct. The procedure receives the text as given.
                    _dBContext.AddParameters("intExpAcct", expAcct);
                    // tradeType goes to SQintType while type goes to intType. Both are int, so
                    // swapping the two arguments at a call site still compiles and sends each
                    // value to the wrong parameter.
                    _dBContext.AddParameters("SQintType", tradeType);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds one salesperson with only a name and an inactive flag and no code. This matches
        /// GetSalesPersonsList, which reports Code as "" for system rows.
        /// </summary>
        public string ImportSalesPersons(string salesName, bool inactive)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportSalesPersons";
                    _dBContext.CreateParameters();

                    // Leading and trailing spaces are trimmed before storage, so names differing
                    // only by padding reach the procedure as the same name. A null salesName
                    // throws here, before any database call.
                    _dBContext.AddParameters("strSalesName", salesName.Trim());
                    _dBContext.AddParameters("bitInactive", inactive);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds one tax code. The ten arguments map one-to-one onto the procedure's parameters.
        /// </summary>
        public string ImportTaxCodes(string taxName, string purchase, string sales, string taxCode, string description, int allowedinjournals, int status, decimal rate, bool included, bool refundable)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportTaxCodes";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("strTaxName", taxName);
                    _dBContext.AddParameters("strPurchase", purchase);
                    _dBContext.AddParameters("strSales", sales);
                    _dBContext.AddParameters("strTaxCode", taxCode);
                    _dBContext.AddParameters("strDescription", description);
                    // The argument allowedinjournals binds to intAllowedJournals. Only the string
                    // given here must match the procedure's parameter name; the C# argument name
                    // does not matter.
                    _dBContext.AddParameters("intAllowedJournals", allowedinjournals);
                    _dBContext.AddParameters("intStatus", status);
                    // The rate is passed as the decimal given, with no scaling in this method.
                    _dBContext.AddParameters("decRate", rate);
                    _dBContext.AddParameters("bitIncluded", included);
                    _dBContext.AddParameters("bitRefundable", refundable);
                    // All ten parameters are in the list before the command is built. Adding or
                    // removing one means changing both this list and the ImportTaxCodes procedure
                    // together.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
